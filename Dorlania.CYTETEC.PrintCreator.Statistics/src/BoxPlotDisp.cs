/*
 * Holds the display settings of one box plot object as plain settable properties, with no logic
 * besides Clone. The scalar properties cover the class (bin) range, the marks for the mean and
 * outliers, the grid, the axes and the frame. Five arrays hold per-column settings, one element
 * per data column, and they start empty rather than null. ClassMinVal, ClassMaxVal and ClassRange
 * start at double.MaxValue, which the class summary reads as "no class setting" unless FlgDiscrete
 * is set. The box height and edge width start at the Normal constants. Clone returns a copy that
 * shares no array with its source.
 */
namespace Dorlania.CYTETEC.PrintCreator.Statistics
{
    /// <summary>
    /// "箱ひげ図" 表示設定クラス
    /// ※ 配列はデータ列ごとの設定(要素の初期値は ConstMembers.BoxPlotSeparateDefaultValue)
    /// ※ ClassMinVal・ClassMaxVal が double.MaxValue かつ離散値でなければ階級設定なし
    /// </summary>
    public class BoxPlotDisp
    {
        /// <summary>階級の最小値</summary>
        public double ClassMinVal { get; set; } = double.MaxValue;
        /// <summary>階級の最大値</summary>
        public double ClassMaxVal { get; set; } = double.MaxValue;
        /// <summary>階級の幅</summary>
        public double ClassRange { get; set; } = double.MaxValue;
        /// <summary>離散値</summary>
        public bool FlgDiscrete { get; set; }
        /// <summary>データを使用する</summary>
        public bool FlgUseData { get; set; }
        /// <summary>計算方法</summary>
        public bool CalcValueType { get; set; }
        /// <summary>横向き表示</summary>
        public bool FlgHorizontalDisplay { get; set; }
        /// <summary>箱ひげ図表示(列ごと)</summary>
        public bool[] FlgBoxPlotDisplay { get; set; } = new bool[0];
        /// <summary>箱ひげ図の線色(列ごと)</summary>
        public short[] BoxPlotLineColor { get; set; } = new short[0];
        /// <summary>箱ひげ図の線種(列ごと)</summary>
        public int[] BoxPlotLineStyle { get; set; } = new int[0];
        /// <summary>箱ひげ図のメッシュ色(列ごと)</summary>
        public short[] BoxPlotMeshColor { get; set; } = new short[0];
        /// <summary>箱ひげ図のメッシュ種(列ごと)</summary>
        public int[] BoxPlotMeshStyle { get; set; } = new int[0];
        /// <summary>平均値表示</summary>
        public bool FlgMeanValDisplay { get; set; }
        /// <summary>箱部の高さ</summary>
        public double BoxPlotScale { get; set; } = ConstMembers.BoxPlotBoxHeight.Normal;
        /// <summary>箱部の枠線幅</summary>
        public double BoxPlotEdgeScale { get; set; } = ConstMembers.BoxPlotBoxEdgeWidth.Normal;
        /// <summary>平均値マークの形状</summary>
        public int MeanValMarkType { get; set; }
        /// <summary>平均値マークの大きさ</summary>
        public int MeanValMarkSize { get; set; }
        /// <summary>外れ値表示</summary>
        public bool FlgOutlierDisplay { get; set; }
        /// <summary>外れ値マークの形状</summary>
        public int OutlierMarkType { get; set; }
        /// <summary>外れ値マークの大きさ</summary>
        public int OutlierMarkSize { get; set; }
        /// <summary>グリッド線種</summary>
        public int GridLineStyle { get; set; }
        /// <summary>グリッド線色</summary>
        public short GridLineColor { get; set; }
        /// <summary>階級軸グリッド表示</summary>
        public bool FlgGridClassDisplay { get; set; }
        /// <summary>軸の色</summary>
        public short AxisColor { get; set; }
        /// <summary>軸先端の形状</summary>
        public int AxisTopStyle { get; set; }
        /// <summary>軸の単位表示</summary>
        public bool FlgAxisUnitDisplay { get; set; }
        /// <summary>箱の軸表示</summary>
        public bool FlgBoxAxisDisplay { get; set; }
        /// <summary>データ名表示</summary>
        public bool FlgDataNameDisplay { get; set; }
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
        public BoxPlotDisp Clone()
        {
            // MemberwiseClone copies every value property and the ClassAxisUnit reference. Strings
            // cannot be changed in place, so an edit to either instance replaces its reference
            // instead of altering shared text. The five arrays, however, stay the same objects in
            // both instances until they are replaced below.
            BoxPlotDisp disp = (BoxPlotDisp)this.MemberwiseClone();
            // Array.Clone is shallow, but the elements are bool, short and int values, so each new
            // array is a full, independent copy. For example, setting disp.FlgBoxPlotDisplay[0]
            // leaves this instance's first column unchanged. All five arrays must be non-null
            // here; the property defaults are empty arrays, so this holds unless a caller assigns
            // null.
            disp.FlgBoxPlotDisplay = (bool[])FlgBoxPlotDisplay.Clone();
            disp.BoxPlotLineColor = (short[])BoxPlotLineColor.Clone();
            disp.BoxPlotLineStyle = (int[])BoxPlotLineStyle.Clone();
            disp.BoxPlotMeshColor = (short[])BoxPlotMeshColor.Clone();
            disp.BoxPlotMeshStyle = (int[])BoxPlotMeshStyle.Clone();
            // The copy keeps the source's array lengths, so its per-column settings still line up
            // with the same data columns.
            return disp;
        }
    }
}
