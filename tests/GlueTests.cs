/*
 * Runs the glue's static Module1 functions against hand-built native memory the way a host would,
 * with blocks from the stub operator new, proxies carrying a GCHandle as an int at +4, and
 * CStrings built by the stub's CStringSetString. Each test changes a value on one side, managed or
 * native, and checks it on the other. The event tests wire a managed Action into a std::function
 * and handler wrapper and expect it to run until the bridge is detached.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Text;
using Dorlania.CYTETEC.Common.Proxy;
using Dorlania.CYTETEC.PrintCreator.Search.DataReader;
using Dorlania.CYTETEC.PrintCreator.Statistics;
using Xunit;
using G = global::Module1;
using N = Dorlania.CYTETEC.PrintCreator.Module1;

namespace Dorlania.CYTETEC.PrintCreator.Tests
{
	/// <summary>
	/// グルー (Module1) をネイティブホストと同じように呼ぶ: プロキシはテストが並べる (+4 に GCHandle)
	/// </summary>
	public unsafe class GlueTests
	{
		/// <summary>ランタイムの operator new で確保して 0 で埋める</summary>
		private static byte* New(uint size)
		{
			// The stub operator new gives no zero guarantee (its AllocHGlobal branch leaves memory
			// as it was), so every block is cleared here and unset slots read as 0: an empty
			// CString, a null vector pointer.
			byte* block = (byte*)G.@new(size);
			for (uint i = 0; i < size; i++)
				block[i] = 0;
			return block;
		}

		private static int Handle(object target) => ((IntPtr)GCHandle.Alloc(target)).ToInt32();

		/// <summary>管理オブジェクトを指すネイティブプロキシ</summary>
		private static byte* Px(object target)
		{
			byte* proxy = New(8);
			*(int*)(proxy + 4) = Handle(target);
			return proxy;
		}

		/// <summary>CString の枠 (ANSI コードページの文字列)</summary>
		private static int CStr(string text)
		{
			// The slot must start at 0, because CStringSetString releases whatever data the slot
			// already points to.
			int slot = 0;
			byte[] bytes = Encoding.GetEncoding(CultureInfo.CurrentCulture.TextInfo.ANSICodePage).GetBytes(text);
			fixed (byte* chars = bytes)
				G.CStringSetString((ATL.CStringT*)&slot, (sbyte*)chars, bytes.Length);
			return slot;
		}

		/// <summary>
		/// An empty slot gives a null pointer and length 0, which the ProblemInfo test expects back
		/// as an empty string.
		/// </summary>
		private static string Str(ATL.CStringT* slot) => G.AnsiToString(G.CStringGetString((ATL.CSimpleStringT*)slot), (uint)G.CStringGetLength((ATL.CSimpleStringT*)slot));

		[Fact]
		public void DisplaySettings_ScalarArrayAndString()
		{
			var boxPlot = new BoxPlotDisp();
			var boxPx = (CBoxPlotDispProxy*)Px(boxPlot);
			G.set_BoxPlotScale(boxPx, 1.25);
			Assert.Equal(1.25, boxPlot.BoxPlotScale);
			Assert.Equal(1.25, G.get_BoxPlotScale(boxPx));

			var data = new DataDisp { FlgDataDisplay = new[] { true, false, true } };
			var dataPx = (CDataDispProxy*)Px(data);
			int* buffer = stackalloc int[4];
			// The buffer has room for 4 and the array holds 3; the test expects the count 3 back
			// and the flags as the ints 1 and 0.
			Assert.Equal(3, G.DataDispGetFlgDataDisplay(dataPx, buffer, 4));
			Assert.Equal(new[] { 1, 0, 1 }, new[] { buffer[0], buffer[1], buffer[2] });
			buffer[0] = 0;
			buffer[1] = 1;
			// Passing a count of 2 is expected to replace the managed array with a 2-element one,
			// not patch the first two entries.
			G.DataDispSetFlgDataDisplay(dataPx, buffer, 2);
			Assert.Equal(new[] { false, true }, data.FlgDataDisplay);

			var scatter = new ScatterPlotDisp();
			int unit = CStr("cm²");
			G.VerticalAxisUnit((CScatterPlotDispProxy*)Px(scatter), (ATL.CString*)&unit);
			Assert.Equal("cm²", scatter.VerticalAxisUnit);
		}

		[Fact]
		public void DataObjectAndValueList_CrossToAndFromNative()
		{
			var classData = new ClassData();
			var classPx = (CClassDataProxy*)Px(classData);
			G.SetClassDataStart(classPx, 2.5);
			Assert.Equal(2.5, G.GetClassDataStart(classPx));

			var values = new ValueList { Frequence = new List<int> { 3, 1, 4 } };
			var valuesPx = (CValueListProxy*)Px(values);
			// 12 zeroed bytes form an empty vector<int> {first, last, end}, which the getter
			// fills.
			byte* vector = New(12);
			G.ValueListGetFrequence(valuesPx, (std.Int32Vector*)vector);
			int* first = (int*)*(int*)vector;
			// Element count is (last - first) / 4 for 4-byte ints: three values give 12 / 4 = 3.
			Assert.Equal(3, (*(int*)(vector + 4) - *(int*)vector) / 4);
			Assert.Equal(new[] { 3, 1, 4 }, new[] { first[0], first[1], first[2] });
			first[1] = 9;
			G.ValueListSetFrequence(valuesPx, (std.Int32Vector*)vector);
			Assert.Equal(new List<int> { 3, 9, 4 }, values.Frequence);

			int q1 = CStr("12.5");
			G.ValueListSetQ1(valuesPx, (ATL.CStringT*)&q1);
			Assert.Equal("12.5", values.Q1);
		}

		[Fact]
		public void CheckCommandFlags_ReadAndAnswerTheEventArgs()
		{
			var args = new CheckCommandEventArgs<HistogramObjectData>(new HistogramObjectData()) { CalledFromCreateWindow = true };
			var argsPx = (CHistogramCheckCommandEventArgsProxy*)Px(args);
			Assert.True(G.GetCalledFromCreateWindow(argsPx));
			Assert.False(G.GetSuccessed(argsPx));
			G.SetSuccessed(argsPx, true);
			Assert.True(args.Successed);
		}

		[Fact]
		public void ProblemInfo_CopiesAndResetsItsCStrings()
		{
			// The test lays out the proxy itself: CStrings at +8 and +24 and an int at +32.
			byte* source = New(64);
			byte* copy = New(64);
			*(int*)(source + 8) = CStr("Title 1");
			*(int*)(source + 24) = CStr("C:\\data");
			*(int*)(source + 32) = 7;
			G.ProblemInfoAssign((CProblemInfoProxy*)copy, (CProblemInfoProxy*)source);
			Assert.Equal("Title 1", Str(G.ProblemInfoGetTitle((CProblemInfoProxy*)copy)));
			Assert.Equal("C:\\data", Str((ATL.CStringT*)(copy + 24)));
			Assert.Equal(7, *(int*)(copy + 32));

			// Clear is expected to empty the title and set the int at +32 to -1 while the source
			// keeps "Title 1", since CStringSetString gave the copy its own data block.
			G.ProblemInfoClear((CProblemInfoProxy*)copy);
			Assert.Equal("", Str(G.ProblemInfoGetTitle((CProblemInfoProxy*)copy)));
			Assert.Equal(-1, *(int*)(copy + 32));
			Assert.Equal("Title 1", Str((ATL.CStringT*)(source + 8)));
		}

		[Fact]
		public void Bridge_ManagedEventReachesNativeCallbackUntilDetached()
		{
			object seenSender = null;
			Action<IntPtr, IntPtr> callback = (sender, args) =>
			{
				// The sender arrives as a proxy address; its gcroot at +4 gives back the managed
				// sender.
				seenSender = G.GetObject((GcRoot*)((byte*)sender + 4));
				G.SetSuccessed((CHistogramCheckCommandEventArgsProxy*)args, true);
			};
			// A 40-byte std::function whose impl word at +36 holds the callback's handle, the form
			// the Functions stub calls through.
			byte* function = New(40);
			*(int*)(function + 36) = Handle(callback);
			byte* wrapper = New(56);
			// +12 is the gcroot at +4 inside the CManagedObjectProxy that the wrapper holds at +8.
			G.GcRootConstruct((GcRoot*)(wrapper + 12));
			N.HistogramCheckCommandEventHandlerBaseSetHandler((CHistogramCheckCommandEventHandlerBase*)wrapper, (std.HistogramCheckCommandHandlerFunction*)function);

			var bridge = new HistogramCheckCommandEventBridge((CHistogramCheckCommandEventHandlerBase*)wrapper);
			EventHandler<CheckCommandEventArgs<HistogramObjectData>> handler = bridge.Handler;
			var e = new CheckCommandEventArgs<HistogramObjectData>(new HistogramObjectData());
			handler(this, e);
			Assert.Same(this, seenSender);
			Assert.True(e.Successed);

			// After Detach the same handler delegate is raised again and Successed must stay
			// false, so the native callback no longer runs.
			N.HistogramCheckCommandEventBridgeDetach((CHistogramCheckCommandEventBridgeProxy*)Px(bridge));
			e.Successed = false;
			handler(this, e);
			Assert.False(e.Successed);
		}

		[Fact]
		public void CalcValueBridge_SubscribedOnMainBase_AnswersUntilDetached()
		{
			var answer = new ValueList();
			Action<IntPtr, IntPtr> callback = (sender, args) => ((CalcValueEventArgs)G.GetObject((GcRoot*)((byte*)args + 4))).Values = answer;
			byte* function = New(40);
			*(int*)(function + 36) = Handle(callback);
			byte* wrapper = New(56);
			G.GcRootConstruct((GcRoot*)(wrapper + 12));
			N.CalcValueEventHandlerBaseSetHandler((CCalcValueEventHandlerBase*)wrapper, (std.CalcValueHandlerFunction*)function);
			var bridge = new CalcValueEventBridge((CCalcValueEventHandlerBase*)wrapper);
			var main = new StatisticsMainBase();
			var mainPx = (CStatisticsMainBaseProxy*)Px(main);
			var handlerPx = (CCalcValueEventHandlerProxy*)Px(new EventHandler<CalcValueEventArgs>(bridge.Handler));
			G.StatisticsMainBaseAddCalcValue(mainPx, handlerPx);
			// 作成画面の CalcValue が届く先 (InitializeWindow が購読する)
			var raise = typeof(StatisticsMainBase).GetMethod("window_CalcValue", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
			var e = new CalcValueEventArgs();
			raise.Invoke(main, new object[] { this, e });
			Assert.Same(answer, e.Values);

			// The handler is still subscribed on main here, so the event still reaches the bridge,
			// but after detaching Values must stay null.
			G.DetachHandler((CCalcValueEventBridgeProxy*)Px(bridge));
			e.Values = null;
			raise.Invoke(main, new object[] { this, e });
			Assert.Null(e.Values);
			G.StatisticsMainBaseRemoveCalcValue(mainPx, handlerPx);
		}
	}
}
