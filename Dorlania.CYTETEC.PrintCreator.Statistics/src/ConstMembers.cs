/*
 * Collects fixed values for the statistics print creator in one static class: digit limits for
 * numeric fields, row and column caps for data entry, per-page item limits for tables, box plots
 * and scatter plots, default display settings for each chart group, box edge widths and heights,
 * help screen IDs and CSV folder paths. It also holds enumerations of data kinds, display modes,
 * extra Fit cells and CSV output types. The nested structs contain only constants and act purely
 * as named groups, so nothing here holds state or needs calls in any order. Every value is a C#
 * constant, which the compiler copies into each assembly that uses it, so changing one means
 * rebuilding those callers. Enum members take numbers from their position, and AddCellType starts
 * at 1, so its default of 0 names no member, and inserting or reordering members shifts the stored
 * integers. The using static directive lets code here name these members without the ConstMembers
 * prefix.
 */
using static Dorlania.CYTETEC.PrintCreator.Statistics.ConstMembers;

namespace Dorlania.CYTETEC.PrintCreator.Statistics
{
    /// <summary>
    /// 定数定義クラス
    /// </summary>
    public static class ConstMembers
    {
        /// <summary>出来る最大値</summary>
        public const double DoubleMaxValue = double.MaxValue;
        /// <summary>数値フィールドの設定(全体)</summary>
        public struct DataMaxValue
        {
            /// <summary>整数部の最大桁数</summary>
            public const int IntegerPlaces = 8;
            /// <summary>小数部の最大桁数</summary>
            public const int DecimalPlaces = 5;
            /// <summary>度数分布表の階級最小値の最大桁数</summary>
            public const int ScaleSpace = 5000;
            /// <summary>DataTable - 折り返しページの項目数</summary>
            public const int TableWrapCount = 200;
            /// <summary>箱ひげ図 - ページ内、項目表示の最大数</summary>
            public const int BoxPlotScaleCount = 30;
            /// <summary>散布図 - ページ内、項目表示の最大数</summary>
            public const int ScatterScaleCount = 200;
        }
        /// <summary>データ登録: 箱ひげ図グループボックスの初期値</summary>
        public struct BoxPlotSeparateDefaultValue
        {
            /// <summary>箱ひげ図表示の初期値</summary>
            public const bool FlgBoxPlotDisplay = true;//箱ひげ表示
            /// <summary>箱ひげ図表示色の初期値</summary>
            public const short PlotLineColor = 0;//黒
            /// <summary>箱ひげ図表示線種の初期値</summary>
            public const int PlotLineStyle = 1;//実線
            /// <summary>箱ひげ図メッシュ表示色の初期値</summary>
            public const short PlotMeshColor = 0;//黒
            /// <summary>箱ひげ図メッシュ表示線種の初期値</summary>
            public const int PlotMeshStyle = 0;
        }
        /// <summary>箱ひげ図箱部の枠線幅(速度)x7-1</summary>
        public struct BoxPlotBoxEdgeWidth
        {
            /// <summary>番号5</summary>
            public const double Long = 15;
            /// <summary>番号3</summary>
            public const double Normal = 10;
            /// <summary>番号2</summary>
            public const double Short = 5;
            /// <summary>番号1</summary>
            public const double None = 0;
        }
        /// <summary>箱ひげ図箱部の高さ(速度)3-1</summary>
        public struct BoxPlotBoxHeight
        {
            /// <summary>高さ3</summary>
            public const double High = 30;
            /// <summary>高さ2</summary>
            public const double Normal = 20;
            /// <summary>高さ1</summary>
            public const double Low = 10;
        }
        /// <summary>データ登録: 度数分布表・ヒストグラムグループボックスの初期値</summary>
        public struct FrequencySeparateDefaultValue
        {
            /// <summary>ヒストグラム折れ線表示の初期値</summary>
            public const short FrequencyColor = 0;//黒
            /// <summary>ヒストグラム折れ線表示の初期値(相対)</summary>
            public const short RelativeFrequencyColor = 0;//黒
            /// <summary>ヒストグラム折れ線表示の初期値</summary>
            public const short ClassValXFrequencyColor = 0;//黒
            /// <summary>ヒストグラム折れ線表示の初期値</summary>
            public const short CumulativeFrequencyColor = 0;//黒
            /// <summary>ヒストグラム折れ線表示の初期値</summary>
            public const short CumulativeRelativeFrequencyColor = 0;//黒
        }
        /// <summary>データ登録: 中央管理的なグループボックスの初期値</summary>
        public struct DataTableSeparateDefaultValue
        {
            /// <summary>見出し(項目名)表記の初期値</summary>
            public const bool FlgDataDisplay = true;//データ表示
            /// <summary>データ文字色の初期値</summary>
            public const short DataTextColor = 0;//黒
            /// <summary>データ小数点位置の初期値</summary>
            public const int DataFractionalDigit = 0;//整数
            /// <summary>データ正符号表記の初期値</summary>
            public const bool FlgPlusSymbolDisplay = false;//"+"符号なし
        }
        /// <summary>データ登録: 折れ線グラフグループボックスの初期値</summary>
        public struct RelativeFrequencySeparateDefaultValue
        {
            /// <summary>折れ線種の表示の初期値</summary>
            public const bool FlgLinePlotDisplay = true;
            /// <summary>折れ線色</summary>
            public const short LinePlotColor = 0;//黒
            /// <summary>折れ線種</summary>
            public const int LinePlotStyle = 1;
            /// <summary>折れ線のマーク形状</summary>
            public const int LinePlotMark = 1;
        }
        /// <summary>ヒストグラム: 折れ線グループボックスの初期値</summary>
        public struct HistogramSeparateDefaultValue
        {
            /// <summary>折れ線種の表示の初期値</summary>
            public const bool FlgLinePlotDisplay = false;
            /// <summary>折れ線色</summary>
            public const short LinePlotColor = 0;//黒
            /// <summary>折れ線種</summary>
            public const int LinePlotStyle = 1;
            /// <summary>折れ線のマーク形状</summary>
            public const int LinePlotMark = 1;
        }
        /// <summary>メッセージ定数</summary>
        public struct ErrorMessage
        {
            /// <summary>入力データリストエラー</summary>
            public const string ValidationError = "入力項目にエラーがあります。\n赤枠で囲まれた項目を入力し直してください。";
        }
        /// <summary>データ種別</summary>
        public enum DataType
        {
            /// <summary>無</summary>
            None,
            /// <summary>数値データリスト</summary>
            Statsdata,
            /// <summary>階級・度数のデータリスト</summary>
            Frequency,
            /// <summary>階級／度数のデータリスト</summary>
            FreqDataByData,
            /// <summary>不明</summary>
            Unknown,
            /// <summary>階級・相対を入力した</summary>
            RelativeFrequency
        }
        /// <summary>表示種別</summary>
        public enum DisplayMode
        {
            /// <summary>無し</summary>
            None,
            /// <summary>度数・度数分布表</summary>
            FreqTable,
            /// <summary>ヒストグラム</summary>
            Histogram,
            /// <summary>箱ひげ図</summary>
            BoxPlot,
            /// <summary>中央管理的なテーブル</summary>
            DataTable,
            /// <summary>散布図</summary>
            ScatterPlot,
            /// <summary>相対度数折れ線</summary>
            RelativeFrequency
        }
        /// <summary>Fit計算の追加セルの種類</summary>
        public enum AddCellType
        {
            /// <summary>計</summary>
            計 = 1,
            /// <summary>平均</summary>
            平均,
            /// <summary>分散</summary>
            分散,
            /// <summary>標準偏差</summary>
            標準偏差
        }
        /// <summary>CSV保存の出力タイプ</summary>
        public enum CsvType
        {
            /// <summary>ヒストグラム</summary>
            Jag,
            /// <summary>DataTable</summary>
            DataTable,
            /// <summary>散布図</summary>
            ScatterPlot,
        }
        /// <summary>データ登録欄の列</summary>
        public enum DataGridColunmIndex
        {
            /// <summary>項目名の列(先頭列)</summary>
            HeaderText = 0
        }

        #region 定数
        /// <summary>数値データ登録欄 列名</summary>
        public const string DataResisterHeaderName = "列";
        /// <summary>度数データ登録欄 列名</summary>
        public const string FrequencyDataRegistrationHeaderName = "列";
        /// <summary>説明欄、横軸名の表示最大文字数（これ以上は切る）</summary>
        public const int MaxStringLength = 24;
        /// <summary>単位、縦軸名の表示最大文字数（これ以上は切る）</summary>
        public const int MaxUnitStringLength = 10;
        /// <summary>列数の上限</summary>
        public const int columnMax = 20;
        /// <summary>行数の上限</summary>
        public const int rowMax = 5000;
        /// <summary>度数分布処理での行数の上限</summary>
        public const int rowMaxFrequency = 30;

        /// <summary>
        /// Default text for a label name, using the same term (項目名) that the summaries use for the
        /// header column. Unlike the constants around it, it has no summary of its own. Because it
        /// is a compile-time constant, any caller that compares against it holds its own copy of
        /// the text.
        /// </summary>
        public const string DefaultLabelName = "項目名";

        /// <summary>
        /// These folder paths start with a backslash and name no drive, so they are fragments to
        /// attach to a base directory rather than full paths. The @ verbatim form keeps each
        /// backslash literal. With plain concatenation the base must not end in a separator, or the
        /// result gets a doubled one. Path.Combine treats a path that starts with a separator as
        /// rooted and returns it in place of the base. This one ends in 00_Jag, the same word as
        /// CsvType.Jag.
        /// </summary>
        public const string FolderPathJag = @"\Data\StatsData\Csv\00_Jag";
        /// <summary>
        /// Sibling of FolderPathJag under the same Csv folder; only the last segment differs, so
        /// the same joining rules apply to it.
        /// </summary>
        public const string FolderPathFlat = @"\Data\StatsData\Csv\01_Flat";
        /// <summary>
        /// The numeric prefixes 00, 01 and 02 on the last segments make a name-sorted listing show
        /// the three folders in the order they are declared here.
        /// </summary>
        public const string FolderPathFlat2 = @"\Data\StatsData\Csv\02_Flat2";

        /// <summary>画面 ヘルプ用 ID</summary>
        public struct HelpID
        {
            /// <summary>統計計算メイン</summary>
            public const string StatisticsMain = "0770";
            /// <summary>既存集合選択</summary>
            public const string SelectExistdata = "0771";
            /// <summary>データ登録画面</summary>
            public const string DataRegist = "0772";
            /// <summary>データ登録画面(DataTableNext連携</summary>
            public const string DataRegistDataTable = "0794";
            /// <summary>データ登録画面(ScatterPlotNext連携</summary>
            public const string DataRegistScatterPlot = "0795";
            /// <summary>度数データ登録</summary>
            public const string FrequencyDataRegist = "0773";
            /// <summary>相対度数データ登録</summary>
            public const string RelativeFrequencyDataRegist = "0805";
            /// <summary>データファイル読込</summary>
            public const string ReadDataFile = "0774";
            /// <summary>度数・度数分布表</summary>
            public const string FrequencyTable = "0775";
            /// <summary>度数・度数分布表設定</summary>
            public const string FrequencyTableSetting = "0776";
            /// <summary>ヒストグラム</summary>
            public const string Histogram = "0777";
            /// <summary>ヒストグラム設定</summary>
            public const string HistogramSetting = "0778";
            /// <summary>箱ひげ図</summary>
            public const string BoxPlot = "0779";
            /// <summary>箱ひげ図設定</summary>
            public const string BoxPlotSetting = "0780";
            /// <summary>データテーブル</summary>
            public const string DataTable = "0781";
            /// <summary>データテーブル設定</summary>
            public const string DataTableSetting = "0782";
            /// <summary>散布図</summary>
            public const string ScatterPlot = "0783";
            /// <summary>散布図設定</summary>
            public const string ScatterPlotSetting = "0784";
            /// <summary>相対度数折れ線</summary>
            public const string RelativeFrequencyLinePlot = "0785";
            /// <summary>相対度数折れ線設定</summary>
            public const string RelativeFrequencyLinePlotSetting = "0786";
            /// <summary>相関</summary>
            public const string CorrelationTable = "0787";
            /// <summary>相関設定</summary>
            public const string CorrelationTableSetting = "0788";
        }
        #endregion
    }

    /// <summary>
    /// Declared outside ConstMembers with no access modifier, so it is internal to this assembly
    /// and is not brought in by the using static directive. It must be named as ValidationStatus.OK
    /// and so on. Its four members are strings rather than enum values, so they are checked by
    /// string equality, and the compiler cannot limit a string variable to these four values.
    /// </summary>
    struct ValidationStatus
    {
        /// <summary>
        /// Each constant's text equals its member name, so nameof on a member gives the same string
        /// as its value. OK and NG form the pass and fail pair.
        /// </summary>
        public const string OK = "OK";
        /// <summary>
        /// Paired with OK as its opposite. Both are two-letter, upper-case strings, and a string
        /// comparison is case-sensitive unless told otherwise.
        /// </summary>
        public const string NG = "NG";
        /// <summary>
        /// Shares its text with the None members of DataType and DisplayMode. It is still a
        /// separate string constant, so it never compares equal to those enum values.
        /// </summary>
        public const string None = "None";
        /// <summary>
        /// The only value of the four that is a verb form. It is kept as a distinct string, so code
        /// that checks only for OK or NG treats it as neither.
        /// </summary>
        public const string Validating = "Validating";
    }
}
