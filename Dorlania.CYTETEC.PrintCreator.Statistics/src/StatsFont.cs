namespace Dorlania.CYTETEC.PrintCreator.Statistics
{
    /// <summary>
    /// 統計オブジェクトのフォント設定クラス
    /// </summary>
    public class StatsFont
    {
        /// <summary>
        /// フォント番号取得／設定
        /// </summary>
        public short FontNumber { get; set; }

        /// <summary>
        /// フォントサイズ取得／設定
        /// </summary>
        public float FontSize { get; set; }

        /// <summary>
        /// 太字フラグ取得／設定
        /// </summary>
        public bool FlgBold { get; set; }

        /// <summary>
        /// 斜体フラグ取得／設定
        /// </summary>
        public bool FlgItalic { get; set; }

        /// <summary>
        /// 下線フラグ取得／設定
        /// </summary>
        public bool FlgUnderline { get; set; }
    }

    /// <summary>
    /// フォントサイズの表示文字列と値の組
    /// </summary>
    public class FontSizePair
    {
        /// <summary>
        /// 表示文字列取得／設定
        /// </summary>
        public string DispSize { get; set; }

        /// <summary>
        /// フォントサイズ値取得／設定
        /// </summary>
        public float Value { get; set; }
    }
}
