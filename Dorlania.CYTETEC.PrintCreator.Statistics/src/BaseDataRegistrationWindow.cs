/*
 * Provides the shared base for numeric-data entry windows. Existing statistics are turned into a
 * list of columns in which element 0 of each column is its header, a grid is built from those
 * columns, and the grid is read back into valueList before every check, min/max display, summary
 * calculation and registration. loadData and createDataGrid prepare the grid. refreshValueList
 * commits pending edits and rebuilds valueList, so every reader calls it first. Registration
 * replaces objectData's statistics with a single StatsData, resets its frequency data, and then
 * calls registDispData and registRelativeFrequencyData from the base window, while derived windows
 * fill in the summary-value hooks.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;

namespace Dorlania.CYTETEC.PrintCreator.Statistics
{
    /// <summary>
    /// 数値データ登録画面(DataRegistrationWindow・DataOnlyRegistrationWindow)の基底クラス
    /// </summary>
    public class BaseDataRegistrationWindow : BaseRegistrationWindow
    {
        #region フィールド
        /// <summary>再利用する数値データ</summary>
        protected List<SingleVariateDatas> existingList;
        /// <summary>再利用する既存データ</summary>
        protected ExistingData existingData;
        /// <summary>使用済みの見出し</summary>
        protected List<string> HeaderAllList;
        /// <summary>項目名の列の見出し</summary>
        protected string VariateLabelName;
        /// <summary>変量の列の見出し</summary>
        protected List<string> VariateDataName;
        /// <summary>変量の列の単位</summary>
        protected List<string> VariateDataUnit;
        /// <summary>登録欄の列ごとの一覧(各列の0番目が見出し)</summary>
        protected List<List<string>> valueList;
        /// <summary>登録欄</summary>
        protected UCDataGridDataRegister dataGridInput;
        /// <summary>データ種別(明細データ、または階級を設定したデータ)</summary>
        protected ConstMembers.DataType dataType;
        /// <summary>CSV ファイルのフォルダ</summary>
        protected string folderPath;
        /// <summary>ファイル読込中は true</summary>
        protected bool fileLoad;
        /// <summary>初回表示の間は true</summary>
        protected bool firstTime = true;

        /// <summary>
        /// Gives the base window's column-operation handlers access to the numeric grid; it is null
        /// until createDataGrid has run, and those handlers do nothing until then.
        /// </summary>
        protected override UCDataGridRegisterBase registerGrid { get { return dataGridInput; } }
        #endregion

        #region 仮想メソッド
        /// <summary>
        /// "データから" の集計値セット
        /// </summary>
        protected virtual void setRepresentValueDataOnly(int columnIndex)
        {
        }

        /// <summary>
        /// 2変量の集計値セット
        /// </summary>
        protected virtual void setRepresentValue2Cols()
        {
        }

        /// <summary>
        /// "データから" の集計値の初期値("-")をセット
        /// </summary>
        protected virtual void setDefultValueDataOnly()
        {
        }

        /// <summary>
        /// 画面の初期値設定：登録欄の内容を valueList に読み込む
        /// </summary>
        public override void InitialDisplayValue()
        {
            // Only rebuilds valueList; the base window calls this after rendering once
            // dataGridSpace holds a grid, and buttonFile_Click calls it after loading rows.
            refreshValueList();
        }
        #endregion

        #region 登録欄の作成・読込
        /// <summary>
        /// 登録済み(再利用)のデータを列ごとの一覧にする
        /// </summary>
        /// <param name="index">先頭の統計データの番号</param>
        /// <returns>列ごとの一覧。データが不正な場合は null</returns>
        protected List<List<string>> loadData(int index)
        {
            // Any exception while reading the stored data turns into a null return, which the
            // summary describes as invalid data.
            try
            {
                VariateLabels labels;
                List<VariateDatas> datas;
                // When reusing, each reused entry supplies its value column and the labels come
                // from the first entry; otherwise all value columns of the statistics from index
                // onward are flattened to follow one label column taken from the first of them.
                if (IsReuse && existingList != null)
                {
                    labels = existingList.Count == 0 ? null : existingList[0].StatsVariateLabels;
                    datas = existingList.Select(item => item.StatsVariateDatas).ToList();
                }
                else
                {
                    // An index past the end gives an empty list, which leaves labels null and
                    // datas empty, so only the label header column is returned.
                    List<StatsData> statsDatas = objectData.StatsDatas.Skip(index).ToList();
                    labels = statsDatas.Count == 0 ? null : statsDatas[0].StatsVariateLabels;
                    datas = statsDatas.SelectMany(item => item.StatsVariateDatas).ToList();
                }
                // A missing or empty stored label name keeps the current VariateLabelName as the
                // header of column 0.
                if (labels != null && !string.IsNullOrEmpty(labels.VariateLabelsName))
                {
                    VariateLabelName = labels.VariateLabelsName;
                }
                List<string> labelColumn = new List<string> { VariateLabelName };
                if (labels != null && labels.VariateLabelList != null)
                {
                    labelColumn.AddRange(labels.VariateLabelList.Select(label => label.Label));
                }
                List<List<string>> columns = new List<List<string>> { labelColumn };
                // VariateDataUnit is rebuilt in step with the value columns, so unit i belongs to
                // column i + 1; a null unit becomes an empty string so indices never shift.
                VariateDataUnit = new List<string>();
                foreach (VariateDatas variateDatas in datas)
                {
                    List<string> column = new List<string> { variateDatas.VariateDatasName };
                    if (variateDatas.VariateDataList != null)
                    {
                        // Values are turned into text with formatFloatString because the grid
                        // columns hold strings.
                        column.AddRange(variateDatas.VariateDataList.Select(data => StatisticsCommonMethod.formatFloatString(data.Data)));
                    }
                    columns.Add(column);
                    VariateDataUnit.Add(variateDatas.VariateDatasUnit ?? "");
                }
                return columns;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// 列ごとの一覧から登録欄を作成する(dataGridSpace への追加は呼び出し側)
        /// </summary>
        protected void createDataGrid(List<List<string>> dataItems, ConstMembers.DisplayMode displayMode)
        {
            dataGridInput = new UCDataGridDataRegister(dataItems, VariateDataUnit, HeaderAllList);
            // Subscribing here keeps the row counter in the base window in step with this grid.
            dataGridInput.LineCountUpdateEvent += dataGridInput_LineCountUpdateEvent;
        }

        /// <summary>
        /// 空の登録欄を作成する(散布図は変量2列、それ以外は1列)
        /// </summary>
        protected void createDataGrid(ConstMembers.DisplayMode displayMode)
        {
            List<List<string>> columns = new List<List<string>> { new List<string> { VariateLabelName } };
            // The loop counts down from 2 for a scatter plot and from 1 otherwise, adding one
            // value column with an empty header each time; a scatter plot therefore gets [label,
            // "", ""], three columns.
            for (int i = displayMode == ConstMembers.DisplayMode.ScatterPlot ? 2 : 1; i > 0; i--)
            {
                columns.Add(new List<string> { "" });
            }
            // The new value columns have no units, so the unit list starts empty.
            VariateDataUnit = new List<string>();
            createDataGrid(columns, displayMode);
        }

        /// <summary>
        /// 登録欄の内容を valueList に読み込む
        /// </summary>
        protected void refreshValueList()
        {
            if (dataGridInput != null)
            {
                // The current edit is committed first so that a cell still being edited is part of
                // what is read.
                dataGridInput.CommitEdit();
                // valueList takes the grid's own header names and units; when no grid exists, it
                // keeps its previous content.
                valueList = ListCreate.SetDataListColumn(dataGridInput.dataGridDataList, dataGridInput.VariateLabelName, dataGridInput.VariateDataName, dataGridInput.VariateDataUnit);
            }
        }
        #endregion

        #region 入力チェック・登録
        /// <summary>
        /// 変量の入力チェック(空欄は可、数値以外と桁数超過は不可)
        /// </summary>
        /// <param name="columnIndex">調べる列(0 は全列)</param>
        /// <returns>true:OK</returns>
        protected bool checkInputData(int columnIndex = 0)
        {
            // Reading the grid afresh makes the check see exactly what is shown.
            refreshValueList();
            // Column 0 is the label column and row 0 is each column's header, so both loops start
            // at 1; columnIndex 0 checks every value column, otherwise only that one, e.g.
            // columnIndex 2 checks just valueList[2].
            for (int column = 1; column < valueList.Count; column++)
            {
                if (columnIndex != 0 && column != columnIndex)
                {
                    continue;
                }
                for (int row = 1; row < valueList[column].Count; row++)
                {
                    string text = valueList[column][row].Trim();
                    double value;
                    // The row number in the message counts data rows from 1, since header row 0 is
                    // skipped.
                    string position = string.Format("\n\n列名：{0}\n位置：{1}行目", valueList[column][0], row);
                    // Empty cells pass the numeric test; the first failing cell ends the whole
                    // check after its column name and row are shown.
                    if (text != "" && !double.TryParse(text, out value))
                    {
                        MessageBoxEx.Show("数値以外の文字が含まれています。\n修正してください。" + position, MessageBoxButton.OK, MessageBoxImage.Warning, MessageBoxResult.OK);
                        return false;
                    }
                    // This digit check also runs on empty text; its limits come from
                    // ConstMembers.DataMaxValue, and the message states them as 8 integer and 5
                    // decimal places.
                    if (!StatisticsCommonMethod.CheckDataDegit(text, ConstMembers.DataMaxValue.IntegerPlaces, ConstMembers.DataMaxValue.DecimalPlaces))
                    {
                        MessageBoxEx.Show("入力桁数が大きすぎる数値があります。\n整数部は8桁,小数部は5桁までに修正してください。" + position, MessageBoxButton.OK, MessageBoxImage.Warning, MessageBoxResult.OK);
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// 一列の入力チェック
        /// </summary>
        /// <param name="columnIndex">調べる列</param>
        /// <returns>true:計算に使える</returns>
        protected bool checkValue(int columnIndex)
        {
            // The positive-index guard matters because 0 would make checkInputData check every
            // column; an index beyond valueList skips all columns and yields true.
            return columnIndex > 0 && checkInputData(columnIndex);
        }

        /// <summary>
        /// 登録：登録欄の内容を objectData に書き込む(全部空の行は登録しない)
        /// </summary>
        /// <returns>true:登録した</returns>
        protected bool reisterData()
        {
            refreshValueList();
            // Cells are cleaned by ListCreate.deleteBackSpace before any value is parsed.
            ListCreate.deleteBackSpace(valueList);
            List<VariateLabel> labels = new List<VariateLabel>();
            List<VariateDatas> datas = new List<VariateDatas>();
            // One VariateDatas is made per value column, named by VariateDataName[column - 1]; its
            // unit is used only if VariateDataUnit has that many entries, otherwise the unit is an
            // empty string.
            for (int column = 1; column < valueList.Count; column++)
            {
                datas.Add(new VariateDatas(VariateDataName[column - 1], column - 1 < VariateDataUnit.Count ? VariateDataUnit[column - 1] : "", new List<VariateData>()));
            }
            // Rows are counted by the label column; a row whose cells are all null or empty,
            // including the label, is skipped entirely.
            for (int row = 1; row < valueList[0].Count; row++)
            {
                if (valueList.All(column => string.IsNullOrEmpty(column[row])))
                {
                    continue;
                }
                // A row with any content adds its label, even when the label itself is empty.
                labels.Add(new VariateLabel() { Label = valueList[0][row] });
                for (int column = 1; column < valueList.Count; column++)
                {
                    double value;
                    // Cells that do not parse as double, empty ones included, are left out, so a
                    // column can hold fewer values than there are labels; e.g. labels A and B with
                    // values 3 and blank give labels [A, B] but data [3].
                    if (double.TryParse(valueList[column][row], out value))
                    {
                        datas[column - 1].VariateDataList.Add(new VariateData() { Data = value });
                    }
                }
            }
            // Only the first existing StatsDataName is carried over; every earlier StatsData is
            // replaced by the single new one.
            string statsDataName = objectData.StatsDatas != null && objectData.StatsDatas.Count > 0 ? objectData.StatsDatas[0].StatsDataName : "";
            objectData.StatsDatas = new List<StatsData> { new StatsData(statsDataName, new VariateLabels(VariateLabelName, labels), datas) };
            // Registering numeric data always resets the frequency data to an empty FrequencyData.
            objectData.FrequencyData = new FrequencyData();

            // 明細データは階級設定なしの印を登録する
            if (dataType == ConstMembers.DataType.Statsdata)
            {
                // double.MaxValue in min and max marks data without a class setting; the dispData
                // setter turns it back into 0 and 0 when the screen is opened again.
                LoadDispClassValue.ClassMinVal = double.MaxValue;
                LoadDispClassValue.ClassMaxVal = double.MaxValue;
                LoadDispClassValue.FlgDiscrete = false;
            }
            // registDispData copies LoadDispClassValue into dispData, so the marker has to be set
            // before this call to be registered.
            registDispData();
            // The relative-frequency hook receives the cleaned valueList.
            registRelativeFrequencyData(objectData, valueList);
            return true;
        }
        #endregion

        #region XAML イベント
        /// <summary>最後に行を追加</summary>
        protected void buttonNewRow_Click(object sender, RoutedEventArgs e)
        {
            // Each row and cell handler does nothing until a grid has been created.
            dataGridInput?.AddRowLast();
        }

        /// <summary>選択行の前に行を挿入</summary>
        protected void buttonInsertRow_Click(object sender, RoutedEventArgs e)
        {
            dataGridInput?.InsertRow();
        }

        /// <summary>選択行を削除</summary>
        protected void buttonDeleteRow_Click(object sender, RoutedEventArgs e)
        {
            dataGridInput?.DeleteRow();
        }

        /// <summary>セルを挿入</summary>
        protected void buttonInsertCell_Click(object sender, RoutedEventArgs e)
        {
            dataGridInput?.InsertCell();
        }

        /// <summary>セルを削除</summary>
        protected void buttonDeleteCell_Click(object sender, RoutedEventArgs e)
        {
            dataGridInput?.DeleteCell();
        }

        /// <summary>
        /// ファイルから読込：CSV ファイル(1行目が見出し)を登録欄に読み込む
        /// </summary>
        protected void buttonFile_Click(object sender, RoutedEventArgs e)
        {
            // Without a grid there is nowhere to load the file into.
            if (dataGridInput == null)
            {
                return;
            }
            Microsoft.Win32.OpenFileDialog dialog = new Microsoft.Win32.OpenFileDialog()
            {
                InitialDirectory = folderPath,
                Filter = "CSVファイル (*.csv)|*.csv"
            };
            // ShowDialog returns bool?, and only an explicit true continues.
            if (dialog.ShowDialog(this) != true)
            {
                return;
            }
            List<List<string>> rows;
            try
            {
                // The file is read with Encoding.Default, and blank lines are dropped. Each line
                // is split at every comma, with cells trimmed of spaces and surrounding double
                // quotes, so a quoted cell containing a comma is split as well: "a","1,5" becomes
                // a, 1 and 5.
                rows = File.ReadAllLines(dialog.FileName, Encoding.Default)
                    .Where(line => line.Trim() != "")
                    .Select(line => line.Split(',').Select(cell => cell.Trim().Trim('"')).ToList())
                    .ToList();
            }
            catch (Exception ex)
            {
                // Read errors are shown with the exception text, and the grid is left as it was.
                MessageBoxEx.Show(ex.Message, MessageBoxButton.OK, MessageBoxImage.Error, MessageBoxResult.OK);
                return;
            }
            // The +1 on each limit allows for the header line and the label column: rowMax data
            // rows plus one header row, and columnMax value columns plus one label column.
            if (rows.Count > ConstMembers.rowMax + 1 || rows.Any(row => row.Count > ConstMembers.columnMax + 1))
            {
                MessageBoxEx.Show(string.Format("行数は{0}行、列数は{1}列までのファイルを指定してください。", ConstMembers.rowMax, ConstMembers.columnMax), MessageBoxButton.OK, MessageBoxImage.Warning, MessageBoxResult.OK);
                return;
            }
            // fileLoad is true only while SetRows and the refresh run; the finally clears it even
            // if either throws.
            fileLoad = true;
            try
            {
                dataGridInput.SetRows(rows);
                InitialDisplayValue();
            }
            finally
            {
                fileLoad = false;
            }
        }

        /// <summary>
        /// 最小値・最大値の更新(選択列のデータ)
        /// </summary>
        protected void buttonValueUpdate_Click(object sender, RoutedEventArgs e)
        {
            if (dataGridInput == null)
            {
                return;
            }
            // The refresh makes the min/max reflect the current grid content.
            refreshValueList();
            int column = dataGridInput.ColumnIndex;
            double value;
            // Only cells of a valid value column that parse as double count, and header row 0 is
            // skipped; e.g. [x, 3, abc, -1] gives min -1 and max 3. A selection of the label
            // column or out of range gives an empty list.
            List<double> values = column > 0 && column < valueList.Count
                ? valueList[column].Skip(1).Where(text => double.TryParse(text, out value)).Select(text => double.Parse(text)).ToList()
                : new List<double>();
            // The text blocks are looked up by name, so a derived window without them is left
            // untouched.
            TextBlock textBlockValueMin = FindName("textBlockValueMin") as TextBlock;
            TextBlock textBlockValueMax = FindName("textBlockValueMax") as TextBlock;
            if (textBlockValueMin != null && textBlockValueMax != null)
            {
                // An empty list shows "-" for both, since Min and Max would throw on an empty
                // sequence.
                textBlockValueMin.Text = values.Any() ? StatisticsCommonMethod.formatFloatString(values.Min()) : "-";
                textBlockValueMax.Text = values.Any() ? StatisticsCommonMethod.formatFloatString(values.Max()) : "-";
            }
        }

        /// <summary>
        /// 集計値の更新(選択列。散布図は2列)
        /// </summary>
        protected void buttonRefreshValue_Click(object sender, RoutedEventArgs e)
        {
            if (dataGridInput == null)
            {
                return;
            }
            refreshValueList();
            // Scatter plots compute from both value columns at once, whatever column is selected.
            if (displayMode == ConstMembers.DisplayMode.ScatterPlot)
            {
                // Three grid columns mean the label column plus exactly two value columns.
                if (dataGridInput.dataGridDataList.Columns.Count != 3)
                {
                    MessageBoxEx.Show("列数が2列でないため値を計算できません。", MessageBoxButton.OK, MessageBoxImage.Warning, MessageBoxResult.OK);
                    return;
                }
                // Both columns must pass the numeric and digit checks; a failing check has already
                // shown its message.
                if (checkValue(1) && checkValue(2))
                {
                    setRepresentValue2Cols();
                }
                return;
            }
            // Other modes use the selected column; setRepresentValue is skipped only for box plots
            // of Statsdata, while setRepresentValueDataOnly runs in every non-scatter case.
            int column = dataGridInput.ColumnIndex;
            // 明細データの箱ひげ図は "データから" のみ
            if (!(displayMode == ConstMembers.DisplayMode.BoxPlot && dataType == ConstMembers.DataType.Statsdata))
            {
                setRepresentValue(column);
            }
            setRepresentValueDataOnly(column);
        }
        #endregion
    }
}
