/*
 * Relative frequency line plot creation window: it hosts the shared CreateWindowPanel and
 * implements ICreateWindow for a RelativeFrequencyLinePlotObjectData, so the panel can create,
 * copy, replace and check the data through the base type. Checks go to CheckCommand subscribers.
 */
using System;

namespace Dorlania.CYTETEC.PrintCreator.Statistics
{
    /// <summary>
    /// "相対度数折れ線" 作成画面 (CreateRelativeFrequencyLinePlotWindow.xaml の相互作用ロジック)
    /// </summary>
    public partial class CreateRelativeFrequencyLinePlotWindow : StatisticsBaseWindow, ICreateWindow
    {
        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public CreateRelativeFrequencyLinePlotWindow()
        {
            InitializeComponent();
            // Used by the panel's help button through Help.ShowHelp.
            this.panel.HelpID = ConstMembers.HelpID.RelativeFrequencyLinePlot;
        }

        /// <summary>
        /// オブジェクトデータ取得／設定 (null の場合は表示時に新規作成する)
        /// </summary>
        public RelativeFrequencyLinePlotObjectData ObjectData { get; set; }

        /// <summary>
        /// チェックボタン要求
        /// </summary>
        public event EventHandler<CheckCommandEventArgs<RelativeFrequencyLinePlotObjectData>> CheckCommand;

        StatisticsObjectBaseData ICreateWindow.Data
        {
            get { return this.ObjectData; }
            // The cast throws InvalidCastException for object data of any other type.
            set { this.ObjectData = (RelativeFrequencyLinePlotObjectData)value; }
        }

        StatisticsObjectBaseData ICreateWindow.NewData()
        {
            RelativeFrequencyLinePlotObjectData data = CreateWindowPanel.NewObjectData<RelativeFrequencyLinePlotObjectData>();
            // New data gets both default display settings and an empty RelativeFrequencyData, so
            // neither part is null before any registration window runs.
            data.DispData = new RelativeFrequencyLinePlotDisp();
            data.RelativeFrequencyData = new RelativeFrequencyData();
            return data;
        }

        StatisticsObjectBaseData ICreateWindow.CopyData()
        {
            // The panel edits this copy in a registration window and keeps it only if the window
            // returns true.
            return this.ObjectData.Clone();
        }

        bool ICreateWindow.RequestCheck()
        {
            return CreateWindowPanel.RaiseCheckCommand(this, this.ObjectData, this.CheckCommand);
        }
    }
}
