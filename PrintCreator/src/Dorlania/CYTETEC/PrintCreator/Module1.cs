using std;

namespace Dorlania.CYTETEC.PrintCreator
{
	internal partial class Module1
	{
		/// <summary>
		/// Copy-assigns one proxy from another through the shared CManagedObjectProxy copy and
		/// returns the target, so assignments can be chained.
		/// </summary>
		unsafe internal static Dorlania.CYTETEC.PrintCreator.Statistics.CFrequencyTableCheckCommandEventHandlerProxy* bos(Dorlania.CYTETEC.PrintCreator.Statistics.CFrequencyTableCheckCommandEventHandlerProxy* o, Dorlania.CYTETEC.PrintCreator.Statistics.CFrequencyTableCheckCommandEventHandlerProxy* r)
		{
			global::Module1.ManagedObjectAssign((Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)o, (Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)r);
			return o;
		}
		
		/// <summary>
		/// Releases the proxy through the shared CManagedObjectProxy release path.
		/// </summary>
		unsafe internal static void bou(Dorlania.CYTETEC.PrintCreator.Statistics.CFrequencyTableCheckCommandEventHandlerProxy* o)
		{
			global::Module1.ddt((Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)o);
		}
		
		unsafe internal static Dorlania.CYTETEC.PrintCreator.Statistics.CHistogramCheckCommandEventArgsProxy* bow(Dorlania.CYTETEC.PrintCreator.Statistics.CHistogramCheckCommandEventArgsProxy* o, Dorlania.CYTETEC.PrintCreator.Statistics.CHistogramCheckCommandEventArgsProxy* r)
		{
			global::Module1.ManagedObjectAssign((Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)o, (Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)r);
			return o;
		}
		
		unsafe internal static void boz(Dorlania.CYTETEC.PrintCreator.Statistics.CHistogramCheckCommandEventHandler* o)
		{
			bsw((Dorlania.CYTETEC.Common.Proxy.bb*)o);
		}
		
		/// <summary>
		/// Copies a histogram handler wrapper field by field: the managed object proxy at offset 8
		/// first, then the native handler at offset 16. The same layout is assumed by bpc and exg,
		/// so changing the struct layout means changing all three.
		/// </summary>
		unsafe internal static Dorlania.CYTETEC.PrintCreator.Statistics.CHistogramCheckCommandEventHandler* bpb(Dorlania.CYTETEC.PrintCreator.Statistics.CHistogramCheckCommandEventHandler* o, Dorlania.CYTETEC.PrintCreator.Statistics.CHistogramCheckCommandEventHandler* source)
		{
			global::Module1.ManagedObjectAssign((Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)((byte*)o + 8), (Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)((byte*)source + 8));
			bss((std.bq*)((byte*)o + 16), (std.bq*)((byte*)source + 16));
			return o;
		}
		
		unsafe internal static Dorlania.CYTETEC.Common.Proxy.bb* bpc(Dorlania.CYTETEC.Common.Proxy.bb* o, Dorlania.CYTETEC.Common.Proxy.bb* source)
		{
			global::Module1.ManagedObjectAssign((Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)((byte*)o + 8), (Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)((byte*)source + 8));
			bss((std.bq*)((byte*)o + 16), (std.bq*)((byte*)source + 16));
			return o;
		}
		
		unsafe internal static Dorlania.CYTETEC.PrintCreator.Statistics.CHistogramCheckCommandEventHandler* exg(Dorlania.CYTETEC.PrintCreator.Statistics.CHistogramCheckCommandEventHandler* o, Dorlania.CYTETEC.PrintCreator.Statistics.CHistogramCheckCommandEventHandler* source)
		{
			global::Module1.ManagedObjectAssign((Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)((byte*)o + 8), (Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)((byte*)source + 8));
			bss((std.bq*)((byte*)o + 16), (std.bq*)((byte*)source + 16));
			return o;
		}
		
		unsafe internal static void bpf(Dorlania.CYTETEC.Common.Proxy.bp* o)
		{
			global::Module1.ddt((Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)o);
		}
		
		unsafe internal static void bpg(std.bq* o)
		{
			bvn((std.cc*)o);
		}
		
		unsafe internal static Dorlania.CYTETEC.PrintCreator.Statistics.CHistogramCheckCommandEventHandlerProxy* bpi(Dorlania.CYTETEC.PrintCreator.Statistics.CHistogramCheckCommandEventHandlerProxy* o, Dorlania.CYTETEC.PrintCreator.Statistics.CHistogramCheckCommandEventHandlerProxy* r)
		{
			global::Module1.ManagedObjectAssign((Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)o, (Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)r);
			return o;
		}
		
		unsafe internal static void bpk(Dorlania.CYTETEC.PrintCreator.Statistics.CHistogramCheckCommandEventHandlerProxy* o)
		{
			global::Module1.ddt((Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)o);
		}
		
		unsafe internal static Dorlania.CYTETEC.PrintCreator.Statistics.CRelativeFrequencyLinePlotCheckCommandEventArgsProxy* bpm(Dorlania.CYTETEC.PrintCreator.Statistics.CRelativeFrequencyLinePlotCheckCommandEventArgsProxy* o, Dorlania.CYTETEC.PrintCreator.Statistics.CRelativeFrequencyLinePlotCheckCommandEventArgsProxy* r)
		{
			global::Module1.ManagedObjectAssign((Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)o, (Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)r);
			return o;
		}
		
		unsafe internal static void bpp(Dorlania.CYTETEC.PrintCreator.Statistics.CRelativeFrequencyLinePlotCheckCommandEventHandler* o)
		{
			bso((Dorlania.CYTETEC.Common.Proxy.bc*)o);
		}
		
		/// <summary>
		/// Copies a line-plot handler wrapper using the same layout: managed proxy at offset 8,
		/// native handler at offset 16.
		/// </summary>
		unsafe internal static Dorlania.CYTETEC.PrintCreator.Statistics.CRelativeFrequencyLinePlotCheckCommandEventHandler* bpr(Dorlania.CYTETEC.PrintCreator.Statistics.CRelativeFrequencyLinePlotCheckCommandEventHandler* o, Dorlania.CYTETEC.PrintCreator.Statistics.CRelativeFrequencyLinePlotCheckCommandEventHandler* source)
		{
			global::Module1.ManagedObjectAssign((Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)((byte*)o + 8), (Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)((byte*)source + 8));
			bsk((std.bs*)((byte*)o + 16), (std.bs*)((byte*)source + 16));
			return o;
		}
		
		unsafe internal static Dorlania.CYTETEC.Common.Proxy.bc* bps(Dorlania.CYTETEC.Common.Proxy.bc* o, Dorlania.CYTETEC.Common.Proxy.bc* source)
		{
			global::Module1.ManagedObjectAssign((Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)((byte*)o + 8), (Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)((byte*)source + 8));
			bsk((std.bs*)((byte*)o + 16), (std.bs*)((byte*)source + 16));
			return o;
		}
		
		unsafe internal static Dorlania.CYTETEC.PrintCreator.Statistics.CRelativeFrequencyLinePlotCheckCommandEventHandler* exi(Dorlania.CYTETEC.PrintCreator.Statistics.CRelativeFrequencyLinePlotCheckCommandEventHandler* o, Dorlania.CYTETEC.PrintCreator.Statistics.CRelativeFrequencyLinePlotCheckCommandEventHandler* source)
		{
			global::Module1.ManagedObjectAssign((Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)((byte*)o + 8), (Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)((byte*)source + 8));
			bsk((std.bs*)((byte*)o + 16), (std.bs*)((byte*)source + 16));
			return o;
		}
		
		unsafe internal static void bpv(Dorlania.CYTETEC.Common.Proxy.br* o)
		{
			global::Module1.ddt((Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)o);
		}
		
		unsafe internal static void bpw(std.bs* o)
		{
			bvi((std.cb*)o);
		}
		
		unsafe internal static Dorlania.CYTETEC.PrintCreator.Statistics.CRelativeFrequencyLinePlotCheckCommandEventHandlerProxy* bpy(Dorlania.CYTETEC.PrintCreator.Statistics.CRelativeFrequencyLinePlotCheckCommandEventHandlerProxy* o, Dorlania.CYTETEC.PrintCreator.Statistics.CRelativeFrequencyLinePlotCheckCommandEventHandlerProxy* r)
		{
			global::Module1.ManagedObjectAssign((Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)o, (Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)r);
			return o;
		}
		
		unsafe internal static void bqa(Dorlania.CYTETEC.PrintCreator.Statistics.CRelativeFrequencyLinePlotCheckCommandEventHandlerProxy* o)
		{
			global::Module1.ddt((Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)o);
		}
		
		unsafe internal static Dorlania.CYTETEC.PrintCreator.Statistics.CBoxPlotCheckCommandEventArgsProxy* bqc(Dorlania.CYTETEC.PrintCreator.Statistics.CBoxPlotCheckCommandEventArgsProxy* o, Dorlania.CYTETEC.PrintCreator.Statistics.CBoxPlotCheckCommandEventArgsProxy* r)
		{
			global::Module1.ManagedObjectAssign((Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)o, (Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)r);
			return o;
		}
		
		unsafe internal static void bqf(Dorlania.CYTETEC.PrintCreator.Statistics.CBoxPlotCheckCommandEventHandler* o)
		{
			bsg((Dorlania.CYTETEC.Common.Proxy.bd*)o);
		}
		
		/// <summary>
		/// Copies a box-plot handler wrapper using the same layout: managed proxy at offset 8,
		/// native handler at offset 16.
		/// </summary>
		unsafe internal static Dorlania.CYTETEC.PrintCreator.Statistics.CBoxPlotCheckCommandEventHandler* bqh(Dorlania.CYTETEC.PrintCreator.Statistics.CBoxPlotCheckCommandEventHandler* o, Dorlania.CYTETEC.PrintCreator.Statistics.CBoxPlotCheckCommandEventHandler* source)
		{
			global::Module1.ManagedObjectAssign((Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)((byte*)o + 8), (Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)((byte*)source + 8));
			bsc((std.bu*)((byte*)o + 16), (std.bu*)((byte*)source + 16));
			return o;
		}
		
		unsafe internal static Dorlania.CYTETEC.Common.Proxy.bd* bqi(Dorlania.CYTETEC.Common.Proxy.bd* o, Dorlania.CYTETEC.Common.Proxy.bd* source)
		{
			global::Module1.ManagedObjectAssign((Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)((byte*)o + 8), (Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)((byte*)source + 8));
			bsc((std.bu*)((byte*)o + 16), (std.bu*)((byte*)source + 16));
			return o;
		}
		
		unsafe internal static Dorlania.CYTETEC.PrintCreator.Statistics.CBoxPlotCheckCommandEventHandler* exk(Dorlania.CYTETEC.PrintCreator.Statistics.CBoxPlotCheckCommandEventHandler* o, Dorlania.CYTETEC.PrintCreator.Statistics.CBoxPlotCheckCommandEventHandler* source)
		{
			global::Module1.ManagedObjectAssign((Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)((byte*)o + 8), (Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)((byte*)source + 8));
			bsc((std.bu*)((byte*)o + 16), (std.bu*)((byte*)source + 16));
			return o;
		}
		
		unsafe internal static void bql(Dorlania.CYTETEC.Common.Proxy.bt* o)
		{
			global::Module1.ddt((Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)o);
		}
		
		unsafe internal static void bqm(std.bu* o)
		{
			bvd((std.ca*)o);
		}
		
		unsafe internal static Dorlania.CYTETEC.PrintCreator.Statistics.CBoxPlotCheckCommandEventHandlerProxy* bqo(Dorlania.CYTETEC.PrintCreator.Statistics.CBoxPlotCheckCommandEventHandlerProxy* o, Dorlania.CYTETEC.PrintCreator.Statistics.CBoxPlotCheckCommandEventHandlerProxy* r)
		{
			global::Module1.ManagedObjectAssign((Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)o, (Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)r);
			return o;
		}
		
		unsafe internal static void bqq(Dorlania.CYTETEC.PrintCreator.Statistics.CBoxPlotCheckCommandEventHandlerProxy* o)
		{
			global::Module1.ddt((Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)o);
		}
		
		unsafe internal static Dorlania.CYTETEC.PrintCreator.Statistics.CScatterPlotCheckCommandEventArgsProxy* bqs(Dorlania.CYTETEC.PrintCreator.Statistics.CScatterPlotCheckCommandEventArgsProxy* o, Dorlania.CYTETEC.PrintCreator.Statistics.CScatterPlotCheckCommandEventArgsProxy* r)
		{
			global::Module1.ManagedObjectAssign((Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)o, (Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)r);
			return o;
		}
		
		unsafe internal static void bqv(Dorlania.CYTETEC.PrintCreator.Statistics.CScatterPlotCheckCommandEventHandler* o)
		{
			bry((Dorlania.CYTETEC.Common.Proxy.be*)o);
		}
		
		/// <summary>
		/// Copies a scatter-plot handler wrapper using the same layout: managed proxy at offset 8,
		/// native handler at offset 16.
		/// </summary>
		unsafe internal static Dorlania.CYTETEC.PrintCreator.Statistics.CScatterPlotCheckCommandEventHandler* bqx(Dorlania.CYTETEC.PrintCreator.Statistics.CScatterPlotCheckCommandEventHandler* o, Dorlania.CYTETEC.PrintCreator.Statistics.CScatterPlotCheckCommandEventHandler* source)
		{
			global::Module1.ManagedObjectAssign((Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)((byte*)o + 8), (Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)((byte*)source + 8));
			bru((std.bw*)((byte*)o + 16), (std.bw*)((byte*)source + 16));
			return o;
		}
		
		unsafe internal static Dorlania.CYTETEC.Common.Proxy.be* bqy(Dorlania.CYTETEC.Common.Proxy.be* o, Dorlania.CYTETEC.Common.Proxy.be* source)
		{
			global::Module1.ManagedObjectAssign((Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)((byte*)o + 8), (Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)((byte*)source + 8));
			bru((std.bw*)((byte*)o + 16), (std.bw*)((byte*)source + 16));
			return o;
		}
		
		unsafe internal static Dorlania.CYTETEC.PrintCreator.Statistics.CScatterPlotCheckCommandEventHandler* exm(Dorlania.CYTETEC.PrintCreator.Statistics.CScatterPlotCheckCommandEventHandler* o, Dorlania.CYTETEC.PrintCreator.Statistics.CScatterPlotCheckCommandEventHandler* source)
		{
			global::Module1.ManagedObjectAssign((Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)((byte*)o + 8), (Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)((byte*)source + 8));
			bru((std.bw*)((byte*)o + 16), (std.bw*)((byte*)source + 16));
			return o;
		}
		
		unsafe internal static void brb(Dorlania.CYTETEC.Common.Proxy.bv* o)
		{
			global::Module1.ddt((Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)o);
		}
		
		unsafe internal static void brc(std.bw* o)
		{
			buy((std.bz*)o);
		}
		
		unsafe internal static Dorlania.CYTETEC.PrintCreator.Statistics.CScatterPlotCheckCommandEventHandlerProxy* bre(Dorlania.CYTETEC.PrintCreator.Statistics.CScatterPlotCheckCommandEventHandlerProxy* o, Dorlania.CYTETEC.PrintCreator.Statistics.CScatterPlotCheckCommandEventHandlerProxy* r)
		{
			global::Module1.ManagedObjectAssign((Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)o, (Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)r);
			return o;
		}
		
		unsafe internal static void brg(Dorlania.CYTETEC.PrintCreator.Statistics.CScatterPlotCheckCommandEventHandlerProxy* o)
		{
			global::Module1.ddt((Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)o);
		}
		
		/// <summary>
		/// Copy-assigns the box-plot dialog proxy from another and returns the target.
		/// </summary>
		unsafe internal static Dorlania.CYTETEC.PrintCreator.Statistics.CBoxPlotMainProxy* bri(Dorlania.CYTETEC.PrintCreator.Statistics.CBoxPlotMainProxy* o, Dorlania.CYTETEC.PrintCreator.Statistics.CBoxPlotMainProxy* r)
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
		unsafe internal static uint brl(Dorlania.CYTETEC.PrintCreator.Statistics.CBoxPlotMainProxy* o, HWND__* hwndOwner)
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
		unsafe internal static void bro(Dorlania.CYTETEC.PrintCreator.Statistics.CBoxPlotMainProxy* o, Dorlania.CYTETEC.PrintCreator.Statistics.CBoxPlotCheckCommandEventHandlerProxy* checkCommandEventHandler)
		{
			// The stored object must be an EventHandler of CheckCommandEventArgs of
			// BoxPlotObjectData, or the cast throws and nothing is subscribed.
			System.EventHandler<Dorlania.CYTETEC.PrintCreator.Statistics.CheckCommandEventArgs<Dorlania.CYTETEC.PrintCreator.Statistics.BoxPlotObjectData>> handler = (System.EventHandler<Dorlania.CYTETEC.PrintCreator.Statistics.CheckCommandEventArgs<Dorlania.CYTETEC.PrintCreator.Statistics.BoxPlotObjectData>>)global::Module1.GetObject((p*)((byte*)checkCommandEventHandler + 4));
			((Dorlania.CYTETEC.PrintCreator.Statistics.BoxPlotMain)global::Module1.GetObject((p*)((byte*)o + 4))).CheckCommand += handler;
		}
		
		/// <summary>
		/// Unsubscribes the delegate held by the handler proxy; removal only takes effect when the
		/// proxy yields a delegate equal to the one added, so the same proxy used with bro should
		/// be passed here.
		/// </summary>
		unsafe internal static void brp(Dorlania.CYTETEC.PrintCreator.Statistics.CBoxPlotMainProxy* o, Dorlania.CYTETEC.PrintCreator.Statistics.CBoxPlotCheckCommandEventHandlerProxy* checkCommandEventHandler)
		{
			System.EventHandler<Dorlania.CYTETEC.PrintCreator.Statistics.CheckCommandEventArgs<Dorlania.CYTETEC.PrintCreator.Statistics.BoxPlotObjectData>> handler = (System.EventHandler<Dorlania.CYTETEC.PrintCreator.Statistics.CheckCommandEventArgs<Dorlania.CYTETEC.PrintCreator.Statistics.BoxPlotObjectData>>)global::Module1.GetObject((p*)((byte*)checkCommandEventHandler + 4));
			((Dorlania.CYTETEC.PrintCreator.Statistics.BoxPlotMain)global::Module1.GetObject((p*)((byte*)o + 4))).CheckCommand -= handler;
		}
		
		unsafe internal static void brr(std.bz* o)
		{
			buy(o);
		}
		
		unsafe internal static Dorlania.CYTETEC.Common.Proxy.bv* brs(Dorlania.CYTETEC.Common.Proxy.bv* o, Dorlania.CYTETEC.Common.Proxy.bv* r)
		{
			global::Module1.ManagedObjectAssign((Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)o, (Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)r);
			return o;
		}
		
		/// <summary>
		/// Forwards a scatter-plot check event to the native handler stored 16 bytes into the
		/// wrapper, but only while the flag at offset 36 of that handler is nonzero, so events
		/// raised after detaching are dropped.
		/// </summary>
		unsafe internal static void brw(Dorlania.CYTETEC.Common.Proxy.be* o, Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy* sender, Dorlania.CYTETEC.PrintCreator.Statistics.CScatterPlotCheckCommandEventArgsProxy* args)
		{
			std.bw* handler = (std.bw*)((byte*)o + 16);
			if (bvc(handler))
			{
				bva((std.bz*)handler, sender, args);
			}
		}
		
		/// <summary>
		/// Replaces the scatter-plot wrapper's native handler at offset 16 with a copy of the given
		/// one.
		/// </summary>
		unsafe internal static void brx(Dorlania.CYTETEC.Common.Proxy.be* o, std.bw* eventHandler)
		{
			bru((std.bw*)((byte*)o + 16), eventHandler);
		}
		
		unsafe internal static void brz(std.ca* o)
		{
			bvd(o);
		}
		
		unsafe internal static Dorlania.CYTETEC.Common.Proxy.bt* bsa(Dorlania.CYTETEC.Common.Proxy.bt* o, Dorlania.CYTETEC.Common.Proxy.bt* r)
		{
			global::Module1.ManagedObjectAssign((Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)o, (Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)r);
			return o;
		}
		
		/// <summary>
		/// Forwards a box-plot check event to the native handler at offset 16 only while its flag
		/// at offset 36 is nonzero; otherwise the event is ignored.
		/// </summary>
		unsafe internal static void bse(Dorlania.CYTETEC.Common.Proxy.bd* o, Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy* sender, Dorlania.CYTETEC.PrintCreator.Statistics.CBoxPlotCheckCommandEventArgsProxy* args)
		{
			std.bu* handler = (std.bu*)((byte*)o + 16);
			if (bvh(handler))
			{
				bvf((std.ca*)handler, sender, args);
			}
		}
		
		/// <summary>
		/// Replaces the box-plot wrapper's native handler at offset 16 with a copy of the given
		/// one.
		/// </summary>
		unsafe internal static void bsf(Dorlania.CYTETEC.Common.Proxy.bd* o, std.bu* eventHandler)
		{
			bsc((std.bu*)((byte*)o + 16), eventHandler);
		}
		
		unsafe internal static void bsh(std.cb* o)
		{
			bvi(o);
		}
		
		unsafe internal static Dorlania.CYTETEC.Common.Proxy.br* bsi(Dorlania.CYTETEC.Common.Proxy.br* o, Dorlania.CYTETEC.Common.Proxy.br* r)
		{
			global::Module1.ManagedObjectAssign((Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)o, (Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)r);
			return o;
		}
		
		/// <summary>
		/// Forwards a relative-frequency line-plot check event to the native handler at offset 16
		/// only while its flag at offset 36 is nonzero.
		/// </summary>
		unsafe internal static void bsm(Dorlania.CYTETEC.Common.Proxy.bc* o, Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy* sender, Dorlania.CYTETEC.PrintCreator.Statistics.CRelativeFrequencyLinePlotCheckCommandEventArgsProxy* args)
		{
			std.bs* handler = (std.bs*)((byte*)o + 16);
			if (bvm(handler))
			{
				bvk((std.cb*)handler, sender, args);
			}
		}
		
		unsafe internal static void bsn(Dorlania.CYTETEC.Common.Proxy.bc* o, std.bs* eventHandler)
		{
			bsk((std.bs*)((byte*)o + 16), eventHandler);
		}
		
		unsafe internal static void bsp(std.cc* o)
		{
			bvn(o);
		}
		
		unsafe internal static Dorlania.CYTETEC.Common.Proxy.bp* bsq(Dorlania.CYTETEC.Common.Proxy.bp* o, Dorlania.CYTETEC.Common.Proxy.bp* r)
		{
			global::Module1.ManagedObjectAssign((Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)o, (Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)r);
			return o;
		}
		
		/// <summary>
		/// Forwards a histogram check event to the native handler at offset 16 only while its flag
		/// at offset 36 is nonzero.
		/// </summary>
		unsafe internal static void bsu(Dorlania.CYTETEC.Common.Proxy.bb* o, Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy* sender, Dorlania.CYTETEC.PrintCreator.Statistics.CHistogramCheckCommandEventArgsProxy* args)
		{
			std.bq* handler = (std.bq*)((byte*)o + 16);
			if (bvr(handler))
			{
				bvp((std.cc*)handler, sender, args);
			}
		}
		
		unsafe internal static void bsv(Dorlania.CYTETEC.Common.Proxy.bb* o, std.bq* eventHandler)
		{
			bss((std.bq*)((byte*)o + 16), eventHandler);
		}
		
		unsafe internal static void bsx(std.cd* o)
		{
			bvs(o);
		}
		
		unsafe internal static Dorlania.CYTETEC.Common.Proxy.bn* bsy(Dorlania.CYTETEC.Common.Proxy.bn* o, Dorlania.CYTETEC.Common.Proxy.bn* r)
		{
			global::Module1.ManagedObjectAssign((Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)o, (Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)r);
			return o;
		}
		
		/// <summary>
		/// Forwards a frequency-table check event to the native handler at offset 16 only while its
		/// flag at offset 36 is nonzero.
		/// </summary>
		unsafe internal static void btc(Dorlania.CYTETEC.Common.Proxy.ba* o, Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy* sender, Dorlania.CYTETEC.PrintCreator.Statistics.CFrequencyTableCheckCommandEventArgsProxy* args)
		{
			std.bo* handler = (std.bo*)((byte*)o + 16);
			if (bvw(handler))
			{
				bvu((std.cd*)handler, sender, args);
			}
		}
		
		unsafe internal static void btd(Dorlania.CYTETEC.Common.Proxy.ba* o, std.bo* eventHandler)
		{
			bta((std.bo*)((byte*)o + 16), eventHandler);
		}
		
		unsafe internal static void btf(std.ce* o)
		{
			bvx(o);
		}
		
		unsafe internal static Dorlania.CYTETEC.Common.Proxy.bl* btg(Dorlania.CYTETEC.Common.Proxy.bl* o, Dorlania.CYTETEC.Common.Proxy.bl* r)
		{
			global::Module1.ManagedObjectAssign((Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)o, (Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)r);
			return o;
		}
		
		/// <summary>
		/// Forwards a data-table check event to the native handler at offset 16 only while its flag
		/// at offset 36 is nonzero.
		/// </summary>
		unsafe internal static void btk(Dorlania.CYTETEC.Common.Proxy.az* o, Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy* sender, Dorlania.CYTETEC.PrintCreator.Statistics.CDataTableCheckCommandEventArgsProxy* args)
		{
			std.bm* handler = (std.bm*)((byte*)o + 16);
			if (bwb(handler))
			{
				bvz((std.ce*)handler, sender, args);
			}
		}
		
		unsafe internal static void btl(Dorlania.CYTETEC.Common.Proxy.az* o, std.bm* eventHandler)
		{
			bti((std.bm*)((byte*)o + 16), eventHandler);
		}
		
		/// <summary>
		/// Releases the value stored 4 bytes into the object only when it is nonzero, so an empty
		/// slot is skipped and never passed to bdj.
		/// </summary>
		unsafe internal static void btn(std.bx* o)
		{
			uint value = *(uint*)((byte*)o + 4);
			if (value != 0u)
			{
				global::Module1.bdj(value);
			}
		}
		
		unsafe internal static void bto(std.cf* o)
		{
			bwc(o);
		}
		
		unsafe internal static Dorlania.CYTETEC.Common.Proxy.bj* btp(Dorlania.CYTETEC.Common.Proxy.bj* o, Dorlania.CYTETEC.Common.Proxy.bj* r)
		{
			global::Module1.ManagedObjectAssign((Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)o, (Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)r);
			return o;
		}
		
		/// <summary>
		/// Forwards a load-existing-data event to the native handler at offset 16 only while its
		/// flag at offset 36 is nonzero.
		/// </summary>
		unsafe internal static void btt(Dorlania.CYTETEC.Common.Proxy.ay* o, Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy* sender, Dorlania.CYTETEC.PrintCreator.Statistics.CLoadExistingDataEventArgsProxy* args)
		{
			std.bk* handler = (std.bk*)((byte*)o + 16);
			if (bwg(handler))
			{
				bwe((std.cf*)handler, sender, args);
			}
		}
		
		unsafe internal static void btu(Dorlania.CYTETEC.Common.Proxy.ay* o, std.bk* eventHandler)
		{
			btr((std.bk*)((byte*)o + 16), eventHandler);
		}
		
		unsafe internal static void btw(std.cg* o)
		{
			bwh(o);
		}
		
		unsafe internal static Dorlania.CYTETEC.Common.Proxy.bh* btx(Dorlania.CYTETEC.Common.Proxy.bh* o, Dorlania.CYTETEC.Common.Proxy.bh* r)
		{
			global::Module1.ManagedObjectAssign((Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)o, (Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)r);
			return o;
		}
		
		/// <summary>
		/// Forwards a two-column calculation event to the native handler at offset 16 only while
		/// its flag at offset 36 is nonzero.
		/// </summary>
		unsafe internal static void bub(Dorlania.CYTETEC.Common.Proxy.ax* o, Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy* sender, Dorlania.CYTETEC.PrintCreator.Statistics.CCalcValue2ColsEventArgsProxy* args)
		{
			std.bi* handler = (std.bi*)((byte*)o + 16);
			if (global::Module1.IsCallable(handler))
			{
				bwj((std.cg*)handler, sender, args);
			}
		}
		
		unsafe internal static void buc(Dorlania.CYTETEC.Common.Proxy.ax* o, std.bi* eventHandler)
		{
			btz((std.bi*)((byte*)o + 16), eventHandler);
		}
		
		unsafe internal static void bue(std.ch* o)
		{
			bwm(o);
		}
		
		unsafe internal static Dorlania.CYTETEC.Common.Proxy.bf* buf(Dorlania.CYTETEC.Common.Proxy.bf* o, Dorlania.CYTETEC.Common.Proxy.bf* r)
		{
			global::Module1.ManagedObjectAssign((Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)o, (Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)r);
			return o;
		}
		
		/// <summary>
		/// Forwards a single-value calculation event to the native handler at offset 16 only while
		/// its flag at offset 36 is nonzero.
		/// </summary>
		unsafe internal static void buj(Dorlania.CYTETEC.Common.Proxy.aw* o, Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy* sender, Dorlania.CYTETEC.PrintCreator.Statistics.CCalcValueEventArgsProxy* args)
		{
			std.bg* handler = (std.bg*)((byte*)o + 16);
			if (global::Module1.IsCallable(handler))
			{
				bwo((std.ch*)handler, sender, args);
			}
		}
		
		unsafe internal static void buk(Dorlania.CYTETEC.Common.Proxy.aw* o, std.bg* eventHandler)
		{
			buh((std.bg*)((byte*)o + 16), eventHandler);
		}
		
		/// <summary>
		/// Calls Detach on the managed object behind this proxy, which is held 4 bytes into it.
		/// </summary>
		unsafe internal static void bvb(Dorlania.CYTETEC.Common.Proxy.bv* o)
		{
			((Dorlania.CYTETEC.Common.Proxy.av)global::Module1.GetObject((p*)((byte*)o + 4))).Detach();
		}
		/// <summary>
		/// Marshals the result as a single byte so native callers read one byte for the bool, not a
		/// four-byte value.
		/// </summary>
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
		unsafe internal static bool bvc(std.bw* o)
		{
			// The handler counts as attached when the int at offset 36 is nonzero; the forwarding
			// methods test this before each call.
			return *(int*)((byte*)o + 36) != 0;
		}
		
		unsafe internal static void bvg(Dorlania.CYTETEC.Common.Proxy.bt* o)
		{
			((Dorlania.CYTETEC.Common.Proxy.au)global::Module1.GetObject((p*)((byte*)o + 4))).Detach();
		}
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
		unsafe internal static bool bvh(std.bu* o)
		{
			return *(int*)((byte*)o + 36) != 0;
		}
		
		unsafe internal static void bvl(Dorlania.CYTETEC.Common.Proxy.br* o)
		{
			((Dorlania.CYTETEC.Common.Proxy.at)global::Module1.GetObject((p*)((byte*)o + 4))).Detach();
		}
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
		unsafe internal static bool bvm(std.bs* o)
		{
			return *(int*)((byte*)o + 36) != 0;
		}
		
		unsafe internal static void bvq(Dorlania.CYTETEC.Common.Proxy.bp* o)
		{
			((Dorlania.CYTETEC.Common.Proxy.aq)global::Module1.GetObject((p*)((byte*)o + 4))).Detach();
		}
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
		unsafe internal static bool bvr(std.bq* o)
		{
			return *(int*)((byte*)o + 36) != 0;
		}
		
		unsafe internal static void bvv(Dorlania.CYTETEC.Common.Proxy.bn* o)
		{
			((Dorlania.CYTETEC.Common.Proxy.ap)global::Module1.GetObject((p*)((byte*)o + 4))).Detach();
		}
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
		unsafe internal static bool bvw(std.bo* o)
		{
			return *(int*)((byte*)o + 36) != 0;
		}
		
		unsafe internal static void bwa(Dorlania.CYTETEC.Common.Proxy.bl* o)
		{
			((Dorlania.CYTETEC.Common.Proxy.ao)global::Module1.GetObject((p*)((byte*)o + 4))).Detach();
		}
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
		unsafe internal static bool bwb(std.bm* o)
		{
			return *(int*)((byte*)o + 36) != 0;
		}
		
		unsafe internal static void bwf(Dorlania.CYTETEC.Common.Proxy.bj* o)
		{
			((Dorlania.CYTETEC.Common.Proxy.an)global::Module1.GetObject((p*)((byte*)o + 4))).Detach();
		}
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
		unsafe internal static bool bwg(std.bk* o)
		{
			return *(int*)((byte*)o + 36) != 0;
		}
		
		unsafe internal static void bwk(Dorlania.CYTETEC.Common.Proxy.bh* o)
		{
			((Dorlania.CYTETEC.Common.Proxy.am)global::Module1.GetObject((p*)((byte*)o + 4))).Detach();
		}
	}
}
