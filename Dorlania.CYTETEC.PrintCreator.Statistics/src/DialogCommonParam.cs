namespace Dorlania.CYTETEC.PrintCreator.Statistics
{
    /// <summary>
    /// 統計量計算の共通パラメータクラス
    /// </summary>
    public class DialogCommonParam
    {
        /// <summary>
        /// 計算方法の種別
        /// </summary>
        public enum CalcValueType
        {
            /// <summary>中心値(学習指導要領)</summary>
            CurriculumGuidLines
        }

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public DialogCommonParam()
        {
        }

        /// <summary>
        /// 小数点以下の桁数取得／設定
        /// </summary>
        public int DecimalDigit { get; set; }

        /// <summary>
        /// 計算方法取得／設定
        /// </summary>
        public CalcValueType CalcType { get; set; }

        /// <summary>
        /// 階級設定取得／設定
        /// </summary>
        public ExistingClassData ClassData { get; set; }

        /// <summary>
        /// 階級データグループ取得／設定(度数入力時)
        /// </summary>
        public ClassDatas ClassDatas { get; set; }

        /// <summary>
        /// 変量データグループ取得／設定(データ入力時)
        /// </summary>
        public VariateDatas VariateDatas { get; set; }

        /// <summary>
        /// 度数列取得／設定(度数入力時)
        /// </summary>
        public Frequencies Frequencies { get; set; }
    }
}
