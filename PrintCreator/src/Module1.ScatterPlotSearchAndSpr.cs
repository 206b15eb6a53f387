/*
 * Bridges native C++ proxy objects to managed .NET objects. Each method takes a pointer to a
 * native proxy, reads the GC handle stored 4 bytes into it, and resolves that handle with
 * GetObject to a managed object. It casts that object to the expected type and then gets or sets a
 * property, calls a method, adds or removes an event handler, or shows a dialog. A getter and its
 * setter share one name and differ only by the extra value parameter. Strings arrive as ATL
 * CString and become managed strings through AnsiToString, int vectors become int arrays, and
 * dialog results are reduced to 1 or 2.
 */
using System;
using System.Runtime.InteropServices;
using Statistics = Dorlania.CYTETEC.PrintCreator.Statistics;
using Search = Dorlania.CYTETEC.PrintCreator.Search;
using SprUploader = Dorlania.CYTETEC.PrintCreator.SprUploader;
using SprOperator = Dorlania.CYTETEC.Common.SprOperator;

internal partial class Module1
{
    //---------------------------------------------
    // CScatterPlotDisp

    // @cmember;軸間隔
    internal static unsafe void VerticalAxisScaleInterval(Statistics.CScatterPlotDispProxy* o, double verticalAxisScaleInterval)
    {
        ((Statistics.ScatterPlotDisp)GetObject((GcRoot*)((nint)o + 4))).VerticalAxisScaleInterval = verticalAxisScaleInterval;
    }

    // @cmember;目盛値間隔
    internal static unsafe int VerticalAxisScaleValInterval(Statistics.CScatterPlotDispProxy* o)
    {
        // Getter overload: the native caller passes only the proxy, and the overload with the
        // extra int parameter is the setter. The cast is a direct cast, so a handle that resolves
        // to anything other than a ScatterPlotDisp throws InvalidCastException rather than
        // yielding a default value.
        return ((Statistics.ScatterPlotDisp)GetObject((GcRoot*)((nint)o + 4))).VerticalAxisScaleValInterval;
    }

    // @cmember;目盛値間隔
    internal static unsafe void VerticalAxisScaleValInterval(Statistics.CScatterPlotDispProxy* o, int verticalAxisScaleValInterval)
    {
        ((Statistics.ScatterPlotDisp)GetObject((GcRoot*)((nint)o + 4))).VerticalAxisScaleValInterval = verticalAxisScaleValInterval;
    }

    // @cmember;目盛値小数点以下の桁数
    internal static unsafe int VerticalAxisScaleValFractionalDigit(Statistics.CScatterPlotDispProxy* o)
    {
        // Reads the number of digits after the decimal point used for vertical scale values; the
        // value passes through unchanged, with no range check on either side of the boundary.
        return ((Statistics.ScatterPlotDisp)GetObject((GcRoot*)((nint)o + 4))).VerticalAxisScaleValFractionalDigit;
    }

    // @cmember;目盛値小数点以下の桁数
    internal static unsafe void VerticalAxisScaleValFractionalDigit(Statistics.CScatterPlotDispProxy* o, int verticalAxisScaleValFractionalDigit)
    {
        ((Statistics.ScatterPlotDisp)GetObject((GcRoot*)((nint)o + 4))).VerticalAxisScaleValFractionalDigit = verticalAxisScaleValFractionalDigit;
    }

    // @cmember;表示範囲自動計算フラグ
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool FlgVerticalAxisRangeAutoCalc(Statistics.CScatterPlotDispProxy* o)
    {
        // The bool crosses to native code as one byte (UnmanagedType.U1), matching a C++ bool
        // rather than a four-byte Win32 BOOL; the setter's parameter uses the same marshaling, so
        // reads and writes agree.
        return ((Statistics.ScatterPlotDisp)GetObject((GcRoot*)((nint)o + 4))).FlgVerticalAxisRangeAutoCalc;
    }

    // @cmember;表示範囲自動計算フラグ
    internal static unsafe void FlgVerticalAxisRangeAutoCalc(Statistics.CScatterPlotDispProxy* o, [MarshalAs(UnmanagedType.U1)] bool flgVerticalAxisRangeAutoCalc)
    {
        ((Statistics.ScatterPlotDisp)GetObject((GcRoot*)((nint)o + 4))).FlgVerticalAxisRangeAutoCalc = flgVerticalAxisRangeAutoCalc;
    }

    // @cmember;表示下余白
    internal static unsafe int VerticalAxisLowerSpace(Statistics.CScatterPlotDispProxy* o)
    {
        // Lower margin of the vertical display range, returned as the managed int with no
        // conversion.
        return ((Statistics.ScatterPlotDisp)GetObject((GcRoot*)((nint)o + 4))).VerticalAxisLowerSpace;
    }

    // @cmember;表示下余白
    internal static unsafe void VerticalAxisLowerSpace(Statistics.CScatterPlotDispProxy* o, int verticalAxisLowerSpace)
    {
        ((Statistics.ScatterPlotDisp)GetObject((GcRoot*)((nint)o + 4))).VerticalAxisLowerSpace = verticalAxisLowerSpace;
    }

    // @cmember;表示上余白
    internal static unsafe int VerticalAxisUpperSpace(Statistics.CScatterPlotDispProxy* o)
    {
        // Upper margin counterpart of VerticalAxisLowerSpace; as there, only the managed property
        // decides which values are meaningful.
        return ((Statistics.ScatterPlotDisp)GetObject((GcRoot*)((nint)o + 4))).VerticalAxisUpperSpace;
    }

    // @cmember;表示上余白
    internal static unsafe void VerticalAxisUpperSpace(Statistics.CScatterPlotDispProxy* o, int verticalAxisUpperSpace)
    {
        ((Statistics.ScatterPlotDisp)GetObject((GcRoot*)((nint)o + 4))).VerticalAxisUpperSpace = verticalAxisUpperSpace;
    }

    // @cmember;単位
    internal static unsafe void VerticalAxisUnit(Statistics.CScatterPlotDispProxy* o, ATL.CString* verticalAxisUnit)
    {
        // ネイティブ→マネージ
        string __verticalAxisUnit = AnsiToString(CStringGetString((ATL.CSimpleStringT*)verticalAxisUnit), (uint)CStringGetLength((ATL.CSimpleStringT*)verticalAxisUnit));
        ((Statistics.ScatterPlotDisp)GetObject((GcRoot*)((nint)o + 4))).VerticalAxisUnit = __verticalAxisUnit;
    }

    // @cmember;軸間隔
    internal static unsafe double HorizontalAxisScaleInterval(Statistics.CScatterPlotDispProxy* o)
    {
        // The horizontal axis interval is a double, while the scale-value interval next to it is
        // an int, so native callers must pass the matching type for each overload.
        return ((Statistics.ScatterPlotDisp)GetObject((GcRoot*)((nint)o + 4))).HorizontalAxisScaleInterval;
    }

    // @cmember;軸間隔
    internal static unsafe void HorizontalAxisScaleInterval(Statistics.CScatterPlotDispProxy* o, double horizontalAxisScaleInterval)
    {
        ((Statistics.ScatterPlotDisp)GetObject((GcRoot*)((nint)o + 4))).HorizontalAxisScaleInterval = horizontalAxisScaleInterval;
    }

    // @cmember;目盛値間隔
    internal static unsafe int HorizontalAxisScaleValInterval(Statistics.CScatterPlotDispProxy* o)
    {
        // Horizontal counterpart of VerticalAxisScaleValInterval, resolved through the same handle
        // at offset 4 of the proxy.
        return ((Statistics.ScatterPlotDisp)GetObject((GcRoot*)((nint)o + 4))).HorizontalAxisScaleValInterval;
    }

    // @cmember;目盛値間隔
    internal static unsafe void HorizontalAxisScaleValInterval(Statistics.CScatterPlotDispProxy* o, int horizontalAxisScaleValInterval)
    {
        ((Statistics.ScatterPlotDisp)GetObject((GcRoot*)((nint)o + 4))).HorizontalAxisScaleValInterval = horizontalAxisScaleValInterval;
    }

    // @cmember;目盛値小数点以下の桁数
    internal static unsafe int HorizontalAxisScaleValFractionalDigit(Statistics.CScatterPlotDispProxy* o)
    {
        // Digits after the decimal point for horizontal scale values, passed straight through in
        // both directions.
        return ((Statistics.ScatterPlotDisp)GetObject((GcRoot*)((nint)o + 4))).HorizontalAxisScaleValFractionalDigit;
    }

    // @cmember;目盛値小数点以下の桁数
    internal static unsafe void HorizontalAxisScaleValFractionalDigit(Statistics.CScatterPlotDispProxy* o, int horizontalAxisScaleValFractionalDigit)
    {
        ((Statistics.ScatterPlotDisp)GetObject((GcRoot*)((nint)o + 4))).HorizontalAxisScaleValFractionalDigit = horizontalAxisScaleValFractionalDigit;
    }

    // @cmember;表示範囲自動計算フラグ
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool FlgHorizontalAxisRangeAutoCalc(Statistics.CScatterPlotDispProxy* o)
    {
        // Auto range flag for the horizontal axis, marshaled as a single byte like its vertical
        // twin.
        return ((Statistics.ScatterPlotDisp)GetObject((GcRoot*)((nint)o + 4))).FlgHorizontalAxisRangeAutoCalc;
    }

    // @cmember;表示範囲自動計算フラグ
    internal static unsafe void FlgHorizontalAxisRangeAutoCalc(Statistics.CScatterPlotDispProxy* o, [MarshalAs(UnmanagedType.U1)] bool flgHorizontalAxisRangeAutoCalc)
    {
        ((Statistics.ScatterPlotDisp)GetObject((GcRoot*)((nint)o + 4))).FlgHorizontalAxisRangeAutoCalc = flgHorizontalAxisRangeAutoCalc;
    }

    // @cmember;表示下余白
    internal static unsafe int HorizontalAxisLowerSpace(Statistics.CScatterPlotDispProxy* o)
    {
        // Lower margin of the horizontal display range, returned unchanged.
        return ((Statistics.ScatterPlotDisp)GetObject((GcRoot*)((nint)o + 4))).HorizontalAxisLowerSpace;
    }

    // @cmember;表示下余白
    internal static unsafe void HorizontalAxisLowerSpace(Statistics.CScatterPlotDispProxy* o, int horizontalAxisLowerSpace)
    {
        ((Statistics.ScatterPlotDisp)GetObject((GcRoot*)((nint)o + 4))).HorizontalAxisLowerSpace = horizontalAxisLowerSpace;
    }

    // @cmember;表示上余白
    internal static unsafe int HorizontalAxisUpperSpace(Statistics.CScatterPlotDispProxy* o)
    {
        // Upper margin of the horizontal display range, returned unchanged.
        return ((Statistics.ScatterPlotDisp)GetObject((GcRoot*)((nint)o + 4))).HorizontalAxisUpperSpace;
    }

    // @cmember;表示上余白
    internal static unsafe void HorizontalAxisUpperSpace(Statistics.CScatterPlotDispProxy* o, int horizontalAxisUpperSpace)
    {
        ((Statistics.ScatterPlotDisp)GetObject((GcRoot*)((nint)o + 4))).HorizontalAxisUpperSpace = horizontalAxisUpperSpace;
    }

    // @cmember;単位
    internal static unsafe void HorizontalAxisUnit(Statistics.CScatterPlotDispProxy* o, ATL.CString* horizontalAxisUnit)
    {
        // ネイティブ→マネージ
        string __horizontalAxisUnit = AnsiToString(CStringGetString((ATL.CSimpleStringT*)horizontalAxisUnit), (uint)CStringGetLength((ATL.CSimpleStringT*)horizontalAxisUnit));
        ((Statistics.ScatterPlotDisp)GetObject((GcRoot*)((nint)o + 4))).HorizontalAxisUnit = __horizontalAxisUnit;
    }

    // @cmember;枠線表示フラグ
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool FlgFrameDisplay(Statistics.CScatterPlotDispProxy* o)
    {
        // Frame display flag, one byte on the native side in both directions.
        return ((Statistics.ScatterPlotDisp)GetObject((GcRoot*)((nint)o + 4))).FlgFrameDisplay;
    }

    // @cmember;枠線表示フラグ
    internal static unsafe void FlgFrameDisplay(Statistics.CScatterPlotDispProxy* o, [MarshalAs(UnmanagedType.U1)] bool flgFrameDisplay)
    {
        ((Statistics.ScatterPlotDisp)GetObject((GcRoot*)((nint)o + 4))).FlgFrameDisplay = flgFrameDisplay;
    }

    // @cmember;枠線色
    internal static unsafe short FrameColor(Statistics.CScatterPlotDispProxy* o)
    {
        // Frame colour travels as a short in both directions; what the number selects is left to
        // ScatterPlotDisp.
        return ((Statistics.ScatterPlotDisp)GetObject((GcRoot*)((nint)o + 4))).FrameColor;
    }

    // @cmember;枠線色
    internal static unsafe void FrameColor(Statistics.CScatterPlotDispProxy* o, short frameColor)
    {
        ((Statistics.ScatterPlotDisp)GetObject((GcRoot*)((nint)o + 4))).FrameColor = frameColor;
    }

    // @cmember;近似曲線表示フラグ
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool FlgRegressionLineDisplay(Statistics.CScatterPlotDispProxy* o)
    {
        // Regression line display flag, one byte on the native side.
        return ((Statistics.ScatterPlotDisp)GetObject((GcRoot*)((nint)o + 4))).FlgRegressionLineDisplay;
    }

    // @cmember;近似曲線表示フラグ
    internal static unsafe void FlgRegressionLineDisplay(Statistics.CScatterPlotDispProxy* o, [MarshalAs(UnmanagedType.U1)] bool flgRegressionLineDisplay)
    {
        ((Statistics.ScatterPlotDisp)GetObject((GcRoot*)((nint)o + 4))).FlgRegressionLineDisplay = flgRegressionLineDisplay;
    }

    // @cmember;近似曲線スタイル
    internal static unsafe int RegressionLineStyle(Statistics.CScatterPlotDispProxy* o)
    {
        // Line style is a plain int; which styles are valid is up to the managed property and is
        // not checked here.
        return ((Statistics.ScatterPlotDisp)GetObject((GcRoot*)((nint)o + 4))).RegressionLineStyle;
    }

    // @cmember;近似曲線スタイル
    internal static unsafe void RegressionLineStyle(Statistics.CScatterPlotDispProxy* o, int regressionLineStyle)
    {
        ((Statistics.ScatterPlotDisp)GetObject((GcRoot*)((nint)o + 4))).RegressionLineStyle = regressionLineStyle;
    }

    // @cmember;近似曲線色
    internal static unsafe short RegressionLineColor(Statistics.CScatterPlotDispProxy* o)
    {
        // Regression line colour as a short, the same representation used for FrameColor.
        return ((Statistics.ScatterPlotDisp)GetObject((GcRoot*)((nint)o + 4))).RegressionLineColor;
    }

    // @cmember;近似曲線色
    internal static unsafe void RegressionLineColor(Statistics.CScatterPlotDispProxy* o, short regressionLineColor)
    {
        ((Statistics.ScatterPlotDisp)GetObject((GcRoot*)((nint)o + 4))).RegressionLineColor = regressionLineColor;
    }

    //---------------------------------------------
    // CScatterPlotMain

    // @cmember;メインウィンドウ呼び出し
    internal static unsafe uint Initialize(Statistics.CScatterPlotMainProxy* o, HWND__* hwndOwner)
    {
        // ShowDialog receives the native owner window wrapped in an IntPtr, so the managed dialog
        // is shown with that window as owner; this call does not return until ShowDialog does.
        var result = ((Statistics.ScatterPlotMain)GetObject((GcRoot*)((nint)o + 4))).ShowDialog(new IntPtr(hwndOwner));
        // Maps the dialog result onto an unsigned code: true gives 1, and false or a null result
        // gives 2. For example, a result of false returns 2u. Every dialog wrapper in this class
        // repeats the same mapping.
        return result == true ? 1u : 2u;
    }

    // @cmember;CheckCommand イベントハンドラ設定
    internal static unsafe void CheckCommand(Statistics.CScatterPlotMainProxy* o, Statistics.CScatterPlotCheckCommandEventHandlerProxy* checkCommandEventHandler)
    {
        // The handler proxy carries its own GC handle at the same offset 4, and that handle
        // resolves to the delegate. It is added with +=, so registering the same handler twice
        // makes it run twice per event.
        EventHandler<Statistics.CheckCommandEventArgs<Statistics.ScatterPlotObjectData>> cmd = (EventHandler<Statistics.CheckCommandEventArgs<Statistics.ScatterPlotObjectData>>)GetObject((GcRoot*)((nint)checkCommandEventHandler + 4));
        ((Statistics.ScatterPlotMain)GetObject((GcRoot*)((nint)o + 4))).CheckCommand += cmd;
    }

    // @cmember;CheckCommand イベントハンドラ削除
    internal static unsafe void CheckCommand_Remove(Statistics.CScatterPlotMainProxy* o, Statistics.CScatterPlotCheckCommandEventHandlerProxy* checkCommandEventHandler)
    {
        // Removal resolves the delegate the same way and uses -=, which drops one matching
        // delegate; if that handler was never added, nothing changes and no exception is raised.
        EventHandler<Statistics.CheckCommandEventArgs<Statistics.ScatterPlotObjectData>> cmd = (EventHandler<Statistics.CheckCommandEventArgs<Statistics.ScatterPlotObjectData>>)GetObject((GcRoot*)((nint)checkCommandEventHandler + 4));
        ((Statistics.ScatterPlotMain)GetObject((GcRoot*)((nint)o + 4))).CheckCommand -= cmd;
    }

    //---------------------------------------------
    // CServiceStatusChecker

    // @cmember;C++→.NET
    internal static unsafe int StatusCode(SprUploader.CServiceStatusCheckerProxy* o)
    {
        // Status code of the checker, returned as the managed int.
        return ((SprUploader.ServiceStatusChecker)GetObject((GcRoot*)((nint)o + 4))).StatusCode;
    }

    // @cmember;C++→.NET
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsRunning(SprUploader.CServiceStatusCheckerProxy* o)
    {
        // Running flag, returned to the native caller as one byte.
        return ((SprUploader.ServiceStatusChecker)GetObject((GcRoot*)((nint)o + 4))).IsRunning;
    }

    // @cmember;C++→.NET
    internal static unsafe int WebExceptionStatus(SprUploader.CServiceStatusCheckerProxy* o)
    {
        // WebExceptionStatus is converted to its integer value so it can cross as a plain int; the
        // native side must compare it against the same numeric values.
        return (int)((SprUploader.ServiceStatusChecker)GetObject((GcRoot*)((nint)o + 4))).WebExceptionStatus;
    }

    //---------------------------------------------
    // CSprFileInfo

    // @cmember;C++→.NET
    internal static unsafe void FileName(SprUploader.CSprFileInfoProxy* o, ATL.CString* fileName)
    {
        // ネイティブ→マネージ
        string __fileName = AnsiToString(CStringGetString((ATL.CSimpleStringT*)fileName), (uint)CStringGetLength((ATL.CSimpleStringT*)fileName));
        ((SprUploader.SprFileInfo)GetObject((GcRoot*)((nint)o + 4))).FileName = __fileName;
    }

    // @cmember;C++→.NET
    internal static unsafe void FolderName(SprUploader.CSprFileInfoProxy* o, ATL.CString* folderName)
    {
        // ネイティブ→マネージ
        string __folderName = AnsiToString(CStringGetString((ATL.CSimpleStringT*)folderName), (uint)CStringGetLength((ATL.CSimpleStringT*)folderName));
        ((SprUploader.SprFileInfo)GetObject((GcRoot*)((nint)o + 4))).FolderName = __folderName;
    }

    // @cmember;C++→.NET
    internal static unsafe void TempFileName(SprUploader.CSprFileInfoProxy* o, ATL.CString* tempFileName)
    {
        // ネイティブ→マネージ
        string __tempFileName = AnsiToString(CStringGetString((ATL.CSimpleStringT*)tempFileName), (uint)CStringGetLength((ATL.CSimpleStringT*)tempFileName));
        ((SprUploader.SprFileInfo)GetObject((GcRoot*)((nint)o + 4))).TempFileName = __tempFileName;
    }

    // @cmember;C++→.NET
    internal static unsafe void ProblemNums(SprUploader.CSprFileInfoProxy* o, std.IntVector* problemNums)
    {
        // ネイティブ→マネージ
        int* first = *(int**)problemNums;
        // The vector is read as two pointers: the start at offset 0 and the end at offset 4.
        // Subtracting int pointers gives an element count, not bytes; start and end 12 bytes apart
        // give a count of 3.
        int count = (int)(*(int**)((nint)problemNums + 4) - first);
        // An empty vector yields a new empty array without calling CalcValuePtr, so ProblemNums is
        // not set to null for empty input; otherwise CalcValuePtr builds the array from the start
        // pointer and count.
        int[] __problemNums = count == 0 ? new int[0] : CalcValuePtr(first, count);
        ((SprUploader.SprFileInfo)GetObject((GcRoot*)((nint)o + 4))).ProblemNums = __problemNums;
    }

    //---------------------------------------------
    // CSprFile

    // @cmember;C++→.NET
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool CheckNewData(SprOperator.CSprFileProxy* o)
    {
        // Passes back the bool result of SprFile.CheckNewData to the native caller as one byte.
        return ((SprOperator.SprFile)GetObject((GcRoot*)((nint)o + 4))).CheckNewData();
    }

    //---------------------------------------------
    // CRegisterToUserDatabase

    // @cmember;C++→.NET
    internal static unsafe void RegisterOldData(Search.CRegisterToUserDatabaseProxy* o)
    {
        ((Search.RegisterToUserDatabase)GetObject((GcRoot*)((nint)o + 4))).RegisterOldData();
    }

    //---------------------------------------------
    // CSearchMain

    // @cmember;メインウィンドウ呼び出し
    internal static unsafe uint Initialize(Search.CSearchMainProxy* o, int viewID, HWND__* hwndOwner)
    {
        // SearchMain's ShowDialog also takes the view identifier, which is passed unchanged ahead
        // of the owner window.
        var result = ((Search.SearchMain)GetObject((GcRoot*)((nint)o + 4))).ShowDialog(viewID, new IntPtr(hwndOwner));
        // Same 1 or 2 mapping of the dialog result as the other Initialize wrappers.
        return result == true ? 1u : 2u;
    }

    // @cmember;CreateImage イベントハンドラ設定
    internal static unsafe void CreateImage(Search.CSearchMainProxy* o, Search.CCreateImageEventHandlerProxy* createImageEventHandler)
    {
        // Resolves the CreateImage delegate from the handler proxy's handle and subscribes it;
        // each call adds another subscription.
        EventHandler<Search.CreateImageEventArgs> cmd = (EventHandler<Search.CreateImageEventArgs>)GetObject((GcRoot*)((nint)createImageEventHandler + 4));
        ((Search.SearchMain)GetObject((GcRoot*)((nint)o + 4))).CreateImage += cmd;
    }

    // @cmember;CreateImage イベントハンドラ削除
    internal static unsafe void CreateImage_Remove(Search.CSearchMainProxy* o, Search.CCreateImageEventHandlerProxy* createImageEventHandler)
    {
        // Unsubscribes the delegate resolved from the same handler proxy; a handler that was never
        // added is ignored by -=.
        EventHandler<Search.CreateImageEventArgs> cmd = (EventHandler<Search.CreateImageEventArgs>)GetObject((GcRoot*)((nint)createImageEventHandler + 4));
        ((Search.SearchMain)GetObject((GcRoot*)((nint)o + 4))).CreateImage -= cmd;
    }

    // @cmember;CreateText イベントハンドラ設定
    internal static unsafe void CreateText(Search.CSearchMainProxy* o, Search.CCreateTextEventHandlerProxy* createTextEventHandler)
    {
        // CreateText subscription, built the same way as CreateImage.
        EventHandler<Search.CreateTextEventArgs> cmd = (EventHandler<Search.CreateTextEventArgs>)GetObject((GcRoot*)((nint)createTextEventHandler + 4));
        ((Search.SearchMain)GetObject((GcRoot*)((nint)o + 4))).CreateText += cmd;
    }

    // @cmember;CreateText イベントハンドラ削除
    internal static unsafe void CreateText_Remove(Search.CSearchMainProxy* o, Search.CCreateTextEventHandlerProxy* createTextEventHandler)
    {
        // CreateText removal, mirroring CreateImage_Remove.
        EventHandler<Search.CreateTextEventArgs> cmd = (EventHandler<Search.CreateTextEventArgs>)GetObject((GcRoot*)((nint)createTextEventHandler + 4));
        ((Search.SearchMain)GetObject((GcRoot*)((nint)o + 4))).CreateText -= cmd;
    }

    // @cmember;C++→.NET
    internal static unsafe uint ShowUDBManagerToolDialog(Search.CSearchMainProxy* o, int viewID, HWND__* hwndOwner)
    {
        // Opens the dialog for the given view and owner window; the result is mapped to 1 or 2 on
        // the next line.
        var result = ((Search.SearchMain)GetObject((GcRoot*)((nint)o + 4))).ShowUDBManagerToolDialog(viewID, new IntPtr(hwndOwner));
        // true gives 1; false or no result gives 2.
        return result == true ? 1u : 2u;
    }

    // @cmember;C++→.NET
    internal static unsafe uint ShowSimilarProblemSearchDialog(Search.CSearchMainProxy* o, int viewID, HWND__* hwndOwner)
    {
        // Same pattern as ShowUDBManagerToolDialog, forwarding the view ID and owner handle.
        var result = ((Search.SearchMain)GetObject((GcRoot*)((nint)o + 4))).ShowSimilarProblemSearchDialog(viewID, new IntPtr(hwndOwner));
        return result == true ? 1u : 2u;
    }

    //---------------------------------------------
    // CSprHistoryMain

    // @cmember;メインウィンドウ呼び出し
    internal static unsafe uint Initialize(SprUploader.CSprHistoryMainProxy* o, HWND__* hwndOwner)
    {
        // Shows the history dialog with the native window as owner; its result follows the 1 or 2
        // convention.
        var result = ((SprUploader.SprHistoryMain)GetObject((GcRoot*)((nint)o + 4))).ShowDialog(new IntPtr(hwndOwner));
        return result == true ? 1u : 2u;
    }

    //---------------------------------------------
    // CSprUploadMain

    // @cmember;メインウィンドウ呼び出し
    internal static unsafe uint Initialize(SprUploader.CSprUploadMainProxy* o, HWND__* hwndOwner)
    {
        // Upload dialog wrapper, with the same owner handling and result mapping.
        var result = ((SprUploader.SprUploadMain)GetObject((GcRoot*)((nint)o + 4))).ShowDialog(new IntPtr(hwndOwner));
        return result == true ? 1u : 2u;
    }

    //---------------------------------------------
    // CStatisticsCommonObjectData

    // @cmember;C++→.NET
    internal static unsafe void CmdName(Statistics.CStatisticsCommonObjectDataProxy* o, ATL.CString* cmdName)
    {
        // ネイティブ→マネージ
        string __cmdName = AnsiToString(CStringGetString((ATL.CSimpleStringT*)cmdName), (uint)CStringGetLength((ATL.CSimpleStringT*)cmdName));
        ((Statistics.StatisticsCommonObjectData)GetObject((GcRoot*)((nint)o + 4))).CmdName = __cmdName;
    }

    //---------------------------------------------
    // CStatisticsGlobalSettings

    // @cmember;C++→.NET
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsNew(Statistics.CStatisticsGlobalSettingsProxy* o)
    {
        // IsNew goes out as one byte; the setter below accepts the same representation.
        return ((Statistics.StatisticsGlobalSettings)GetObject((GcRoot*)((nint)o + 4))).IsNew;
    }

    // @cmember;C++→.NET
    internal static unsafe void IsNew(Statistics.CStatisticsGlobalSettingsProxy* o, [MarshalAs(UnmanagedType.U1)] bool isNew)
    {
        ((Statistics.StatisticsGlobalSettings)GetObject((GcRoot*)((nint)o + 4))).IsNew = isNew;
    }
}
