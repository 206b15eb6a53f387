using System.Collections.Generic;

namespace Dorlania.CYTETEC.PrintCreator.Statistics.CustomControls
{
    /// <summary>
    /// フォントサイズ選択リスト
    /// ※ フォントサイズリストは全画面で共有する(StatisticsGlobalSettings.FontSizeList が参照)
    /// </summary>
    public class CCFontSizListBox
    {
        /// <summary>
        /// フォントサイズリスト取得／設定
        /// </summary>
        public static List<FontSizePair> FontSizeList { get; set; } = new List<FontSizePair>();
    }
}
