namespace Dorlania.CYTETEC.PrintCreator.Statistics
{
    /// <summary>
    /// 変量ラベルクラス(行見出し一つ)
    /// ※ ラベル文字列が等しければ等しいとみなす(ラベルリストの比較に使用)
    /// </summary>
    public class VariateLabel
    {
        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public VariateLabel()
        {
        }

        /// <summary>
        /// ラベル取得／設定
        /// </summary>
        public string Label { get; set; }

        /// <summary>
        /// コピーを作成して返す。
        /// </summary>
        /// <returns>コピー</returns>
        public VariateLabel Clone()
        {
            return (VariateLabel)this.MemberwiseClone();
        }

        /// <summary>
        /// ラベル文字列が等しいかを判定する。
        /// </summary>
        /// <param name="obj">比較対象</param>
        /// <returns>等しければ true</returns>
        public override bool Equals(object obj)
        {
            VariateLabel other = obj as VariateLabel;
            return other != null && string.Equals(Label, other.Label);
        }

        /// <summary>
        /// ラベル文字列のハッシュ値を返す。
        /// </summary>
        /// <returns>ハッシュ値</returns>
        public override int GetHashCode()
        {
            return Label == null ? 0 : Label.GetHashCode();
        }
    }
}
