/*
 * Entry grid for frequencies or relative frequencies: a read-only first column shows class labels
 * built from a class list, and each further column holds values for those classes. It can rebuild
 * the class column while keeping values by row position. It validates cells by appending their
 * positions to lists supplied by the caller, with one routine for integer counts and another for
 * relative values. Units are always passed as null here, so setRows takes the frequency-table
 * path.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Dorlania.CYTETEC.PrintCreator.Statistics
{
    /// <summary>
    /// 度数(相対度数)の登録欄(先頭列が階級、2列目以降が度数の列)
    /// </summary>
    public partial class UCDataGridFrequencyDataRegister : UCDataGridRegisterBase
    {
        #region コンストラクタ
        /// <summary>
        /// 階級だけの新しい登録欄を作成する(度数の列は1列)
        /// </summary>
        /// <param name="dispData">表示設定</param>
        /// <param name="classList">階級(ListCreate.CreateClass の結果)</param>
        /// <param name="discrete">離散値フラグ</param>
        /// <param name="className">階級の列の見出し</param>
        /// <param name="displayMode">表示種別</param>
        /// <param name="relativeMode">相対度数の入力</param>
        public UCDataGridFrequencyDataRegister(object dispData, List<List<string>> classList, bool discrete, string className, ConstMembers.DisplayMode displayMode, bool relativeMode)
            : this(dispData, null, classList, discrete, className, new List<string>(), displayMode, relativeMode)
        {
        }

        /// <summary>
        /// 登録済みの度数から登録欄を作成する
        /// </summary>
        /// <param name="dispData">表示設定</param>
        /// <param name="columns">列ごとの一覧(0番目が階級の列、各列の0番目が見出し)</param>
        /// <param name="classList">階級(ListCreate.CreateClass の結果。columns が null の場合に使う)</param>
        /// <param name="discrete">離散値フラグ</param>
        /// <param name="className">階級の列の見出し</param>
        /// <param name="frequenciesName">度数の列の見出し</param>
        /// <param name="displayMode">表示種別</param>
        /// <param name="relativeMode">相対度数の入力</param>
        public UCDataGridFrequencyDataRegister(object dispData, List<List<string>> columns, List<List<string>> classList, bool discrete, string className, List<string> frequenciesName, ConstMembers.DisplayMode displayMode, bool relativeMode)
        {
            InitializeComponent();
            initializeGrid(dataGridDataList);
            // Set before setRows so that the class column is built read-only and new columns take
            // the frequency default name.
            fixedFirstColumn = true;
            defaultColumnName = ConstMembers.FrequencyDataRegistrationHeaderName;
            headerName = className;
            // Trace for a new grid: continuous classes [["0","10"],["10","20"]] give one column
            // [className, "0～10", "10～20"]. In row form each row has one cell, so setRows adds a
            // value column with an empty name.
            if (columns == null)
            {
                columns = new List<List<string>> { new List<string> { className } };
                columns[0].AddRange(FormatClass(classList, discrete));
            }
            // Null units select SetFrequencyDataTable and leave columnUnits null.
            setRows(ListCreate.ReplaceMatrix(columns), null);
        }
        #endregion

        #region プロパティ・イベント
        /// <summary>行数の変更通知</summary>
        public delegate void LineCountUpdateHandler(int lineCount);
        /// <summary>行数の変更通知</summary>
        public event LineCountUpdateHandler LineCountUpdateEvent;

        /// <summary>階級の列の見出し</summary>
        public string ClassName { get { return headerName; } }
        /// <summary>度数の列の見出し(0番目が2列目)</summary>
        public List<string> FrequenciesName { get { return columnNames; } }
        /// <summary>度数の列を選択中か(計算できなかった場合は画面が false にする)</summary>
        public bool ColumnSelected { get; set; }

        protected override void lineCountUpdated(int lineCount)
        {
            LineCountUpdateEvent?.Invoke(lineCount);
        }

        protected override void selectColumn(int column)
        {
            base.selectColumn(column);
            // True only for a value column. Selecting the class column clears it.
            ColumnSelected = column > 0;
        }
        #endregion

        #region メソッド
        /// <summary>
        /// 階級を表示用の文字列にする(連続値は "下限～上限"、離散値は値のみ)
        /// </summary>
        public static List<string> FormatClass(List<List<string>> classList, bool discrete)
        {
            // Continuous classes need two entries each, e.g. ["0","10"] → "0～10". Discrete classes
            // use only the first entry.
            return classList.Select(item => discrete ? item[0] : item[0] + "～" + item[1]).ToList();
        }

        /// <summary>
        /// 階級の列を作り直す(度数の列は新しい階級の数に合わせて切り詰める・空欄を足す)
        /// </summary>
        public void SetClassList(List<List<string>> classList, bool discrete)
        {
            CommitEdit();
            // Reads the current grid as columns, each starting with its header, without units.
            List<List<string>> columns = ListCreate.SetDataListColumn(grid, headerName, columnNames, null);
            columns[0] = new List<string> { headerName };
            columns[0].AddRange(FormatClass(classList, discrete));
            // Values stay tied to row positions, not to class values. Example: 5 old classes (6
            // entries with the header) replaced by 3 leave each value column its header and first
            // 3 values. Replaced by 7, each column gets 2 empty cells.
            for (int i = 1; i < columns.Count; i++)
            {
                columns[i] = columns[i].Take(columns[0].Count).ToList();
                while (columns[i].Count < columns[0].Count)
                {
                    columns[i].Add("");
                }
            }
            setRows(ListCreate.ReplaceMatrix(columns), null);
        }

        /// <summary>
        /// 度数の入力チェック(各リストの要素は [度数の列番号(0～), 行番号(0～)])
        /// </summary>
        /// <param name="outOfBounds">空欄(度数0として扱う)</param>
        /// <param name="notNumeric">整数以外</param>
        /// <param name="outOfRange">0～5000の範囲外</param>
        /// <param name="overTotal">合計が5000を超える列</param>
        /// <param name="singleColumn">true:columnIndex の列のみ</param>
        /// <param name="columnIndex">調べる列(登録欄の列番号)</param>
        public void CheckDataGrid(ref List<List<int>> outOfBounds, ref List<List<int>> notNumeric, ref List<List<int>> outOfRange, ref List<int> overTotal, bool singleColumn, int columnIndex)
        {
            // Appends to the given lists without clearing them, so the lists must be non-null.
            // Each cell lands in at most one list.
            CommitEdit();
            foreach (int column in checkColumns(singleColumn, columnIndex))
            {
                int total = 0;
                for (int row = 0; row < table.Rows.Count; row++)
                {
                    // Non-string cells read as empty.
                    string text = ((table.Rows[row][column] as string) ?? "").Trim();
                    int value;
                    // The position uses the value-column number (grid column − 1) and the row
                    // index.
                    List<int> position = new List<int> { column - 1, row };
                    // int.TryParse rejects "1.0", so that goes to notNumeric. Empty cells add
                    // nothing to the total.
                    if (text == "")
                        outOfBounds.Add(position);
                    else if (!int.TryParse(text, out value))
                        notNumeric.Add(position);
                    else if (value < 0 || value > ConstMembers.rowMax)
                        outOfRange.Add(position);
                    else
                        total += value;
                }
                // Only in-range values were summed. The column is reported once when its sum
                // exceeds rowMax.
                if (total > ConstMembers.rowMax)
                {
                    overTotal.Add(column - 1);
                }
            }
        }

        /// <summary>
        /// 相対度数の入力チェック(各リストの要素は [度数の列番号(0～), 行番号(0～)])
        /// </summary>
        /// <param name="unchecked_">空欄(相対度数0として扱う)</param>
        /// <param name="notNumeric">数値以外</param>
        /// <param name="outside0to1">0以上1以下の範囲外</param>
        /// <param name="tooManyDigits">整数部1桁・小数部5桁を超える</param>
        /// <param name="singleColumn">true:columnIndex の列のみ</param>
        /// <param name="columnIndex">調べる列(登録欄の列番号)</param>
        public void CheckDataGridForRelative(ref List<List<int>> unchecked_, ref List<List<int>> notNumeric, ref List<List<int>> outside0to1, ref List<List<int>> tooManyDigits, bool singleColumn, int columnIndex)
        {
            // Same list handling as CheckDataGrid, but no per-column sum is taken.
            CommitEdit();
            foreach (int column in checkColumns(singleColumn, columnIndex))
            {
                for (int row = 0; row < table.Rows.Count; row++)
                {
                    string text = ((table.Rows[row][column] as string) ?? "").Trim();
                    double value;
                    List<int> position = new List<int> { column - 1, row };
                    // The checks run in order, so each cell is reported once. "2.5" goes only to
                    // outside0to1, and "0.123456" passes the range test but has 6 decimal digits,
                    // more than 5, so it goes to tooManyDigits.
                    if (text == "")
                        unchecked_.Add(position);
                    else if (!double.TryParse(text, out value))
                        notNumeric.Add(position);
                    else if (value < 0 || value > 1)
                        outside0to1.Add(position);
                    else if (!StatisticsCommonMethod.CheckDataDegit(text, 1, 5))
                        tooManyDigits.Add(position);
                }
            }
        }

        /// <summary>
        /// 調べる度数の列(登録欄の列番号)
        /// </summary>
        private IEnumerable<int> checkColumns(bool singleColumn, int columnIndex)
        {
            // Yields grid columns 1 to Count−1, the value columns. Math.Max keeps the count from
            // going negative for a table without columns. When singleColumn is true, a columnIndex
            // outside that range yields no columns.
            return Enumerable.Range(1, Math.Max(table.Columns.Count - 1, 0)).Where(column => !singleColumn || column == columnIndex);
        }
        #endregion
    }
}
