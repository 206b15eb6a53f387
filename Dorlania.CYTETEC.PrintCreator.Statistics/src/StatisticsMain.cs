/*
 * Shows the modal window for choosing which kind of statistics object to create, and remembers the
 * last confirmed choice in Type so the next call preselects it. Type changes only when the window
 * closes with OK.
 */
using System;

namespace Dorlania.CYTETEC.PrintCreator.Statistics
{
    /// <summary>
    /// 統計計算メイン (作成する統計オブジェクトの種類選択) クラス
    /// </summary>
    public class StatisticsMain
    {
        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public StatisticsMain()
        {
        }

        /// <summary>
        /// 選択された統計オブジェクトの種類 (ConstMembers.DisplayMode の値) 取得
        /// </summary>
        public int Type
        {
            get;
            private set;
        }

        /// <summary>
        /// ダイアログ表示
        /// </summary>
        /// <param name="owner">親ウィンドウハンドル</param>
        /// <returns>ダイアログ戻り値 (OKボタンの場合 true)</returns>
        public bool? ShowMainDialog(IntPtr owner)
        {
            // A new window is built on each call. A Type that matches no list entry makes the
            // window select its first item.
            var window = new StatisticsMainWindow();
            //Altキーが押されている時に画面が隠れないように設定
            window.ShowInTaskbar = false;
            //前回選択した種類を初期選択にする
            window.SelectedType = (ConstMembers.DisplayMode)this.Type;

            //親ウィンドウを設定
            new System.Windows.Interop.WindowInteropHelper(window).Owner = owner;

            //親ウィンドウの中央に表示
            if (!Win32Api.SetCenterPositionNativeOwner(owner, window))
            {
                // Used when centring on the native owner fails.
                window.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
            }

            // Blocks until the window closes. The result is true only when OK set DialogResult,
            // and false or null otherwise.
            var ret = window.ShowDialog();
            if (ret == true)
            {
                // Cancel or closing the window leaves the previous choice in place.
                this.Type = (int)window.SelectedType;
            }
            return ret;
        }
    }
}
