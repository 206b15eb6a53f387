/*
 * Connects native wrapper structs to the managed statistics objects behind them, mostly for the
 * check-command events of the histogram, relative frequency line plot, box plot and scatter plot
 * views, plus load, calculate and data table events. Every helper takes raw pointers; managed
 * objects are reached through a GcRoot at global::Module1.ManagedObjectOffset and fetched with
 * global::Module1.GetObject. Proxy and bridge Assign and Destroy calls forward to the shared
 * ManagedObjectAssign and ManagedObjectDestroy. Handler wrappers keep a managed proxy at byte 8
 * and a native handler function at byte 16. SetHandler fills that function, Invoke calls it only
 * after an IsCallable check, and BoxPlotMain subscribes or unsubscribes managed delegates on its
 * CheckCommand event.
 */
using std;

namespace Dorlania.CYTETEC.PrintCreator
{
	internal partial class Module1
	{
		/// <summary>
		/// Reinterprets the whole frequency-table handler proxy as a managed object proxy, so both
		/// pointers must address the proxy's first byte, where its managed reference lives.
		/// </summary>
		unsafe internal static Dorlania.CYTETEC.PrintCreator.Statistics.CFrequencyTableCheckCommandEventHandlerProxy* FrequencyTableCheckCommandEventHandlerProxyAssign(Dorlania.CYTETEC.PrintCreator.Statistics.CFrequencyTableCheckCommandEventHandlerProxy* o, Dorlania.CYTETEC.PrintCreator.Statistics.CFrequencyTableCheckCommandEventHandlerProxy* r)
		{
			// The casts only retype the pointers. ManagedObjectAssign receives the same addresses
			// as o and r.
			global::Module1.ManagedObjectAssign((Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)o, (Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)r);
			// Returning the destination mirrors an assignment operator, so a caller can chain or
			// reuse the result.
			return o;
		}
		
		/// <summary>
		/// Teardown is the generic managed object release. Nothing specific to frequency tables is
		/// cleaned up here.
		/// </summary>
		unsafe internal static void FrequencyTableCheckCommandEventHandlerProxyDestroy(Dorlania.CYTETEC.PrintCreator.Statistics.CFrequencyTableCheckCommandEventHandlerProxy* o)
		{
			global::Module1.ManagedObjectDestroy((Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)o);
		}
		
		/// <summary>
		/// Event args proxies follow the same rule as handler proxies: the managed reference starts
		/// at byte 0, so no offset is added before the shared assign.
		/// </summary>
		unsafe internal static Dorlania.CYTETEC.PrintCreator.Statistics.CHistogramCheckCommandEventArgsProxy* HistogramCheckCommandEventArgsAssign(Dorlania.CYTETEC.PrintCreator.Statistics.CHistogramCheckCommandEventArgsProxy* o, Dorlania.CYTETEC.PrintCreator.Statistics.CHistogramCheckCommandEventArgsProxy* r)
		{
			// Both arguments are retyped, not converted. A wrong pointer type here is not caught
			// at run time.
			global::Module1.ManagedObjectAssign((Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)o, (Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)r);
			return o;
		}
		
		/// <summary>
		/// The histogram handler has no teardown of its own. It relies on the derived handler
		/// starting with the base layout, which is why a plain pointer cast is enough.
		/// </summary>
		unsafe internal static void HistogramCheckCommandEventHandlerDestroy(Dorlania.CYTETEC.PrintCreator.Statistics.CHistogramCheckCommandEventHandler* o)
		{
			// The cast keeps the address. The base teardown sees the managed proxy at 8 and the
			// function at 16 at the same places the derived Assign uses.
			HistogramCheckCommandEventHandlerBaseDestroy((Dorlania.CYTETEC.Common.Proxy.CHistogramCheckCommandEventHandlerBase*)o);
		}
		
		/// <summary>
		/// Copies a histogram handler wrapper field by field: the managed object proxy at offset 8
		/// first, then the native handler at offset 16. The same layout is assumed by HistogramCheckCommandEventHandlerBaseAssign and HistogramCheckCommandEventHandlerCopyConstruct,
		/// so changing the struct layout means changing all three.
		/// </summary>
		unsafe internal static Dorlania.CYTETEC.PrintCreator.Statistics.CHistogramCheckCommandEventHandler* HistogramCheckCommandEventHandlerAssign(Dorlania.CYTETEC.PrintCreator.Statistics.CHistogramCheckCommandEventHandler* o, Dorlania.CYTETEC.PrintCreator.Statistics.CHistogramCheckCommandEventHandler* source)
		{
			// Raw byte arithmetic is used, so o and source must both point at the start of the
			// handler. A pointer already adjusted to an embedded part would shift both fields.
			global::Module1.ManagedObjectAssign((Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)((byte*)o + 8), (Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)((byte*)source + 8));
			// The function object begins 16 bytes in. Its assign routine replaces the function o
			// held with the one stored in source.
			HistogramCheckCommandFunctionAssign((std.HistogramCheckCommandHandlerFunction*)((byte*)o + 16), (std.HistogramCheckCommandHandlerFunction*)((byte*)source + 16));
			// Returning o keeps this usable like an assignment expression.
			return o;
		}
		
		/// <summary>
		/// The base version performs the same two steps. Because the offsets match, a derived
		/// handler cast to the base reaches the same fields.
		/// </summary>
		unsafe internal static Dorlania.CYTETEC.Common.Proxy.CHistogramCheckCommandEventHandlerBase* HistogramCheckCommandEventHandlerBaseAssign(Dorlania.CYTETEC.Common.Proxy.CHistogramCheckCommandEventHandlerBase* o, Dorlania.CYTETEC.Common.Proxy.CHistogramCheckCommandEventHandlerBase* source)
		{
			// The managed part is still found at byte 8 in the base type, confirming the base
			// layout is the leading part of the derived one.
			global::Module1.ManagedObjectAssign((Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)((byte*)o + 8), (Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)((byte*)source + 8));
			// Same 16-byte offset as the derived Assign. If one offset changes, the other must
			// follow.
			HistogramCheckCommandFunctionAssign((std.HistogramCheckCommandHandlerFunction*)((byte*)o + 16), (std.HistogramCheckCommandHandlerFunction*)((byte*)source + 16));
			return o;
		}
		
		/// <summary>
		/// Runs the same two assignments as HistogramCheckCommandEventHandlerAssign and returns o,
		/// so o is treated as the destination.
		/// </summary>
		unsafe internal static Dorlania.CYTETEC.PrintCreator.Statistics.CHistogramCheckCommandEventHandler* HistogramCheckCommandEventHandlerCopyConstruct(Dorlania.CYTETEC.PrintCreator.Statistics.CHistogramCheckCommandEventHandler* o, Dorlania.CYTETEC.PrintCreator.Statistics.CHistogramCheckCommandEventHandler* source)
		{
			// The managed proxy is copied first, in the same order the Assign routines use.
			global::Module1.ManagedObjectAssign((Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)((byte*)o + 8), (Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)((byte*)source + 8));
			// The handler function is copied second, through the same assign routine used for
			// ordinary assignment.
			HistogramCheckCommandFunctionAssign((std.HistogramCheckCommandHandlerFunction*)((byte*)o + 16), (std.HistogramCheckCommandHandlerFunction*)((byte*)source + 16));
			return o;
		}
		
		/// <summary>
		/// Bridge proxies are released through the bridge pointer itself, so a bridge's managed
		/// reference sits at its start, unlike a handler wrapper's at byte 8.
		/// </summary>
		unsafe internal static void HistogramCheckCommandEventBridgeDestroy(Dorlania.CYTETEC.Common.Proxy.CHistogramCheckCommandEventBridgeProxy* o)
		{
			global::Module1.ManagedObjectDestroy((Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)o);
		}
		
		/// <summary>
		/// Destroying a histogram function means tidying it through its base-type pointer. The cast
		/// assumes the function and its base share a start address.
		/// </summary>
		unsafe internal static void HistogramCheckCommandFunctionDestroy(std.HistogramCheckCommandHandlerFunction* o)
		{
			// All cleanup is left to the tidy routine; this wrapper adds no steps of its own.
			HistogramCheckCommandFunctionTidy((std.HistogramCheckCommandHandlerFunctionBase*)o);
		}
		
		/// <summary>
		/// The histogram handler proxy is assigned as a bare managed object proxy, like the
		/// frequency-table one above.
		/// </summary>
		unsafe internal static Dorlania.CYTETEC.PrintCreator.Statistics.CHistogramCheckCommandEventHandlerProxy* HistogramCheckCommandEventHandlerProxyAssign(Dorlania.CYTETEC.PrintCreator.Statistics.CHistogramCheckCommandEventHandlerProxy* o, Dorlania.CYTETEC.PrintCreator.Statistics.CHistogramCheckCommandEventHandlerProxy* r)
		{
			global::Module1.ManagedObjectAssign((Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)o, (Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)r);
			return o;
		}
		
		/// <summary>
		/// Proxy teardown forwards to the shared release. The proxy memory itself is not freed
		/// here.
		/// </summary>
		unsafe internal static void HistogramCheckCommandEventHandlerProxyDestroy(Dorlania.CYTETEC.PrintCreator.Statistics.CHistogramCheckCommandEventHandlerProxy* o)
		{
			global::Module1.ManagedObjectDestroy((Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)o);
		}
		
		/// <summary>
		/// Relative frequency line plot event args use the offset-zero managed proxy layout, so the
		/// whole pointer goes to ManagedObjectAssign.
		/// </summary>
		unsafe internal static Dorlania.CYTETEC.PrintCreator.Statistics.CRelativeFrequencyLinePlotCheckCommandEventArgsProxy* RelativeFrequencyLinePlotCheckCommandEventArgsAssign(Dorlania.CYTETEC.PrintCreator.Statistics.CRelativeFrequencyLinePlotCheckCommandEventArgsProxy* o, Dorlania.CYTETEC.PrintCreator.Statistics.CRelativeFrequencyLinePlotCheckCommandEventArgsProxy* r)
		{
			global::Module1.ManagedObjectAssign((Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)o, (Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)r);
			return o;
		}
		
		/// <summary>
		/// Only the base teardown runs, reached by casting to the base handler type. This needs the
		/// base layout at the front of the derived handler.
		/// </summary>
		unsafe internal static void RelativeFrequencyLinePlotCheckCommandEventHandlerDestroy(Dorlania.CYTETEC.PrintCreator.Statistics.CRelativeFrequencyLinePlotCheckCommandEventHandler* o)
		{
			RelativeFrequencyLinePlotCheckCommandEventHandlerBaseDestroy((Dorlania.CYTETEC.Common.Proxy.CRelativeFrequencyLinePlotCheckCommandEventHandlerBase*)o);
		}
		
		/// <summary>
		/// Same field-by-field copy as the histogram handler: managed proxy at byte 8, handler
		/// function at byte 16.
		/// </summary>
		unsafe internal static Dorlania.CYTETEC.PrintCreator.Statistics.CRelativeFrequencyLinePlotCheckCommandEventHandler* RelativeFrequencyLinePlotCheckCommandEventHandlerAssign(Dorlania.CYTETEC.PrintCreator.Statistics.CRelativeFrequencyLinePlotCheckCommandEventHandler* o, Dorlania.CYTETEC.PrintCreator.Statistics.CRelativeFrequencyLinePlotCheckCommandEventHandler* source)
		{
			// The 8-byte step applies to both pointers. A caller passing an interior pointer would
			// copy the wrong memory.
			global::Module1.ManagedObjectAssign((Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)((byte*)o + 8), (Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)((byte*)source + 8));
			// Replaces the destination's line plot function with the source's at the 16-byte
			// offset.
			RelativeFrequencyLinePlotCheckCommandFunctionAssign((std.RelativeFrequencyLinePlotCheckCommandHandlerFunction*)((byte*)o + 16), (std.RelativeFrequencyLinePlotCheckCommandHandlerFunction*)((byte*)source + 16));
			return o;
		}
		
		/// <summary>
		/// The base assign has the same two steps as the derived one. The two must agree on offsets
		/// so derived and base copies behave the same.
		/// </summary>
		unsafe internal static Dorlania.CYTETEC.Common.Proxy.CRelativeFrequencyLinePlotCheckCommandEventHandlerBase* RelativeFrequencyLinePlotCheckCommandEventHandlerBaseAssign(Dorlania.CYTETEC.Common.Proxy.CRelativeFrequencyLinePlotCheckCommandEventHandlerBase* o, Dorlania.CYTETEC.Common.Proxy.CRelativeFrequencyLinePlotCheckCommandEventHandlerBase* source)
		{
			// Managed proxy first, as in every handler assign in this class.
			global::Module1.ManagedObjectAssign((Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)((byte*)o + 8), (Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)((byte*)source + 8));
			// Function second, through the relative frequency line plot function assign.
			RelativeFrequencyLinePlotCheckCommandFunctionAssign((std.RelativeFrequencyLinePlotCheckCommandHandlerFunction*)((byte*)o + 16), (std.RelativeFrequencyLinePlotCheckCommandHandlerFunction*)((byte*)source + 16));
			return o;
		}
		
		/// <summary>
		/// Copy construction runs the same assignments as
		/// RelativeFrequencyLinePlotCheckCommandEventHandlerAssign and returns o.
		/// </summary>
		unsafe internal static Dorlania.CYTETEC.PrintCreator.Statistics.CRelativeFrequencyLinePlotCheckCommandEventHandler* RelativeFrequencyLinePlotCheckCommandEventHandlerCopyConstruct(Dorlania.CYTETEC.PrintCreator.Statistics.CRelativeFrequencyLinePlotCheckCommandEventHandler* o, Dorlania.CYTETEC.PrintCreator.Statistics.CRelativeFrequencyLinePlotCheckCommandEventHandler* source)
		{
			// Same 8-byte managed proxy step as the Assign variants.
			global::Module1.ManagedObjectAssign((Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)((byte*)o + 8), (Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)((byte*)source + 8));
			// Same 16-byte function step as the Assign variants.
			RelativeFrequencyLinePlotCheckCommandFunctionAssign((std.RelativeFrequencyLinePlotCheckCommandHandlerFunction*)((byte*)o + 16), (std.RelativeFrequencyLinePlotCheckCommandHandlerFunction*)((byte*)source + 16));
			return o;
		}
		
		/// <summary>
		/// The bridge proxy's managed reference starts at byte 0, so the bridge is released as a
		/// plain managed object proxy.
		/// </summary>
		unsafe internal static void RelativeFrequencyLinePlotCheckCommandEventBridgeDestroy(Dorlania.CYTETEC.Common.Proxy.CRelativeFrequencyLinePlotCheckCommandEventBridgeProxy* o)
		{
			global::Module1.ManagedObjectDestroy((Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)o);
		}
		
		/// <summary>
		/// Line plot function teardown goes through its tidy routine, using a base-type pointer at
		/// the same address.
		/// </summary>
		unsafe internal static void RelativeFrequencyLinePlotCheckCommandFunctionDestroy(std.RelativeFrequencyLinePlotCheckCommandHandlerFunction* o)
		{
			RelativeFrequencyLinePlotCheckCommandFunctionTidy((std.RelativeFrequencyLinePlotCheckCommandHandlerFunctionBase*)o);
		}
		
		/// <summary>
		/// The handler proxy is assigned as a whole managed object proxy with no offset.
		/// </summary>
		unsafe internal static Dorlania.CYTETEC.PrintCreator.Statistics.CRelativeFrequencyLinePlotCheckCommandEventHandlerProxy* RelativeFrequencyLinePlotCheckCommandEventHandlerProxyAssign(Dorlania.CYTETEC.PrintCreator.Statistics.CRelativeFrequencyLinePlotCheckCommandEventHandlerProxy* o, Dorlania.CYTETEC.PrintCreator.Statistics.CRelativeFrequencyLinePlotCheckCommandEventHandlerProxy* r)
		{
			global::Module1.ManagedObjectAssign((Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)o, (Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)r);
			return o;
		}
		
		/// <summary>
		/// Releases the line plot handler proxy's managed reference through the shared teardown.
		/// </summary>
		unsafe internal static void RelativeFrequencyLinePlotCheckCommandEventHandlerProxyDestroy(Dorlania.CYTETEC.PrintCreator.Statistics.CRelativeFrequencyLinePlotCheckCommandEventHandlerProxy* o)
		{
			global::Module1.ManagedObjectDestroy((Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)o);
		}
		
		/// <summary>
		/// Box plot event args proxies are assigned like the other args proxies: the whole pointer
		/// becomes a managed object proxy.
		/// </summary>
		unsafe internal static Dorlania.CYTETEC.PrintCreator.Statistics.CBoxPlotCheckCommandEventArgsProxy* BoxPlotCheckCommandEventArgsAssign(Dorlania.CYTETEC.PrintCreator.Statistics.CBoxPlotCheckCommandEventArgsProxy* o, Dorlania.CYTETEC.PrintCreator.Statistics.CBoxPlotCheckCommandEventArgsProxy* r)
		{
			global::Module1.ManagedObjectAssign((Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)o, (Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)r);
			return o;
		}
		
		/// <summary>
		/// Box plot handler teardown goes to the base destroy only, through a pointer cast.
		/// </summary>
		unsafe internal static void BoxPlotCheckCommandEventHandlerDestroy(Dorlania.CYTETEC.PrintCreator.Statistics.CBoxPlotCheckCommandEventHandler* o)
		{
			BoxPlotCheckCommandEventHandlerBaseDestroy((Dorlania.CYTETEC.Common.Proxy.CBoxPlotCheckCommandEventHandlerBase*)o);
		}
		
		/// <summary>
		/// Copies the box plot handler's managed proxy at byte 8 and its function at byte 16, in
		/// that order.
		/// </summary>
		unsafe internal static Dorlania.CYTETEC.PrintCreator.Statistics.CBoxPlotCheckCommandEventHandler* BoxPlotCheckCommandEventHandlerAssign(Dorlania.CYTETEC.PrintCreator.Statistics.CBoxPlotCheckCommandEventHandler* o, Dorlania.CYTETEC.PrintCreator.Statistics.CBoxPlotCheckCommandEventHandler* source)
		{
			// Byte arithmetic on both pointers; they must address the handler's first byte.
			global::Module1.ManagedObjectAssign((Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)((byte*)o + 8), (Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)((byte*)source + 8));
			// Replaces the destination's box plot function with the source's.
			BoxPlotCheckCommandFunctionAssign((std.BoxPlotCheckCommandHandlerFunction*)((byte*)o + 16), (std.BoxPlotCheckCommandHandlerFunction*)((byte*)source + 16));
			return o;
		}
		
		/// <summary>
		/// The base variant uses offsets identical to the derived one, so changing either layout
		/// means changing both.
		/// </summary>
		unsafe internal static Dorlania.CYTETEC.Common.Proxy.CBoxPlotCheckCommandEventHandlerBase* BoxPlotCheckCommandEventHandlerBaseAssign(Dorlania.CYTETEC.Common.Proxy.CBoxPlotCheckCommandEventHandlerBase* o, Dorlania.CYTETEC.Common.Proxy.CBoxPlotCheckCommandEventHandlerBase* source)
		{
			// Managed proxy at 8, as for every handler wrapper here.
			global::Module1.ManagedObjectAssign((Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)((byte*)o + 8), (Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)((byte*)source + 8));
			// Function at 16, assigned through the box plot function routine.
			BoxPlotCheckCommandFunctionAssign((std.BoxPlotCheckCommandHandlerFunction*)((byte*)o + 16), (std.BoxPlotCheckCommandHandlerFunction*)((byte*)source + 16));
			return o;
		}
		
		/// <summary>
		/// Copy construction repeats the two assign steps of BoxPlotCheckCommandEventHandlerAssign.
		/// </summary>
		unsafe internal static Dorlania.CYTETEC.PrintCreator.Statistics.CBoxPlotCheckCommandEventHandler* BoxPlotCheckCommandEventHandlerCopyConstruct(Dorlania.CYTETEC.PrintCreator.Statistics.CBoxPlotCheckCommandEventHandler* o, Dorlania.CYTETEC.PrintCreator.Statistics.CBoxPlotCheckCommandEventHandler* source)
		{
			// Same managed proxy copy as the Assign variants.
			global::Module1.ManagedObjectAssign((Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)((byte*)o + 8), (Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)((byte*)source + 8));
			// Same function copy as the Assign variants.
			BoxPlotCheckCommandFunctionAssign((std.BoxPlotCheckCommandHandlerFunction*)((byte*)o + 16), (std.BoxPlotCheckCommandHandlerFunction*)((byte*)source + 16));
			return o;
		}
		
		/// <summary>
		/// The box plot bridge is released from its first byte as a managed object proxy.
		/// </summary>
		unsafe internal static void BoxPlotCheckCommandEventBridgeDestroy(Dorlania.CYTETEC.Common.Proxy.CBoxPlotCheckCommandEventBridgeProxy* o)
		{
			global::Module1.ManagedObjectDestroy((Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)o);
		}
		
		/// <summary>
		/// Box plot function teardown is a tidy call through the base-type pointer.
		/// </summary>
		unsafe internal static void BoxPlotCheckCommandFunctionDestroy(std.BoxPlotCheckCommandHandlerFunction* o)
		{
			BoxPlotCheckCommandFunctionTidy((std.BoxPlotCheckCommandHandlerFunctionBase*)o);
		}
		
		/// <summary>
		/// The box plot handler proxy is assigned without any offset, since its managed reference
		/// starts at byte 0.
		/// </summary>
		unsafe internal static Dorlania.CYTETEC.PrintCreator.Statistics.CBoxPlotCheckCommandEventHandlerProxy* BoxPlotCheckCommandEventHandlerProxyAssign(Dorlania.CYTETEC.PrintCreator.Statistics.CBoxPlotCheckCommandEventHandlerProxy* o, Dorlania.CYTETEC.PrintCreator.Statistics.CBoxPlotCheckCommandEventHandlerProxy* r)
		{
			global::Module1.ManagedObjectAssign((Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)o, (Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)r);
			return o;
		}
		
		/// <summary>
		/// Shared managed release for the box plot handler proxy.
		/// </summary>
		unsafe internal static void BoxPlotCheckCommandEventHandlerProxyDestroy(Dorlania.CYTETEC.PrintCreator.Statistics.CBoxPlotCheckCommandEventHandlerProxy* o)
		{
			global::Module1.ManagedObjectDestroy((Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)o);
		}
		
		/// <summary>
		/// Scatter plot args proxy assignment, same offset-zero layout as the other args proxies.
		/// </summary>
		unsafe internal static Dorlania.CYTETEC.PrintCreator.Statistics.CScatterPlotCheckCommandEventArgsProxy* ScatterPlotCheckCommandEventArgsAssign(Dorlania.CYTETEC.PrintCreator.Statistics.CScatterPlotCheckCommandEventArgsProxy* o, Dorlania.CYTETEC.PrintCreator.Statistics.CScatterPlotCheckCommandEventArgsProxy* r)
		{
			global::Module1.ManagedObjectAssign((Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)o, (Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)r);
			return o;
		}
		
		/// <summary>
		/// Scatter plot handler teardown forwards to the base destroy via a cast, relying on the
		/// base layout being at the front.
		/// </summary>
		unsafe internal static void ScatterPlotCheckCommandEventHandlerDestroy(Dorlania.CYTETEC.PrintCreator.Statistics.CScatterPlotCheckCommandEventHandler* o)
		{
			ScatterPlotCheckCommandEventHandlerBaseDestroy((Dorlania.CYTETEC.Common.Proxy.CScatterPlotCheckCommandEventHandlerBase*)o);
		}
		
		/// <summary>
		/// Copies the scatter plot handler's managed proxy (byte 8) and then its function (byte
		/// 16).
		/// </summary>
		unsafe internal static Dorlania.CYTETEC.PrintCreator.Statistics.CScatterPlotCheckCommandEventHandler* ScatterPlotCheckCommandEventHandlerAssign(Dorlania.CYTETEC.PrintCreator.Statistics.CScatterPlotCheckCommandEventHandler* o, Dorlania.CYTETEC.PrintCreator.Statistics.CScatterPlotCheckCommandEventHandler* source)
		{
			// Both pointers advance by 8 bytes. Interior pointers would copy the wrong region.
			global::Module1.ManagedObjectAssign((Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)((byte*)o + 8), (Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)((byte*)source + 8));
			// The destination's scatter plot function is replaced by the source's.
			ScatterPlotCheckCommandFunctionAssign((std.ScatterPlotCheckCommandHandlerFunction*)((byte*)o + 16), (std.ScatterPlotCheckCommandHandlerFunction*)((byte*)source + 16));
			return o;
		}
		
		/// <summary>
		/// The base assign matches the derived one step for step, keeping derived and base copies
		/// interchangeable.
		/// </summary>
		unsafe internal static Dorlania.CYTETEC.Common.Proxy.CScatterPlotCheckCommandEventHandlerBase* ScatterPlotCheckCommandEventHandlerBaseAssign(Dorlania.CYTETEC.Common.Proxy.CScatterPlotCheckCommandEventHandlerBase* o, Dorlania.CYTETEC.Common.Proxy.CScatterPlotCheckCommandEventHandlerBase* source)
		{
			// Managed proxy copied at byte 8 of the base layout.
			global::Module1.ManagedObjectAssign((Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)((byte*)o + 8), (Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)((byte*)source + 8));
			// Scatter plot function copied at byte 16 of the base layout.
			ScatterPlotCheckCommandFunctionAssign((std.ScatterPlotCheckCommandHandlerFunction*)((byte*)o + 16), (std.ScatterPlotCheckCommandHandlerFunction*)((byte*)source + 16));
			return o;
		}
		
		/// <summary>
		/// Copy construction uses the same two assign calls as
		/// ScatterPlotCheckCommandEventHandlerAssign and returns o.
		/// </summary>
		unsafe internal static Dorlania.CYTETEC.PrintCreator.Statistics.CScatterPlotCheckCommandEventHandler* ScatterPlotCheckCommandEventHandlerCopyConstruct(Dorlania.CYTETEC.PrintCreator.Statistics.CScatterPlotCheckCommandEventHandler* o, Dorlania.CYTETEC.PrintCreator.Statistics.CScatterPlotCheckCommandEventHandler* source)
		{
			// Same managed proxy step as the Assign variants.
			global::Module1.ManagedObjectAssign((Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)((byte*)o + 8), (Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)((byte*)source + 8));
			// Same function step as the Assign variants.
			ScatterPlotCheckCommandFunctionAssign((std.ScatterPlotCheckCommandHandlerFunction*)((byte*)o + 16), (std.ScatterPlotCheckCommandHandlerFunction*)((byte*)source + 16));
			return o;
		}
		
		/// <summary>
		/// Scatter plot bridge teardown through the shared managed object release.
		/// </summary>
		unsafe internal static void ScatterPlotCheckCommandEventBridgeDestroy(Dorlania.CYTETEC.Common.Proxy.CScatterPlotCheckCommandEventBridgeProxy* o)
		{
			global::Module1.ManagedObjectDestroy((Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)o);
		}
		
		/// <summary>
		/// Scatter plot function teardown through its tidy routine.
		/// </summary>
		unsafe internal static void ScatterPlotCheckCommandFunctionDestroy(std.ScatterPlotCheckCommandHandlerFunction* o)
		{
			ScatterPlotCheckCommandFunctionTidy((std.ScatterPlotCheckCommandHandlerFunctionBase*)o);
		}
		
		/// <summary>
		/// Scatter plot handler proxy assignment with the managed reference at byte 0.
		/// </summary>
		unsafe internal static Dorlania.CYTETEC.PrintCreator.Statistics.CScatterPlotCheckCommandEventHandlerProxy* ScatterPlotCheckCommandEventHandlerProxyAssign(Dorlania.CYTETEC.PrintCreator.Statistics.CScatterPlotCheckCommandEventHandlerProxy* o, Dorlania.CYTETEC.PrintCreator.Statistics.CScatterPlotCheckCommandEventHandlerProxy* r)
		{
			global::Module1.ManagedObjectAssign((Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)o, (Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)r);
			return o;
		}
		
		/// <summary>
		/// Releases the scatter plot handler proxy's managed reference.
		/// </summary>
		unsafe internal static void ScatterPlotCheckCommandEventHandlerProxyDestroy(Dorlania.CYTETEC.PrintCreator.Statistics.CScatterPlotCheckCommandEventHandlerProxy* o)
		{
			global::Module1.ManagedObjectDestroy((Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)o);
		}
		
		/// <summary>
		/// Assigns the box plot main proxy by its managed reference alone. No other field is
		/// copied, so the proxy carries nothing beyond that reference.
		/// </summary>
		unsafe internal static Dorlania.CYTETEC.PrintCreator.Statistics.CBoxPlotMainProxy* BoxPlotMainAssign(Dorlania.CYTETEC.PrintCreator.Statistics.CBoxPlotMainProxy* o, Dorlania.CYTETEC.PrintCreator.Statistics.CBoxPlotMainProxy* r)
		{
			global::Module1.ManagedObjectAssign((Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)o, (Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)r);
			return o;
		}
		
		/// <summary>
		/// Shows the BoxPlotMain dialog with the native window as owner and turns the nullable
		/// result into a number. True gives 1; false or no value gives 2.
		/// </summary>
		unsafe internal static uint BoxPlotMainShowDialog(Dorlania.CYTETEC.PrintCreator.Statistics.CBoxPlotMainProxy* o, HWND__* hwndOwner)
		{
			// Only a result equal to this value maps to 1. Every other outcome falls through to 2.
			bool expected = true;
			// The HWND pointer is wrapped unchanged. A null owner becomes IntPtr.Zero and is
			// passed on as such.
			System.IntPtr owner = new System.IntPtr(hwndOwner);
			// The managed window is fetched from the GC root at ManagedObjectOffset and cast to
			// BoxPlotMain. If the proxy holds another type, the cast throws InvalidCastException
			// before any dialog opens.
			System.Nullable<System.Boolean> result = ((Dorlania.CYTETEC.PrintCreator.Statistics.BoxPlotMain)global::Module1.GetObject((GcRoot*)((byte*)o + global::Module1.ManagedObjectOffset))).ShowDialog(owner);
			// Worked cases: result is null, so HasValue is false and the method returns 2. Result
			// is false, so Value differs from expected and it returns 2. Result is true, so it
			// returns 1.
			if (result.HasValue && result.Value == expected)
			{
				// Reached only for a result that has a value equal to true.
				return 1u;
			}
			// Covers both a false result and a result with no value. The caller cannot tell these
			// two apart.
			return 2u;
		}
		
		/// <summary>
		/// Adds the managed delegate held by the handler proxy to BoxPlotMain.CheckCommand. Each
		/// call adds one more subscription, so calling twice with the same proxy makes the handler
		/// run twice per event.
		/// </summary>
		unsafe internal static void BoxPlotMainAddCheckCommand(Dorlania.CYTETEC.PrintCreator.Statistics.CBoxPlotMainProxy* o, Dorlania.CYTETEC.PrintCreator.Statistics.CBoxPlotCheckCommandEventHandlerProxy* checkCommandEventHandler)
		{
			// The proxy must hold exactly an EventHandler of CheckCommandEventArgs of
			// BoxPlotObjectData. Any other delegate type throws here, before the event is changed.
			System.EventHandler<Dorlania.CYTETEC.PrintCreator.Statistics.CheckCommandEventArgs<Dorlania.CYTETEC.PrintCreator.Statistics.BoxPlotObjectData>> handler = (System.EventHandler<Dorlania.CYTETEC.PrintCreator.Statistics.CheckCommandEventArgs<Dorlania.CYTETEC.PrintCreator.Statistics.BoxPlotObjectData>>)global::Module1.GetObject((GcRoot*)((byte*)checkCommandEventHandler + global::Module1.ManagedObjectOffset));
			((Dorlania.CYTETEC.PrintCreator.Statistics.BoxPlotMain)global::Module1.GetObject((GcRoot*)((byte*)o + global::Module1.ManagedObjectOffset))).CheckCommand += handler;
		}
		
		/// <summary>
		/// Unsubscribes the delegate held by the handler proxy; removal only takes effect when the
		/// proxy yields a delegate equal to the one added, so the same proxy used with BoxPlotMainAddCheckCommand should
		/// be passed here.
		/// </summary>
		unsafe internal static void BoxPlotMainRemoveCheckCommand(Dorlania.CYTETEC.PrintCreator.Statistics.CBoxPlotMainProxy* o, Dorlania.CYTETEC.PrintCreator.Statistics.CBoxPlotCheckCommandEventHandlerProxy* checkCommandEventHandler)
		{
			// The delegate is fetched from the proxy again rather than remembered from the add.
			// The removal then relies on delegate equality with what was added.
			System.EventHandler<Dorlania.CYTETEC.PrintCreator.Statistics.CheckCommandEventArgs<Dorlania.CYTETEC.PrintCreator.Statistics.BoxPlotObjectData>> handler = (System.EventHandler<Dorlania.CYTETEC.PrintCreator.Statistics.CheckCommandEventArgs<Dorlania.CYTETEC.PrintCreator.Statistics.BoxPlotObjectData>>)global::Module1.GetObject((GcRoot*)((byte*)checkCommandEventHandler + global::Module1.ManagedObjectOffset));
			((Dorlania.CYTETEC.PrintCreator.Statistics.BoxPlotMain)global::Module1.GetObject((GcRoot*)((byte*)o + global::Module1.ManagedObjectOffset))).CheckCommand -= handler;
		}
		
		/// <summary>
		/// The tidy routine takes the base pointer directly, so no cast is needed in this
		/// base-level destroy.
		/// </summary>
		unsafe internal static void ScatterPlotCheckCommandFunctionBaseDestroy(std.ScatterPlotCheckCommandHandlerFunctionBase* o)
		{
			ScatterPlotCheckCommandFunctionTidy(o);
		}
		
		/// <summary>
		/// Scatter plot bridge assignment by its managed reference at byte 0.
		/// </summary>
		unsafe internal static Dorlania.CYTETEC.Common.Proxy.CScatterPlotCheckCommandEventBridgeProxy* ScatterPlotCheckCommandEventBridgeAssign(Dorlania.CYTETEC.Common.Proxy.CScatterPlotCheckCommandEventBridgeProxy* o, Dorlania.CYTETEC.Common.Proxy.CScatterPlotCheckCommandEventBridgeProxy* r)
		{
			// Both bridge pointers are retyped as managed object proxies without adjustment.
			global::Module1.ManagedObjectAssign((Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)o, (Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)r);
			return o;
		}
		
		/// <summary>
		/// Forwards sender and args to the native scatter plot function stored in the handler. When
		/// no function is set, the event is silently ignored.
		/// </summary>
		unsafe internal static void ScatterPlotCheckCommandEventHandlerBaseInvoke(Dorlania.CYTETEC.Common.Proxy.CScatterPlotCheckCommandEventHandlerBase* o, Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy* sender, Dorlania.CYTETEC.PrintCreator.Statistics.CScatterPlotCheckCommandEventArgsProxy* args)
		{
			// The function is located 16 bytes into the handler base, the same offset the Assign
			// and SetHandler routines write, so o must be the handler's start address.
			std.ScatterPlotCheckCommandHandlerFunction* handler = (std.ScatterPlotCheckCommandHandlerFunction*)((byte*)o + 16);
			// Checked before every call, so an empty or cleared function is never invoked.
			if (ScatterPlotCheckCommandFunctionIsCallable(handler))
			{
				// sender and args are passed through untouched. Ownership of both stays with the
				// caller.
				ScatterPlotCheckCommandFunctionInvoke((std.ScatterPlotCheckCommandHandlerFunctionBase*)handler, sender, args);
			}
		}
		
		/// <summary>
		/// Replaces the function the handler will call. Later Invoke calls use the new function,
		/// and a function that is not callable turns Invoke into a no-op.
		/// </summary>
		unsafe internal static void ScatterPlotCheckCommandEventHandlerBaseSetHandler(Dorlania.CYTETEC.Common.Proxy.CScatterPlotCheckCommandEventHandlerBase* o, std.ScatterPlotCheckCommandHandlerFunction* eventHandler)
		{
			// Writes into the same 16-byte slot that Invoke reads.
			ScatterPlotCheckCommandFunctionAssign((std.ScatterPlotCheckCommandHandlerFunction*)((byte*)o + 16), eventHandler);
		}
		
		/// <summary>
		/// Box plot function base teardown, forwarding the base pointer straight to tidy.
		/// </summary>
		unsafe internal static void BoxPlotCheckCommandFunctionBaseDestroy(std.BoxPlotCheckCommandHandlerFunctionBase* o)
		{
			BoxPlotCheckCommandFunctionTidy(o);
		}
		
		/// <summary>
		/// Box plot bridge assignment through the shared managed assign at offset zero.
		/// </summary>
		unsafe internal static Dorlania.CYTETEC.Common.Proxy.CBoxPlotCheckCommandEventBridgeProxy* BoxPlotCheckCommandEventBridgeAssign(Dorlania.CYTETEC.Common.Proxy.CBoxPlotCheckCommandEventBridgeProxy* o, Dorlania.CYTETEC.Common.Proxy.CBoxPlotCheckCommandEventBridgeProxy* r)
		{
			global::Module1.ManagedObjectAssign((Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)o, (Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)r);
			return o;
		}
		
		/// <summary>
		/// Calls the stored box plot function with sender and args only if it is callable.
		/// Otherwise nothing happens.
		/// </summary>
		unsafe internal static void BoxPlotCheckCommandEventHandlerBaseInvoke(Dorlania.CYTETEC.Common.Proxy.CBoxPlotCheckCommandEventHandlerBase* o, Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy* sender, Dorlania.CYTETEC.PrintCreator.Statistics.CBoxPlotCheckCommandEventArgsProxy* args)
		{
			// The function slot is at byte 16 of the handler base, matching
			// BoxPlotCheckCommandEventHandlerBaseAssign.
			std.BoxPlotCheckCommandHandlerFunction* handler = (std.BoxPlotCheckCommandHandlerFunction*)((byte*)o + 16);
			// The callability check reads the function object itself; see
			// BoxPlotCheckCommandFunctionIsCallable below.
			if (BoxPlotCheckCommandFunctionIsCallable(handler))
			{
				// The function is retyped to its base for the invoke routine; the address is
				// unchanged.
				BoxPlotCheckCommandFunctionInvoke((std.BoxPlotCheckCommandHandlerFunctionBase*)handler, sender, args);
			}
		}
		
		/// <summary>
		/// Stores eventHandler into the handler's function slot, so the next
		/// BoxPlotCheckCommandEventHandlerBaseInvoke uses it.
		/// </summary>
		unsafe internal static void BoxPlotCheckCommandEventHandlerBaseSetHandler(Dorlania.CYTETEC.Common.Proxy.CBoxPlotCheckCommandEventHandlerBase* o, std.BoxPlotCheckCommandHandlerFunction* eventHandler)
		{
			BoxPlotCheckCommandFunctionAssign((std.BoxPlotCheckCommandHandlerFunction*)((byte*)o + 16), eventHandler);
		}
		
		/// <summary>
		/// Line plot function base teardown, forwarding to tidy with no cast.
		/// </summary>
		unsafe internal static void RelativeFrequencyLinePlotCheckCommandFunctionBaseDestroy(std.RelativeFrequencyLinePlotCheckCommandHandlerFunctionBase* o)
		{
			RelativeFrequencyLinePlotCheckCommandFunctionTidy(o);
		}
		
		/// <summary>
		/// Line plot bridge assignment by managed reference at byte 0.
		/// </summary>
		unsafe internal static Dorlania.CYTETEC.Common.Proxy.CRelativeFrequencyLinePlotCheckCommandEventBridgeProxy* RelativeFrequencyLinePlotCheckCommandEventBridgeAssign(Dorlania.CYTETEC.Common.Proxy.CRelativeFrequencyLinePlotCheckCommandEventBridgeProxy* o, Dorlania.CYTETEC.Common.Proxy.CRelativeFrequencyLinePlotCheckCommandEventBridgeProxy* r)
		{
			global::Module1.ManagedObjectAssign((Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)o, (Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)r);
			return o;
		}
		
		/// <summary>
		/// Invokes the stored line plot function when callable, passing sender and args unchanged.
		/// An unset function makes the event do nothing.
		/// </summary>
		unsafe internal static void RelativeFrequencyLinePlotCheckCommandEventHandlerBaseInvoke(Dorlania.CYTETEC.Common.Proxy.CRelativeFrequencyLinePlotCheckCommandEventHandlerBase* o, Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy* sender, Dorlania.CYTETEC.PrintCreator.Statistics.CRelativeFrequencyLinePlotCheckCommandEventArgsProxy* args)
		{
			// Function slot at byte 16, the offset used by the line plot handler assign routines.
			std.RelativeFrequencyLinePlotCheckCommandHandlerFunction* handler = (std.RelativeFrequencyLinePlotCheckCommandHandlerFunction*)((byte*)o + 16);
			// Guards the call so an empty function is skipped.
			if (RelativeFrequencyLinePlotCheckCommandFunctionIsCallable(handler))
			{
				// Cast to the function base type expected by the invoke routine.
				RelativeFrequencyLinePlotCheckCommandFunctionInvoke((std.RelativeFrequencyLinePlotCheckCommandHandlerFunctionBase*)handler, sender, args);
			}
		}
		
		/// <summary>
		/// Replaces the line plot function in the handler's 16-byte slot.
		/// </summary>
		unsafe internal static void RelativeFrequencyLinePlotCheckCommandEventHandlerBaseSetHandler(Dorlania.CYTETEC.Common.Proxy.CRelativeFrequencyLinePlotCheckCommandEventHandlerBase* o, std.RelativeFrequencyLinePlotCheckCommandHandlerFunction* eventHandler)
		{
			RelativeFrequencyLinePlotCheckCommandFunctionAssign((std.RelativeFrequencyLinePlotCheckCommandHandlerFunction*)((byte*)o + 16), eventHandler);
		}
		
		/// <summary>
		/// Histogram function base teardown through tidy.
		/// </summary>
		unsafe internal static void HistogramCheckCommandFunctionBaseDestroy(std.HistogramCheckCommandHandlerFunctionBase* o)
		{
			HistogramCheckCommandFunctionTidy(o);
		}
		
		/// <summary>
		/// Histogram bridge assignment through the shared managed assign.
		/// </summary>
		unsafe internal static Dorlania.CYTETEC.Common.Proxy.CHistogramCheckCommandEventBridgeProxy* HistogramCheckCommandEventBridgeAssign(Dorlania.CYTETEC.Common.Proxy.CHistogramCheckCommandEventBridgeProxy* o, Dorlania.CYTETEC.Common.Proxy.CHistogramCheckCommandEventBridgeProxy* r)
		{
			global::Module1.ManagedObjectAssign((Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)o, (Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)r);
			return o;
		}
		
		/// <summary>
		/// Runs the stored histogram function only when it is callable, so the event is a no-op
		/// until SetHandler has supplied one.
		/// </summary>
		unsafe internal static void HistogramCheckCommandEventHandlerBaseInvoke(Dorlania.CYTETEC.Common.Proxy.CHistogramCheckCommandEventHandlerBase* o, Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy* sender, Dorlania.CYTETEC.PrintCreator.Statistics.CHistogramCheckCommandEventArgsProxy* args)
		{
			// Reads the function slot at byte 16, the same one
			// HistogramCheckCommandEventHandlerAssign copies.
			std.HistogramCheckCommandHandlerFunction* handler = (std.HistogramCheckCommandHandlerFunction*)((byte*)o + 16);
			// Callability comes from the function object, not from the handler wrapper.
			if (HistogramCheckCommandFunctionIsCallable(handler))
			{
				// sender and args go through unchanged.
				HistogramCheckCommandFunctionInvoke((std.HistogramCheckCommandHandlerFunctionBase*)handler, sender, args);
			}
		}
		
		/// <summary>
		/// Assigns eventHandler into the histogram handler's function slot.
		/// </summary>
		unsafe internal static void HistogramCheckCommandEventHandlerBaseSetHandler(Dorlania.CYTETEC.Common.Proxy.CHistogramCheckCommandEventHandlerBase* o, std.HistogramCheckCommandHandlerFunction* eventHandler)
		{
			HistogramCheckCommandFunctionAssign((std.HistogramCheckCommandHandlerFunction*)((byte*)o + 16), eventHandler);
		}
		
		/// <summary>
		/// Frequency table function base teardown through tidy.
		/// </summary>
		unsafe internal static void FrequencyTableCheckCommandFunctionBaseDestroy(std.FrequencyTableCheckCommandHandlerFunctionBase* o)
		{
			FrequencyTableCheckCommandFunctionTidy(o);
		}
		
		/// <summary>
		/// Frequency table bridge assignment by its managed reference.
		/// </summary>
		unsafe internal static Dorlania.CYTETEC.Common.Proxy.CFrequencyTableCheckCommandEventBridgeProxy* FrequencyTableCheckCommandEventBridgeAssign(Dorlania.CYTETEC.Common.Proxy.CFrequencyTableCheckCommandEventBridgeProxy* o, Dorlania.CYTETEC.Common.Proxy.CFrequencyTableCheckCommandEventBridgeProxy* r)
		{
			global::Module1.ManagedObjectAssign((Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)o, (Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)r);
			return o;
		}
		
		/// <summary>
		/// Calls the stored frequency table function only when callable. Otherwise the event is
		/// dropped without error.
		/// </summary>
		unsafe internal static void FrequencyTableCheckCommandEventHandlerBaseInvoke(Dorlania.CYTETEC.Common.Proxy.CFrequencyTableCheckCommandEventHandlerBase* o, Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy* sender, Dorlania.CYTETEC.PrintCreator.Statistics.CFrequencyTableCheckCommandEventArgsProxy* args)
		{
			// Function slot at byte 16 of the frequency table handler base.
			std.FrequencyTableCheckCommandHandlerFunction* handler = (std.FrequencyTableCheckCommandHandlerFunction*)((byte*)o + 16);
			// Skips the call for a function that is not callable.
			if (FrequencyTableCheckCommandFunctionIsCallable(handler))
			{
				// Forwards sender and args unchanged through the base-typed function pointer.
				FrequencyTableCheckCommandFunctionInvoke((std.FrequencyTableCheckCommandHandlerFunctionBase*)handler, sender, args);
			}
		}
		
		/// <summary>
		/// Installs eventHandler as the function used by later frequency table invokes.
		/// </summary>
		unsafe internal static void FrequencyTableCheckCommandEventHandlerBaseSetHandler(Dorlania.CYTETEC.Common.Proxy.CFrequencyTableCheckCommandEventHandlerBase* o, std.FrequencyTableCheckCommandHandlerFunction* eventHandler)
		{
			FrequencyTableCheckCommandFunctionAssign((std.FrequencyTableCheckCommandHandlerFunction*)((byte*)o + 16), eventHandler);
		}
		
		/// <summary>
		/// Data table function base teardown through tidy.
		/// </summary>
		unsafe internal static void DataTableCheckCommandFunctionBaseDestroy(std.DataTableCheckCommandHandlerFunctionBase* o)
		{
			DataTableCheckCommandFunctionTidy(o);
		}
		
		/// <summary>
		/// Data table bridge assignment via the shared managed assign.
		/// </summary>
		unsafe internal static Dorlania.CYTETEC.Common.Proxy.CDataTableCheckCommandEventBridgeProxy* DataTableCheckCommandEventBridgeAssign(Dorlania.CYTETEC.Common.Proxy.CDataTableCheckCommandEventBridgeProxy* o, Dorlania.CYTETEC.Common.Proxy.CDataTableCheckCommandEventBridgeProxy* r)
		{
			global::Module1.ManagedObjectAssign((Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)o, (Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)r);
			return o;
		}
		
		/// <summary>
		/// Invokes the data table function stored in the handler only when it is callable.
		/// </summary>
		unsafe internal static void DataTableCheckCommandEventHandlerBaseInvoke(Dorlania.CYTETEC.Common.Proxy.CDataTableCheckCommandEventHandlerBase* o, Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy* sender, Dorlania.CYTETEC.PrintCreator.Statistics.CDataTableCheckCommandEventArgsProxy* args)
		{
			// Function slot at byte 16, the same offset used by every handler wrapper in this
			// class.
			std.DataTableCheckCommandHandlerFunction* handler = (std.DataTableCheckCommandHandlerFunction*)((byte*)o + 16);
			// An empty data table function makes the whole call a no-op.
			if (DataTableCheckCommandFunctionIsCallable(handler))
			{
				// Passes sender and args straight through to the data table function.
				DataTableCheckCommandFunctionInvoke((std.DataTableCheckCommandHandlerFunctionBase*)handler, sender, args);
			}
		}
		
		/// <summary>
		/// Replaces the data table function in the handler's slot.
		/// </summary>
		unsafe internal static void DataTableCheckCommandEventHandlerBaseSetHandler(Dorlania.CYTETEC.Common.Proxy.CDataTableCheckCommandEventHandlerBase* o, std.DataTableCheckCommandHandlerFunction* eventHandler)
		{
			DataTableCheckCommandFunctionAssign((std.DataTableCheckCommandHandlerFunction*)((byte*)o + 16), eventHandler);
		}
		
		/// <summary>
		/// Releases the value stored 4 bytes into the object only when it is nonzero, so an empty
		/// slot is skipped and never passed to SharedPtrDecrementReference.
		/// </summary>
		unsafe internal static void SharedPtrReleaseReference(std.StatisticsHandlerPropertyPtr* o)
		{
			// The slot is read as an unsigned 32-bit value starting at byte 4 of the pointer
			// object.
			uint value = *(uint*)((byte*)o + 4);
			if (value != 0u)
			{
				// The stored value itself, not the slot's address, is handed to the decrement.
				global::Module1.SharedPtrDecrementReference(value);
			}
		}
		
		/// <summary>
		/// Load-existing-data function base teardown through tidy.
		/// </summary>
		unsafe internal static void LoadExistingDataFunctionBaseDestroy(std.LoadExistingDataHandlerFunctionBase* o)
		{
			LoadExistingDataFunctionTidy(o);
		}
		
		/// <summary>
		/// Load-existing-data bridge assignment by managed reference at byte 0.
		/// </summary>
		unsafe internal static Dorlania.CYTETEC.Common.Proxy.CLoadExistingDataEventBridgeProxy* LoadExistingDataEventBridgeAssign(Dorlania.CYTETEC.Common.Proxy.CLoadExistingDataEventBridgeProxy* o, Dorlania.CYTETEC.Common.Proxy.CLoadExistingDataEventBridgeProxy* r)
		{
			global::Module1.ManagedObjectAssign((Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)o, (Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)r);
			return o;
		}
		
		/// <summary>
		/// Runs the stored load-existing-data function with sender and args when it is callable.
		/// Otherwise nothing is loaded through this path.
		/// </summary>
		unsafe internal static void LoadExistingDataEventHandlerBaseInvoke(Dorlania.CYTETEC.Common.Proxy.CLoadExistingDataEventHandlerBase* o, Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy* sender, Dorlania.CYTETEC.PrintCreator.Statistics.CLoadExistingDataEventArgsProxy* args)
		{
			// Function slot at byte 16, as for the check-command handlers.
			std.LoadExistingDataHandlerFunction* handler = (std.LoadExistingDataHandlerFunction*)((byte*)o + 16);
			// Uses the per-type check defined later in this class.
			if (LoadExistingDataFunctionIsCallable(handler))
			{
				// sender and args pass through unchanged.
				LoadExistingDataFunctionInvoke((std.LoadExistingDataHandlerFunctionBase*)handler, sender, args);
			}
		}
		
		/// <summary>
		/// Installs eventHandler as the function used by later load-existing-data invokes.
		/// </summary>
		unsafe internal static void LoadExistingDataEventHandlerBaseSetHandler(Dorlania.CYTETEC.Common.Proxy.CLoadExistingDataEventHandlerBase* o, std.LoadExistingDataHandlerFunction* eventHandler)
		{
			LoadExistingDataFunctionAssign((std.LoadExistingDataHandlerFunction*)((byte*)o + 16), eventHandler);
		}
		
		/// <summary>
		/// Two-column calculation function base teardown through tidy.
		/// </summary>
		unsafe internal static void CalcValue2ColsFunctionBaseDestroy(std.CalcValue2ColsHandlerFunctionBase* o)
		{
			CalcValue2ColsFunctionTidy(o);
		}
		
		/// <summary>
		/// Two-column calculation bridge assignment by managed reference.
		/// </summary>
		unsafe internal static Dorlania.CYTETEC.Common.Proxy.CCalcValue2ColsEventBridgeProxy* CalcValue2ColsEventBridgeAssign(Dorlania.CYTETEC.Common.Proxy.CCalcValue2ColsEventBridgeProxy* o, Dorlania.CYTETEC.Common.Proxy.CCalcValue2ColsEventBridgeProxy* r)
		{
			global::Module1.ManagedObjectAssign((Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)o, (Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)r);
			return o;
		}
		
		/// <summary>
		/// Invokes the two-column calculation function when callable, passing sender and args
		/// unchanged.
		/// </summary>
		unsafe internal static void CalcValue2ColsEventHandlerBaseInvoke(Dorlania.CYTETEC.Common.Proxy.CCalcValue2ColsEventHandlerBase* o, Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy* sender, Dorlania.CYTETEC.PrintCreator.Statistics.CCalcValue2ColsEventArgsProxy* args)
		{
			// Function slot at byte 16 of the handler base.
			std.CalcValue2ColsHandlerFunction* handler = (std.CalcValue2ColsHandlerFunction*)((byte*)o + 16);
			// Unlike the check-command and load handlers, this uses the shared IsCallable from
			// global Module1, not a per-type check in this class.
			if (global::Module1.IsCallable(handler))
			{
				// Called only when the shared check succeeds.
				CalcValue2ColsFunctionInvoke((std.CalcValue2ColsHandlerFunctionBase*)handler, sender, args);
			}
		}
		
		/// <summary>
		/// Stores eventHandler in the two-column calculation handler's function slot.
		/// </summary>
		unsafe internal static void CalcValue2ColsEventHandlerBaseSetHandler(Dorlania.CYTETEC.Common.Proxy.CCalcValue2ColsEventHandlerBase* o, std.CalcValue2ColsHandlerFunction* eventHandler)
		{
			CalcValue2ColsFunctionAssign((std.CalcValue2ColsHandlerFunction*)((byte*)o + 16), eventHandler);
		}
		
		/// <summary>
		/// Calculation function base teardown through tidy.
		/// </summary>
		unsafe internal static void CalcValueFunctionBaseDestroy(std.CalcValueHandlerFunctionBase* o)
		{
			CalcValueFunctionTidy(o);
		}
		
		/// <summary>
		/// Calculation bridge assignment by managed reference at byte 0.
		/// </summary>
		unsafe internal static Dorlania.CYTETEC.Common.Proxy.CCalcValueEventBridgeProxy* CalcValueEventBridgeAssign(Dorlania.CYTETEC.Common.Proxy.CCalcValueEventBridgeProxy* o, Dorlania.CYTETEC.Common.Proxy.CCalcValueEventBridgeProxy* r)
		{
			global::Module1.ManagedObjectAssign((Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)o, (Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)r);
			return o;
		}
		
		/// <summary>
		/// Invokes the calculation function when callable. An empty function means the event has no
		/// effect.
		/// </summary>
		unsafe internal static void CalcValueEventHandlerBaseInvoke(Dorlania.CYTETEC.Common.Proxy.CCalcValueEventHandlerBase* o, Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy* sender, Dorlania.CYTETEC.PrintCreator.Statistics.CCalcValueEventArgsProxy* args)
		{
			// Function slot at byte 16, as in the two-column variant.
			std.CalcValueHandlerFunction* handler = (std.CalcValueHandlerFunction*)((byte*)o + 16);
			// Also uses the shared IsCallable from global Module1 rather than a local check.
			if (global::Module1.IsCallable(handler))
			{
				// sender and args are forwarded as given.
				CalcValueFunctionInvoke((std.CalcValueHandlerFunctionBase*)handler, sender, args);
			}
		}
		
		/// <summary>
		/// Installs eventHandler as the calculation function in the 16-byte slot.
		/// </summary>
		unsafe internal static void CalcValueEventHandlerBaseSetHandler(Dorlania.CYTETEC.Common.Proxy.CCalcValueEventHandlerBase* o, std.CalcValueHandlerFunction* eventHandler)
		{
			CalcValueFunctionAssign((std.CalcValueHandlerFunction*)((byte*)o + 16), eventHandler);
		}
		
		/// <summary>
		/// Fetches the managed scatter plot bridge from the GC root in the proxy and calls its
		/// Detach. The cast throws if the root holds another type.
		/// </summary>
		unsafe internal static void ScatterPlotCheckCommandEventBridgeDetach(Dorlania.CYTETEC.Common.Proxy.CScatterPlotCheckCommandEventBridgeProxy* o)
		{
			((Dorlania.CYTETEC.Common.Proxy.ScatterPlotCheckCommandEventBridge)global::Module1.GetObject((GcRoot*)((byte*)o + global::Module1.ManagedObjectOffset))).Detach();
		}
		/// <summary>
		/// U1 marshals the bool as a single byte, 1 for true and 0 for false, for native callers.
		/// </summary>
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
		unsafe internal static bool ScatterPlotCheckCommandFunctionIsCallable(std.ScatterPlotCheckCommandHandlerFunction* o)
		{
			// Callable exactly when the int at byte 36 of the function object is nonzero. For
			// example, 0 gives false, while 1 or any negative value gives true.
			return *(int*)((byte*)o + 36) != 0;
		}
		
		/// <summary>
		/// Detaches the managed box plot bridge found through ManagedObjectOffset.
		/// </summary>
		unsafe internal static void BoxPlotCheckCommandEventBridgeDetach(Dorlania.CYTETEC.Common.Proxy.CBoxPlotCheckCommandEventBridgeProxy* o)
		{
			((Dorlania.CYTETEC.Common.Proxy.BoxPlotCheckCommandEventBridge)global::Module1.GetObject((GcRoot*)((byte*)o + global::Module1.ManagedObjectOffset))).Detach();
		}
		/// <summary>
		/// The bool is returned to native code as one byte.
		/// </summary>
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
		unsafe internal static bool BoxPlotCheckCommandFunctionIsCallable(std.BoxPlotCheckCommandHandlerFunction* o)
		{
			// Same test as the other IsCallable helpers: a nonzero int at byte 36 means callable.
			return *(int*)((byte*)o + 36) != 0;
		}
		
		/// <summary>
		/// Detaches the managed line plot bridge found through ManagedObjectOffset.
		/// </summary>
		unsafe internal static void RelativeFrequencyLinePlotCheckCommandEventBridgeDetach(Dorlania.CYTETEC.Common.Proxy.CRelativeFrequencyLinePlotCheckCommandEventBridgeProxy* o)
		{
			((Dorlania.CYTETEC.Common.Proxy.RelativeFrequencyLinePlotCheckCommandEventBridge)global::Module1.GetObject((GcRoot*)((byte*)o + global::Module1.ManagedObjectOffset))).Detach();
		}
		/// <summary>
		/// One-byte bool marshaling, as for the other IsCallable helpers.
		/// </summary>
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
		unsafe internal static bool RelativeFrequencyLinePlotCheckCommandFunctionIsCallable(std.RelativeFrequencyLinePlotCheckCommandHandlerFunction* o)
		{
			// Nonzero int at byte 36 of the line plot function means callable.
			return *(int*)((byte*)o + 36) != 0;
		}
		
		/// <summary>
		/// Detaches the managed histogram bridge found through ManagedObjectOffset.
		/// </summary>
		unsafe internal static void HistogramCheckCommandEventBridgeDetach(Dorlania.CYTETEC.Common.Proxy.CHistogramCheckCommandEventBridgeProxy* o)
		{
			((Dorlania.CYTETEC.Common.Proxy.HistogramCheckCommandEventBridge)global::Module1.GetObject((GcRoot*)((byte*)o + global::Module1.ManagedObjectOffset))).Detach();
		}
		/// <summary>
		/// One-byte bool marshaling for native callers.
		/// </summary>
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
		unsafe internal static bool HistogramCheckCommandFunctionIsCallable(std.HistogramCheckCommandHandlerFunction* o)
		{
			// The histogram function is callable when its int at byte 36 is nonzero.
			return *(int*)((byte*)o + 36) != 0;
		}
		
		/// <summary>
		/// Detaches the managed frequency table bridge; a different object type at the root throws
		/// on the cast.
		/// </summary>
		unsafe internal static void FrequencyTableCheckCommandEventBridgeDetach(Dorlania.CYTETEC.Common.Proxy.CFrequencyTableCheckCommandEventBridgeProxy* o)
		{
			((Dorlania.CYTETEC.Common.Proxy.FrequencyTableCheckCommandEventBridge)global::Module1.GetObject((GcRoot*)((byte*)o + global::Module1.ManagedObjectOffset))).Detach();
		}
		/// <summary>
		/// One-byte bool marshaling for native callers.
		/// </summary>
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
		unsafe internal static bool FrequencyTableCheckCommandFunctionIsCallable(std.FrequencyTableCheckCommandHandlerFunction* o)
		{
			// The frequency table function is callable when its int at byte 36 is nonzero.
			return *(int*)((byte*)o + 36) != 0;
		}
		
		/// <summary>
		/// Detaches the managed data table bridge found through ManagedObjectOffset.
		/// </summary>
		unsafe internal static void DataTableCheckCommandEventBridgeDetach(Dorlania.CYTETEC.Common.Proxy.CDataTableCheckCommandEventBridgeProxy* o)
		{
			((Dorlania.CYTETEC.Common.Proxy.DataTableCheckCommandEventBridge)global::Module1.GetObject((GcRoot*)((byte*)o + global::Module1.ManagedObjectOffset))).Detach();
		}
		/// <summary>
		/// One-byte bool marshaling for native callers.
		/// </summary>
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
		unsafe internal static bool DataTableCheckCommandFunctionIsCallable(std.DataTableCheckCommandHandlerFunction* o)
		{
			// Same nonzero test at byte 36, applied to the data table function.
			return *(int*)((byte*)o + 36) != 0;
		}
		
		/// <summary>
		/// Detaches the managed load-existing-data bridge found through ManagedObjectOffset.
		/// </summary>
		unsafe internal static void LoadExistingDataEventBridgeDetach(Dorlania.CYTETEC.Common.Proxy.CLoadExistingDataEventBridgeProxy* o)
		{
			((Dorlania.CYTETEC.Common.Proxy.LoadExistingDataEventBridge)global::Module1.GetObject((GcRoot*)((byte*)o + global::Module1.ManagedObjectOffset))).Detach();
		}
		/// <summary>
		/// One-byte bool marshaling for native callers.
		/// </summary>
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
		unsafe internal static bool LoadExistingDataFunctionIsCallable(std.LoadExistingDataHandlerFunction* o)
		{
			// The load-existing-data function is callable when its int at byte 36 is nonzero.
			return *(int*)((byte*)o + 36) != 0;
		}
		
		/// <summary>
		/// Detaches the managed two-column calculation bridge; the cast requires a
		/// CalcValue2ColsEventBridge at the root.
		/// </summary>
		unsafe internal static void CalcValue2ColsEventBridgeDetach(Dorlania.CYTETEC.Common.Proxy.CCalcValue2ColsEventBridgeProxy* o)
		{
			((Dorlania.CYTETEC.Common.Proxy.CalcValue2ColsEventBridge)global::Module1.GetObject((GcRoot*)((byte*)o + global::Module1.ManagedObjectOffset))).Detach();
		}
	}
}
