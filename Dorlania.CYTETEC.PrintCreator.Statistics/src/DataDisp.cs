/*
 * Holds the display settings of one data table object as plain settable properties: the title,
 * orientation and wrapping, header and label text, per-column data display, and the line styles
 * and colors of rules and frame. Five arrays hold per-column values (including AddCellInfo, whose
 * entries are ConstMembers.AddCellType values) and start empty rather than null.
 * VariateDataNumberPerTable starts at ConstMembers.DataMaxValue.TableWrapCount. Clone produces a
 * copy that shares no array with the source.
 */
namespace Dorlania.CYTETEC.PrintCreator.Statistics
{
    /// <summary>
    /// "データテーブル" 表示設定クラス
    /// ※ 配列はデータ列ごとの設定(要素の初期値は ConstMembers.DataTableSeparateDefaultValue)
    /// </summary>
    public class DataDisp
    {
        /// <summary>タイトル表示</summary>
        public bool FlgTitleDisplay { get; set; }
        /// <summary>縦表示</summary>
        public bool FlgVerticalDisplay { get; set; }
        /// <summary>表の折り返し</summary>
        public bool FlgTableWrap { get; set; }
        /// <summary>表一つあたりのデータ数</summary>
        public int VariateDataNumberPerTable { get; set; } = ConstMembers.DataMaxValue.TableWrapCount;
        /// <summary>見出しをすべての表に表示</summary>
        public bool FlgAllHeadDisplay { get; set; }
        /// <summary>見出し表示</summary>
        public bool FlgHeadDisplay { get; set; }
        /// <summary>項目名表示</summary>
        public bool FlgLabelDisplay { get; set; }
        /// <summary>見出し・項目名の文字色</summary>
        public short HeadLabelTextColor { get; set; }
        /// <summary>見出し・項目名の文字揃え</summary>
        public int HeadLabelTextAlign { get; set; }
        /// <summary>データ表示(列ごと)</summary>
        public bool[] FlgDataDisplay { get; set; } = new bool[0];
        /// <summary>データ文字色(列ごと)</summary>
        public short[] DataTextColor { get; set; } = new short[0];
        /// <summary>データ文字揃え</summary>
        public int DataTextAlign { get; set; }
        /// <summary>データ小数点以下桁数(列ごと)</summary>
        public int[] DataFractionalDigit { get; set; } = new int[0];
        /// <summary>正符号表示(列ごと)</summary>
        public bool[] FlgPlusSymbolDisplay { get; set; } = new bool[0];
        /// <summary>項目名とデータの間の線種</summary>
        public int LabelDataLineStyle { get; set; }
        /// <summary>見出しとデータの間の線種</summary>
        public int HeadDataLineStyle { get; set; }
        /// <summary>データ系列間の線種</summary>
        public int DataSeriesLineStyle { get; set; }
        /// <summary>変量データ間の線種</summary>
        public int VariateDataLineStyle { get; set; }
        /// <summary>外枠の線種</summary>
        public int OutLineStyle { get; set; }
        /// <summary>折り返し部の外枠の線種</summary>
        public int OverOutLineStyle { get; set; }
        /// <summary>罫線色</summary>
        public short RuleLineColor { get; set; }
        /// <summary>枠の線種</summary>
        public int FrameLineStyle { get; set; }
        /// <summary>枠の色</summary>
        public short FrameColor { get; set; }
        /// <summary>罫線・枠のモード</summary>
        public int RuleFrameLineMode { get; set; }
        /// <summary>追加セル(ConstMembers.AddCellType の値)</summary>
        public int[] AddCellInfo { get; set; } = new int[0];

        /// <summary>
        /// 配列も複製したコピーを作成して返す。
        /// </summary>
        /// <returns>コピー</returns>
        public DataDisp Clone()
        {
            // MemberwiseClone copies every scalar setting, but the five arrays would still be
            // shared between both instances until they are replaced below.
            DataDisp disp = (DataDisp)this.MemberwiseClone();
            // The elements are value types, so the shallow Array.Clone gives a fully independent
            // array. Changing the copy's FlgDataDisplay[1], for instance, leaves the source's
            // second column as it was. Each array must be non-null here, which holds unless a
            // caller assigns null over the empty defaults.
            disp.FlgDataDisplay = (bool[])FlgDataDisplay.Clone();
            disp.DataTextColor = (short[])DataTextColor.Clone();
            disp.DataFractionalDigit = (int[])DataFractionalDigit.Clone();
            disp.FlgPlusSymbolDisplay = (bool[])FlgPlusSymbolDisplay.Clone();
            disp.AddCellInfo = (int[])AddCellInfo.Clone();
            // The copy has the same array lengths as the source, so its per-column entries still
            // match the same data columns.
            return disp;
        }
    }
}
