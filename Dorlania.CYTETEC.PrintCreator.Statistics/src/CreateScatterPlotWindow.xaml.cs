/*
 * Scatter plot creation window: it hosts the shared CreateWindowPanel and implements ICreateWindow
 * for a ScatterPlotObjectData, letting the panel create, copy, replace and check that data through
 * the base type. Checks are raised as the CheckCommand event.
 */
using System;

namespace Dorlania.CYTETEC.PrintCreator.Statistics
{
    /// <summary>
    /// "散布図" 作成画面 (CreateScatterPlotWindow.xaml の相互作用ロジック)
    /// </summary>
    public partial class CreateScatterPlotWindow : StatisticsBaseWindow, ICreateWindow
    {
        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public CreateScatterPlotWindow()
        {
            InitializeComponent();
            // The panel passes this ID to Help.ShowHelp when help is requested.
            this.panel.HelpID = ConstMembers.HelpID.ScatterPlot;
        }

        /// <summary>
        /// オブジェクトデータ取得／設定 (null の場合は表示時に新規作成する)
        /// </summary>
        public ScatterPlotObjectData ObjectData { get; set; }

        /// <summary>
        /// チェックボタン要求
        /// </summary>
        public event EventHandler<CheckCommandEventArgs<ScatterPlotObjectData>> CheckCommand;

        StatisticsObjectBaseData ICreateWindow.Data
        {
            get { return this.ObjectData; }
            // Assigning object data of another type throws InvalidCastException here.
            set { this.ObjectData = (ScatterPlotObjectData)value; }
        }

        StatisticsObjectBaseData ICreateWindow.NewData()
        {
            ScatterPlotObjectData data = CreateWindowPanel.NewObjectData<ScatterPlotObjectData>();
            // A default ScatterPlotDisp is attached; numeric data stays the empty list set by
            // NewObjectData.
            data.DispData = new ScatterPlotDisp();
            return data;
        }

        StatisticsObjectBaseData ICreateWindow.CopyData()
        {
            return this.ObjectData.Clone();
        }

        bool ICreateWindow.RequestCheck()
        {
            // Returns the Successed value left in the args by the CheckCommand handlers; it is
            // unchanged if nobody subscribes.
            return CreateWindowPanel.RaiseCheckCommand(this, this.ObjectData, this.CheckCommand);
        }
    }
}
