/*
 * Exposes a managed BoxPlotDisp object to native callers and converts strings and arrays between
 * native memory and managed values. Each proxy accessor takes the GC handle stored
 * ManagedObjectOffset bytes into a native CBoxPlotDispProxy, resolves it through GetObject, and
 * reads or writes one property. Every accessor therefore relies on that handle slot holding a live
 * handle until DisposePtr frees and zeroes it. Array properties go out through the
 * CopyXArrayToBuffer helpers and come in through ToBoolArray or the CalcValuePtr overloads.
 * GetWideLength and CopyToWide form a two-step multibyte-to-UTF-16 conversion: the first sizes the
 * destination including a terminator, and the second fills it.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Security;
using Dorlania.CYTETEC.PrintCreator.Statistics;

internal partial class Module1
{
	/// <summary>
	/// Returns how many UTF-16 characters a buffer needs to hold the converted text plus its
	/// terminator, so the result can be passed as _size to CopyToWide for the same source and
	/// count.
	/// </summary>
	internal static unsafe uint GetWideLength(sbyte* _str, uint _count)
	{
		// MultiByteToWideChar takes an int length, so a count above int.MaxValue would turn
		// negative in the cast below; rejecting it first keeps the cast exact.
		if (_count > 2147483647U)
		{
			throw new ArgumentOutOfRangeException("Size of string exceeds INT_MAX.");
		}
		// Passing a null destination and a size of 0 asks MultiByteToWideChar only for the number
		// of UTF-16 characters the conversion would produce, without writing anything.
		uint num = (uint)MultiByteToWideChar(3U, 0U, _str, (int)_count, null, 0);
		// A zero result counts as a failure only when there was input to convert, so an empty
		// source is accepted and falls through to return 1.
		if (num == 0U && _count != 0U)
		{
			throw new ArgumentException("Conversion from MultiByte to WideChar failed.  Please check the content of the string and/or locale settings.");
		}
		// Adds one slot for the terminator that CopyToWide writes; for example, 5 single-byte
		// characters give 5 + 1 = 6, and an empty source gives 0 + 1 = 1.
		return num + 1U;
	}

	/// <summary>
	/// Converts _count bytes at _src into _dest, which holds _size characters, and always
	/// terminates the result; _size is expected to come from GetWideLength so that there is room
	/// for the terminator.
	/// </summary>
	internal static unsafe void CopyToWide(char* _dest, uint _size, sbyte* _src, uint _count)
	{
		// Both sizes are cast to int for the Win32 call, so each is range-checked first for the
		// same reason as in GetWideLength.
		if (_size > 2147483647U)
		{
			throw new ArgumentOutOfRangeException("Size of string exceeds INT_MAX.");
		}
		if (_count > 2147483647U)
		{
			throw new ArgumentOutOfRangeException("Size of string exceeds INT_MAX.");
		}
		// Here MultiByteToWideChar writes directly into _dest, limited to _size characters, and
		// returns how many it wrote.
		uint num = (uint)MultiByteToWideChar(3U, 0U, _src, (int)_count, _dest, (int)_size);
		// The written count must leave at least one free slot for the terminator. A zero count is
		// allowed only when _size is 1, which is the empty-string case sized by GetWideLength. For
		// example, size 6 and count 5 passes, but a count of 6 would leave no room for the
		// terminator.
		if (num >= _size || (num == 0U && _size != 1U))
		{
			throw new ArgumentException("Conversion from MultiByte to WideChar failed.  Please check the content of the string and/or locale settings.");
		}
		// Places the terminator right after the converted characters; with 5 characters written it
		// goes into _dest[5].
		_dest[num] = '\0';
	}

	/// <summary>
	/// Every accessor from here on follows one pattern: offset the proxy pointer by
	/// ManagedObjectOffset to reach its GcRoot slot, resolve the handle with GetObject, cast the
	/// result to BoxPlotDisp, and forward one property. The cast throws InvalidCastException if the
	/// handle targets another type.
	/// </summary>
	internal static unsafe double get_ClassMinVal(CBoxPlotDispProxy* proxy)
	{
		return ((BoxPlotDisp)Module1.GetObject((GcRoot*)((byte*)proxy + ManagedObjectOffset))).ClassMinVal;
	}

	internal static unsafe void set_ClassMinVal(CBoxPlotDispProxy* proxy, double classMinVal)
	{
		((BoxPlotDisp)Module1.GetObject((GcRoot*)((byte*)proxy + ManagedObjectOffset))).ClassMinVal = classMinVal;
	}

	internal static unsafe double get_ClassMaxVal(CBoxPlotDispProxy* proxy)
	{
		return ((BoxPlotDisp)Module1.GetObject((GcRoot*)((byte*)proxy + ManagedObjectOffset))).ClassMaxVal;
	}

	internal static unsafe void set_ClassMaxVal(CBoxPlotDispProxy* proxy, double classMaxVal)
	{
		((BoxPlotDisp)Module1.GetObject((GcRoot*)((byte*)proxy + ManagedObjectOffset))).ClassMaxVal = classMaxVal;
	}

	internal static unsafe double get_ClassRange(CBoxPlotDispProxy* proxy)
	{
		return ((BoxPlotDisp)Module1.GetObject((GcRoot*)((byte*)proxy + ManagedObjectOffset))).ClassRange;
	}

	internal static unsafe void set_ClassRange(CBoxPlotDispProxy* proxy, double classRange)
	{
		((BoxPlotDisp)Module1.GetObject((GcRoot*)((byte*)proxy + ManagedObjectOffset))).ClassRange = classRange;
	}

	/// <summary>
	/// MarshalAs U1 makes the bool cross to native code as a single byte instead of the default
	/// four-byte form; each bool getter and setter below carries the same attribute.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool get_FlgDiscrete(CBoxPlotDispProxy* proxy)
	{
		return ((BoxPlotDisp)Module1.GetObject((GcRoot*)((byte*)proxy + ManagedObjectOffset))).FlgDiscrete;
	}

	internal static unsafe void set_FlgDiscrete(CBoxPlotDispProxy* proxy, [MarshalAs(UnmanagedType.U1)] bool flgDiscrete)
	{
		((BoxPlotDisp)Module1.GetObject((GcRoot*)((byte*)proxy + ManagedObjectOffset))).FlgDiscrete = flgDiscrete;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool get_FlgUseData(CBoxPlotDispProxy* proxy)
	{
		return ((BoxPlotDisp)Module1.GetObject((GcRoot*)((byte*)proxy + ManagedObjectOffset))).FlgUseData;
	}

	internal static unsafe void set_FlgUseData(CBoxPlotDispProxy* proxy, [MarshalAs(UnmanagedType.U1)] bool flgUseData)
	{
		((BoxPlotDisp)Module1.GetObject((GcRoot*)((byte*)proxy + ManagedObjectOffset))).FlgUseData = flgUseData;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool get_CalcValueType(CBoxPlotDispProxy* proxy)
	{
		return ((BoxPlotDisp)Module1.GetObject((GcRoot*)((byte*)proxy + ManagedObjectOffset))).CalcValueType;
	}

	internal static unsafe void set_CalcValueType(CBoxPlotDispProxy* proxy, [MarshalAs(UnmanagedType.U1)] bool calcValueType)
	{
		((BoxPlotDisp)Module1.GetObject((GcRoot*)((byte*)proxy + ManagedObjectOffset))).CalcValueType = calcValueType;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool get_FlgHorizontalDisplay(CBoxPlotDispProxy* proxy)
	{
		return ((BoxPlotDisp)Module1.GetObject((GcRoot*)((byte*)proxy + ManagedObjectOffset))).FlgHorizontalDisplay;
	}

	internal static unsafe void set_FlgHorizontalDisplay(CBoxPlotDispProxy* proxy, [MarshalAs(UnmanagedType.U1)] bool flgHorizontalDisplay)
	{
		((BoxPlotDisp)Module1.GetObject((GcRoot*)((byte*)proxy + ManagedObjectOffset))).FlgHorizontalDisplay = flgHorizontalDisplay;
	}

	/// <summary>
	/// Array getters hand the managed array to a copy helper together with the caller's buffer and
	/// its capacity in elements, and return whatever int that helper yields to the native caller.
	/// </summary>
	internal static unsafe int get_FlgBoxPlotDisplay(CBoxPlotDispProxy* proxy, int* flgBoxPlotDisplay, int buffLength)
	{
		BoxPlotDisp boxPlotDisp = (BoxPlotDisp)Module1.GetObject((GcRoot*)((byte*)proxy + ManagedObjectOffset));
		// The native side sees these flags as int elements, so the copy helper is the point that
		// maps the managed bool array into the int buffer.
		return Module1.CopyBoolArrayToBuffer(flgBoxPlotDisplay, buffLength, boxPlotDisp.FlgBoxPlotDisplay);
	}

	/// <summary>
	/// Replaces the whole FlgBoxPlotDisplay array with a new one built from length int elements at
	/// the native pointer; the object keeps no reference to the native memory.
	/// </summary>
	internal static unsafe void set_FlgBoxPlotDisplay(CBoxPlotDispProxy* proxy, int* flgBoxPlotDisplay, int length)
	{
		((BoxPlotDisp)Module1.GetObject((GcRoot*)((byte*)proxy + ManagedObjectOffset))).FlgBoxPlotDisplay = Module1.ToBoolArray(flgBoxPlotDisplay, length);
	}

	/// <summary>
	/// Colors travel as short elements, and styles below travel as int elements; each getter is
	/// paired with a setter that rebuilds the array through the matching CalcValuePtr overload.
	/// </summary>
	internal static unsafe int get_BoxPlotLineColor(CBoxPlotDispProxy* proxy, short* boxPlotLineColor, int buffLength)
	{
		BoxPlotDisp boxPlotDisp = (BoxPlotDisp)Module1.GetObject((GcRoot*)((byte*)proxy + ManagedObjectOffset));
		return Module1.CopyShortArrayToBuffer(boxPlotLineColor, buffLength, boxPlotDisp.BoxPlotLineColor);
	}

	/// <summary>
	/// CalcValuePtr copies the elements, so the native caller can free its buffer as soon as this
	/// setter returns.
	/// </summary>
	internal static unsafe void set_BoxPlotLineColor(CBoxPlotDispProxy* proxy, short* boxPlotLineColor, int length)
	{
		((BoxPlotDisp)Module1.GetObject((GcRoot*)((byte*)proxy + ManagedObjectOffset))).BoxPlotLineColor = Module1.CalcValuePtr(boxPlotLineColor, length);
	}

	internal static unsafe int get_BoxPlotLineStyle(CBoxPlotDispProxy* proxy, int* boxPlotLineStyle, int buffLength)
	{
		BoxPlotDisp boxPlotDisp = (BoxPlotDisp)Module1.GetObject((GcRoot*)((byte*)proxy + ManagedObjectOffset));
		return Module1.CopyIntArrayToBuffer(boxPlotLineStyle, buffLength, boxPlotDisp.BoxPlotLineStyle);
	}

	internal static unsafe void set_BoxPlotLineStyle(CBoxPlotDispProxy* proxy, int* boxPlotLineStyle, int length)
	{
		((BoxPlotDisp)Module1.GetObject((GcRoot*)((byte*)proxy + ManagedObjectOffset))).BoxPlotLineStyle = Module1.CalcValuePtr(boxPlotLineStyle, length);
	}

	internal static unsafe int get_BoxPlotMeshColor(CBoxPlotDispProxy* proxy, short* boxPlotMeshColor, int buffLength)
	{
		BoxPlotDisp boxPlotDisp = (BoxPlotDisp)Module1.GetObject((GcRoot*)((byte*)proxy + ManagedObjectOffset));
		return Module1.CopyShortArrayToBuffer(boxPlotMeshColor, buffLength, boxPlotDisp.BoxPlotMeshColor);
	}

	internal static unsafe void set_BoxPlotMeshColor(CBoxPlotDispProxy* proxy, short* boxPlotMeshColor, int length)
	{
		((BoxPlotDisp)Module1.GetObject((GcRoot*)((byte*)proxy + ManagedObjectOffset))).BoxPlotMeshColor = Module1.CalcValuePtr(boxPlotMeshColor, length);
	}

	internal static unsafe int get_BoxPlotMeshStyle(CBoxPlotDispProxy* proxy, int* boxPlotMeshStyle, int buffLength)
	{
		BoxPlotDisp boxPlotDisp = (BoxPlotDisp)Module1.GetObject((GcRoot*)((byte*)proxy + ManagedObjectOffset));
		return Module1.CopyIntArrayToBuffer(boxPlotMeshStyle, buffLength, boxPlotDisp.BoxPlotMeshStyle);
	}

	internal static unsafe void set_BoxPlotMeshStyle(CBoxPlotDispProxy* proxy, int* boxPlotMeshStyle, int length)
	{
		((BoxPlotDisp)Module1.GetObject((GcRoot*)((byte*)proxy + ManagedObjectOffset))).BoxPlotMeshStyle = Module1.CalcValuePtr(boxPlotMeshStyle, length);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool get_FlgMeanValDisplay(CBoxPlotDispProxy* proxy)
	{
		return ((BoxPlotDisp)Module1.GetObject((GcRoot*)((byte*)proxy + ManagedObjectOffset))).FlgMeanValDisplay;
	}

	internal static unsafe void set_FlgMeanValDisplay(CBoxPlotDispProxy* proxy, [MarshalAs(UnmanagedType.U1)] bool flgMeanValDisplay)
	{
		((BoxPlotDisp)Module1.GetObject((GcRoot*)((byte*)proxy + ManagedObjectOffset))).FlgMeanValDisplay = flgMeanValDisplay;
	}

	internal static unsafe double get_BoxPlotScale(CBoxPlotDispProxy* proxy)
	{
		return ((BoxPlotDisp)Module1.GetObject((GcRoot*)((byte*)proxy + ManagedObjectOffset))).BoxPlotScale;
	}

	internal static unsafe void set_BoxPlotScale(CBoxPlotDispProxy* proxy, double boxPlotScale)
	{
		((BoxPlotDisp)Module1.GetObject((GcRoot*)((byte*)proxy + ManagedObjectOffset))).BoxPlotScale = boxPlotScale;
	}

	internal static unsafe double get_BoxPlotEdgeScale(CBoxPlotDispProxy* proxy)
	{
		return ((BoxPlotDisp)Module1.GetObject((GcRoot*)((byte*)proxy + ManagedObjectOffset))).BoxPlotEdgeScale;
	}

	internal static unsafe void set_BoxPlotEdgeScale(CBoxPlotDispProxy* proxy, double boxPlotEdgeScale)
	{
		((BoxPlotDisp)Module1.GetObject((GcRoot*)((byte*)proxy + ManagedObjectOffset))).BoxPlotEdgeScale = boxPlotEdgeScale;
	}

	internal static unsafe int get_MeanValMarkType(CBoxPlotDispProxy* proxy)
	{
		return ((BoxPlotDisp)Module1.GetObject((GcRoot*)((byte*)proxy + ManagedObjectOffset))).MeanValMarkType;
	}

	internal static unsafe void set_MeanValMarkType(CBoxPlotDispProxy* proxy, int meanValMarkType)
	{
		((BoxPlotDisp)Module1.GetObject((GcRoot*)((byte*)proxy + ManagedObjectOffset))).MeanValMarkType = meanValMarkType;
	}

	internal static unsafe int get_MeanValMarkSize(CBoxPlotDispProxy* proxy)
	{
		return ((BoxPlotDisp)Module1.GetObject((GcRoot*)((byte*)proxy + ManagedObjectOffset))).MeanValMarkSize;
	}

	internal static unsafe void set_MeanValMarkSize(CBoxPlotDispProxy* proxy, int meanValMarkSize)
	{
		((BoxPlotDisp)Module1.GetObject((GcRoot*)((byte*)proxy + ManagedObjectOffset))).MeanValMarkSize = meanValMarkSize;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool get_FlgOutlierDisplay(CBoxPlotDispProxy* proxy)
	{
		return ((BoxPlotDisp)Module1.GetObject((GcRoot*)((byte*)proxy + ManagedObjectOffset))).FlgOutlierDisplay;
	}

	internal static unsafe void set_FlgOutlierDisplay(CBoxPlotDispProxy* proxy, [MarshalAs(UnmanagedType.U1)] bool flgOutlierDisplay)
	{
		((BoxPlotDisp)Module1.GetObject((GcRoot*)((byte*)proxy + ManagedObjectOffset))).FlgOutlierDisplay = flgOutlierDisplay;
	}

	internal static unsafe int get_OutlierMarkType(CBoxPlotDispProxy* proxy)
	{
		return ((BoxPlotDisp)Module1.GetObject((GcRoot*)((byte*)proxy + ManagedObjectOffset))).OutlierMarkType;
	}

	internal static unsafe void set_OutlierMarkType(CBoxPlotDispProxy* proxy, int outlierMarkType)
	{
		((BoxPlotDisp)Module1.GetObject((GcRoot*)((byte*)proxy + ManagedObjectOffset))).OutlierMarkType = outlierMarkType;
	}

	internal static unsafe int get_OutlierMarkSize(CBoxPlotDispProxy* proxy)
	{
		return ((BoxPlotDisp)Module1.GetObject((GcRoot*)((byte*)proxy + ManagedObjectOffset))).OutlierMarkSize;
	}

	/// <summary>
	/// The parameter is named outlineMarkSize, but the value is stored in OutlierMarkSize like the
	/// matching getter reads.
	/// </summary>
	internal static unsafe void set_OutlierMarkSize(CBoxPlotDispProxy* proxy, int outlineMarkSize)
	{
		((BoxPlotDisp)Module1.GetObject((GcRoot*)((byte*)proxy + ManagedObjectOffset))).OutlierMarkSize = outlineMarkSize;
	}

	internal static unsafe int get_GridLineStyle(CBoxPlotDispProxy* proxy)
	{
		return ((BoxPlotDisp)Module1.GetObject((GcRoot*)((byte*)proxy + ManagedObjectOffset))).GridLineStyle;
	}

	internal static unsafe void set_GridLineStyle(CBoxPlotDispProxy* proxy, int gridLineStyle)
	{
		((BoxPlotDisp)Module1.GetObject((GcRoot*)((byte*)proxy + ManagedObjectOffset))).GridLineStyle = gridLineStyle;
	}

	/// <summary>
	/// Grid, axis and frame colors are single short values, matching the element type of the color
	/// arrays above.
	/// </summary>
	internal static unsafe short get_GridLineColor(CBoxPlotDispProxy* proxy)
	{
		return ((BoxPlotDisp)Module1.GetObject((GcRoot*)((byte*)proxy + ManagedObjectOffset))).GridLineColor;
	}

	internal static unsafe void set_GridLineColor(CBoxPlotDispProxy* proxy, short gridLineColor)
	{
		((BoxPlotDisp)Module1.GetObject((GcRoot*)((byte*)proxy + ManagedObjectOffset))).GridLineColor = gridLineColor;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool get_FlgGridClassDisplay(CBoxPlotDispProxy* proxy)
	{
		return ((BoxPlotDisp)Module1.GetObject((GcRoot*)((byte*)proxy + ManagedObjectOffset))).FlgGridClassDisplay;
	}

	internal static unsafe void set_FlgGridClassDisplay(CBoxPlotDispProxy* proxy, [MarshalAs(UnmanagedType.U1)] bool flgGridClassDisplay)
	{
		((BoxPlotDisp)Module1.GetObject((GcRoot*)((byte*)proxy + ManagedObjectOffset))).FlgGridClassDisplay = flgGridClassDisplay;
	}

	internal static unsafe short get_AxisColor(CBoxPlotDispProxy* proxy)
	{
		return ((BoxPlotDisp)Module1.GetObject((GcRoot*)((byte*)proxy + ManagedObjectOffset))).AxisColor;
	}

	internal static unsafe void set_AxisColor(CBoxPlotDispProxy* proxy, short axisColor)
	{
		((BoxPlotDisp)Module1.GetObject((GcRoot*)((byte*)proxy + ManagedObjectOffset))).AxisColor = axisColor;
	}

	internal static unsafe int get_AxisTopStyle(CBoxPlotDispProxy* proxy)
	{
		return ((BoxPlotDisp)Module1.GetObject((GcRoot*)((byte*)proxy + ManagedObjectOffset))).AxisTopStyle;
	}

	internal static unsafe void set_AxisTopStyle(CBoxPlotDispProxy* proxy, int axisTopStyle)
	{
		((BoxPlotDisp)Module1.GetObject((GcRoot*)((byte*)proxy + ManagedObjectOffset))).AxisTopStyle = axisTopStyle;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool get_FlgAxisUnitDisplay(CBoxPlotDispProxy* proxy)
	{
		return ((BoxPlotDisp)Module1.GetObject((GcRoot*)((byte*)proxy + ManagedObjectOffset))).FlgAxisUnitDisplay;
	}

	internal static unsafe void set_FlgAxisUnitDisplay(CBoxPlotDispProxy* proxy, [MarshalAs(UnmanagedType.U1)] bool flgAxisUnitDisplay)
	{
		((BoxPlotDisp)Module1.GetObject((GcRoot*)((byte*)proxy + ManagedObjectOffset))).FlgAxisUnitDisplay = flgAxisUnitDisplay;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool get_FlgBoxAxisDisplay(CBoxPlotDispProxy* proxy)
	{
		return ((BoxPlotDisp)Module1.GetObject((GcRoot*)((byte*)proxy + ManagedObjectOffset))).FlgBoxAxisDisplay;
	}

	internal static unsafe void set_FlgBoxAxisDisplay(CBoxPlotDispProxy* proxy, [MarshalAs(UnmanagedType.U1)] bool flgBoxAxisDisplay)
	{
		((BoxPlotDisp)Module1.GetObject((GcRoot*)((byte*)proxy + ManagedObjectOffset))).FlgBoxAxisDisplay = flgBoxAxisDisplay;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool get_FlgDataNameDisplay(CBoxPlotDispProxy* proxy)
	{
		return ((BoxPlotDisp)Module1.GetObject((GcRoot*)((byte*)proxy + ManagedObjectOffset))).FlgDataNameDisplay;
	}

	internal static unsafe void set_FlgDataNameDisplay(CBoxPlotDispProxy* proxy, [MarshalAs(UnmanagedType.U1)] bool flgDataNameDisplay)
	{
		((BoxPlotDisp)Module1.GetObject((GcRoot*)((byte*)proxy + ManagedObjectOffset))).FlgDataNameDisplay = flgDataNameDisplay;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool get_FlgClassAxisDisplay(CBoxPlotDispProxy* proxy)
	{
		return ((BoxPlotDisp)Module1.GetObject((GcRoot*)((byte*)proxy + ManagedObjectOffset))).FlgClassAxisDisplay;
	}

	internal static unsafe void set_FlgClassAxisDisplay(CBoxPlotDispProxy* proxy, [MarshalAs(UnmanagedType.U1)] bool flgClassAxisDisplay)
	{
		((BoxPlotDisp)Module1.GetObject((GcRoot*)((byte*)proxy + ManagedObjectOffset))).FlgClassAxisDisplay = flgClassAxisDisplay;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool get_FlgClassValueDisplay(CBoxPlotDispProxy* proxy)
	{
		return ((BoxPlotDisp)Module1.GetObject((GcRoot*)((byte*)proxy + ManagedObjectOffset))).FlgClassValueDisplay;
	}

	internal static unsafe void set_FlgClassValueDisplay(CBoxPlotDispProxy* proxy, [MarshalAs(UnmanagedType.U1)] bool flgClassValueDisplay)
	{
		((BoxPlotDisp)Module1.GetObject((GcRoot*)((byte*)proxy + ManagedObjectOffset))).FlgClassValueDisplay = flgClassValueDisplay;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool get_FlgClassAxisScaleDisplay(CBoxPlotDispProxy* proxy)
	{
		return ((BoxPlotDisp)Module1.GetObject((GcRoot*)((byte*)proxy + ManagedObjectOffset))).FlgClassAxisScaleDisplay;
	}

	internal static unsafe void set_FlgClassAxisScaleDisplay(CBoxPlotDispProxy* proxy, [MarshalAs(UnmanagedType.U1)] bool flgClassAxisScaleDisplay)
	{
		((BoxPlotDisp)Module1.GetObject((GcRoot*)((byte*)proxy + ManagedObjectOffset))).FlgClassAxisScaleDisplay = flgClassAxisScaleDisplay;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool get_FlgClassAxisScaleValDisplay(CBoxPlotDispProxy* proxy)
	{
		return ((BoxPlotDisp)Module1.GetObject((GcRoot*)((byte*)proxy + ManagedObjectOffset))).FlgClassAxisScaleValDisplay;
	}

	internal static unsafe void set_FlgClassAxisScaleValDisplay(CBoxPlotDispProxy* proxy, [MarshalAs(UnmanagedType.U1)] bool flgClassAxisScaleValDisplay)
	{
		((BoxPlotDisp)Module1.GetObject((GcRoot*)((byte*)proxy + ManagedObjectOffset))).FlgClassAxisScaleValDisplay = flgClassAxisScaleValDisplay;
	}

	internal static unsafe int get_ClassAxisScaleValInterval(CBoxPlotDispProxy* proxy)
	{
		return ((BoxPlotDisp)Module1.GetObject((GcRoot*)((byte*)proxy + ManagedObjectOffset))).ClassAxisScaleValInterval;
	}

	internal static unsafe void set_ClassAxisScaleValInterval(CBoxPlotDispProxy* proxy, int classAxisScaleValInterval)
	{
		((BoxPlotDisp)Module1.GetObject((GcRoot*)((byte*)proxy + ManagedObjectOffset))).ClassAxisScaleValInterval = classAxisScaleValInterval;
	}

	/// <summary>
	/// Unlike the other properties, ClassAxisUnit is set from an ATL CString and not from a
	/// primitive value.
	/// </summary>
	internal static unsafe void set_ClassAxisUnit(CBoxPlotDispProxy* proxy, ATL.CStringT* classAxisUnit)
	{
		// Reads the CString's raw buffer and its length and converts exactly that many characters
		// into a managed string, so the conversion does not depend on finding a terminator.
		string text = Module1.AnsiToString(Module1.CStringGetString((ATL.CSimpleStringT*)classAxisUnit), (uint)Module1.CStringGetLength((ATL.CSimpleStringT*)classAxisUnit));
		((BoxPlotDisp)Module1.GetObject((GcRoot*)((byte*)proxy + ManagedObjectOffset))).ClassAxisUnit = text;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool get_FlgClassAxisRangeAutoCalc(CBoxPlotDispProxy* proxy)
	{
		return ((BoxPlotDisp)Module1.GetObject((GcRoot*)((byte*)proxy + ManagedObjectOffset))).FlgClassAxisRangeAutoCalc;
	}

	internal static unsafe void set_FlgClassAxisRangeAutoCalc(CBoxPlotDispProxy* proxy, [MarshalAs(UnmanagedType.U1)] bool flgClassAxisRangeAutoCalc)
	{
		((BoxPlotDisp)Module1.GetObject((GcRoot*)((byte*)proxy + ManagedObjectOffset))).FlgClassAxisRangeAutoCalc = flgClassAxisRangeAutoCalc;
	}

	internal static unsafe int get_ClassAxisLowerSpace(CBoxPlotDispProxy* proxy)
	{
		return ((BoxPlotDisp)Module1.GetObject((GcRoot*)((byte*)proxy + ManagedObjectOffset))).ClassAxisLowerSpace;
	}

	internal static unsafe void set_ClassAxisLowerSpace(CBoxPlotDispProxy* proxy, int classAxisLowerSpace)
	{
		((BoxPlotDisp)Module1.GetObject((GcRoot*)((byte*)proxy + ManagedObjectOffset))).ClassAxisLowerSpace = classAxisLowerSpace;
	}

	internal static unsafe int get_ClassAxisUpperSpace(CBoxPlotDispProxy* proxy)
	{
		return ((BoxPlotDisp)Module1.GetObject((GcRoot*)((byte*)proxy + ManagedObjectOffset))).ClassAxisUpperSpace;
	}

	internal static unsafe void set_ClassAxisUpperSpace(CBoxPlotDispProxy* proxy, int classAxisUpperSpace)
	{
		((BoxPlotDisp)Module1.GetObject((GcRoot*)((byte*)proxy + ManagedObjectOffset))).ClassAxisUpperSpace = classAxisUpperSpace;
	}

	internal static unsafe int get_ClassFractionalDigit(CBoxPlotDispProxy* proxy)
	{
		return ((BoxPlotDisp)Module1.GetObject((GcRoot*)((byte*)proxy + ManagedObjectOffset))).ClassFractionalDigit;
	}

	internal static unsafe void set_ClassFractionalDigit(CBoxPlotDispProxy* proxy, int classFractionalDigit)
	{
		((BoxPlotDisp)Module1.GetObject((GcRoot*)((byte*)proxy + ManagedObjectOffset))).ClassFractionalDigit = classFractionalDigit;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool get_FlgFrameDisplay(CBoxPlotDispProxy* proxy)
	{
		return ((BoxPlotDisp)Module1.GetObject((GcRoot*)((byte*)proxy + ManagedObjectOffset))).FlgFrameDisplay;
	}

	internal static unsafe void set_FlgFrameDisplay(CBoxPlotDispProxy* proxy, [MarshalAs(UnmanagedType.U1)] bool flgFrameDisplay)
	{
		((BoxPlotDisp)Module1.GetObject((GcRoot*)((byte*)proxy + ManagedObjectOffset))).FlgFrameDisplay = flgFrameDisplay;
	}

	internal static unsafe short get_FrameColor(CBoxPlotDispProxy* proxy)
	{
		return ((BoxPlotDisp)Module1.GetObject((GcRoot*)((byte*)proxy + ManagedObjectOffset))).FrameColor;
	}

	internal static unsafe void set_FrameColor(CBoxPlotDispProxy* proxy, short frameColor)
	{
		((BoxPlotDisp)Module1.GetObject((GcRoot*)((byte*)proxy + ManagedObjectOffset))).FrameColor = frameColor;
	}

	/// <summary>
	/// Copies length shorts from native memory into a new managed array. A null pointer yields a
	/// zero-filled array of the requested length, and a negative length throws OverflowException
	/// from the allocation.
	/// </summary>
	internal static unsafe short[] CalcValuePtr(short* nativeArray, int length)
	{
		// The array is allocated before the null check, so a null source still returns length
		// elements; for example, null with length 3 gives {0, 0, 0}.
		short[] array = new short[length];
		if (nativeArray == null)
		{
			return array;
		}
		int i = 0;
		// The guard keeps the do-while from running once when length is 0, which would index past
		// the empty array.
		if (0 < length)
		{
			do
			{
				// Element-by-element copy; for example, length 3 over native {4, 7, 9} yields {4,
				// 7, 9}. The caller must supply at least length readable elements.
				array[i] = nativeArray[i];
				i++;
			}
			while (i < length);
		}
		return array;
	}

	/// <summary>
	/// Same contract as the short overload, for int elements such as line and mesh styles: the
	/// output always has length elements, zero-filled when the source pointer is null.
	/// </summary>
	internal static unsafe int[] CalcValuePtr(int* nativeArray, int length)
	{
		int[] array = new int[length];
		if (nativeArray == null)
		{
			return array;
		}
		int i = 0;
		if (0 < length)
		{
			do
			{
				array[i] = nativeArray[i];
				i++;
			}
			while (i < length);
		}
		return array;
	}

	/// <summary>
	/// Releases the character array held by a wide-character marshaling buffer; the array pointer
	/// is read from the first 32 bits of the context.
	/// </summary>
	internal static unsafe void FreeMarshalContext(msclr.interop.details.WideCharBuffer* context)
	{
		Module1.DeleteArray(*(int*)context);
	}

	/// <summary>
	/// Same release step as the wide-character overload, applied to an ANSI marshaling buffer.
	/// </summary>
	internal static unsafe void FreeMarshalContext(msclr.interop.details.AnsiCharBuffer* context)
	{
		Module1.DeleteArray(*(int*)context);
	}

	/// <summary>
	/// Drops one reference held by the storage. The reference-count pointer is read from the 32-bit
	/// field at byte offset 4, and a zero value means there is nothing to release.
	/// </summary>
	internal static unsafe void ReleaseStorage(std.Module1PropertyPtr* storage)
	{
		uint buffer = (uint)(*(int*)((byte*)storage + 4));
		if (buffer != 0U)
		{
			// Skipping the call for zero keeps an empty storage from reaching the shared decrement
			// routine.
			Module1.SharedPtrDecrementReference(buffer);
		}
	}

	/// <summary>
	/// Turns the 32-bit value stored in a GcRoot slot back into a GCHandle and returns the object
	/// it keeps alive; all proxy accessors above depend on this lookup.
	/// </summary>
	[SecuritySafeCritical]
	internal static unsafe object GetObject(GcRoot* ptr)
	{
		// Reads the handle as a 32-bit int and widens it to IntPtr, so the slot layout is one
		// int-sized handle value.
		IntPtr intPtr = new IntPtr(*(int*)ptr);
		// Converting IntPtr.Zero to a GCHandle throws InvalidOperationException, so calling an
		// accessor after DisposePtr has cleared the slot fails here.
		GCHandle gchandle = (GCHandle)intPtr;
		return gchandle.Target;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe void DisposePtr(GcRoot* ptr)
	{
		IntPtr intPtr = new IntPtr(*(int*)ptr);
		GCHandle gchandle = (GCHandle)intPtr;
		// After Free the handle value must not be converted again; the next line zeroes the slot
		// so a later GetObject fails instead of resolving a stale handle.
		gchandle.Free();
		*(int*)ptr = 0;
	}

	internal static unsafe void Destroy(std.Module1Trivial* value)
	{
	}
}
