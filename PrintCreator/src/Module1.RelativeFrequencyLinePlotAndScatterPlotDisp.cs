/*
 * Lets native C++ code reach managed chart-setting objects through proxy pointers: the display
 * settings of a relative-frequency line plot, the module that builds its layout and shows its
 * dialog, and the display settings of a scatter plot. Each entry point turns its proxy into the
 * managed object with a TargetOf overload, then reads or writes one property or forwards one call.
 * The class keeps no state of its own besides constants, and it resolves the object again on every
 * call. Every call therefore relies on the proxy's slot already holding the right managed object.
 * Separate Destroy overloads release the native shared-pointer members of the layout module's
 * property holders.
 */
using System;
using Dorlania.CYTETEC.Common.Proxy;
using Dorlania.CYTETEC.PrintCreator.Statistics;

internal unsafe partial class Module1
{
    /// <summary>
    /// プロキシ内で管理オブジェクトを保持する位置
    /// </summary>
    internal const int ManagedObjectOffset = 4;

    /// <summary>
    /// ネイティブ文字列内でバッファを保持する位置
    /// </summary>
    private const int NativeBufferOffset = 4;

    /// <summary>
    /// ダイアログの結果 : OKボタン押下による終了
    /// </summary>
    private const uint ExecDialogOk = 1u;

    /// <summary>
    /// ダイアログの結果 : Cancelボタン押下による終了
    /// </summary>
    private const uint ExecDialogCancel = 2u;

    /// <summary>
    /// Resolves a display-settings proxy. C# overload resolution picks the TargetOf overload from
    /// the pointer type of the argument, so each property helper below gets the matching managed
    /// type without naming it.
    /// </summary>
    private static RelativeFrequencyLinePlotDisp TargetOf( CRelativeFrequencyLinePlotDispProxy* proxy )
    {
        // Every proxy keeps the handle to its managed object at ManagedObjectOffset bytes from its
        // start; GetObject turns that slot back into the object, and the cast throws
        // InvalidCastException if the slot holds another type. All TargetOf overloads share this
        // layout, so changing the offset affects every proxy kind at once.
        return (RelativeFrequencyLinePlotDisp)GetObject( (GcRoot*)((byte*)proxy + ManagedObjectOffset) );
    }

    /// <summary>
    /// Resolves the layout-module proxy that ExecDialog, AddCheckCommand and RemoveCheckCommand act
    /// on, using the same offset and cast as the other overloads.
    /// </summary>
    private static RelativeFrequencyLinePlotMain TargetOf( CRelativeFrequencyLinePlotMainProxy* proxy )
    {
        return (RelativeFrequencyLinePlotMain)GetObject( (GcRoot*)((byte*)proxy + ManagedObjectOffset) );
    }

    /// <summary>
    /// Here the slot holds a delegate rather than a settings object, so native code can pass an
    /// event handler around as a proxy and register it through AddCheckCommand.
    /// </summary>
    private static EventHandler<CheckCommandEventArgs<RelativeFrequencyLinePlotObjectData>> TargetOf( CRelativeFrequencyLinePlotCheckCommandEventHandlerProxy* proxy )
    {
        return (EventHandler<CheckCommandEventArgs<RelativeFrequencyLinePlotObjectData>>)GetObject( (GcRoot*)((byte*)proxy + ManagedObjectOffset) );
    }

    /// <summary>
    /// Resolves a scatter-plot proxy. The scatter getters and setters at the end of the class
    /// depend on this overload.
    /// </summary>
    private static ScatterPlotDisp TargetOf( CScatterPlotDispProxy* proxy )
    {
        return (ScatterPlotDisp)GetObject( (GcRoot*)((byte*)proxy + ManagedObjectOffset) );
    }

    // 相対頻度折れ線グラフ表示設定

    internal static void SetAxisColor( CRelativeFrequencyLinePlotDispProxy* o, short axisColor )
    {
        // Each setter passes the native value straight to the managed property, with no range
        // check or conversion in this method. Any validation happens only in the target property.
        TargetOf( o ).AxisColor = axisColor;
    }

    internal static int GetAxisTopStyle( CRelativeFrequencyLinePlotDispProxy* o )
    {
        // Each getter reads the property at the moment of the call, and no value is cached here.
        // Two reads can therefore differ if managed code changes the object in between.
        return TargetOf( o ).AxisTopStyle;
    }

    internal static void SetAxisTopStyle( CRelativeFrequencyLinePlotDispProxy* o, int axisTopStyle )
    {
        TargetOf( o ).AxisTopStyle = axisTopStyle;
    }

    internal static bool GetFlgAxisUnitDisplay( CRelativeFrequencyLinePlotDispProxy* o )
    {
        return TargetOf( o ).FlgAxisUnitDisplay;
    }

    internal static void SetFlgAxisUnitDisplay( CRelativeFrequencyLinePlotDispProxy* o, bool flgAxisUnitDisplay )
    {
        TargetOf( o ).FlgAxisUnitDisplay = flgAxisUnitDisplay;
    }

    internal static bool GetFlgFrequencyAxisDisplay( CRelativeFrequencyLinePlotDispProxy* o )
    {
        return TargetOf( o ).FlgFrequencyAxisDisplay;
    }

    internal static void SetFlgFrequencyAxisDisplay( CRelativeFrequencyLinePlotDispProxy* o, bool flgFrequencyAxisDisplay )
    {
        TargetOf( o ).FlgFrequencyAxisDisplay = flgFrequencyAxisDisplay;
    }

    internal static bool GetFlgFrequencyAxisScaleDisplay( CRelativeFrequencyLinePlotDispProxy* o )
    {
        return TargetOf( o ).FlgFrequencyAxisScaleDisplay;
    }

    internal static void SetFlgFrequencyAxisScaleDisplay( CRelativeFrequencyLinePlotDispProxy* o, bool flgFrequencyAxisScaleDisplay )
    {
        TargetOf( o ).FlgFrequencyAxisScaleDisplay = flgFrequencyAxisScaleDisplay;
    }

    internal static double GetFrequencyAxisScaleInterval( CRelativeFrequencyLinePlotDispProxy* o )
    {
        // The scale interval is a double, but the label interval read by
        // GetFrequencyAxisScaleValInterval is an int. The native declarations must keep the same
        // widths, or the value is read or written through the wrong type.
        return TargetOf( o ).FrequencyAxisScaleInterval;
    }

    internal static void SetFrequencyAxisScaleInterval( CRelativeFrequencyLinePlotDispProxy* o, double frequencyAxisScaleInterval )
    {
        TargetOf( o ).FrequencyAxisScaleInterval = frequencyAxisScaleInterval;
    }

    internal static bool GetFlgFrequencyAxisScaleValDisplay( CRelativeFrequencyLinePlotDispProxy* o )
    {
        return TargetOf( o ).FlgFrequencyAxisScaleValDisplay;
    }

    internal static void SetFlgFrequencyAxisScaleValDisplay( CRelativeFrequencyLinePlotDispProxy* o, bool flgFrequencyAxisScaleValDisplay )
    {
        TargetOf( o ).FlgFrequencyAxisScaleValDisplay = flgFrequencyAxisScaleValDisplay;
    }

    internal static int GetFrequencyAxisScaleValInterval( CRelativeFrequencyLinePlotDispProxy* o )
    {
        return TargetOf( o ).FrequencyAxisScaleValInterval;
    }

    internal static void SetFrequencyAxisScaleValInterval( CRelativeFrequencyLinePlotDispProxy* o, int frequencyAxisScaleValInterval )
    {
        TargetOf( o ).FrequencyAxisScaleValInterval = frequencyAxisScaleValInterval;
    }

    internal static bool GetFlgFrequencyAxisRangeAutoCalc( CRelativeFrequencyLinePlotDispProxy* o )
    {
        return TargetOf( o ).FlgFrequencyAxisRangeAutoCalc;
    }

    internal static void SetFlgFrequencyAxisRangeAutoCalc( CRelativeFrequencyLinePlotDispProxy* o, bool flgFrequencyAxisRangeAutoCalc )
    {
        TargetOf( o ).FlgFrequencyAxisRangeAutoCalc = flgFrequencyAxisRangeAutoCalc;
    }

    internal static int GetFrequencyAxisUpperSpace( CRelativeFrequencyLinePlotDispProxy* o )
    {
        // The upper space is an int. Like every other getter here, it returns whatever value the
        // managed object currently holds.
        return TargetOf( o ).FrequencyAxisUpperSpace;
    }

    internal static void SetFrequencyAxisUpperSpace( CRelativeFrequencyLinePlotDispProxy* o, int frequencyAxisUpperSpace )
    {
        TargetOf( o ).FrequencyAxisUpperSpace = frequencyAxisUpperSpace;
    }

    internal static int GetFrequencyFractionalDigit( CRelativeFrequencyLinePlotDispProxy* o )
    {
        return TargetOf( o ).FrequencyFractionalDigit;
    }

    internal static void SetFrequencyFractionalDigit( CRelativeFrequencyLinePlotDispProxy* o, int frequencyFractionalDigit )
    {
        TargetOf( o ).FrequencyFractionalDigit = frequencyFractionalDigit;
    }

    internal static bool GetFlgClassAxisDisplay( CRelativeFrequencyLinePlotDispProxy* o )
    {
        return TargetOf( o ).FlgClassAxisDisplay;
    }

    internal static void SetFlgClassAxisDisplay( CRelativeFrequencyLinePlotDispProxy* o, bool flgClassAxisDisplay )
    {
        TargetOf( o ).FlgClassAxisDisplay = flgClassAxisDisplay;
    }

    internal static bool GetFlgClassValueDisplay( CRelativeFrequencyLinePlotDispProxy* o )
    {
        return TargetOf( o ).FlgClassValueDisplay;
    }

    internal static void SetFlgClassValueDisplay( CRelativeFrequencyLinePlotDispProxy* o, bool flgClassValueDisplay )
    {
        TargetOf( o ).FlgClassValueDisplay = flgClassValueDisplay;
    }

    internal static bool GetFlgClassAxisScaleDisplay( CRelativeFrequencyLinePlotDispProxy* o )
    {
        return TargetOf( o ).FlgClassAxisScaleDisplay;
    }

    internal static void SetFlgClassAxisScaleDisplay( CRelativeFrequencyLinePlotDispProxy* o, bool flgClassAxisScaleDisplay )
    {
        TargetOf( o ).FlgClassAxisScaleDisplay = flgClassAxisScaleDisplay;
    }

    internal static bool GetFlgClassAxisScaleValDisplay( CRelativeFrequencyLinePlotDispProxy* o )
    {
        return TargetOf( o ).FlgClassAxisScaleValDisplay;
    }

    internal static void SetFlgClassAxisScaleValDisplay( CRelativeFrequencyLinePlotDispProxy* o, bool flgClassAxisScaleValDisplay )
    {
        TargetOf( o ).FlgClassAxisScaleValDisplay = flgClassAxisScaleValDisplay;
    }

    internal static int GetClassAxisScaleValInterval( CRelativeFrequencyLinePlotDispProxy* o )
    {
        return TargetOf( o ).ClassAxisScaleValInterval;
    }

    internal static void SetClassAxisScaleValInterval( CRelativeFrequencyLinePlotDispProxy* o, int classAxisScaleValInterval )
    {
        TargetOf( o ).ClassAxisScaleValInterval = classAxisScaleValInterval;
    }

    internal static void SetClassAxisUnit( CRelativeFrequencyLinePlotDispProxy* o, ATL.CStringT* classAxisUnit )
    {
        // Converts the ATL string by passing both its character pointer and the length taken from
        // CStringGetLength, cast to UInt32. The managed copy is built before TargetOf runs, so the
        // native string only needs to stay valid for the duration of this call.
        String result = AnsiToString( CStringGetString( (ATL.CSimpleStringT*)classAxisUnit ), (UInt32)CStringGetLength( (ATL.CSimpleStringT*)classAxisUnit ) );
        // Stores the converted managed String. Later changes to the native CString do not reach
        // the property.
        TargetOf( o ).ClassAxisUnit = result;
    }

    internal static bool GetFlgClassAxisRangeAutoCalc( CRelativeFrequencyLinePlotDispProxy* o )
    {
        return TargetOf( o ).FlgClassAxisRangeAutoCalc;
    }

    internal static void SetFlgClassAxisRangeAutoCalc( CRelativeFrequencyLinePlotDispProxy* o, bool flgClassAxisRangeAutoCalc )
    {
        TargetOf( o ).FlgClassAxisRangeAutoCalc = flgClassAxisRangeAutoCalc;
    }

    internal static int GetClassAxisLowerSpace( CRelativeFrequencyLinePlotDispProxy* o )
    {
        return TargetOf( o ).ClassAxisLowerSpace;
    }

    internal static void SetClassAxisLowerSpace( CRelativeFrequencyLinePlotDispProxy* o, int classAxisLowerSpace )
    {
        TargetOf( o ).ClassAxisLowerSpace = classAxisLowerSpace;
    }

    internal static int GetClassAxisUpperSpace( CRelativeFrequencyLinePlotDispProxy* o )
    {
        return TargetOf( o ).ClassAxisUpperSpace;
    }

    internal static void SetClassAxisUpperSpace( CRelativeFrequencyLinePlotDispProxy* o, int classAxisUpperSpace )
    {
        TargetOf( o ).ClassAxisUpperSpace = classAxisUpperSpace;
    }

    internal static int GetClassFractionalDigit( CRelativeFrequencyLinePlotDispProxy* o )
    {
        return TargetOf( o ).ClassFractionalDigit;
    }

    internal static void SetClassFractionalDigit( CRelativeFrequencyLinePlotDispProxy* o, int classFractionalDigit )
    {
        TargetOf( o ).ClassFractionalDigit = classFractionalDigit;
    }

    internal static bool GetFlgFrameDisplay( CRelativeFrequencyLinePlotDispProxy* o )
    {
        return TargetOf( o ).FlgFrameDisplay;
    }

    internal static void SetFlgFrameDisplay( CRelativeFrequencyLinePlotDispProxy* o, bool flgFrameDisplay )
    {
        TargetOf( o ).FlgFrameDisplay = flgFrameDisplay;
    }

    internal static short GetFrameColor( CRelativeFrequencyLinePlotDispProxy* o )
    {
        // Colours cross the boundary as short, here and for AxisColor and the scatter mark, grid
        // and axis colours, so both sides must agree on that 16-bit width.
        return TargetOf( o ).FrameColor;
    }

    internal static void SetFrameColor( CRelativeFrequencyLinePlotDispProxy* o, short frameColor )
    {
        TargetOf( o ).FrameColor = frameColor;
    }

    // 相対頻度折れ線グラフレイアウト作成モジュール

    /// <summary>
    /// 相対頻度折れ線グラフレイアウト作成モジュールプロキシをコピーする。
    /// </summary>
    /// <param name="o">コピー先</param>
    /// <param name="r">コピー元</param>
    /// <returns>コピー先</returns>
    internal static CRelativeFrequencyLinePlotMainProxy* Assign( CRelativeFrequencyLinePlotMainProxy* o, CRelativeFrequencyLinePlotMainProxy* r )
    {
        // Copies through the shared base-proxy routine by casting both pointers to
        // CManagedObjectProxy*. This works only while the main proxy keeps the base proxy's
        // layout.
        ManagedObjectAssign( (CManagedObjectProxy*)o, (CManagedObjectProxy*)r );
        // Returns the destination pointer, the same value a C++ assignment expression yields, so
        // native callers can chain or test the result.
        return o;
    }

    /// <summary>
    /// ダイアログ表示処理を行う
    /// </summary>
    /// <param name="o">相対頻度折れ線グラフレイアウト作成モジュールプロキシ</param>
    /// <param name="hwndOwner">親windowのHWND</param>
    /// <returns>
    /// ダイアログの結果
    /// 1 : OKボタン押下による終了
    /// 2 : Cancelボタン押下による終了
    ///</returns>
    internal static uint ExecDialog( CRelativeFrequencyLinePlotMainProxy* o, HWND__* hwndOwner )
    {
        // Only a true result from ShowDialog counts as OK.
        const bool flgOK = true;

        // Wraps the raw native window handle in an IntPtr so it can be passed to the managed
        // ShowDialog as the owner window.
        IntPtr hWndOwner = new IntPtr( hwndOwner );

        // ShowDialog returns a nullable bool, so three outcomes are possible: true, false or null.
        bool? flg = TargetOf( o ).ShowDialog( hWndOwner );
        // Both false and null fall through to Cancel. For example, true returns ExecDialogOk (1),
        // while false or a null result returns ExecDialogCancel (2), so native callers only ever
        // see these two values.
        if( flg.HasValue == true && flg.Value == flgOK )
        {
            return ExecDialogOk;
        }
        else
        {
            return ExecDialogCancel;
        }
    }

    /// <summary>
    /// CheckCommandイベントを登録する。
    /// </summary>
    /// <param name="o">相対頻度折れ線グラフレイアウト作成モジュールプロキシ</param>
    /// <param name="checkCommandEventHandler">登録するイベント</param>
    internal static void AddCheckCommand( CRelativeFrequencyLinePlotMainProxy* o, CRelativeFrequencyLinePlotCheckCommandEventHandlerProxy* checkCommandEventHandler )
    {
        // Resolves the delegate before touching the module, so a bad handler proxy fails with
        // InvalidCastException before any subscription is made.
        EventHandler<CheckCommandEventArgs<RelativeFrequencyLinePlotObjectData>> handler = TargetOf( checkCommandEventHandler );
        // Standard C# event addition applies. Adding the same handler twice registers it twice,
        // and it is then invoked twice per CheckCommand raise until it is removed twice.
        TargetOf( o ).CheckCommand += handler;
    }

    /// <summary>
    /// CheckCommandイベントを削除する。
    /// </summary>
    /// <param name="o">相対頻度折れ線グラフレイアウト作成モジュールプロキシ</param>
    /// <param name="checkCommandEventHandler">削除するイベント</param>
    internal static void RemoveCheckCommand( CRelativeFrequencyLinePlotMainProxy* o, CRelativeFrequencyLinePlotCheckCommandEventHandlerProxy* checkCommandEventHandler )
    {
        // Removal finds the handler by delegate equality. The delegate read back from the same
        // proxy therefore matches the one that AddCheckCommand registered.
        EventHandler<CheckCommandEventArgs<RelativeFrequencyLinePlotObjectData>> handler = TargetOf( checkCommandEventHandler );
        // Standard event removal takes off the last matching registration. If the handler was
        // never added, nothing changes and no exception is thrown.
        TargetOf( o ).CheckCommand -= handler;
    }

    // ネイティブオブジェクトの破棄

    internal static void Destroy( std.RelativeFrequencyLinePlotMainPropertyPtr1* o )
    {
        // Reads the 32-bit value stored NativeBufferOffset (4) bytes into the object. Zero means
        // there is no native reference to release.
        uint nativeMem = (uint)(*(int*)((byte*)o + NativeBufferOffset));
        if( nativeMem != 0 )
        {
            // The pointer is passed to SharedPtrDecrementReference as a uint, so this path assumes 32-bit native
            // addresses; on a 64-bit layout the offset and width read here would not match the
            // object.
            SharedPtrDecrementReference( nativeMem );
        }
    }

    /// <summary>
    /// Does the same as the PropertyPtr1 overload: it reads the value at offset 4 and skips the
    /// release call when it is zero.
    /// </summary>
    internal static void Destroy( std.RelativeFrequencyLinePlotMainPropertyPtr2* o )
    {
        // Because the field is read as int and cast to uint, the bit pattern passes through
        // unchanged, even when the top bit is set.
        uint nativeMem = (uint)(*(int*)((byte*)o + NativeBufferOffset));
        if( nativeMem != 0 )
        {
            // Called at most once per Destroy. Calling Destroy twice on the same object would pass
            // the same value twice, because the field is not cleared here.
            SharedPtrDecrementReference( nativeMem );
        }
    }

    /// <summary>
    /// Does nothing, so destroying this kind of object releases no native memory through this
    /// class.
    /// </summary>
    internal static void Destroy( std.RelativeFrequencyLinePlotMainTrivial1* o )
    {
    }

    /// <summary>
    /// Also does nothing, like the Trivial1 overload.
    /// </summary>
    internal static void Destroy( std.RelativeFrequencyLinePlotMainTrivial2* o )
    {
    }

    // 散布図表示設定

    internal static bool GetFlgMarkDisplay( CScatterPlotDispProxy* o )
    {
        // From here on, every helper takes a CScatterPlotDispProxy*. Overload resolution therefore
        // sends it to the scatter TargetOf, even where the method name matches a line-plot helper
        // such as SetAxisColor or GetAxisTopStyle.
        return TargetOf( o ).FlgMarkDisplay;
    }

    internal static void SetFlgMarkDisplay( CScatterPlotDispProxy* o, bool flgMarkDisplay )
    {
        TargetOf( o ).FlgMarkDisplay = flgMarkDisplay;
    }

    internal static int GetMarkType( CScatterPlotDispProxy* o )
    {
        return TargetOf( o ).MarkType;
    }

    internal static void SetMarkType( CScatterPlotDispProxy* o, int markType )
    {
        // Mark type is an int passed through unchanged. This method does not check which values
        // the target property accepts.
        TargetOf( o ).MarkType = markType;
    }

    internal static short GetMarkColor( CScatterPlotDispProxy* o )
    {
        return TargetOf( o ).MarkColor;
    }

    internal static void SetMarkColor( CScatterPlotDispProxy* o, short markColor )
    {
        TargetOf( o ).MarkColor = markColor;
    }

    internal static int GetMarkSize( CScatterPlotDispProxy* o )
    {
        return TargetOf( o ).MarkSize;
    }

    internal static void SetMarkSize( CScatterPlotDispProxy* o, int markSize )
    {
        // Mark size is also an int passed straight through, with no range check here.
        TargetOf( o ).MarkSize = markSize;
    }

    internal static bool GetFlgVerticalGridDisplay( CScatterPlotDispProxy* o )
    {
        return TargetOf( o ).FlgVerticalGridDisplay;
    }

    internal static void SetFlgVerticalGridDisplay( CScatterPlotDispProxy* o, bool flgVerticalGridDisplay )
    {
        TargetOf( o ).FlgVerticalGridDisplay = flgVerticalGridDisplay;
    }

    internal static bool GetFlgHorizontalGridDisplay( CScatterPlotDispProxy* o )
    {
        return TargetOf( o ).FlgHorizontalGridDisplay;
    }

    internal static void SetFlgHorizontalGridDisplay( CScatterPlotDispProxy* o, bool flgHorizontalGridDisplay )
    {
        TargetOf( o ).FlgHorizontalGridDisplay = flgHorizontalGridDisplay;
    }

    internal static int GetGridLineStyle( CScatterPlotDispProxy* o )
    {
        return TargetOf( o ).GridLineStyle;
    }

    internal static void SetGridLineStyle( CScatterPlotDispProxy* o, int gridLineStyle )
    {
        // Grid line style follows the same pattern as the other int settings: the value goes to
        // the property without any mapping.
        TargetOf( o ).GridLineStyle = gridLineStyle;
    }

    internal static short GetGridLineColor( CScatterPlotDispProxy* o )
    {
        return TargetOf( o ).GridLineColor;
    }

    internal static void SetGridLineColor( CScatterPlotDispProxy* o, short gridLineColor )
    {
        TargetOf( o ).GridLineColor = gridLineColor;
    }

    internal static bool GetFlgAxisDisplay( CScatterPlotDispProxy* o )
    {
        return TargetOf( o ).FlgAxisDisplay;
    }

    internal static void SetFlgAxisDisplay( CScatterPlotDispProxy* o, bool flgAxisDisplay )
    {
        TargetOf( o ).FlgAxisDisplay = flgAxisDisplay;
    }

    internal static bool GetFlgAxisScaleDisplay( CScatterPlotDispProxy* o )
    {
        return TargetOf( o ).FlgAxisScaleDisplay;
    }

    internal static void SetFlgAxisScaleDisplay( CScatterPlotDispProxy* o, bool flgAxisScaleDisplay )
    {
        TargetOf( o ).FlgAxisScaleDisplay = flgAxisScaleDisplay;
    }

    internal static bool GetFlgAxisScaleValDisplay( CScatterPlotDispProxy* o )
    {
        return TargetOf( o ).FlgAxisScaleValDisplay;
    }

    internal static void SetFlgAxisScaleValDisplay( CScatterPlotDispProxy* o, bool flgAxisScaleValDisplay )
    {
        TargetOf( o ).FlgAxisScaleValDisplay = flgAxisScaleValDisplay;
    }

    internal static short GetAxisColor( CScatterPlotDispProxy* o )
    {
        return TargetOf( o ).AxisColor;
    }

    internal static void SetAxisColor( CScatterPlotDispProxy* o, short axisColor )
    {
        // Shares its name and parameters with the line-plot SetAxisColor except for the proxy
        // type. Passing the wrong proxy kind makes the cast in TargetOf throw instead of setting
        // the wrong object.
        TargetOf( o ).AxisColor = axisColor;
    }

    internal static int GetAxisTopStyle( CScatterPlotDispProxy* o )
    {
        return TargetOf( o ).AxisTopStyle;
    }

    internal static void SetAxisTopStyle( CScatterPlotDispProxy* o, int axisTopStyle )
    {
        TargetOf( o ).AxisTopStyle = axisTopStyle;
    }

    internal static int GetAxisNameDisplayMode( CScatterPlotDispProxy* o )
    {
        // The display mode is an int read as the property currently holds it, with no mapping on
        // this side.
        return TargetOf( o ).AxisNameDisplayMode;
    }

    internal static void SetAxisNameDisplayMode( CScatterPlotDispProxy* o, int axisNameDisplayMode )
    {
        TargetOf( o ).AxisNameDisplayMode = axisNameDisplayMode;
    }

    internal static double GetVerticalAxisScaleInterval( CScatterPlotDispProxy* o )
    {
        // Returns a double, like the line plot's frequency-axis scale interval, so the native
        // caller must declare it as double.
        return TargetOf( o ).VerticalAxisScaleInterval;
    }
}
