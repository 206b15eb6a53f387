/*
 * Defines a WPF window base that carries the shared existing data and the settings, and relays
 * three kinds of request outward as events. Each WindowBase_ method has the (sender, e) signature
 * of EventHandler<T>, so it can be attached directly to a child window's event of the same type.
 * When the child fires, this window re-raises its own event with the original sender and
 * arguments. The global alias lets the whole project also name this class BaseStatisticsWindow.
 */
global using BaseStatisticsWindow = Dorlania.CYTETEC.PrintCreator.Statistics.StatisticsBaseWindow;
using System;
using System.Windows;

namespace Dorlania.CYTETEC.PrintCreator.Statistics
{
    /// <summary>
    /// 統計オブジェクト作成画面の基底クラス
    /// ※ BaseStatisticsWindow の名前でも参照される(同じクラス)
    /// </summary>
    public class StatisticsBaseWindow : Window
    {
        #region 列挙体
        /// <summary>
        /// 空のセルの有無
        /// </summary>
        public enum ExistsEmpty
        {
            /// <summary>空のセルなし</summary>
            NotExists,
            /// <summary>空のセルあり</summary>
            Exists
        }
        #endregion

        #region プロパティ
        /// <summary>
        /// 共有環境依存データ取得／設定
        /// </summary>
        public ExistingDataList ExistingDatas { get; set; }

        /// <summary>
        /// 設定(保存用システムデフォルト 画面ごとの設定)取得／設定
        /// </summary>
        public StatisticsGlobalSettings Settings { get; set; }
        #endregion

        #region イベント
        /// <summary>
        /// 計算要求
        /// </summary>
        public event EventHandler<CalcValueEventArgs> CalcValue;

        /// <summary>
        /// 計算２列要求
        /// </summary>
        public event EventHandler<CalcValue2ColsEventArgs> CalcValue2Cols;

        /// <summary>
        /// 共有データ参照要求
        /// </summary>
        public event EventHandler<LoadExistingDataEventArgs> LoadExistingData;

        /// <summary>
        /// 計算要求を発行する(この画面が持つ登録画面からも呼ばれる)
        /// </summary>
        public void WindowBase_CalcValue(object sender, CalcValueEventArgs e)
        {
            // When nothing has subscribed, the request is dropped silently and e comes back to the
            // caller unchanged, so callers must not rely on a handler having filled it.
            if (CalcValue != null)
            {
                CalcValue(sender, e);
            }
        }

        /// <summary>
        /// 計算２列要求を発行する
        /// </summary>
        public void WindowBase_CalcValue2Cols(object sender, CalcValue2ColsEventArgs e)
        {
            // The sender and the arguments pass through unchanged, so a subscriber sees the window
            // that made the original request, not this one.
            if (CalcValue2Cols != null)
            {
                CalcValue2Cols(sender, e);
            }
        }

        /// <summary>
        /// 共有データ参照要求を発行する
        /// </summary>
        public void WindowBase_LoadExistingData(object sender, LoadExistingDataEventArgs e)
        {
            // Same relay pattern: every subscriber receives the same e instance, so any data a
            // handler writes into it is visible to the caller afterwards.
            if (LoadExistingData != null)
            {
                LoadExistingData(sender, e);
            }
        }
        #endregion
    }
}
