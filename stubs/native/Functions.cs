// 代役: std::function<void(CManagedObjectProxy*, X*)> の中身 (代入・呼び出し・破棄) と、イベントハンドラの
// ネイティブラッパー基底のデストラクタ。
// x86 の std::function は 40 バイトで、+36 の impl 語が 0 でなければ呼び出し先を持つ。この代役では impl 語に
// 管理コールバック Action<IntPtr, IntPtr> (引数は sender と args のプロキシのアドレス) の GCHandle を int で置く:
//   *(int*)(f + 36) = GCHandle.ToIntPtr(GCHandle.Alloc(callback)).ToInt32();
// 呼び出しはその Action を呼び、代入は同じ Action に新しい GCHandle を作り、破棄は GCHandle を解放して 0 にする。
// ラッパー (C…EventHandlerBase) は +8 に CManagedObjectProxy、+16 に std::function を持つ。
// (stand-in for the std::function internals and the handler-wrapper base destructors; the impl word holds a
// GCHandle of a managed Action<IntPtr, IntPtr>)
using System;
using System.Runtime.InteropServices;
using Dorlania.CYTETEC.Common.Proxy;
using Dorlania.CYTETEC.PrintCreator.Search;

internal unsafe partial class Module1
{
	#region std::function の共通実装

	/// <summary>
	/// std::function::operator=(const function&amp;): src の呼び出し先を dst に写す (空なら dst も空)。
	/// </summary>
	internal static void* FunctionAssign(void* dst, void* src)
	{
		int* impl = (int*)((byte*)dst + 36);
		int source = *(int*)((byte*)src + 36);
		if (*impl != source)
		{
			// Unlike the real operator=, which copies the stored callable into dst, this stub
			// gives dst a second GCHandle to the very same Action object. Both functions then call
			// one shared delegate, and each frees only its own handle in FunctionTidy.
			int copy = source == 0 ? 0 : GCHandle.ToIntPtr(GCHandle.Alloc(GCHandle.FromIntPtr((IntPtr)source).Target)).ToInt32();
			FunctionTidy(dst);
			*impl = copy;
		}
		return dst;
	}

	/// <summary>
	/// std::function::operator(): 空なら bad_function_call。
	/// </summary>
	internal static void FunctionInvoke(void* f, void* sender, void* args)
	{
		int impl = *(int*)((byte*)f + 36);
		if (impl == 0)
		{
			// An empty real std::function throws std::bad_function_call from operator(); this stub
			// throws System.InvalidOperationException instead.
			throw new InvalidOperationException("bad function call");
		}
		((Action<IntPtr, IntPtr>)GCHandle.FromIntPtr((IntPtr)impl).Target)((IntPtr)sender, (IntPtr)args);
	}

	/// <summary>
	/// std::_Func_class::_Tidy: 呼び出し先を離して空にする。
	/// </summary>
	internal static void FunctionTidy(void* f)
	{
		int* impl = (int*)((byte*)f + 36);
		if (*impl != 0)
		{
			// The real _Tidy destroys the stored callable; here only the GCHandle is freed and the
			// Action itself is left to the garbage collector, which keeps it alive while another
			// handle made by FunctionAssign still points at it.
			GCHandle.FromIntPtr((IntPtr)(*impl)).Free();
			*impl = 0;
		}
	}

	/// <summary>
	/// ハンドララッパー基底のデストラクタ: メンバーを宣言と逆の順に壊す (+16 の std::function、+8 の
	/// CManagedObjectProxy)。
	/// </summary>
	internal static void HandlerDestroy(void* o)
	{
		FunctionTidy((byte*)o + 16);
		ManagedObjectDestroy((CManagedObjectProxy*)((byte*)o + 8));
	}

	#endregion

	// CreateImage / CreateText
	internal static std.CreateImageHandlerFunction* CreateImageFunctionAssign(std.CreateImageHandlerFunction* dst, std.CreateImageHandlerFunction* src) => (std.CreateImageHandlerFunction*)FunctionAssign(dst, src);
	internal static std.CreateTextHandlerFunction* CreateTextFunctionAssign(std.CreateTextHandlerFunction* dst, std.CreateTextHandlerFunction* src) => (std.CreateTextHandlerFunction*)FunctionAssign(dst, src);
	internal static void CreateImageFunctionTidy(std.CreateImageHandlerFunctionBase* f) => FunctionTidy(f);
	internal static void CreateTextFunctionTidy(std.CreateTextHandlerFunctionBase* f) => FunctionTidy(f);
	internal static void CreateImageFunctionInvoke(std.CreateImageHandlerFunctionBase* f, CManagedObjectProxy* sender, CCreateImageEventArgsProxy* args) => FunctionInvoke(f, sender, args);
	internal static void CreateTextFunctionInvoke(std.CreateTextHandlerFunctionBase* f, CManagedObjectProxy* sender, CCreateTextEventArgsProxy* args) => FunctionInvoke(f, sender, args);
	internal static void CreateImageEventHandlerBaseDestroy(CCreateImageEventHandlerBase* o) => HandlerDestroy(o);
	internal static void CreateTextEventHandlerBaseDestroy(CCreateTextEventHandlerBase* o) => HandlerDestroy(o);
}

namespace Dorlania.CYTETEC.PrintCreator
{
	using Dorlania.CYTETEC.Common.Proxy;
	using Dorlania.CYTETEC.PrintCreator.Statistics;

	/// <summary>
	/// 名前空間側の Module1 が呼ぶ std::function とラッパーの関数: グローバル Module1 の共通実装へ渡す。
	/// </summary>
	internal unsafe partial class Module1
	{
		// 代入
		internal static std.HistogramCheckCommandHandlerFunction* HistogramCheckCommandFunctionAssign(std.HistogramCheckCommandHandlerFunction* dst, std.HistogramCheckCommandHandlerFunction* src) => (std.HistogramCheckCommandHandlerFunction*)global::Module1.FunctionAssign(dst, src);
		internal static std.RelativeFrequencyLinePlotCheckCommandHandlerFunction* RelativeFrequencyLinePlotCheckCommandFunctionAssign(std.RelativeFrequencyLinePlotCheckCommandHandlerFunction* dst, std.RelativeFrequencyLinePlotCheckCommandHandlerFunction* src) => (std.RelativeFrequencyLinePlotCheckCommandHandlerFunction*)global::Module1.FunctionAssign(dst, src);
		internal static std.BoxPlotCheckCommandHandlerFunction* BoxPlotCheckCommandFunctionAssign(std.BoxPlotCheckCommandHandlerFunction* dst, std.BoxPlotCheckCommandHandlerFunction* src) => (std.BoxPlotCheckCommandHandlerFunction*)global::Module1.FunctionAssign(dst, src);
		internal static std.ScatterPlotCheckCommandHandlerFunction* ScatterPlotCheckCommandFunctionAssign(std.ScatterPlotCheckCommandHandlerFunction* dst, std.ScatterPlotCheckCommandHandlerFunction* src) => (std.ScatterPlotCheckCommandHandlerFunction*)global::Module1.FunctionAssign(dst, src);
		internal static std.FrequencyTableCheckCommandHandlerFunction* FrequencyTableCheckCommandFunctionAssign(std.FrequencyTableCheckCommandHandlerFunction* dst, std.FrequencyTableCheckCommandHandlerFunction* src) => (std.FrequencyTableCheckCommandHandlerFunction*)global::Module1.FunctionAssign(dst, src);
		internal static std.DataTableCheckCommandHandlerFunction* DataTableCheckCommandFunctionAssign(std.DataTableCheckCommandHandlerFunction* dst, std.DataTableCheckCommandHandlerFunction* src) => (std.DataTableCheckCommandHandlerFunction*)global::Module1.FunctionAssign(dst, src);
		internal static std.LoadExistingDataHandlerFunction* LoadExistingDataFunctionAssign(std.LoadExistingDataHandlerFunction* dst, std.LoadExistingDataHandlerFunction* src) => (std.LoadExistingDataHandlerFunction*)global::Module1.FunctionAssign(dst, src);
		internal static std.CalcValue2ColsHandlerFunction* CalcValue2ColsFunctionAssign(std.CalcValue2ColsHandlerFunction* dst, std.CalcValue2ColsHandlerFunction* src) => (std.CalcValue2ColsHandlerFunction*)global::Module1.FunctionAssign(dst, src);
		internal static std.CalcValueHandlerFunction* CalcValueFunctionAssign(std.CalcValueHandlerFunction* dst, std.CalcValueHandlerFunction* src) => (std.CalcValueHandlerFunction*)global::Module1.FunctionAssign(dst, src);

		// 破棄
		internal static void HistogramCheckCommandFunctionTidy(std.HistogramCheckCommandHandlerFunctionBase* f) => global::Module1.FunctionTidy(f);
		internal static void RelativeFrequencyLinePlotCheckCommandFunctionTidy(std.RelativeFrequencyLinePlotCheckCommandHandlerFunctionBase* f) => global::Module1.FunctionTidy(f);
		internal static void BoxPlotCheckCommandFunctionTidy(std.BoxPlotCheckCommandHandlerFunctionBase* f) => global::Module1.FunctionTidy(f);
		internal static void ScatterPlotCheckCommandFunctionTidy(std.ScatterPlotCheckCommandHandlerFunctionBase* f) => global::Module1.FunctionTidy(f);
		internal static void FrequencyTableCheckCommandFunctionTidy(std.FrequencyTableCheckCommandHandlerFunctionBase* f) => global::Module1.FunctionTidy(f);
		internal static void DataTableCheckCommandFunctionTidy(std.DataTableCheckCommandHandlerFunctionBase* f) => global::Module1.FunctionTidy(f);
		internal static void LoadExistingDataFunctionTidy(std.LoadExistingDataHandlerFunctionBase* f) => global::Module1.FunctionTidy(f);
		internal static void CalcValue2ColsFunctionTidy(std.CalcValue2ColsHandlerFunctionBase* f) => global::Module1.FunctionTidy(f);
		internal static void CalcValueFunctionTidy(std.CalcValueHandlerFunctionBase* f) => global::Module1.FunctionTidy(f);

		// 呼び出し
		internal static void HistogramCheckCommandFunctionInvoke(std.HistogramCheckCommandHandlerFunctionBase* f, CManagedObjectProxy* sender, CHistogramCheckCommandEventArgsProxy* args) => global::Module1.FunctionInvoke(f, sender, args);
		internal static void RelativeFrequencyLinePlotCheckCommandFunctionInvoke(std.RelativeFrequencyLinePlotCheckCommandHandlerFunctionBase* f, CManagedObjectProxy* sender, CRelativeFrequencyLinePlotCheckCommandEventArgsProxy* args) => global::Module1.FunctionInvoke(f, sender, args);
		internal static void BoxPlotCheckCommandFunctionInvoke(std.BoxPlotCheckCommandHandlerFunctionBase* f, CManagedObjectProxy* sender, CBoxPlotCheckCommandEventArgsProxy* args) => global::Module1.FunctionInvoke(f, sender, args);
		internal static void ScatterPlotCheckCommandFunctionInvoke(std.ScatterPlotCheckCommandHandlerFunctionBase* f, CManagedObjectProxy* sender, CScatterPlotCheckCommandEventArgsProxy* args) => global::Module1.FunctionInvoke(f, sender, args);
		internal static void FrequencyTableCheckCommandFunctionInvoke(std.FrequencyTableCheckCommandHandlerFunctionBase* f, CManagedObjectProxy* sender, CFrequencyTableCheckCommandEventArgsProxy* args) => global::Module1.FunctionInvoke(f, sender, args);
		internal static void DataTableCheckCommandFunctionInvoke(std.DataTableCheckCommandHandlerFunctionBase* f, CManagedObjectProxy* sender, CDataTableCheckCommandEventArgsProxy* args) => global::Module1.FunctionInvoke(f, sender, args);
		internal static void LoadExistingDataFunctionInvoke(std.LoadExistingDataHandlerFunctionBase* f, CManagedObjectProxy* sender, CLoadExistingDataEventArgsProxy* args) => global::Module1.FunctionInvoke(f, sender, args);
		internal static void CalcValue2ColsFunctionInvoke(std.CalcValue2ColsHandlerFunctionBase* f, CManagedObjectProxy* sender, CCalcValue2ColsEventArgsProxy* args) => global::Module1.FunctionInvoke(f, sender, args);
		internal static void CalcValueFunctionInvoke(std.CalcValueHandlerFunctionBase* f, CManagedObjectProxy* sender, CCalcValueEventArgsProxy* args) => global::Module1.FunctionInvoke(f, sender, args);

		// ハンドララッパー基底のデストラクタ
		internal static void HistogramCheckCommandEventHandlerBaseDestroy(CHistogramCheckCommandEventHandlerBase* o) => global::Module1.HandlerDestroy(o);
		internal static void RelativeFrequencyLinePlotCheckCommandEventHandlerBaseDestroy(CRelativeFrequencyLinePlotCheckCommandEventHandlerBase* o) => global::Module1.HandlerDestroy(o);
		internal static void BoxPlotCheckCommandEventHandlerBaseDestroy(CBoxPlotCheckCommandEventHandlerBase* o) => global::Module1.HandlerDestroy(o);
		internal static void ScatterPlotCheckCommandEventHandlerBaseDestroy(CScatterPlotCheckCommandEventHandlerBase* o) => global::Module1.HandlerDestroy(o);
	}
}
