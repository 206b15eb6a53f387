// Stand-in for the native host's calculator: computes the representative values that the registration windows ask for through the CalcValue / CalcValue2Cols events.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Dorlania.CYTETEC.PrintCreator.Statistics;

namespace NativeHost
{
	/// <summary>
	/// 一列の代表値(計算結果。切り捨て前の値)
	/// </summary>
	internal sealed class Represent
	{
		public int Size;
		public double Sum, Mean, Median, Min, Max, Q1, Q3, Variance;
		public List<double> Modes = new List<double>();
		public List<double> Outliers = new List<double>();
		/// <summary>階級ごとの度数と相対度数(階級の指定がないときは空)</summary>
		public List<int> Frequence = new List<int>();
		public List<double> RelativeFrequence = new List<double>();
		/// <summary>
		/// These values are computed from the stored fields on every read, so they follow any later
		/// change to Min, Max, Q1, Q3 or Variance.
		/// </summary>
		public double Range { get { return Max - Min; } }
		public double InterquartileRange { get { return Q3 - Q1; } }
		public double InterquartileDistance { get { return (Q3 - Q1) / 2; } }
		public double StandardDeviation { get { return Math.Sqrt(Variance); } }
	}

	/// <summary>
	/// ホスト側の統計量計算
	/// </summary>
	internal static class Calculator
	{
		/// <summary>
		/// 一列の代表値を計算する。データが無いときは null
		/// </summary>
		/// <param name="data">変量</param>
		/// <param name="calcType">四分位数の求め方</param>
		/// <param name="classes">階級([下限, 上限]、離散は下限 = 上限)。無ければ null</param>
		/// <param name="discrete">離散か</param>
		public static Represent Calc(IList<double> data, DialogCommonParam.CalcValueType calcType, List<decimal[]> classes, bool discrete)
		{
			int n = data.Count;
			// An empty list returns null before sorting; the indexing into sorted below needs n ≥
			// 1.
			if (n == 0) return null;
			double[] sorted = data.OrderBy(v => v).ToArray();
			Represent r = new Represent();
			r.Size = n;
			r.Sum = sorted.Sum();
			r.Mean = r.Sum / n;
			r.Min = sorted[0];
			r.Max = sorted[n - 1];
			r.Median = Median(sorted, 0, n);
			// This is the population variance, divided by n: for 2, 4, 6 the mean is 4 and the
			// variance is (4 + 0 + 4) / 3 ≈ 2.67.
			r.Variance = sorted.Sum(v => (v - r.Mean) * (v - r.Mean)) / n;
			Quartiles(sorted, calcType, out r.Q1, out r.Q3);
			double iqr = r.Q3 - r.Q1;
			// The fences lie 1.5 × IQR outside the quartiles, and filtering sorted keeps outliers
			// ascending; for 1..7, Q1 = 2 and Q3 = 6, so the fences are −4 and 12 and there are no
			// outliers.
			r.Outliers = sorted.Where(v => v < r.Q1 - 1.5 * iqr || v > r.Q3 + 1.5 * iqr).ToList();

			if (classes == null)
			{
				// 最頻値: 最も個数の多い値(同数はすべて)。どの値も同じ個数なら最頻値は無い
				var groups = sorted.GroupBy(v => v).ToList();
				int top = groups.Max(g => g.Count());
				// For 1,1,2,3 the top count is 2 and the mode is 1; for 1,2,3 every count ties, so
				// there is no mode; a single distinct value, as in 5,5, is its own mode.
				if (groups.Count == 1 || groups.Any(g => g.Count() != top))
				{
					r.Modes = groups.Where(g => g.Count() == top).Select(g => g.Key).ToList();
				}
				return r;
			}

			// 階級ごとの度数: 連続は「下限以上・上限未満」、離散は階級値と等しい値
			foreach (decimal[] c in classes)
			{
				// Counting uses the unsorted data converted to decimal, so values compare in
				// decimal with the class bounds parsed by CreateClasses.
				int count = data.Count(v => discrete ? (decimal)v == c[0] : c[0] <= (decimal)v && (decimal)v < c[1]);
				r.Frequence.Add(count);
				r.RelativeFrequence.Add((double)count / n);
			}
			// 度数分布表の最頻値: 度数の最も大きい階級の階級値(どの階級も同じ度数なら無い)
			int most = r.Frequence.Max();
			// Max throws on an empty list, so classes must hold at least one entry. A single class
			// is never a tie and becomes the mode whenever it counts any data; all-zero counts
			// give no mode.
			bool tie = classes.Count > 1 && r.Frequence.All(f => f == most);
			for (int i = 0; i < classes.Count && most > 0 && !tie; i++)
			{
				// The class value is the midpoint: [10, 20) gives 15, and a discrete class [3, 3]
				// gives 3.
				if (r.Frequence[i] == most) r.Modes.Add((double)((classes[i][0] + classes[i][1]) / 2));
			}
			return r;
		}

		/// <summary>
		/// 四分位数を求める
		/// </summary>
		private static void Quartiles(double[] sorted, DialogCommonParam.CalcValueType calcType, out double q1, out double q3)
		{
			int n = sorted.Length;
			switch (calcType)
			{
				case DialogCommonParam.CalcValueType.CurriculumGuidLines:
					// 学習指導要領: 中央値で分けた下半分・上半分(奇数個のときは中央の値を除く)の中央値
					int half = n / 2;
					// With one value (n = 1) both halves are empty, so both quartiles are that
					// value.
					if (half == 0)
					{
						q1 = q3 = sorted[0];
						return;
					}
					q1 = Median(sorted, 0, half);
					// The upper half starts at n − half, which skips the middle element when n is
					// odd: for n = 5, half = 2, so Q1 comes from indexes 0–1 and Q3 from indexes
					// 3–4.
					q3 = Median(sorted, n - half, half);
					return;
				default:
					// Any other calculation type throws, and the exception escapes Calc.
					throw new NotSupportedException("CalcType " + calcType);
			}
		}

		/// <summary>
		/// 並べた値の start から count 個の中央値
		/// </summary>
		private static double Median(double[] sorted, int start, int count)
		{
			int mid = start + count / 2;
			// For start 0 and count 4, mid is 2, giving the mean of sorted[1] and sorted[2]; count
			// must be at least 1.
			return count % 2 == 1 ? sorted[mid] : (sorted[mid - 1] + sorted[mid]) / 2;
		}

		/// <summary>
		/// 二列の共分散と相関係数(組にならないときは null)
		/// </summary>
		public static double[] Calc2Cols(IList<double> x, IList<double> y)
		{
			int n = x.Count;
			// Mismatched lengths or empty input return null instead of a pair.
			if (n == 0 || n != y.Count) return null;
			double mx = x.Average(), my = y.Average();
			double cov = 0, vx = 0, vy = 0;
			for (int i = 0; i < n; i++)
			{
				cov += (x[i] - mx) * (y[i] - my);
				vx += (x[i] - mx) * (x[i] - mx);
				vy += (y[i] - my) * (y[i] - my);
			}
			// The factor n cancels in the coefficient, so the raw sums are used; a constant column
			// gives NaN, which Cut shows as "-".
			double corr = vx == 0 || vy == 0 ? double.NaN : cov / Math.Sqrt(vx * vy);
			return new[] { cov / n, corr };
		}

		/// <summary>
		/// 階級の [下限, 上限] の文字列(登録画面と同じく、階級の設定を formatFloatString で文字列にして ListCreate.CreateClass で作る)
		/// </summary>
		public static List<List<string>> CreateClassTexts(double min, double max, double range, bool discrete)
		{
			return ListCreate.CreateClass(StatisticsCommonMethod.formatFloatString(min), StatisticsCommonMethod.formatFloatString(max), StatisticsCommonMethod.formatFloatString(range), discrete);
		}

		/// <summary>
		/// 階級を作る(CreateClassTexts の階級を数値にする)
		/// </summary>
		public static List<decimal[]> CreateClasses(double min, double max, double range, bool discrete)
		{
			return CreateClassTexts(min, max, range, discrete).Select(c => new[] { decimal.Parse(c[0]), decimal.Parse(c[1]) }).ToList();
		}

		/// <summary>
		/// 小数点以下 digits 桁で切り捨てた表示文字列(2:固定(2桁切捨て))
		/// </summary>
		public static string Cut(double value, int digits)
		{
			if (double.IsNaN(value)) return "-";
			decimal scale = 1;
			for (int i = 0; i < digits; i++) scale *= 10;
			// Truncation goes toward zero: 3.14159 at 2 digits becomes 314.159 → 314 → 3.14, and
			// −1.239 gives −1.23; the text uses the invariant culture.
			decimal cut = decimal.Truncate((decimal)value * scale) / scale;
			return cut.ToString(CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// 値の並びを切り捨てて "," でつなぐ
		/// </summary>
		public static string CutList(IEnumerable<double> values, int digits)
		{
			return string.Join(",", values.Select(v => Cut(v, digits)));
		}
	}
}
