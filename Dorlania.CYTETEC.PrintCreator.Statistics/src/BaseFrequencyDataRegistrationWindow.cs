/*
 * Provides the shared base for frequency entry windows, which enter counts against classes built
 * from a class setting (minimum, maximum, width and discrete flag). loadData builds the class
 * column from getClassSettings through ListCreate.CreateClass and appends one column of counts per
 * Frequencies, rejecting data whose count length differs from the number of classes.
 * buttonFrequencyUpdate_Click validates a new setting, stores it in LoadDispClassValue and
 * rebuilds the grid's class column. reisterData reads the grid back as integer counts, replaces
 * objectData's frequency data, clears its StatsDatas and then runs the shared display and
 * relative-frequency registration.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Dorlania.CYTETEC.PrintCreator.Statistics
{
    /// <summary>
    /// 度数データ登録画面(FrequencyDataRegistrationWindow・RelativeFrequencyDataRegistrationWindow)の基底クラス
    /// </summary>
    public class BaseFrequencyDataRegistrationWindow : BaseRegistrationWindow
    {
        #region フィールド
        /// <summary>再利用する度数</summary>
        protected List<Frequencies> existingList;
        /// <summary>登録済みの度数</summary>
        protected FrequencyData FreqData;
        /// <summary>階級の列の見出し</summary>
        protected string ClassName;
        /// <summary>度数の列の見出し</summary>
        protected List<string> FrequenciesName;
        /// <summary>階級設定の最小値(小数位数のチェック用)</summary>
        protected string textMinFractionalDigit = "";
        /// <summary>階級設定の幅(小数位数のチェック用)</summary>
        protected string textSpaceFractionalDigit = "";
        /// <summary>登録欄</summary>
        protected UCDataGridFrequencyDataRegister dataGridInput;

        /// <summary>
        /// Gives the base window's column-operation handlers access to the frequency grid.
        /// </summary>
        protected override UCDataGridRegisterBase registerGrid { get { return dataGridInput; } }
        #endregion

        #region 仮想メソッド
        /// <summary>
        /// 階級設定の画像を変更する
        /// </summary>
        protected virtual void changeClassSettingImage()
        {
        }

        /// <summary>
        /// 画面で入力中の階級設定
        /// </summary>
        protected virtual ClassSettings getClassSettings()
        {
            // By default, the setting is the stored LoadDispClassValue formatted as text; an
            // override can return the values typed on screen, which buttonFrequencyUpdate_Click
            // then parses and checks.
            return new ClassSettings()
            {
                ClassMinVal = StatisticsCommonMethod.formatFloatString(LoadDispClassValue.ClassMinVal),
                ClassMaxVal = StatisticsCommonMethod.formatFloatString(LoadDispClassValue.ClassMaxVal),
                ClassRange = StatisticsCommonMethod.formatFloatString(LoadDispClassValue.ClassRange),
                FlgDiscrete = LoadDispClassValue.FlgDiscrete
            };
        }

        /// <summary>
        /// 階級設定が変更されている旨の表示
        /// </summary>
        protected virtual void setClassHintVisible(Visibility visible)
        {
        }

        /// <summary>
        /// 階級設定が反映済みの値から変更されているか
        /// </summary>
        protected virtual bool checkClassSettingStatus()
        {
            // The default reports that the class setting has not changed since it was last
            // applied.
            return false;
        }

        /// <summary>
        /// 登録済み(再利用)の度数を列ごとの一覧にする(0番目が階級の列)
        /// </summary>
        /// <returns>列ごとの一覧。データが階級に合わない場合は null</returns>
        protected virtual List<List<string>> loadData()
        {
            // Any exception yields null, the same result as a count mismatch with the classes.
            try
            {
                FrequencyTableDisp frequencyTableDisp = dispData as FrequencyTableDisp;
                // A custom class header is used only for frequency tables whose display settings
                // carry a non-empty ClassColName; otherwise the default class header is used.
                ClassName = displayMode == ConstMembers.DisplayMode.FreqTable && frequencyTableDisp != null && !string.IsNullOrEmpty(frequencyTableDisp.ClassColName) ? frequencyTableDisp.ClassColName : "階級";
                ClassSettings classSettings = getClassSettings();
                List<List<string>> classTexts = ListCreate.CreateClass(classSettings.ClassMinVal, classSettings.ClassMaxVal, classSettings.ClassRange, classSettings.FlgDiscrete);
                // Registered FreqData takes priority over reused frequencies; with neither, the
                // empty list makes the result just the class column.
                List<Frequencies> frequencies = FreqData != null ? FreqData.FrequencyDatas : existingList;
                if (frequencies == null)
                {
                    frequencies = new List<Frequencies>();
                }
                List<List<string>> dispList = new List<List<string>>();
                // createClassString inserts the class column at position 0, so the value columns
                // added below follow it.
                if (!createClassString(dispList, frequencies, classTexts, new List<string> { ClassName }))
                {
                    return null;
                }
                FrequenciesName = new List<string>();
                foreach (Frequencies item in frequencies)
                {
                    string name = item.FrequenciesName;
                    // 再利用の場合、重複する名前には連番を付ける(登録欄の列名は重複できない)
                    if (FreqData == null && FrequenciesName.Contains(name))
                    {
                        string part = name.Length > 20 ? name.Substring(0, 20) : name;
                        int index = 1;
                        while (FrequenciesName.Contains(part + "（" + index.ToString("00") + "）")) index++;
                        name = part + "（" + index.ToString("00") + "）";
                    }
                    List<string> column = new List<string> { name };
                    // Each count is shown as its integer text; a null FrequenciesDatas cannot
                    // reach here, because createClassString has already rejected it.
                    column.AddRange(item.FrequenciesDatas.Select(frequency => frequency.FrequenciesData.ToString()));
                    dispList.Add(column);
                    FrequenciesName.Add(name);
                }
                return dispList;
            }
            catch
            {
                return null;
            }
        }
        #endregion

        #region メソッド
        /// <summary>
        /// 設定値の初期化
        /// </summary>
        protected void initializeSettings()
        {
            // Restores the default class header and an empty list of frequency column names.
            ClassName = "階級";
            FrequenciesName = new List<string>();
        }

        /// <summary>
        /// 階級の列(見出しは classColumn に設定済み)を作り、dispList の0番目に入れる
        /// </summary>
        /// <param name="dispList">列ごとの一覧</param>
        /// <param name="frequencies">度数</param>
        /// <param name="classTexts">階級(ListCreate.CreateClass の結果)</param>
        /// <param name="classColumn">階級の列</param>
        /// <returns>false:度数の数が階級の数と合わない</returns>
        protected bool createClassString(List<List<string>> dispList, List<Frequencies> frequencies, List<List<string>> classTexts, List<string> classColumn)
        {
            // Every Frequencies must have exactly one count per class; e.g. 5 classes and a column
            // of 4 counts return false, leaving dispList unchanged.
            if (frequencies.Any(item => item.FrequenciesDatas == null || item.FrequenciesDatas.Count != classTexts.Count))
            {
                return false;
            }
            // Formatting uses LoadDispClassValue.FlgDiscrete, producing a lower～upper range for
            // continuous classes and a single value for discrete ones.
            classColumn.AddRange(formatClass(classTexts, LoadDispClassValue.FlgDiscrete));
            dispList.Insert(0, classColumn);
            return true;
        }

        /// <summary>
        /// 登録：登録欄の度数を objectData に書き込む(整数以外は度数0)
        /// </summary>
        /// <returns>true:登録した</returns>
        protected bool reisterData()
        {
            // The pending edit is committed before the grid is read into columns headed by
            // ClassName and FrequenciesName; no units are passed, since counts have none.
            dataGridInput.CommitEdit();
            List<List<string>> workList = ListCreate.SetDataListColumn(dataGridInput.dataGridDataList, ClassName, FrequenciesName, null);
            ListCreate.deleteBackSpace(workList);
            FrequencyData frequencyData = new FrequencyData();
            // Only the FrequencyDataName of the previous frequency data is carried over.
            if (objectData.FrequencyData != null)
            {
                frequencyData.FrequencyDataName = objectData.FrequencyData.FrequencyDataName;
            }
            for (int column = 1; column < workList.Count; column++)
            {
                // Column i, counted from 1, takes FrequenciesName[i - 1], so FrequenciesName must
                // stay in step with the grid's value columns.
                Frequencies frequencies = new Frequencies() { FrequenciesName = FrequenciesName[column - 1] };
                for (int row = 1; row < workList[column].Count; row++)
                {
                    int value;
                    // Cells that are not integers, including empty cells and decimals such as 2.5,
                    // are stored as 0, so every class keeps exactly one count.
                    frequencies.FrequenciesDatas.Add(new Frequency(int.TryParse(workList[column][row], out value) ? value : 0));
                }
                frequencyData.FrequencyDatas.Add(frequencies);
            }
            objectData.FrequencyData = frequencyData;
            // Numeric statistics are cleared, because the frequency data now describes the object.
            objectData.StatsDatas = new List<StatsData>();
            registDispData();
            registRelativeFrequencyData(objectData, workList);
            return true;
        }
        #endregion

        #region XAML イベント
        /// <summary>
        /// 階級を反映：入力中の階級設定を確認して登録欄の階級の列を作り直す
        /// </summary>
        protected void buttonFrequencyUpdate_Click(object sender, RoutedEventArgs e)
        {
            // Checks run in order: parse min, max and width; then require min ≤ max and width > 0;
            // then check digit counts. The first failure shows its message and changes nothing.
            ClassSettings classSettings = getClassSettings();
            double min, max, range;
            if (!double.TryParse(classSettings.ClassMinVal, out min))
            {
                MessageBoxEx.Show("階級設定の「最小値」が正しく入力されていません。", MessageBoxButton.OK, MessageBoxImage.Warning, MessageBoxResult.OK);
                return;
            }
            if (!double.TryParse(classSettings.ClassMaxVal, out max))
            {
                MessageBoxEx.Show("階級設定の「最大値」が正しく入力されていません。", MessageBoxButton.OK, MessageBoxImage.Warning, MessageBoxResult.OK);
                return;
            }
            if (!double.TryParse(classSettings.ClassRange, out range))
            {
                // messageClassRange holds the wording for the width field used in this window.
                MessageBoxEx.Show(messageClassRange + "が正しく入力されていません。", MessageBoxButton.OK, MessageBoxImage.Warning, MessageBoxResult.OK);
                return;
            }
            // Equal min and max are accepted; e.g. min 10, max 10, width 5 passes this check.
            if (min > max || range <= 0)
            {
                MessageBoxEx.Show("階級の設定が不正です。" + "\n修正してください。", MessageBoxButton.OK, MessageBoxImage.Warning, MessageBoxResult.OK);
                return;
            }
            if (!StatisticsCommonMethod.CheckDataDegit(classSettings.ClassMinVal, ConstMembers.DataMaxValue.IntegerPlaces, ConstMembers.DataMaxValue.DecimalPlaces) ||
                !StatisticsCommonMethod.CheckDataDegit(classSettings.ClassMaxVal, ConstMembers.DataMaxValue.IntegerPlaces, ConstMembers.DataMaxValue.DecimalPlaces) ||
                !StatisticsCommonMethod.CheckDataDegit(classSettings.ClassRange, ConstMembers.DataMaxValue.IntegerPlaces, ConstMembers.DataMaxValue.DecimalPlaces))
            {
                MessageBoxEx.Show("階級設定の入力桁数が大きすぎます。" + "\n整数部は8桁,小数部は5桁までに修正してください。", MessageBoxButton.OK, MessageBoxImage.Warning, MessageBoxResult.OK);
                return;
            }
            // Classes are built from the parsed numbers re-formatted by formatFloatString, not
            // from the raw input text.
            string textMin = StatisticsCommonMethod.formatFloatString(min);
            string textMax = StatisticsCommonMethod.formatFloatString(max);
            string textRange = StatisticsCommonMethod.formatFloatString(range);
            List<List<string>> classList = ListCreate.CreateClass(textMin, textMax, textRange, classSettings.FlgDiscrete);
            // The limit comes from ConstMembers.rowMaxFrequency, and the message states it as 30
            // rows.
            if (classList.Count > ConstMembers.rowMaxFrequency)
            {
                MessageBoxEx.Show("作成される階級の行数が制限（30行）を超えています。\n階級の設定を変更してください。", MessageBoxButton.OK, MessageBoxImage.Warning, MessageBoxResult.OK);
                return;
            }
            // Nothing is stored until all checks pass; these values are what registDispData later
            // writes into the display settings.
            LoadDispClassValue.ClassMinVal = min;
            LoadDispClassValue.ClassMaxVal = max;
            LoadDispClassValue.ClassRange = range;
            LoadDispClassValue.FlgDiscrete = classSettings.FlgDiscrete;
            if (dataGridInput != null)
            {
                dataGridInput.SetClassList(classList, classSettings.FlgDiscrete);
            }
            // 小数位数のチェックは反映した値で行う
            textMinFractionalDigit = textMin;
            textSpaceFractionalDigit = textRange;
            // 入力欄は反映した値の表記にそろえる(変更の有無は表記で比べるため)
            foreach (var pair in new[] { Tuple.Create("textBoxMin", textMin), Tuple.Create("textBoxMax", textMax), Tuple.Create("textBoxSpace", textRange) })
            {
                // Text boxes are found by name, and a window lacking one simply skips it.
                TextBox textBox = FindName(pair.Item1) as TextBox;
                if (textBox != null)
                {
                    textBox.Text = pair.Item2;
                }
            }
            // Hiding the hint shows that the entered setting is now the applied one.
            setClassHintVisible(Visibility.Hidden);
        }
        #endregion
    }
}
