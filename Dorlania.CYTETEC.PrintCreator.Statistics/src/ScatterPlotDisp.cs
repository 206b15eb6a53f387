/*
 * Holds the display settings for a scatter plot: the mark's shape, color and size, vertical and
 * horizontal grids, and the axes with separate scale intervals, decimals, auto-range flags,
 * margins and units for each direction. It also covers the frame and an optional regression line
 * with its own style and color. The scale intervals are doubles, so steps such as 0.5 can be
 * stored, while the label intervals are ints. Clone returns a copy that can be edited without
 * affecting the original, because every field is a value type or a string.
 */
namespace Dorlania.CYTETEC.PrintCreator.Statistics
{
    /// <summary>
    /// "散布図" 表示設定クラス
    /// </summary>
    public class ScatterPlotDisp
    {
        /// <summary>マーク表示</summary>
        public bool FlgMarkDisplay { get; set; }
        /// <summary>マークの形状</summary>
        public int MarkType { get; set; }
        /// <summary>マークの色</summary>
        public short MarkColor { get; set; }
        /// <summary>マークの大きさ</summary>
        public int MarkSize { get; set; }
        /// <summary>縦グリッド表示</summary>
        public bool FlgVerticalGridDisplay { get; set; }
        /// <summary>横グリッド表示</summary>
        public bool FlgHorizontalGridDisplay { get; set; }
        /// <summary>グリッド線種</summary>
        public int GridLineStyle { get; set; }
        /// <summary>グリッド線色</summary>
        public short GridLineColor { get; set; }
        /// <summary>軸表示</summary>
        public bool FlgAxisDisplay { get; set; }
        /// <summary>軸目盛表示</summary>
        public bool FlgAxisScaleDisplay { get; set; }
        /// <summary>軸目盛値表示</summary>
        public bool FlgAxisScaleValDisplay { get; set; }
        /// <summary>軸の色</summary>
        public short AxisColor { get; set; }
        /// <summary>軸先端の形状</summary>
        public int AxisTopStyle { get; set; }
        /// <summary>軸名の表示モード</summary>
        public int AxisNameDisplayMode { get; set; }
        /// <summary>縦軸目盛の間隔</summary>
        public double VerticalAxisScaleInterval { get; set; }
        /// <summary>縦軸目盛値の間隔</summary>
        public int VerticalAxisScaleValInterval { get; set; }
        /// <summary>縦軸目盛値の小数点以下桁数</summary>
        public int VerticalAxisScaleValFractionalDigit { get; set; }
        /// <summary>縦軸範囲の自動計算</summary>
        public bool FlgVerticalAxisRangeAutoCalc { get; set; }
        /// <summary>縦軸の下側余白</summary>
        public int VerticalAxisLowerSpace { get; set; }
        /// <summary>縦軸の上側余白</summary>
        public int VerticalAxisUpperSpace { get; set; }
        /// <summary>縦軸の単位</summary>
        public string VerticalAxisUnit { get; set; }
        /// <summary>横軸目盛の間隔</summary>
        public double HorizontalAxisScaleInterval { get; set; }
        /// <summary>横軸目盛値の間隔</summary>
        public int HorizontalAxisScaleValInterval { get; set; }
        /// <summary>横軸目盛値の小数点以下桁数</summary>
        public int HorizontalAxisScaleValFractionalDigit { get; set; }
        /// <summary>横軸範囲の自動計算</summary>
        public bool FlgHorizontalAxisRangeAutoCalc { get; set; }
        /// <summary>横軸の下側余白</summary>
        public int HorizontalAxisLowerSpace { get; set; }
        /// <summary>横軸の上側余白</summary>
        public int HorizontalAxisUpperSpace { get; set; }
        /// <summary>横軸の単位</summary>
        public string HorizontalAxisUnit { get; set; }
        /// <summary>枠表示</summary>
        public bool FlgFrameDisplay { get; set; }
        /// <summary>枠の色</summary>
        public short FrameColor { get; set; }
        /// <summary>回帰直線表示</summary>
        public bool FlgRegressionLineDisplay { get; set; }
        /// <summary>回帰直線の線種</summary>
        public int RegressionLineStyle { get; set; }
        /// <summary>回帰直線の色</summary>
        public short RegressionLineColor { get; set; }

        /// <summary>
        /// コピーを作成して返す(配列を持たないため浅いコピーで足りる)。
        /// </summary>
        /// <returns>コピー</returns>
        public ScatterPlotDisp Clone()
        {
            // A shallow copy is enough only while every field is a value type or an immutable
            // string. Adding an array or list field would make the copy share it, and Clone would
            // then need per-field copies like the other display classes.
            return (ScatterPlotDisp)this.MemberwiseClone();
        }
    }
}
