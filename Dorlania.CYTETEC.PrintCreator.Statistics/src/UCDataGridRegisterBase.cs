/*
 * Shared grid handling for the two register controls. The grid is bound to a DataTable whose
 * columns are named c0, c1 and so on, while headers, value-column names, units and used names live
 * in separate fields. Every structural edit commits the pending cell edit, reads the grid into
 * list form through ListCreate, and passes the result to setRows. setRows builds a fresh table
 * through TableCreate and rebinds the grid columns. A null units list marks a register without
 * units and selects the frequency-table path. Selection is tracked from current-cell changes,
 * header clicks and context menus, and it decides which column, row or cell an edit acts on.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;

namespace Dorlania.CYTETEC.PrintCreator.Statistics
{
    /// <summary>
    /// データ登録欄(UCDataGridDataRegister・UCDataGridFrequencyDataRegister)の共通処理
    /// ※ 先頭列は項目名(階級)の列、2列目以降が値の列。表の編集は ListCreate で一覧にしてから TableCreate で作り直す
    /// </summary>
    public class UCDataGridRegisterBase : UserControl
    {
        #region フィールド
        /// <summary>入力欄</summary>
        protected DataGrid grid;
        /// <summary>入力欄に表示している表(列名は "c0","c1"…、見出しは各列に持たせる)</summary>
        protected DataTable table;
        /// <summary>先頭列の見出し</summary>
        protected string headerName = "";
        /// <summary>値の列の見出し</summary>
        protected List<string> columnNames = new List<string>();
        /// <summary>値の列の単位(単位を持たない欄は null)</summary>
        protected List<string> columnUnits;
        /// <summary>使用済みの見出し(自動で付ける列名の重複を避ける)</summary>
        protected List<string> headerAll = new List<string>();
        /// <summary>自動で付ける列名</summary>
        protected string defaultColumnName = ConstMembers.DataResisterHeaderName;
        /// <summary>先頭列を編集させない(度数の欄)</summary>
        protected bool fixedFirstColumn;
        /// <summary>選択中の列(先頭列を含む。未選択は -1)</summary>
        protected int selectedColumn = -1;
        /// <summary>選択中の行(未選択は -1)</summary>
        protected int selectedRow = -1;
        #endregion

        #region プロパティ
        /// <summary>
        /// 選択中の値の列(1～)。先頭列を選んでも直前の値の列のまま。値の列が無い場合は 0
        /// </summary>
        public int ColumnIndex { get; protected set; }
        #endregion

        #region 初期化・表の作成
        /// <summary>
        /// 入力欄を設定する(派生クラスの InitializeComponent の後に呼ぶ)
        /// </summary>
        protected void initializeGrid(DataGrid dataGrid)
        {
            // Every other member works through this field, so derived constructors call this
            // before setRows.
            grid = dataGrid;
            // Keeps selectedColumn, ColumnIndex and selectedRow in step with keyboard and mouse
            // moves.
            grid.CurrentCellChanged += (sender, e) =>
            {
                if (grid.CurrentCell.Column != null)
                {
                    // The display position is used as the column number. It equals the table
                    // column while columns stay in the order setRows added them.
                    selectColumn(grid.CurrentCell.Column.DisplayIndex);
                }
                if (grid.CurrentItem != null)
                {
                    // Items holds the table's row views, so the index is the table row number.
                    selectedRow = grid.Items.IndexOf(grid.CurrentItem);
                }
            };
            // Handlers can only subscribe after the constructor returns, so they miss the count
            // reported by its setRows call. Loaded reports the count again.
            Loaded += (sender, e) => lineCountUpdated(grid.Items.Count);
        }

        /// <summary>
        /// 行ごとの一覧(0行目が見出し)から表を作り直す
        /// </summary>
        /// <param name="rows">行ごとの一覧</param>
        /// <param name="units">値の列の単位(単位を持たない欄は null)</param>
        protected void setRows(List<List<string>> rows, List<string> units)
        {
            // An empty list becomes a header-only row using the current first-column header.
            if (rows.Count == 0)
            {
                rows.Add(new List<string> { headerName });
            }
            // 値の列を最低1列持たせる
            if (rows.Max(row => row.Count) < 2)
            {
                // Example: rows [["Class"],["a"]] are at most one cell wide, so "" is added to the
                // header row. This gives one value column with an empty name.
                rows[0].Add("");
            }
            List<string> names = rows[0].Skip(1).ToList();
            // Units are aligned to the names. 3 names with units ["kg"] give ["kg","",""], extra
            // units are dropped, and null stays null.
            List<string> unitList = units == null ? null : names.Select((name, i) => i < units.Count ? units[i] : "").ToList();
            // headerAll is only ever added to in this class, even when the table built below is
            // rejected.
            foreach (string name in names.Where(name => !string.IsNullOrEmpty(name) && !headerAll.Contains(name)))
            {
                headerAll.Add(name);
            }
            TableCreate tableCreate = new TableCreate(names, unitList, headerAll);
            // Which builder runs depends only on whether units is null.
            DataTable source = units == null ? tableCreate.SetFrequencyDataTable(rows, defaultColumnName) : tableCreate.SetDataTable(rows, defaultColumnName);
            // 作れない場合(メッセージ表示済み)は今の表のまま
            if (source == null || source.Columns.Count == 0)
            {
                // The fields below stay unchanged, so the grid keeps showing the previous table.
                return;
            }
            headerName = rows[0][0] ?? "";
            // Names and units are taken back from TableCreate rather than from the input lists.
            columnNames = tableCreate.ListName;
            columnUnits = units == null ? null : tableCreate.ListUnit;

            // A fresh table of string columns is built so that cells can be read with "as string".
            // Non-string items such as DBNull become "".
            table = new DataTable();
            for (int i = 0; i < source.Columns.Count; i++)
            {
                table.Columns.Add("c" + i.ToString(), typeof(string));
            }
            foreach (DataRow row in source.Rows)
            {
                table.Rows.Add(row.ItemArray.Select(item => item is string ? item : "").ToArray());
            }
            // Columns are cleared and added by hand so that each header comes from headerName or
            // columnNames and each column binds to its c-name.
            grid.Columns.Clear();
            grid.ItemsSource = table.DefaultView;
            for (int i = 0; i < table.Columns.Count; i++)
            {
                grid.Columns.Add(new DataGridTextColumn()
                {
                    Header = i == 0 ? headerName : columnNames[i - 1],
                    Binding = new Binding("c" + i.ToString()),
                    IsReadOnly = fixedFirstColumn && i == 0
                });
            }
            // Clamps ColumnIndex into 1..value-column count. 0 becomes 1, and 5 with 3 value
            // columns becomes 3. With no value columns the result is 0.
            if (ColumnIndex > columnNames.Count || ColumnIndex == 0)
            {
                ColumnIndex = Math.Min(Math.Max(ColumnIndex, 1), columnNames.Count);
            }
            // Reported after every successful rebuild.
            lineCountUpdated(table.Rows.Count);
        }

        /// <summary>
        /// 行数が変わったときの通知
        /// </summary>
        protected virtual void lineCountUpdated(int lineCount)
        {
        }

        /// <summary>
        /// 列を選択する
        /// </summary>
        protected virtual void selectColumn(int column)
        {
            // Column 0 is recorded as the selection but leaves ColumnIndex on the last value
            // column.
            selectedColumn = column;
            if (column > 0)
            {
                ColumnIndex = column;
            }
        }

        /// <summary>
        /// 編集中のセルを確定する
        /// </summary>
        public void CommitEdit()
        {
            // Pushes the edited row into the table so that list reads see the latest text. Every
            // edit method calls this first.
            grid.CommitEdit(DataGridEditingUnit.Row, true);
        }
        #endregion

        #region 列の編集
        /// <summary>
        /// 列を追加する
        /// </summary>
        /// <param name="insert">true:選択列の前に挿入、false:最後に追加</param>
        public void AddColumn(bool insert)
        {
            CommitEdit();
            // The limit counts value columns only.
            if (columnNames.Count >= ConstMembers.columnMax)
            {
                MessageBoxEx.Show(string.Format("列数の上限({0}列)を超えるため追加できません。", ConstMembers.columnMax), MessageBoxButton.OK, MessageBoxImage.Warning, MessageBoxResult.OK);
                return;
            }
            // Inserts before the selected value column. With insert false, or with the first
            // column or no column selected, it appends after the last column. position − 1 is a
            // value-column index: appending to 3 grid columns gives 2.
            int position = insert && selectedColumn > 0 ? selectedColumn : grid.Columns.Count;
            List<List<string>> rows = ListCreate.RenewListAdd(grid, position - 1, headerName, columnNames, columnUnits);
            // 単位が全列同じなら新しい列も同じ単位になる(TableCreate)
            columnUnits?.Insert(position - 1, columnUnits.FirstOrDefault() ?? "");
            setRows(rows, columnUnits);
        }

        /// <summary>
        /// 選択列を削除する(先頭列と最後の1列は削除しない)
        /// </summary>
        public void DeleteColumn()
        {
            CommitEdit();
            int column = selectedColumn;
            // Needs a selected value column and at least two value columns, so the last value
            // column is never deleted.
            if (column < 1 || column >= grid.Columns.Count || columnNames.Count <= 1)
            {
                return;
            }
            List<List<string>> rows = ListCreate.RenewListDel(grid, column, headerName, columnNames, columnUnits);
            // Removes the unit at the same value-column index to keep units aligned.
            columnUnits?.RemoveAt(column - 1);
            setRows(rows, columnUnits);
            // Reselects the same position or, after deleting the last column, the new last one.
            // Deleting column 3 of 3 selects 2.
            selectColumn(Math.Min(column, columnNames.Count));
        }

        /// <summary>
        /// 選択列を移動する(先頭列へは移動しない)
        /// </summary>
        /// <param name="direction">-1:左、1:右</param>
        public void MoveColumn(int direction)
        {
            CommitEdit();
            int column = selectedColumn;
            int destination = column + direction;
            // The column must stay among the value columns. Column 1 moving left gives 0 and is
            // refused.
            if (column < 1 || destination < 1 || destination >= grid.Columns.Count)
            {
                return;
            }
            // Reads the columns with units and swaps them through ReplaceColumn. The unit list is
            // moved the same way below.
            List<List<string>> columns = ListCreate.ReplaceColumn(ListCreate.SetDataListColumn(grid, headerName, columnNames, columnUnits), column, destination);
            if (columnUnits != null)
            {
                string unit = columnUnits[column - 1];
                columnUnits.RemoveAt(column - 1);
                columnUnits.Insert(destination - 1, unit);
            }
            setRows(ListCreate.ReplaceMatrix(columns), columnUnits);
            // The selection follows the moved column.
            selectColumn(destination);
        }

        /// <summary>
        /// 選択列の見出し(と単位)を編集する
        /// </summary>
        public void EditHeader()
        {
            CommitEdit();
            // Falls back to ColumnIndex when no column is selected.
            int column = selectedColumn < 0 ? ColumnIndex : selectedColumn;
            // The first column is refused when it is fixed.
            if (column < 0 || column >= grid.Columns.Count || (fixedFirstColumn && column == 0))
            {
                return;
            }
            string name = column == 0 ? headerName : columnNames[column - 1];
            // A null unit hides the unit box. Only value columns in registers with units get a
            // unit box.
            string unit = column > 0 && columnUnits != null ? columnUnits[column - 1] : null;
            if (!inputHeader(ref name, ref unit))
            {
                return;
            }
            // The name is already trimmed, so an entry of only spaces is also refused.
            if (string.IsNullOrEmpty(name))
            {
                MessageBoxEx.Show("列名を入力してください。", MessageBoxButton.OK, MessageBoxImage.Warning, MessageBoxResult.OK);
                return;
            }
            // Compares against every header except the edited one, so keeping the same name
            // passes. Editing B in [Item, A, B] checks against [Item, A].
            List<string> others = new List<string> { headerName };
            others.AddRange(columnNames);
            others.RemoveAt(column);
            if (others.Contains(name))
            {
                MessageBoxEx.Show("同じ列名が既にあります。", MessageBoxButton.OK, MessageBoxImage.Warning, MessageBoxResult.OK);
                return;
            }
            if (column == 0)
            {
                headerName = name;
            }
            else
            {
                columnNames[column - 1] = name;
                if (unit != null)
                {
                    // unit is non-null here only when columnUnits is non-null.
                    columnUnits[column - 1] = unit;
                }
            }
            if (!headerAll.Contains(name))
            {
                headerAll.Add(name);
            }
            // Only the header changes. The table is not rebuilt and its cells are untouched.
            grid.Columns[column].Header = name;
        }

        /// <summary>
        /// 見出しの入力画面を表示する
        /// </summary>
        /// <param name="name">見出し</param>
        /// <param name="unit">単位(null は単位なし)</param>
        /// <returns>true:OK</returns>
        private bool inputHeader(ref string name, ref string unit)
        {
            // The dialog is built in code. MaxLength caps the length of the name and the unit.
            TextBox nameBox = new TextBox() { Text = name, MaxLength = ConstMembers.MaxStringLength, Width = 240, Margin = new Thickness(0, 2, 0, 6) };
            TextBox unitBox = new TextBox() { Text = unit ?? "", MaxLength = ConstMembers.MaxUnitStringLength, Width = 240, Margin = new Thickness(0, 2, 0, 6) };
            // IsDefault lets Enter press OK, and IsCancel lets Escape close the dialog with a
            // false result.
            Button buttonOK = new Button() { Content = "OK", Width = 80, IsDefault = true, Margin = new Thickness(0, 0, 4, 0) };
            Button buttonCancel = new Button() { Content = "キャンセル", Width = 80, IsCancel = true };
            StackPanel panel = new StackPanel() { Margin = new Thickness(8) };
            panel.Children.Add(new TextBlock() { Text = "列名" });
            panel.Children.Add(nameBox);
            if (unit != null)
            {
                panel.Children.Add(new TextBlock() { Text = "単位" });
                panel.Children.Add(unitBox);
            }
            StackPanel buttons = new StackPanel() { Orientation = Orientation.Horizontal, HorizontalAlignment = HorizontalAlignment.Right };
            buttons.Children.Add(buttonOK);
            buttons.Children.Add(buttonCancel);
            panel.Children.Add(buttons);
            // The dialog is owned by the window containing this control and is centred on it.
            Window dialog = new Window()
            {
                Title = "列名の編集",
                Content = panel,
                SizeToContent = SizeToContent.WidthAndHeight,
                ResizeMode = ResizeMode.NoResize,
                ShowInTaskbar = false,
                WindowStartupLocation = WindowStartupLocation.CenterOwner,
                Owner = Window.GetWindow(this)
            };
            // Setting DialogResult to true closes the dialog.
            buttonOK.Click += (sender, e) => dialog.DialogResult = true;
            dialog.Loaded += (sender, e) => nameBox.Focus();
            // On cancel, the ref values stay as they were.
            if (dialog.ShowDialog() != true)
            {
                return false;
            }
            name = nameBox.Text.Trim();
            if (unit != null)
            {
                // The unit is written back only when its box was shown.
                unit = unitBox.Text.Trim();
            }
            return true;
        }
        #endregion

        #region 行・セルの編集
        /// <summary>
        /// 最後に行を追加する
        /// </summary>
        public void AddRowLast()
        {
            CommitEdit();
            // RenewListAddRowLast returns row form and goes straight to setRows. The other row and
            // cell edits return column form and go through setColumns.
            if (checkRowMax())
            {
                setRows(ListCreate.RenewListAddRowLast(grid, headerName, columnNames, columnUnits), columnUnits);
            }
        }

        /// <summary>
        /// 選択行の前に行を挿入する
        /// </summary>
        public void InsertRow()
        {
            CommitEdit();
            if (checkRowMax())
            {
                // With no selected row, the new row goes at the top.
                setColumns(ListCreate.RenewListAddRow(grid, Math.Max(selectedRow, 0), headerName, columnNames, columnUnits));
            }
        }

        /// <summary>
        /// 選択行を削除する
        /// </summary>
        public void DeleteRow()
        {
            CommitEdit();
            // The count check guards against a selection left over from a larger table.
            if (selectedRow >= 0 && selectedRow < grid.Items.Count)
            {
                // 0番目は見出しのため、行番号＋1を削除する
                setColumns(ListCreate.RenewListDelRow(grid, selectedRow + 1, headerName, columnNames, columnUnits));
            }
        }

        /// <summary>
        /// 選択セルの位置に空のセルを挿入する(下のセルは1行ずつ下がる)
        /// </summary>
        public void InsertCell()
        {
            CommitEdit();
            // The row limit applies because the cell's column grows by one.
            if (selectedRow >= 0 && selectedColumn >= 0 && checkRowMax())
            {
                setColumns(ListCreate.RenewListAddCell(grid, selectedColumn, selectedRow, headerName, columnNames, columnUnits));
            }
        }

        /// <summary>
        /// 選択セルを削除する(下のセルは1行ずつ上がる)
        /// </summary>
        public void DeleteCell()
        {
            CommitEdit();
            if (selectedRow >= 0 && selectedRow < grid.Items.Count && selectedColumn >= 0)
            {
                // RenewListDelCell は指定位置の1つ前の要素を削除するため、見出しの分と合わせて＋1する
                setColumns(ListCreate.RenewListDelCell(grid, selectedColumn, selectedRow + 1, headerName, columnNames, columnUnits));
            }
        }

        /// <summary>
        /// 列ごとの一覧(各列の0番目が見出し)から表を作り直す
        /// </summary>
        private void setColumns(List<List<string>> columns)
        {
            // Current units are reused, since row and cell edits do not change the columns.
            setRows(ListCreate.ReplaceMatrix(columns), columnUnits);
        }

        /// <summary>
        /// 行数の上限チェック
        /// </summary>
        /// <returns>true:追加できる</returns>
        private bool checkRowMax()
        {
            // Adding is allowed while the count is below rowMax. At the limit, a warning is shown
            // and false is returned.
            if (grid.Items.Count < ConstMembers.rowMax)
            {
                return true;
            }
            MessageBoxEx.Show(string.Format("行数の上限({0}行)を超えるため追加できません。", ConstMembers.rowMax), MessageBoxButton.OK, MessageBoxImage.Warning, MessageBoxResult.OK);
            return false;
        }
        #endregion

        #region 見出し・メニューのイベント
        /// <summary>
        /// 列見出しクリック：列を選択する
        /// </summary>
        protected void columnHeader_Click(object sender, RoutedEventArgs e)
        {
            DataGridColumnHeader header = sender as DataGridColumnHeader;
            if (header != null && header.Column != null)
            {
                selectColumn(header.Column.DisplayIndex);
            }
        }

        /// <summary>
        /// メニューを開いた列見出し・セルを選択する
        /// </summary>
        private void selectMenuTarget(object sender)
        {
            // The clicked item's menu tells which header or cell it was opened on.
            ContextMenu menu = (sender as MenuItem)?.Parent as ContextMenu;
            DataGridColumnHeader header = menu?.PlacementTarget as DataGridColumnHeader;
            DataGridCell cell = menu?.PlacementTarget as DataGridCell;
            if (header != null && header.Column != null)
            {
                selectColumn(header.Column.DisplayIndex);
            }
            else if (cell != null)
            {
                selectColumn(cell.Column.DisplayIndex);
                // For a cell, the row is set as well, taken from the index of its row view.
                selectedRow = grid.Items.IndexOf(cell.DataContext);
            }
        }

        /// <summary>
        /// Each handler first moves the selection to where the menu was opened, so the action
        /// targets that spot rather than the earlier current cell.
        /// </summary>
        protected void menuHeaderEdit_Click(object sender, RoutedEventArgs e) { selectMenuTarget(sender); EditHeader(); }
        protected void menuInsertColumn_Click(object sender, RoutedEventArgs e) { selectMenuTarget(sender); AddColumn(true); }
        protected void menuDeleteColumn_Click(object sender, RoutedEventArgs e) { selectMenuTarget(sender); DeleteColumn(); }
        protected void menuNewRow_Click(object sender, RoutedEventArgs e) { selectMenuTarget(sender); AddRowLast(); }
        protected void menuInsertRow_Click(object sender, RoutedEventArgs e) { selectMenuTarget(sender); InsertRow(); }
        protected void menuDeleteRow_Click(object sender, RoutedEventArgs e) { selectMenuTarget(sender); DeleteRow(); }
        protected void menuInsertCell_Click(object sender, RoutedEventArgs e) { selectMenuTarget(sender); InsertCell(); }
        protected void menuDeleteCell_Click(object sender, RoutedEventArgs e) { selectMenuTarget(sender); DeleteCell(); }
        #endregion
    }
}
