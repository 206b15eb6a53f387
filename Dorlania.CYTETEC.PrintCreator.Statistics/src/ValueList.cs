/*
 * Holds statistics already turned into display strings: one ValueList per column, with counts,
 * spread, quartiles, outliers, variance and sum, plus per-class frequency and relative frequency
 * lists, and one ValueList2Cols with the covariance and correlation of a column pair. Both types
 * are plain property bags with no logic, so the formatting and rules behind each value belong to
 * whoever fills them.
 */
using System.Collections.Generic;

namespace Dorlania.CYTETEC.PrintCreator.Statistics
{
    /// <summary>
    /// 一列の統計量計算結果クラス(値は表示用文字列)
    /// </summary>
    public class ValueList
    {
        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public ValueList()
        {
            // Both lists start empty rather than null, so a caller can Add values in class order
            // right away; index i of Frequence and of RelativeFrequence refers to the same class.
            Frequence = new List<int>();
            RelativeFrequence = new List<double>();
        }

        /// <summary>データの大きさ</summary>
        public string Magnitude { get; set; }
        /// <summary>範囲</summary>
        public string Range { get; set; }
        /// <summary>平均値</summary>
        public string MeanValue { get; set; }
        /// <summary>中央値</summary>
        public string MedianValue { get; set; }
        /// <summary>最頻値</summary>
        public string ModeValue { get; set; }
        /// <summary>最大値</summary>
        public string MaximumValue { get; set; }
        /// <summary>最小値</summary>
        public string MinimumValue { get; set; }
        /// <summary>第1四分位数</summary>
        public string Q1 { get; set; }
        /// <summary>第2四分位数</summary>
        public string Q2 { get; set; }
        /// <summary>第3四分位数</summary>
        public string Q3 { get; set; }
        /// <summary>四分位範囲</summary>
        public string InterquartileRange { get; set; }
        /// <summary>四分位偏差</summary>
        public string InterquartileDistance { get; set; }
        /// <summary>外れ値</summary>
        public string Outliers { get; set; }
        /// <summary>分散</summary>
        public string Variance { get; set; }
        /// <summary>標準偏差</summary>
        public string StandardDeviation { get; set; }
        /// <summary>合計</summary>
        public string Summation { get; set; }
        /// <summary>度数(階級の順)</summary>
        public List<int> Frequence { get; set; }
        /// <summary>相対度数(階級の順)</summary>
        public List<double> RelativeFrequence { get; set; }
    }

    /// <summary>
    /// 二列の統計量計算結果クラス
    /// </summary>
    public class ValueList2Cols
    {
        /// <summary>共分散</summary>
        public string Covariance { get; set; }
        /// <summary>相関係数</summary>
        public string CorrelationCoefficient { get; set; }
    }
}
