/*
 * A named statistics data set: one VariateLabels group shared by a list of VariateDatas groups.
 * The default constructor starts with an empty name and new empty label and data objects. The
 * other constructor stores the given references as they are, null included. GetSingleVariateDatas
 * pairs the labels with each data group.
 */
using System.Collections.Generic;

namespace Dorlania.CYTETEC.PrintCreator.Statistics
{
    /// <summary>
    /// 統計データクラス
    /// </summary>
    public class StatsData
    {
        private string statsDataName;
        private VariateLabels statsVariateLabels;
        private List<VariateDatas> statsVariateDatas;

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public StatsData()
        {
            this.statsDataName = "";
            this.statsVariateLabels = new VariateLabels();
            this.statsVariateDatas = new List<VariateDatas>();
        }

        /// <summary>
        /// 引数ありコンストラクタ
        /// </summary>
        /// <param name="name">統計データ名</param>
        /// <param name="label">変量ラベルグループクラス</param>
        /// <param name="list">変量データグループクラスのリスト</param>
        public StatsData(string name, VariateLabels label, List<VariateDatas> list)
        {
            this.statsDataName = name;
            this.statsVariateLabels = label;
            this.statsVariateDatas = list;
        }

        /// <summary>
        /// 統計データ名取得／設定
        /// </summary>
        public string StatsDataName
        {
            get { return statsDataName; }
            set { statsDataName = value; }
        }

        /// <summary>
        /// 変量ラベルグループ取得／設定
        /// </summary>
        public VariateLabels StatsVariateLabels
        {
            get { return statsVariateLabels; }
            set { statsVariateLabels = value; }
        }

        /// <summary>
        /// 変量データグループ取得／設定
        /// </summary>
        public List<VariateDatas> StatsVariateDatas
        {
            get { return statsVariateDatas; }
            set { statsVariateDatas = value; }
        }

        /// <summary>
        /// 一変量データグループクラスのリスト取得
        /// </summary>
        /// <returns>一変量データグループクラスのリスト</returns>
        public List<SingleVariateDatas> GetSingleVariateDatas()
        {
            List<SingleVariateDatas> list = new List<SingleVariateDatas>();
            // Each SingleVariateDatas receives the same statsVariateLabels instance. A null
            // statsVariateDatas, which the constructor or setter allows, throws here.
            foreach (VariateDatas datas in statsVariateDatas)
            {
                list.Add(new SingleVariateDatas(statsVariateLabels, datas));
            }
            // An empty data list yields null rather than an empty list, so callers must check for
            // null.
            if (list.Count == 0)
                return null;
            return list;
        }
    }
}
