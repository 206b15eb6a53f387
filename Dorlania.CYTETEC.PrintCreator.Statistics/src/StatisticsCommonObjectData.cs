namespace Dorlania.CYTETEC.PrintCreator.Statistics
{
    /// <summary>
    /// 統計オブジェクト作成データの共通基底クラス
    /// </summary>
    public class StatisticsCommonObjectData : StatisticsObjectBaseData
    {
        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public StatisticsCommonObjectData()
        {
        }

        /// <summary>
        /// コマンド名取得／設定
        /// </summary>
        public string CmdName { get; set; }
    }
}
