/*
 * Holds relative frequencies as a list of columns, each column a list of per-class values,
 * together with a flag for direct entry, and makes deep copies of them.
 */
using System.Collections.Generic;

namespace Dorlania.CYTETEC.PrintCreator.Statistics
{
    /// <summary>
    /// 相対度数データクラス
    /// </summary>
    public class RelativeFrequencyData
    {
        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public RelativeFrequencyData()
        {
            RelativeFrequencyVector = new List<List<double>>();
        }

        /// <summary>
        /// 相対度数を直接入力したかのフラグ取得／設定
        /// </summary>
        public bool FlgInputRelativeFrequency { get; set; }

        /// <summary>
        /// 相対度数取得／設定([列][階級])
        /// </summary>
        public List<List<double>> RelativeFrequencyVector { get; set; }

        /// <summary>
        /// 深いコピーを作成して返す。
        /// </summary>
        /// <returns>コピー</returns>
        public RelativeFrequencyData Clone()
        {
            RelativeFrequencyData data = (RelativeFrequencyData)this.MemberwiseClone();
            if (RelativeFrequencyVector != null)
            {
                // Each non-null column is copied into a new list, so changing a value in the copy
                // leaves the original unchanged. A null column is kept as null, and a null outer
                // list stays null from MemberwiseClone.
                data.RelativeFrequencyVector = new List<List<double>>();
                foreach (List<double> column in RelativeFrequencyVector)
                {
                    data.RelativeFrequencyVector.Add(column == null ? null : new List<double>(column));
                }
            }
            return data;
        }
    }
}
