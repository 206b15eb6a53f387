/*
 * Centers a WPF window over a native owner window. It reads the owner's screen rectangle in
 * physical pixels, scales it into WPF's 1/96-inch units using the screen DPI, and places the
 * window manually by its Width and Height. It must run after Width and Height are fixed and before
 * the window is shown. A false result tells the caller to fall back to screen centering.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;

namespace Dorlania.CYTETEC.PrintCreator.Statistics
{
    /// <summary>
    /// Win32 API 呼び出しクラス
    /// </summary>
    public static class Win32Api
    {
        /// <summary>
        /// ウィンドウの矩形(スクリーン座標、物理ピクセル)
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct RECT
        {
            /// <summary>
            /// Field order must match the native RECT, because the struct is marshalled
            /// sequentially as GetWindowRect's out parameter.
            /// </summary>
            public int Left;
            public int Top;
            public int Right;
            public int Bottom;
        }

        /// <summary>GetDeviceCaps: 論理インチあたりの横ピクセル数</summary>
        private const int LOGPIXELSX = 88;
        /// <summary>GetDeviceCaps: 論理インチあたりの縦ピクセル数</summary>
        private const int LOGPIXELSY = 90;

        [DllImport("user32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        private static extern bool GetWindowRect(IntPtr hWnd, out RECT lpRect);

        [DllImport("user32.dll")]
        private static extern IntPtr GetDC(IntPtr hWnd);

        [DllImport("user32.dll")]
        private static extern int ReleaseDC(IntPtr hWnd, IntPtr hDC);

        [DllImport("gdi32.dll")]
        private static extern int GetDeviceCaps(IntPtr hdc, int nIndex);

        /// <summary>
        /// WPF ウィンドウをネイティブの親ウィンドウの中央に配置する。
        /// ShowDialog の前に呼び出すこと。ウィンドウの Width／Height が決まっている必要がある。
        /// </summary>
        /// <param name="hwndOwner">親ウィンドウハンドル</param>
        /// <param name="window">配置するウィンドウ</param>
        /// <returns>配置できた場合 true。できない場合 false (呼び出し側で画面中央に表示する)</returns>
        public static bool SetCenterPositionNativeOwner(IntPtr hwndOwner, Window window)
        {
            // A NaN Width or Height means the size is not fixed yet, so no top-left corner can be
            // computed from it.
            if (hwndOwner == IntPtr.Zero || window == null || double.IsNaN(window.Width) || double.IsNaN(window.Height))
            {
                return false;
            }
            try
            {
                RECT rect;
                if (!GetWindowRect(hwndOwner, out rect))
                {
                    return false;
                }
                //物理ピクセルを WPF の論理単位(1/96 インチ)に換算する
                int dpiX = 96;
                int dpiY = 96;
                // GetDC with a zero handle gives the whole screen's device context, which is
                // released right after reading; if it fails, the 96 defaults stand.
                IntPtr hdc = GetDC(IntPtr.Zero);
                if (hdc != IntPtr.Zero)
                {
                    dpiX = GetDeviceCaps(hdc, LOGPIXELSX);
                    dpiY = GetDeviceCaps(hdc, LOGPIXELSY);
                    ReleaseDC(IntPtr.Zero, hdc);
                }
                if (dpiX <= 0 || dpiY <= 0)
                {
                    return false;
                }
                // Example: at 144 DPI the scale is 96/144 ≈ 0.667, so an owner spanning pixels 0
                // to 1440 has its center (720) at 480 units, and a 400-wide window gets Left =
                // 280.
                double scaleX = 96.0 / dpiX;
                double scaleY = 96.0 / dpiY;
                // Manual start-up placement makes WPF keep these Left and Top values instead of
                // choosing its own position.
                window.WindowStartupLocation = WindowStartupLocation.Manual;
                window.Left = ((rect.Left + rect.Right) / 2.0) * scaleX - window.Width / 2;
                window.Top = ((rect.Top + rect.Bottom) / 2.0) * scaleY - window.Height / 2;
                return true;
            }
            catch (Exception ex) when (ex is DllNotFoundException || ex is EntryPointNotFoundException)
            {
                //Win32 API が無い環境
                return false;
            }
        }
    }
}
