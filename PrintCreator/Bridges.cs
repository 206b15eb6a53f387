// 管理イベント → ネイティブのハンドララッパーへの橋渡しクラス (ブリッジプロキシ bf…gv の +4 が保持する管理側の半分)
using System;
using System.Runtime.InteropServices;
using Dorlania.CYTETEC.PrintCreator.Search;
using Dorlania.CYTETEC.PrintCreator.Statistics;
using PC = Dorlania.CYTETEC.PrintCreator.Module1;

#pragma warning disable CS8981

namespace Dorlania.CYTETEC.Common.Proxy
{
	/// <summary>
	/// ブリッジの共通部分。ネイティブのハンドララッパーを指し、イベントを受けると
	/// sender と e をプロキシ (+4 に GCHandle) に包んでラッパーの呼び出し関数へ渡す。
	/// </summary>
	internal abstract unsafe class EventBridge<TArgs> where TArgs : EventArgs
	{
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
			if (target == null)
			{
				return;
			}
			CManagedObjectProxy* senderProxy = Wrap(sender);
			CManagedObjectProxy* argsProxy = Wrap(e);
			try
			{
				Invoke(target, senderProxy, argsProxy);
			}
			finally
			{
				Release(argsProxy);
				Release(senderProxy);
			}
		}

		/// <summary>
		/// ネイティブ側との結び付きを断つ (ラッパーの破棄時に呼ばれる)。
		/// </summary>
		internal void Detach()
		{
			target = null;
		}

		protected abstract void Invoke(void* target, CManagedObjectProxy* sender, CManagedObjectProxy* args);

		private static CManagedObjectProxy* Wrap(object obj)
		{
			CManagedObjectProxy* proxy = (CManagedObjectProxy*)global::Module1.@new(8);
			*(int*)proxy = 0;
			*(int*)((byte*)proxy + 4) = ((IntPtr)GCHandle.Alloc(obj)).ToInt32();
			return proxy;
		}

		private static void Release(CManagedObjectProxy* proxy)
		{
			global::Module1.DisposePtr((p*)((byte*)proxy + 4));
			global::Module1.delete(proxy, 8);
		}
	}

	internal sealed unsafe class al : EventBridge<CalcValueEventArgs>
	{
		internal al(aw* target) : base(target) { }
		protected override void Invoke(void* t, CManagedObjectProxy* s, CManagedObjectProxy* a) => PC.CalcValueEventHandlerBaseInvoke((aw*)t, s, (CCalcValueEventArgsProxy*)a);
	}

	internal sealed unsafe class am : EventBridge<CalcValue2ColsEventArgs>
	{
		internal am(ax* target) : base(target) { }
		protected override void Invoke(void* t, CManagedObjectProxy* s, CManagedObjectProxy* a) => PC.CalcValue2ColsEventHandlerBaseInvoke((ax*)t, s, (CCalcValue2ColsEventArgsProxy*)a);
	}

	internal sealed unsafe class an : EventBridge<LoadExistingDataEventArgs>
	{
		internal an(ay* target) : base(target) { }
		protected override void Invoke(void* t, CManagedObjectProxy* s, CManagedObjectProxy* a) => PC.LoadExistingDataEventHandlerBaseInvoke((ay*)t, s, (CLoadExistingDataEventArgsProxy*)a);
	}

	internal sealed unsafe class ao : EventBridge<CheckCommandEventArgs<DataTableObjectData>>
	{
		internal ao(az* target) : base(target) { }
		protected override void Invoke(void* t, CManagedObjectProxy* s, CManagedObjectProxy* a) => PC.DataTableCheckCommandEventHandlerBaseInvoke((az*)t, s, (CDataTableCheckCommandEventArgsProxy*)a);
	}

	internal sealed unsafe class ap : EventBridge<CheckCommandEventArgs<FrequencyTableObjectData>>
	{
		internal ap(ba* target) : base(target) { }
		protected override void Invoke(void* t, CManagedObjectProxy* s, CManagedObjectProxy* a) => PC.FrequencyTableCheckCommandEventHandlerBaseInvoke((ba*)t, s, (CFrequencyTableCheckCommandEventArgsProxy*)a);
	}

	internal sealed unsafe class aq : EventBridge<CheckCommandEventArgs<HistogramObjectData>>
	{
		internal aq(bb* target) : base(target) { }
		protected override void Invoke(void* t, CManagedObjectProxy* s, CManagedObjectProxy* a) => PC.HistogramCheckCommandEventHandlerBaseInvoke((bb*)t, s, (CHistogramCheckCommandEventArgsProxy*)a);
	}

	internal sealed unsafe class at : EventBridge<CheckCommandEventArgs<RelativeFrequencyLinePlotObjectData>>
	{
		internal at(bc* target) : base(target) { }
		protected override void Invoke(void* t, CManagedObjectProxy* s, CManagedObjectProxy* a) => PC.RelativeFrequencyLinePlotCheckCommandEventHandlerBaseInvoke((bc*)t, s, (CRelativeFrequencyLinePlotCheckCommandEventArgsProxy*)a);
	}

	internal sealed unsafe class au : EventBridge<CheckCommandEventArgs<BoxPlotObjectData>>
	{
		internal au(bd* target) : base(target) { }
		protected override void Invoke(void* t, CManagedObjectProxy* s, CManagedObjectProxy* a) => PC.BoxPlotCheckCommandEventHandlerBaseInvoke((bd*)t, s, (CBoxPlotCheckCommandEventArgsProxy*)a);
	}

	internal sealed unsafe class av : EventBridge<CheckCommandEventArgs<ScatterPlotObjectData>>
	{
		internal av(be* target) : base(target) { }
		protected override void Invoke(void* t, CManagedObjectProxy* s, CManagedObjectProxy* a) => PC.ScatterPlotCheckCommandEventHandlerBaseInvoke((be*)t, s, (CScatterPlotCheckCommandEventArgsProxy*)a);
	}

	internal sealed unsafe class gi : EventBridge<CreateImageEventArgs>
	{
		internal gi(gj* target) : base(target) { }
		protected override void Invoke(void* t, CManagedObjectProxy* s, CManagedObjectProxy* a) => global::Module1.Invoke((gj*)t, s, (CCreateImageEventArgsProxy*)a);
	}

	internal sealed unsafe class gt : EventBridge<CreateTextEventArgs>
	{
		internal gt(gu* target) : base(target) { }
		protected override void Invoke(void* t, CManagedObjectProxy* s, CManagedObjectProxy* a) => global::Module1.CreateTextEventHandlerBaseInvoke((gu*)t, s, (CCreateTextEventArgsProxy*)a);
	}
}
