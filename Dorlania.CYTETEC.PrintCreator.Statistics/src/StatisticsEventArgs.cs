/*
 * Event argument types that carry a calculation, load or check request from a statistics screen to
 * its handler. The request data goes in through properties or the constructor, and the handler
 * writes its answer (Values or Successed) back into the same object. The two-column request
 * bundles two one-column requests and has its own result slot.
 */
using System;

namespace Dorlania.CYTETEC.PrintCreator.Statistics
{
    /// <summary>
    /// 一列の統計量計算要求イベント引数
    /// ※ Values はイベントの処理側が設定する(null は計算できなかったことを表す)
    /// </summary>
    public class CalcValueEventArgs : EventArgs
    {
        /// <summary>計算パラメータ</summary>
        public DialogCommonParam Param { get; set; }
        /// <summary>計算結果</summary>
        public ValueList Values { get; set; }
    }

    /// <summary>
    /// 二列の統計量計算要求イベント引数
    /// </summary>
    public class CalcValue2ColsEventArgs : EventArgs
    {
        /// <summary>一列目の計算要求</summary>
        public CalcValueEventArgs Args1 { get; set; }
        /// <summary>二列目の計算要求</summary>
        public CalcValueEventArgs Args2 { get; set; }
        /// <summary>二列の計算結果</summary>
        public ValueList2Cols Values { get; set; }
    }

    /// <summary>
    /// 既存データ読込要求イベント引数
    /// </summary>
    public class LoadExistingDataEventArgs : EventArgs
    {
    }

    /// <summary>
    /// チェックボタン要求イベント引数
    /// </summary>
    /// <typeparam name="T">作成データの型</typeparam>
    public class CheckCommandEventArgs<T> : EventArgs where T : StatisticsObjectBaseData
    {
        /// <summary>
        /// 引数ありコンストラクタ
        /// </summary>
        /// <param name="objectData">チェック対象の作成データ</param>
        public CheckCommandEventArgs(T objectData)
        {
            // Only the reference is stored. Successed and CalledFromCreateWindow start as false
            // until something sets them.
            ObjectData = objectData;
        }

        /// <summary>チェック対象の作成データ</summary>
        public T ObjectData { get; set; }
        /// <summary>チェック結果(処理側が設定)</summary>
        public bool Successed { get; set; }
        /// <summary>作成画面からの呼び出しか</summary>
        public bool CalledFromCreateWindow { get; set; }
    }
}
