namespace Dorlania.CYTETEC.PrintCreator.Statistics
{
    /// <summary>
    /// 相対度数の列合計(検算結果)表示用クラス
    /// </summary>
    public class TotalData
    {
        /// <summary>
        /// 引数ありコンストラクタ
        /// </summary>
        /// <param name="total">合計値</param>
        /// <param name="frequenciesName">度数列名</param>
        /// <param name="validate">検算結果(ValidationStatus の値)</param>
        public TotalData(double total, string frequenciesName, string validate)
        {
            Total = total;
            FrequenciesName = frequenciesName;
            Validate = validate;
        }

        /// <summary>合計値</summary>
        public double Total { get; set; }
        /// <summary>度数列名</summary>
        public string FrequenciesName { get; set; }
        /// <summary>検算結果(ValidationStatus の値)</summary>
        public string Validate { get; set; }
    }
}
