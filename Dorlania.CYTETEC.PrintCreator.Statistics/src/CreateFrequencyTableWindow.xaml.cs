/*
 * Frequency table creation window: it hosts the shared CreateWindowPanel and implements
 * ICreateWindow over a FrequencyTableObjectData, letting the panel create, copy, replace and check
 * that data through the base type. It raises checks through its CheckCommand event.
 */
using System;

namespace Dorlania.CYTETEC.PrintCreator.Statistics
{
    /// <summary>
    /// "度数分布表" 作成画面 (CreateFrequencyTableWindow.xaml の相互作用ロジック)
    /// </summary>
    public partial class CreateFrequencyTableWindow : StatisticsBaseWindow, ICreateWindow
    {
        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public CreateFrequencyTableWindow()
        {
            InitializeComponent();
            // Stored on the panel and used only when the panel's help button calls Help.ShowHelp.
            this.panel.HelpID = ConstMembers.HelpID.FrequencyTable;
        }

        /// <summary>
        /// オブジェクトデータ取得／設定 (null の場合は表示時に新規作成する)
        /// </summary>
        public FrequencyTableObjectData ObjectData { get; set; }

        /// <summary>
        /// チェックボタン要求
        /// </summary>
        public event EventHandler<CheckCommandEventArgs<FrequencyTableObjectData>> CheckCommand;

        StatisticsObjectBaseData ICreateWindow.Data
        {
            get { return this.ObjectData; }
            // The setter casts, so only a FrequencyTableObjectData (or null) can be assigned
            // without an InvalidCastException.
            set { this.ObjectData = (FrequencyTableObjectData)value; }
        }

        StatisticsObjectBaseData ICreateWindow.NewData()
        {
            FrequencyTableObjectData data = CreateWindowPanel.NewObjectData<FrequencyTableObjectData>();
            // Default FrequencyTableDisp settings are attached to data whose StatsDatas list
            // NewObjectData has already emptied.
            data.DispData = new FrequencyTableDisp();
            return data;
        }

        StatisticsObjectBaseData ICreateWindow.CopyData()
        {
            return this.ObjectData.Clone();
        }

        bool ICreateWindow.RequestCheck()
        {
            // The result is the Successed value the CheckCommand handlers leave in the event args;
            // with no subscriber, the args are returned untouched.
            return CreateWindowPanel.RaiseCheckCommand(this, this.ObjectData, this.CheckCommand);
        }
    }
}
