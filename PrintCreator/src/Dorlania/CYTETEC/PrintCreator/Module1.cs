using std;

namespace Dorlania.CYTETEC.PrintCreator
{
	internal partial class Module1
	{
		/// <summary>
		/// Copy-assigns one proxy from another through the shared CManagedObjectProxy copy and
		/// returns the target, so assignments can be chained.
		/// </summary>
		unsafe internal static Dorlania.CYTETEC.PrintCreator.Statistics.CFrequencyTableCheckCommandEventHandlerProxy* FrequencyTableCheckCommandEventHandlerProxyAssign(Dorlania.CYTETEC.PrintCreator.Statistics.CFrequencyTableCheckCommandEventHandlerProxy* o, Dorlania.CYTETEC.PrintCreator.Statistics.CFrequencyTableCheckCommandEventHandlerProxy* r)
		{
			global::Module1.ManagedObjectAssign((Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)o, (Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)r);
			return o;
		}
		
		/// <summary>
		/// Releases the proxy through the shared CManagedObjectProxy release path.
		/// </summary>
		unsafe internal static void FrequencyTableCheckCommandEventHandlerProxyDestroy(Dorlania.CYTETEC.PrintCreator.Statistics.CFrequencyTableCheckCommandEventHandlerProxy* o)
		{
			global::Module1.ManagedObjectDestroy((Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)o);
		}
		
		unsafe internal static Dorlania.CYTETEC.PrintCreator.Statistics.CHistogramCheckCommandEventArgsProxy* HistogramCheckCommandEventArgsAssign(Dorlania.CYTETEC.PrintCreator.Statistics.CHistogramCheckCommandEventArgsProxy* o, Dorlania.CYTETEC.PrintCreator.Statistics.CHistogramCheckCommandEventArgsProxy* r)
		{
			global::Module1.ManagedObjectAssign((Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)o, (Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)r);
			return o;
		}
		
		unsafe internal static void HistogramCheckCommandEventHandlerDestroy(Dorlania.CYTETEC.PrintCreator.Statistics.CHistogramCheckCommandEventHandler* o)
		{
			HistogramCheckCommandEventHandlerBaseDestroy((Dorlania.CYTETEC.Common.Proxy.bb*)o);
		}
		
		/// <summary>
		/// Copies a histogram handler wrapper field by field: the managed object proxy at offset 8
		/// first, then the native handler at offset 16. The same layout is assumed by HistogramCheckCommandEventHandlerBaseAssign and HistogramCheckCommandEventHandlerCopyConstruct,
		/// so changing the struct layout means changing all three.
		/// </summary>
		unsafe internal static Dorlania.CYTETEC.PrintCreator.Statistics.CHistogramCheckCommandEventHandler* HistogramCheckCommandEventHandlerAssign(Dorlania.CYTETEC.PrintCreator.Statistics.CHistogramCheckCommandEventHandler* o, Dorlania.CYTETEC.PrintCreator.Statistics.CHistogramCheckCommandEventHandler* source)
		{
			global::Module1.ManagedObjectAssign((Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)((byte*)o + 8), (Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)((byte*)source + 8));
			HistogramCheckCommandFunctionAssign((std.bq*)((byte*)o + 16), (std.bq*)((byte*)source + 16));
			return o;
		}
		
		unsafe internal static Dorlania.CYTETEC.Common.Proxy.bb* HistogramCheckCommandEventHandlerBaseAssign(Dorlania.CYTETEC.Common.Proxy.bb* o, Dorlania.CYTETEC.Common.Proxy.bb* source)
		{
			global::Module1.ManagedObjectAssign((Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)((byte*)o + 8), (Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)((byte*)source + 8));
			HistogramCheckCommandFunctionAssign((std.bq*)((byte*)o + 16), (std.bq*)((byte*)source + 16));
			return o;
		}
		
		unsafe internal static Dorlania.CYTETEC.PrintCreator.Statistics.CHistogramCheckCommandEventHandler* HistogramCheckCommandEventHandlerCopyConstruct(Dorlania.CYTETEC.PrintCreator.Statistics.CHistogramCheckCommandEventHandler* o, Dorlania.CYTETEC.PrintCreator.Statistics.CHistogramCheckCommandEventHandler* source)
		{
			global::Module1.ManagedObjectAssign((Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)((byte*)o + 8), (Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)((byte*)source + 8));
			HistogramCheckCommandFunctionAssign((std.bq*)((byte*)o + 16), (std.bq*)((byte*)source + 16));
			return o;
		}
		
		unsafe internal static void HistogramCheckCommandBridgeDestroy(Dorlania.CYTETEC.Common.Proxy.bp* o)
		{
			global::Module1.ManagedObjectDestroy((Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)o);
		}
		
		unsafe internal static void HistogramCheckCommandFunctionDestroy(std.bq* o)
		{
			HistogramCheckCommandFunctionTidy((std.cc*)o);
		}
		
		unsafe internal static Dorlania.CYTETEC.PrintCreator.Statistics.CHistogramCheckCommandEventHandlerProxy* HistogramCheckCommandEventHandlerProxyAssign(Dorlania.CYTETEC.PrintCreator.Statistics.CHistogramCheckCommandEventHandlerProxy* o, Dorlania.CYTETEC.PrintCreator.Statistics.CHistogramCheckCommandEventHandlerProxy* r)
		{
			global::Module1.ManagedObjectAssign((Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)o, (Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)r);
			return o;
		}
		
		unsafe internal static void HistogramCheckCommandEventHandlerProxyDestroy(Dorlania.CYTETEC.PrintCreator.Statistics.CHistogramCheckCommandEventHandlerProxy* o)
		{
			global::Module1.ManagedObjectDestroy((Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)o);
		}
		
		unsafe internal static Dorlania.CYTETEC.PrintCreator.Statistics.CRelativeFrequencyLinePlotCheckCommandEventArgsProxy* RelativeFrequencyLinePlotCheckCommandEventArgsAssign(Dorlania.CYTETEC.PrintCreator.Statistics.CRelativeFrequencyLinePlotCheckCommandEventArgsProxy* o, Dorlania.CYTETEC.PrintCreator.Statistics.CRelativeFrequencyLinePlotCheckCommandEventArgsProxy* r)
		{
			global::Module1.ManagedObjectAssign((Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)o, (Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)r);
			return o;
		}
		
		unsafe internal static void RelativeFrequencyLinePlotCheckCommandEventHandlerDestroy(Dorlania.CYTETEC.PrintCreator.Statistics.CRelativeFrequencyLinePlotCheckCommandEventHandler* o)
		{
			RelativeFrequencyLinePlotCheckCommandEventHandlerBaseDestroy((Dorlania.CYTETEC.Common.Proxy.bc*)o);
		}
		
		/// <summary>
		/// Copies a line-plot handler wrapper using the same layout: managed proxy at offset 8,
		/// native handler at offset 16.
		/// </summary>
		unsafe internal static Dorlania.CYTETEC.PrintCreator.Statistics.CRelativeFrequencyLinePlotCheckCommandEventHandler* RelativeFrequencyLinePlotCheckCommandEventHandlerAssign(Dorlania.CYTETEC.PrintCreator.Statistics.CRelativeFrequencyLinePlotCheckCommandEventHandler* o, Dorlania.CYTETEC.PrintCreator.Statistics.CRelativeFrequencyLinePlotCheckCommandEventHandler* source)
		{
			global::Module1.ManagedObjectAssign((Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)((byte*)o + 8), (Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)((byte*)source + 8));
			RelativeFrequencyLinePlotCheckCommandFunctionAssign((std.bs*)((byte*)o + 16), (std.bs*)((byte*)source + 16));
			return o;
		}
		
		unsafe internal static Dorlania.CYTETEC.Common.Proxy.bc* RelativeFrequencyLinePlotCheckCommandEventHandlerBaseAssign(Dorlania.CYTETEC.Common.Proxy.bc* o, Dorlania.CYTETEC.Common.Proxy.bc* source)
		{
			global::Module1.ManagedObjectAssign((Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)((byte*)o + 8), (Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)((byte*)source + 8));
			RelativeFrequencyLinePlotCheckCommandFunctionAssign((std.bs*)((byte*)o + 16), (std.bs*)((byte*)source + 16));
			return o;
		}
		
		unsafe internal static Dorlania.CYTETEC.PrintCreator.Statistics.CRelativeFrequencyLinePlotCheckCommandEventHandler* RelativeFrequencyLinePlotCheckCommandEventHandlerCopyConstruct(Dorlania.CYTETEC.PrintCreator.Statistics.CRelativeFrequencyLinePlotCheckCommandEventHandler* o, Dorlania.CYTETEC.PrintCreator.Statistics.CRelativeFrequencyLinePlotCheckCommandEventHandler* source)
		{
			global::Module1.ManagedObjectAssign((Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)((byte*)o + 8), (Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)((byte*)source + 8));
			RelativeFrequencyLinePlotCheckCommandFunctionAssign((std.bs*)((byte*)o + 16), (std.bs*)((byte*)source + 16));
			return o;
		}
		
		unsafe internal static void RelativeFrequencyLinePlotCheckCommandBridgeDestroy(Dorlania.CYTETEC.Common.Proxy.br* o)
		{
			global::Module1.ManagedObjectDestroy((Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)o);
		}
		
		unsafe internal static void RelativeFrequencyLinePlotCheckCommandFunctionDestroy(std.bs* o)
		{
			RelativeFrequencyLinePlotCheckCommandFunctionTidy((std.cb*)o);
		}
		
		unsafe internal static Dorlania.CYTETEC.PrintCreator.Statistics.CRelativeFrequencyLinePlotCheckCommandEventHandlerProxy* RelativeFrequencyLinePlotCheckCommandEventHandlerProxyAssign(Dorlania.CYTETEC.PrintCreator.Statistics.CRelativeFrequencyLinePlotCheckCommandEventHandlerProxy* o, Dorlania.CYTETEC.PrintCreator.Statistics.CRelativeFrequencyLinePlotCheckCommandEventHandlerProxy* r)
		{
			global::Module1.ManagedObjectAssign((Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)o, (Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)r);
			return o;
		}
		
		unsafe internal static void RelativeFrequencyLinePlotCheckCommandEventHandlerProxyDestroy(Dorlania.CYTETEC.PrintCreator.Statistics.CRelativeFrequencyLinePlotCheckCommandEventHandlerProxy* o)
		{
			global::Module1.ManagedObjectDestroy((Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)o);
		}
		
		unsafe internal static Dorlania.CYTETEC.PrintCreator.Statistics.CBoxPlotCheckCommandEventArgsProxy* BoxPlotCheckCommandEventArgsAssign(Dorlania.CYTETEC.PrintCreator.Statistics.CBoxPlotCheckCommandEventArgsProxy* o, Dorlania.CYTETEC.PrintCreator.Statistics.CBoxPlotCheckCommandEventArgsProxy* r)
		{
			global::Module1.ManagedObjectAssign((Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)o, (Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)r);
			return o;
		}
		
		unsafe internal static void BoxPlotCheckCommandEventHandlerDestroy(Dorlania.CYTETEC.PrintCreator.Statistics.CBoxPlotCheckCommandEventHandler* o)
		{
			BoxPlotCheckCommandEventHandlerBaseDestroy((Dorlania.CYTETEC.Common.Proxy.bd*)o);
		}
		
		/// <summary>
		/// Copies a box-plot handler wrapper using the same layout: managed proxy at offset 8,
		/// native handler at offset 16.
		/// </summary>
		unsafe internal static Dorlania.CYTETEC.PrintCreator.Statistics.CBoxPlotCheckCommandEventHandler* BoxPlotCheckCommandEventHandlerAssign(Dorlania.CYTETEC.PrintCreator.Statistics.CBoxPlotCheckCommandEventHandler* o, Dorlania.CYTETEC.PrintCreator.Statistics.CBoxPlotCheckCommandEventHandler* source)
		{
			global::Module1.ManagedObjectAssign((Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)((byte*)o + 8), (Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)((byte*)source + 8));
			BoxPlotCheckCommandFunctionAssign((std.bu*)((byte*)o + 16), (std.bu*)((byte*)source + 16));
			return o;
		}
		
		unsafe internal static Dorlania.CYTETEC.Common.Proxy.bd* BoxPlotCheckCommandEventHandlerBaseAssign(Dorlania.CYTETEC.Common.Proxy.bd* o, Dorlania.CYTETEC.Common.Proxy.bd* source)
		{
			global::Module1.ManagedObjectAssign((Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)((byte*)o + 8), (Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)((byte*)source + 8));
			BoxPlotCheckCommandFunctionAssign((std.bu*)((byte*)o + 16), (std.bu*)((byte*)source + 16));
			return o;
		}
		
		unsafe internal static Dorlania.CYTETEC.PrintCreator.Statistics.CBoxPlotCheckCommandEventHandler* BoxPlotCheckCommandEventHandlerCopyConstruct(Dorlania.CYTETEC.PrintCreator.Statistics.CBoxPlotCheckCommandEventHandler* o, Dorlania.CYTETEC.PrintCreator.Statistics.CBoxPlotCheckCommandEventHandler* source)
		{
			global::Module1.ManagedObjectAssign((Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)((byte*)o + 8), (Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)((byte*)source + 8));
			BoxPlotCheckCommandFunctionAssign((std.bu*)((byte*)o + 16), (std.bu*)((byte*)source + 16));
			return o;
		}
		
		unsafe internal static void BoxPlotCheckCommandBridgeDestroy(Dorlania.CYTETEC.Common.Proxy.bt* o)
		{
			global::Module1.ManagedObjectDestroy((Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)o);
		}
		
		unsafe internal static void BoxPlotCheckCommandFunctionDestroy(std.bu* o)
		{
			BoxPlotCheckCommandFunctionTidy((std.ca*)o);
		}
		
		unsafe internal static Dorlania.CYTETEC.PrintCreator.Statistics.CBoxPlotCheckCommandEventHandlerProxy* BoxPlotCheckCommandEventHandlerProxyAssign(Dorlania.CYTETEC.PrintCreator.Statistics.CBoxPlotCheckCommandEventHandlerProxy* o, Dorlania.CYTETEC.PrintCreator.Statistics.CBoxPlotCheckCommandEventHandlerProxy* r)
		{
			global::Module1.ManagedObjectAssign((Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)o, (Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)r);
			return o;
		}
		
		unsafe internal static void BoxPlotCheckCommandEventHandlerProxyDestroy(Dorlania.CYTETEC.PrintCreator.Statistics.CBoxPlotCheckCommandEventHandlerProxy* o)
		{
			global::Module1.ManagedObjectDestroy((Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)o);
		}
		
		unsafe internal static Dorlania.CYTETEC.PrintCreator.Statistics.CScatterPlotCheckCommandEventArgsProxy* ScatterPlotCheckCommandEventArgsAssign(Dorlania.CYTETEC.PrintCreator.Statistics.CScatterPlotCheckCommandEventArgsProxy* o, Dorlania.CYTETEC.PrintCreator.Statistics.CScatterPlotCheckCommandEventArgsProxy* r)
		{
			global::Module1.ManagedObjectAssign((Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)o, (Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)r);
			return o;
		}
		
		unsafe internal static void ScatterPlotCheckCommandEventHandlerDestroy(Dorlania.CYTETEC.PrintCreator.Statistics.CScatterPlotCheckCommandEventHandler* o)
		{
			ScatterPlotCheckCommandEventHandlerBaseDestroy((Dorlania.CYTETEC.Common.Proxy.be*)o);
		}
		
		/// <summary>
		/// Copies a scatter-plot handler wrapper using the same layout: managed proxy at offset 8,
		/// native handler at offset 16.
		/// </summary>
		unsafe internal static Dorlania.CYTETEC.PrintCreator.Statistics.CScatterPlotCheckCommandEventHandler* ScatterPlotCheckCommandEventHandlerAssign(Dorlania.CYTETEC.PrintCreator.Statistics.CScatterPlotCheckCommandEventHandler* o, Dorlania.CYTETEC.PrintCreator.Statistics.CScatterPlotCheckCommandEventHandler* source)
		{
			global::Module1.ManagedObjectAssign((Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)((byte*)o + 8), (Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)((byte*)source + 8));
			ScatterPlotCheckCommandFunctionAssign((std.bw*)((byte*)o + 16), (std.bw*)((byte*)source + 16));
			return o;
		}
		
		unsafe internal static Dorlania.CYTETEC.Common.Proxy.be* ScatterPlotCheckCommandEventHandlerBaseAssign(Dorlania.CYTETEC.Common.Proxy.be* o, Dorlania.CYTETEC.Common.Proxy.be* source)
		{
			global::Module1.ManagedObjectAssign((Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)((byte*)o + 8), (Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)((byte*)source + 8));
			ScatterPlotCheckCommandFunctionAssign((std.bw*)((byte*)o + 16), (std.bw*)((byte*)source + 16));
			return o;
		}
		
		unsafe internal static Dorlania.CYTETEC.PrintCreator.Statistics.CScatterPlotCheckCommandEventHandler* ScatterPlotCheckCommandEventHandlerCopyConstruct(Dorlania.CYTETEC.PrintCreator.Statistics.CScatterPlotCheckCommandEventHandler* o, Dorlania.CYTETEC.PrintCreator.Statistics.CScatterPlotCheckCommandEventHandler* source)
		{
			global::Module1.ManagedObjectAssign((Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)((byte*)o + 8), (Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)((byte*)source + 8));
			ScatterPlotCheckCommandFunctionAssign((std.bw*)((byte*)o + 16), (std.bw*)((byte*)source + 16));
			return o;
		}
		
		unsafe internal static void ScatterPlotCheckCommandBridgeDestroy(Dorlania.CYTETEC.Common.Proxy.bv* o)
		{
			global::Module1.ManagedObjectDestroy((Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)o);
		}
		
		unsafe internal static void ScatterPlotCheckCommandFunctionDestroy(std.bw* o)
		{
			ScatterPlotCheckCommandFunctionTidy((std.bz*)o);
		}
		
		unsafe internal static Dorlania.CYTETEC.PrintCreator.Statistics.CScatterPlotCheckCommandEventHandlerProxy* ScatterPlotCheckCommandEventHandlerProxyAssign(Dorlania.CYTETEC.PrintCreator.Statistics.CScatterPlotCheckCommandEventHandlerProxy* o, Dorlania.CYTETEC.PrintCreator.Statistics.CScatterPlotCheckCommandEventHandlerProxy* r)
		{
			global::Module1.ManagedObjectAssign((Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)o, (Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)r);
			return o;
		}
		
		unsafe internal static void ScatterPlotCheckCommandEventHandlerProxyDestroy(Dorlania.CYTETEC.PrintCreator.Statistics.CScatterPlotCheckCommandEventHandlerProxy* o)
		{
			global::Module1.ManagedObjectDestroy((Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)o);
		}
		
		/// <summary>
		/// Copy-assigns the box-plot dialog proxy from another and returns the target.
		/// </summary>
		unsafe internal static Dorlania.CYTETEC.PrintCreator.Statistics.CBoxPlotMainProxy* BoxPlotMainAssign(Dorlania.CYTETEC.PrintCreator.Statistics.CBoxPlotMainProxy* o, Dorlania.CYTETEC.PrintCreator.Statistics.CBoxPlotMainProxy* r)
		{
			global::Module1.ManagedObjectAssign((Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)o, (Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)r);
			return o;
		}
		
		/// <summary>
		/// Shows the managed box-plot dialog modally over a native owner window and turns its
		/// nullable result into a code the native side can test: 1 means the dialog closed with
		/// true (OK), 2 covers both false and a null result, so a dialog closed without setting a
		/// result counts as Cancel.
		/// </summary>
		unsafe internal static uint BoxPlotMainShowDialog(Dorlania.CYTETEC.PrintCreator.Statistics.CBoxPlotMainProxy* o, HWND__* hwndOwner)
		{
			bool expected = true;
			// The native window handle is wrapped as an IntPtr so the dialog can be owned by a
			// native window; a null handle gives IntPtr.Zero.
			System.IntPtr owner = new System.IntPtr(hwndOwner);
			// The managed dialog object is fetched from the handle stored 4 bytes into the proxy
			// and must be a BoxPlotMain; any other type stored there makes the cast throw before
			// the dialog opens.
			System.Nullable<System.Boolean> result = ((Dorlania.CYTETEC.PrintCreator.Statistics.BoxPlotMain)global::Module1.GetObject((p*)((byte*)o + 4))).ShowDialog(owner);
			// HasValue is tested first because reading Value on an empty Nullable throws, and a
			// dialog may close with no result.
			if (result.HasValue && result.Value == expected)
			{
				return 1u;
			}
			return 2u;
		}
		
		/// <summary>
		/// Subscribes the managed delegate held by the handler proxy to the dialog's CheckCommand
		/// event; both objects come from handles stored 4 bytes into their proxies.
		/// </summary>
		unsafe internal static void BoxPlotMainAddCheckCommand(Dorlania.CYTETEC.PrintCreator.Statistics.CBoxPlotMainProxy* o, Dorlania.CYTETEC.PrintCreator.Statistics.CBoxPlotCheckCommandEventHandlerProxy* checkCommandEventHandler)
		{
			// The stored object must be an EventHandler of CheckCommandEventArgs of
			// BoxPlotObjectData, or the cast throws and nothing is subscribed.
			System.EventHandler<Dorlania.CYTETEC.PrintCreator.Statistics.CheckCommandEventArgs<Dorlania.CYTETEC.PrintCreator.Statistics.BoxPlotObjectData>> handler = (System.EventHandler<Dorlania.CYTETEC.PrintCreator.Statistics.CheckCommandEventArgs<Dorlania.CYTETEC.PrintCreator.Statistics.BoxPlotObjectData>>)global::Module1.GetObject((p*)((byte*)checkCommandEventHandler + 4));
			((Dorlania.CYTETEC.PrintCreator.Statistics.BoxPlotMain)global::Module1.GetObject((p*)((byte*)o + 4))).CheckCommand += handler;
		}
		
		/// <summary>
		/// Unsubscribes the delegate held by the handler proxy; removal only takes effect when the
		/// proxy yields a delegate equal to the one added, so the same proxy used with BoxPlotMainAddCheckCommand should
		/// be passed here.
		/// </summary>
		unsafe internal static void BoxPlotMainRemoveCheckCommand(Dorlania.CYTETEC.PrintCreator.Statistics.CBoxPlotMainProxy* o, Dorlania.CYTETEC.PrintCreator.Statistics.CBoxPlotCheckCommandEventHandlerProxy* checkCommandEventHandler)
		{
			System.EventHandler<Dorlania.CYTETEC.PrintCreator.Statistics.CheckCommandEventArgs<Dorlania.CYTETEC.PrintCreator.Statistics.BoxPlotObjectData>> handler = (System.EventHandler<Dorlania.CYTETEC.PrintCreator.Statistics.CheckCommandEventArgs<Dorlania.CYTETEC.PrintCreator.Statistics.BoxPlotObjectData>>)global::Module1.GetObject((p*)((byte*)checkCommandEventHandler + 4));
			((Dorlania.CYTETEC.PrintCreator.Statistics.BoxPlotMain)global::Module1.GetObject((p*)((byte*)o + 4))).CheckCommand -= handler;
		}
		
		unsafe internal static void ScatterPlotCheckCommandFunctionBaseDestroy(std.bz* o)
		{
			ScatterPlotCheckCommandFunctionTidy(o);
		}
		
		unsafe internal static Dorlania.CYTETEC.Common.Proxy.bv* ScatterPlotCheckCommandBridgeAssign(Dorlania.CYTETEC.Common.Proxy.bv* o, Dorlania.CYTETEC.Common.Proxy.bv* r)
		{
			global::Module1.ManagedObjectAssign((Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)o, (Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)r);
			return o;
		}
		
		/// <summary>
		/// Forwards a scatter-plot check event to the native handler stored 16 bytes into the
		/// wrapper, but only while the flag at offset 36 of that handler is nonzero, so events
		/// raised after detaching are dropped.
		/// </summary>
		unsafe internal static void ScatterPlotCheckCommandEventHandlerBaseInvoke(Dorlania.CYTETEC.Common.Proxy.be* o, Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy* sender, Dorlania.CYTETEC.PrintCreator.Statistics.CScatterPlotCheckCommandEventArgsProxy* args)
		{
			std.bw* handler = (std.bw*)((byte*)o + 16);
			if (ScatterPlotCheckCommandFunctionIsCallable(handler))
			{
				ScatterPlotCheckCommandFunctionInvoke((std.bz*)handler, sender, args);
			}
		}
		
		/// <summary>
		/// Replaces the scatter-plot wrapper's native handler at offset 16 with a copy of the given
		/// one.
		/// </summary>
		unsafe internal static void ScatterPlotCheckCommandEventHandlerBaseSetHandler(Dorlania.CYTETEC.Common.Proxy.be* o, std.bw* eventHandler)
		{
			ScatterPlotCheckCommandFunctionAssign((std.bw*)((byte*)o + 16), eventHandler);
		}
		
		unsafe internal static void BoxPlotCheckCommandFunctionBaseDestroy(std.ca* o)
		{
			BoxPlotCheckCommandFunctionTidy(o);
		}
		
		unsafe internal static Dorlania.CYTETEC.Common.Proxy.bt* BoxPlotCheckCommandBridgeAssign(Dorlania.CYTETEC.Common.Proxy.bt* o, Dorlania.CYTETEC.Common.Proxy.bt* r)
		{
			global::Module1.ManagedObjectAssign((Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)o, (Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)r);
			return o;
		}
		
		/// <summary>
		/// Forwards a box-plot check event to the native handler at offset 16 only while its flag
		/// at offset 36 is nonzero; otherwise the event is ignored.
		/// </summary>
		unsafe internal static void BoxPlotCheckCommandEventHandlerBaseInvoke(Dorlania.CYTETEC.Common.Proxy.bd* o, Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy* sender, Dorlania.CYTETEC.PrintCreator.Statistics.CBoxPlotCheckCommandEventArgsProxy* args)
		{
			std.bu* handler = (std.bu*)((byte*)o + 16);
			if (BoxPlotCheckCommandFunctionIsCallable(handler))
			{
				BoxPlotCheckCommandFunctionInvoke((std.ca*)handler, sender, args);
			}
		}
		
		/// <summary>
		/// Replaces the box-plot wrapper's native handler at offset 16 with a copy of the given
		/// one.
		/// </summary>
		unsafe internal static void BoxPlotCheckCommandEventHandlerBaseSetHandler(Dorlania.CYTETEC.Common.Proxy.bd* o, std.bu* eventHandler)
		{
			BoxPlotCheckCommandFunctionAssign((std.bu*)((byte*)o + 16), eventHandler);
		}
		
		unsafe internal static void RelativeFrequencyLinePlotCheckCommandFunctionBaseDestroy(std.cb* o)
		{
			RelativeFrequencyLinePlotCheckCommandFunctionTidy(o);
		}
		
		unsafe internal static Dorlania.CYTETEC.Common.Proxy.br* RelativeFrequencyLinePlotCheckCommandBridgeAssign(Dorlania.CYTETEC.Common.Proxy.br* o, Dorlania.CYTETEC.Common.Proxy.br* r)
		{
			global::Module1.ManagedObjectAssign((Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)o, (Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)r);
			return o;
		}
		
		/// <summary>
		/// Forwards a relative-frequency line-plot check event to the native handler at offset 16
		/// only while its flag at offset 36 is nonzero.
		/// </summary>
		unsafe internal static void RelativeFrequencyLinePlotCheckCommandEventHandlerBaseInvoke(Dorlania.CYTETEC.Common.Proxy.bc* o, Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy* sender, Dorlania.CYTETEC.PrintCreator.Statistics.CRelativeFrequencyLinePlotCheckCommandEventArgsProxy* args)
		{
			std.bs* handler = (std.bs*)((byte*)o + 16);
			if (RelativeFrequencyLinePlotCheckCommandFunctionIsCallable(handler))
			{
				RelativeFrequencyLinePlotCheckCommandFunctionInvoke((std.cb*)handler, sender, args);
			}
		}
		
		unsafe internal static void RelativeFrequencyLinePlotCheckCommandEventHandlerBaseSetHandler(Dorlania.CYTETEC.Common.Proxy.bc* o, std.bs* eventHandler)
		{
			RelativeFrequencyLinePlotCheckCommandFunctionAssign((std.bs*)((byte*)o + 16), eventHandler);
		}
		
		unsafe internal static void HistogramCheckCommandFunctionBaseDestroy(std.cc* o)
		{
			HistogramCheckCommandFunctionTidy(o);
		}
		
		unsafe internal static Dorlania.CYTETEC.Common.Proxy.bp* HistogramCheckCommandBridgeAssign(Dorlania.CYTETEC.Common.Proxy.bp* o, Dorlania.CYTETEC.Common.Proxy.bp* r)
		{
			global::Module1.ManagedObjectAssign((Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)o, (Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)r);
			return o;
		}
		
		/// <summary>
		/// Forwards a histogram check event to the native handler at offset 16 only while its flag
		/// at offset 36 is nonzero.
		/// </summary>
		unsafe internal static void HistogramCheckCommandEventHandlerBaseInvoke(Dorlania.CYTETEC.Common.Proxy.bb* o, Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy* sender, Dorlania.CYTETEC.PrintCreator.Statistics.CHistogramCheckCommandEventArgsProxy* args)
		{
			std.bq* handler = (std.bq*)((byte*)o + 16);
			if (HistogramCheckCommandFunctionIsCallable(handler))
			{
				HistogramCheckCommandFunctionInvoke((std.cc*)handler, sender, args);
			}
		}
		
		unsafe internal static void HistogramCheckCommandEventHandlerBaseSetHandler(Dorlania.CYTETEC.Common.Proxy.bb* o, std.bq* eventHandler)
		{
			HistogramCheckCommandFunctionAssign((std.bq*)((byte*)o + 16), eventHandler);
		}
		
		unsafe internal static void FrequencyTableCheckCommandFunctionBaseDestroy(std.cd* o)
		{
			FrequencyTableCheckCommandFunctionTidy(o);
		}
		
		unsafe internal static Dorlania.CYTETEC.Common.Proxy.bn* FrequencyTableCheckCommandBridgeAssign(Dorlania.CYTETEC.Common.Proxy.bn* o, Dorlania.CYTETEC.Common.Proxy.bn* r)
		{
			global::Module1.ManagedObjectAssign((Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)o, (Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)r);
			return o;
		}
		
		/// <summary>
		/// Forwards a frequency-table check event to the native handler at offset 16 only while its
		/// flag at offset 36 is nonzero.
		/// </summary>
		unsafe internal static void FrequencyTableCheckCommandEventHandlerBaseInvoke(Dorlania.CYTETEC.Common.Proxy.ba* o, Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy* sender, Dorlania.CYTETEC.PrintCreator.Statistics.CFrequencyTableCheckCommandEventArgsProxy* args)
		{
			std.bo* handler = (std.bo*)((byte*)o + 16);
			if (FrequencyTableCheckCommandFunctionIsCallable(handler))
			{
				FrequencyTableCheckCommandFunctionInvoke((std.cd*)handler, sender, args);
			}
		}
		
		unsafe internal static void FrequencyTableCheckCommandEventHandlerBaseSetHandler(Dorlania.CYTETEC.Common.Proxy.ba* o, std.bo* eventHandler)
		{
			FrequencyTableCheckCommandFunctionAssign((std.bo*)((byte*)o + 16), eventHandler);
		}
		
		unsafe internal static void DataTableCheckCommandFunctionBaseDestroy(std.ce* o)
		{
			DataTableCheckCommandFunctionTidy(o);
		}
		
		unsafe internal static Dorlania.CYTETEC.Common.Proxy.bl* DataTableCheckCommandBridgeAssign(Dorlania.CYTETEC.Common.Proxy.bl* o, Dorlania.CYTETEC.Common.Proxy.bl* r)
		{
			global::Module1.ManagedObjectAssign((Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)o, (Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)r);
			return o;
		}
		
		/// <summary>
		/// Forwards a data-table check event to the native handler at offset 16 only while its flag
		/// at offset 36 is nonzero.
		/// </summary>
		unsafe internal static void DataTableCheckCommandEventHandlerBaseInvoke(Dorlania.CYTETEC.Common.Proxy.az* o, Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy* sender, Dorlania.CYTETEC.PrintCreator.Statistics.CDataTableCheckCommandEventArgsProxy* args)
		{
			std.bm* handler = (std.bm*)((byte*)o + 16);
			if (DataTableCheckCommandFunctionIsCallable(handler))
			{
				DataTableCheckCommandFunctionInvoke((std.ce*)handler, sender, args);
			}
		}
		
		unsafe internal static void DataTableCheckCommandEventHandlerBaseSetHandler(Dorlania.CYTETEC.Common.Proxy.az* o, std.bm* eventHandler)
		{
			DataTableCheckCommandFunctionAssign((std.bm*)((byte*)o + 16), eventHandler);
		}
		
		/// <summary>
		/// Releases the value stored 4 bytes into the object only when it is nonzero, so an empty
		/// slot is skipped and never passed to SharedPtrDecrementReference.
		/// </summary>
		unsafe internal static void SharedPtrReleaseReference(std.bx* o)
		{
			uint value = *(uint*)((byte*)o + 4);
			if (value != 0u)
			{
				global::Module1.SharedPtrDecrementReference(value);
			}
		}
		
		unsafe internal static void LoadExistingDataFunctionBaseDestroy(std.cf* o)
		{
			LoadExistingDataFunctionTidy(o);
		}
		
		unsafe internal static Dorlania.CYTETEC.Common.Proxy.bj* LoadExistingDataBridgeAssign(Dorlania.CYTETEC.Common.Proxy.bj* o, Dorlania.CYTETEC.Common.Proxy.bj* r)
		{
			global::Module1.ManagedObjectAssign((Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)o, (Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)r);
			return o;
		}
		
		/// <summary>
		/// Forwards a load-existing-data event to the native handler at offset 16 only while its
		/// flag at offset 36 is nonzero.
		/// </summary>
		unsafe internal static void LoadExistingDataEventHandlerBaseInvoke(Dorlania.CYTETEC.Common.Proxy.ay* o, Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy* sender, Dorlania.CYTETEC.PrintCreator.Statistics.CLoadExistingDataEventArgsProxy* args)
		{
			std.bk* handler = (std.bk*)((byte*)o + 16);
			if (LoadExistingDataFunctionIsCallable(handler))
			{
				LoadExistingDataFunctionInvoke((std.cf*)handler, sender, args);
			}
		}
		
		unsafe internal static void LoadExistingDataEventHandlerBaseSetHandler(Dorlania.CYTETEC.Common.Proxy.ay* o, std.bk* eventHandler)
		{
			LoadExistingDataFunctionAssign((std.bk*)((byte*)o + 16), eventHandler);
		}
		
		unsafe internal static void CalcValue2ColsFunctionBaseDestroy(std.cg* o)
		{
			CalcValue2ColsFunctionTidy(o);
		}
		
		unsafe internal static Dorlania.CYTETEC.Common.Proxy.bh* CalcValue2ColsBridgeAssign(Dorlania.CYTETEC.Common.Proxy.bh* o, Dorlania.CYTETEC.Common.Proxy.bh* r)
		{
			global::Module1.ManagedObjectAssign((Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)o, (Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)r);
			return o;
		}
		
		/// <summary>
		/// Forwards a two-column calculation event to the native handler at offset 16 only while
		/// its flag at offset 36 is nonzero.
		/// </summary>
		unsafe internal static void CalcValue2ColsEventHandlerBaseInvoke(Dorlania.CYTETEC.Common.Proxy.ax* o, Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy* sender, Dorlania.CYTETEC.PrintCreator.Statistics.CCalcValue2ColsEventArgsProxy* args)
		{
			std.bi* handler = (std.bi*)((byte*)o + 16);
			if (global::Module1.IsCallable(handler))
			{
				CalcValue2ColsFunctionInvoke((std.cg*)handler, sender, args);
			}
		}
		
		unsafe internal static void CalcValue2ColsEventHandlerBaseSetHandler(Dorlania.CYTETEC.Common.Proxy.ax* o, std.bi* eventHandler)
		{
			CalcValue2ColsFunctionAssign((std.bi*)((byte*)o + 16), eventHandler);
		}
		
		unsafe internal static void CalcValueFunctionBaseDestroy(std.ch* o)
		{
			CalcValueFunctionTidy(o);
		}
		
		unsafe internal static Dorlania.CYTETEC.Common.Proxy.bf* CalcValueBridgeAssign(Dorlania.CYTETEC.Common.Proxy.bf* o, Dorlania.CYTETEC.Common.Proxy.bf* r)
		{
			global::Module1.ManagedObjectAssign((Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)o, (Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)r);
			return o;
		}
		
		/// <summary>
		/// Forwards a single-value calculation event to the native handler at offset 16 only while
		/// its flag at offset 36 is nonzero.
		/// </summary>
		unsafe internal static void CalcValueEventHandlerBaseInvoke(Dorlania.CYTETEC.Common.Proxy.aw* o, Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy* sender, Dorlania.CYTETEC.PrintCreator.Statistics.CCalcValueEventArgsProxy* args)
		{
			std.bg* handler = (std.bg*)((byte*)o + 16);
			if (global::Module1.IsCallable(handler))
			{
				CalcValueFunctionInvoke((std.ch*)handler, sender, args);
			}
		}
		
		unsafe internal static void CalcValueEventHandlerBaseSetHandler(Dorlania.CYTETEC.Common.Proxy.aw* o, std.bg* eventHandler)
		{
			CalcValueFunctionAssign((std.bg*)((byte*)o + 16), eventHandler);
		}
		
		/// <summary>
		/// Calls Detach on the managed object behind this proxy, which is held 4 bytes into it.
		/// </summary>
		unsafe internal static void ScatterPlotCheckCommandBridgeDetach(Dorlania.CYTETEC.Common.Proxy.bv* o)
		{
			((Dorlania.CYTETEC.Common.Proxy.av)global::Module1.GetObject((p*)((byte*)o + 4))).Detach();
		}
		/// <summary>
		/// Marshals the result as a single byte so native callers read one byte for the bool, not a
		/// four-byte value.
		/// </summary>
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
		unsafe internal static bool ScatterPlotCheckCommandFunctionIsCallable(std.bw* o)
		{
			// The handler counts as attached when the int at offset 36 is nonzero; the forwarding
			// methods test this before each call.
			return *(int*)((byte*)o + 36) != 0;
		}
		
		unsafe internal static void BoxPlotCheckCommandBridgeDetach(Dorlania.CYTETEC.Common.Proxy.bt* o)
		{
			((Dorlania.CYTETEC.Common.Proxy.au)global::Module1.GetObject((p*)((byte*)o + 4))).Detach();
		}
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
		unsafe internal static bool BoxPlotCheckCommandFunctionIsCallable(std.bu* o)
		{
			return *(int*)((byte*)o + 36) != 0;
		}
		
		unsafe internal static void RelativeFrequencyLinePlotCheckCommandBridgeDetach(Dorlania.CYTETEC.Common.Proxy.br* o)
		{
			((Dorlania.CYTETEC.Common.Proxy.at)global::Module1.GetObject((p*)((byte*)o + 4))).Detach();
		}
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
		unsafe internal static bool RelativeFrequencyLinePlotCheckCommandFunctionIsCallable(std.bs* o)
		{
			return *(int*)((byte*)o + 36) != 0;
		}
		
		unsafe internal static void HistogramCheckCommandBridgeDetach(Dorlania.CYTETEC.Common.Proxy.bp* o)
		{
			((Dorlania.CYTETEC.Common.Proxy.aq)global::Module1.GetObject((p*)((byte*)o + 4))).Detach();
		}
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
		unsafe internal static bool HistogramCheckCommandFunctionIsCallable(std.bq* o)
		{
			return *(int*)((byte*)o + 36) != 0;
		}
		
		unsafe internal static void FrequencyTableCheckCommandBridgeDetach(Dorlania.CYTETEC.Common.Proxy.bn* o)
		{
			((Dorlania.CYTETEC.Common.Proxy.ap)global::Module1.GetObject((p*)((byte*)o + 4))).Detach();
		}
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
		unsafe internal static bool FrequencyTableCheckCommandFunctionIsCallable(std.bo* o)
		{
			return *(int*)((byte*)o + 36) != 0;
		}
		
		unsafe internal static void DataTableCheckCommandBridgeDetach(Dorlania.CYTETEC.Common.Proxy.bl* o)
		{
			((Dorlania.CYTETEC.Common.Proxy.ao)global::Module1.GetObject((p*)((byte*)o + 4))).Detach();
		}
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
		unsafe internal static bool DataTableCheckCommandFunctionIsCallable(std.bm* o)
		{
			return *(int*)((byte*)o + 36) != 0;
		}
		
		unsafe internal static void LoadExistingDataBridgeDetach(Dorlania.CYTETEC.Common.Proxy.bj* o)
		{
			((Dorlania.CYTETEC.Common.Proxy.an)global::Module1.GetObject((p*)((byte*)o + 4))).Detach();
		}
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
		unsafe internal static bool LoadExistingDataFunctionIsCallable(std.bk* o)
		{
			return *(int*)((byte*)o + 36) != 0;
		}
		
		unsafe internal static void CalcValue2ColsBridgeDetach(Dorlania.CYTETEC.Common.Proxy.bh* o)
		{
			((Dorlania.CYTETEC.Common.Proxy.am)global::Module1.GetObject((p*)((byte*)o + 4))).Detach();
		}
	}
}
