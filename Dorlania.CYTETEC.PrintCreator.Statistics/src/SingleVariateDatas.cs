namespace Dorlania.CYTETEC.PrintCreator.Statistics
{
    /// <summary>
    /// 一変量データグループクラス(変量ラベルと一変量のデータの組)
    /// </summary>
    public class SingleVariateDatas
    {
        /// <summary>
        /// 引数ありコンストラクタ
        /// </summary>
        /// <param name="labels">変量ラベルグループクラス</param>
        /// <param name="datas">変量データグループクラス</param>
        public SingleVariateDatas(VariateLabels labels, VariateDatas datas)
        {
            StatsVariateLabels = labels;
            StatsVariateDatas = datas;
        }

        /// <summary>
        /// 変量ラベルグループ取得
        /// </summary>
        public VariateLabels StatsVariateLabels { get; private set; }

        /// <summary>
        /// 変量データグループ取得
        /// </summary>
        public VariateDatas StatsVariateDatas { get; private set; }
    }
}
