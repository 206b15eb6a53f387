/*
 * Code-behind of the type-selection window. Each list item's Tag holds the name of a DisplayMode
 * member, SelectedType converts between the selected item and the enum, and OK closes the dialog
 * only when something is selected.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Dorlania.CYTETEC.PrintCreator.Statistics
{
    /// <summary>
    /// StatisticsMainWindow.xaml の相互作用ロジック (統計オブジェクトの種類選択画面)
    /// </summary>
    public partial class StatisticsMainWindow : Window
    {
        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public StatisticsMainWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 選択された種類取得／設定 (一覧に無い種類を設定すると先頭を選択する)
        /// </summary>
        public ConstMembers.DisplayMode SelectedType
        {
            get
            {
                var item = this.listBoxType.SelectedItem as ListBoxItem;
                if (item == null)
                {
                    return ConstMembers.DisplayMode.None;
                }
                // Enum.Parse throws unless the Tag is exactly a DisplayMode member name.
                return (ConstMembers.DisplayMode)Enum.Parse(typeof(ConstMembers.DisplayMode), (string)item.Tag);
            }
            set
            {
                // Matches by comparing each Tag with the enum value's name text. With no match,
                // the first item is selected.
                this.listBoxType.SelectedItem = this.listBoxType.Items.Cast<ListBoxItem>()
                    .FirstOrDefault(item => (string)item.Tag == value.ToString()) ?? this.listBoxType.Items[0];
            }
        }

        /// <summary>
        /// OKボタン
        /// </summary>
        private void buttonOK_Click(object sender, RoutedEventArgs e)
        {
            // With no selection, OK does nothing and the window stays open.
            if (this.SelectedType != ConstMembers.DisplayMode.None)
            {
                // Setting DialogResult closes the modal window and makes ShowDialog return true.
                this.DialogResult = true;
            }
        }

        /// <summary>
        /// ヘルプボタン
        /// </summary>
        private void buttonHelp_Click(object sender, RoutedEventArgs e)
        {
            Help.ShowHelp(ConstMembers.HelpID.StatisticsMain);
        }
    }
}
