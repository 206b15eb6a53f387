/*
 * Number helpers for the statistics screens: one turns a double into plain display text without
 * exponent form, the other counts the digits before and after the decimal point of numeric text
 * and compares them with limits.
 */
using System;
using System.Linq;

namespace Dorlania.CYTETEC.PrintCreator.Statistics
{
    /// <summary>
    /// 統計画面の共通処理
    /// </summary>
    public static class StatisticsCommonMethod
    {
        /// <summary>
        /// 数値を画面表示用の文字列にする(指数表記なし、末尾の0なし。例: 0.25 → "0.25"、2.0 → "2")
        /// ※ 結果は decimal.Parse で読み戻せる。decimal に収まらない値(階級設定なしの double.MaxValue など)はそのまま文字列にする
        /// </summary>
        /// <param name="value">数値</param>
        /// <returns>表示文字列</returns>
        public static string formatFloatString(double value)
        {
            // decimal only reaches about 7.92e28, so larger magnitudes, NaN and infinities are not
            // converted and keep the double's round-trip text, such as "1.7976931348623157E+308"
            // for double.MaxValue.
            if (double.IsNaN(value) || double.IsInfinity(value) || Math.Abs(value) >= 7.9e28)
            {
                return value.ToString("R");
            }
            // Going through decimal avoids exponent form, so 1e-7 prints as "0.0000001" rather
            // than "1E-07".
            return ((decimal)value).ToString("0.############################");
        }

        /// <summary>
        /// 数値文字列の桁数が整数部・小数部それぞれの上限に収まるかを調べる
        /// </summary>
        /// <param name="text">数値文字列</param>
        /// <param name="integerPlaces">整数部の最大桁数</param>
        /// <param name="decimalPlaces">小数部の最大桁数</param>
        /// <returns>true:収まる、false:超える</returns>
        public static bool CheckDataDegit(string text, int integerPlaces, int decimalPlaces)
        {
            // Null fails. Empty text passes because it has no digits to count.
            if (text == null)
            {
                return false;
            }
            // Only leading signs are removed. Trace " -0.12500": "0.12500" splits into ["0",
            // "12500"], giving 0 integer digits and 5 decimal digits, which passes limits (1, 5).
            string[] parts = text.Trim().TrimStart('+', '-').Split('.');
            // More than one point, as in "1.2.3", fails.
            if (parts.Length > 2)
            {
                return false;
            }
            // 整数部の先頭の0は数えない(0.5 の整数部は0桁)
            int integerCount = parts[0].TrimStart('0').Count(char.IsDigit);
            // Only digit characters are counted, so callers check the numeric form before calling
            // this.
            int decimalCount = parts.Length == 2 ? parts[1].Count(char.IsDigit) : 0;
            return integerCount <= integerPlaces && decimalCount <= decimalPlaces;
        }
    }
}
