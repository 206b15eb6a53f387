// Stand-in for the PrintControls library's image and template selector dialogs: they show nothing, answer "cancelled", capture no screen and choose no default tile.
using System;

namespace Dorlania.CYTETEC.PrintCreator.PrintControls
{
    /// <summary>
    /// 画像選択画面（代替：画面は出さず、キャンセルを返す）
    /// </summary>
    public class ImageSelectorMain
    {
        /// <summary>
        /// 画像選択画面を表示する
        /// </summary>
        /// <param name="hwndOwner">オーナーウィンドウのハンドル</param>
        /// <returns>常に false（キャンセル）</returns>
        public bool? ShowImageSelectorDialog(IntPtr hwndOwner)
        {
            return false;
        }

        /// <summary>
        /// 画面の取り込みができるか（この代替は画面を取り込まない）
        /// </summary>
        /// <returns>常に false</returns>
        public bool CanCapture()
        {
            return false;
        }
    }

    /// <summary>
    /// テンプレート選択画面（代替：画面は出さず、キャンセルを返す）
    /// </summary>
    public class TemplateSelectorMain
    {
        /// <summary>
        /// テンプレート選択画面を表示する
        /// </summary>
        /// <param name="hwndOwner">オーナーウィンドウのハンドル</param>
        /// <returns>常に false（キャンセル）</returns>
        public bool? ShowTemplateSelectorDialog(IntPtr hwndOwner)
        {
            return false;
        }

        /// <summary>
        /// 既定のタイルを優先するか（画面で選ばれないので、いいえ）
        /// </summary>
        /// <returns>常に false</returns>
        public bool PriorDefaultTile()
        {
            return false;
        }
    }
}
