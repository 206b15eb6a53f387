/*
 * Box plot creation window: it hosts the shared CreateWindowPanel (the panel field) and implements
 * ICreateWindow, so the panel can create, copy, replace and check a BoxPlotObjectData without
 * knowing its type. Check requests go out to whoever subscribes to CheckCommand.
 */
using System;

namespace Dorlania.CYTETEC.PrintCreator.Statistics
{
    /// <summary>
    /// "箱ひげ図" 作成画面 (CreateBoxPlotWindow.xaml の相互作用ロジック)
    /// </summary>
    public partial class CreateBoxPlotWindow : StatisticsBaseWindow, ICreateWindow
    {
        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public CreateBoxPlotWindow()
        {
            InitializeComponent();
            // The panel passes this ID to Help.ShowHelp when its help button is clicked.
            this.panel.HelpID = ConstMembers.HelpID.BoxPlot;
        }

        /// <summary>
        /// オブジェクトデータ取得／設定 (null の場合は表示時に新規作成する)
        /// </summary>
        public BoxPlotObjectData ObjectData { get; set; }

        /// <summary>
        /// チェックボタン要求
        /// </summary>
        public event EventHandler<CheckCommandEventArgs<BoxPlotObjectData>> CheckCommand;

        StatisticsObjectBaseData ICreateWindow.Data
        {
            get { return this.ObjectData; }
            // The cast throws InvalidCastException if object data of any other type is assigned.
            set { this.ObjectData = (BoxPlotObjectData)value; }
        }

        StatisticsObjectBaseData ICreateWindow.NewData()
        {
            BoxPlotObjectData data = CreateWindowPanel.NewObjectData<BoxPlotObjectData>();
            // Default box plot display settings are attached, so the new data has display settings
            // but, per NewObjectData, an empty StatsDatas list.
            data.DispData = new BoxPlotDisp();
            return data;
        }

        StatisticsObjectBaseData ICreateWindow.CopyData()
        {
            // Called by the panel only after its Loaded handler has made sure ObjectData is not
            // null.
            return this.ObjectData.Clone();
        }

        bool ICreateWindow.RequestCheck()
        {
            return CreateWindowPanel.RaiseCheckCommand(this, this.ObjectData, this.CheckCommand);
        }
    }
}
