/*
 * Entry grid for numeric data: the first column holds item labels and the other columns hold
 * variates with units. The base class does the table handling. This class adds construction from
 * column lists, replacement from row lists, an empty-cell check and auto numbering, and passes
 * row-count changes on through LineCountUpdateEvent.
 */
using System;
using System.Collections.Generic;

namespace Dorlania.CYTETEC.PrintCreator.Statistics
{
    /// <summary>
    /// 数値データの登録欄(先頭列が項目名、2列目以降が変量)
    /// </summary>
    public partial class UCDataGridDataRegister : UCDataGridRegisterBase
    {
        #region コンストラクタ
        /// <summary>
        /// 列ごとの一覧から登録欄を作成する
        /// </summary>
        /// <param name="columns">列ごとの一覧(0番目が項目名の列、各列の0番目が見出し)</param>
        /// <param name="units">変量の単位</param>
        /// <param name="headerAllList">使用済みの見出し</param>
        public UCDataGridDataRegister(List<List<string>> columns, List<string> units, List<string> headerAllList)
        {
            InitializeComponent();
            // initializeGrid must run before setRows, which works through the grid field.
            initializeGrid(dataGridDataList);
            // The caller's list object is kept, so names that setRows adds are visible to the
            // caller too. It is set before setRows because setRows reads and extends it.
            headerAll = headerAllList ?? new List<string>();
            // The column lists are turned into row form. A non-null units list selects the
            // data-table path and keeps units.
            setRows(ListCreate.ReplaceMatrix(columns), units ?? new List<string>());
        }
        #endregion

        #region プロパティ・イベント
        /// <summary>項目名の列の見出し</summary>
        public string VariateLabelName { get { return headerName; } }
        /// <summary>変量の列の見出し(0番目が2列目)</summary>
        public List<string> VariateDataName { get { return columnNames; } }
        /// <summary>変量の列の単位</summary>
        public List<string> VariateDataUnit { get { return columnUnits; } }
        /// <summary>使用済みの見出し</summary>
        public List<string> HeaderAllList { get { return headerAll; } }

        /// <summary>行数の変更通知</summary>
        public event Action<int> LineCountUpdateEvent;

        protected override void lineCountUpdated(int lineCount)
        {
            LineCountUpdateEvent?.Invoke(lineCount);
        }
        #endregion

        #region メソッド
        /// <summary>
        /// 行ごとの一覧(0行目が見出し、CSV の内容など)で登録欄を置き換える
        /// </summary>
        public void SetRows(List<List<string>> rows)
        {
            // An empty, non-null units list keeps the data-table path. Because setRows pads
            // missing units, every column's unit becomes "".
            setRows(rows, new List<string>());
        }

        /// <summary>
        /// 空のセルがあるかを調べる
        /// </summary>
        /// <param name="errorRow">空のセルの行(1～)</param>
        /// <param name="errorHeaderText">空のセルの列名</param>
        /// <param name="columnIndex">調べる列(-1 は変量の全列)</param>
        /// <returns>(int)StatisticsBaseWindow.ExistsEmpty の値</returns>
        public int CheckRowCount(ref int errorRow, ref string errorHeaderText, int columnIndex)
        {
            // Commits the cell being edited so that its text is checked too.
            CommitEdit();
            // Column 0 holds labels and is skipped. Columns are scanned left to right and rows top
            // to bottom, and only the first empty cell found is reported.
            for (int column = 1; column < table.Columns.Count; column++)
            {
                if (columnIndex >= 0 && column != columnIndex)
                {
                    continue;
                }
                for (int row = 0; row < table.Rows.Count; row++)
                {
                    // Null and non-string cells count as empty, as does whitespace.
                    if (string.IsNullOrWhiteSpace(table.Rows[row][column] as string))
                    {
                        // Example: an empty cell in grid column 2, row index 3 gives errorRow 4
                        // and the header columnNames[1].
                        errorRow = row + 1;
                        errorHeaderText = columnNames[column - 1];
                        return (int)StatisticsBaseWindow.ExistsEmpty.Exists;
                    }
                }
            }
            return (int)StatisticsBaseWindow.ExistsEmpty.NotExists;
        }

        /// <summary>
        /// 指定の列に 1 からの連番を入れる
        /// </summary>
        public void SetAutoIndex(ConstMembers.DataGridColunmIndex column)
        {
            CommitEdit();
            for (int row = 0; row < table.Rows.Count; row++)
            {
                // Every row of the given grid column is overwritten with "1", "2", "3" and so on.
                table.Rows[row][(int)column] = (row + 1).ToString();
            }
        }
        #endregion
    }
}
