// 管理イベント → ネイティブのハンドララッパーへの橋渡しクラス (ブリッジプロキシ C…EventBridgeProxy の +4 が保持する管理側の半分)
using System;
using System.Runtime.InteropServices;
using Dorlania.CYTETEC.PrintCreator.Search;
using Dorlania.CYTETEC.PrintCreator.Statistics;
using PC = Dorlania.CYTETEC.PrintCreator.Module1;

namespace Dorlania.CYTETEC.Common.Proxy
{
	/// <summary>
	/// ブリッジの共通部分。ネイティブのハンドララッパーを指し、イベントを受けると
	/// sender と e をプロキシ (+4 に GCHandle) に包んでラッパーの呼び出し関数へ渡す。
	/// </summary>
	internal abstract unsafe class EventBridge<TArgs> where TArgs : EventArgs
	{
		/// <summary>
		/// Points to the native handler wrapper to call, or is null after Detach; it is untyped so
		/// one base serves every wrapper type, and each subclass casts it back.
		/// </summary>
		private void* target;

		protected EventBridge(void* target)
		{
			this.target = target;
		}

		/// <summary>
		/// 管理イベントのハンドラ。Detach 後のイベントは捨てる。
		/// </summary>
		public void Handler(object sender, TArgs e)
		{
			// After Detach the event is dropped before any proxy is allocated, so nothing reaches
			// a destroyed wrapper; Families.SearchWindow detaches both of its bridges before
			// destroying their wrappers.
			if (target == null)
			{
				return;
			}
			// Each event builds fresh 8-byte proxies for sender and e, and they live only as long
			// as the Invoke call.
			CManagedObjectProxy* senderProxy = Wrap(sender);
			CManagedObjectProxy* argsProxy = Wrap(e);
			try
			{
				Invoke(target, senderProxy, argsProxy);
			}
			finally
			{
				// The finally block frees both proxies even if the native call throws, releasing
				// them in the reverse of the order they were created.
				Release(argsProxy);
				Release(senderProxy);
			}
		}

		/// <summary>
		/// ネイティブ側との結び付きを断つ (ラッパーの破棄時に呼ばれる)。
		/// </summary>
		internal void Detach()
		{
			// This only clears the pointer and the bridge stays subscribed; Families.SearchWindow
			// removes the handler from the event before calling this.
			target = null;
		}

		/// <summary>
		/// Each subclass casts target and the args proxy back to its wrapper type and its matching
		/// args-proxy type, then forwards to the Module1 invoke function for that event.
		/// </summary>
		protected abstract void Invoke(void* target, CManagedObjectProxy* sender, CManagedObjectProxy* args);

		private static CManagedObjectProxy* Wrap(object obj)
		{
			// The proxy is 8 bytes from Module1.@new: an int 0 at +0 and, at +4, a GCHandle to obj
			// stored as a 32-bit value, which keeps obj reachable while native code holds the
			// proxy.
			CManagedObjectProxy* proxy = (CManagedObjectProxy*)global::Module1.@new(8);
			*(int*)proxy = 0;
			*(int*)((byte*)proxy + 4) = ((IntPtr)GCHandle.Alloc(obj)).ToInt32();
			return proxy;
		}

		private static void Release(CManagedObjectProxy* proxy)
		{
			// The handle slot at ManagedObjectOffset goes to Module1.DisposePtr before the block
			// is returned with the same 8-byte size given to @new.
			global::Module1.DisposePtr((GcRoot*)((byte*)proxy + global::Module1.ManagedObjectOffset));
			global::Module1.delete(proxy, 8);
		}
	}

	/// <summary>
	/// Each sealed bridge fixes both the event-args type it handles and the wrapper type it
	/// accepts, so a wrapper can only be bound to the event whose args it expects.
	/// </summary>
	internal sealed unsafe class CalcValueEventBridge : EventBridge<CalcValueEventArgs>
	{
		internal CalcValueEventBridge(CCalcValueEventHandlerBase* target) : base(target) { }
		protected override void Invoke(void* t, CManagedObjectProxy* s, CManagedObjectProxy* a) => PC.CalcValueEventHandlerBaseInvoke((CCalcValueEventHandlerBase*)t, s, (CCalcValueEventArgsProxy*)a);
	}

	internal sealed unsafe class CalcValue2ColsEventBridge : EventBridge<CalcValue2ColsEventArgs>
	{
		internal CalcValue2ColsEventBridge(CCalcValue2ColsEventHandlerBase* target) : base(target) { }
		protected override void Invoke(void* t, CManagedObjectProxy* s, CManagedObjectProxy* a) => PC.CalcValue2ColsEventHandlerBaseInvoke((CCalcValue2ColsEventHandlerBase*)t, s, (CCalcValue2ColsEventArgsProxy*)a);
	}

	internal sealed unsafe class LoadExistingDataEventBridge : EventBridge<LoadExistingDataEventArgs>
	{
		internal LoadExistingDataEventBridge(CLoadExistingDataEventHandlerBase* target) : base(target) { }
		protected override void Invoke(void* t, CManagedObjectProxy* s, CManagedObjectProxy* a) => PC.LoadExistingDataEventHandlerBaseInvoke((CLoadExistingDataEventHandlerBase*)t, s, (CLoadExistingDataEventArgsProxy*)a);
	}

	internal sealed unsafe class DataTableCheckCommandEventBridge : EventBridge<CheckCommandEventArgs<DataTableObjectData>>
	{
		internal DataTableCheckCommandEventBridge(CDataTableCheckCommandEventHandlerBase* target) : base(target) { }
		protected override void Invoke(void* t, CManagedObjectProxy* s, CManagedObjectProxy* a) => PC.DataTableCheckCommandEventHandlerBaseInvoke((CDataTableCheckCommandEventHandlerBase*)t, s, (CDataTableCheckCommandEventArgsProxy*)a);
	}

	internal sealed unsafe class FrequencyTableCheckCommandEventBridge : EventBridge<CheckCommandEventArgs<FrequencyTableObjectData>>
	{
		internal FrequencyTableCheckCommandEventBridge(CFrequencyTableCheckCommandEventHandlerBase* target) : base(target) { }
		protected override void Invoke(void* t, CManagedObjectProxy* s, CManagedObjectProxy* a) => PC.FrequencyTableCheckCommandEventHandlerBaseInvoke((CFrequencyTableCheckCommandEventHandlerBase*)t, s, (CFrequencyTableCheckCommandEventArgsProxy*)a);
	}

	internal sealed unsafe class HistogramCheckCommandEventBridge : EventBridge<CheckCommandEventArgs<HistogramObjectData>>
	{
		internal HistogramCheckCommandEventBridge(CHistogramCheckCommandEventHandlerBase* target) : base(target) { }
		protected override void Invoke(void* t, CManagedObjectProxy* s, CManagedObjectProxy* a) => PC.HistogramCheckCommandEventHandlerBaseInvoke((CHistogramCheckCommandEventHandlerBase*)t, s, (CHistogramCheckCommandEventArgsProxy*)a);
	}

	internal sealed unsafe class RelativeFrequencyLinePlotCheckCommandEventBridge : EventBridge<CheckCommandEventArgs<RelativeFrequencyLinePlotObjectData>>
	{
		internal RelativeFrequencyLinePlotCheckCommandEventBridge(CRelativeFrequencyLinePlotCheckCommandEventHandlerBase* target) : base(target) { }
		protected override void Invoke(void* t, CManagedObjectProxy* s, CManagedObjectProxy* a) => PC.RelativeFrequencyLinePlotCheckCommandEventHandlerBaseInvoke((CRelativeFrequencyLinePlotCheckCommandEventHandlerBase*)t, s, (CRelativeFrequencyLinePlotCheckCommandEventArgsProxy*)a);
	}

	internal sealed unsafe class BoxPlotCheckCommandEventBridge : EventBridge<CheckCommandEventArgs<BoxPlotObjectData>>
	{
		internal BoxPlotCheckCommandEventBridge(CBoxPlotCheckCommandEventHandlerBase* target) : base(target) { }
		protected override void Invoke(void* t, CManagedObjectProxy* s, CManagedObjectProxy* a) => PC.BoxPlotCheckCommandEventHandlerBaseInvoke((CBoxPlotCheckCommandEventHandlerBase*)t, s, (CBoxPlotCheckCommandEventArgsProxy*)a);
	}

	internal sealed unsafe class ScatterPlotCheckCommandEventBridge : EventBridge<CheckCommandEventArgs<ScatterPlotObjectData>>
	{
		internal ScatterPlotCheckCommandEventBridge(CScatterPlotCheckCommandEventHandlerBase* target) : base(target) { }
		protected override void Invoke(void* t, CManagedObjectProxy* s, CManagedObjectProxy* a) => PC.ScatterPlotCheckCommandEventHandlerBaseInvoke((CScatterPlotCheckCommandEventHandlerBase*)t, s, (CScatterPlotCheckCommandEventArgsProxy*)a);
	}

	internal sealed unsafe class CreateImageEventBridge : EventBridge<CreateImageEventArgs>
	{
		internal CreateImageEventBridge(CCreateImageEventHandlerBase* target) : base(target) { }
		/// <summary>
		/// The image and text bridges forward through global::Module1, while the statistics bridges
		/// go through the PC alias for the PrintCreator Module1.
		/// </summary>
		protected override void Invoke(void* t, CManagedObjectProxy* s, CManagedObjectProxy* a) => global::Module1.Invoke((CCreateImageEventHandlerBase*)t, s, (CCreateImageEventArgsProxy*)a);
	}

	internal sealed unsafe class CreateTextEventBridge : EventBridge<CreateTextEventArgs>
	{
		internal CreateTextEventBridge(CCreateTextEventHandlerBase* target) : base(target) { }
		protected override void Invoke(void* t, CManagedObjectProxy* s, CManagedObjectProxy* a) => global::Module1.CreateTextEventHandlerBaseInvoke((CCreateTextEventHandlerBase*)t, s, (CCreateTextEventArgsProxy*)a);
	}
}
