/*
 * Holds the display settings for a relative frequency line plot, plus a Clone that returns an
 * independent copy. The settings follow the histogram's, without the bar settings.
 * FrequencyAxisScaleInterval is a double here rather than an int, so fractional steps such as 0.1
 * can be stored, and FrequencyFractionalDigit sets how many decimals the relative frequencies
 * show. The class bounds and width start at double.MaxValue, marking the state with no class
 * setting unless FlgDiscrete is set. The four line arrays are indexed by data column and start
 * empty.
 */
namespace Dorlania.CYTETEC.PrintCreator.Statistics
{
    /// <summary>
    /// "相対度数折れ線" 表示設定クラス
    /// ※ 配列はデータ列ごとの設定(要素の初期値は ConstMembers.RelativeFrequencySeparateDefaultValue)
    /// ※ ClassMinVal・ClassMaxVal が double.MaxValue かつ離散値でなければ階級設定なし
    /// </summary>
    public class RelativeFrequencyLinePlotDisp
    {
        /// <summary>階級の最小値</summary>
        public double ClassMinVal { get; set; } = double.MaxValue;
        /// <summary>階級の最大値</summary>
        public double ClassMaxVal { get; set; } = double.MaxValue;
        /// <summary>階級の幅</summary>
        public double ClassRange { get; set; } = double.MaxValue;
        /// <summary>離散値</summary>
        public bool FlgDiscrete { get; set; }
        /// <summary>累積表示</summary>
        public bool FlgCumulative { get; set; }
        /// <summary>折れ線色(列ごと)</summary>
        public short[] LinePlotColor { get; set; } = new short[0];
        /// <summary>折れ線種(列ごと)</summary>
        public int[] LinePlotStyle { get; set; } = new int[0];
        /// <summary>折れ線のマーク形状(列ごと)</summary>
        public int[] LinePlotMark { get; set; } = new int[0];
        /// <summary>折れ線表示(列ごと)</summary>
        public bool[] FlgLinePlotDisplay { get; set; } = new bool[0];
        /// <summary>グリッド線種</summary>
        public int GridLineStyle { get; set; }
        /// <summary>グリッド線色</summary>
        public short GridLineColor { get; set; }
        /// <summary>度数軸グリッド表示</summary>
        public bool FlgGridFrequencyDisplay { get; set; }
        /// <summary>階級軸グリッド表示</summary>
        public bool FlgGridClassDisplay { get; set; }
        /// <summary>軸の色</summary>
        public short AxisColor { get; set; }
        /// <summary>軸先端の形状</summary>
        public int AxisTopStyle { get; set; }
        /// <summary>軸の単位表示</summary>
        public bool FlgAxisUnitDisplay { get; set; }
        /// <summary>度数軸表示</summary>
        public bool FlgFrequencyAxisDisplay { get; set; }
        /// <summary>度数軸目盛表示</summary>
        public bool FlgFrequencyAxisScaleDisplay { get; set; }
        /// <summary>度数軸目盛の間隔</summary>
        public double FrequencyAxisScaleInterval { get; set; }
        /// <summary>度数軸目盛値表示</summary>
        public bool FlgFrequencyAxisScaleValDisplay { get; set; }
        /// <summary>度数軸目盛値の間隔</summary>
        public int FrequencyAxisScaleValInterval { get; set; }
        /// <summary>度数軸範囲の自動計算</summary>
        public bool FlgFrequencyAxisRangeAutoCalc { get; set; }
        /// <summary>度数軸の上側余白</summary>
        public int FrequencyAxisUpperSpace { get; set; }
        /// <summary>相対度数の小数点以下桁数</summary>
        public int FrequencyFractionalDigit { get; set; }
        /// <summary>階級軸表示</summary>
        public bool FlgClassAxisDisplay { get; set; }
        /// <summary>階級値表示</summary>
        public bool FlgClassValueDisplay { get; set; }
        /// <summary>階級軸目盛表示</summary>
        public bool FlgClassAxisScaleDisplay { get; set; }
        /// <summary>階級軸目盛値表示</summary>
        public bool FlgClassAxisScaleValDisplay { get; set; }
        /// <summary>階級軸目盛値の間隔</summary>
        public int ClassAxisScaleValInterval { get; set; }
        /// <summary>階級軸の単位</summary>
        public string ClassAxisUnit { get; set; }
        /// <summary>階級軸範囲の自動計算</summary>
        public bool FlgClassAxisRangeAutoCalc { get; set; }
        /// <summary>階級軸の下側余白</summary>
        public int ClassAxisLowerSpace { get; set; }
        /// <summary>階級軸の上側余白</summary>
        public int ClassAxisUpperSpace { get; set; }
        /// <summary>階級の小数点以下桁数</summary>
        public int ClassFractionalDigit { get; set; }
        /// <summary>枠表示</summary>
        public bool FlgFrameDisplay { get; set; }
        /// <summary>枠の色</summary>
        public short FrameColor { get; set; }

        /// <summary>
        /// 配列も複製したコピーを作成して返す。
        /// </summary>
        /// <returns>コピー</returns>
        public RelativeFrequencyLinePlotDisp Clone()
        {
            // MemberwiseClone copies every scalar, flag and string reference. The four line arrays
            // would still be shared with this object until they are replaced below.
            RelativeFrequencyLinePlotDisp disp = (RelativeFrequencyLinePlotDisp)this.MemberwiseClone();
            // Each array gets its own copy with the same elements, so changing LinePlotStyle[0] on
            // the copy does not change this object. Each array must be non-null when Clone runs.
            disp.LinePlotColor = (short[])LinePlotColor.Clone();
            disp.LinePlotStyle = (int[])LinePlotStyle.Clone();
            disp.LinePlotMark = (int[])LinePlotMark.Clone();
            disp.FlgLinePlotDisplay = (bool[])FlgLinePlotDisplay.Clone();
            // Any array property added later needs its own copy line above; otherwise the copy and
            // the original would share it.
            return disp;
        }
    }
}
