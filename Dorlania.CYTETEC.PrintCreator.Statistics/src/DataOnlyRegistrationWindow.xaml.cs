/*
 * Shows a dialog where the user types or reuses variate data in a grid, registers it, and shows
 * representative values for one column, or for two columns with covariance and correlation.
 * BaseWindow_Loaded reads the owner window type to choose data-table or scatter-plot mode and sets
 * dispData and folderPath. It then aligns item labels across the stored datasets and builds the
 * grid, either from loaded data or empty. InitialDisplayValue then fills the value panels by
 * building CalcValueEventArgs from valueList and passing them to the WindowBase_CalcValue
 * handlers. The register button validates the grid, may raise per-column display digits in
 * dispData, calls reisterData and sets DialogResult.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Dorlania.CYTETEC.PrintCreator.Statistics
{
    /// <summary>
    /// データのみを登録する画面を定義します。
    /// </summary>
    public partial class DataOnlyRegistrationWindow : BaseDataRegistrationWindow
    {
        /// <summary>
        /// 既定のコンストラクタです。
        /// </summary>
        private DataOnlyRegistrationWindow()
        {
        }

        /// <summary>
        /// 指定したデータの登録画面を初期化します。
        /// </summary>
        /// <param name="objectData">データ統計の保存先オブジェクト</param>
        public DataOnlyRegistrationWindow(StatisticsObjectBaseData objectData)
        {
            // InitializeComponent must run first, because the named controls used later
            // (buttonFile, dataGridSpace and others) only exist after it.
            InitializeComponent();
            this.objectData = objectData;

            // initializeSettings only sets HeaderAllList and VariateLabelName, so calling it after
            // objectData is assigned, as here, or before, as in the reuse constructor, gives the
            // same result.
            initializeSettings();
        }

        /// <summary>
        /// 指定したデータの登録画面を初期化します。
        /// </summary>
        /// <param name="objectData">データ統計の保存先オブジェクト</param>
        /// <param name="variateDatasList">新規画面に持っていく変量データのリスト</param>
        public DataOnlyRegistrationWindow(StatisticsObjectBaseData objectData, List<SingleVariateDatas> variateDatasList, ExistingData existingData)
        {
            InitializeComponent();
            initializeSettings();
            this.objectData = objectData;
            // existingList and IsReuse are read by initializeLabelData and by the load logic
            // instead of objectData.StatsDatas, so all four assignments must happen before the
            // window's Loaded event fires.
            existingList = variateDatasList;
            this.existingData = existingData;
            // IsReuse also forces BaseWindow_Loaded and InitialDisplayValue onto the
            // load-existing-data path, even when the owner's Settings.IsNew is true.
            IsReuse = true;
        }

        /// <summary>
        /// 初期化処理を行います。
        /// </summary>
        private void initializeSettings()
        {
            // Starts as an empty list; for a new registration BaseWindow_Loaded replaces it with
            // the grid's own HeaderAllList after the empty grid is built.
            HeaderAllList = new List<string>();
            VariateLabelName = ConstMembers.DefaultLabelName;
        }

        /// <summary>
        /// ロード完了後にフォームの表示設定を行います。
        /// </summary>
        private void setLoadedSetting()
        {
            // フォルダが無い場合はファイル読み込みボタン非表示
            if (Directory.Exists(folderPath))
            {
                // folderPath is assigned in BaseWindow_Loaded just before this method runs, so the
                // file button appears only when the mode-specific folder under the root path
                // exists.
                buttonFile.Visibility = System.Windows.Visibility.Visible;
            }
            else
            {
                buttonFile.Visibility = System.Windows.Visibility.Collapsed;
            }

            // DataTableの場合
            if (displayMode == ConstMembers.DisplayMode.DataTable)
            {
                // Only data-table mode shows the auto-number border and the column-name label;
                // scatter-plot mode leaves them as the XAML defines them.
                borderAutoNo.Visibility = System.Windows.Visibility.Visible;
                this.textBlockValueColumnName.Visibility = System.Windows.Visibility.Visible;
                try
                {
                    // Replaces the window resource keyed col2Visible with Collapsed; any exception
                    // here is swallowed so the rest of the display setup still runs.
                    this.Resources["col2Visible"] = System.Windows.Visibility.Collapsed;
                }
                catch
                { }
            }
        }

        /// <summary>
        /// 代表値表示領域を指定した列の値に更新します。
        /// </summary>
        /// <param name="columnIndex">データ一覧の列番号</param>
        protected override void setRepresentValueDataOnly(int columnIndex)
        {
            // Grid column 0 has no variate name (names are read at columnIndex - 1), so there is
            // nothing to calculate for it.
            if (columnIndex == 0)
            {
                return;
            }

            // 計算メソッドの引数を作成
            CalcValueEventArgs eventArgs = createCalcValueEventArgs(columnIndex);
            // createCalcValueEventArgs returns null only for column 0, so this check repeats the
            // guard above.
            if (eventArgs == null)
            {
                return;
            }

            // The base handler is called directly rather than raised as an event; it is expected
            // to fill eventArgs.Values, and null there means no result, so every field is reset to
            // "-".
            WindowBase_CalcValue(this, eventArgs);

            ValueList values = eventArgs.Values;
            if (values == null)
            {
                setDefultValueDataOnly();
                return;
            }

            setResultValue(values);

            // The label comes from the name that createCalcValueEventArgs copied from
            // VariateDataName[columnIndex - 1], so grid column 1 shows name 0.
            textBlockValueColumnName.Text = eventArgs.Param.VariateDatas.VariateDatasName;
        }

        /// <summary>
        /// 代表値表示領域を2変量データの値に更新します。
        /// </summary>
        protected override void setRepresentValue2Cols()
        {
            // Columns 1 and 2 are always the two scatter-plot variates; InitialDisplayValue only
            // calls this after checking that the grid has exactly three columns.
            CalcValue2ColsEventArgs value2Cols = new CalcValue2ColsEventArgs();

            CalcValueEventArgs eventArgs1 = createCalcValueEventArgs(1);
            CalcValueEventArgs eventArgs2 = createCalcValueEventArgs(2);
            value2Cols.Args1 = eventArgs1;
            value2Cols.Args2 = eventArgs2;

            // If either argument set is missing, the display is left exactly as it was, not reset
            // to dashes.
            if (eventArgs1 == null || eventArgs2 == null)
            {
                return;
            }

            // The handler fills both per-column Values and value2Cols.Values, which holds the
            // pairwise statistics read below.
            WindowBase_CalcValue2Cols(this, value2Cols);

            // One missing per-column result blanks both value blocks, even if the other column
            // calculated.
            if (value2Cols.Args1.Values == null || value2Cols.Args2.Values == null)
            {
                setDefultValueDataOnly();
                return;
            }

            // The first variate fills the shared single-column block via setResultValue; the
            // second variate gets its own block, the "2" text blocks below.
            setResultValue(value2Cols.Args1.Values);

            ValueList values2 = value2Cols.Args2.Values;
            this.textBlockMagnitudeDataOnly2.Text = values2.Magnitude;
            this.textBlockMeanValueDataOnly2.Text = values2.MeanValue;
            this.textBlockMedianValueDataOnly2.Text = values2.MedianValue;
            this.textBlockModeValueDataOnly2.Text = values2.ModeValue;
            this.textBlockMaximumValueDataOnly2.Text = values2.MaximumValue;
            this.textBlockMinimumValueDataOnly2.Text = values2.MinimumValue;
            this.textBlockQ1DataOnly2.Text = values2.Q1;
            this.textBlockQ2DataOnly2.Text = values2.Q2;
            this.textBlockQ3DataOnly2.Text = values2.Q3;
            this.textBlockInterquartileRangeDataOnly2.Text = values2.InterquartileRange;
            this.textBlockInterquartileDistanceDataOnly2.Text = values2.InterquartileDistance;
            this.textBlockRangeDataOnly2.Text = values2.Range;
            this.textBlockOutliersDataOnly2.Text = values2.Outliers;
            this.textBlockVarianceDataOnly2.Text = values2.Variance;
            this.textBlockStandardDevitationDataOnly2.Text = values2.StandardDeviation;
            
            ValueList2Cols values = value2Cols.Values;
            // Covariance and correlation coefficient are taken from the pair result rather than
            // from either single-column result.
            this.textBlockCovariance.Text = values.Covariance;
            this.textBlockMCorrelationCoefficient.Text = values.CorrelationCoefficient;

            // The name lookup runs last and its exceptions, for example a name list shorter than
            // two, are swallowed, so the values already written stay on screen.
            try
            {
                this.textBlockColumName.Text = this.dataGridInput.VariateDataName[0];
                this.textBlockColum2Name.Text = this.dataGridInput.VariateDataName[1];
            }
            catch
            { }
        }

        /// <summary>
        /// 代表値表示領域を指定した値に更新します。
        /// </summary>
        /// <param name="values">代表値</param>
        private void setResultValue(ValueList values)
        {
            // The strings are shown as the calculation returned them; no formatting is applied
            // here.
            this.textBlockMagnitudeDataOnly.Text = values.Magnitude;
            this.textBlockMeanValueDataOnly.Text = values.MeanValue;
            this.textBlockMedianValueDataOnly.Text = values.MedianValue;
            this.textBlockModeValueDataOnly.Text = values.ModeValue;
            this.textBlockMaximumValueDataOnly.Text = values.MaximumValue;
            this.textBlockMinimumValueDataOnly.Text = values.MinimumValue;
            this.textBlockQ1DataOnly.Text = values.Q1;
            this.textBlockQ2DataOnly.Text = values.Q2;
            this.textBlockQ3DataOnly.Text = values.Q3;
            this.textBlockInterquartileRangeDataOnly.Text = values.InterquartileRange;
            this.textBlockInterquartileDistanceDataOnly.Text = values.InterquartileDistance;
            this.textBlockRangeDataOnly.Text = values.Range;
            this.textBlockOutliersDataOnly.Text = values.Outliers;
            this.textBlockVarianceDataOnly.Text = values.Variance;
            this.textBlockStandardDevitationDataOnly.Text = values.StandardDeviation;
        }

        /// <summary>
        /// 代表値のデフォルト値を設定します。
        /// </summary>
        protected override void setDefultValue()
        {
            // Only refreshes the column-name label for the selected grid column; the value text
            // blocks are left unchanged.
            if (dataGridInput.ColumnIndex > 0)
            {
                this.textBlockValueColumnName.Text = dataGridInput.VariateDataName[dataGridInput.ColumnIndex - 1];
            }
        }

        /// <summary>
        /// 代表値のデフォルト値を設定します。
        /// </summary>
        protected override void setDefultValueDataOnly()
        {
            // Resets both the first and the second single-column blocks, so this is the common
            // fallback for the one-column and two-column calculations.
            this.textBlockMagnitudeDataOnly.Text = "-";
            this.textBlockMeanValueDataOnly.Text = "-";
            this.textBlockMedianValueDataOnly.Text = "-";
            this.textBlockModeValueDataOnly.Text = "-";
            this.textBlockMaximumValueDataOnly.Text = "-";
            this.textBlockMinimumValueDataOnly.Text = "-";
            this.textBlockQ1DataOnly.Text = "-";
            this.textBlockQ2DataOnly.Text = "-";
            this.textBlockQ3DataOnly.Text = "-";
            this.textBlockInterquartileRangeDataOnly.Text = "-";
            this.textBlockInterquartileDistanceDataOnly.Text = "-";
            this.textBlockRangeDataOnly.Text = "-";
            this.textBlockOutliersDataOnly.Text = "-";
            this.textBlockVarianceDataOnly.Text = "-";
            this.textBlockStandardDevitationDataOnly.Text = "-";
            this.textBlockMagnitudeDataOnly2.Text = "-";
            this.textBlockMeanValueDataOnly2.Text = "-";
            this.textBlockMedianValueDataOnly2.Text = "-";
            this.textBlockModeValueDataOnly2.Text = "-";
            this.textBlockMaximumValueDataOnly2.Text = "-";
            this.textBlockMinimumValueDataOnly2.Text = "-";
            this.textBlockQ1DataOnly2.Text = "-";
            this.textBlockQ2DataOnly2.Text = "-";
            this.textBlockQ3DataOnly2.Text = "-";
            this.textBlockInterquartileRangeDataOnly2.Text = "-";
            this.textBlockInterquartileDistanceDataOnly2.Text = "-";
            this.textBlockRangeDataOnly2.Text = "-";
            this.textBlockOutliersDataOnly2.Text = "-";
            this.textBlockVarianceDataOnly2.Text = "-";
            this.textBlockStandardDevitationDataOnly2.Text = "-";

            // Column index 0 has no variate name, so the label is updated only for data columns,
            // again shifting the index down by one.
            if (dataGridInput.ColumnIndex > 0)
            {
                textBlockValueColumnName.Text = dataGridInput.VariateDataName[dataGridInput.ColumnIndex - 1];
            }
        }

        /// <summary>
        /// 指定した列からEventArgs作成
        /// </summary>
        /// <param name="columnIndex">値取得列番号</param>
        /// <returns>EventArgs</returns>
        private CalcValueEventArgs createCalcValueEventArgs(int columnIndex)
        {
            if (columnIndex == 0)
            {
                // Callers treat null as "no calculation" and return without changing the display.
                return null;
            }

            CalcValueEventArgs eventArgs = new CalcValueEventArgs();

            // ParamにセットするValuesを作成。
            DialogCommonParam param = new DialogCommonParam();
            // Every calculation from this window uses 2 decimal digits and the CurriculumGuidLines
            // calculation type.
            param.DecimalDigit = 2;
            param.CalcType = DialogCommonParam.CalcValueType.CurriculumGuidLines;
            // The class data is filled with double.MaxValue bounds and Discrete false, and
            // ClassDatas and Frequencies are set to null further down, so no class or frequency
            // data is supplied with the values.
            param.ClassData = new ExistingClassData()
            {
                ClassMinVal = double.MaxValue,
                ClassMaxVal = double.MaxValue,
                ClassRange = double.MaxValue,
                Discrete = false
            };

            double val;
            VariateDatas variateDatas = new VariateDatas();
            // The grid's name and unit lists are indexed from 0 while data columns start at 1,
            // hence columnIndex - 1.
            variateDatas.VariateDatasName = dataGridInput.VariateDataName[columnIndex - 1];
            variateDatas.VariateDatasUnit = dataGridInput.VariateDataUnit[columnIndex - 1];

            // Row 0 of each valueList column is skipped; values are read from row 1 on.
            for (int i = 1; i < valueList[columnIndex].Count; ++i)
            {
                VariateData variateData = new VariateData();
                // Cells that do not parse as double are dropped without notice, so a column {row0,
                // "1.5", "", "abc", "2"} yields the data list [1.5, 2].
                if (double.TryParse(valueList[columnIndex][i], out val))
                {
                    variateData.Data = double.Parse(valueList[columnIndex][i]);
                    variateDatas.VariateDataList.Add(variateData);
                }
            }

            param.VariateDatas = variateDatas;
            param.ClassDatas = null;
            param.Frequencies = null;

            eventArgs.Param = param;
            return eventArgs;
        }

        /// <summary>
        /// 項目名を初期化
        /// </summary>
        private void initializeLabelData()
        {
            // The first dataset's labels are the reference; if any other dataset has a non-empty
            // label list that differs, every label is blanked instead.
            VariateLabels variateLabels;

            if (IsReuse)
            {
                // Reuse takes its datasets from existingList; with an empty list there is nothing
                // to align, so labels are left untouched.
                if (!existingList.Any())
                {
                    return;
                }

                variateLabels = existingList.First().StatsVariateLabels;
            }
            else
            {
                // 引数のobjectData内のStatsDataListの0番目のStatsVariateDataと比較する。
                if (objectData == null || objectData.StatsDatas == null || !objectData.StatsDatas.Any())
                {
                    // Without stored datasets there is no reference label list, so the method
                    // leaves everything as it is.
                    return;
                }

                variateLabels = objectData.StatsDatas.First().StatsVariateLabels;
            }

            // trueで初期化する。
            bool checkLabelListRes = true;

            // 0番目のラベルリストが存在する場合
            if (variateLabels != null && variateLabels.VariateLabelList.Any())
            {
                // Example: datasets labelled [A,B], [A,B], [A,C] give a mismatch on the third, so
                // source becomes two blank labels.
                List<VariateLabel> source = variateLabels.VariateLabelList;

                // 0番目と総当たりする。一度でも異なった場合中断してfalseをcheckLabelListResにセットする。
                if (IsReuse)
                {
                    // The loop also compares the reference dataset with itself, which always
                    // matches, and it stops at the first mismatch.
                    foreach (SingleVariateDatas reused in existingList)
                    {
                        if (!checkLabelList(source, reused.StatsVariateLabels))
                        {
                            checkLabelListRes = false;

                            break;
                        }
                    }
                }
                else
                {
                    foreach (var statsData in objectData.StatsDatas)
                    {
                        if (!checkLabelList(source, statsData.StatsVariateLabels))
                        {
                            checkLabelListRes = false;

                            break;
                        }
                    }
                }

                if (!checkLabelListRes)
                {
                    // 登録済みデータのラベルが一致しないため、
                    // 0番目の項目数分の空ラベルのリストを作り出す。
                    int sourceCount = source.Count;
                    source = new List<VariateLabel>();
                    for (int i = 0; i < sourceCount; i++)
                    {
                        source.Add(new VariateLabel() { Label = "" });
                    }
                }

                // checkLabelListがtrue→0番目の上書き保存
                // checkLabelListがfalse→空ラベルで上書き保存
                // ここで1番目以降のラベルを比較処理に使用したラベルに差し替える。
                if (IsReuse)
                {
                    // Starts at index 1, so the reference dataset at index 0 is not reassigned
                    // here; every later dataset with a label list gets the same List instance, so
                    // editing one dataset's labels changes them all.
                    for (int i = 1; i < existingList.Count; i++)
                    {
                        if (existingList[i].StatsVariateLabels != null && existingList[i].StatsVariateLabels.VariateLabelList != null)
                        {
                            existingList[i].StatsVariateLabels.VariateLabelList = source;
                        }
                    }
                }
                else
                {
                    // Same rewrite for the objectData path: datasets with a null label holder or
                    // list are skipped and keep null.
                    for (int i = 1; i < objectData.StatsDatas.Count; i++)
                    {
                        if (objectData.StatsDatas[i].StatsVariateLabels != null && objectData.StatsDatas[i].StatsVariateLabels.VariateLabelList != null)
                        {
                            objectData.StatsDatas[i].StatsVariateLabels.VariateLabelList = source;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 渡されたリスト同士を比較するメソッド
        /// </summary>
        /// <param name="source">初期のラベル配列</param>
        /// <param name="target">比較対象のラベル配列</param>
        /// <returns>同じラベルを持つ場合はtrue、異なったらfalse</returns>
        private bool checkLabelList(List<VariateLabel> source, VariateLabels target)
        {
            // targetがnullでなくVariateLabel配列を持っていた場合
            if (target != null && target.VariateLabelList != null && target.VariateLabelList.Any())
            {
                // A target with no labels counts as matching, so data without labels never forces
                // blank labels.
                // targetと比較
                if (!source.SequenceEqual(target.VariateLabelList))
                {
                    // SequenceEqual requires equal counts and element-by-element Equals on
                    // VariateLabel, so a different order or length counts as different.
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// フォーム表示時・ロード後に初期表示データを表示設定します。
        /// </summary>
        public override void InitialDisplayValue()
        {
            // The base setup runs first; everything below only adjusts menus and fills the value
            // panels.
            base.InitialDisplayValue();

            if (dataGridInput != null)
            {
                // The cell context menu is collapsed whenever it has items, so cell-level menu
                // commands are unavailable in this window.
                ContextMenu cellContextMenu = dataGridInput.FindResource("CellContextMenu") as ContextMenu;
                if (cellContextMenu != null && cellContextMenu.HasItems)
                {
                    cellContextMenu.Visibility = System.Windows.Visibility.Collapsed;
                }

                if (displayMode == ConstMembers.DisplayMode.ScatterPlot)
                {
                    // Scatter-plot mode has a fixed pair of variates, so the column panel is
                    // hidden.
                    stackPanelColumn.Visibility = System.Windows.Visibility.Collapsed;

                    ContextMenu menu = dataGridInput.FindResource("ColumnHeaderContextMenu") as ContextMenu;
                    // Items are addressed by position, so this only applies when the header menu
                    // has exactly three entries; items 1 and 2 are hidden and item 0 stays.
                    if (menu != null && menu.Items.Count == 3)
                    {
                        MenuItem deleteColumnItem = menu.Items[2] as MenuItem;
                        if (deleteColumnItem != null)
                        {
                            deleteColumnItem.Visibility = System.Windows.Visibility.Collapsed;
                        }

                        MenuItem insertColumnItem = menu.Items[1] as MenuItem;
                        if (insertColumnItem != null)
                        {
                            insertColumnItem.Visibility = System.Windows.Visibility.Collapsed;
                        }
                    }
                }
            }

            // ファイル読み込み時の場合
            if (fileLoad)
            {
                // After a file load no values are calculated here; firstTime is still cleared so
                // later calls behave as repeat displays.
                this.firstTime = false;
                return;
            }

            // 新規登録ではないか使いまわし画面である場合
            if (!ownerWindow.Settings.IsNew || IsReuse)
            {
                if (displayMode == ConstMembers.DisplayMode.ScatterPlot)
                {
                    // The grid counts its row-header column as well, so three columns means two
                    // variates; the warning is skipped on the first display and shown on later
                    // calls.
                    if (dataGridInput.dataGridDataList.Columns.Count != 3)
                    {
                        if (!this.firstTime)
                        {
                            MessageBoxEx.Show("列数が2列でないため値を計算できません。", MessageBoxButton.OK,
                                MessageBoxImage.Warning, MessageBoxResult.OK);
                        }
                        this.firstTime = false;
                        return;
                    }
                    // checkValue is applied to both variates, and either failing stops the
                    // calculation with the panels left unchanged.
                    if (!checkValue(1) || !checkValue(2))
                    {
                        this.firstTime = false;
                        return;
                    }
                    setRepresentValue2Cols();
                    this.firstTime = false;
                }
                else
                {
                    //データ版
                    setRepresentValueDataOnly(1);
                    return;
                }
            }

            // Reached for new registrations (nothing calculated) and after a scatter-plot
            // calculation.
            this.firstTime = false;
        }

        #region コントロールイベント

        /// <summary>
        /// 登録ボタンクリック時のイベントハンドラです。
        /// </summary>
        /// <param name="sender">イベント通知元</param>
        /// <param name="e">イベントパラメータ</param>
        private void buttonRegister_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The grid's names and units are copied to the window first, because
                // checkFractionalDigit builds its column lists from these properties.
                VariateLabelName = dataGridInput.VariateLabelName;
                VariateDataName = dataGridInput.VariateDataName;
                VariateDataUnit = dataGridInput.VariateDataUnit;
                
                if (displayMode == ConstMembers.DisplayMode.DataTable)
                {
                    // Only data tables check for empty cells here; scatter-plot data goes straight
                    // to checkInputData.
                    int errorRow = 0;
                    string errorHeaderText = "";

                    // 変量を中断データとして扱うためのチェック同時に行う。
                    if (dataGridInput.CheckRowCount(ref errorRow, ref errorHeaderText, -1) != (int)BaseStatisticsWindow.ExistsEmpty.NotExists)
                    {
                        MessageBoxEx.Show(
                            string.Format("未入力のセルがあります。\n列名：{0}\n位置：{1}行目",
                            errorHeaderText, errorRow),
                            MessageBoxButton.OK, MessageBoxImage.Warning, MessageBoxResult.OK);

                        return;
                    }
                }

                // Short-circuit order matters: checkFractionalDigit can open a prompt and change
                // dispData, so it only runs once checkInputData passes.
                if (!checkInputData() || !checkFractionalDigit())
                {
                    return;
                }

                // reisterData returning false keeps the dialog open with no further message from
                // this handler.
                if (!reisterData())
                {
                    return;
                }

                // 正常終了
                DialogResult = true;
            }
            catch
            {
                // Any exception from validation or registration becomes this single message, and
                // the dialog stays open.
                MessageBoxEx.Show("登録に失敗しました。", MessageBoxButton.OK, MessageBoxImage.Error, MessageBoxResult.OK);
            }

            
        }

        /// <summary>
        /// 各データ一覧の列の表示桁数と入力した値を比較し、必要に応じて表示桁数を自動調整する確認を行います。
        /// </summary>
        /// <returns>true：チェックOK、false：チェックNG</returns>
        private bool checkFractionalDigit()
        {
            // 入力した値
            List<List<string>> dataGridDataList = ListCreate.SetDataListColumn(dataGridInput.dataGridDataList, this.VariateLabelName, this.VariateDataName, this.VariateDataUnit);

            int checkValue;
            int digit = 0;
            // Starting at -1 marks the first list as item names; each later list sees loopCount 0,
            // 1, … matching getColumnDigit's column numbers.
            int loopCount = -1;

            // 表示設定のダイアログを開きたい旨確認したかどうか
            bool isConfirmedOpenDispSettings = false;

            // ループはデータ取得１回分＋項目名で行う
            foreach (List<string> columnStr in dataGridDataList)
            {
                // 項目名
                if (loopCount == -1)
                {
                    // Longest item name in characters, compared with ConstMembers.MaxStringLength;
                    // one name over the limit rejects the whole registration.
                    checkValue = columnStr.Max(length => length.Length);
                    if (checkValue > ConstMembers.MaxStringLength)
                    {
                        MessageBoxEx.Show(
                            string.Format("項目名に長すぎるものが存在します。\n{0}文字以内で入力してください。", ConstMembers.MaxStringLength),
                            MessageBoxButton.OK, MessageBoxImage.Warning);
                        return false;
                    }
                }
                // 項目名以外
                else
                {
                    digit = getColumnDigit(loopCount);

                    // Counts the characters after the first '.' in each cell and takes the
                    // maximum: "3.14159" gives 5, "12" gives 0, "1.2.3" gives 1.
                    checkValue = columnStr.Max(length =>
                    {
                        string[] valueDigit = length.Split('.');
                        return valueDigit.Count() > 1 ? valueDigit[1].Length : 0;
                    });

                    // 表示桁数を増やす必要がある場合
                    if (digit < checkValue)
                    {
                        if (!isConfirmedOpenDispSettings &&
                            MessageBoxEx.Show("\"表示の設定\"にある各列の表示桁数を自動調整しますか？\n\n" +
                            "[はい(Y)]：入力した変量に合わせて自動調整します。\n" +
                            "[いいえ(N)]：自動調整しません(後から\"表示の設定\"で変更できます)。",
                            MessageBoxButton.YesNo, MessageBoxImage.Question, MessageBoxResult.Yes) == MessageBoxResult.Yes)
                        {
                            isConfirmedOpenDispSettings = true;
                        }

                        if (!isConfirmedOpenDispSettings)
                        {
                            // Answering No stops checking the remaining columns, but the method
                            // still returns true and registration continues with the existing
                            // digits.
                            break;
                        }

                        // Because digit < checkValue here, Math.Max always yields checkValue.
                        setColumnDigit(loopCount, Math.Max(checkValue, digit));
                    }
                }
                ++loopCount;
            }

            return true;
        }

        /// <summary>
        /// 指定した列の表示桁数を取得します。
        /// </summary>
        /// <param name="columnNo">列番号</param>
        /// <returns>表示桁数</returns>
        private int getColumnDigit(int columnNo)
        {
            // Data tables keep one digit count per column; an index beyond that list or a dispData
            // of another type falls through to 0.
            if (displayMode == ConstMembers.DisplayMode.DataTable)
            {
                DataDisp data = dispData as DataDisp;
                if (data != null && data.DataFractionalDigit.Count() > columnNo)
                {
                    return data.DataFractionalDigit[columnNo];
                }
            }
            else if (displayMode == ConstMembers.DisplayMode.ScatterPlot)
            {
                ScatterPlotDisp data = dispData as ScatterPlotDisp;
                if (data != null)
                {
                    // Scatter plots store digits per axis: column 0 maps to the horizontal axis,
                    // column 1 to the vertical axis, and any other column reads as 0.
                    if (columnNo == 0)
                    {
                        return data.HorizontalAxisScaleValFractionalDigit;
                    }
                    else if (columnNo == 1)
                    {
                        return data.VerticalAxisScaleValFractionalDigit;
                    }
                    else
                    {
                        return 0;
                    }
                }
            }

            return 0;
        }

        /// <summary>
        /// 指定した列の表示桁数に対して設定値を指定します。
        /// </summary>
        /// <param name="columnNo">列番号</param>
        /// <param name="setValue">設定値</param>
        private void setColumnDigit(int columnNo, int setValue)
        {
            // Mirrors getColumnDigit: out-of-range data-table columns and scatter columns other
            // than 0 and 1 are ignored.
            if (displayMode == ConstMembers.DisplayMode.DataTable)
            {
                DataDisp data = dispData as DataDisp;
                if (data != null && data.DataFractionalDigit.Count() > columnNo)
                {
                    // The change goes into dispData, the object BaseWindow_Loaded obtained from
                    // the stored DispData's Clone().
                    data.DataFractionalDigit[columnNo] = setValue;
                }
            }
            else if (displayMode == ConstMembers.DisplayMode.ScatterPlot)
            {
                ScatterPlotDisp data = dispData as ScatterPlotDisp;
                if (data != null)
                {
                    if (columnNo == 0)
                    {
                        data.HorizontalAxisScaleValFractionalDigit = setValue;
                    }
                    else if (columnNo == 1)
                    {
                        data.VerticalAxisScaleValFractionalDigit = setValue;
                    }
                }

            }
        }

        /// <summary>
        /// 自動連番ボタンクリック時のイベントハンドラです。
        /// </summary>
        /// <param name="sender">イベント通知元</param>
        /// <param name="e">イベントパラメータ</param>
        private void buttonAutoNo_Click(object sender, RoutedEventArgs e)
        {
            // Fills the header-text column of the grid with automatic numbering.
            dataGridInput.SetAutoIndex(ConstMembers.DataGridColunmIndex.HeaderText);
        }

        /// <summary>
        /// ヘルプボタンクリック時のイベントハンドラです。
        /// </summary>
        /// <param name="sender">イベント通知元</param>
        /// <param name="e">イベントパラメータ</param>
        private void buttonHelp_Click(object sender, RoutedEventArgs e)
        {
            // Each mode opens its own help topic; with no recognised mode nothing is shown.
            if (displayMode == ConstMembers.DisplayMode.DataTable)
            {
                Help.ShowHelp(ConstMembers.HelpID.DataRegistDataTable);
            }
            else if (displayMode == ConstMembers.DisplayMode.ScatterPlot)
            {
                Help.ShowHelp(ConstMembers.HelpID.DataRegistScatterPlot);
            }
        }

        /// <summary>
        /// WindowのLoadedイベントハンドラです。
        /// </summary>
        /// <param name="sender">イベント通知元</param>
        /// <param name="e">イベントパラメータ</param>
        private void BaseWindow_Loaded(object sender, RoutedEventArgs e)
        {
            // 項目名を初期化
            this.VariateLabelName = ConstMembers.DefaultLabelName;

            // オーナーウィンドウの取得
            ownerWindow = Owner as StatisticsBaseWindow;
            // Without a StatisticsBaseWindow owner the mode, folder and grid are never set up and
            // the window stays empty.
            if (ownerWindow == null)
            {
                return;
            }

            // オーナーウィンドウの種類が何か？
            if (ownerWindow is CreateDataTableWindow)
            {
                // Mode, dispData and folderPath are all decided here from the owner type, and the
                // later loading, display and digit methods all depend on them.
                displayMode = ConstMembers.DisplayMode.DataTable;

                if (objectData is DataTableObjectData)
                {
                    // dispData is only assigned when objectData has the matching type; otherwise
                    // it keeps whatever value it already had.
                    dispData = ((DataTableObjectData)objectData).DispData.Clone();
                }
                folderPath = GlobalMethod.CYTETECRootPath + ConstMembers.FolderPathFlat;
            }
            else if (ownerWindow is CreateScatterPlotWindow)
            {
                // Scatter plots also relabel the refresh button and show the axis explanation
                // image.
                buttonRefreshValue.Content = "計算";

                imageAxisExplanation.Visibility = System.Windows.Visibility.Visible;

                displayMode = ConstMembers.DisplayMode.ScatterPlot;

                if (objectData is ScatterPlotObjectData)
                {
                    dispData = ((ScatterPlotObjectData)objectData).DispData.Clone();
                }
                folderPath = GlobalMethod.CYTETECRootPath + ConstMembers.FolderPathFlat2;
            }
            else
            {
                // Any other owner type ends setup before labels are aligned or a grid is created.
                return;
            }

            // Runs once objectData or existingList and the display mode are known, and before any
            // grid data is loaded.
            initializeLabelData();

            // 初期表示処理
            // 新規登録ではないか使いまわし画面である場合
            if (!ownerWindow.Settings.IsNew || IsReuse)
            {
                // データの読込
                List<List<string>> dataGridDataList = loadData(0);
                // 読み込んだ値がnullならば、フォームを閉じる
                if (dataGridDataList != null)
                {
                    // The grid host is cleared before the new grid control is added, so only one
                    // grid is ever present.
                    dataGridSpace.Children.Clear();
                    createDataGrid(dataGridDataList, displayMode);
                    dataGridSpace.Children.Add(dataGridInput);
                }
                else
                {
                    MessageBoxEx.Show("データが不正なため、読み込めませんでした。",
                        MessageBoxButton.OK, MessageBoxImage.Error, MessageBoxResult.OK);
                    this.Close();
                    return;
                }
            }
            else
            {
                dataGridSpace.Children.Clear();
                // New registrations get an empty grid for the mode, and the window takes over that
                // grid's header list.
                createDataGrid(displayMode);
                HeaderAllList = dataGridInput.HeaderAllList;
                dataGridSpace.Children.Add(dataGridInput);
            }

            // 表示設定
            setLoadedSetting();
        }

        /// <summary>
        /// Keeps both columns at or above their minimum widths while the window shrinks; growing
        /// leaves the columns as they are.
        /// </summary>
        private void mainGrid_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            if (e.NewSize.Width < e.PreviousSize.Width)
                {

                    // Ratio of the new to the old width excluding the splitter: old 1000, new 800,
                    // splitter 10 gives 790 / 990 ≈ 0.80.
                    double widthChange = (e.NewSize.Width - columnSplitter.ActualWidth) / (e.PreviousSize.Width - columnSplitter.ActualWidth);

                    // Example: a left column of 240 scaled by 0.80 gives about 192; with MinWidth
                    // 200 the left column becomes 200* and the right 800 − 200 − 10 = 590*.
                    if (columnLeft.ActualWidth * widthChange <= columnLeft.MinWidth)
                    {
                        // Star values are proportional weights, so these pixel amounts split the
                        // available width in that ratio rather than fixing exact sizes.
                        columnLeft.Width = new GridLength(columnLeft.MinWidth, GridUnitType.Star);
                        columnRight.Width = new GridLength(e.NewSize.Width - columnLeft.MinWidth - columnSplitter.ActualWidth, GridUnitType.Star);
                    }
                    else if (columnRight.ActualWidth * widthChange <= columnRight.MinWidth)
                    {
                        // Mirror case: the right column is pinned to its minimum and the left
                        // column takes the remaining width.
                        columnLeft.Width = new GridLength(e.NewSize.Width - columnSplitter.ActualWidth - columnRight.MinWidth, GridUnitType.Star);
                        columnRight.Width = new GridLength(columnRight.MinWidth, GridUnitType.Star);
                    }
                }
        }

        #endregion

    }
}
