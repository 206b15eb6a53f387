/*
 * Checks the helper rules the registration screen relies on: turning doubles into plain decimal
 * text, limiting integer and decimal digits in typed text, building class bounds from min, max and
 * width, transposing column lists into rows, and moving a column. Each rule is shown through small
 * worked inputs and their expected output.
 */
using System.Collections.Generic;
using System.Linq;
using Dorlania.CYTETEC.PrintCreator.Statistics;
using Xunit;

namespace Dorlania.CYTETEC.PrintCreator.Tests
{
    /// <summary>
    /// 登録画面が使う規則(数値の表示文字列・桁数チェック・階級の作成・登録欄の一覧)
    /// </summary>
    public class StatisticsRegistrationTests
    {
        /// <summary>表示文字列は指数・末尾の0なしで、階級の作成(decimal.Parse)に渡せる</summary>
        [Theory]
        [InlineData(0d, "0")]
        [InlineData(2d, "2")]
        [InlineData(-1.5, "-1.5")]
        [InlineData(0.1, "0.1")]
        [InlineData(0.00001, "0.00001")]
        [InlineData(12345678.12345, "12345678.12345")]
        public void FormatFloatStringIsPlainDecimalText(double value, string expected)
        {
            string text = StatisticsCommonMethod.formatFloatString(value);
            Assert.Equal(expected, text);
            // The text must round-trip through decimal.Parse, so exponent forms such as 1E-05 for
            // 0.00001 would fail here.
            Assert.Equal((decimal)value, decimal.Parse(text));
        }

        /// <summary>階級設定なしの印(double.MaxValue)も例外にならない</summary>
        [Fact]
        public void FormatFloatStringAcceptsNoClassMarker()
        {
            // double.MaxValue must come back through double.Parse unchanged.
            Assert.Equal(double.MaxValue, double.Parse(StatisticsCommonMethod.formatFloatString(double.MaxValue)));
        }

        [Theory]
        [InlineData("12345678", 8, 5, true)]
        [InlineData("123456789", 8, 5, false)]
        [InlineData("-0.12345", 8, 5, true)]
        [InlineData("0.123456", 8, 5, false)]
        [InlineData("1.00000", 1, 5, true)]
        [InlineData("10", 1, 5, false)]
        [InlineData("1.2.3", 8, 5, false)]
        public void CheckDataDegitLimitsIntegerAndDecimalPlaces(string text, int integerPlaces, int decimalPlaces, bool expected)
        {
            // "12345678" fits 8 integer digits but "123456789" does not. The sign in "-0.12345" is
            // not counted, "1.00000" fits one integer digit and five decimals, and "1.2.3" is
            // rejected as a number.
            Assert.Equal(expected, StatisticsCommonMethod.CheckDataDegit(text, integerPlaces, decimalPlaces));
        }

        /// <summary>階級は [下限, 上限] の並び。離散値は上限＝下限で最大値の階級まで、31個で打ち切る</summary>
        [Theory]
        [InlineData("0", "10", "2", false, 5, "0-2", "8-10")]
        [InlineData("1", "5", "1", true, 5, "1-1", "5-5")]
        [InlineData("5", "5", "5", false, 1, "5-10", "5-10")]
        [InlineData("0", "1", "0.25", false, 4, "0.00-0.25", "0.75-1.00")]
        [InlineData("0", "100", "1", false, 31, "0-1", "30-31")]
        public void CreateClassMakesClassBounds(string min, string max, string space, bool discrete, int count, string first, string last)
        {
            // From 0 to 10 by 2 gives five classes, 0-2 through 8-10. Discrete 1 to 5 gives 1-1
            // through 5-5. When min equals max, one class 5-10 results. A width of 0.25 pads
            // bounds to two decimals, and 0 to 100 by 1 stops at 31 classes, 30-31.
            List<List<string>> classes = ListCreate.CreateClass(min, max, space, discrete);
            Assert.Equal(count, classes.Count);
            Assert.Equal(first, string.Join("-", classes.First()));
            Assert.Equal(last, string.Join("-", classes.Last()));
        }

        /// <summary>列ごとの一覧は短い列を空欄で埋めて行ごとの一覧に入れ替わる</summary>
        [Fact]
        public void ReplaceMatrixPadsAndTransposes()
        {
            List<List<string>> rows = ListCreate.ReplaceMatrix(new List<List<string>>
            {
                new List<string> { "項目名", "a", "b" },
                new List<string> { "身長", "150" }
            });
            // The shorter column gets an empty cell, so the third row ends in an empty string.
            Assert.Equal(new[] { "項目名|身長", "a|150", "b|" }, rows.Select(row => string.Join("|", row)));
        }

        /// <summary>列の移動は移動元を取り除いてから移動先へ入れる</summary>
        [Theory]
        [InlineData(2, 1, "L,B,A,C")]
        [InlineData(1, 2, "L,B,A,C")]
        public void ReplaceColumnMovesColumn(int source, int destination, string expected)
        {
            List<List<string>> columns = "L,A,B,C".Split(',').Select(name => new List<string> { name }).ToList();
            // Moving column 2 to 1, or column 1 to 2, swaps the adjacent A and B, giving L,B,A,C
            // either way.
            Assert.Equal(expected, string.Join(",", ListCreate.ReplaceColumn(columns, source, destination).Select(column => column[0])));
        }
    }
}
