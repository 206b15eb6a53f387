namespace Dorlania.CYTETEC.PrintCreator.Statistics
{
    /// <summary>
    /// 変量データクラス(数値一つ)
    /// </summary>
    public class VariateData
    {
        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public VariateData()
        {
        }

        /// <summary>
        /// データ値取得／設定
        /// </summary>
        public double Data { get; set; }

        /// <summary>
        /// コピーを作成して返す。
        /// </summary>
        /// <returns>コピー</returns>
        public VariateData Clone()
        {
            return (VariateData)this.MemberwiseClone();
        }
    }
}
