using System.Collections.Generic;

namespace Dorlania.CYTETEC.PrintCreator.Statistics
{
    /// <summary>
    /// 既存データの階級設定クラス
    /// ※ データのみの場合は各値が double.MaxValue (階級設定なし)
    /// </summary>
    public class ExistingClassData
    {
        /// <summary>
        /// 最小値取得／設定
        /// </summary>
        public double ClassMinVal { get; set; }

        /// <summary>
        /// 最大値取得／設定
        /// </summary>
        public double ClassMaxVal { get; set; }

        /// <summary>
        /// 階級の幅取得／設定
        /// </summary>
        public double ClassRange { get; set; }

        /// <summary>
        /// 離散値フラグ取得／設定
        /// </summary>
        public bool Discrete { get; set; }
    }

    /// <summary>
    /// 既存データクラス(再利用する既存集合)
    /// </summary>
    public class ExistingData
    {
        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public ExistingData()
        {
            ExistClassData = new ExistingClassData();
        }

        /// <summary>
        /// データ種別取得／設定(ConstMembers.DataType の値)
        /// </summary>
        public int DataType { get; set; }

        /// <summary>
        /// 階級設定取得／設定
        /// </summary>
        public ExistingClassData ExistClassData { get; set; }

        /// <summary>
        /// オブジェクト名取得／設定
        /// </summary>
        public string ObjectName { get; set; }

        /// <summary>
        /// 再利用する数値データ取得／設定(既存オブジェクトの StatsDatas)
        /// </summary>
        public List<StatsData> StatsDatas { get; set; }

        /// <summary>
        /// 再利用する度数データ取得／設定(既存オブジェクトの FrequencyData)
        /// </summary>
        public FrequencyData FrequencyData { get; set; }
    }

    /// <summary>
    /// 既存データのリスト
    /// </summary>
    public class ExistingDataList : List<ExistingData>
    {
    }
}
