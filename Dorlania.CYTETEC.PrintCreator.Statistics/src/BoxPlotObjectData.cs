/*
 * Box-plot data object made of the inherited statistics data plus a BoxPlotDisp that holds display
 * settings. Clone starts from MemberwiseClone, a shallow copy, and then replaces DispData with
 * DispData.Clone(), so the display data is the only part separated from the original.
 * CheckDataType reports which kind of input the object holds, and GetObjectTypeName returns a
 * fixed name.
 */
using System;

namespace Dorlania.CYTETEC.PrintCreator.Statistics
{
    /// <summary>
    /// "箱ひげ図" 作成データ保持クラス
    /// </summary>
    public class BoxPlotObjectData : StatisticsCommonObjectData
    {
        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public BoxPlotObjectData()
        {
        }

        /// <summary>
        /// "箱ひげ図" 表示データ取得／設定
        /// </summary>
        public BoxPlotDisp DispData
        {
            get;
            set;
        }


        /// <summary>
        /// 深いコピーを作成して返す。
        /// </summary>
        /// <returns></returns>
        public BoxPlotObjectData Clone()
        {
            BoxPlotObjectData objClone = (BoxPlotObjectData)this.MemberwiseClone();
            // Throws NullReferenceException when DispData is null. Reference fields other than
            // DispData still point to the same objects as in the original.
            objClone.DispData = this.DispData.Clone();
            return objClone;
        }

        public override StatisticsObjectBaseData CreateNewInstance()
        {
            return new BoxPlotObjectData();
        }

        public override ConstMembers.DataType CheckDataType()
        {
            if (this != null)
            {
                // Empty StatsDatas means Frequency. Otherwise, ClassMinVal and ClassMaxVal both
                // still at Double.MaxValue with FlgDiscrete false means Statsdata. Every other
                // combination, such as a class bound that has been set or FlgDiscrete true, is
                // FreqDataByData.
                if (this.StatsDatas.Count == 0)
                    return ConstMembers.DataType.Frequency;
                if (this.DispData.ClassMinVal == Double.MaxValue && this.DispData.ClassMaxVal == Double.MaxValue
                    && this.DispData.FlgDiscrete == false)
                    return ConstMembers.DataType.Statsdata;
                return ConstMembers.DataType.FreqDataByData;
            }
            else
                return ConstMembers.DataType.None;
        }

        /// <summary>
        /// オブジェクトの種類名を取得する。
        /// 要素 XML 名と同一であること。
        /// 要素名に非対応な文字列は、要素名に適した文字列に変換できること。
        /// また、オブジェクトの種類別名称としても使用する。
        /// 
        /// 暫定的に固定文字列で取得するが、 PRT ファイル上での名称を取得する
        /// 予定のため、引数や処理が変更される可能性あり。
        /// </summary>
        /// <returns></returns>
        public override string GetObjectTypeName()
        {
            return "箱ひげ図";
        }
    }
}
