/*
 * Runs the frequency-table creation window as a modal dialog whose owner is a native window
 * handle. ShowDialog creates the window anew and initialises it through the base class with the
 * shared data, settings and calculation events. It then supplies ObjectData and routes the
 * window's CheckCommand to this class's event before showing the window centred on the owner. On a
 * true result ObjectData is swapped for the window's data. Any other result keeps the previous
 * object, which callers read after the call returns.
 */
#region #USING
using System;
#endregion #USING

namespace Dorlania.CYTETEC.PrintCreator.Statistics
{
    /// <summary>
    /// "度数分布表" 作成画面メインクラス
    /// </summary>
    public class FrequencyTableMain : StatisticsMainBase
    {
        /// <summary>
        /// 作成ウインドウ
        /// </summary>
        private CreateFrequencyTableWindow window;

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public FrequencyTableMain()
        {
        }

        /// <summary>
        /// ダイアログ表示
        /// </summary>
        /// <param name="hwndOwner">親ウィンドウハンドル</param>
        /// <returns>ダイアログ戻り値</returns>
        public bool? ShowDialog(IntPtr hwndOwner)
        {
            this.window = new CreateFrequencyTableWindow();

            //基底クラスの初期化処理
            InitializeWindow(this.window);

            //オブジェクトデータを設定
            this.window.ObjectData = this.ObjectData;

            // Must be attached before the blocking ShowDialog so that check requests made while
            // the dialog is open are passed on. With no subscriber to this class's CheckCommand,
            // they are dropped.
            this.window.CheckCommand += new EventHandler<CheckCommandEventArgs<FrequencyTableObjectData>>(window_CheckCommand);

            //親ウィンドウを設定
            var hwndHelper = new System.Windows.Interop.WindowInteropHelper(this.window);
            // The owner is a raw HWND, so it is set through WindowInteropHelper rather than
            // Window.Owner, which takes a WPF Window.
            hwndHelper.Owner = hwndOwner;

            //親ウィンドウの中央に表示
            if (!Win32Api.SetCenterPositionNativeOwner(hwndOwner, this.window))
            {
                // Screen-centre placement when the native centring call returns false.
                this.window.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
            }

            var ret = this.window.ShowDialog();

            //戻り値が true （OKボタンの場合）は、
            //呼び出し側がオブジェクトデータを参照できるようにデータを更新する。
            //戻り値が true 以外は更新しないので、呼び出し側は
            //データ生成前の内容のままになる。
            if (ret == true)
            {
                this.ObjectData = this.window.ObjectData;
            }

            return ret;
        }

        /// <summary>
        /// オブジェクトデータ取得／設定
        /// </summary>
        public FrequencyTableObjectData ObjectData
        {
            get;
            set;
        }

        #region #EVENT     チェックボタン要求
        /// <summary>
        /// チェックボタン要求
        /// </summary>
        public event EventHandler<CheckCommandEventArgs<FrequencyTableObjectData>> CheckCommand;
        /// <summary>
        /// CheckCommand呼び出し。別スレッドから呼び出される可能性を考慮する。
        /// </summary>
        private void window_CheckCommand(object sender, CheckCommandEventArgs<FrequencyTableObjectData> e)
        {
            if (this.CheckCommand != null)
            {
                this.CheckCommand(sender, e);
            }
        }

        #endregion
    }
}
