/*
 * Holds every display setting for a frequency distribution table as plain auto-properties, plus a
 * Clone that returns an independent copy. The class bounds and width start at double.MaxValue, a
 * value that together with FlgDiscrete marks the state with no class setting. The five color
 * arrays each hold one entry per frequency column, and ColumnOrder lists ColumnType values in the
 * order the columns are laid out. Every array property starts as an empty array rather than null.
 * Nothing in the class keeps the array lengths equal to each other or to the number of frequency
 * columns, so whoever fills them must size them together. Clone is the only behaviour; everything
 * else is state.
 */
namespace Dorlania.CYTETEC.PrintCreator.Statistics
{
    /// <summary>
    /// "度数分布表" 表示設定クラス
    /// ※ 配列は度数列ごとの設定(要素の初期値は ConstMembers.FrequencySeparateDefaultValue)
    /// ※ ClassMinVal・ClassMaxVal が double.MaxValue かつ離散値でなければ階級設定なし
    /// </summary>
    public class FrequencyTableDisp
    {
        /// <summary>
        /// 複数の度数列の並べ方
        /// </summary>
        public enum DispGroupType
        {
            /// <summary>列の種類ごとにまとめる</summary>
            ByColumnType,
            /// <summary>度数列ごとにまとめる</summary>
            ByData
        }

        /// <summary>
        /// 見出し左上セルの斜線
        /// </summary>
        public enum DiagonalType
        {
            /// <summary>なし</summary>
            None,
            /// <summary>左上から右下</summary>
            Down,
            /// <summary>左下から右上</summary>
            Up
        }

        /// <summary>
        /// 表の列の種類
        /// </summary>
        public enum ColumnType
        {
            /// <summary>階級</summary>
            Class,
            /// <summary>階級値</summary>
            ClassValue,
            /// <summary>度数</summary>
            Frequency,
            /// <summary>相対度数</summary>
            RelativeFrequency,
            /// <summary>階級値×度数</summary>
            ClassValXFrequency,
            /// <summary>累積度数</summary>
            CumulativeFrequency,
            /// <summary>累積相対度数</summary>
            CumulativeRelativeFrequency
        }

        /// <summary>階級の最小値</summary>
        public double ClassMinVal { get; set; } = double.MaxValue;
        /// <summary>階級の最大値</summary>
        public double ClassMaxVal { get; set; } = double.MaxValue;
        /// <summary>階級の幅</summary>
        public double ClassRange { get; set; } = double.MaxValue;
        /// <summary>離散値</summary>
        public bool FlgDiscrete { get; set; }
        /// <summary>主罫線の線種</summary>
        public int MajorLineStyle { get; set; }
        /// <summary>中罫線の線種</summary>
        public int MidLineStyle { get; set; }
        /// <summary>表題表示</summary>
        public bool FlgTableTitleDisplay { get; set; }
        /// <summary>階級の単位表示</summary>
        public bool FlgClassUnitDisplay { get; set; }
        /// <summary>階級列名</summary>
        public string ClassColName { get; set; }
        /// <summary>階級列の単位</summary>
        public string ClassColUnit { get; set; }
        /// <summary>階級値表示</summary>
        public bool FlgClassValueDisplay { get; set; }
        /// <summary>度数表示</summary>
        public bool FlgFrequencyDisplay { get; set; }
        /// <summary>度数の単位表示</summary>
        public bool FlgFrequencyUnitDisplay { get; set; }
        /// <summary>度数列名表示</summary>
        public bool FlgFrequencyNameDisplay { get; set; }
        /// <summary>度数列名</summary>
        public string FrequencyColName { get; set; }
        /// <summary>度数列の単位</summary>
        public string FrequencyColUnit { get; set; }
        /// <summary>相対度数表示</summary>
        public bool FlgRelativeFrequencyDisplay { get; set; }
        /// <summary>階級値×度数表示</summary>
        public bool FlgClassValXFrequency { get; set; }
        /// <summary>累積度数表示</summary>
        public bool FlgCumulativeFrequencyDisplay { get; set; }
        /// <summary>累積相対度数表示</summary>
        public bool FlgCumulativeRelativeFrequencyDisplay { get; set; }
        /// <summary>階級の小数点以下桁数</summary>
        public int ClassFractionalDigit { get; set; }
        /// <summary>階級値の小数点以下桁数</summary>
        public int ClassValueFractionalDigit { get; set; }
        /// <summary>相対度数の小数点以下桁数</summary>
        public int RelativeFrequencyFractionalDigit { get; set; }
        /// <summary>罫線色</summary>
        public short RuleLineColor { get; set; }
        /// <summary>見出し色</summary>
        public short HeadColor { get; set; }
        /// <summary>階級の色</summary>
        public short ClassColor { get; set; }
        /// <summary>階級値の色</summary>
        public short ClassValColor { get; set; }
        /// <summary>度数の色(列ごと)</summary>
        public short[] FrequencyColor { get; set; } = new short[0];
        /// <summary>相対度数の色(列ごと)</summary>
        public short[] RelativeFrequencyColor { get; set; } = new short[0];
        /// <summary>階級値×度数の色(列ごと)</summary>
        public short[] ClassValXFrequencyColor { get; set; } = new short[0];
        /// <summary>累積度数の色(列ごと)</summary>
        public short[] CumulativeFrequencyColor { get; set; } = new short[0];
        /// <summary>累積相対度数の色(列ごと)</summary>
        public short[] CumulativeRelativeFrequencyColor { get; set; } = new short[0];
        /// <summary>度数列の並べ方</summary>
        public DispGroupType DispGroup { get; set; }
        /// <summary>同じ種類の列をまとめる</summary>
        public bool FlgMergeColumns { get; set; }
        /// <summary>列の並び順</summary>
        public ColumnType[] ColumnOrder { get; set; } = new ColumnType[0];
        /// <summary>枠表示</summary>
        public bool FlgFrameDisplay { get; set; }
        /// <summary>枠の色</summary>
        public short FrameColor { get; set; }
        /// <summary>見出し左上セルの斜線</summary>
        public DiagonalType DirectDiagonal { get; set; }

        /// <summary>
        /// 配列も複製したコピーを作成して返す。
        /// </summary>
        /// <returns>コピー</returns>
        public FrequencyTableDisp Clone()
        {
            // MemberwiseClone copies each field by value, so numbers, flags, enums and colors
            // become independent at once. Strings are shared, but they are immutable. Each array
            // property, however, still points at this object's array until the lines below replace
            // it.
            FrequencyTableDisp disp = (FrequencyTableDisp)this.MemberwiseClone();
            // Array.Clone makes a new array holding the same elements, and the elements here are
            // shorts or enum values. So setting disp.FrequencyColor[0] afterwards leaves
            // this.FrequencyColor[0] unchanged. Each array must be non-null when Clone runs; the
            // default empty arrays copy to new empty arrays.
            disp.FrequencyColor = (short[])FrequencyColor.Clone();
            disp.RelativeFrequencyColor = (short[])RelativeFrequencyColor.Clone();
            disp.ClassValXFrequencyColor = (short[])ClassValXFrequencyColor.Clone();
            disp.CumulativeFrequencyColor = (short[])CumulativeFrequencyColor.Clone();
            disp.CumulativeRelativeFrequencyColor = (short[])CumulativeRelativeFrequencyColor.Clone();
            // ColumnOrder is copied the same way, so reordering the copy, for example swapping
            // Frequency and RelativeFrequency, does not reorder the original.
            disp.ColumnOrder = (ColumnType[])ColumnOrder.Clone();
            // Any array property added to this class needs its own copy line above; otherwise the
            // copy and the original would share that array.
            return disp;
        }
    }
}
