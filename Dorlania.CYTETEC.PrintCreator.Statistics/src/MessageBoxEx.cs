/*
 * Static wrappers around WPF MessageBox.Show that pass the application name from the project's
 * resources as the caption in every overload shown. Each overload forwards its arguments unchanged
 * to the MessageBox.Show overload with the same parameters plus that caption, and returns the
 * result of the user's choice. Overloads taking an owner Window pass it on; the others pass no
 * owner.
 */
using System.Windows;

namespace Dorlania.CYTETEC.PrintCreator.Statistics
{
    /// <summary>
    /// MessageBoxのラッパ。ウィンドウタイトルはアプリケーション名を使用
    /// </summary>
    public static class MessageBoxEx
    {
        /// <summary>
        /// ユーザーに警告メッセージを表示
        /// </summary>
        /// <param name="messageBoxText">表示するテキスト</param>
        /// <returns>結果</returns>
        public static MessageBoxResult Show(string messageBoxText)
        {
            // ListCreate reports its caught exception messages through this overload. It shows the
            // MessageBox defaults: an OK button and no icon.
            return MessageBox.Show(messageBoxText, Dorlania.CYTETEC.PrintCreator.Statistics.Properties.Resources.APPLICATION_NAME);
        }

        /// <summary>
        /// 指定されたオーナーウィンドウ上の中央にサスペンドモードのメッセージウィンドウを表示
        /// </summary>
        /// <param name="owner">親ウィンドウ</param>
        /// <param name="messageBoxText">表示するテキスト</param>
        /// <returns>結果</returns>
        public static MessageBoxResult Show(System.Windows.Window owner, string messageBoxText)
        {
            // Same as the text-only overload, with owner passed through so that the box belongs to
            // that window.
            return MessageBox.Show(owner, messageBoxText, Dorlania.CYTETEC.PrintCreator.Statistics.Properties.Resources.APPLICATION_NAME);
        }

        /// <summary>
        /// ユーザーに警告メッセージを表示
        /// </summary>
        /// <param name="messageBoxText">表示するテキスト</param>
        /// <param name="button">表示するボタン</param>
        /// <returns>結果</returns>
        public static MessageBoxResult Show(string messageBoxText, MessageBoxButton button)
        {
            // Callers compare the result with the values that match the chosen button set, for
            // example Yes or No for YesNo.
            return MessageBox.Show(messageBoxText, Dorlania.CYTETEC.PrintCreator.Statistics.Properties.Resources.APPLICATION_NAME, button);
        }

        /// <summary>
        /// ユーザーに警告メッセージを表示
        /// </summary>
        /// <param name="messageBoxText">表示するテキスト</param>
        /// <param name="icon">表示するアイコン</param>
        /// <returns>結果</returns>
        public static MessageBoxResult Show(string messageBoxText, MessageBoxImage icon)
        {
            // The button set is fixed to OK here; only the icon is chosen by the caller.
            return MessageBox.Show(messageBoxText, Dorlania.CYTETEC.PrintCreator.Statistics.Properties.Resources.APPLICATION_NAME, MessageBoxButton.OK, icon);
        }

        /// <summary>
        /// ユーザーに警告メッセージを表示
        /// </summary>
        /// <param name="messageBoxText">表示するテキスト</param>
        /// <param name="button">表示するボタン</param>
        /// <param name="icon">表示するアイコン</param>
        /// <returns>結果</returns>
        public static MessageBoxResult Show(string messageBoxText, MessageBoxButton button, MessageBoxImage icon)
        {
            // The caller chooses both the button set and the icon, and the default result is left
            // to MessageBox.
            return MessageBox.Show(messageBoxText, Dorlania.CYTETEC.PrintCreator.Statistics.Properties.Resources.APPLICATION_NAME, button, icon);
        }


        /// <summary>
        /// 指定されたオーナーウィンドウ上の中央にサスペンドモードのメッセージウィンドウを表示
        /// </summary>
        /// <param name="owner">親ウィンドウ</param>
        /// <param name="messageBoxText">表示するテキスト</param>
        /// <param name="button">表示するボタン</param>
        /// <returns>結果</returns>
        public static MessageBoxResult Show(System.Windows.Window owner, string messageBoxText, MessageBoxButton button)
        {
            // Owner-bound version of the button-only overload; the caption is still the resource
            // application name.
            return MessageBox.Show(owner, messageBoxText, Dorlania.CYTETEC.PrintCreator.Statistics.Properties.Resources.APPLICATION_NAME, button);
        }

        /// <summary>
        /// ユーザーに警告メッセージを表示
        /// </summary>
        /// <param name="messageBoxText">表示するテキスト</param>
        /// <param name="button">表示するボタン</param>
        /// <param name="icon">表示するアイコン</param>
        /// <param name="defaultResult">デフォルトの結果。ユーザーが何も入力しなかった場合に使われる</param>
        /// <returns>結果</returns>
        public static MessageBoxResult Show(string messageBoxText, MessageBoxButton button, MessageBoxImage icon, MessageBoxResult defaultResult)
        {
            // Adds the default result to the button-and-icon overload.
            return MessageBox.Show(messageBoxText, Dorlania.CYTETEC.PrintCreator.Statistics.Properties.Resources.APPLICATION_NAME, button, icon, defaultResult);
        }

        /// <summary>
        /// 指定されたオーナーウィンドウ上の中央にサスペンドモードのメッセージウィンドウを表示
        /// </summary>
        /// <param name="owner">親ウィンドウ</param>
        /// <param name="messageBoxText">表示するテキスト</param>
        /// <param name="button">表示するボタン</param>
        /// <param name="icon">表示するアイコン</param>
        /// <returns>結果</returns>
        public static MessageBoxResult Show(System.Windows.Window owner, string messageBoxText, MessageBoxButton button, MessageBoxImage icon)
        {
            // Owner-bound version of the button-and-icon overload.
            return MessageBox.Show(owner, messageBoxText, Dorlania.CYTETEC.PrintCreator.Statistics.Properties.Resources.APPLICATION_NAME, button, icon);
        }

        /// <summary>
        /// ユーザーに警告メッセージを表示
        /// </summary>
        /// <param name="messageBoxText">表示するテキスト</param>
        /// <param name="button">表示するボタン</param>
        /// <param name="icon">表示するアイコン</param>
        /// <param name="defaultResult">デフォルトの結果。ユーザーが何も入力しなかった場合に使われる</param>
        /// <param name="options">表示オプション</param>
        /// <returns>結果</returns>
        public static MessageBoxResult Show(string messageBoxText, MessageBoxButton button, MessageBoxImage icon, MessageBoxResult defaultResult, MessageBoxOptions options)
        {
            // Adds MessageBoxOptions to the default-result overload. These options are passed
            // straight through to MessageBox.
            return MessageBox.Show(messageBoxText, Dorlania.CYTETEC.PrintCreator.Statistics.Properties.Resources.APPLICATION_NAME, button, icon, defaultResult, options);
        }


        /// <summary>
        /// 指定されたオーナーウィンドウ上の中央にサスペンドモードのメッセージウィンドウを表示
        /// </summary>
        /// <param name="owner">親ウィンドウ</param>
        /// <param name="messageBoxText">表示するテキスト</param>
        /// <param name="button">表示するボタン</param>
        /// <param name="icon">表示するアイコン</param>
        /// <param name="defaultResult">デフォルトの結果。ユーザーが何も入力しなかった場合に使われる</param>
        /// <returns>結果</returns>
        public static MessageBoxResult Show(System.Windows.Window owner, string messageBoxText, MessageBoxButton button, MessageBoxImage icon, MessageBoxResult defaultResult)
        {
            // Owner-bound version of the default-result overload.
            return MessageBox.Show(owner, messageBoxText, Dorlania.CYTETEC.PrintCreator.Statistics.Properties.Resources.APPLICATION_NAME, button, icon, defaultResult);
        }


        /// <summary>
        /// 指定されたオーナーウィンドウ上の中央にサスペンドモードのメッセージウィンドウを表示
        /// </summary>
        /// <param name="owner">親ウィンドウ</param>
        /// <param name="messageBoxText">表示するテキスト</param>
        /// <param name="button">表示するボタン</param>
        /// <param name="icon">表示するアイコン</param>
        /// <param name="defaultResult">デフォルトの結果。ユーザーが何も入力しなかった場合に使われる</param>
        /// <param name="options">表示オプション</param>
        /// <returns>結果</returns>
        public static MessageBoxResult Show(System.Windows.Window owner, string messageBoxText, MessageBoxButton button, MessageBoxImage icon, MessageBoxResult defaultResult, MessageBoxOptions options)
        {
            // Owner-bound form with every parameter, passing owner, buttons, icon, default result
            // and options straight through.
            return MessageBox.Show(owner, messageBoxText, Dorlania.CYTETEC.PrintCreator.Statistics.Properties.Resources.APPLICATION_NAME, button, icon, defaultResult, options);
        }
    }
}
