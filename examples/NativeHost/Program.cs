// Stand-in for the native (C++) host program that drives the glue: it lays out the native proxies, owns the native callbacks and answers the events the glue hands to it. The windows (WPF) are not shown here, so no XxxMain.ShowDialog is called.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using Dorlania.CYTETEC.Common.Proxy;
using Dorlania.CYTETEC.PrintCreator.Search;
using Dorlania.CYTETEC.PrintCreator.Search.DataReader;
using Dorlania.CYTETEC.PrintCreator.SprUploader;
using Dorlania.CYTETEC.PrintCreator.Statistics;
using Dorlania.CYTETEC.PrintCreator.Utility.PrintXML;
using Dorlania.Common.PDF;
using G = global::Module1;
using NS = Dorlania.CYTETEC.PrintCreator.Module1;

namespace NativeHost
{
	/// <summary>
	/// ネイティブホストの代役
	/// 使い方: NativeHost.exe データ.csv [階級の最小 最大 幅 [discrete] [frequency]] [問題.zip [問題ファイル名]]
	/// </summary>
	internal static unsafe partial class Program
	{
		/// <summary>
		/// Counts results that did not come out as expected. Only Result increments it, and Main
		/// turns it into the exit code: 0 when it stays zero, otherwise 1.
		/// </summary>
		private static int failures;
		/// <summary>
		/// Invariant culture for parsing the command-line numbers and CSV cells, and for formatting
		/// output. This way "2.5" parses and prints the same on any machine locale.
		/// </summary>
		private static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

		/// <summary>
		/// Exit codes are 2 for bad usage, invalid class settings or input that cannot be read, 1
		/// when any step reported a failure, and 0 otherwise. Each Step catches its own exceptions,
		/// so the outer catch only sees errors from reading the CSV and checking the arguments.
		/// </summary>
		private static int Main(string[] args)
		{
			// With no CSV path there is nothing to drive, so the usage is printed and the program
			// exits with 2 before anything native is allocated.
			if (args.Length == 0)
			{
				Console.Error.WriteLine("usage: NativeHost.exe data.csv [classMin classMax classWidth [discrete] [frequency]] [problems.zip [fileName]]");
				return 2;
			}
			// Everything from here on allocates native blocks, so the finally clause must release
			// them on every path, including the early returns inside.
			try
			{
				List<List<string>> columns = ReadCsv(args[0]);
				// Index of the next unread argument. It advances past each optional group as that
				// group is recognised, so the zip and entry positions depend on which groups were
				// present.
				int next = 1;
				// All three class values set to double.MaxValue mean no class settings. Later code
				// tests only ClassMinVal == double.MaxValue to detect this case.
				ExistingClassData classData = new ExistingClassData { ClassMinVal = double.MaxValue, ClassMaxVal = double.MaxValue, ClassRange = double.MaxValue, Discrete = false };
				double min, max, width;
				bool frequencyMode = false;
				// The class group counts only when the next three arguments all parse as numbers;
				// otherwise args[1] is taken as the zip path. For example, "d.csv 0 100 10
				// discrete frequency p.zip" consumes arguments 1 to 5, leaving next = 6, so zip =
				// "p.zip".
				if (args.Length >= next + 3 && double.TryParse(args[next], NumberStyles.Float, Inv, out min) && double.TryParse(args[next + 1], NumberStyles.Float, Inv, out max) && double.TryParse(args[next + 2], NumberStyles.Float, Inv, out width))
				{
					// 登録画面の checkClassSetting と同じ条件: 最小 ≦ 最大、幅 > 0
					if (min > max || width <= 0)
					{
						// Equal minimum and maximum pass, and only a non-positive width or a
						// minimum above the maximum is rejected. Nothing native exists yet, so
						// returning here is harmless.
						Console.Error.WriteLine("class settings are invalid (need min <= max and width > 0)");
						return 2;
					}
					next += 3;
					// "discrete" is recognised only directly after the three numbers and before
					// "frequency". The reverse order would leave "discrete" to be read as the zip
					// path.
					bool discrete = args.Length > next && args[next] == "discrete";
					if (discrete) next++;
					// Replaces the "no classes" sentinel with the real settings, which every later
					// step receives through classData.
					classData = new ExistingClassData { ClassMinVal = min, ClassMaxVal = max, ClassRange = width, Discrete = discrete };
					// 度数の入力: 各列は階級ごとの度数(一行が一階級)
					frequencyMode = args.Length > next && args[next] == "frequency";
					// Frequency mode exists only inside the class group, because frequency rows
					// map onto the classes the settings produce.
					if (frequencyMode) next++;
				}
				// The class count is needed only to validate frequency columns; in the other modes
				// it stays 0 and is never read.
				int classCount = frequencyMode ? ClassTexts(classData).Count : 0;
				// Count - 1 skips the heading in row 0. A column may have fewer rows than there
				// are classes, because the missing frequencies become 0, but having more rows than
				// classes is rejected.
				if (frequencyMode && columns.Any(c => c.Count - 1 > classCount))
				{
					Console.Error.WriteLine("a frequency column has more rows than the class settings make classes (" + classCount + ")");
					return 2;
				}
				// The zip and entry are the optional trailing positional arguments, and the entry
				// can only be given after a zip.
				string zip = args.Length > next ? args[next] : null;
				string entry = args.Length > next + 1 ? args[next + 1] : null;

				// The CSV file name, without its directory, serves as the data name, the object
				// name, the problem title and the PDF title in the steps below.
				string name = Path.GetFileName(args[0]);
				// The steps run in a fixed order and do not depend on each other's success. A
				// failed step is printed and counted, and the next step still runs.
				Step("display", DisplaySettings);
				// One calculation request per column, the first column included. The foreach
				// variable is a fresh variable each time round the loop, so each lambda sees its
				// own column.
				foreach (List<string> column in columns)
				{
					// Frequency mode reads each column as per-class counts; otherwise each column
					// is read as raw values. Both kinds of arguments carry classData so the class
					// table can be printed.
					Step("calc", () => CalcValue(frequencyMode ? CreateFrequencyEventArgs(column, classData) : CreateCalcValueEventArgs(column, classData), column[0], classData));
				}
				// The two-column request uses only the first two columns and is skipped for
				// frequency input, which has no paired raw values.
				if (columns.Count >= 2 && !frequencyMode)
				{
					Step("calc2", () => CalcValue2Cols(columns[0], columns[1]));
				}
				Step("existing", () => LoadExistingData(name, columns, classData, frequencyMode));
				Step("check", () => CheckCommands(name, columns, classData, frequencyMode));
				Step("problem info", () => ProblemInfo(name));
				Step("problem reader", () => ProblemReading(zip, entry));
				// The column count doubles as the number of problems to add to the print XML.
				Step("print xml", () => PrintXml(columns.Count));
				Step("pdf", () => Pdf(name));
				Step("search", () => SearchArgs(name));
				// The column count sets the problem numbers 1..count written into the SPR file
				// info.
				Step("spr", () => Spr(name, columns.Count));
				Step("program settings", () => ProgramSettings(name));
				Step("search window", () => SearchWindow(name));
				Step("selectors", () => Selectors(columns));
				Step("spr dialogs", () => SprDialogs(args[0]));
				Step("stats objects", () => StatsObjects(name, columns, classData, frequencyMode));
				Step("pdf rest", () => PdfRest(name, columns));
			}
			catch (Exception ex)
			{
				// 入力を読めない
				Console.Error.WriteLine(ex.Message);
				// An exception that escapes outside any Step means the input itself could not be
				// used.
				return 2;
			}
			finally
			{
				// Frees every proxy, CString, vector and wrapper block allocated during the run,
				// and the GCHandles inside the proxies, after all steps have finished reading
				// them.
				Native.ReleaseAll();
			}
			// The summary line is printed after the native memory is released, because the counter
			// lives on the managed side.
			Console.WriteLine(failures == 0 ? "done: all results as expected" : "done: " + failures + " failure(s)");
			return failures == 0 ? 0 : 1;
		}

		#region 入力と出力

		/// <summary>
		/// CSV を列ごとのセル一覧にする(各列の 0 行目は見出し)
		/// </summary>
		private static List<List<string>> ReadCsv(string path)
		{
			// Lines that are empty or hold only whitespace are dropped first, so the first
			// non-blank line becomes the heading row.
			string[] lines = File.ReadAllLines(path).Where(l => l.Trim().Length > 0).ToArray();
			// A file made only of blank lines throws here, and Main turns the exception into exit
			// code 2.
			if (lines.Length == 0) throw new InvalidDataException(path + " is empty");
			// Cells are split at every comma; quotes are only trimmed from the ends of each cell.
			string[] head = lines[0].Split(',');
			// The heading fixes the number of columns. Each column list starts with its trimmed
			// heading, so index 0 is always the name and the data starts at index 1.
			List<List<string>> columns = head.Select(h => new List<string> { h.Trim().Trim('"') }).ToList();
			foreach (string line in lines.Skip(1))
			{
				string[] cells = line.Split(',');
				for (int c = 0; c < columns.Count; c++)
				{
					// Short rows are padded with "" and cells beyond the heading count are
					// ignored. For example, with the heading "a,b", the row "1" adds "1" to a and
					// "" to b.
					columns[c].Add(c < cells.Length ? cells[c].Trim().Trim('"') : "");
				}
			}
			return columns;
		}

		/// <summary>
		/// 一つの仕事を走らせ、例外は失敗として出して次へ進む
		/// </summary>
		private static void Step(string name, Action step)
		{
			try
			{
				// Runs the work inside the try so that an exception in one step cannot stop the
				// steps after it.
				step();
			}
			catch (Exception ex)
			{
				// Prints the exception type, its message and only the first stack-trace line after
				// " |". A null stack trace still yields a trailing " |", because splitting ""
				// gives one empty line.
				Result(name + ": FAILED " + ex.GetType().Name + ": " + ex.Message + (ex.StackTrace ?? "").Split('\n').Select(l => " |" + l.Trim()).FirstOrDefault(), false);
			}
		}

		/// <summary>
		/// 結果を一行出し、期待と違えば失敗として数える
		/// </summary>
		private static void Result(string line, bool ok = true)
		{
			// Only an unexpected result increments the counter; the output line is marked with "NG
			// ".
			if (!ok) failures++;
			Console.WriteLine((ok ? "" : "NG ") + line);
		}

		private static string Join<T>(IEnumerable<T> values)
		{
			// Formats a sequence as "[3,5,7]" with invariant conversion, so decimals always use a
			// dot.
			return "[" + string.Join(",", values.Select(v => Convert.ToString(v, Inv))) + "]";
		}

		#endregion

		#region 1. 表示設定

		/// <summary>
		/// 6 種の表示設定を、グルーの関数で設定して読み戻す(数値、配列、文字列)
		/// </summary>
		private static void DisplaySettings()
		{
			// Shared inputs for every display type: three colour shorts and three digit ints,
			// written to native buffers and compared after reading them back.
			short[] colors = { 3, 5, 7 };
			int[] digits = { 0, 1, 2 };

			// Each block wraps a managed display object in an 8-byte proxy and writes a scalar, an
			// array and a string through the glue setters. It reads the scalar and array back
			// through the glue getters, and the string from the managed property.
			BoxPlotDisp box = new BoxPlotDisp();
			CBoxPlotDispProxy* bp = Native.Proxy<CBoxPlotDispProxy>(box);
			G.set_BoxPlotScale(bp, 25.5);
			// Native.Shorts copies the values into a zeroed native block; the element count is
			// passed separately because the buffer carries no length.
			G.set_BoxPlotLineColor(bp, Native.Shorts(colors), colors.Length);
			G.set_ClassAxisUnit(bp, Native.CStr("cm"));
			// ReadShorts gives the getter a 16-element stack buffer and keeps only the count it
			// returns, so the comparison sees exactly the copied elements.
			Disp("BoxPlotDisp", "BoxPlotScale", G.get_BoxPlotScale(bp), 25.5, "BoxPlotLineColor", Native.ReadShorts((b, n) => G.get_BoxPlotLineColor(bp, b, n)), colors, "ClassAxisUnit", box.ClassAxisUnit, "cm");

			HistogramDisp hist = new HistogramDisp();
			CHistogramDispProxy* hp = Native.Proxy<CHistogramDispProxy>(hist);
			G.HistogramDispSetClassRange(hp, 10);
			G.HistogramDispSetLinePlotColor(hp, Native.Shorts(colors), colors.Length);
			G.HistogramDispSetClassAxisUnit(hp, Native.CStr("kg"));
			Disp("HistogramDisp", "ClassRange", G.HistogramDispGetClassRange(hp), 10.0, "LinePlotColor", Native.ReadShorts((b, n) => G.HistogramDispGetLinePlotColor(hp, b, n)), colors, "ClassAxisUnit", hist.ClassAxisUnit, "kg");

			FrequencyTableDisp freq = new FrequencyTableDisp();
			CFrequencyTableDispProxy* fp = Native.Proxy<CFrequencyTableDispProxy>(freq);
			G.FrequencyTableDispSetClassRange(fp, 5);
			G.FrequencyTableDispSetFrequencyColor(fp, Native.Shorts(colors), colors.Length);
			G.FrequencyTableDispSetClassColName(fp, Native.CStr("class"));
			Disp("FrequencyTableDisp", "ClassRange", G.FrequencyTableDispGetClassRange(fp), 5.0, "FrequencyColor", Native.ReadShorts((b, n) => G.FrequencyTableDispGetFrequencyColor(fp, b, n)), colors, "ClassColName", freq.ClassColName, "class");

			DataDisp data = new DataDisp();
			CDataDispProxy* dp = Native.Proxy<CDataDispProxy>(data);
			// DataDisp has no string setting, so null is passed for the string name and both
			// strings. Disp then skips the string part, and null == null keeps the check true.
			G.DataDispSetDataTextAlign(dp, 2);
			G.DataDispSetDataFractionalDigit(dp, Native.Ints(digits), digits.Length);
			Disp("DataDisp", "DataTextAlign", G.DataDispGetDataTextAlign(dp), 2, "DataFractionalDigit", Native.ReadInts((b, n) => G.DataDispGetDataFractionalDigit(dp, b, n)), digits, null, null, null);

			ScatterPlotDisp scatter = new ScatterPlotDisp();
			CScatterPlotDispProxy* sp = Native.Proxy<CScatterPlotDispProxy>(scatter);
			// The same glue name sets the value when given one; the one-argument call below reads
			// it back.
			G.HorizontalAxisScaleInterval(sp, 2.5);
			G.SetMarkColor(sp, 4);
			// This glue takes an ATL.CString pointer, so the CString slot is passed under that
			// type.
			G.VerticalAxisUnit(sp, (ATL.CString*)Native.CStr("point"));
			// MarkColor is a single short, wrapped in a one-element array so that Disp can compare
			// it like the other array settings.
			Disp("ScatterPlotDisp", "HorizontalAxisScaleInterval", G.HorizontalAxisScaleInterval(sp), 2.5, "MarkColor", new[] { G.GetMarkColor(sp) }, new short[] { 4 }, "VerticalAxisUnit", scatter.VerticalAxisUnit, "point");

			RelativeFrequencyLinePlotDisp rflp = new RelativeFrequencyLinePlotDisp();
			CRelativeFrequencyLinePlotDispProxy* rp = Native.Proxy<CRelativeFrequencyLinePlotDispProxy>(rflp);
			G.RelativeFrequencyLinePlotDispSetClassRange(rp, 20);
			G.RelativeFrequencyLinePlotDispSetLinePlotColor(rp, Native.Shorts(colors), colors.Length);
			G.SetClassAxisUnit(rp, Native.CStr("s"));
			Disp("RelativeFrequencyLinePlotDisp", "ClassRange", G.RelativeFrequencyLinePlotDispGetClassRange(rp), 20.0, "LinePlotColor", Native.ReadShorts((b, n) => G.RelativeFrequencyLinePlotDispGetLinePlotColor(rp, b, n)), colors, "ClassAxisUnit", rflp.ClassAxisUnit, "s");
		}

		/// <summary>
		/// 読み戻した表示設定を一行に出す(文字列はネイティブへ戻す関数が無いので、管理側の値を読む)
		/// </summary>
		private static void Disp<TS, TA>(string type, string scalarName, TS scalar, TS scalarSet, string arrayName, TA[] array, TA[] arraySet, string stringName, string str, string strSet)
		{
			// One result per display type. The scalar, the array and the string must all match
			// what was set; a mismatch in any of them counts as one failure.
			bool ok = Equals(scalar, scalarSet) && array.SequenceEqual(arraySet) && str == strSet;
			string line = "display " + type + ": " + scalarName + "=" + Convert.ToString(scalar, Inv) + " " + arrayName + "=" + Join(array);
			// The string part is appended only for types that have one, which matches the null
			// arguments passed for DataDisp.
			if (stringName != null) line += " " + stringName + "=" + str;
			Result(line, ok);
		}

		#endregion

		#region 2. 計算要求

		/// <summary>
		/// 登録画面が一列について作るイベント引数(DataRegistrationWindow.createCalcValueEventArgs と同じ作り)
		/// </summary>
		private static CalcValueEventArgs CreateCalcValueEventArgs(List<string> column, ExistingClassData classData)
		{
			// Builds the parameters the way the registration window does: two fixed decimal
			// digits, center values per the curriculum guidelines, and the given class settings.
			DialogCommonParam param = new DialogCommonParam();
			param.DecimalDigit = 2;//2:固定(2桁切捨て)
			param.CalcType = DialogCommonParam.CalcValueType.CurriculumGuidLines;//中心値(学習指導要領)
			param.ClassData = classData;
			VariateDatas variateDatas = new VariateDatas();
			variateDatas.VariateDatasName = column[0];
			variateDatas.VariateDatasUnit = "";
			double num;
			// 0 行目は項目名。数値にならないセル(空欄など)は数えない
			for (int rowIndex = 1; rowIndex < column.Count; rowIndex++)
			{
				// Cells are parsed with the invariant culture, and cells that do not parse are
				// skipped rather than counted. For example, ["h","150","","x","160.5"] gives two
				// values: 150 and 160.5.
				if (double.TryParse(column[rowIndex], NumberStyles.Float, Inv, out num))
				{
					variateDatas.VariateDataList.Add(new VariateData { Data = num });
				}
			}
			param.VariateDatas = variateDatas;
			// Null class data and frequencies, together with non-null VariateDatas, mark numeric
			// input. Answer tests VariateDatas == null to choose its frequency path.
			param.ClassDatas = null;
			param.Frequencies = null;
			return new CalcValueEventArgs { Param = param };
		}

		/// <summary>
		/// 度数の入力画面が一列について作るイベント引数(FrequencyDataRegistrationWindow.setRepresentValue と同じ作り)
		/// </summary>
		private static CalcValueEventArgs CreateFrequencyEventArgs(List<string> column, ExistingClassData classData)
		{
			DialogCommonParam param = new DialogCommonParam();
			param.DecimalDigit = 2;//2:固定(2桁切捨て)
			param.CalcType = DialogCommonParam.CalcValueType.CurriculumGuidLines;//中心値(学習指導要領)
			param.ClassData = classData;
			// 階級は画面の階級の列の文字列("下限～上限"、離散は値のみ)から作る
			ClassDatas classDatas = new ClassDatas();
			foreach (string text in ClassTexts(classData))
			{
				// Splits at the full-width tilde that ClassTexts inserts. A discrete text has no
				// tilde, so it gives one part and the class starts and ends at that value: "3"
				// becomes (3,3), while "10～20" becomes (10,20).
				string[] bounds = text.Split(new[] { "～" }, StringSplitOptions.RemoveEmptyEntries);
				classDatas.ClassDataList.Add(new ClassData(double.Parse(bounds[0], Inv), double.Parse(bounds[bounds.Length - 1], Inv)));
			}
			Frequencies frequencies = new Frequencies();
			frequencies.FrequenciesName = column[0];
			int frequency;
			// 0 行目は項目名。整数にならないセル(空欄、無い行も)は度数 0
			for (int rowIndex = 1; rowIndex <= classDatas.ClassDataList.Count; rowIndex++)
			{
				frequencies.FrequenciesDatas.Add(new Frequency(rowIndex < column.Count && int.TryParse(column[rowIndex], out frequency) ? frequency : 0));
			}
			// Null VariateDatas marks frequency input, and the classes and frequencies take its
			// place.
			param.VariateDatas = null;
			param.ClassDatas = classDatas;
			param.Frequencies = frequencies;
			return new CalcValueEventArgs { Param = param };
		}

		/// <summary>
		/// 階級の列の文字列(連続は "下限～上限"、離散は値のみ)
		/// </summary>
		private static List<string> ClassTexts(ExistingClassData classData)
		{
			// Each element from CreateClassTexts is indexed as [lower, upper]. Discrete classes
			// show only the first value. The "～" joined here must match the separator that
			// CreateFrequencyEventArgs splits on.
			return Calculator.CreateClassTexts(classData.ClassMinVal, classData.ClassMaxVal, classData.ClassRange, classData.Discrete)
				.Select(c => classData.Discrete ? c[0] : c[0] + "～" + c[1]).ToList();
		}

		/// <summary>
		/// 一列の計算要求: CalcValue のブリッジ(CalcValueEventBridge)へ管理イベントと同じに渡し、ネイティブのコールバックで答える
		/// </summary>
		private static void CalcValue(CalcValueEventArgs e, string name, ExistingClassData classData)
		{
			// Builds a native handler wrapper whose std::function calls OnCalcValue, so the
			// bridge's call goes out to the native callback and comes back into managed code.
			CCalcValueEventHandlerBase* wrapper = Native.HandlerWrapper<CCalcValueEventHandlerBase, std.CalcValueHandlerFunction>(OnCalcValue, &NS.CalcValueEventHandlerBaseSetHandler);
			CalcValueEventBridge bridge = new CalcValueEventBridge(wrapper);
			// Invokes the bridge as the managed event would. The callback sets e.Values before
			// this call returns, which is why PrintValues can read the result right after.
			bridge.Handler("NativeHost", e);
			// Detaches the bridge first and then destroys the wrapper's std::function and proxy.
			// The wrapper's block itself stays until ReleaseAll.
			bridge.Detach();
			Native.DestroyWrapper(wrapper);
			PrintValues(name, e.Values, classData);
		}

		/// <summary>
		/// 二列の計算要求: CalcValue2Cols のブリッジ(CalcValue2ColsEventBridge)へ渡す(DataOnlyRegistrationWindow.setRepresentValue2Cols と同じ作り)
		/// </summary>
		private static void CalcValue2Cols(List<string> column1, List<string> column2)
		{
			// Both columns are computed without classes, whatever class settings the command line
			// gave.
			ExistingClassData noClass = new ExistingClassData { ClassMinVal = double.MaxValue, ClassMaxVal = double.MaxValue, ClassRange = double.MaxValue, Discrete = false };
			CalcValue2ColsEventArgs e = new CalcValue2ColsEventArgs();
			e.Args1 = CreateCalcValueEventArgs(column1, noClass);
			e.Args2 = CreateCalcValueEventArgs(column2, noClass);
			CCalcValue2ColsEventHandlerBase* wrapper = Native.HandlerWrapper<CCalcValue2ColsEventHandlerBase, std.CalcValue2ColsHandlerFunction>(OnCalcValue2Cols, &NS.CalcValue2ColsEventHandlerBaseSetHandler);
			CalcValue2ColsEventBridge bridge = new CalcValue2ColsEventBridge(wrapper);
			bridge.Handler("NativeHost", e);
			bridge.Detach();
			Native.DestroyWrapper(wrapper);
			string name = column1[0] + "," + column2[0];
			// OnCalcValue2Cols returns early when either column has no numbers, which leaves
			// e.Values unset; that case is reported here as a plain result, not as a failure.
			if (e.Args1.Values == null || e.Args2.Values == null)
			{
				Result("calc2 " + name + ": no values (a column holds no numbers)");
				return;
			}
			Result("calc2 " + name + ": Covariance=" + e.Values.Covariance + " CorrelationCoefficient=" + e.Values.CorrelationCoefficient);
		}

		/// <summary>
		/// ネイティブの CalcValue ハンドラ(std::function の中身)
		/// </summary>
		private static void OnCalcValue(IntPtr sender, IntPtr args)
		{
			// args is the address of a proxy. Native.Target reads the GCHandle stored at +4 to
			// recover the managed event arguments. The sender is not used, and the raw data Answer
			// returns is discarded here.
			CalcValueEventArgs e = (CalcValueEventArgs)Native.Target(args);
			double[] data;
			e.Values = Answer(e, out data);
		}

		/// <summary>
		/// ネイティブの CalcValue2Cols ハンドラ: 各列を答え、組になれば共分散と相関係数も答える
		/// </summary>
		private static void OnCalcValue2Cols(IntPtr sender, IntPtr args)
		{
			CalcValue2ColsEventArgs e = (CalcValue2ColsEventArgs)Native.Target(args);
			double[] x, y;
			// Each column is answered like a single-column request. x and y keep the raw values
			// for the covariance and correlation.
			e.Args1.Values = Answer(e.Args1, out x);
			e.Args2.Values = Answer(e.Args2, out y);
			if (e.Args1.Values == null || e.Args2.Values == null) return;
			// The decimal digit is read from the first column's parameters; both columns are built
			// with 2.
			int digit = G.DialogCommonParamGetDecimalDigit(Native.Proxy<CDialogCommonParamProxy>(e.Args1.Param));
			// Calc2Cols returns null when the two columns cannot be paired (different counts), and
			// both values then become "-".
			double[] result = Calculator.Calc2Cols(x, y);
			ValueList2Cols values = new ValueList2Cols();
			CValueList2ColsProxy* vp = Native.Proxy<CValueList2ColsProxy>(values);
			// 組にならない(個数が違う)ときは "-"
			G.ValueList2ColsSetCovariance(vp, Native.CStr(result == null ? "-" : Calculator.Cut(result[0], digit)));
			G.ValueList2ColsSetCorrelationCoefficient(vp, Native.CStr(result == null ? "-" : Calculator.Cut(result[1], digit)));
			e.Values = values;
		}

		/// <summary>
		/// 計算要求に答える: パラメータをプロキシ経由で読み、代表値を計算して ValueList のプロキシ経由で書く
		/// </summary>
		private static ValueList Answer(CalcValueEventArgs e, out double[] data)
		{
			// Parameters are read through glue getters on new proxies. Each Native.Proxy call
			// allocates a block and a GCHandle that live until ReleaseAll, so repeated requests
			// keep adding to that list.
			CDialogCommonParamProxy* pp = Native.Proxy<CDialogCommonParamProxy>(e.Param);
			int digit = G.DialogCommonParamGetDecimalDigit(pp);
			DialogCommonParam.CalcValueType calcType = (DialogCommonParam.CalcValueType)G.DialogCommonParamGetCalcType(pp);

			CExistingClassDataProxy* cp = Native.Proxy<CExistingClassDataProxy>(e.Param.ClassData);
			bool discrete = G.ExistingClassDataGetDiscrete(cp);
			List<decimal[]> classes;
			// Null VariateDatas marks frequency input, as built by CreateFrequencyEventArgs;
			// otherwise the raw values are read.
			if (e.Param.VariateDatas == null)
			{
				// 度数の入力: 階級と度数をプロキシ経由で読み、各階級にその度数だけ階級値(離散は値そのもの)があるとみなす
				classes = e.Param.ClassDatas.ClassDataList.Select(c => new[] { (decimal)G.GetClassDataStart(Native.Proxy<CClassDataProxy>(c)), (decimal)G.GetClassDataEnd(Native.Proxy<CClassDataProxy>(c)) }).ToList();
				IEnumerable<int> counts = e.Param.Frequencies.FrequenciesDatas.Select(f => G.FrequencyGetFrequenciesData(Native.Proxy<CFrequencyProxy>(f)));
				// Each class contributes as many copies of its class value as its count: the
				// midpoint for continuous classes and the start for discrete ones. Negative counts
				// become 0, and Zip stops at the shorter sequence. For example, [10,20] with count
				// 3 gives 15,15,15, and discrete [3,3] with count 2 gives 3,3.
				data = classes.Zip(counts, (c, n) => Enumerable.Repeat((double)(discrete ? c[0] : (c[0] + c[1]) / 2), Math.Max(n, 0))).SelectMany(v => v).ToArray();
			}
			else
			{
				// 階級の全項目が double.MaxValue なら階級の指定なし
				classes = G.ExistingClassDataGetClassMinVal(cp) == double.MaxValue ? null : Calculator.CreateClasses(G.ExistingClassDataGetClassMinVal(cp), G.ExistingClassDataGetClassMaxVal(cp), G.ExistingClassDataGetClassRange(cp), discrete);
				data = e.Param.VariateDatas.VariateDataList.Select(v => G.VariateDataGetData(Native.Proxy<CVariateDataProxy>(v))).ToArray();
			}
			Represent r = Calculator.Calc(data, calcType, classes, discrete);
			// A null result leaves e.Values null, which PrintValues reports as "no values".
			if (r == null) return null;

			ValueList values = new ValueList();
			CValueListProxy* vp = Native.Proxy<CValueListProxy>(values);
			// Every statistic is passed as a CString. The numbers go through Calculator.Cut to the
			// requested digits, the modes and outliers through CutList, and the size is an
			// invariant integer string.
			G.ValueListSetMagnitude(vp, Native.CStr(r.Size.ToString(Inv)));
			G.ValueListSetSummation(vp, Native.CStr(Calculator.Cut(r.Sum, digit)));
			G.ValueListSetMeanValue(vp, Native.CStr(Calculator.Cut(r.Mean, digit)));
			G.ValueListSetMedianValue(vp, Native.CStr(Calculator.Cut(r.Median, digit)));
			G.ValueListSetModeValue(vp, Native.CStr(Calculator.CutList(r.Modes, digit)));
			G.ValueListSetMinimumValue(vp, Native.CStr(Calculator.Cut(r.Min, digit)));
			G.ValueListSetMaximumValue(vp, Native.CStr(Calculator.Cut(r.Max, digit)));
			G.ValueListSetRange(vp, Native.CStr(Calculator.Cut(r.Range, digit)));
			G.ValueListSetQ1(vp, Native.CStr(Calculator.Cut(r.Q1, digit)));
			// Q2 is filled from the median, so Q2 and MedianValue always print the same value.
			G.ValueListSetQ2(vp, Native.CStr(Calculator.Cut(r.Median, digit)));
			G.ValueListSetQ3(vp, Native.CStr(Calculator.Cut(r.Q3, digit)));
			G.ValueListSetInterquartileRange(vp, Native.CStr(Calculator.Cut(r.InterquartileRange, digit)));
			G.ValueListSetInterquartileDistance(vp, Native.CStr(Calculator.Cut(r.InterquartileDistance, digit)));
			G.ValueListSetOutliers(vp, Native.CStr(Calculator.CutList(r.Outliers, digit)));
			G.ValueListSetVariance(vp, Native.CStr(Calculator.Cut(r.Variance, digit)));
			G.ValueListSetStandardDeviation(vp, Native.CStr(Calculator.Cut(r.StandardDeviation, digit)));
			// The frequencies go into native std::vectors that the glue fills with push_back.
			std.Int32Vector* frequence = Native.IntVector(r.Frequence);
			// Relative frequencies are cut to the digit count and parsed back, so the vector
			// carries the shortened values. With 2 digits, 0.3333 becomes "0.33" and then 0.33.
			std.DoubleVector* relativeFrequence = Native.DoubleVector(r.RelativeFrequence.Select(v => double.Parse(Calculator.Cut(v, digit), Inv)));
			G.ValueListSetFrequence(vp, frequence);
			G.ValueListSetRelativeFrequence(vp, relativeFrequence);
			// Tidy releases the vectors' contents only after both setters have run. The 12-byte
			// vector blocks stay until ReleaseAll.
			G.IntVectorTidy(frequence);
			G.DoubleVectorTidy(relativeFrequence);
			return values;
		}

		/// <summary>
		/// 画面が e.Values から表示するものを出す
		/// </summary>
		private static void PrintValues(string name, ValueList v, ExistingClassData classData)
		{
			if (v == null)
			{
				Result("calc " + name + ": no values (the column holds no numbers)");
				return;
			}
			Result("calc " + name + ": Magnitude=" + v.Magnitude + " Summation=" + v.Summation + " MeanValue=" + v.MeanValue + " MedianValue=" + v.MedianValue
				+ " ModeValue=" + v.ModeValue + " MinimumValue=" + v.MinimumValue + " MaximumValue=" + v.MaximumValue + " Range=" + v.Range);
			Result("calc " + name + ": Q1=" + v.Q1 + " Q2=" + v.Q2 + " Q3=" + v.Q3 + " InterquartileRange=" + v.InterquartileRange + " InterquartileDistance=" + v.InterquartileDistance
				+ " Outliers=" + v.Outliers + " Variance=" + v.Variance + " StandardDeviation=" + v.StandardDeviation);
			// The class table is printed only when class settings exist, using the same sentinel
			// test as Answer.
			if (classData.ClassMinVal == double.MaxValue) return;
			List<string> labels = ClassTexts(classData);
			// 画面と同じく、階級の数と度数の数が合うときだけ表にする
			bool ok = labels.Count == v.Frequence.Count && labels.Count == v.RelativeFrequence.Count;
			Result("calc " + name + ": classes " + string.Join(" ", labels.Select((l, i) => l + ":" + (ok ? v.Frequence[i] + "(" + v.RelativeFrequence[i].ToString(Inv) + ")" : "?"))), ok);
		}

		#endregion

		#region 3. 既存データ要求

		/// <summary>
		/// 入力の列を統計データにする(数値にならないセルは数えない)
		/// </summary>
		private static StatsData CreateStatsData(string name, List<List<string>> columns)
		{
			StatsData stats = new StatsData();
			stats.StatsDataName = name;
			foreach (List<string> column in columns)
			{
				// Reuses the numeric builder with null class data and keeps only its VariateDatas:
				// one per column, skipping cells that do not parse.
				stats.StatsVariateDatas.Add(CreateCalcValueEventArgs(column, null).Param.VariateDatas);
			}
			return stats;
		}

		/// <summary>
		/// 入力の列を度数データにする(度数の入力画面と同じ度数の列)
		/// </summary>
		private static FrequencyData CreateFrequencyData(string name, List<List<string>> columns, ExistingClassData classData)
		{
			FrequencyData frequencyData = new FrequencyData();
			frequencyData.FrequencyDataName = name;
			// One Frequencies per column, each padded or filled to the current class count.
			frequencyData.FrequencyDatas.AddRange(columns.Select(c => CreateFrequencyEventArgs(c, classData).Param.Frequencies));
			return frequencyData;
		}

		/// <summary>
		/// 既存データ要求: ダイアログの前と同じに StatisticsMainBase へ空の一覧を渡し、LoadExistingData をグルー(StatisticsMainBaseAddLoadExistingData)で購読して、
		/// 作成画面と同じに要求を出す。答えた一覧を buttonReuse_Click と同じに読む
		/// </summary>
		private static void LoadExistingData(string name, List<List<string>> columns, ExistingClassData classData, bool frequencyMode)
		{
			// This list instance is handed to StatisticsMainBase. The native handler appends to
			// the same instance, and the check below confirms that main still holds it.
			ExistingDataList existingDatas = new ExistingDataList();
			StatisticsMainBase main = new StatisticsMainBase { ExistingDatas = existingDatas };
			CStatisticsMainBaseProxy* mp = Native.Proxy<CStatisticsMainBaseProxy>(main);
			// ネイティブのハンドラ: ホストが持つオブジェクトを、渡した一覧そのものに足す
			Action<IntPtr, IntPtr> answer = (sender, args) =>
			{
				ExistingData existing = new ExistingData();
				CExistingDataProxy* ep = Native.Proxy<CExistingDataProxy>(existing);
				bool noClass = classData.ClassMinVal == double.MaxValue;
				// Frequency input gives Frequency; numeric input without class settings gives
				// Statsdata; numeric input with class settings gives FreqDataByData.
				G.ExistingDataSetDataType(ep, (int)(frequencyMode ? ConstMembers.DataType.Frequency : noClass ? ConstMembers.DataType.Statsdata : ConstMembers.DataType.FreqDataByData));
				G.ExistingDataSetObjectName(ep, Native.CStr(name));
				// The class settings are copied through the proxy setters, including the
				// double.MaxValue sentinel when there are none.
				CExistingClassDataProxy* cp = Native.Proxy<CExistingClassDataProxy>(existing.ExistClassData);
				G.ExistingClassDataSetClassMinVal(cp, classData.ClassMinVal);
				G.ExistingClassDataSetClassMaxVal(cp, classData.ClassMaxVal);
				G.ExistingClassDataSetClassRange(cp, classData.ClassRange);
				G.ExistingClassDataSetDiscrete(cp, classData.Discrete);
				// グルーに関数の無いもの
				existing.StatsDatas = frequencyMode ? new List<StatsData>() : new List<StatsData> { CreateStatsData(name, columns) };
				existing.FrequencyData = frequencyMode ? CreateFrequencyData(name, columns, classData) : null;
				existingDatas.Add(existing);
			};
			// Wiring order: a wrapper around the answer, a bridge over the wrapper, and a managed
			// EventHandler over bridge.Handler in its own proxy. That proxy is then added to
			// main's LoadExistingData through the glue.
			CLoadExistingDataEventHandlerBase* wrapper = Native.HandlerWrapper<CLoadExistingDataEventHandlerBase, std.LoadExistingDataHandlerFunction>(answer, &NS.LoadExistingDataEventHandlerBaseSetHandler);
			LoadExistingDataEventBridge bridge = new LoadExistingDataEventBridge(wrapper);
			CLoadExistingDataEventHandlerProxy* hp = Native.Proxy<CLoadExistingDataEventHandlerProxy>(new EventHandler<LoadExistingDataEventArgs>(bridge.Handler));
			G.StatisticsMainBaseAddLoadExistingData(mp, hp);
			// 作成画面の要求が届く先(InitializeWindow が購読する)
			typeof(StatisticsMainBase).GetMethod("window_LoadExistingData", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(main, new object[] { main, new LoadExistingDataEventArgs() });
			// Unsubscribes with the same proxy before detaching the bridge and destroying the
			// wrapper, reversing the wiring order.
			G.StatisticsMainBaseRemoveLoadExistingData(mp, hp);
			bridge.Detach();
			Native.DestroyWrapper(wrapper);

			foreach (ExistingData existing in main.ExistingDatas)
			{
				ConstMembers.DataType type = (ConstMembers.DataType)existing.DataType;
				ExistingClassData c = existing.ExistClassData;
				// buttonReuse_Click と同じ: 数値は StatsData.GetSingleVariateDatas、度数は FrequencyData.FrequencyDatas
				List<string> lists = type == ConstMembers.DataType.Frequency
					? existing.FrequencyData.FrequencyDatas.Select(f => f.FrequenciesName + "(" + f.FrequenciesDatas.Count + ")").ToList()
					: existing.StatsDatas.SelectMany(d => d.GetSingleVariateDatas() ?? new List<SingleVariateDatas>()).Select(v => v.StatsVariateDatas.VariateDatasName + "(" + v.StatsVariateDatas.VariateDataList.Count + ")").ToList();
				// Passes only if main still holds the same list, that list has exactly one entry,
				// the name round-tripped, and there is one listed column per input column.
				Result("existing " + existing.ObjectName + ": DataType=" + type + " classes=" + (c.ClassMinVal == double.MaxValue ? "none" : c.ClassMinVal.ToString(Inv) + "-" + c.ClassMaxVal.ToString(Inv) + "/" + c.ClassRange.ToString(Inv) + (c.Discrete ? " discrete" : ""))
					+ " columns=" + string.Join(",", lists), main.ExistingDatas == existingDatas && existingDatas.Count == 1 && existing.ObjectName == name && lists.Count == columns.Count);
			}
		}

		#endregion

		#region 4. チェック要求

		/// <summary>
		/// 6 種の作成データについてチェック要求に答える(データ種別ごとに、そのデータがあれば Successed)
		/// </summary>
		private static void CheckCommands(string name, List<List<string>> columns, ExistingClassData classData, bool frequencyMode)
		{
			// The data table and the scatter plot always get the numeric stats. The four
			// class-based types get an empty stats list in frequency mode, together with the
			// frequency data.
			List<StatsData> statsDatas = new List<StatsData> { CreateStatsData(name, columns) };
			// 度数の入力では、度数を取る作成データが度数を持つ
			List<StatsData> frequencyObjectStats = frequencyMode ? new List<StatsData>() : statsDatas;
			FrequencyData frequencyData = frequencyMode ? CreateFrequencyData(name, columns, classData) : null;
			// 作成画面が渡す作成データ: 表示設定に階級の設定(無ければ double.MaxValue のまま)
			double min = classData.ClassMinVal, max = classData.ClassMaxVal, width = classData.ClassRange;
			bool discrete = classData.Discrete;
			// The type arguments are the object data, the native args proxy, the handler wrapper
			// and its std::function. The calls pass the glue SetHandler, a factory that builds the
			// matching bridge from the wrapper address, and the flag getter and setter.
			Check<DataTableObjectData, CDataTableCheckCommandEventArgsProxy, CDataTableCheckCommandEventHandlerBase, std.DataTableCheckCommandHandlerFunction>(new DataTableObjectData { StatsDatas = statsDatas, DispData = new DataDisp() }, &NS.DataTableCheckCommandEventHandlerBaseSetHandler, w => new DataTableCheckCommandEventBridge((CDataTableCheckCommandEventHandlerBase*)w), &G.GetCalledFromCreateWindow, &G.SetSuccessed);
			Check<FrequencyTableObjectData, CFrequencyTableCheckCommandEventArgsProxy, CFrequencyTableCheckCommandEventHandlerBase, std.FrequencyTableCheckCommandHandlerFunction>(new FrequencyTableObjectData { StatsDatas = frequencyObjectStats, FrequencyData = frequencyData, DispData = new FrequencyTableDisp { ClassMinVal = min, ClassMaxVal = max, ClassRange = width, FlgDiscrete = discrete } }, &NS.FrequencyTableCheckCommandEventHandlerBaseSetHandler, w => new FrequencyTableCheckCommandEventBridge((CFrequencyTableCheckCommandEventHandlerBase*)w), &G.GetCalledFromCreateWindow, &G.SetSuccessed);
			Check<HistogramObjectData, CHistogramCheckCommandEventArgsProxy, CHistogramCheckCommandEventHandlerBase, std.HistogramCheckCommandHandlerFunction>(new HistogramObjectData { StatsDatas = frequencyObjectStats, FrequencyData = frequencyData, HistogramDispData = new HistogramDisp { ClassMinVal = min, ClassMaxVal = max, ClassRange = width, FlgDiscrete = discrete } }, &NS.HistogramCheckCommandEventHandlerBaseSetHandler, w => new HistogramCheckCommandEventBridge((CHistogramCheckCommandEventHandlerBase*)w), &G.GetCalledFromCreateWindow, &G.SetSuccessed);
			Check<RelativeFrequencyLinePlotObjectData, CRelativeFrequencyLinePlotCheckCommandEventArgsProxy, CRelativeFrequencyLinePlotCheckCommandEventHandlerBase, std.RelativeFrequencyLinePlotCheckCommandHandlerFunction>(new RelativeFrequencyLinePlotObjectData { StatsDatas = frequencyObjectStats, FrequencyData = frequencyData, RelativeFrequencyData = new RelativeFrequencyData(), DispData = new RelativeFrequencyLinePlotDisp { ClassMinVal = min, ClassMaxVal = max, ClassRange = width, FlgDiscrete = discrete } }, &NS.RelativeFrequencyLinePlotCheckCommandEventHandlerBaseSetHandler, w => new RelativeFrequencyLinePlotCheckCommandEventBridge((CRelativeFrequencyLinePlotCheckCommandEventHandlerBase*)w), &G.GetCalledFromCreateWindow, &G.SetSuccessed);
			Check<BoxPlotObjectData, CBoxPlotCheckCommandEventArgsProxy, CBoxPlotCheckCommandEventHandlerBase, std.BoxPlotCheckCommandHandlerFunction>(new BoxPlotObjectData { StatsDatas = frequencyObjectStats, FrequencyData = frequencyData, DispData = new BoxPlotDisp { ClassMinVal = min, ClassMaxVal = max, ClassRange = width, FlgDiscrete = discrete } }, &NS.BoxPlotCheckCommandEventHandlerBaseSetHandler, w => new BoxPlotCheckCommandEventBridge((CBoxPlotCheckCommandEventHandlerBase*)w), &G.GetCalledFromCreateWindow, &G.SetSuccessed);
			// Holds requires exactly two variates with equal, non-zero counts for the scatter
			// plot, so a CSV with any other column count reports Successed=False here.
			Check<ScatterPlotObjectData, CScatterPlotCheckCommandEventArgsProxy, CScatterPlotCheckCommandEventHandlerBase, std.ScatterPlotCheckCommandHandlerFunction>(new ScatterPlotObjectData { StatsDatas = statsDatas, DispData = new ScatterPlotDisp() }, &NS.ScatterPlotCheckCommandEventHandlerBaseSetHandler, w => new ScatterPlotCheckCommandEventBridge((CScatterPlotCheckCommandEventHandlerBase*)w), &G.GetCalledFromCreateWindow, &G.SetSuccessed);
		}

		/// <summary>
		/// 作成データが、その CheckDataType() の種別のデータを持つか
		/// (数値: 各変量に値が一つ以上。散布図は個数の同じ二つの変量、度数: 各列に度数、相対度数: 各列に相対度数)
		/// </summary>
		private static bool Holds(StatisticsObjectBaseData data)
		{
			// The answer follows the data's own CheckDataType, not the object type, except for the
			// scatter plot's pairing rule.
			switch (data.CheckDataType())
			{
				case ConstMembers.DataType.Statsdata:
				case ConstMembers.DataType.FreqDataByData:
					// All variates from every StatsData are flattened, so variates are counted per
					// column across the whole list.
					List<VariateDatas> variates = data.StatsDatas.SelectMany(s => s.StatsVariateDatas).ToList();
					if (data is ScatterPlotObjectData)
					{
						return variates.Count == 2 && variates[0].VariateDataList.Count > 0 && variates[0].VariateDataList.Count == variates[1].VariateDataList.Count;
					}
					// Every column needs at least one number, and an empty list fails.
					return variates.Count > 0 && variates.All(v => v.VariateDataList.Count > 0);
				case ConstMembers.DataType.Frequency:
					// Needs frequency data with at least one column, and every column holding at
					// least one frequency.
					return data.FrequencyData != null && data.FrequencyData.FrequencyDatas.Count > 0 && data.FrequencyData.FrequencyDatas.All(f => f.FrequenciesDatas.Count > 0);
				case ConstMembers.DataType.RelativeFrequency:
					// This cast assumes only RelativeFrequencyLinePlotObjectData reports
					// RelativeFrequency; it is the one type built here with RelativeFrequencyData,
					// which starts empty.
					List<List<double>> vector = ((RelativeFrequencyLinePlotObjectData)data).RelativeFrequencyData.RelativeFrequencyVector;
					return vector.Count > 0 && vector.All(v => v.Count > 0);
				default:
					return false;
			}
		}

		/// <summary>
		/// 作成画面のチェック要求と同じ引数をブリッジへ渡し、フラグの関数で答える
		/// </summary>
		private static void Check<T, TProxy, TWrapper, TFunction>(T objectData, delegate*<TWrapper*, TFunction*, void> setHandler, Func<IntPtr, EventBridge<CheckCommandEventArgs<T>>> bridgeOf,
			delegate*<TProxy*, bool> getCalledFromCreateWindow, delegate*<TProxy*, bool, void> setSuccessed)
			where T : StatisticsObjectBaseData where TProxy : unmanaged where TWrapper : unmanaged where TFunction : unmanaged
		{
			// CalledFromCreateWindow is set on the managed arguments so that the native handler
			// can read it back through the glue getter.
			CheckCommandEventArgs<T> e = new CheckCommandEventArgs<T>(objectData) { CalledFromCreateWindow = true };
			bool called = false;
			// The function pointers are held as IntPtr and cast back to their function-pointer
			// types inside the lambda.
			IntPtr getter = (IntPtr)getCalledFromCreateWindow, setter = (IntPtr)setSuccessed;
			Action<IntPtr, IntPtr> answer = (sender, args) =>
			{
				T data = ((CheckCommandEventArgs<T>)Native.Target(args)).ObjectData;
				// The same args address serves both as the managed target, through Native.Target,
				// and as the TProxy pointer the glue flag functions expect.
				called = ((delegate*<TProxy*, bool>)getter)((TProxy*)args.ToPointer());
				((delegate*<TProxy*, bool, void>)setter)((TProxy*)args.ToPointer(), Holds(data));
			};
			// TWrapper and TFunction are inferred from the setHandler pointer's type.
			TWrapper* wrapper = Native.HandlerWrapper(answer, setHandler);
			EventBridge<CheckCommandEventArgs<T>> bridge = bridgeOf((IntPtr)wrapper);
			bridge.Handler("NativeHost", e);
			bridge.Detach();
			Native.DestroyWrapper(wrapper);
			// This line carries no ok flag, so Successed=False is printed but never counted as a
			// failure.
			Result("check " + typeof(T).Name + ": CalledFromCreateWindow=" + called + " DataType=" + objectData.CheckDataType() + " Successed=" + e.Successed);
		}

		#endregion

		#region 5. ほかのライブラリとネイティブ構造体

		/// <summary>
		/// 問題情報(ネイティブの値構造体): 初期化、設定、コピーして読み戻す
		/// </summary>
		private static void ProblemInfo(string title)
		{
			// Two zeroed 64-byte value structs. Clear initialises only info; copy receives
			// everything through Assign.
			CProblemInfoProxy* info = (CProblemInfoProxy*)Native.Zeroed(64);
			CProblemInfoProxy* copy = (CProblemInfoProxy*)Native.Zeroed(64);
			G.ProblemInfoClear(info);
			G.ProblemInfoSetTitle(info, Native.CStr(title));
			G.ProblemInfoSetAuthor(info, Native.CStr("NativeHost"));
			G.ProblemInfoSetOldIndex(info, 7);
			G.ProblemInfoAssign(copy, info);
			// Reading from the copy checks that Assign carried the title and author CStrings over.
			string got = Native.Str(G.ProblemInfoGetTitle(copy));
			string author = Native.Str(G.ProblemInfoGetAuthor(copy));
			// ProblemFileType is never set here; the check expects 3 after Clear and Assign,
			// together with the title, the author, OldIndex 7 and a non-empty state.
			Result("problem info: Title=" + got + " Author=" + author + " OldIndex=" + G.ProblemInfoGetOldIndex(copy) + " FileType=" + (int)G.ProblemInfoGetProblemFileType(copy) + " IsEmpty=" + G.ProblemInfoIsEmpty(copy),
				got == title && author == "NativeHost" && G.ProblemInfoGetOldIndex(copy) == 7 && (int)G.ProblemInfoGetProblemFileType(copy) == 3 && !G.ProblemInfoIsEmpty(copy));
		}

		/// <summary>
		/// 問題の読み込み: zip の idx を展開して問題ファイルを確かめ、展開したものを消す(zip が無ければ小さな zip を作る)
		/// </summary>
		private static void ProblemReading(string zip, string entry)
		{
			// A working directory under the temp path, named after the process id so that
			// concurrent runs do not collide. The finally block removes it together with any
			// generated zip.
			string work = Path.Combine(Path.GetTempPath(), "NativeHost-" + System.Diagnostics.Process.GetCurrentProcess().Id);
			Directory.CreateDirectory(work);
			try
			{
				// Without a zip argument, a one-entry sample zip is created inside the working
				// directory.
				if (zip == null)
				{
					zip = Path.Combine(work, "sample.zip");
					using (ZipArchive archive = ZipFile.Open(zip, ZipArchiveMode.Create))
					using (StreamWriter writer = new StreamWriter(archive.CreateEntry("problem1.xml").Open()))
					{
						writer.Write("<Problem No=\"1\"/>");
					}
				}
				// The full path matters because the reader is given the directory and the
				// extension-less file name separately.
				zip = Path.GetFullPath(zip);
				if (entry == null)
				{
					using (ZipArchive archive = ZipFile.OpenRead(zip))
					{
						// Takes the first entry with a non-empty Name, which skips directory
						// entries. An archive with no files makes First throw, which fails the
						// step.
						entry = archive.Entries.First(x => x.Name.Length > 0).FullName;
					}
				}
				CProblemReaderProxy* rp = Native.Proxy<CProblemReaderProxy>(new ProblemReader());
				// Split the zip into its directory, its name without extension, and the entry
				// inside it, then point extraction at a subfolder of the working directory.
				G.ProblemReaderSetIdxBasePath(rp, Native.CStr(Path.GetDirectoryName(zip)));
				G.ProblemReaderSetPathName(rp, Native.CStr(Path.GetFileNameWithoutExtension(zip)));
				G.ProblemReaderSetFileName(rp, Native.CStr(entry));
				G.ProblemReaderSetExtractDataDirectory(rp, Native.CStr(Path.Combine(work, "extract")));
				bool isZip = G.ProblemReaderIsZipIdx(rp);
				G.ProblemReaderExtract(rp);
				bool exists = G.ProblemReaderExistsFile(rp);
				G.ProblemReaderDeleteExtractedFiles(rp);
				bool after = G.ProblemReaderExistsFile(rp);
				// Passes only if the index is a zip, the file exists after Extract, and it no
				// longer exists after DeleteExtractedFiles.
				Result("problem reader: " + Path.GetFileName(zip) + " IsZipIdx=" + isZip + " ExistsFile(" + entry + ")=" + exists + " after DeleteExtractedFiles=" + after, isZip && exists && !after);
			}
			finally
			{
				// Recursive delete, so extracted files and the sample zip go too, even when the
				// step threw.
				Directory.Delete(work, true);
			}
		}

		/// <summary>
		/// 印刷 XML: フッター、問題、改ページを足して消す
		/// </summary>
		private static void PrintXml(int problems)
		{
			CPrintXMLControllerProxy* cp = Native.Proxy<CPrintXMLControllerProxy>(new PrintController());
			// The check expects indexes counted from 0: the footer gets 0, problems get 0 to n-1,
			// and the break gets n, so 3 columns give [0,1,2] and 3. After ClearProblems, a new
			// problem gets index 0 again.
			G.PrintXMLControllerClearHeaders(cp);
			int footer = G.PrintXMLControllerAddFooter(cp);
			List<int> added = new List<int>();
			for (int i = 0; i < problems; i++) added.Add(G.PrintXMLControllerAddProblem(cp));
			int pageBreak = G.PrintXMLControllerAddBreak(cp);
			G.PrintXMLControllerClearFooters(cp);
			G.PrintXMLControllerClearProblems(cp);
			int again = G.PrintXMLControllerAddProblem(cp);
			Result("print xml: AddFooter=" + footer + " AddProblem=" + Join(added) + " AddBreak=" + pageBreak + " AddProblem after ClearProblems=" + again,
				footer == 0 && pageBreak == problems && again == 0);
		}

		/// <summary>
		/// PDF の設定としおり(ネイティブ構造体)
		/// </summary>
		private static void Pdf(string title)
		{
			// 48-byte zeroed settings struct. The file path and title are read straight from
			// CString slots at offsets 0 and 4, matching the values written through the setters.
			CPdfSettings* ps = (CPdfSettings*)Native.Zeroed(48);
			G.PdfSettingsSetPdfFilePath(ps, Native.CStr(Path.ChangeExtension(title, ".pdf")));
			G.PdfSettingsSetTitle(ps, Native.CStr(title));
			G.PdfSettingsSetAuthor(ps, Native.CStr("NativeHost"));
			G.PdfSettingsSetPermissions(ps, 0x0804u);
			G.PdfSettingsSetEncryptionKeySize(ps, (CPdfSettings.PDF_ENCRYPTION_KEY_SIZE)128);
			G.PdfSettingsSetOpenAfterCreate(ps, 1);
			string path = Native.Str((ATL.CStringT*)ps), got = Native.Str((ATL.CStringT*)((byte*)ps + 4));
			// Permissions print as four hex digits. The check compares them with the value set,
			// together with the title, the key size 128 and the open flag.
			Result("pdf settings: PdfFilePath=" + path + " Title=" + got + " Permissions=0x" + ((int)G.PdfSettingsGetPermissions(ps)).ToString("X4") + " EncryptionKeySize=" + (int)G.PdfSettingsGetEncryptionKeySize(ps) + " OpenAfterCreate=" + G.PdfSettingsGetOpenAfterCreate(ps),
				got == title && (int)G.PdfSettingsGetPermissions(ps) == 0x0804 && (int)G.PdfSettingsGetEncryptionKeySize(ps) == 128 && G.PdfSettingsGetOpenAfterCreate(ps) == 1);

			// 16-byte bookmark structs; the copied title is read from the CString slot at offset 0
			// of the copy.
			CPdfBookmark* mark = (CPdfBookmark*)Native.Zeroed(16);
			CPdfBookmark* copy = (CPdfBookmark*)Native.Zeroed(16);
			G.BookmarkSetTitle(mark, Native.CStr("statistics"));
			G.BookmarkSetPage(mark, 3);
			G.BookmarkCopy(copy, mark);
			string markTitle = Native.Str((ATL.CStringT*)copy);
			Result("pdf bookmark: copy Title=" + markTitle + " Page=" + G.BookmarkGetPage(copy), markTitle == "statistics" && G.BookmarkGetPage(copy) == 3);
		}

		/// <summary>
		/// 検索の画像・テキスト作成イベント引数
		/// </summary>
		private static void SearchArgs(string name)
		{
			CreateImageEventArgs image = new CreateImageEventArgs();
			CCreateImageEventArgsProxy* ip = Native.Proxy<CCreateImageEventArgsProxy>(image);
			// Strings are checked through the managed properties and numbers and flags through the
			// glue getters, as in the display settings.
			G.SetQuestionDataPath(ip, Native.CStr(name));
			G.SetImageWidth(ip, 640);
			G.SetQuestionVisible(ip, true);
			G.SetAnswerVisible(ip, false);
			Result("search image args: QuestionDataPath=" + image.QuestionDataPath + " ImageWidth=" + G.GetImageWidth(ip) + " QuestionVisible=" + G.GetQuestionVisible(ip) + " AnswerVisible=" + G.GetAnswerVisible(ip),
				image.QuestionDataPath == name && G.GetImageWidth(ip) == 640 && G.GetQuestionVisible(ip) && !G.GetAnswerVisible(ip));

			CreateTextEventArgs text = new CreateTextEventArgs();
			CCreateTextEventArgsProxy* tp = Native.Proxy<CCreateTextEventArgsProxy>(text);
			G.CreateTextEventArgsSetQuestionDataPath(tp, Native.CStr(name));
			G.CreateTextEventArgsSetQuestionText(tp, Native.CStr("question"));
			G.CreateTextEventArgsSetExplanationText(tp, Native.CStr("explanation"));
			Result("search text args: QuestionDataPath=" + text.QuestionDataPath + " QuestionText=" + text.QuestionText + " ExplanationText=" + text.ExplanationText,
				text.QuestionDataPath == name && text.QuestionText == "question" && text.ExplanationText == "explanation");
		}

		/// <summary>
		/// SPR ファイルの情報とアップロードサービスの状態
		/// </summary>
		private static void Spr(string name, int count)
		{
			SprFileInfo info = new SprFileInfo();
			CSprFileInfoProxy* ip = Native.Proxy<CSprFileInfoProxy>(info);
			G.FileName(ip, (ATL.CString*)Native.CStr(name));
			G.FolderName(ip, (ATL.CString*)Native.CStr("NativeHost"));
			int[] nums = Enumerable.Range(1, count).ToArray();
			// ProblemNums is written only in a 32-bit process; otherwise this message stands in
			// the output and the pass check ignores ProblemNums.
			string problemNums = "(not set: ProblemNums reads the vector's 4-byte slots through 8-byte pointers in a 64-bit process)";
			if (IntPtr.Size == 4)
			{
				std.Int32Vector* vector = Native.IntVector(nums);
				// The vector built as Int32Vector is passed under the IntVector type this glue
				// takes, and its contents are tidied right after the call.
				G.ProblemNums(ip, (std.IntVector*)vector);
				G.IntVectorTidy(vector);
				problemNums = Join(info.ProblemNums);
			}
			Result("spr file info: FileName=" + info.FileName + " FolderName=" + info.FolderName + " ProblemNums=" + problemNums,
				info.FileName == name && info.FolderName == "NativeHost" && (IntPtr.Size != 4 || info.ProblemNums.SequenceEqual(nums)));

			CServiceStatusCheckerProxy* sp = Native.Proxy<CServiceStatusCheckerProxy>(new ServiceStatusChecker());
			// Reports the service state without an ok flag, so whatever status comes back never
			// counts as a failure. The WebExceptionStatus integer is cast to the enum to print its
			// name.
			Result("spr service status: StatusCode=" + G.StatusCode(sp) + " IsRunning=" + G.IsRunning(sp) + " WebExceptionStatus=" + (System.Net.WebExceptionStatus)G.WebExceptionStatus(sp));
		}

		#endregion
	}
}
