/*
 * Histogram creation window: it hosts the shared CreateWindowPanel and implements ICreateWindow
 * for a HistogramObjectData, so the panel can create, copy, replace and check the data through the
 * base type. Checks are passed to CheckCommand subscribers.
 */
using System;

namespace Dorlania.CYTETEC.PrintCreator.Statistics
{
    /// <summary>
    /// "ヒストグラム" 作成画面 (CreateHistogramWindow.xaml の相互作用ロジック)
    /// </summary>
    public partial class CreateHistogramWindow : StatisticsBaseWindow, ICreateWindow
    {
        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public CreateHistogramWindow()
        {
            InitializeComponent();
            // The panel hands this ID to Help.ShowHelp from its help button.
            this.panel.HelpID = ConstMembers.HelpID.Histogram;
        }

        /// <summary>
        /// オブジェクトデータ取得／設定 (null の場合は表示時に新規作成する)
        /// </summary>
        public HistogramObjectData ObjectData { get; set; }

        /// <summary>
        /// チェックボタン要求
        /// </summary>
        public event EventHandler<CheckCommandEventArgs<HistogramObjectData>> CheckCommand;

        StatisticsObjectBaseData ICreateWindow.Data
        {
            get { return this.ObjectData; }
            // Any other object data type fails this cast with InvalidCastException.
            set { this.ObjectData = (HistogramObjectData)value; }
        }

        StatisticsObjectBaseData ICreateWindow.NewData()
        {
            HistogramObjectData data = CreateWindowPanel.NewObjectData<HistogramObjectData>();
            // Unlike the other creation windows, the histogram keeps its display settings in
            // HistogramDispData, so that property is the one filled here.
            data.HistogramDispData = new HistogramDisp();
            return data;
        }

        StatisticsObjectBaseData ICreateWindow.CopyData()
        {
            // ObjectData has been set by the panel's Loaded handler before the panel calls this.
            return this.ObjectData.Clone();
        }

        bool ICreateWindow.RequestCheck()
        {
            return CreateWindowPanel.RaiseCheckCommand(this, this.ObjectData, this.CheckCommand);
        }
    }
}
