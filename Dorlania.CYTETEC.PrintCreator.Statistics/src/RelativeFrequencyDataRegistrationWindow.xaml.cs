/*
 * Lets the user enter relative frequencies per class, one grid column per frequency series, for a
 * relative-frequency line plot. BaseWindow_Loaded builds the class rows from the minimum, maximum
 * and width or interval boxes, then either creates an empty grid or fills one through loadData
 * from saved or carried-over data, and places it in the layout. The Loaded handlers added by the
 * constructors then hook the grid's edit events. While auto-check is ticked, each edit refreshes
 * the column totals at once, and after a one-second pause that a newer edit or a cell change
 * cancels, it marks columns whose total rounds to 1.00. Registering asks about unapplied class
 * settings, may widen the displayed decimal places, validates the cells, then calls reisterData.
 * The shared fields cancelTokenSource and firstEditting link the edit, cell-change and
 * total-refresh handlers.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using Dorlania.DBCommon;


namespace Dorlania.CYTETEC.PrintCreator.Statistics
{
    /// <summary>
    /// RelativeFrequencyDataRegistrationWindow.xaml の相互作用ロジック
    /// </summary>
    public partial class RelativeFrequencyDataRegistrationWindow : BaseFrequencyDataRegistrationWindow
    {
        #region プロパティ
        /// <summary>
        /// Set in BaseWindow_Loaded from the plot object. loadData reads its vectors into the grid
        /// only when FlgInputRelativeFrequency is true; otherwise each frequency column list holds
        /// just its name.
        /// </summary>
        public RelativeFrequencyData RelativeFreqData { get; set; }
        #endregion

        #region 列合計の自動検算に関する定数・変数
        /// <summary>列合計の自動検算を行うまでに待機する時間[ミリ秒]</summary>
        private const int totalValueValidationTimeSpan = 1000;
        
        /// <summary>列合計の自動検算処理を途中でキャンセルするために使う変数</summary>
        CancellationTokenSource cancelTokenSource;

        /// <summary>編集を始めたセルに値が入っていたかを判定するために使う変数(編集を確定するまで保持する)</summary>
        private bool firstEditting = false;
        #endregion 列合計の自動検算に関する定数・変数

        /// <summary>
        /// Constructor for a session that does not continue from earlier results. It does not set
        /// existingList, so BaseWindow_Loaded takes FreqData from objectData. The Loaded handler
        /// added below hooks the grid events. When auto-check is on, it also recomputes column
        /// totals after a 100 ms delay, so the totals are drawn from the grid once it has settled.
        /// </summary>
        public RelativeFrequencyDataRegistrationWindow(StatisticsObjectBaseData objectData)
        {
            InitializeComponent();

            // objectData must be in place before initializeSettings runs and before it becomes the
            // data context of the auto-check box, whose ticked state every auto-check branch below
            // tests.
            this.objectData = objectData;

            //設定値の初期化
            initializeSettings();
            
            //自動検算(する／しない)の設定値にバインドデータを登録
            checkBoxAutoValidate.DataContext = this.objectData;

            //読み込んだ直後にもイベントハンドラを追加したりデータを更新するために
            //一番最後にイベントハンドラを呼ぶように変更
            this.Loaded += async (sender, e) =>
            {
                // The grid is not created when loading fails and the window closes.
                if (dataGridInput == null) return;

                //入力用のデータグリッドにイベントハンドラを追加
                dataGridInput_AddEventHandler();

                // The grid only exists after BaseWindow_Loaded, which is why the handlers are
                // attached here in Loaded rather than in the constructor body. With the box
                // unticked, no totals appear until the refresh button is clicked or the box is
                // toggled.
                if (true == checkBoxAutoValidate.IsChecked)
                {
                    //読み込んだ際にデータが消えることがあるので、あえて遅延させてから更新する
                    await Task.Delay(100);

                    //表示されているデータを元に列合計を再計算する
                    updateTotalList(validationMode: true);
                }
            };
        }


        /// <summary>
        /// Constructor for continuing from earlier results. frequenciesList becomes existingList,
        /// so BaseWindow_Loaded leaves FreqData as it is. IsReuse sends the load down the loadData
        /// path even for new settings. The class settings from existingData are copied both into
        /// LoadDispClassValue and into the boxes, so checkClassSettingStatus starts out seeing no
        /// pending change.
        /// </summary>
        public RelativeFrequencyDataRegistrationWindow(StatisticsObjectBaseData objectData, List<Frequencies> frequenciesList, ExistingData existingData)
        {
            InitializeComponent();

            this.objectData = objectData;

            //設定値の初期化
            initializeSettings();
            existingList = frequenciesList;
            // IsReuse true keeps BaseWindow_Loaded from building an empty grid. The columns come
            // from existingList through loadData, with repeated names numbered.
            IsReuse = true;

            //前回の表示値をセット
            LoadDispClassValue.ClassMinVal = existingData.ExistClassData.ClassMinVal;
            // Each box shows its value through formatFloatString, the same formatting
            // checkClassSettingStatus compares the text against, so box and stored value match
            // exactly at start.
            textBoxMin.Text = StatisticsCommonMethod.formatFloatString(LoadDispClassValue.ClassMinVal);
            LoadDispClassValue.ClassMaxVal = existingData.ExistClassData.ClassMaxVal;
            textBoxMax.Text = StatisticsCommonMethod.formatFloatString(LoadDispClassValue.ClassMaxVal);
            LoadDispClassValue.ClassRange = existingData.ExistClassData.ClassRange;
            textBoxSpace.Text = StatisticsCommonMethod.formatFloatString(LoadDispClassValue.ClassRange);
            LoadDispClassValue.FlgDiscrete = existingData.ExistClassData.Discrete;
            checkBoxSpace.IsChecked = LoadDispClassValue.FlgDiscrete;

            //自動検算(する／しない)の設定値にバインドデータを登録
            checkBoxAutoValidate.DataContext = this.objectData;

            //読み込んだ直後にもイベントハンドラを追加したりデータを更新するために
            //一番最後にイベントハンドラを呼ぶように変更
            this.Loaded += async (sender, e) =>
            {
                // The grid is not created when loading fails and the window closes.
                if (dataGridInput == null) return;

                //入力用のデータグリッドにイベントハンドラを追加
                dataGridInput_AddEventHandler();

                if (true == checkBoxAutoValidate.IsChecked)
                {
                    //読み込んだ際にデータが消えることがあるので、あえて遅延させてから更新する
                    await Task.Delay(100);

                    //表示されているデータを元に列合計を再計算する
                    updateTotalList(validationMode: true);
                }
            };
        }

        /// <summary>
        /// Overrides the base hook with no action, so no default values are applied from here.
        /// </summary>
        protected override void setDefultValue()
        {

        }
  
        //=========
        // Event
        //=========
        #region イベントハンドラ
        /// <summary>列合計を再計算する</summary>
        private void buttonRefreshValue_Click(object sender, RoutedEventArgs e)
        {
            // The manual refresh cancels any pending delayed check first. A one-second wait
            // started by an earlier keystroke then ends without redrawing the totals from its
            // captured editing text.
            if (cancelTokenSource != null)
            {
                //別の場所で走っている列合計の自動検算を中止する
                cancelTokenSource.Cancel();
            }

            //表示されているデータを元に列合計を再計算する
            updateTotalList(validationMode: true);
        }

        private void buttonHelp_Click(object sender, RoutedEventArgs e)
        {
            Help.ShowHelp(ConstMembers.HelpID.RelativeFrequencyDataRegist);
        }

        private void buttonRegister_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // buttonFrequencyUpdate is enabled only while checkClassSettingStatus reports that
                // the class boxes differ from the applied settings. Answering No leaves the window
                // open so they can be applied. Yes carries on with the classes already in the
                // grid.
                if ((this.buttonFrequencyUpdate.IsEnabled) && (MessageBoxEx.Show("階級の設定が変更されましたが、反映されていません。\nこのまま確定すると\"1.階級の設定\"の変更はキャンセルされます。\nよろしいですか。", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.No))
                {
                    return;
                }

                // RelativeFrequency mode is set by BaseWindow_Loaded when the owner is
                // CreateRelativeFrequencyLinePlotWindow. In any other mode the click returns
                // without checking or registering.
                if (ConstMembers.DisplayMode.RelativeFrequency == displayMode)
                {
                    if (((!(bool)this.checkBoxSpace.IsChecked) && (!LoadDispClassValue.FlgClassValueDisplay)) || (((bool)this.checkBoxSpace.IsChecked) || ((!(bool)this.checkBoxSpace.IsChecked) && (LoadDispClassValue.FlgClassValueDisplay))))
                    {
                        // checkFractionalDigit can only raise
                        // LoadDispClassValue.ClassFractionalDigit after a Yes. A No answer leaves
                        // the setting unchanged and does not stop registration.
                        checkFractionalDigit();
                    }
                }
                else
                {
                    return;
                }

                // With the default column 0 the whole grid is checked, and the first failing
                // category is shown. Only after a pass are the grid's class and frequency names
                // copied back for reisterData.
                if (checkInputData() == true) //データ不備がない場合　true
                {
                    ClassName = dataGridInput.ClassName;
                    FrequenciesName = dataGridInput.FrequenciesName;

                    if (reisterData() == true)
                    {
                        // Setting DialogResult closes the modal window and reports success to the
                        // caller. If reisterData returns false, the window stays open.
                        DialogResult = true;    //ダイアログを閉じる
                    }
                }

            }
            catch
            {
                // An exception from the prompts, the checks or the registration ends here with one
                // generic failure message, and this path does not close the window.
                MessageBoxEx.Show("登録に失敗しました。", MessageBoxButton.OK, MessageBoxImage.Error, MessageBoxResult.OK);
            }

        }

        /// <summary>
        /// Converts grid text into RelativeFrequencyVector, one list per frequency series. workList
        /// has the class column at index 0 and header text at row 0, so series n reads workList[n +
        /// 1] from row 1 on. For example, workList[1] = {"name", "0.2", "abc", "0.8"} yields {0.2,
        /// 0, 0.8}. registObject must be a RelativeFrequencyLinePlotObjectData for the casts at the
        /// end, and workList needs one more column than FrequencyDatas has entries.
        /// </summary>
        protected override void registRelativeFrequencyData(StatisticsObjectBaseData registObject, List<List<string>> workList)
        {
            double dummy;

            //nullチェック
            if (registObject == null)
                return;
            // Any missing input returns before anything is built, so registObject keeps its
            // previous relative frequency data.
            if (registObject.FrequencyData == null)
                return;
            if (registObject.FrequencyData.FrequencyDatas == null)
                return;
            if (workList == null)
                return;

            //相対度数データクラスをインスタンス
            RelativeFrequencyData relativeData = new RelativeFrequencyData();
            // The vector is built fresh and attached to registObject only at the end, where
            // FlgInputRelativeFrequency is also set. loadData reads the vector back into the grid
            // only when that flag is true.
            relativeData.RelativeFrequencyVector = new List<List<double>>();

            //Listboxで扱う相対度数データをRelativeFrequencyDataクラスのプロパティに変換
            for (int listIndex = 0; listIndex < registObject.FrequencyData.FrequencyDatas.Count; listIndex++)
            {
                //度数列ごとのリストを作成
                List<double> relativeFrequency = new List<double>();

                //データの変換(実際は0始まりだが、作成したListboxは1から始まるためワークリストのインデックスも1から扱わなければならない)
                for (int workListIndex = 1; workListIndex < workList[listIndex + 1].Count; workListIndex++)
                {
                    // Cells that do not parse, blanks included, are stored as 0. Each series
                    // therefore keeps one value per grid row, aligned with the class rows.
                    if (double.TryParse(workList[listIndex + 1][workListIndex], out dummy) == true)
                    {
                        relativeFrequency.Add(double.Parse(workList[listIndex + 1][workListIndex]));
                    }
                    else
                    {
                        relativeFrequency.Add(0);
                    }
                }

                //度数列ごとの相対度数データをリストに登録
                relativeData.RelativeFrequencyVector.Add(relativeFrequency);
            }

            ((RelativeFrequencyLinePlotObjectData)registObject).RelativeFrequencyData = relativeData;
            ((RelativeFrequencyLinePlotObjectData)registObject).RelativeFrequencyData.FlgInputRelativeFrequency = true;
        }

        /// <summary>
        /// 桁数整理用のメソッド
        /// 階級設定最小値・階級間隔(階級の幅)の小数点以下桁数と、表示の設定(階級/目盛数値)の小数点以下桁数を比較・動作を決める
        /// </summary>
        private void checkFractionalDigit()
        {
            // Decimal places are counted from textMinFractionalDigit and textSpaceFractionalDigit,
            // which BaseWindow_Loaded fills from the minimum and width boxes, not from the boxes
            // as they are at register time.
            int intFractionalDigitMin = 0;    //各チェック用変数
            int intFractionalDigitSpace = 0;

            // Splitting on '.' gives one part for an integer and two for a single decimal point:
            // "12.345" gives {"12", "345"}, that is three places. Split never returns an empty
            // array, so only text with two or more points, such as "1.2.3", skips the whole check.
            string[] numbersMin = textMinFractionalDigit.Trim().Split('.');     //小数点以下の桁数を数える
            string[] numbersSpace = textSpaceFractionalDigit.Trim().Split('.');

            if ((!(numbersMin.Count() > 2)) && (!(numbersMin.Count() < 1)) && (!(numbersSpace.Count() > 2)) && (!(numbersSpace.Count() < 1)))//配列数が 1 ,2以外であれば処理を抜ける(今回は小数点の値のみを見る)
            {
                if (2 != numbersMin.Count())    //小数点がなければ [0]で抜けて　[1]の値はない　------ この場合は、0桁
                {
                    intFractionalDigitMin = 0;
                }
                else
                {
                    // For a minimum such as "5." the second part is empty and its Length gives 0,
                    // the same result the width branch reaches through its explicit empty test.
                    intFractionalDigitMin = numbersMin[1].Length;
                }

                if (2 != numbersSpace.Count())    //同上
                {
                    intFractionalDigitSpace = 0;
                }
                else if ("" == numbersSpace[1])      //階級間隔(階級の幅)の小数点以下が無い記載があれば　0桁
                {
                    intFractionalDigitSpace = 0;
                }
                else
                {
                    intFractionalDigitSpace = numbersSpace[1].Length;
                }

                // messageContent only names the setting in the confirmation text. In FreqTable
                // mode the odd-digit adjustment below is skipped. For a mode matched by neither
                // branch, the string stays empty.
                string messageContent = "";
                //今回は、階級設定の２項目(最小値、階級間隔or階級幅)を判定対象とするため
                //グラフの表示方法(ヒストグラム/度数折れ線)はメッセージの内容を調整して出力
                if (ConstMembers.DisplayMode.FreqTable == displayMode)
                {
                    messageContent = "階級の表示桁数";
                }
                else if ((ConstMembers.DisplayMode.Histogram == displayMode) || (ConstMembers.DisplayMode.BoxPlot == displayMode) || (ConstMembers.DisplayMode.RelativeFrequency == displayMode))
                {
                    //－－－－－－
                    //「5.」で桁数が検知されてしまうため、その不具合を回避する
                    //－－－－－－
                    //※「表示設定が奇数桁なのに、階級設定のデータが「5.」も考慮した時の「5」で桁数が偶数になってしまう。」対策
                    if ((!((bool)this.checkBoxSpace.IsChecked)) && (LoadDispClassValue.FlgClassValueDisplay) && ((0 < intFractionalDigitSpace) && (intFractionalDigitSpace < 5)) && (0 != (int.Parse(textSpaceFractionalDigit.Trim().Substring(textSpaceFractionalDigit.Trim().Length - 1)) % 2)))
                    {
                        // Reached when the width is continuous, FlgClassValueDisplay is set, the
                        // width has 1 to 4 decimal places, and its last digit is odd. So "0.5"
                        // counts as 2 places and "0.25" as 3, while "0.2" stays at 1. The
                        // place-count test runs before int.Parse, so a trailing point such as "5."
                        // (0 places) never reaches the parse.
                        intFractionalDigitSpace++;
                    }

                    if ((ConstMembers.DisplayMode.Histogram == displayMode) || (ConstMembers.DisplayMode.RelativeFrequency == displayMode))
                    {

                        //－－－－－－－
                        //確認メッセージ内容を設定
                        //－－－－－－－
                        messageContent = "軸(階級方向)の目盛数値の表示桁数";
                    }
                    else
                    {
                        messageContent = "目盛数値の表示桁数";
                    }
                }

                //－－－－－－
                //比較する最小値・階級幅(間隔)のうち、桁数の大きい方を判定
                //－－－－－－

                if (Math.Max(intFractionalDigitMin, intFractionalDigitSpace) > LoadDispClassValue.ClassFractionalDigit)　//段階設定の小数第N位の方が表示設定の小数第M位より大きければ確認ダイアログを表示し自動で値をセットするか判断
                {
                    MessageBoxResult res = MessageBoxEx.Show("\"表示の設定\"にある" + messageContent + "を自動調整しますか？\n\n[はい(Y)]：小数第 " + LoadDispClassValue.ClassFractionalDigit.ToString() + " 位 から 小数第 " + Math.Max(intFractionalDigitMin, intFractionalDigitSpace).ToString() + " 位へ変更します。\n[いいえ(N)]：小数第 " + LoadDispClassValue.ClassFractionalDigit.ToString() + " 位のままです(後から\"表示の設定\"で変更できます)。", MessageBoxButton.YesNo, MessageBoxImage.Question, MessageBoxResult.Yes);

                    if (MessageBoxResult.Yes != res)
                    {
                        return; //表示の設定・階級計算の変更をしないのでメソッドを抜ける
                    }
                    else
                    {
                        // Yes stores the larger count, the same number the prompt text showed.
                        LoadDispClassValue.ClassFractionalDigit = Math.Max(intFractionalDigitMin, intFractionalDigitSpace);   //比較後のより大きな値を採用する
                    }
                }
            }
        }

        /// <summary>
        /// 段階設定のチェックボックス変更のメソッド(画像変更・フッダーのテキスト変更を行う)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBoxSpace_Checked(object sender, RoutedEventArgs e)
        {
            if ((bool)this.checkBoxSpace.IsChecked)
            {
                this.textBlockSpace.Text = "階級の間隔";
                // messageClassRange gets the same wording that BaseWindow_Loaded picks from the
                // checkbox at load, so messages match the label.
                messageClassRange = "階級の間隔";
            }
            else
            {
                this.textBlockSpace.Text = "階級の幅";
                messageClassRange = "階級の幅";
            }
            changeClassSettingImage();

            // Toggling the box also counts as a class setting change, because
            // checkClassSettingStatus compares it with LoadDispClassValue.FlgDiscrete. Toggling it
            // back to the applied state hides the hint again.
            if (checkClassSettingStatus() == true)
            {
                setClassHintVisible(Visibility.Visible);
            }
            else
            {
                setClassHintVisible(Visibility.Hidden);
            }
        }

        /// <summary>
        /// 段階設定のテキスト変更時のメソッド(フッターテキスト変更時)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBoxClassSetting_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Each edit to the minimum, maximum or width box rechecks the text against the applied
            // settings. Typing a value back to its applied text hides the hint and disables the
            // update button again.
            if (checkClassSettingStatus() == true)
            {
                setClassHintVisible(Visibility.Visible);
            }
            else
            {
                setClassHintVisible(Visibility.Hidden);
            }
        }
        #endregion


        //=========
        // Method
        //=========
        #region メソッド
        /// <summary>
        /// 段階設定の画像変更用メソッド
        /// </summary>
        protected override void changeClassSettingImage()
        {
            // Exactly one of imageClassDisc and imageClassConti is visible. BaseWindow_Loaded
            // calls this after restoring the checkbox so the first display matches it.
            if ((bool)this.checkBoxSpace.IsChecked)
            {
                this.imageClassDisc.Visibility = Visibility.Visible;
                this.imageClassConti.Visibility = Visibility.Hidden;
            }
            else
            {
                this.imageClassDisc.Visibility = Visibility.Hidden;
                this.imageClassConti.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// 再計算コマンドやイメージ値を変更する際にも初期値を呼び出すために使用
        /// </summary>
        public override void InitialDisplayValue()
        {
            // setRepresentValue(1) is called only when the owner's settings are not new. New
            // settings keep the values the load routine put in place.
            if (!ownerWindow.Settings.IsNew) //段階設定、度数列(相対度数以外)データが登録済みの場合はリピートモードをセットする(相対度数のみは新規モードなのでリピートモードを実行しない)
            {
                setRepresentValue(1);     //前回の値を初期値としてセットする
            }
        }

        protected override ClassSettings getClassSettings()
        {
            // Returns the raw box text rather than LoadDispClassValue, so loadData builds the
            // class rows from whatever the boxes hold at the time.
            return new ClassSettings()
            {
                ClassMinVal = textBoxMin.Text,
                ClassMaxVal = textBoxMax.Text,
                ClassRange = textBoxSpace.Text,
                FlgDiscrete = (bool)this.checkBoxSpace.IsChecked
            };
        }

        protected override void setClassHintVisible(Visibility visible)
        {
            textBlockClassSettingStatusA.Visibility = visible;
            textBlockClassSettingStatusB.Visibility = visible;
            // The update button's enabled state doubles as the pending-change flag that
            // buttonRegister_Click checks before asking about unapplied class settings.
            this.buttonFrequencyUpdate.IsEnabled = (visible == Visibility.Visible);
        }

        /// <summary>
        /// Returns true when the class boxes do not match the applied settings: a box is blank,
        /// does not parse, or differs from formatFloatString of the stored value, or the checkbox
        /// differs from FlgDiscrete. The comparison is on text, so a number typed in another form
        /// than formatFloatString's output counts as a change even if equal in value.
        /// </summary>
        protected override bool checkClassSettingStatus()
        {
            //段階設定のチェック

            double dummy;

            if (String.IsNullOrWhiteSpace(textBoxMin.Text))
            {
                return true;
            }
            else if (!double.TryParse(textBoxMin.Text, out dummy))
            {
                return true;
            }
            else if (StatisticsCommonMethod.formatFloatString(LoadDispClassValue.ClassMinVal) != textBoxMin.Text) 
            {
                return true;
            }
            else if (String.IsNullOrWhiteSpace(textBoxMax.Text))
            {
                return true;
            }
            else if (!double.TryParse(textBoxMax.Text, out dummy))
            {
                return true;
            }
            else if (StatisticsCommonMethod.formatFloatString(LoadDispClassValue.ClassMaxVal) != textBoxMax.Text) 
            {
                return true;
            }
            else if (String.IsNullOrWhiteSpace(textBoxSpace.Text))
            {
                return true;
            }
            else if (!double.TryParse(textBoxSpace.Text, out dummy))
            {
                return true;
            }
            else if (StatisticsCommonMethod.formatFloatString(LoadDispClassValue.ClassRange) != textBoxSpace.Text) 
            {
                return true;
            }
            else if (LoadDispClassValue.FlgDiscrete != (bool)checkBoxSpace.IsChecked)
            {
                return true;
            }

            // false only when all three boxes and the checkbox agree with LoadDispClassValue.
            return false;
        }

        #endregion
        #region 各種表示系用メソッド

        /// <summary>
        /// 内容を表示する
        /// </summary>
        private void BaseWindow_Loaded(object sender, RoutedEventArgs e)
        {
            // Without a StatisticsBaseWindow owner nothing is set up and no grid is created. The
            // constructors' Loaded handlers check dataGridInput for null and stop in that case.
            ownerWindow = Owner as StatisticsBaseWindow;
            if (ownerWindow == null)
                return;

            //secondDisplayの結果から継続してこの画面を呼び出している場合はここを通らない
            if (existingList == null)
            {
                // With existingList set, FreqData is left as it is. loadData tries FreqData first,
                // then existingList.
                FreqData = objectData.FrequencyData;
            }

            if (ownerWindow is CreateRelativeFrequencyLinePlotWindow)
            {
                // Only a CreateRelativeFrequencyLinePlotWindow owner leads to RelativeFrequency
                // mode. Any other owner returns before the boxes are filled, so no grid is built.
                displayMode = ConstMembers.DisplayMode.RelativeFrequency;
                if (objectData is RelativeFrequencyLinePlotObjectData)
                {
                    dispData = ((RelativeFrequencyLinePlotObjectData)objectData).DispData.Clone();
                    RelativeFreqData = ((RelativeFrequencyLinePlotObjectData)objectData).RelativeFrequencyData;
                }
            }
            else
            {
                //非対応処理のため、抜けて処理をしない
                return;
            }

            textBoxMin.Text = StatisticsCommonMethod.formatFloatString(LoadDispClassValue.ClassMinVal);   //段階：最小値
            textBoxMax.Text = StatisticsCommonMethod.formatFloatString(LoadDispClassValue.ClassMaxVal);   //段階：最大値
            textBoxSpace.Text = StatisticsCommonMethod.formatFloatString(LoadDispClassValue.ClassRange);   //段階：間隔
            checkBoxSpace.IsChecked = LoadDispClassValue.FlgDiscrete;   //段階：左閉右開
            // If the stored settings would produce more than rowMaxFrequency class rows, they fall
            // back to minimum 0, maximum 0, width 1, continuous, before anything is built from
            // them. The boxes then show plain ToString values instead of formatFloatString output.
            if (ConstMembers.rowMaxFrequency < ListCreate.CreateClass(textBoxMin.Text, textBoxMax.Text, textBoxSpace.Text, LoadDispClassValue.FlgDiscrete).Count)  //クラスが30を超えて作成される場合は強制的に初期値をセットする
            {
                LoadDispClassValue.ClassMinVal = 0;
                LoadDispClassValue.ClassMaxVal = 0;
                LoadDispClassValue.ClassRange = 1;
                LoadDispClassValue.FlgDiscrete = false;

                textBoxMin.Text = LoadDispClassValue.ClassMinVal.ToString();    //段階：最小値
                textBoxMax.Text = LoadDispClassValue.ClassMaxVal.ToString();   //段階：最大値
                textBoxSpace.Text = LoadDispClassValue.ClassRange.ToString();   //段階：間隔
                checkBoxSpace.IsChecked = LoadDispClassValue.FlgDiscrete;   //段階：左閉右開
            }

            //小数点以下の桁数チェック用に入力値を保持する
            textMinFractionalDigit = textBoxMin.Text;
            // These load-time texts are what checkFractionalDigit later counts decimal places
            // from, so they must be captured after any fallback above.
            textSpaceFractionalDigit = textBoxSpace.Text;

            if (true == checkBoxSpace.IsChecked)
            {
                messageClassRange = "階級の間隔";
            }
            else
            {
                messageClassRange = "階級の幅";
            }

            changeClassSettingImage();  //初期読み込み時にチェック状態かどうか判定してきちんと表示する

            //－－－－－－－－－－－－－－－－－－－－－－－－－－－
            //階級列のTextからList<string>を作る、かつ初回表示のみ
            //－－－－－－－－－－－－－－－－－－－－－－－－－－－

            //新規の場合、リピートモードの時（リピートモード自体は２回目以降だが、同じFrequenciesクラスで計算した場合にも適用したいので段階設定リピート時でのみかける）
            if ((ownerWindow.Settings.IsNew == true) && (IsReuse == false))
            {
                // Only new settings without reuse get an empty grid built from the class rows;
                // otherwise loadData supplies the columns. displayMode is RelativeFrequency by
                // this point, so the FreqTable branch is not taken here and ClassName becomes
                // "階級".
                if (ConstMembers.DisplayMode.FreqTable == displayMode)
                {
                    FrequencyTableDisp fTabDisp = dispData as FrequencyTableDisp;
                    if (fTabDisp != null)
                    {
                        if (!String.IsNullOrEmpty(fTabDisp.ClassColName))
                        {
                            ClassName = fTabDisp.ClassColName;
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

                dataGridInput = new UCDataGridFrequencyDataRegister(dispData, ListCreate.CreateClass(textBoxMin.Text, textBoxMax.Text, textBoxSpace.Text, (bool)checkBoxSpace.IsChecked), LoadDispClassValue.FlgDiscrete, ClassName, displayMode, true)
                {
                    Name = "dataGridInput",
                    Width = double.NaN,
                    Height = double.NaN,
                    HorizontalAlignment = HorizontalAlignment.Stretch,
                };

                dataGridInput.LineCountUpdateEvent += new UCDataGridFrequencyDataRegister.LineCountUpdateHandler(dataGridInput_LineCountUpdateEvent);
            }
            else
            {
                // loadData returns null when createClassString fails, when any exception occurs,
                // or when neither FreqData nor existingList is set. Each of these leads to the
                // error message and Close below.
                List<List<string>> dispFrequenciesList = loadData();
                if (dispFrequenciesList != null)
                {
                    //階級数が上限を超えていないかをチェック
                    if (dispFrequenciesList[0].Count > ConstMembers.rowMaxFrequency + 1)
                    {
                        MessageBoxEx.Show("データが不正なため、読み込めませんでした。", MessageBoxButton.OK, MessageBoxImage.Error, MessageBoxResult.OK);
                        int columnCount = dispFrequenciesList.Count;
                        dispFrequenciesList = new List<List<string>>();

                        List<string> dispDataLines = new List<string>();
                        if (ConstMembers.DisplayMode.FreqTable == displayMode)
                        {
                            FrequencyTableDisp fTabDisp = dispData as FrequencyTableDisp;
                            if (fTabDisp != null)
                            {
                                if (!String.IsNullOrEmpty(fTabDisp.ClassColName))
                                {
                                    dispDataLines.Add(fTabDisp.ClassColName);
                                    ClassName = fTabDisp.ClassColName;
                                }
                                else
                                {
                                    dispDataLines.Add("階級");
                                    ClassName = "階級";
                                }
                            }
                        }
                        else
                        {
                            dispDataLines.Add("階級");
                            ClassName = "階級";
                        }
                        dispDataLines.Add("0～0");
                        dispFrequenciesList.Add(dispDataLines);

                        // Names are reset to one empty string per rebuilt column. This keeps
                        // FrequenciesName in step with the columns that checkInputData and
                        // updateTotalList index into.
                        FrequenciesName = new List<string>();
                        // columnCount includes the class column, so columnCount - 1 frequency
                        // columns are rebuilt.
                        for (int i = 0; i < columnCount - 1; i++)
                        {
                            dispDataLines = new List<string>();
                            dispDataLines.Add("");
                            FrequenciesName.Add("");
                            dispDataLines.Add("");
                            dispFrequenciesList.Add(dispDataLines);
                        }
                    }
                    dataGridInput = new UCDataGridFrequencyDataRegister(dispData, dispFrequenciesList, ListCreate.CreateClass(textBoxMin.Text, textBoxMax.Text, textBoxSpace.Text, (bool)checkBoxSpace.IsChecked), LoadDispClassValue.FlgDiscrete, ClassName, FrequenciesName, displayMode, true)
                    {
                        Name = "dataGridInput",//名前
                        Width = double.NaN,
                        Height = double.NaN,
                        HorizontalAlignment = HorizontalAlignment.Stretch,
                    };

                    dataGridInput.LineCountUpdateEvent += new UCDataGridFrequencyDataRegister.LineCountUpdateHandler(dataGridInput_LineCountUpdateEvent);
                }
                else
                {
                    // The window closes while its load routine is still running, and no grid is
                    // created. The constructors' Loaded handlers check for this.
                    MessageBoxEx.Show("データが不正なため、読み込めませんでした。", MessageBoxButton.OK, MessageBoxImage.Error, MessageBoxResult.OK);

                    Close();

                    return;
                }
            }

            {
                // The grid is created in code, so it is placed by adding it to the dataGridSpace
                // panel found by name. Nothing is added if either is missing.
                Grid appendGrid = FindName("dataGridSpace") as Grid;
                if (appendGrid != null)
                    if (dataGridInput != null)
                        appendGrid.Children.Add(dataGridInput);
            }
        }

        /// <summary>
        /// サイズ変更イベントハンドラ
        /// （マウスでウインドウの大きさを変更した際に、
        /// 左下の階級分布表・右のデータグリッドのサイズが
        /// 1:2に保たれるようにする）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mainGrid_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // 拡縮率を計算
            double proportion = (e.NewSize.Width - columnSplitter.ActualWidth) /
                                (e.PreviousSize.Width - columnSplitter.ActualWidth);

            // 拡大したとき(幅が変わらないときも)は何もしない
            if (e.NewSize.Width >= e.PreviousSize.Width) return;

            // 左のカラム幅が最小サイズより小さくなる場合
            if (columnLeft.ActualWidth * proportion <= columnLeft.MinWidth)
            {
                // Worked case: the width shrinks from 905 to 605 with a 5 px splitter, so
                // proportion = 600 / 900 ≈ 0.667. A 210 px left column would drop to about 140.
                // With MinWidth 150, the left column gets 150* and the right one 605 − 150 − 5 =
                // 450*. Star units share the space in that ratio, which pins the left column at
                // its minimum.
                columnLeft.Width = new GridLength(columnLeft.MinWidth, GridUnitType.Star);
                columnRight.Width = new GridLength(e.NewSize.Width - columnLeft.MinWidth - columnSplitter.ActualWidth, GridUnitType.Star);
            }
            // 右のカラム幅が最小サイズより小さくなる場合
            else if (columnRight.ActualWidth * proportion <= columnRight.MinWidth)
            {
                // Mirror case: the right column is held at its MinWidth and the left one takes the
                // rest. When neither column would fall below its minimum, the widths are left to
                // the existing star sizing.
                columnLeft.Width = new GridLength(e.NewSize.Width - columnSplitter.ActualWidth - columnRight.MinWidth, GridUnitType.Star);
                columnRight.Width = new GridLength(columnRight.MinWidth, GridUnitType.Star);
            }
            else return;
        }

        /// <summary>
        /// columnIndexで指定した列のデータの不備チェック
        /// coloumnIndex・・0のとき、相対度数データの不備チェック
        ///           ・・0以外は、データグリッドのcolumnIndex(0~度数データに対応)列の不備チェック
        /// </summary>
        protected bool checkInputData(int columnIndex = 0)
        {
            // Each entry in these lists is used with element 0 as an index into FrequenciesName
            // and element 1 as a zero-based row, shown one-based in the messages. blankList is
            // filled but not read here.
            List<List<int>> blankList = new List<List<int>>();    //この画面では判定に使わない結果

            List<List<int>> notNumericList = new List<List<int>>();    //数値以外の文字を含むもの

            List<List<int>> outOfRangeList = new List<List<int>>();

            List<List<int>> tooManyDigitsList = new List<List<int>>();
            
            // Column 0 passes false and 0. Any other index passes true with that index, and only
            // then do the messages give a row number instead of column names.
            if (columnIndex == 0)
            {
                dataGridInput.CheckDataGridForRelative(ref blankList, ref notNumericList, ref outOfRangeList, ref tooManyDigitsList, false, 0);
            }
            else
            {
                dataGridInput.CheckDataGridForRelative(ref blankList, ref notNumericList, ref outOfRangeList, ref tooManyDigitsList, true, columnIndex);
            }

            // Categories are reported in a fixed order: non-numeric, then out of range, then too
            // many digits. Only the first non-empty one is shown before returning false.
            if (notNumericList.Count != 0)    //数値以外の文字がないか確認
            {
                string names = "列名：";   //列名の文字を一つの文字列 -- 相対度数は列はひとつだけなので列の名前は番号がゼロの列のみ
                // lineNumber uses only the first entry's row, even when several rows failed.
                string lineNumber = "行番号：" + (notNumericList[0][1] + 1).ToString();
                List<int> columnIndexes = new List<int>();   //表示する列名の重複を解消
                int i = 0;
                // Column indexes are gathered in first-seen order without repeats. Entries {2,0},
                // {2,3}, {0,1} name column 2 then column 0, joined with a comma.
                columnIndexes.Add(notNumericList[i][0]);
                for (i = 1; i < notNumericList.Count; i++)
                {
                    if (!columnIndexes.Contains(notNumericList[i][0]))
                    {
                        columnIndexes.Add(notNumericList[i][0]);
                    }
                }
                for (int j = 0; j < columnIndexes.Count; j++)
                {
                    names += dataGridInput.FrequenciesName[columnIndexes[j]];
                    if (j != columnIndexes.Count - 1)
                    {
                        names += ",";
                    }
                }
                if (columnIndex == 0)
                {
                    MessageBoxEx.Show("相対度数に数値以外の文字が含まれています。\n修正してください。\n\n" + names, MessageBoxButton.OK, MessageBoxImage.Exclamation, MessageBoxResult.OK);
                }
                else
                {
                    MessageBoxEx.Show("相対度数に数値以外の文字が含まれています。\n修正してください。\n\n" + lineNumber, MessageBoxButton.OK, MessageBoxImage.Exclamation, MessageBoxResult.OK);
                }
                return false;
            }

            // outOfRangeList holds the values outside the 0 to 1 range.
            if (outOfRangeList.Count != 0)    //相対度数が0以上1以下の範囲にあるか
            {
                string names = "列名：";   //列名の文字を一つの文字列 -- 相対度数は列はひとつだけなので列の名前は番号がゼロの列のみ
                string lineNumber = "行番号：" + (outOfRangeList[0][1] + 1).ToString();
                List<int> columnIndexes = new List<int>();   //表示する列名の重複を解消
                int i = 0;
                columnIndexes.Add(outOfRangeList[i][0]);
                for (i = 1; i < outOfRangeList.Count; i++)
                {
                    if (!columnIndexes.Contains(outOfRangeList[i][0]))
                    {
                        columnIndexes.Add(outOfRangeList[i][0]);
                    }
                }
                for (int j = 0; j < columnIndexes.Count; j++)
                {
                    names += dataGridInput.FrequenciesName[columnIndexes[j]];
                    if (j != columnIndexes.Count - 1)
                    {
                        names += ",";
                    }
                }
                if (columnIndex == 0)
                {
                    MessageBoxEx.Show("相対度数は0以上1以下の小数値を入力してください。\n\n" + names, MessageBoxButton.OK, MessageBoxImage.Exclamation, MessageBoxResult.OK);
                }
                else
                {
                    MessageBoxEx.Show("相対度数は0以上1以下の小数値を入力してください。\n\n" + lineNumber, MessageBoxButton.OK, MessageBoxImage.Exclamation, MessageBoxResult.OK);
                }
                return false;
            }

            // tooManyDigitsList holds entries with more than 1 integer digit or more than 5 decimal
            // digits.
            if (tooManyDigitsList.Count != 0)    //入力可能な桁数が整数部１桁/小数部５桁以下であるか
            {
                string names = "列名：";   //列名の文字を一つの文字列 -- 相対度数は列はひとつだけなので列の名前は番号がゼロの列のみ
                string lineNumber = "行番号：" + (tooManyDigitsList[0][1] + 1).ToString();
                List<int> columnIndexes = new List<int>();   //表示する列名の重複を解消
                int i = 0;
                columnIndexes.Add(tooManyDigitsList[i][0]);
                for (i = 1; i < tooManyDigitsList.Count; i++)
                {
                    if (!columnIndexes.Contains(tooManyDigitsList[i][0]))
                    {
                        columnIndexes.Add(tooManyDigitsList[i][0]);
                    }
                }
                for (int j = 0; j < columnIndexes.Count; j++)
                {
                    names += dataGridInput.FrequenciesName[columnIndexes[j]];
                    if (j != columnIndexes.Count - 1)
                    {
                        names += ",";
                    }
                }
                if (columnIndex == 0)
                {
                    MessageBoxEx.Show("入力桁数が大きすぎる相対度数があります。\n整数部は1桁,小数部は5桁までに修正してください。\n\n" + names, MessageBoxButton.OK, MessageBoxImage.Exclamation, MessageBoxResult.OK);
                }
                else
                {
                    MessageBoxEx.Show("入力桁数が大きすぎる相対度数があります。\n整数部は1桁,小数部は5桁までに修正してください。\n\n" + lineNumber, MessageBoxButton.OK, MessageBoxImage.Exclamation, MessageBoxResult.OK);
                }
                return false;
            }

            // true means all three lists came back empty for the checked scope.
            return true;
        }

        /// <summary>
        /// データの読み込み処理
        /// </summary>
        protected override List<List<string>> loadData()
        {
            // dataList starts as the class column's header list and is passed to createClassString
            // with the class texts. Afterwards dataList is reassigned for each frequency column,
            // so the header list is not reused for them.
            List<List<string>> dispList = new List<List<string>>();
            List<string> dataList = new List<string>();
            ClassDatas classes = new ClassDatas();
            List<Frequencies> freqListSub;

            try
            {
                //相対度数の場合は階級列の名前をセットする
                if (displayMode == ConstMembers.DisplayMode.RelativeFrequency)
                {
                    dataList.Add("階級");
                    ClassName = "階級";
                }
                // Class rows come from the current box text through getClassSettings, so a load
                // after the boxes change yields the new rows.
                ClassSettings classSettings = getClassSettings();
                List<List<string>> classTexts = ListCreate.CreateClass(classSettings.ClassMinVal, classSettings.ClassMaxVal, classSettings.ClassRange, classSettings.FlgDiscrete);
                // FreqData takes priority over existingList when both are set.
                if (FreqData != null)    //一度処理を終えてきた場合
                {
                    freqListSub = FreqData.FrequencyDatas;

                    if (createClassString(dispList, freqListSub, classTexts, dataList) == false)
                    {
                        //get-setのそれぞれの処理にかかなければならないためFreqDataの初期化ができない(旧形式のデータが移行できない原因に対処)
                        dispList = null;
                        return null;
                    }

                    //度数列の名前をここで保持する
                    FrequenciesName = new List<string>();
                    for (int i = 0; i < freqListSub.Count; i++)
                    {
                        dataList = new List<string>();
                        dataList.Add(freqListSub[i].FrequenciesName);
                        FrequenciesName.Add(freqListSub[i].FrequenciesName);

                        // The inner loop follows FrequencyDatas[i]'s count, so
                        // RelativeFrequencyVector[i] must hold at least that many values. Any
                        // exception from that indexing ends in the catch below and returns null.
                        if ((RelativeFreqData != null) && (RelativeFreqData.FlgInputRelativeFrequency == true))
                        {
                            for (int j = 0; j < freqListSub[i].FrequenciesDatas.Count; j++)
                            {
                                dataList.Add(StatisticsCommonMethod.formatFloatString(RelativeFreqData.RelativeFrequencyVector[i][j]));
                            }
                        }
                        
                        dispList.Add(dataList);
                    }

                    return dispList;
                }
                else if (existingList != null)
                {
                    freqListSub = existingList;

                    if (createClassString(dispList, freqListSub, classTexts, dataList) == false)
                    {
                        //get-setのそれぞれの処理にかかなければならないためFreqDataの初期化ができない(旧形式のデータが移行できない原因に対処)
                        dispList = null;
                        return null;
                    }

                    //度数列の名前をここで保持する(重複する名前には連番を付ける)
                    FrequenciesName = new List<string>();
                    for (int i = 0; i < freqListSub.Count; i++)
                    {
                        dataList = new List<string>();
                        // A repeated name gets a two-digit suffix in full-width parentheses,
                        // counting up past suffixes already taken: A, A, A become A, A（01）, A（02）.
                        // Names over 20 characters are cut to 20 before the suffix. Past 99, the
                        // number grows to three digits.
                        if (FrequenciesName.Contains(freqListSub[i].FrequenciesName))
                        {
                            int freqNameIndex = 1;
                            int maxCharacters = 20;
                            string repeatedNameOriginalPart;
                            if (freqListSub[i].FrequenciesName.Length > maxCharacters)
                            {
                                repeatedNameOriginalPart = freqListSub[i].FrequenciesName.Substring(0, maxCharacters);
                            }
                            else
                            {
                                repeatedNameOriginalPart = freqListSub[i].FrequenciesName;
                            }
                            while (FrequenciesName.Contains(repeatedNameOriginalPart + "（" + freqNameIndex.ToString("00") + "）"))
                            {
                                freqNameIndex++;
                            }
                            dataList.Add(repeatedNameOriginalPart + "（" + freqNameIndex.ToString("00") + "）");
                            FrequenciesName.Add(repeatedNameOriginalPart + "（" + freqNameIndex.ToString("00") + "）");
                        }
                        else
                        {
                            dataList.Add(freqListSub[i].FrequenciesName);
                            FrequenciesName.Add(freqListSub[i].FrequenciesName);
                        }

                        for (int j = 0; j < freqListSub[i].FrequenciesDatas.Count; j++)
                        {
                            // This path fills the cells with the raw FrequenciesData values from
                            // existingList, not with relative frequencies.
                            dataList.Add(freqListSub[i].FrequenciesDatas[j].FrequenciesData.ToString());
                        }
                        dispList.Add(dataList);
                    }

                    return dispList;
                }
                return null;
            }
            catch
            {
                // Any exception yields null, which BaseWindow_Loaded treats like invalid data: an
                // error message, then Close.
                return null;
            }
        }

        private void dataGridInput_AddEventHandler()
        {
            // Handlers go on the inner DataGrid. TextChanged is added as a routed event through
            // AddHandler, so it also fires for TextBox editors inside the cells.
            DataGrid dataGrid = dataGridInput.dataGridDataList;

            // セル編集前に発生するイベント
            dataGrid.BeginningEdit += new EventHandler<DataGridBeginningEditEventArgs>(dataGridInput_BeginningEdit);

            // セル選択が変更された時に発生するイベント
            dataGrid.CurrentCellChanged += new EventHandler<EventArgs>(dataGridInput_CurrentCellChanged);

            // テキストが変更された時に発生するイベント
            dataGrid.AddHandler(TextBox.TextChangedEvent, new TextChangedEventHandler(dataGridInput_TextChanged));
        }

        /// <summary>
        /// セル編集モードに入ったときに発生
        /// </summary>
        private void dataGridInput_BeginningEdit(object sender, DataGridBeginningEditEventArgs e)
        {
            // 自動検算モードでなければ何もしない
            if (checkBoxAutoValidate.IsChecked != true) return;

            // 変数初期化
            firstEditting = false;

            // 行データ取得
            DataRowView rowData = e.Row.Item as DataRowView;
            if (rowData == null) return;
            // The original value is read from ItemArray at the column's DisplayIndex, the same
            // index updateTotalList uses to find the edited column.
            object originalValue = rowData.Row.ItemArray[e.Column.DisplayIndex];

            // 編集前は値がなかったので、firstEdittingをfalseのままとして終了
            if (originalValue == null) return;
            if (!String.IsNullOrEmpty(originalValue.ToString()))
            {
                // firstEditting true marks an edit that began on a filled cell. While it stays
                // true, updateTotalList does not mark that column Validating during typing. It is
                // cleared when a delayed check in dataGridInput_TextChanged ends, whether it ran
                // or was cancelled, and at the next BeginningEdit while auto-check is on.
                firstEditting = true;
            }
        }
        
        /// <summary>
        /// セル選択が変更されたときに発生
        /// </summary>
        private void dataGridInput_CurrentCellChanged(object sender, EventArgs e)
        {
            // 自動検算モードでなければメソッドを抜ける
            if (checkBoxAutoValidate.IsChecked != true) return;

            // Moving to another cell cancels the pending delayed check. Totals are then recomputed
            // at once from the rows' stored values, with no editing text.
            if (cancelTokenSource != null)
            {
                //別の場所で走っている列合計の自動検算を中止する
                cancelTokenSource.Cancel();
            }

            //表示されているデータを元に列合計を再計算する
            updateTotalList(validationMode: true);
        }

        /// <summary>
        /// テキストが変更された時に発生
        /// </summary>
        private async void dataGridInput_TextChanged(object sender, TextChangedEventArgs e)
        {
            // 自動検算モードでなければメソッドを抜ける
            if (checkBoxAutoValidate.IsChecked != true) return;

            // 変更が入った後のテキストを取得
            TextBox textBox = e.OriginalSource as TextBox;
            // Only text changes raised by a TextBox go further; other sources are ignored.
            if (textBox == null) return;

            if (cancelTokenSource != null)
            {
                //前に走っている列合計の自動検算を待たずに中止する
                cancelTokenSource.Cancel();
            }

            // 編集中は計算途中の数値で表示する
            string edittingText = textBox.Text;
            // The immediate refresh runs with validationMode false. Totals include the typed text,
            // and the edited column is marked Validating unless firstEditting is set or the text
            // is not a number.
            updateTotalList(validationMode: false, edittingText: edittingText);

            //1秒待つ間に次の入力などでキャンセルされなければ列合計自動検算の処理を始める
            bool isCanceled = false;
            // Each keystroke creates its own token source and publishes it in the field. The next
            // keystroke, a cell change or the refresh button can then cancel this wait, and the
            // using block disposes the source when the wait ends.
            using (CancellationTokenSource cancelTokenSourceLocal = new CancellationTokenSource())
            {
                //キャンセルトークンをメンバ変数に外へ渡される
                this.cancelTokenSource = cancelTokenSourceLocal;

                try
                {
                    // Typing "0.2" and then "0.25" within one second cancels the first wait. Only
                    // the second runs its check, 1000 ms after the last keystroke.
                    await Task.Delay(totalValueValidationTimeSpan, cancelTokenSourceLocal.Token);
                }
                catch (TaskCanceledException)
                {
                    //途中で入力を別のセルに移動するなどして値が確定したのでキャンセルしたことを記録しておく
                    isCanceled = true;
                }

                // A newer edit's token source stays in the field, so it can still be cancelled.
                if (this.cancelTokenSource == cancelTokenSourceLocal) this.cancelTokenSource = null;
            }

            // The check uses the text captured before the delay, not the box's current text, and
            // runs only if nothing cancelled the wait.
            if (!isCanceled)
            {
                //列合計の自動検算をして表示する
                updateTotalList(validationMode: true, edittingText: edittingText);
            }
            // Cleared whether or not the check ran, so later keystrokes in the same cell can be
            // marked Validating.
            firstEditting = false;
        }

        /// <summary>
        /// 列合計を更新する
        /// </summary>
        /// <param name="validationMode">
        /// このメソッドを呼ぶのが：
        /// 一定時間不正な入力がないか待っている最中ならfalse（表示中の合計値を更新するだけの時。描画の負荷を下げる）
        /// 待って不正な編集がないと判定した時true（色付けして編集内容が正しいかわかるようにする時）。
        /// </param>
        /// <param name="edittingText">編集中のテキスト</param>
        private void updateTotalList(bool validationMode, string edittingText = null)
        {
            //データグリッドが存在しない場合は処理をやめる
            DataGrid dataGrid = dataGridInput.dataGridDataList;
            // Precondition: dataGridInput is set. Only its inner DataGrid is tested for null here.
            if (dataGrid == null) return;

            //入力中の行と列を取る
            int inputRowIndex = -1;
            int inputColumnIndex = -1;
            // The edited cell is located only when editing text is passed. Otherwise every cell,
            // including one still being edited, is read from the row's stored values.
            if (edittingText != null)
            {
                if (dataGrid.CurrentItem != null)
                {
                    inputRowIndex = dataGrid.Items.IndexOf(dataGrid.CurrentItem);
                }
                if (dataGrid.CurrentCell.Column != null)
                {
                    inputColumnIndex = dataGrid.CurrentCell.Column.DisplayIndex;
                }
            }

            //一度表示されたリストボックスの色や表示の更新ができないので、
            //表示用のデータを作り直して結果を表示させます
            ObservableCollection<TotalData> totalList = new ObservableCollection<TotalData>();
            // Refreshed from the grid, because grid column i (after the class column at 0) maps to
            // name i − 1 below.
            FrequenciesName = dataGridInput.FrequenciesName;

            //空白カラムを除くために「１」からスタートさせています
            for (int i = 1; i < dataGrid.Columns.Count; i++)
            {
                // Each column starts as NG. It can move to None (a cell or editing text that does
                // not parse, blanks included) or to Validating (numeric editing text in
                // non-validation mode). At the end it can move to OK.
                string validate = ValidationStatus.NG; //検算結果の判定をする変数
                double total = 0d;  //列の合計値

                for (int j = 0; j < dataGrid.Items.Count; j++)
                {
                    //入力中のセルは特殊処理。入力中の値を表示値に合算する。
                    double value;
                    if ((i == inputColumnIndex) && (j == inputRowIndex))
                    {
                        if (double.TryParse(edittingText, out value))
                        {
                            total += value;
                            // 編集してすぐに色付けするのではなく数値が変化した後に色付けする（firstEdittingがtrueの時は編集の発端になったセルなので色付けしない）
                            if (!validationMode && !firstEditting)
                            {
                                validate = ValidationStatus.Validating;
                            }
                        }
                        else
                        {
                            //数値を記入していない場合OKにならず色もNoneになる
                            validate = ValidationStatus.None;
                        }
                    }
                    else if (double.TryParse(((DataRowView)dataGrid.Items[j]).Row.ItemArray[i].ToString(), out value))
                    {
                        // dataGrid.Items[j].Rowと書きたいのだけれど、
                        // なぜか「Row」を認識しないので仕方なくItemArray[i]で回避。
                        total += value;
                    }
                    else
                    {
                        //数値以外の文字列を入力した場合と同じくOKが表示されず青もなくなる
                        validate = ValidationStatus.None;
                    }

                    //データ列名は同じindexの値ならFrequenciesNameが取得できる
                }

                // A column becomes OK only if no cell changed its status and its total rounds to
                // 1.00 at two places. For example, 0.3 + 0.3 + 0.396 = 0.996 formats as "1.00" and
                // passes, while 0.3 + 0.3 + 0.39 = 0.99 stays NG.
                if (validate == ValidationStatus.NG && total.ToString("F2") == "1.00")
                {
                    //注：読むだけなのでデータは壊されず色等の指摘は検算のみで参照表示されます
                    validate = ValidationStatus.OK;
                }

                //totalに合計値、validateに検算結果が入っているので残りは表示・色等に使う値の取得のみ
                totalList.Add(new TotalData(total, FrequenciesName.ElementAt<string>(i - 1), validate));
            }

            // 新しい背景色・表示の列合計を表示データとして登録
            listViewTotal.DataContext = totalList;
        }

        /// <summary>
        /// 「列合計の自動検算を行う」チェックボックスをクリックしたとき
        /// </summary>
        private void checkBoxAutoValidate_Click(object sender, RoutedEventArgs e)
        {
            // Toggling the box either way recomputes the totals from stored values in validation
            // mode, since updateTotalList itself does not look at the box.
            updateTotalList(validationMode: true, edittingText: null);
        }
        #endregion
    }
}
