using System.Collections.Generic;

namespace Dorlania.CYTETEC.PrintCreator.Statistics
{
    /// <summary>
    /// 度数データクラス(度数列すべて)
    /// </summary>
    public class FrequencyData
    {
        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public FrequencyData()
        {
            FrequencyDatas = new List<Frequencies>();
        }

        /// <summary>
        /// 度数データ名取得／設定
        /// </summary>
        public string FrequencyDataName { get; set; }

        /// <summary>
        /// 度数列のリスト取得／設定
        /// </summary>
        public List<Frequencies> FrequencyDatas { get; set; }
    }

    /// <summary>
    /// 度数列クラス(度数一列)
    /// </summary>
    public class Frequencies
    {
        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public Frequencies()
        {
            FrequenciesDatas = new List<Frequency>();
        }

        /// <summary>
        /// 度数列名取得／設定
        /// </summary>
        public string FrequenciesName { get; set; }

        /// <summary>
        /// 度数のリスト取得／設定(階級の順)
        /// </summary>
        public List<Frequency> FrequenciesDatas { get; set; }
    }

    /// <summary>
    /// 度数クラス(度数一つ)
    /// </summary>
    public class Frequency
    {
        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public Frequency()
        {
        }

        /// <summary>
        /// 引数ありコンストラクタ
        /// </summary>
        /// <param name="frequenciesData">度数</param>
        public Frequency(int frequenciesData)
        {
            FrequenciesData = frequenciesData;
        }

        /// <summary>
        /// 度数取得／設定
        /// </summary>
        public int FrequenciesData { get; set; }
    }
}
