/*
 * Forwards calls from native C++ proxy objects to managed objects and to static settings. Each
 * proxy method finds a GcRoot at ManagedObjectOffset inside the proxy and resolves it with
 * GetObject. It casts the result to FrequencyTableDisp, FrequencyTableMain, HistogramDisp or a
 * CheckCommand handler, then reads or writes one property, shows a dialog or changes an event
 * subscription. Values are converted at the boundary: enums as int, bools as one byte or as int
 * 0/1, arrays as pointer plus length, and CStrings as an ANSI buffer plus length. The remaining
 * methods expose flags on Search.GlobalMethod and Common.GlobalMethod, and act as MFC destruction
 * and diagnostic hooks.
 */
using System;
using System.Runtime.InteropServices;
using Dorlania.CYTETEC.PrintCreator.Statistics;
using FrequencyTableCheckCommandHandler = System.EventHandler<Dorlania.CYTETEC.PrintCreator.Statistics.CheckCommandEventArgs<Dorlania.CYTETEC.PrintCreator.Statistics.FrequencyTableObjectData>>;

/// <summary>
/// ネイティブプロキシから管理オブジェクトへの中継関数。
/// </summary>
internal partial class Module1
{
    /// <summary>
    /// Every wrapper in this class reads the managed object from the field 4 bytes into the native
    /// proxy and resolves it with GetObject; the cast to the concrete type throws InvalidCastException if
    /// the proxy wraps a different type.
    /// </summary>
    internal static unsafe void FrequencyTableDispSetCumulativeRelativeFrequencyColor(CFrequencyTableDispProxy* o, short* cumulativeRelativeFrequencyColor, int length)
    {
        ((FrequencyTableDisp)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset))).CumulativeRelativeFrequencyColor = CalcValuePtr(cumulativeRelativeFrequencyColor, length);
    }

    /// <summary>
    /// Returns DispGroup as its integer enum value, so the native side must use the same numbering
    /// as FrequencyTableDisp.DispGroupType.
    /// </summary>
    internal static unsafe int FrequencyTableDispGetDispGroup(CFrequencyTableDispProxy* o)
    {
        return (int)((FrequencyTableDisp)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset))).DispGroup;
    }

    /// <summary>
    /// The int is cast straight to DispGroupType; C# accepts any int in such a cast, so a value
    /// with no named member is stored as-is rather than rejected here.
    /// </summary>
    internal static unsafe void FrequencyTableDispSetDispGroup(CFrequencyTableDispProxy* o, int dispGroup)
    {
        ((FrequencyTableDisp)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset))).DispGroup = (FrequencyTableDisp.DispGroupType)dispGroup;
    }

    /// <summary>
    /// U1 marshals the result as a single byte, matching a native one-byte bool rather than a
    /// four-byte BOOL; every bool getter and bool parameter in this class uses the same convention.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool FrequencyTableDispGetFlgMergeColumns(CFrequencyTableDispProxy* o)
    {
        return ((FrequencyTableDisp)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset))).FlgMergeColumns;
    }

    internal static unsafe void FrequencyTableDispSetFlgMergeColumns(CFrequencyTableDispProxy* o, [MarshalAs(UnmanagedType.U1)] bool flgMergeColumns)
    {
        ((FrequencyTableDisp)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset))).FlgMergeColumns = flgMergeColumns;
    }

    /// <summary>
    /// Builds a new ColumnType array element by element from the native ints; for example, {2, 0,
    /// 1} with length 3 becomes the ColumnType values 2, 0 and 1 in that order.
    /// </summary>
    internal static unsafe void FrequencyTableDispSetColumnOrder(CFrequencyTableDispProxy* o, int* columnOrder, int length)
    {
        // A null pointer skips the whole assignment, so the current ColumnOrder is kept;
        // ToBoolArray below instead turns a null pointer into an all-false array.
        if (columnOrder != null)
        {
            // A negative length throws OverflowException here, and length must not exceed the
            // native buffer, since the loop reads exactly length elements.
            FrequencyTableDisp.ColumnType[] order = new FrequencyTableDisp.ColumnType[length];
            for (int i = 0; i < length; i++)
            {
                order[i] = (FrequencyTableDisp.ColumnType)columnOrder[i];
            }
            ((FrequencyTableDisp)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset))).ColumnOrder = order;
        }
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool FrequencyTableDispGetFlgFrameDisplay(CFrequencyTableDispProxy* o)
    {
        return ((FrequencyTableDisp)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset))).FlgFrameDisplay;
    }

    internal static unsafe void FrequencyTableDispSetFlgFrameDisplay(CFrequencyTableDispProxy* o, [MarshalAs(UnmanagedType.U1)] bool flgFrameDisplay)
    {
        ((FrequencyTableDisp)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset))).FlgFrameDisplay = flgFrameDisplay;
    }

    /// <summary>
    /// FrameColor moves as a short in both directions, with no conversion.
    /// </summary>
    internal static unsafe short FrequencyTableDispGetFrameColor(CFrequencyTableDispProxy* o)
    {
        return ((FrequencyTableDisp)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset))).FrameColor;
    }

    internal static unsafe void FrequencyTableDispSetFrameColor(CFrequencyTableDispProxy* o, short frameColor)
    {
        ((FrequencyTableDisp)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset))).FrameColor = frameColor;
    }

    /// <summary>
    /// DirectDiagonal crosses as the int value of DiagonalType; the setter below casts the int back
    /// without comparing it against the named members.
    /// </summary>
    internal static unsafe int FrequencyTableDispGetDirectDiagonal(CFrequencyTableDispProxy* o)
    {
        return (int)((FrequencyTableDisp)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset))).DirectDiagonal;
    }

    internal static unsafe void FrequencyTableDispSetDirectDiagonal(CFrequencyTableDispProxy* o, int directDiagonal)
    {
        ((FrequencyTableDisp)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset))).DirectDiagonal = (FrequencyTableDisp.DiagonalType)directDiagonal;
    }

    /// <summary>
    /// Copies the managed-object reference from other into o through the shared CManagedObjectProxy
    /// routine and returns o, so the result can be chained like a native assignment operator.
    /// </summary>
    internal static unsafe CFrequencyTableMainProxy* FrequencyTableMainProxyAssign(CFrequencyTableMainProxy* o, CFrequencyTableMainProxy* other)
    {
        ManagedObjectAssign((Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)o, (Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)other);
        return o;
    }

    /// <summary>
    /// Shows the dialog with the native window handle wrapped as-is in an IntPtr and used as the
    /// owner.
    /// </summary>
    internal static unsafe uint FrequencyTableMainShowDialog(CFrequencyTableMainProxy* o, HWND__* hwndOwner)
    {
        IntPtr owner = new IntPtr((void*)hwndOwner);
        bool? result = ((FrequencyTableMain)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset))).ShowDialog(owner);
        // ShowDialog returns a nullable bool; only true maps to 1, while false and null both map
        // to 2, so the native caller cannot tell a false result from a null one.
        if (result == true)
        {
            return 1u;
        }
        return 2u;
    }

    /// <summary>
    /// Resolves the delegate held by the handler proxy in the same way as the target object, then
    /// subscribes it to CheckCommand; subscribing through the same proxy twice adds the handler
    /// twice.
    /// </summary>
    internal static unsafe void FrequencyTableMainAddCheckCommand(CFrequencyTableMainProxy* o, CFrequencyTableCheckCommandEventHandlerProxy* checkCommandEventHandler)
    {
        FrequencyTableCheckCommandHandler handler = (FrequencyTableCheckCommandHandler)GetObject((GcRoot*)((byte*)checkCommandEventHandler + ManagedObjectOffset));
        ((FrequencyTableMain)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset))).CheckCommand += handler;
    }

    /// <summary>
    /// Delegate removal matches by equality, so passing the proxy that was used to subscribe
    /// removes one subscription; a handler that was never added leaves the event unchanged.
    /// </summary>
    internal static unsafe void FrequencyTableMainRemoveCheckCommand(CFrequencyTableMainProxy* o, CFrequencyTableCheckCommandEventHandlerProxy* checkCommandEventHandler)
    {
        FrequencyTableCheckCommandHandler handler = (FrequencyTableCheckCommandHandler)GetObject((GcRoot*)((byte*)checkCommandEventHandler + ManagedObjectOffset));
        ((FrequencyTableMain)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset))).CheckCommand -= handler;
    }

    /// <summary>
    /// Releases the reference held by a FrequencyTableMainPropertyPtr; the control-block field is
    /// read but not cleared, so each call with a non-empty pointer decrements the count once more.
    /// </summary>
    internal static unsafe void DestroySharedPtr(std.FrequencyTableMainPropertyPtr* o)
    {
        // The 32-bit value at offset 4 is the control block; zero means the pointer is empty, so
        // release is skipped.
        uint controlBlock = (uint)(*(int*)((byte*)o + 4));
        if (controlBlock != 0u)
        {
            SharedPtrDecrementReference(controlBlock);
        }
    }

    /// <summary>
    /// This type holds no resources, so destruction has nothing to do.
    /// </summary>
    internal static unsafe void DestroyTrivial(std.FrequencyTableMainTrivial* o)
    {
    }

    /// <summary>
    /// Reports the Shockwave version check as 1 for true and 0 for false, the int convention that
    /// every flag export in this group follows.
    /// </summary>
    internal static int CheckAxFlashVersion(double version)
    {
        return Dorlania.CYTETEC.Common.Shockwave.Version.CheckAxFlashVersion(version) ? 1 : 0;
    }

    /// <summary>
    /// Returns a fixed value of 10 with no lookup, so any change to the required version is made
    /// here.
    /// </summary>
    internal static double GetRequiredFlashVersion()
    {
        return 10d;
    }

    /// <summary>
    /// Runs the search-data initialization and reports its boolean result as 1 or 0.
    /// </summary>
    internal static int InitSearchTargetData()
    {
        return Dorlania.CYTETEC.PrintCreator.Search.GlobalMethod.InitSearchTargetData() ? 1 : 0;
    }

    internal static int ExistsAvailablePackage()
    {
        return Dorlania.CYTETEC.PrintCreator.Search.GlobalMethod.ExistsAvailablePackage() ? 1 : 0;
    }

    /// <summary>
    /// Passes the int through unchanged; unlike the neighbouring flags, it is not normalized to 0
    /// or 1.
    /// </summary>
    internal static int GetExecutingModeFromNetwork()
    {
        return Dorlania.CYTETEC.PrintCreator.Search.GlobalMethod.GetExecutingModeFromNetwork();
    }

    internal static int IsOnlyJMath()
    {
        return Dorlania.CYTETEC.PrintCreator.Search.GlobalMethod.IsOnlyJMath() ? 1 : 0;
    }

    /// <summary>
    /// This getter and the setter below form a pair over one static property, so the value is
    /// shared by every caller of either export.
    /// </summary>
    internal static int GetBookImageVisible()
    {
        return Dorlania.CYTETEC.PrintCreator.Search.GlobalMethod.BookImageVisible ? 1 : 0;
    }

    /// <summary>
    /// Any nonzero value, such as 2 or -1, sets the flag to true, and only 0 sets it to false;
    /// every int-taking setter in this group applies the same rule.
    /// </summary>
    internal static void SetBookImageVisible(int visible)
    {
        Dorlania.CYTETEC.PrintCreator.Search.GlobalMethod.BookImageVisible = visible != 0;
    }

    /// <summary>
    /// The reset result is reported with the same 1/0 convention as InitSearchTargetData.
    /// </summary>
    internal static int ResetSearchTargetData()
    {
        return Dorlania.CYTETEC.PrintCreator.Search.GlobalMethod.ResetSearchTargetData() ? 1 : 0;
    }

    internal static int InitSearchXmlTable()
    {
        return Dorlania.CYTETEC.PrintCreator.Search.GlobalMethod.InitSearchXmlTable() ? 1 : 0;
    }

    /// <summary>
    /// IsInstPackageUpdated and ExistsNeedCreateCacheFile are read as properties, not called, yet
    /// their values are reported with the same 1/0 convention.
    /// </summary>
    internal static int IsInstPackageUpdated()
    {
        return Dorlania.CYTETEC.PrintCreator.Search.GlobalMethod.IsInstPackageUpdated ? 1 : 0;
    }

    internal static int ExistsNeedCreateCacheFile()
    {
        return Dorlania.CYTETEC.PrintCreator.Search.GlobalMethod.ExistsNeedCreateCacheFile ? 1 : 0;
    }

    /// <summary>
    /// Converts a native int array to bools, with nonzero meaning true; for example, {0, 5, -1}
    /// becomes {false, true, true}.
    /// </summary>
    internal static unsafe bool[] ToBoolArray(int* nativeArray, int length)
    {
        // The array is sized before the null check, so a null pointer with length 3 yields {false,
        // false, false} instead of null, and a negative length throws OverflowException.
        bool[] result = new bool[length];
        if (nativeArray == null)
        {
            return result;
        }
        for (int i = 0; i < length; i++)
        {
            result[i] = nativeArray[i] != 0;
        }
        return result;
    }

    internal static int InstallInfoStartable()
    {
        // Reports the static Startable check on InstallInfo as 1 or 0.
        return Dorlania.CYTETEC.Common.Package.InstallInfo.Startable() ? 1 : 0;
    }

    internal static int GetWithoutFlashPlayer()
    {
        return Dorlania.CYTETEC.PrintCreator.Search.GlobalMethod.WithoutFlashPlayer ? 1 : 0;
    }

    internal static void SetWithoutFlashPlayer(int without)
    {
        Dorlania.CYTETEC.PrintCreator.Search.GlobalMethod.WithoutFlashPlayer = without != 0;
    }

    /// <summary>
    /// Builds the managed path from the CString's ANSI buffer and the length the CString reports,
    /// cast from int to uint; the result replaces the global path for every later reader.
    /// </summary>
    internal static unsafe void SetCYTETECRirekiPath(ATL.CStringT* rirekiPath)
    {
        Dorlania.CYTETEC.PrintCreator.Search.GlobalMethod.CYTETECRirekiPath = AnsiToString(CStringGetString((ATL.CSimpleStringT*)rirekiPath), (uint)CStringGetLength((ATL.CSimpleStringT*)rirekiPath));
    }

    internal static int GetCheckRireki()
    {
        return Dorlania.CYTETEC.PrintCreator.Search.GlobalMethod.CheckRireki ? 1 : 0;
    }

    internal static void SetCheckRireki(int checkRireki)
    {
        Dorlania.CYTETEC.PrintCreator.Search.GlobalMethod.CheckRireki = checkRireki != 0;
    }

    /// <summary>
    /// Writes the demo flag on Common.GlobalMethod rather than on the Search settings used by the
    /// exports above.
    /// </summary>
    internal static void SetIsDemo(int isDemo)
    {
        Dorlania.CYTETEC.Common.GlobalMethod.IsDemo = isDemo != 0;
    }

    /// <summary>
    /// Runs AfxTryCleanup when an exception link is destroyed; the link pointer itself is not used.
    /// </summary>
    internal static unsafe void AfxExceptionLinkDestroy(AFX_EXCEPTION_LINK* o)
    {
        AfxTryCleanup();
    }

    /// <summary>
    /// These MFC hooks for destruction, serialization, validity checks and dumps have empty bodies,
    /// so native calls to them return without touching the object or its arguments.
    /// </summary>
    internal static unsafe void ExceptionDestroy(CException* o)
    {
    }

    internal static unsafe void ObjectSerialize(CObject* o, CArchive* ar)
    {
    }

    internal static unsafe void ObjectAssertValid(CObject* o)
    {
    }

    internal static unsafe void ObjectDump(CObject* o, CDumpContext* dc)
    {
    }

    /// <summary>
    /// The class bounds and width pass through as doubles; nothing here checks that the minimum is
    /// below the maximum or that the range is positive.
    /// </summary>
    internal static unsafe double HistogramDispGetClassMinVal(CHistogramDispProxy* o)
    {
        return ((HistogramDisp)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset))).ClassMinVal;
    }

    internal static unsafe void HistogramDispSetClassMinVal(CHistogramDispProxy* o, double classMinVal)
    {
        ((HistogramDisp)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset))).ClassMinVal = classMinVal;
    }

    internal static unsafe double HistogramDispGetClassMaxVal(CHistogramDispProxy* o)
    {
        return ((HistogramDisp)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset))).ClassMaxVal;
    }

    internal static unsafe void HistogramDispSetClassMaxVal(CHistogramDispProxy* o, double classMaxVal)
    {
        ((HistogramDisp)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset))).ClassMaxVal = classMaxVal;
    }

    /// <summary>
    /// Like the bounds, ClassRange is stored as given, so zero or a negative value reaches
    /// HistogramDisp unchanged.
    /// </summary>
    internal static unsafe double HistogramDispGetClassRange(CHistogramDispProxy* o)
    {
        return ((HistogramDisp)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset))).ClassRange;
    }

    internal static unsafe void HistogramDispSetClassRange(CHistogramDispProxy* o, double classRange)
    {
        ((HistogramDisp)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset))).ClassRange = classRange;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HistogramDispGetFlgDiscrete(CHistogramDispProxy* o)
    {
        return ((HistogramDisp)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset))).FlgDiscrete;
    }

    internal static unsafe void HistogramDispSetFlgDiscrete(CHistogramDispProxy* o, [MarshalAs(UnmanagedType.U1)] bool flgDiscrete)
    {
        ((HistogramDisp)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset))).FlgDiscrete = flgDiscrete;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HistogramDispGetFlgCumulative(CHistogramDispProxy* o)
    {
        return ((HistogramDisp)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset))).FlgCumulative;
    }

    internal static unsafe void HistogramDispSetFlgCumulative(CHistogramDispProxy* o, [MarshalAs(UnmanagedType.U1)] bool flgCumulative)
    {
        ((HistogramDisp)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset))).FlgCumulative = flgCumulative;
    }

    internal static unsafe short HistogramDispGetBarLineColor(CHistogramDispProxy* o)
    {
        return ((HistogramDisp)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset))).BarLineColor;
    }

    internal static unsafe void HistogramDispSetBarLineColor(CHistogramDispProxy* o, short barLineColor)
    {
        ((HistogramDisp)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset))).BarLineColor = barLineColor;
    }

    internal static unsafe short HistogramDispGetBarMeshColor(CHistogramDispProxy* o)
    {
        return ((HistogramDisp)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset))).BarMeshColor;
    }

    internal static unsafe void HistogramDispSetBarMeshColor(CHistogramDispProxy* o, short barMeshColor)
    {
        ((HistogramDisp)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset))).BarMeshColor = barMeshColor;
    }

    /// <summary>
    /// Line and mesh styles are plain ints, passed through with no enum cast, unlike DispGroup and
    /// DirectDiagonal above.
    /// </summary>
    internal static unsafe int HistogramDispGetBarLineStyle(CHistogramDispProxy* o)
    {
        return ((HistogramDisp)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset))).BarLineStyle;
    }

    internal static unsafe void HistogramDispSetBarLineStyle(CHistogramDispProxy* o, int barLineStyle)
    {
        ((HistogramDisp)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset))).BarLineStyle = barLineStyle;
    }

    internal static unsafe int HistogramDispGetBarMeshStyle(CHistogramDispProxy* o)
    {
        return ((HistogramDisp)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset))).BarMeshStyle;
    }

    internal static unsafe void HistogramDispSetBarMeshStyle(CHistogramDispProxy* o, int barMeshStyle)
    {
        ((HistogramDisp)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset))).BarMeshStyle = barMeshStyle;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HistogramDispGetFlgBarDisplay(CHistogramDispProxy* o)
    {
        return ((HistogramDisp)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset))).FlgBarDisplay;
    }

    internal static unsafe void HistogramDispSetFlgBarDisplay(CHistogramDispProxy* o, [MarshalAs(UnmanagedType.U1)] bool flgBarDisplay)
    {
        ((HistogramDisp)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset))).FlgBarDisplay = flgBarDisplay;
    }

    /// <summary>
    /// The bar data number is passed through as an int without a range check in this method.
    /// </summary>
    internal static unsafe int HistogramDispGetBarUseDataNumber(CHistogramDispProxy* o)
    {
        return ((HistogramDisp)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset))).BarUseDataNumber;
    }

    internal static unsafe void HistogramDispSetBarUseDataNumber(CHistogramDispProxy* o, int barUseDataNumber)
    {
        ((HistogramDisp)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset))).BarUseDataNumber = barUseDataNumber;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HistogramDispGetFlgHistogramLineDisplay(CHistogramDispProxy* o)
    {
        return ((HistogramDisp)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset))).FlgHistogramLineDisplay;
    }

    internal static unsafe void HistogramDispSetFlgHistogramLineDisplay(CHistogramDispProxy* o, [MarshalAs(UnmanagedType.U1)] bool flgHistogramLineDisplay)
    {
        ((HistogramDisp)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset))).FlgHistogramLineDisplay = flgHistogramLineDisplay;
    }

    /// <summary>
    /// Copies the LinePlotColor array into the caller's buffer of buffLength shorts; the returned
    /// int comes unchanged from CopyShortArrayToBuffer.
    /// </summary>
    internal static unsafe int HistogramDispGetLinePlotColor(CHistogramDispProxy* o, short* linePlotColor, int buffLength)
    {
        HistogramDisp disp = (HistogramDisp)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset));
        return CopyShortArrayToBuffer(linePlotColor, buffLength, disp.LinePlotColor);
    }

    /// <summary>
    /// Replaces the whole LinePlotColor array from a native pointer and length through
    /// CalcValuePtr; the style and mark setters below follow the same pattern with int arrays.
    /// </summary>
    internal static unsafe void HistogramDispSetLinePlotColor(CHistogramDispProxy* o, short* linePlotColor, int length)
    {
        ((HistogramDisp)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset))).LinePlotColor = CalcValuePtr(linePlotColor, length);
    }

    internal static unsafe int HistogramDispGetLinePlotStyle(CHistogramDispProxy* o, int* linePlotStyle, int buffLength)
    {
        HistogramDisp disp = (HistogramDisp)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset));
        return CopyIntArrayToBuffer(linePlotStyle, buffLength, disp.LinePlotStyle);
    }

    internal static unsafe void HistogramDispSetLinePlotStyle(CHistogramDispProxy* o, int* linePlotStyle, int length)
    {
        ((HistogramDisp)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset))).LinePlotStyle = CalcValuePtr(linePlotStyle, length);
    }

    internal static unsafe int HistogramDispGetLinePlotMark(CHistogramDispProxy* o, int* linePlotMark, int buffLength)
    {
        HistogramDisp disp = (HistogramDisp)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset));
        return CopyIntArrayToBuffer(linePlotMark, buffLength, disp.LinePlotMark);
    }

    internal static unsafe void HistogramDispSetLinePlotMark(CHistogramDispProxy* o, int* linePlotMark, int length)
    {
        ((HistogramDisp)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset))).LinePlotMark = CalcValuePtr(linePlotMark, length);
    }

    /// <summary>
    /// The per-line display flags leave as an int buffer through CopyBoolArrayToBuffer and return
    /// through ToBoolArray, so the native side sees them as ints, not as the one-byte bools used by
    /// the scalar flags.
    /// </summary>
    internal static unsafe int HistogramDispGetFlgLinePlotDisplay(CHistogramDispProxy* o, int* flgLinePlotDisplay, int buffLength)
    {
        HistogramDisp disp = (HistogramDisp)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset));
        return CopyBoolArrayToBuffer(flgLinePlotDisplay, buffLength, disp.FlgLinePlotDisplay);
    }

    /// <summary>
    /// A null pointer here gives an all-false array of the given length instead of keeping the
    /// current setting.
    /// </summary>
    internal static unsafe void HistogramDispSetFlgLinePlotDisplay(CHistogramDispProxy* o, int* flgLinePlotDisplay, int length)
    {
        ((HistogramDisp)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset))).FlgLinePlotDisplay = ToBoolArray(flgLinePlotDisplay, length);
    }

    internal static unsafe int HistogramDispGetGridLineStyle(CHistogramDispProxy* o)
    {
        return ((HistogramDisp)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset))).GridLineStyle;
    }

    internal static unsafe void HistogramDispSetGridLineStyle(CHistogramDispProxy* o, int gridLineStyle)
    {
        ((HistogramDisp)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset))).GridLineStyle = gridLineStyle;
    }

    /// <summary>
    /// The getter returns the color as an int, while the setter narrows it to a short.
    /// </summary>
    internal static unsafe int HistogramDispGetGridLineColor(CHistogramDispProxy* o)
    {
        return ((HistogramDisp)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset))).GridLineColor;
    }

    /// <summary>
    /// The cast to short keeps the low 16 bits in the default unchecked context; for example, 70000
    /// becomes 4464 and 40000 becomes -25536.
    /// </summary>
    internal static unsafe void HistogramDispSetGridLineColor(CHistogramDispProxy* o, int gridLineColor)
    {
        ((HistogramDisp)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset))).GridLineColor = (short)gridLineColor;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HistogramDispGetFlgGridFrequencyDisplay(CHistogramDispProxy* o)
    {
        return ((HistogramDisp)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset))).FlgGridFrequencyDisplay;
    }

    internal static unsafe void HistogramDispSetFlgGridFrequencyDisplay(CHistogramDispProxy* o, [MarshalAs(UnmanagedType.U1)] bool flgGridFrequencyDisplay)
    {
        ((HistogramDisp)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset))).FlgGridFrequencyDisplay = flgGridFrequencyDisplay;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HistogramDispGetFlgGridClassDisplay(CHistogramDispProxy* o)
    {
        return ((HistogramDisp)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset))).FlgGridClassDisplay;
    }

    internal static unsafe void HistogramDispSetFlgGridClassDisplay(CHistogramDispProxy* o, [MarshalAs(UnmanagedType.U1)] bool flgGridClassDisplay)
    {
        ((HistogramDisp)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset))).FlgGridClassDisplay = flgGridClassDisplay;
    }

    /// <summary>
    /// AxisColor keeps its short type on both sides, unlike GridLineColor, which crosses as an int.
    /// </summary>
    internal static unsafe short HistogramDispGetAxisColor(CHistogramDispProxy* o)
    {
        return ((HistogramDisp)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset))).AxisColor;
    }

    internal static unsafe void HistogramDispSetAxisColor(CHistogramDispProxy* o, short axisColor)
    {
        ((HistogramDisp)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset))).AxisColor = axisColor;
    }

    internal static unsafe int HistogramDispGetAxisTopStyle(CHistogramDispProxy* o)
    {
        return ((HistogramDisp)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset))).AxisTopStyle;
    }

    internal static unsafe void HistogramDispSetAxisTopStyle(CHistogramDispProxy* o, int axisTopStyle)
    {
        ((HistogramDisp)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset))).AxisTopStyle = axisTopStyle;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HistogramDispGetFlgAxisUnitDisplay(CHistogramDispProxy* o)
    {
        return ((HistogramDisp)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset))).FlgAxisUnitDisplay;
    }

    internal static unsafe void HistogramDispSetFlgAxisUnitDisplay(CHistogramDispProxy* o, [MarshalAs(UnmanagedType.U1)] bool flgAxisUnitDisplay)
    {
        ((HistogramDisp)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset))).FlgAxisUnitDisplay = flgAxisUnitDisplay;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HistogramDispGetFlgFrequencyAxisDisplay(CHistogramDispProxy* o)
    {
        return ((HistogramDisp)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset))).FlgFrequencyAxisDisplay;
    }

    internal static unsafe void HistogramDispSetFlgFrequencyAxisDisplay(CHistogramDispProxy* o, [MarshalAs(UnmanagedType.U1)] bool flgFrequencyAxisDisplay)
    {
        ((HistogramDisp)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset))).FlgFrequencyAxisDisplay = flgFrequencyAxisDisplay;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HistogramDispGetFlgFrequencyAxisScaleDisplay(CHistogramDispProxy* o)
    {
        return ((HistogramDisp)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset))).FlgFrequencyAxisScaleDisplay;
    }

    internal static unsafe void HistogramDispSetFlgFrequencyAxisScaleDisplay(CHistogramDispProxy* o, [MarshalAs(UnmanagedType.U1)] bool flgFrequencyAxisScaleDisplay)
    {
        ((HistogramDisp)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset))).FlgFrequencyAxisScaleDisplay = flgFrequencyAxisScaleDisplay;
    }

    /// <summary>
    /// Scale intervals are stored as given; this method does not reject zero or negative intervals.
    /// </summary>
    internal static unsafe int HistogramDispGetFrequencyAxisScaleInterval(CHistogramDispProxy* o)
    {
        return ((HistogramDisp)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset))).FrequencyAxisScaleInterval;
    }

    internal static unsafe void HistogramDispSetFrequencyAxisScaleInterval(CHistogramDispProxy* o, int frequencyAxisScaleInterval)
    {
        ((HistogramDisp)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset))).FrequencyAxisScaleInterval = frequencyAxisScaleInterval;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HistogramDispGetFlgFrequencyAxisScaleValDisplay(CHistogramDispProxy* o)
    {
        return ((HistogramDisp)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset))).FlgFrequencyAxisScaleValDisplay;
    }

    internal static unsafe void HistogramDispSetFlgFrequencyAxisScaleValDisplay(CHistogramDispProxy* o, [MarshalAs(UnmanagedType.U1)] bool flgFrequencyAxisScaleValDisplay)
    {
        ((HistogramDisp)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset))).FlgFrequencyAxisScaleValDisplay = flgFrequencyAxisScaleValDisplay;
    }

    /// <summary>
    /// The value-label interval is separate from the scale interval above, so the two can differ.
    /// </summary>
    internal static unsafe int HistogramDispGetFrequencyAxisScaleValInterval(CHistogramDispProxy* o)
    {
        return ((HistogramDisp)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset))).FrequencyAxisScaleValInterval;
    }

    internal static unsafe void HistogramDispSetFrequencyAxisScaleValInterval(CHistogramDispProxy* o, int frequencyAxisScaleValInterval)
    {
        ((HistogramDisp)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset))).FrequencyAxisScaleValInterval = frequencyAxisScaleValInterval;
    }

    /// <summary>
    /// Uses the same CString conversion as the history path, an ANSI buffer plus the reported
    /// length, and converts the string before the target object is resolved.
    /// </summary>
    internal static unsafe void HistogramDispSetFrequencyAxisUnit(CHistogramDispProxy* o, ATL.CStringT* frequencyAxisUnit)
    {
        string unit = AnsiToString(CStringGetString((ATL.CSimpleStringT*)frequencyAxisUnit), (uint)CStringGetLength((ATL.CSimpleStringT*)frequencyAxisUnit));
        ((HistogramDisp)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset))).FrequencyAxisUnit = unit;
    }
}
