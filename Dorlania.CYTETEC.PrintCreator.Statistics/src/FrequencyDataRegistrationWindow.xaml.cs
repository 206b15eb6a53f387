/*
 * Drives a dialog where the user enters classes and one or more frequency columns for a statistics
 * object, previews representative values for one column, and registers the data. On load, the
 * owner window's type picks the display mode and display settings, the class-setting boxes are
 * filled from LoadDispClassValue, and the data grid is built either from freshly generated classes
 * or from loaded data. Editing the class settings shows a hint and enables the update button
 * whenever the boxes differ from LoadDispClassValue. The refresh button sends the selected column
 * to setRepresentValue, which raises WindowBase_CalcValue and writes back the returned values.
 * Registering warns about unapplied class changes, may raise the stored fractional digit count,
 * validates the grid and then calls reisterData.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Dorlania.CYTETEC.DBCommon;

namespace Dorlania.CYTETEC.PrintCreator.Statistics
{
    public partial class FrequencyDataRegistrationWindow : BaseFrequencyDataRegistrationWindow
    {
        public FrequencyDataRegistrationWindow(StatisticsObjectBaseData objectData)
        {
            // InitializeComponent must run before initializeSettings and before any access to
            // named controls, because those controls only exist after it has run.
            InitializeComponent();
            this.objectData = objectData;
            initializeSettings();
        }
        /// <summary>
        /// Reuse constructor: it stores the given list as existingList, so BaseWindow_Loaded does
        /// not take objectData.FrequencyData, and it sets IsReuse, so loading goes down the
        /// stored-data branch even when the owner reports a new object.
        /// </summary>
        public FrequencyDataRegistrationWindow(StatisticsObjectBaseData objectData, List<Frequencies> frequenciesList, ExistingData existingData)
        {
            InitializeComponent();
            this.objectData = objectData;
            initializeSettings();
            this.existingList = frequenciesList;
            this.IsReuse = true;
            // Each applied class value (min, max, width, discrete flag) is copied from
            // existingData into LoadDispClassValue before it is shown, so checkClassSettingStatus
            // starts with no pending change.
            LoadDispClassValue.ClassMinVal = existingData.ExistClassData.ClassMinVal;
            textBoxMin.Text = StatisticsCommonMethod.formatFloatString(LoadDispClassValue.ClassMinVal);
            LoadDispClassValue.ClassMaxVal = existingData.ExistClassData.ClassMaxVal;
            textBoxMax.Text = StatisticsCommonMethod.formatFloatString(LoadDispClassValue.ClassMaxVal);
            LoadDispClassValue.ClassRange = existingData.ExistClassData.ClassRange;
            textBoxSpace.Text = StatisticsCommonMethod.formatFloatString(LoadDispClassValue.ClassRange);
            LoadDispClassValue.FlgDiscrete = existingData.ExistClassData.Discrete;
            checkBoxSpace.IsChecked = LoadDispClassValue.FlgDiscrete;
        }

        #region << Private Event Handler >>

        private void buttonRefreshValue_Click(object sender, RoutedEventArgs e)
        {
            // Recomputes for the grid's selected column; column 0 is the class column, for which
            // setRepresentValue returns without changing anything.
            setRepresentValue(dataGridInput.ColumnIndex);
        }

        private void buttonHelp_Click(object sender, RoutedEventArgs e)
        {
            Help.ShowHelp(ConstMembers.HelpID.FrequencyDataRegist);
        }

        private void buttonRegister_Click(object sender, RoutedEventArgs e)
        {
            // Any exception in the steps below, including parse errors during registration, is
            // caught and reported as a registration failure, and the dialog stays open.
            try
            {
                //確定ボタンの文言クリック、条件を満たさない時、警告MSGのみ
                if (buttonFrequencyUpdate.IsEnabled)
                {
                    if (MessageBoxEx.Show(
                        string.Concat("階級の設定が変更されましたが、反映されていません。\n",
                        "このまま確定すると\"", "1.階級の設定", "\"の変更はキャンセルされます。\n",
                        "よろしいですか。"),
                        MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.No)
                        return;
                }
                if (displayMode == ConstMembers.DisplayMode.FreqTable)
                {

                    checkFractionalDigit();
                }
                else if (displayMode == ConstMembers.DisplayMode.Histogram ||
                         displayMode == ConstMembers.DisplayMode.BoxPlot ||
                         displayMode == ConstMembers.DisplayMode.RelativeFrequency)
                {
                    if ((!checkBoxSpace.IsChecked.Value && !LoadDispClassValue.FlgClassValueDisplay) ||
                        (checkBoxSpace.IsChecked.Value || (!checkBoxSpace.IsChecked.Value && LoadDispClassValue.FlgClassValueDisplay)))
                    {
                        checkFractionalDigit();
                    }
                }
                else
                {
                    // An unrecognised display mode ends the click without validating or
                    // registering anything.
                    return;
                }
                // Validates all frequency columns (columnIndex 0); on failure checkInputData has
                // already shown its message, so nothing more happens here.
                if (checkInputData())
                {
                    // Column names are taken from the grid before reisterData runs, and the dialog
                    // closes with DialogResult true only when registration reports success.
                    ClassName = dataGridInput.ClassName;
                    FrequenciesName = dataGridInput.FrequenciesName;
                    if (reisterData())
                    {
                        this.DialogResult = true;
                    }
                }
            }
            catch
            {
                MessageBoxEx.Show("登録に失敗しました。", MessageBoxButton.OK, MessageBoxImage.Error, MessageBoxResult.OK);
            }
        }

        //代表値の表示桁数の修正が必要かチェック
        private void checkFractionalDigit()
        {
            // Counts decimal places in the min and width text captured at load time
            // (textMinFractionalDigit, textSpaceFractionalDigit), not in the current box contents;
            // for example "0.25" splits into "0" and "25" and gives 2, while "3" has one part and
            // gives 0.
            int minCount = 0;
            int spCount = 0;
            string[] minSplit = textMinFractionalDigit.Trim().Split('.');
            string[] spSplit = textSpaceFractionalDigit.Trim().Split('.');
            // Text containing more than one dot splits into three or more parts and ends the check
            // without any prompt.
            if (minSplit.Count() > 2 || minSplit.Count() < 1)
            {
                return;
            }
            if (spSplit.Count() > 2 || spSplit.Count() < 1)
            {
                return;
            }
            if (minSplit.Count() != 2)
            {
                minCount = 0;
            }
            else
            {
                minCount = minSplit[1].Length;
            }
            if (spSplit.Count() != 2)
            {
                spCount = 0;
            }
            else if (spSplit[1] == "")
            {
                spCount = 0;
            }
            else
            {
                spCount = spSplit[1].Length;
            }
            string strMessage = "";
            if (displayMode == ConstMembers.DisplayMode.FreqTable)
            {
                strMessage = "階級の表示桁数";
            }
            else if (displayMode == ConstMembers.DisplayMode.Histogram ||
                     displayMode == ConstMembers.DisplayMode.BoxPlot ||
                     displayMode == ConstMembers.DisplayMode.RelativeFrequency)
            {
                // With continuous classes and class-value display on, a width with 1 to 4 decimals
                // whose last digit is odd gets one extra place, since half of it needs one more
                // decimal; for example width 0.5 gives 1, its last digit 5 is odd, so spCount
                // becomes 2 (0.5 / 2 = 0.25), while width 0.2 stays at 1.
                if (!checkBoxSpace.IsChecked.Value && LoadDispClassValue.FlgClassValueDisplay &&
                       0 < spCount && spCount < 5 && int.Parse(textSpaceFractionalDigit.Trim().Substring(textSpaceFractionalDigit.Trim().Length - 1)) % 2 != 0)// 05 10 15 20 → 1 or 2 : +1 → 2↑
                {
                    spCount++;
                }
                if (displayMode == ConstMembers.DisplayMode.Histogram || displayMode == ConstMembers.DisplayMode.RelativeFrequency)
                {
                    strMessage = "軸(階級方向)の目盛数値の表示桁数";
                }
                else
                {
                    strMessage = "目盛数値の表示桁数";
                }
            }

            // Only offers to raise ClassFractionalDigit to the larger count and never lowers it;
            // any answer but Yes keeps the stored value. For example, min 1.5 (1 place) and width
            // 0.25 (2 places) with 1 stored digit prompts a change from 1 to 2.
            if (Math.Max(minCount, spCount) > LoadDispClassValue.ClassFractionalDigit)
            {
                if (MessageBoxEx.Show(
                    string.Concat("\"", "表示の設定", "\"にある",
                                  strMessage, "を自動調整しますか？",
                                  "\n\n", "[はい(Y)]：小数第 ", LoadDispClassValue.ClassFractionalDigit.ToString(), " 位 から 小数第 ",
                                  Math.Max(minCount, spCount).ToString(), " 位へ変更します。",
                                  "\n", "[いいえ(N)]：小数第 ", LoadDispClassValue.ClassFractionalDigit.ToString(),
                                  " 位のままです", "(後から\"", "表示の設定", "\"で変更できます)。"),
                                  MessageBoxButton.YesNo, MessageBoxImage.Question, MessageBoxResult.Yes) != MessageBoxResult.Yes)
                {
                    return;
                }
                LoadDispClassValue.ClassFractionalDigit = Math.Max(minCount, spCount);
            }
        }

        private void checkBoxSpace_Checked(object sender, RoutedEventArgs e)
        {
            // The checked (discrete) state labels the width box as class interval and the
            // unchecked state as class width; messageClassRange keeps the same wording.
            if (checkBoxSpace.IsChecked == true)
            {
                textBlockSpace.Text = "階級の間隔";
                messageClassRange = "階級の間隔";
            }
            else
            {
                textBlockSpace.Text = "階級の幅";
                messageClassRange = "階級の幅";
            }

            // The discrete flag is also compared in checkClassSettingStatus, so toggling it alone
            // can show or hide the unapplied-change hint.
            changeClassSettingImage();
            if (checkClassSettingStatus())
                setClassHintVisible(Visibility.Visible);
            else
                setClassHintVisible(Visibility.Hidden);
        }

        private void textBoxClassSetting_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Re-evaluated on every text change in the class boxes, so the hint and update button
            // follow each keystroke.
            if (checkClassSettingStatus())
                setClassHintVisible(Visibility.Visible);
            else
                setClassHintVisible(Visibility.Hidden);
        }

        #endregion // Private Event Handler

        #region << Protected Override Method >>

        /// <summary>
        /// 階級の設定の画像を変更する。
        /// </summary>
        protected override void changeClassSettingImage()
        {
            // Exactly one of the two illustrations is visible at a time, chosen by the discrete
            // check box.
            if (checkBoxSpace.IsChecked.Value)
            {
                imageClassDisc.Visibility = Visibility.Visible;
                imageClassConti.Visibility = Visibility.Hidden;
            }
            else
            {
                imageClassDisc.Visibility = Visibility.Hidden;
                imageClassConti.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// 代表値を設定する
        /// </summary>
        /// <param name="columnIndex"></param>
        protected override void setRepresentValue(int columnIndex)
        {
            // Column 0 holds the class labels, so only frequency columns are computed; for the
            // same reason FrequenciesName is indexed with columnIndex - 1 below.
            if (columnIndex == 0)
            {
                return;
            }
            CalcValueEventArgs arg = new CalcValueEventArgs();
            DialogCommonParam param = new DialogCommonParam();

            // Classes come from the applied LoadDispClassValue, not from the possibly edited text
            // boxes; the precision is fixed at two decimals and the calculation type is fixed too.
            param.DecimalDigit = 2;
            param.CalcType = DialogCommonParam.CalcValueType.CurriculumGuidLines;
            param.ClassData = new ExistingClassData()
            {
                ClassMinVal = LoadDispClassValue.ClassMinVal,
                ClassMaxVal = LoadDispClassValue.ClassMaxVal,
                ClassRange = LoadDispClassValue.ClassRange,
                Discrete = LoadDispClassValue.FlgDiscrete
            };
            // Only this column is validated; on failure every value is reset to "-" and no
            // calculation is raised.
            if (!checkInputData(columnIndex))
            {
                setDefultValue();
                return;
            }
            ClassName = dataGridInput.ClassName;
            FrequenciesName = dataGridInput.FrequenciesName;
            // data is by column: data[0] is the class column and data[k] is frequency column k,
            // each with its header at index 0, which is why the loops below start at 1.
            List<List<String>> data = ListCreate.SetDataListColumn(dataGridInput.dataGridDataList, ClassName, FrequenciesName, null);
            string[] splitStrings = new string[] { "～" };
            ListCreate.deleteBackSpace(data);
            //	階級作成部分
            ClassDatas classDatas = new ClassDatas();
            // A discrete class is a single value with equal bounds, e.g. "3" gives (3, 3); a
            // continuous label is split on the range separator, e.g. "10～20" gives (10, 20).
            if (LoadDispClassValue.FlgDiscrete)
            {
                for (int i = 1; i < data[0].Count; i++)
                {
                    ClassData classData = new ClassData(Double.Parse(data[0][i]), Double.Parse(data[0][i]));
                    classDatas.ClassDataList.Add(classData);
                }
            }
            else
            {
                for (int i = 1; i < data[0].Count; i++)
                {
                    string[] classes = data[0][i].Split(splitStrings, StringSplitOptions.RemoveEmptyEntries);
                    ClassData classData = new ClassData(Double.Parse(classes[0]), Double.Parse(classes[1]));
                    classDatas.ClassDataList.Add(classData);
                }
            }
            Frequencies frequencies = new Frequencies();

            frequencies.FrequenciesName = FrequenciesName[columnIndex - 1];
            int intTemp;
            Frequency frequency;
            for (int i = 1; i < data[columnIndex].Count; i++)
            {
                // Cells that do not parse as whole numbers count as 0; this includes blank cells,
                // which checkInputData collects but does not reject.
                if (Int32.TryParse(data[columnIndex][i], out intTemp))
                {
                    frequency = new Frequency(Int32.Parse(data[columnIndex][i]));
                }
                else
                {
                    frequency = new Frequency(0);
                }
                frequencies.FrequenciesDatas.Add(frequency);
            }
            // Only grouped data is passed: no raw variates, just the classes and this one
            // frequency column.
            param.VariateDatas = null;
            param.ClassDatas = classDatas;
            param.Frequencies = frequencies;

            arg.Param = param;


            //代表値算出
            WindowBase_CalcValue(this, arg);

            //結果を書き込む
            ValueList values = arg.Values;
            // arg.Values is read after WindowBase_CalcValue; a null result clears the grid's
            // column selection and leaves the earlier texts as they were.
            if (values == null)
            {
                dataGridInput.ColumnSelected = false;
                return;
            }
            textBlockMagnitude.Text = values.Magnitude;
            textBlockRange.Text = values.Range;
            textBlockMeanValue.Text = values.MeanValue;
            textBlockMedianValue.Text = values.MedianValue;
            textBlockModeValue.Text = values.ModeValue;
            textBlockMaximumValue.Text = values.MaximumValue;
            textBlockMinimumValue.Text = values.MinimumValue;
            textBlockQ1.Text = values.Q1;
            textBlockQ2.Text = values.Q2;
            textBlockQ3.Text = values.Q3;
            textBlockInterquartileRange.Text = values.InterquartileRange;
            textBlockInterquartileDistance.Text = values.InterquartileDistance;
            textBlockOutliers.Text = values.Outliers;
            textBlockValueColumnName.Text = frequencies.FrequenciesName;
            // The relative-frequency list is cleared first, so a missing or mismatched result
            // shows an empty list instead of stale rows.
            this.listViewFrequency.DataContext = "";
            if (displayMode == ConstMembers.DisplayMode.RelativeFrequency)
            {
                bool usedOwn = true;
                List<double> relativeFrequences = values.RelativeFrequence;
                // Labels are rebuilt from the current text boxes, not from the applied settings,
                // and are paired with the relative frequencies by position; when the counts differ
                // (e.g. 5 labels and 6 values) the list stays empty.
                List<string> listTemp = formatClass(ListCreate.CreateClass(textBoxMin.Text, textBoxMax.Text, textBoxSpace.Text,
                    (bool)checkBoxSpace.IsChecked), (bool)checkBoxSpace.IsChecked);

                //　表の行数が足りないと表示不能のためオリジナル計算をしない
                if (relativeFrequences != null && listTemp.Count == relativeFrequences.Count)
                {

                    if (usedOwn)
                    {
                        // Each row pairs one class label with its relative frequency, bound
                        // through a CollectionViewSource set as the list view's DataContext.
                        CollectionViewSource viewSource = new CollectionViewSource();
                        ObservableCollection<BaseRegistrationWindow.FrequencyDataTable> list = new ObservableCollection<BaseRegistrationWindow.FrequencyDataTable>();
                        for (int i = 0; i < listTemp.Count; i++)
                        {
                            list.Add(new BaseRegistrationWindow.FrequencyDataTable()
                            {
                                Class = listTemp[i],
                                RelativeFrequency = relativeFrequences[i]
                            });
                        }
                        viewSource.Source = list;
                        this.listViewFrequency.DataContext = viewSource;
                    }
                }
            }
        }

        /// <summary>
        /// 代表値の初期値設定
        /// </summary>
        protected override void setDefultValue()
        {
            // Every representative value is shown as "-".
            textBlockMagnitude.Text = "-";
            textBlockRange.Text = "-";
            textBlockMeanValue.Text = "-";
            textBlockMedianValue.Text = "-";
            textBlockModeValue.Text = "-";
            textBlockMaximumValue.Text = "-";
            textBlockMinimumValue.Text = "-";
            textBlockQ1.Text = "-";
            textBlockQ2.Text = "-";
            textBlockQ3.Text = "-";
            textBlockInterquartileRange.Text = "-";
            textBlockInterquartileDistance.Text = "-";
            textBlockOutliers.Text = "-";
            // The header uses ColumnIndex - 1, so this relies on a frequency column (index 1 or
            // higher) being selected.
            textBlockValueColumnName.Text = dataGridInput.FrequenciesName[dataGridInput.ColumnIndex - 1];
        }

        /// <summary>
        /// 代表値計算
        /// </summary>
        public override void InitialDisplayValue()
        {
            // An existing object shows the values for its first frequency column on open; a new
            // object keeps the defaults.
            if (!ownerWindow.Settings.IsNew)
            {
                setRepresentValue(1);
            }
        }

        protected override ClassSettings getClassSettings()
        {
            // Returns the raw box strings unparsed; a null check-box state counts as continuous.
            return new ClassSettings()
            {
                ClassMinVal = textBoxMin.Text,
                ClassMaxVal = textBoxMax.Text,
                ClassRange = textBoxSpace.Text,
                FlgDiscrete = checkBoxSpace.IsChecked == true
            };
        }

        /// <summary>
        ///  ステータスのヒントを表示する。
        /// </summary>
        protected override void setClassHintVisible(Visibility visible)
        {
            // The hint texts and the update button switch together, and buttonRegister_Click
            // relies on the button state to detect unapplied class changes.
            textBlockClassSettingStatusA.Visibility = visible;
            textBlockClassSettingStatusB.Visibility = visible;
            buttonFrequencyUpdate.IsEnabled = (visible == Visibility.Visible) ? true : false;
        }

        /// <summary>
        ///  変更点があるかチェックする
        /// </summary>
        protected override bool checkClassSettingStatus()
        {
            // Returns true as soon as a box is blank or unparsable, or its text is not exactly
            // what formatFloatString gives for the applied value, or the discrete flag differs;
            // since the comparison is on text, an equal number typed in another form still counts
            // as a change.
            double temp;

            if (string.IsNullOrWhiteSpace(textBoxMin.Text) || !double.TryParse(textBoxMin.Text, out temp))
            {
                return true;
            }
            if (StatisticsCommonMethod.formatFloatString(LoadDispClassValue.ClassMinVal) != textBoxMin.Text)
            {
                return true;
            }

            if (string.IsNullOrWhiteSpace(textBoxMax.Text) || !double.TryParse(textBoxMax.Text, out temp))
            {
                return true;
            }
            if (StatisticsCommonMethod.formatFloatString(LoadDispClassValue.ClassMaxVal) != textBoxMax.Text)
            {
                return true;
            }

            if (string.IsNullOrWhiteSpace(textBoxSpace.Text) || !double.TryParse(textBoxSpace.Text, out temp))
            {
                return true;
            }
            if (StatisticsCommonMethod.formatFloatString(LoadDispClassValue.ClassRange) != textBoxSpace.Text)
            {
                return true;
            }

            // A bool is compared with a bool?, so a null check-box state also counts as a change.
            if (LoadDispClassValue.FlgDiscrete != checkBoxSpace.IsChecked)
            {
                return true;
            }

            return false;
        }

        #endregion // Protected Override Method

        #region << Private Method >>

        /// <summary>
        /// ウィンドウロード時処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BaseWindow_Loaded(object sender, RoutedEventArgs e)
        {
            // Everything below needs a StatisticsBaseWindow owner; with any other owner the grid
            // is never built.
            this.ownerWindow = this.Owner as StatisticsBaseWindow;
            if (ownerWindow == null)
            {
                return;
            }
            // The object's own frequency data becomes FreqData only when no existing list was
            // passed in for reuse.
            if (this.existingList == null)
            {
                FreqData = objectData.FrequencyData;
            }
            // The owner's type sets displayMode, and dispData is only set when objectData has the
            // matching type; only the relative-frequency owner shows the frequency list view.
            if (this.Owner is CreateFrequencyTableWindow)
            {
                displayMode = ConstMembers.DisplayMode.FreqTable;
                if (objectData is FrequencyTableObjectData)
                    dispData = ((FrequencyTableObjectData)objectData).DispData.Clone();
            }
            else if (this.Owner is CreateHistogramWindow)
            {
                displayMode = ConstMembers.DisplayMode.Histogram;
                if (objectData is HistogramObjectData)
                    dispData = ((HistogramObjectData)objectData).HistogramDispData.Clone();
            }
            else if (this.Owner is CreateBoxPlotWindow)
            {
                displayMode = ConstMembers.DisplayMode.BoxPlot;
                if (objectData is BoxPlotObjectData)
                    dispData = ((BoxPlotObjectData)objectData).DispData.Clone();
            }
            else if (ownerWindow is CreateRelativeFrequencyLinePlotWindow)
            {
                displayMode = ConstMembers.DisplayMode.RelativeFrequency;
                if (objectData is RelativeFrequencyLinePlotObjectData)
                    dispData = ((RelativeFrequencyLinePlotObjectData)objectData).DispData.Clone();
                this.listViewFrequency.Visibility = Visibility.Visible;
            }
            else
            {
                // An owner that is none of the four chart windows leaves the dialog without
                // filling boxes or building the grid.
                return;
            }

            // The boxes are refilled from LoadDispClassValue, repeating with the same values what
            // the reuse constructor wrote.
            textBoxMin.Text = StatisticsCommonMethod.formatFloatString(LoadDispClassValue.ClassMinVal);
            textBoxMax.Text = StatisticsCommonMethod.formatFloatString(LoadDispClassValue.ClassMaxVal);
            textBoxSpace.Text = StatisticsCommonMethod.formatFloatString(LoadDispClassValue.ClassRange);
            checkBoxSpace.IsChecked = LoadDispClassValue.FlgDiscrete;
            //階級（行）３０以上の場合は　初期に戻す
            if (ListCreate.CreateClass(textBoxMin.Text, textBoxMax.Text, textBoxSpace.Text,
                        LoadDispClassValue.FlgDiscrete).Count > ConstMembers.rowMaxFrequency)
            {
                // Settings that would generate more than rowMaxFrequency classes are reset to min
                // 0, max 0, width 1, continuous, both in the applied settings and in the boxes, so
                // the grid never gets too many rows.
                LoadDispClassValue.ClassMinVal = 0;
                LoadDispClassValue.ClassMaxVal = 0;
                LoadDispClassValue.ClassRange = 1;
                LoadDispClassValue.FlgDiscrete = false;
                textBoxMin.Text = LoadDispClassValue.ClassMinVal.ToString();
                textBoxMax.Text = LoadDispClassValue.ClassMaxVal.ToString();
                textBoxSpace.Text = LoadDispClassValue.ClassRange.ToString();
                checkBoxSpace.IsChecked = LoadDispClassValue.FlgDiscrete;
            }
            // The min and width text are captured once here; checkFractionalDigit later counts
            // decimals from these snapshots, not from later edits.
            textMinFractionalDigit = textBoxMin.Text;
            textSpaceFractionalDigit = textBoxSpace.Text;
            if (checkBoxSpace.IsChecked == true)
            {
                messageClassRange = "階級の間隔";
            }
            else
            {
                messageClassRange = "階級の幅";
            }

            changeClassSettingImage();

            // A new object that is not a reuse gets a grid built only from the generated classes
            // and a class column name; every other case loads stored data into the grid.
            if (ownerWindow.Settings.IsNew && !IsReuse)
            {
                if (displayMode == ConstMembers.DisplayMode.FreqTable)
                {
                    // For the frequency table the class column name comes from its display
                    // settings when one is set; if dispData is not a FrequencyTableDisp, ClassName
                    // keeps its previous value.
                    FrequencyTableDisp tmpFrequencyTableDisp = (dispData as FrequencyTableDisp);
                    if (tmpFrequencyTableDisp != null)
                    {
                        if (!string.IsNullOrEmpty(tmpFrequencyTableDisp.ClassColName))
                        {
                            ClassName = tmpFrequencyTableDisp.ClassColName;
                        }
                        else
                        {
                            ClassName = "階級";
                        }
                    }
                }
                else
                {
                    ClassName = "階級";
                }
                dataGridInput = new UCDataGridFrequencyDataRegister(dispData,
                ListCreate.CreateClass(textBoxMin.Text, textBoxMax.Text, textBoxSpace.Text,
                                       (bool)checkBoxSpace.IsChecked),
                                       LoadDispClassValue.FlgDiscrete,
                                       ClassName, displayMode, false)
                                       {
                                           Name = "dataGridInput",
                                           Width = Double.NaN,
                                           Height = Double.NaN,
                                           HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch,
                                       };
                // Subscribed so that row-count changes in the grid reach
                // dataGridInput_LineCountUpdateEvent.
                dataGridInput.LineCountUpdateEvent += new Statistics.UCDataGridFrequencyDataRegister.LineCountUpdateHandler(dataGridInput_LineCountUpdateEvent);
            }
            else
            {
                // A null result from loadData is treated as unreadable data: an error is shown and
                // the dialog closes.
                List<List<String>> lists = loadData();
                if (lists != null)
                {
                    // lists[0] holds the header plus one entry per class, hence the + 1. When
                    // there are too many rows, the data is replaced by one class "0～0" and the
                    // same number of frequency columns, each with an empty name and one empty
                    // cell; for example 3 loaded columns become a class column plus 2 empty
                    // frequency columns.
                    if (lists[0].Count > ConstMembers.rowMaxFrequency + 1) //階級30行以上の場合には初期化
                    {
                        MessageBoxEx.Show("データが不正なため、読み込めませんでした。", MessageBoxButton.OK, MessageBoxImage.Error, MessageBoxResult.OK);
                        int freqColCount = lists.Count;
                        lists = new List<List<string>>();
                        List<string> listTemp = new List<string>();
                        if (displayMode == ConstMembers.DisplayMode.FreqTable)
                        {
                            FrequencyTableDisp tmpFrequencyTableDisp = (dispData as FrequencyTableDisp);
                            if (tmpFrequencyTableDisp != null)
                            {
                                if (!string.IsNullOrEmpty(tmpFrequencyTableDisp.ClassColName))
                                {
                                    listTemp.Add(tmpFrequencyTableDisp.ClassColName);
                                    ClassName = tmpFrequencyTableDisp.ClassColName;
                                }
                                else
                                {
                                    listTemp.Add("階級");
                                    ClassName = "階級";
                                }
                            }
                        }
                        else
                        {
                            listTemp.Add("階級");
                            ClassName = "階級";
                        }

                        listTemp.Add("0～0");
                        lists.Add(listTemp);
                        FrequenciesName = new List<string>();
                        for (int i = 0; i < freqColCount - 1; i++)
                        {
                            listTemp = new List<string>();
                            listTemp.Add("");
                            FrequenciesName.Add("");
                            listTemp.Add("");
                            lists.Add(listTemp);
                        }
                    }
                    // The loading grid gets both the stored lists and the classes generated from
                    // the boxes, plus the column names set above.
                    dataGridInput = new UCDataGridFrequencyDataRegister(dispData,
                    lists,
                    ListCreate.CreateClass(textBoxMin.Text, textBoxMax.Text, textBoxSpace.Text,
                                           (bool)checkBoxSpace.IsChecked),
                                           LoadDispClassValue.FlgDiscrete,
                                           ClassName, FrequenciesName, displayMode, false)
                                           {
                                               Name = "dataGridInput",
                                               Width = Double.NaN,
                                               Height = Double.NaN,
                                               HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch,
                                           };

                    dataGridInput.LineCountUpdateEvent += new Statistics.UCDataGridFrequencyDataRegister.LineCountUpdateHandler(dataGridInput_LineCountUpdateEvent);
                }
                else
                {
                    MessageBoxEx.Show("データが不正なため、読み込めませんでした。", MessageBoxButton.OK, MessageBoxImage.Error, MessageBoxResult.OK);
                    this.Close();
                    return;
                }
            }
            // The grid is added to the dataGridSpace panel only if one was built; otherwise the
            // panel stays empty.
            Grid dataGridPlace = this.FindName("dataGridSpace") as Grid;
            if (dataGridPlace != null && dataGridInput != null)
            {
                dataGridPlace.Children.Add(dataGridInput);
            }
        }

        /// <summary>
        /// Mainウィンドウ変更時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mainGrid_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // Only shrinking is handled; growth returns at once. WidthRatio scales the space
            // beside the splitter, e.g. going from 800 to 600 wide with a 5-wide splitter gives
            // 595 / 795, about 0.75.
            if (e.NewSize.Width >= e.PreviousSize.Width)
            {
                return;
            }

            double WidthRatio = (e.NewSize.Width - this.columnSplitter.ActualWidth) / (e.PreviousSize.Width - this.columnSplitter.ActualWidth);

            //左カラムの縮小
            if (columnLeft.ActualWidth * WidthRatio <= columnLeft.MinWidth)
            {
                // If scaling would push the left column below its minimum, it is pinned at the
                // minimum and the right column takes the rest; star units make both widths
                // proportions of the row.
                columnLeft.Width = new GridLength(columnLeft.MinWidth, GridUnitType.Star);
                columnRight.Width = new GridLength(e.NewSize.Width - columnLeft.MinWidth - columnSplitter.ActualWidth, GridUnitType.Star);
                return;
            }

            //右カラムの縮小
            if (columnRight.ActualWidth * WidthRatio <= columnRight.MinWidth)
            {
                // Same handling with the columns swapped: the right column is pinned at its
                // minimum and the left column takes the remaining width.
                columnLeft.Width = new GridLength(e.NewSize.Width - columnSplitter.ActualWidth - columnRight.MinWidth, GridUnitType.Star);
                columnRight.Width = new GridLength(columnRight.MinWidth, GridUnitType.Star);
            }
        }

        /// <summary>
        /// 度数の入力値チェック
        /// </summary>
        /// <returns></returns>
        protected bool checkInputData(int columnIndex = 0)
        {
            // CheckDataGrid fills these lists by reference; each non-numeric or out-of-range entry
            // holds a column index at [0] and a row index at [1], and overTotalList holds column
            // indexes.
            List<List<int>> blankList = new List<List<int>>();
            List<List<int>> notNumericList = new List<List<int>>();
            List<List<int>> outOfRangeList = new List<List<int>>();
            List<int> overTotalList = new List<int>();
            // columnIndex 0 checks every frequency column; any other value passes true and that
            // index so only that column is checked.
            if (columnIndex == 0)
            {
                dataGridInput.CheckDataGrid(ref blankList, ref notNumericList, ref outOfRangeList, ref overTotalList, false, 0);
            }
            else
            {
                dataGridInput.CheckDataGrid(ref blankList, ref notNumericList, ref outOfRangeList, ref overTotalList, true, columnIndex);
            }

            // Errors are reported in priority order: non-numeric first, then out of range, then
            // column totals; only the first kind found is shown.
            if (notNumericList.Count != 0)
            {
                string columnName = "列名：";
                // The row number is shown counting from 1, so stored row 0 appears as 1; only the
                // first offending row is named.
                string lineNo = "行番号：" + (notNumericList[0][1] + 1).ToString();//ポイントは＋１
                List<int> columnIndexes = new List<int>();
                int i = 0;
                // Builds the distinct column indexes in order of first appearance, e.g. entries in
                // columns 1, 2, 1 give the two names for 1 and 2, joined with a comma.
                columnIndexes.Add(notNumericList[i][0]);
                i++;
                for (; i < notNumericList.Count; i++)
                {
                    if (!columnIndexes.Contains(notNumericList[i][0]))
                    {
                        columnIndexes.Add(notNumericList[i][0]);
                    }
                }
                for (int j = 0; j < columnIndexes.Count; j++)
                {
                    columnName += dataGridInput.FrequenciesName[columnIndexes[j]];
                    if (j != columnIndexes.Count - 1)
                    {
                        columnName += ",";
                    }
                }
                // A whole-grid check names the columns; a single-column check names the first row
                // instead, since the column is already known.
                if (columnIndex == 0)
                {
                    MessageBoxEx.Show("度数に数値以外の文字が含まれています。\n修正してください。\n\n" + columnName, MessageBoxButton.OK, MessageBoxImage.Exclamation, MessageBoxResult.OK);
                }
                else
                {
                    MessageBoxEx.Show("度数に数値以外の文字が含まれています。\n修正してください。\n\n" + lineNo, MessageBoxButton.OK, MessageBoxImage.Exclamation, MessageBoxResult.OK);
                }
                return (false);
            }
            else if (outOfRangeList.Count != 0)
            {
                // Same reporting as above for values outside the allowed range.
                string columnName = "列名：";
                string lineNo = "行番号：" + (outOfRangeList[0][1] + 1).ToString();//ポイントは＋１
                List<int> columnIndexes = new List<int>();
                int i = 0;
                columnIndexes.Add(outOfRangeList[i][0]);
                i++;
                for (; i < outOfRangeList.Count; i++)
                {

                    if (!columnIndexes.Contains(outOfRangeList[i][0]))
                    {
                        columnIndexes.Add(outOfRangeList[i][0]);
                    }
                }
                for (int j = 0; j < columnIndexes.Count; j++)
                {
                    columnName += dataGridInput.FrequenciesName[columnIndexes[j]];
                    if (j != columnIndexes.Count - 1)
                    {
                        columnName += ",";
                    }
                }
                if (columnIndex == 0)
                {
                    MessageBoxEx.Show("度数は0から5000までの数値を入力してください。\n\n" + columnName, MessageBoxButton.OK, MessageBoxImage.Exclamation, MessageBoxResult.OK);
                }
                else
                {
                    MessageBoxEx.Show("度数は0から5000までの数値を入力してください。\n\n" + lineNo, MessageBoxButton.OK, MessageBoxImage.Exclamation, MessageBoxResult.OK);
                }
                return (false);
            }
            else if (overTotalList.Count != 0)//度数の合計

            {
                // Column totals have no row to point to, so only the whole-grid message lists
                // column names.
                string columnName = "列名：";
                for (int j = 0; j < overTotalList.Count; j++)
                {
                    columnName += dataGridInput.FrequenciesName[overTotalList[j]];
                    if (j != overTotalList.Count - 1)
                    {
                        columnName += ",";
                    }
                }
                if (columnIndex == 0)
                {
                    MessageBoxEx.Show("一列の度数の合計は5000までにしてください。\n\n" + columnName, MessageBoxButton.OK, MessageBoxImage.Exclamation, MessageBoxResult.OK);
                }
                else
                {
                    MessageBoxEx.Show("一列の度数の合計は5000までにしてください。", MessageBoxButton.OK, MessageBoxImage.Exclamation, MessageBoxResult.OK);
                }
                return (false);
            }
            // Blank cells collected in blankList do not fail the check.
            return (true);
        }

        #endregion // Private Method
    }
}
