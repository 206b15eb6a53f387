using System.Collections.Generic;

namespace Dorlania.CYTETEC.PrintCreator.Statistics
{
    /// <summary>
    /// 階級データクラス(階級一つ)
    /// </summary>
    public class ClassData
    {
        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public ClassData()
        {
        }

        /// <summary>
        /// 引数ありコンストラクタ
        /// </summary>
        /// <param name="start">階級の始まり</param>
        /// <param name="end">階級の終わり(離散値では始まりと同じ)</param>
        public ClassData(double start, double end)
        {
            ClassDataStart = start;
            ClassDataEnd = end;
        }

        /// <summary>
        /// 階級の始まり取得／設定
        /// </summary>
        public double ClassDataStart { get; set; }

        /// <summary>
        /// 階級の終わり取得／設定
        /// </summary>
        public double ClassDataEnd { get; set; }
    }

    /// <summary>
    /// 階級データグループクラス
    /// </summary>
    public class ClassDatas
    {
        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public ClassDatas()
        {
            ClassDataList = new List<ClassData>();
        }

        /// <summary>
        /// 階級のリスト取得／設定
        /// </summary>
        public List<ClassData> ClassDataList { get; set; }
    }

    /// <summary>
    /// 階級設定クラス(画面で入力された文字列)
    /// </summary>
    public class ClassSettings
    {
        /// <summary>
        /// 最小値取得／設定
        /// </summary>
        public string ClassMinVal { get; set; }

        /// <summary>
        /// 最大値取得／設定
        /// </summary>
        public string ClassMaxVal { get; set; }

        /// <summary>
        /// 階級の幅取得／設定
        /// </summary>
        public string ClassRange { get; set; }

        /// <summary>
        /// 離散値フラグ取得／設定
        /// </summary>
        public bool FlgDiscrete { get; set; }
    }
}
