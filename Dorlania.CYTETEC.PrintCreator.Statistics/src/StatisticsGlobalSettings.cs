/*
 * Settings object handed to each creation window. It holds a new-object flag and a font-size list
 * that is not stored here but read from and written to the static CCFontSizListBox.FontSizeList.
 * Browsable(false) hides both from property grids.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;

namespace Dorlania.CYTETEC.PrintCreator.Statistics
{
    /// <summary>
    /// システムデフォルト設定(保存対象) 画面ごとの設定
    /// </summary>
    public class StatisticsGlobalSettings
    {
        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public StatisticsGlobalSettings()
        {
        }

        /// <summary>
        /// 新規作成フラグ取得／設定
        /// </summary>
        [Browsable(false)]
        public bool IsNew { get; set; }

        /// <summary>
        /// フォントサイズ参照リスト
        /// ※ CCFontSizListBox内のフォントサイズリストを参照
        /// </summary>
        [Browsable(false)]
        public List<FontSizePair> FontSizeList
        {
            // Every instance reads the same static list, and setting it through any instance
            // replaces it for all of them.
            get { return CustomControls.CCFontSizListBox.FontSizeList; }
            set { CustomControls.CCFontSizListBox.FontSizeList = value; }
        }
    }
}
