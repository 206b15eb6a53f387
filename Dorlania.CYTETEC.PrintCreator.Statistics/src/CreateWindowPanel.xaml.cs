/*
 * Shared panel used by every creation window: it drives data entry, reuse of existing data,
 * checking, OK and help, and reaches each window's object data only through ICreateWindow. On
 * Loaded it finds its host window, makes sure the host has object data, shows the frequency
 * buttons according to its flags, and fills the existing-data list. Every data-entry path goes
 * through showRegistration. That method gives a registration window a copy of the data and adopts
 * the copy only when the window returns true. Button handlers use the owner and createWindow
 * fields set in Loaded, so they depend on Loaded having run. The static helpers are called by the
 * windows themselves.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace Dorlania.CYTETEC.PrintCreator.Statistics
{
    /// <summary>
    /// 作成画面が共通パネルに提供する機能
    /// </summary>
    internal interface ICreateWindow
    {
        /// <summary>
        /// オブジェクトデータ取得／設定
        /// </summary>
        StatisticsObjectBaseData Data { get; set; }

        /// <summary>
        /// 新規のオブジェクトデータ(表示設定あり、数値データなし)を作成して返す。
        /// </summary>
        StatisticsObjectBaseData NewData();

        /// <summary>
        /// オブジェクトデータの複製を返す。
        /// </summary>
        StatisticsObjectBaseData CopyData();

        /// <summary>
        /// チェックボタン要求を発行し、結果(Successed)を返す。
        /// </summary>
        bool RequestCheck();
    }

    /// <summary>
    /// CreateWindowPanel.xaml の相互作用ロジック
    /// 6種類の作成画面に共通の内容(データの入力、既存データの利用、チェック、OK、キャンセル、ヘルプ)
    /// </summary>
    public partial class CreateWindowPanel : UserControl
    {
        /// <summary>作成画面</summary>
        private StatisticsBaseWindow owner;
        /// <summary>作成画面(オブジェクトデータの操作)</summary>
        private ICreateWindow createWindow;

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public CreateWindowPanel()
        {
            InitializeComponent();
        }

        #region プロパティ
        /// <summary>
        /// ヘルプID取得／設定
        /// </summary>
        public string HelpID { get; set; }

        /// <summary>
        /// 数値データの入力にデータのみの登録画面(DataOnlyRegistrationWindow)を使うか
        /// </summary>
        public bool DataOnly { get; set; }

        /// <summary>
        /// 度数の入力(FrequencyDataRegistrationWindow)を使うか
        /// </summary>
        public bool UsesFrequency { get; set; }

        /// <summary>
        /// 相対度数の入力(RelativeFrequencyDataRegistrationWindow)を使うか
        /// </summary>
        public bool UsesRelativeFrequency { get; set; }
        #endregion

        #region 作成画面から呼ぶメソッド
        /// <summary>
        /// 新規のオブジェクトデータ(数値データは空)を作成する。
        /// </summary>
        /// <typeparam name="T">オブジェクトデータの型</typeparam>
        /// <returns>新規のオブジェクトデータ</returns>
        internal static T NewObjectData<T>() where T : StatisticsObjectBaseData, new()
        {
            // new T() exists only to call CreateNewInstance, whose result is cast back to T; the
            // cast throws if that method returns another type.
            T data = (T)new T().CreateNewInstance();
            // The numeric data is replaced with an empty list, so new data never carries values
            // over from the instance it was created from.
            data.StatsDatas = new List<StatsData>();
            return data;
        }

        /// <summary>
        /// チェックボタン要求を発行する。
        /// </summary>
        /// <typeparam name="T">オブジェクトデータの型</typeparam>
        /// <param name="sender">作成画面</param>
        /// <param name="objectData">チェックするオブジェクトデータ</param>
        /// <param name="checkCommand">作成画面の CheckCommand イベント</param>
        /// <returns>チェック結果</returns>
        internal static bool RaiseCheckCommand<T>(object sender, T objectData, EventHandler<CheckCommandEventArgs<T>> checkCommand) where T : StatisticsObjectBaseData
        {
            // Every request made through this helper carries CalledFromCreateWindow = true in its
            // args.
            var args = new CheckCommandEventArgs<T>(objectData) { CalledFromCreateWindow = true };
            // With no subscriber, no handler runs and the args keep the Successed value they were
            // constructed with.
            if (checkCommand != null)
            {
                checkCommand(sender, args);
            }
            // Handlers report by setting Successed on the shared args; with several subscribers,
            // the last one to set it decides the result.
            return args.Successed;
        }
        #endregion

        #region イベントハンドラ
        /// <summary>
        /// 画面表示時の初期化
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // GetWindow finds the hosting window; the as-casts give null when the host is not a
            // StatisticsBaseWindow or does not implement ICreateWindow.
            this.owner = Window.GetWindow(this) as StatisticsBaseWindow;
            this.createWindow = this.owner as ICreateWindow;
            if (this.createWindow == null)
            {
                // A non-creation host gets none of the setup below.
                return;
            }
            //ホストからオブジェクトデータが渡されない場合は新規に作成する
            if (this.createWindow.Data == null)
            {
                // Creating data here guarantees CopyData and RequestCheck later work on a non-null
                // object when the host passed none.
                this.createWindow.Data = this.createWindow.NewData();
            }
            // Collapsed hides a button and also frees its layout space, unlike Hidden.
            this.buttonFrequency.Visibility = this.UsesFrequency ? Visibility.Visible : Visibility.Collapsed;
            this.buttonRelativeFrequency.Visibility = this.UsesRelativeFrequency ? Visibility.Visible : Visibility.Collapsed;

            //既存データをホストに要求して一覧に表示する
            this.owner.WindowBase_LoadExistingData(this.owner, new LoadExistingDataEventArgs());
            this.comboBoxExistingData.ItemsSource = this.owner.ExistingDatas;
        }

        /// <summary>
        /// データの入力ボタン
        /// </summary>
        private void buttonData_Click(object sender, RoutedEventArgs e)
        {
            // DataOnly chooses the simpler registration window; both receive the copied data that
            // showRegistration passes into the lambda.
            if (this.DataOnly)
            {
                showRegistration(data => new DataOnlyRegistrationWindow(data));
            }
            else
            {
                showRegistration(data => new DataRegistrationWindow(data));
            }
        }

        /// <summary>
        /// 度数の入力ボタン
        /// </summary>
        private void buttonFrequency_Click(object sender, RoutedEventArgs e)
        {
            showRegistration(data => new FrequencyDataRegistrationWindow(data));
        }

        /// <summary>
        /// 相対度数の入力ボタン
        /// </summary>
        private void buttonRelativeFrequency_Click(object sender, RoutedEventArgs e)
        {
            showRegistration(data => new RelativeFrequencyDataRegistrationWindow(data));
        }

        /// <summary>
        /// 既存データの利用ボタン
        /// 既存データの種別に応じた登録画面を再利用モードで表示する。
        /// </summary>
        private void buttonReuse_Click(object sender, RoutedEventArgs e)
        {
            // The result is null when nothing is selected or the item is not an ExistingData.
            ExistingData existingData = this.comboBoxExistingData.SelectedItem as ExistingData;
            if (existingData == null)
            {
                MessageBoxEx.Show(this.owner, "利用する既存データを選択してください。", MessageBoxButton.OK, MessageBoxImage.Information);
                return;
            }
            // DataType is stored as a number and cast to the enum; any value without a case falls
            // through to the message below.
            switch ((ConstMembers.DataType)existingData.DataType)
            {
                case ConstMembers.DataType.Statsdata:
                case ConstMembers.DataType.FreqDataByData:
                    //数値データ
                    List<SingleVariateDatas> variateDatasList = new List<SingleVariateDatas>();
                    // A null StatsDatas list or a null result from GetSingleVariateDatas counts as
                    // empty. For example, two StatsData entries with three variates each give a
                    // list of six.
                    foreach (StatsData statsData in existingData.StatsDatas ?? new List<StatsData>())
                    {
                        variateDatasList.AddRange(statsData.GetSingleVariateDatas() ?? new List<SingleVariateDatas>());
                    }
                    if (variateDatasList.Count == 0)
                    {
                        // No variates means there is nothing to reuse, so control reaches the
                        // "cannot be used" message.
                        break;
                    }
                    if (this.DataOnly)
                    {
                        showRegistration(data => new DataOnlyRegistrationWindow(data, variateDatasList, existingData));
                    }
                    else
                    {
                        showRegistration(data => new DataRegistrationWindow(data, variateDatasList, existingData));
                    }
                    // Returning skips the message, which applies only to unusable data.
                    return;
                case ConstMembers.DataType.Frequency:
                    //度数
                    if (this.UsesFrequency && existingData.FrequencyData != null)
                    {
                        showRegistration(data => new FrequencyDataRegistrationWindow(data, existingData.FrequencyData.FrequencyDatas, existingData));
                        return;
                    }
                    break;
                case ConstMembers.DataType.RelativeFrequency:
                    //相対度数
                    if (this.UsesRelativeFrequency && existingData.FrequencyData != null)
                    {
                        showRegistration(data => new RelativeFrequencyDataRegistrationWindow(data, existingData.FrequencyData.FrequencyDatas, existingData));
                        return;
                    }
                    break;
            }
            // Reached for an unhandled data type or for a handled case whose condition failed,
            // such as Statsdata with zero variates.
            MessageBoxEx.Show(this.owner, "選択した既存データは、このオブジェクトでは利用できません。", MessageBoxButton.OK, MessageBoxImage.Information);
        }

        /// <summary>
        /// チェックボタン
        /// </summary>
        private void buttonCheck_Click(object sender, RoutedEventArgs e)
        {
            // A successful check shows nothing; only a failure produces the warning.
            if (!this.createWindow.RequestCheck())
            {
                MessageBoxEx.Show(this.owner, "チェックでエラーが見つかりました。\n入力したデータを確認してください。", MessageBoxButton.OK, MessageBoxImage.Warning);
            }
        }

        /// <summary>
        /// OKボタン
        /// </summary>
        private void buttonOK_Click(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult on a window shown with ShowDialog closes it and makes
            // ShowDialog return true; WPF throws InvalidOperationException if the window was not
            // shown modally.
            this.owner.DialogResult = true;
        }

        /// <summary>
        /// ヘルプボタン
        /// </summary>
        private void buttonHelp_Click(object sender, RoutedEventArgs e)
        {
            // HelpID is assigned by each creation window's constructor.
            Help.ShowHelp(this.HelpID);
        }
        #endregion

        /// <summary>
        /// 登録画面を作成画面をオーナーとして表示し、登録された場合はその内容をオブジェクトデータとする。
        /// 登録画面はオブジェクトデータを直接書き換えるため複製を渡し、キャンセル時は元のままにする。
        /// </summary>
        /// <param name="createRegistration">複製したオブジェクトデータから登録画面を作成する処理</param>
        private void showRegistration(Func<StatisticsObjectBaseData, Window> createRegistration)
        {
            // The registration window edits this copy, so cancelling leaves the current object
            // data exactly as it was.
            StatisticsObjectBaseData data = this.createWindow.CopyData();
            Window registration = createRegistration(data);
            // With the creation window as owner, the modal registration window stays in front of
            // it.
            registration.Owner = this.owner;
            // ShowDialog returns bool?; only true counts, so false or null both keep the old data.
            if (registration.ShowDialog() == true)
            {
                // The copy goes through the interface setter, which casts it to the window's own
                // data type.
                this.createWindow.Data = data;
            }
        }
    }
}
