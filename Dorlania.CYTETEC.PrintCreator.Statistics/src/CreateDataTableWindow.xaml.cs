/*
 * Data table creation window: it hosts the shared CreateWindowPanel and implements ICreateWindow,
 * so the panel can create, copy, replace and check a DataTableObjectData through the base type.
 * Check requests are raised as the CheckCommand event for the host to handle.
 */
using System;

namespace Dorlania.CYTETEC.PrintCreator.Statistics
{
    /// <summary>
    /// "データテーブル" 作成画面 (CreateDataTableWindow.xaml の相互作用ロジック)
    /// </summary>
    public partial class CreateDataTableWindow : StatisticsBaseWindow, ICreateWindow
    {
        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public CreateDataTableWindow()
        {
            InitializeComponent();
            // Each creation window sets its own help ID; the panel only forwards it to
            // Help.ShowHelp.
            this.panel.HelpID = ConstMembers.HelpID.DataTable;
        }

        /// <summary>
        /// オブジェクトデータ取得／設定 (null の場合は表示時に新規作成する)
        /// </summary>
        public DataTableObjectData ObjectData { get; set; }

        /// <summary>
        /// チェックボタン要求
        /// </summary>
        public event EventHandler<CheckCommandEventArgs<DataTableObjectData>> CheckCommand;

        StatisticsObjectBaseData ICreateWindow.Data
        {
            get { return this.ObjectData; }
            // Assigning any other object data type throws InvalidCastException at this cast.
            set { this.ObjectData = (DataTableObjectData)value; }
        }

        StatisticsObjectBaseData ICreateWindow.NewData()
        {
            DataTableObjectData data = CreateWindowPanel.NewObjectData<DataTableObjectData>();
            // A fresh DataDisp gives new data default table settings with empty per-column arrays;
            // numeric data stays the empty list from NewObjectData.
            data.DispData = new DataDisp();
            return data;
        }

        StatisticsObjectBaseData ICreateWindow.CopyData()
        {
            // The panel copies before opening a registration window, so the registration window
            // edits this clone, not ObjectData.
            return this.ObjectData.Clone();
        }

        bool ICreateWindow.RequestCheck()
        {
            return CreateWindowPanel.RaiseCheckCommand(this, this.ObjectData, this.CheckCommand);
        }
    }
}
