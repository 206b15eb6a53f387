/*
 * Connects native proxy structs to managed objects. Each accessor takes a native proxy pointer,
 * finds the managed object held through the GcRoot at ManagedObjectOffset, and reads or writes one
 * property, converting strings, flag arrays and number arrays at the boundary. The create-text
 * event handler keeps a managed-object proxy at offset 8 and a handler function at offset 16; its
 * assign, set-handler and invoke methods all meet at that offset-16 slot. The remaining methods
 * manage native shared-pointer slots and a vector of 8-byte elements whose first, last and
 * end-of-storage words sit at offsets 0, 4 and 8. Appends use spare capacity or grow through a
 * reallocation helper, growth adds half the capacity up to a fixed ceiling, and teardown drops
 * each element's reference before the block is freed.
 */
using System;
using System.Runtime.InteropServices;

internal partial class Module1
{
    /// <summary>
    /// Copies a create-text handler member by member: first the managed-object proxy at offset 8,
    /// then the handler function at offset 16. The two copies touch separate fields, so neither one
    /// depends on the other. The method returns o so that assignments can be chained.
    /// </summary>
    internal static unsafe Dorlania.CYTETEC.PrintCreator.Search.CCreateTextEventHandler* CreateTextEventHandlerAssign(Dorlania.CYTETEC.PrintCreator.Search.CCreateTextEventHandler* o, Dorlania.CYTETEC.PrintCreator.Search.CCreateTextEventHandler* other)
    {
        // The managed part sits at offset 8, not at the start, so both pointers have to be moved
        // by 8 before the cast; the bridge and proxy methods below cast without any offset.
        ManagedObjectAssign((Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)((IntPtr)o + 8), (Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)((IntPtr)other + 8));
        // Offset 16 is the same slot that CreateTextEventHandlerBaseInvoke reads and
        // CreateTextEventHandlerBaseSetHandler writes, so after this copy o calls the handler that
        // other held.
        CreateTextFunctionAssign((std.CreateTextHandlerFunction*)((IntPtr)o + 16), (std.CreateTextHandlerFunction*)((IntPtr)other + 16));
        return o;
    }

    /// <summary>
    /// Same member-wise copy as CreateTextEventHandlerAssign, for CCreateTextEventHandlerBase.
    /// </summary>
    internal static unsafe Dorlania.CYTETEC.Common.Proxy.CCreateTextEventHandlerBase* CreateTextEventHandlerBaseAssign(Dorlania.CYTETEC.Common.Proxy.CCreateTextEventHandlerBase* o, Dorlania.CYTETEC.Common.Proxy.CCreateTextEventHandlerBase* other)
    {
        ManagedObjectAssign((Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)((IntPtr)o + 8), (Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)((IntPtr)other + 8));
        CreateTextFunctionAssign((std.CreateTextHandlerFunction*)((IntPtr)o + 16), (std.CreateTextHandlerFunction*)((IntPtr)other + 16));
        return o;
    }

    /// <summary>
    /// Same member-wise copy as CreateTextEventHandlerAssign.
    /// </summary>
    internal static unsafe Dorlania.CYTETEC.PrintCreator.Search.CCreateTextEventHandler* CreateTextEventHandlerCopyConstruct(Dorlania.CYTETEC.PrintCreator.Search.CCreateTextEventHandler* o, Dorlania.CYTETEC.PrintCreator.Search.CCreateTextEventHandler* other)
    {
        ManagedObjectAssign((Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)((IntPtr)o + 8), (Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)((IntPtr)other + 8));
        CreateTextFunctionAssign((std.CreateTextHandlerFunction*)((IntPtr)o + 16), (std.CreateTextHandlerFunction*)((IntPtr)other + 16));
        return o;
    }

    /// <summary>
    /// The bridge proxy is destroyed through the shared managed-object teardown. Here the proxy
    /// pointer is cast as it is, because for this type the managed-object proxy starts at offset 0.
    /// </summary>
    internal static unsafe void CreateTextEventBridgeDestroy(Dorlania.CYTETEC.Common.Proxy.CCreateTextEventBridgeProxy* o)
    {
        ManagedObjectDestroy((Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)o);
    }

    /// <summary>
    /// Destroying a handler function only tidies it, after viewing it as its base type.
    /// CreateTextFunctionBaseDestroy ends the same way, so both destroy paths release the stored
    /// callable identically.
    /// </summary>
    internal static unsafe void CreateTextFunctionDestroy(std.CreateTextHandlerFunction* o)
    {
        CreateTextFunctionTidy((std.CreateTextHandlerFunctionBase*)o);
    }

    /// <summary>
    /// Assignment between proxies delegates wholly to the shared proxy base through ManagedObjectAssign, which
    /// returns o so that assignments can be chained.
    /// </summary>
    internal static unsafe Dorlania.CYTETEC.PrintCreator.Search.CCreateTextEventHandlerProxy* CreateTextEventHandlerProxyAssign(Dorlania.CYTETEC.PrintCreator.Search.CCreateTextEventHandlerProxy* o, Dorlania.CYTETEC.PrintCreator.Search.CCreateTextEventHandlerProxy* r)
    {
        ManagedObjectAssign((Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)o, (Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)r);
        return o;
    }

    /// <summary>
    /// Handler proxies are torn down through the shared managed-object teardown on o itself, with
    /// no offset, in the same way as the bridge proxy.
    /// </summary>
    internal static unsafe void CreateTextEventHandlerProxyDestroy(Dorlania.CYTETEC.PrintCreator.Search.CCreateTextEventHandlerProxy* o)
    {
        ManagedObjectDestroy((Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)o);
    }

    /// <summary>
    /// Builds a managed string from the native string's buffer (CStringGetString) and length (CStringGetLength), then stores
    /// it on the managed event args reached through the handle at offset 4. The length is passed
    /// explicitly, so embedded zero characters are not treated as terminators.
    /// </summary>
    internal static unsafe void CreateTextEventArgsSetQuestionDataPath(Dorlania.CYTETEC.PrintCreator.Search.CCreateTextEventArgsProxy* o, ATL.CStringT* questionDataPath)
    {
        string text = AnsiToString(CStringGetString((ATL.CSimpleStringT*)questionDataPath), (uint)CStringGetLength((ATL.CSimpleStringT*)questionDataPath));
        ((Dorlania.CYTETEC.PrintCreator.Search.CreateTextEventArgs)GetObject((GcRoot*)((IntPtr)o + ManagedObjectOffset))).QuestionDataPath = text;
    }

    /// <summary>
    /// Converts the text with the same buffer-and-length call used for QuestionDataPath, so
    /// embedded zero characters survive here as well, and then stores it as QuestionText on the
    /// same event-args object.
    /// </summary>
    internal static unsafe void CreateTextEventArgsSetQuestionText(Dorlania.CYTETEC.PrintCreator.Search.CCreateTextEventArgsProxy* o, ATL.CStringT* questionText)
    {
        string text = AnsiToString(CStringGetString((ATL.CSimpleStringT*)questionText), (uint)CStringGetLength((ATL.CSimpleStringT*)questionText));
        ((Dorlania.CYTETEC.PrintCreator.Search.CreateTextEventArgs)GetObject((GcRoot*)((IntPtr)o + ManagedObjectOffset))).QuestionText = text;
    }

    /// <summary>
    /// The same conversion as the two setters above, applied to ExplanationText. An empty native
    /// string gives a length of 0 and therefore an empty managed string.
    /// </summary>
    internal static unsafe void CreateTextEventArgsSetExplanationText(Dorlania.CYTETEC.PrintCreator.Search.CCreateTextEventArgsProxy* o, ATL.CStringT* ExplanationText)
    {
        string text = AnsiToString(CStringGetString((ATL.CSimpleStringT*)ExplanationText), (uint)CStringGetLength((ATL.CSimpleStringT*)ExplanationText));
        ((Dorlania.CYTETEC.PrintCreator.Search.CreateTextEventArgs)GetObject((GcRoot*)((IntPtr)o + ManagedObjectOffset))).ExplanationText = text;
    }

    /// <summary>
    /// Tidies the base function directly. CreateTextFunctionDestroy casts to this same base type
    /// and calls the same tidy, so a whole function and a bare base are destroyed alike.
    /// </summary>
    internal static unsafe void CreateTextFunctionBaseDestroy(std.CreateTextHandlerFunctionBase* o)
    {
        CreateTextFunctionTidy(o);
    }

    /// <summary>
    /// Bridge assignment copies only the shared managed-object part, because the bridge proxy is
    /// that part at offset 0. It returns o so that assignments can be chained.
    /// </summary>
    internal static unsafe Dorlania.CYTETEC.Common.Proxy.CCreateTextEventBridgeProxy* CreateTextEventBridgeAssign(Dorlania.CYTETEC.Common.Proxy.CCreateTextEventBridgeProxy* o, Dorlania.CYTETEC.Common.Proxy.CCreateTextEventBridgeProxy* r)
    {
        ManagedObjectAssign((Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)o, (Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)r);
        return o;
    }

    /// <summary>
    /// Invokes the handler function stored at offset 16 of the handler base and passes sender and
    /// args on unchanged. Nothing is returned, so the native caller learns whether a handler ran
    /// only through any changes the handler made to args.
    /// </summary>
    internal static unsafe void CreateTextEventHandlerBaseInvoke(Dorlania.CYTETEC.Common.Proxy.CCreateTextEventHandlerBase* o, Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy* sender, Dorlania.CYTETEC.PrintCreator.Search.CCreateTextEventArgsProxy* args)
    {
        // This is the same offset-16 slot that the assign and copy-construct methods fill, so a
        // handler copied from another object is the one called here.
        std.CreateTextHandlerFunction* handler = (std.CreateTextHandlerFunction*)((IntPtr)o + 16);
        if (CreateTextFunctionIsCallable(handler))
        {
            CreateTextFunctionInvoke((std.CreateTextHandlerFunctionBase*)handler, sender, args);
        }
    }

    /// <summary>
    /// Replaces the callable at offset 16. From the next CreateTextEventHandlerBaseInvoke onward,
    /// the new handler is used; if the new one is unbound, later invokes do nothing.
    /// </summary>
    internal static unsafe void CreateTextEventHandlerBaseSetHandler(Dorlania.CYTETEC.Common.Proxy.CCreateTextEventHandlerBase* o, std.CreateTextHandlerFunction* eventHandler)
    {
        CreateTextFunctionAssign((std.CreateTextHandlerFunction*)((IntPtr)o + 16), eventHandler);
    }

    /// <summary>
    /// Resolves the managed bridge behind the proxy and calls its Detach. The proxy itself is not
    /// destroyed here; that is done by CreateTextEventBridgeDestroy.
    /// </summary>
    internal static unsafe void CreateTextEventBridgeDetach(Dorlania.CYTETEC.Common.Proxy.CCreateTextEventBridgeProxy* o)
    {
        ((Dorlania.CYTETEC.Common.Proxy.CreateTextEventBridge)GetObject((GcRoot*)((IntPtr)o + ManagedObjectOffset))).Detach();
    }

    /// <summary>
    /// MarshalAs U1 makes the returned bool cross the boundary as a single byte, 0 or 1, instead of
    /// the default four-byte form. The other bool accessors below use the same marshalling.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool CreateTextFunctionIsCallable(std.CreateTextHandlerFunction* o)
    {
        // The handler counts as bound when the word at offset 36 of the stored callable is
        // non-zero. CreateTextEventHandlerBaseInvoke calls through only in that case, so an empty handler is ignored rather
        // than invoked.
        return *(int*)((IntPtr)o + 36) != 0;
    }

    /// <summary>
    /// The body is empty, so calling this releases neither pointer nor place, and the tag parameter
    /// only selects this overload.
    /// </summary>
    internal static unsafe void delete(void* pointer, void* place, CreateTextPlacementNew.__clr_placement_new_t tag)
    {
    }

    /// <summary>
    /// Every DataDisp accessor from here on resolves the DataDisp object from the proxy at
    /// ManagedObjectOffset on each call and works on one property directly. Nothing is cached on
    /// the native side, so a read always reflects the latest write from either side.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool DataDispGetFlgTitleDisplay(Dorlania.CYTETEC.PrintCreator.Statistics.CDataDispProxy* o)
    {
        return ((Dorlania.CYTETEC.PrintCreator.Statistics.DataDisp)GetObject((GcRoot*)((IntPtr)o + ManagedObjectOffset))).FlgTitleDisplay;
    }

    /// <summary>
    /// The bool arrives as one byte because of the U1 marshalling and is stored unchanged. The
    /// getter above returns it in the same one-byte form.
    /// </summary>
    internal static unsafe void DataDispSetFlgTitleDisplay(Dorlania.CYTETEC.PrintCreator.Statistics.CDataDispProxy* o, [MarshalAs(UnmanagedType.U1)] bool flgTitleDisplay)
    {
        ((Dorlania.CYTETEC.PrintCreator.Statistics.DataDisp)GetObject((GcRoot*)((IntPtr)o + ManagedObjectOffset))).FlgTitleDisplay = flgTitleDisplay;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool DataDispGetFlgVerticalDisplay(Dorlania.CYTETEC.PrintCreator.Statistics.CDataDispProxy* o)
    {
        return ((Dorlania.CYTETEC.PrintCreator.Statistics.DataDisp)GetObject((GcRoot*)((IntPtr)o + ManagedObjectOffset))).FlgVerticalDisplay;
    }

    internal static unsafe void DataDispSetFlgVerticalDisplay(Dorlania.CYTETEC.PrintCreator.Statistics.CDataDispProxy* o, [MarshalAs(UnmanagedType.U1)] bool flgVerticalDisplay)
    {
        ((Dorlania.CYTETEC.PrintCreator.Statistics.DataDisp)GetObject((GcRoot*)((IntPtr)o + ManagedObjectOffset))).FlgVerticalDisplay = flgVerticalDisplay;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool DataDispGetFlgTableWrap(Dorlania.CYTETEC.PrintCreator.Statistics.CDataDispProxy* o)
    {
        return ((Dorlania.CYTETEC.PrintCreator.Statistics.DataDisp)GetObject((GcRoot*)((IntPtr)o + ManagedObjectOffset))).FlgTableWrap;
    }

    internal static unsafe void DataDispSetFlgTableWrap(Dorlania.CYTETEC.PrintCreator.Statistics.CDataDispProxy* o, [MarshalAs(UnmanagedType.U1)] bool flgTableWrap)
    {
        ((Dorlania.CYTETEC.PrintCreator.Statistics.DataDisp)GetObject((GcRoot*)((IntPtr)o + ManagedObjectOffset))).FlgTableWrap = flgTableWrap;
    }

    /// <summary>
    /// An int count is passed straight through. This shim does no check, so 0 or a negative number
    /// reaches the property unchanged and the getter returns it as stored.
    /// </summary>
    internal static unsafe int DataDispGetVariateDataNumberPerTable(Dorlania.CYTETEC.PrintCreator.Statistics.CDataDispProxy* o)
    {
        return ((Dorlania.CYTETEC.PrintCreator.Statistics.DataDisp)GetObject((GcRoot*)((IntPtr)o + ManagedObjectOffset))).VariateDataNumberPerTable;
    }

    internal static unsafe void DataDispSetVariateDataNumberPerTable(Dorlania.CYTETEC.PrintCreator.Statistics.CDataDispProxy* o, int variateDataNumberPerTable)
    {
        ((Dorlania.CYTETEC.PrintCreator.Statistics.DataDisp)GetObject((GcRoot*)((IntPtr)o + ManagedObjectOffset))).VariateDataNumberPerTable = variateDataNumberPerTable;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool DataDispGetFlgAllHeadDisplay(Dorlania.CYTETEC.PrintCreator.Statistics.CDataDispProxy* o)
    {
        return ((Dorlania.CYTETEC.PrintCreator.Statistics.DataDisp)GetObject((GcRoot*)((IntPtr)o + ManagedObjectOffset))).FlgAllHeadDisplay;
    }

    internal static unsafe void DataDispSetFlgAllHeadDisplay(Dorlania.CYTETEC.PrintCreator.Statistics.CDataDispProxy* o, [MarshalAs(UnmanagedType.U1)] bool flgAllHeadDisplay)
    {
        ((Dorlania.CYTETEC.PrintCreator.Statistics.DataDisp)GetObject((GcRoot*)((IntPtr)o + ManagedObjectOffset))).FlgAllHeadDisplay = flgAllHeadDisplay;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool DataDispGetFlgHeadDisplay(Dorlania.CYTETEC.PrintCreator.Statistics.CDataDispProxy* o)
    {
        return ((Dorlania.CYTETEC.PrintCreator.Statistics.DataDisp)GetObject((GcRoot*)((IntPtr)o + ManagedObjectOffset))).FlgHeadDisplay;
    }

    internal static unsafe void DataDispSetFlgHeadDisplay(Dorlania.CYTETEC.PrintCreator.Statistics.CDataDispProxy* o, [MarshalAs(UnmanagedType.U1)] bool flgHeadDisplay)
    {
        ((Dorlania.CYTETEC.PrintCreator.Statistics.DataDisp)GetObject((GcRoot*)((IntPtr)o + ManagedObjectOffset))).FlgHeadDisplay = flgHeadDisplay;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool DataDispGetFlgLabelDisplay(Dorlania.CYTETEC.PrintCreator.Statistics.CDataDispProxy* o)
    {
        return ((Dorlania.CYTETEC.PrintCreator.Statistics.DataDisp)GetObject((GcRoot*)((IntPtr)o + ManagedObjectOffset))).FlgLabelDisplay;
    }

    internal static unsafe void DataDispSetFlgLabelDisplay(Dorlania.CYTETEC.PrintCreator.Statistics.CDataDispProxy* o, [MarshalAs(UnmanagedType.U1)] bool flgLabelDisplay)
    {
        ((Dorlania.CYTETEC.PrintCreator.Statistics.DataDisp)GetObject((GcRoot*)((IntPtr)o + ManagedObjectOffset))).FlgLabelDisplay = flgLabelDisplay;
    }

    /// <summary>
    /// Colours cross as 16-bit shorts in both directions; there is no widening or translation in
    /// this shim.
    /// </summary>
    internal static unsafe short DataDispGetHeadLabelTextColor(Dorlania.CYTETEC.PrintCreator.Statistics.CDataDispProxy* o)
    {
        return ((Dorlania.CYTETEC.PrintCreator.Statistics.DataDisp)GetObject((GcRoot*)((IntPtr)o + ManagedObjectOffset))).HeadLabelTextColor;
    }

    internal static unsafe void DataDispSetHeadLabelTextColor(Dorlania.CYTETEC.PrintCreator.Statistics.CDataDispProxy* o, short headLabelTextColor)
    {
        ((Dorlania.CYTETEC.PrintCreator.Statistics.DataDisp)GetObject((GcRoot*)((IntPtr)o + ManagedObjectOffset))).HeadLabelTextColor = headLabelTextColor;
    }

    /// <summary>
    /// The alignment is a plain int in both directions. Any meaning of the number is defined by the
    /// managed property, not here.
    /// </summary>
    internal static unsafe int DataDispGetHeadLabelTextAlign(Dorlania.CYTETEC.PrintCreator.Statistics.CDataDispProxy* o)
    {
        return ((Dorlania.CYTETEC.PrintCreator.Statistics.DataDisp)GetObject((GcRoot*)((IntPtr)o + ManagedObjectOffset))).HeadLabelTextAlign;
    }

    internal static unsafe void DataDispSetHeadLabelTextAlign(Dorlania.CYTETEC.PrintCreator.Statistics.CDataDispProxy* o, int headLabelTextAlign)
    {
        ((Dorlania.CYTETEC.PrintCreator.Statistics.DataDisp)GetObject((GcRoot*)((IntPtr)o + ManagedObjectOffset))).HeadLabelTextAlign = headLabelTextAlign;
    }

    /// <summary>
    /// Array-valued property: CopyBoolArrayToBuffer copies the managed value into the caller's buffer of buffLength
    /// entries, and its result is returned to the caller unchanged.
    /// </summary>
    internal static unsafe int DataDispGetFlgDataDisplay(Dorlania.CYTETEC.PrintCreator.Statistics.CDataDispProxy* o, int* flgDataDisplay, int buffLength)
    {
        Dorlania.CYTETEC.PrintCreator.Statistics.DataDisp dataDisp = (Dorlania.CYTETEC.PrintCreator.Statistics.DataDisp)GetObject((GcRoot*)((IntPtr)o + ManagedObjectOffset));
        // The property is read once into a local, and the copy then works on that single array.
        bool[] flgDataDisplay2 = dataDisp.FlgDataDisplay;
        return CopyBoolArrayToBuffer(flgDataDisplay, buffLength, flgDataDisplay2);
    }

    /// <summary>
    /// Array-valued setter: ToBoolArray builds the managed value from length native entries before it is
    /// assigned.
    /// </summary>
    internal static unsafe void DataDispSetFlgDataDisplay(Dorlania.CYTETEC.PrintCreator.Statistics.CDataDispProxy* o, int* flgDataDisplay, int length)
    {
        ((Dorlania.CYTETEC.PrintCreator.Statistics.DataDisp)GetObject((GcRoot*)((IntPtr)o + ManagedObjectOffset))).FlgDataDisplay = ToBoolArray(flgDataDisplay, length);
    }

    /// <summary>
    /// Same buffer protocol as DataDispGetFlgDataDisplay, through CopyShortArrayToBuffer and CalcValuePtr for the short-typed colour values.
    /// </summary>
    internal static unsafe int DataDispGetDataTextColor(Dorlania.CYTETEC.PrintCreator.Statistics.CDataDispProxy* o, short* dataTextColor, int buffLength)
    {
        // Resolves the object once, then hands its short array to the copy helper together with
        // the caller's buffer and its length.
        Dorlania.CYTETEC.PrintCreator.Statistics.DataDisp dataDisp = (Dorlania.CYTETEC.PrintCreator.Statistics.DataDisp)GetObject((GcRoot*)((IntPtr)o + ManagedObjectOffset));
        short[] dataTextColor2 = dataDisp.DataTextColor;
        return CopyShortArrayToBuffer(dataTextColor, buffLength, dataTextColor2);
    }

    /// <summary>
    /// CalcValuePtr takes a short* here and an int* in the fraction-digit and add-cell setters, so
    /// it is resolved by element type. The array it builds from length entries replaces the whole
    /// property value.
    /// </summary>
    internal static unsafe void DataDispSetDataTextColor(Dorlania.CYTETEC.PrintCreator.Statistics.CDataDispProxy* o, short* dataTextColor, int length)
    {
        ((Dorlania.CYTETEC.PrintCreator.Statistics.DataDisp)GetObject((GcRoot*)((IntPtr)o + ManagedObjectOffset))).DataTextColor = CalcValuePtr(dataTextColor, length);
    }

    /// <summary>
    /// A single int alignment that applies to the data text, unlike the per-entry arrays on either
    /// side of it.
    /// </summary>
    internal static unsafe int DataDispGetDataTextAlign(Dorlania.CYTETEC.PrintCreator.Statistics.CDataDispProxy* o)
    {
        return ((Dorlania.CYTETEC.PrintCreator.Statistics.DataDisp)GetObject((GcRoot*)((IntPtr)o + ManagedObjectOffset))).DataTextAlign;
    }

    internal static unsafe void DataDispSetDataTextAlign(Dorlania.CYTETEC.PrintCreator.Statistics.CDataDispProxy* o, int dataTextAlign)
    {
        ((Dorlania.CYTETEC.PrintCreator.Statistics.DataDisp)GetObject((GcRoot*)((IntPtr)o + ManagedObjectOffset))).DataTextAlign = dataTextAlign;
    }

    /// <summary>
    /// Same buffer protocol, through CopyIntArrayToBuffer and CalcValuePtr, for int arrays; DataDispGetAddCellInfo and DataDispSetAddCellInfo follow it too.
    /// </summary>
    internal static unsafe int DataDispGetDataFractionalDigit(Dorlania.CYTETEC.PrintCreator.Statistics.CDataDispProxy* o, int* dataFractionalDigit, int buffLength)
    {
        Dorlania.CYTETEC.PrintCreator.Statistics.DataDisp dataDisp = (Dorlania.CYTETEC.PrintCreator.Statistics.DataDisp)GetObject((GcRoot*)((IntPtr)o + ManagedObjectOffset));
        int[] dataFractionalDigit2 = dataDisp.DataFractionalDigit;
        return CopyIntArrayToBuffer(dataFractionalDigit, buffLength, dataFractionalDigit2);
    }

    /// <summary>
    /// length says how many ints are read from dataFractionalDigit to build the new array. A length
    /// of 0 passes an empty request to CalcValuePtr.
    /// </summary>
    internal static unsafe void DataDispSetDataFractionalDigit(Dorlania.CYTETEC.PrintCreator.Statistics.CDataDispProxy* o, int* dataFractionalDigit, int length)
    {
        ((Dorlania.CYTETEC.PrintCreator.Statistics.DataDisp)GetObject((GcRoot*)((IntPtr)o + ManagedObjectOffset))).DataFractionalDigit = CalcValuePtr(dataFractionalDigit, length);
    }

    /// <summary>
    /// The plus-symbol flags use the bool-array protocol of FlgDataDisplay: bools go out into an
    /// int buffer through CopyBoolArrayToBuffer, and the helper's count is returned.
    /// </summary>
    internal static unsafe int DataDispGetFlgPlusSymbolDisplay(Dorlania.CYTETEC.PrintCreator.Statistics.CDataDispProxy* o, int* flgPlusSymbolDisplay, int buffLength)
    {
        Dorlania.CYTETEC.PrintCreator.Statistics.DataDisp dataDisp = (Dorlania.CYTETEC.PrintCreator.Statistics.DataDisp)GetObject((GcRoot*)((IntPtr)o + ManagedObjectOffset));
        bool[] flgPlusSymbolDisplay2 = dataDisp.FlgPlusSymbolDisplay;
        return CopyBoolArrayToBuffer(flgPlusSymbolDisplay, buffLength, flgPlusSymbolDisplay2);
    }

    /// <summary>
    /// Ints from the native side are turned into bools by ToBoolArray before assignment, the same
    /// path used for FlgDataDisplay.
    /// </summary>
    internal static unsafe void DataDispSetFlgPlusSymbolDisplay(Dorlania.CYTETEC.PrintCreator.Statistics.CDataDispProxy* o, int* flgPlusSymbolDisplay, int length)
    {
        ((Dorlania.CYTETEC.PrintCreator.Statistics.DataDisp)GetObject((GcRoot*)((IntPtr)o + ManagedObjectOffset))).FlgPlusSymbolDisplay = ToBoolArray(flgPlusSymbolDisplay, length);
    }

    /// <summary>
    /// The line-style getters and setters that follow all pass the value as a plain int in both
    /// directions, with no mapping and no range check in this shim.
    /// </summary>
    internal static unsafe int DataDispGetLabelDataLineStyle(Dorlania.CYTETEC.PrintCreator.Statistics.CDataDispProxy* o)
    {
        return ((Dorlania.CYTETEC.PrintCreator.Statistics.DataDisp)GetObject((GcRoot*)((IntPtr)o + ManagedObjectOffset))).LabelDataLineStyle;
    }

    internal static unsafe void DataDispSetLabelDataLineStyle(Dorlania.CYTETEC.PrintCreator.Statistics.CDataDispProxy* o, int labelDataLineStyle)
    {
        ((Dorlania.CYTETEC.PrintCreator.Statistics.DataDisp)GetObject((GcRoot*)((IntPtr)o + ManagedObjectOffset))).LabelDataLineStyle = labelDataLineStyle;
    }

    internal static unsafe int DataDispGetHeadDataLineStyle(Dorlania.CYTETEC.PrintCreator.Statistics.CDataDispProxy* o)
    {
        return ((Dorlania.CYTETEC.PrintCreator.Statistics.DataDisp)GetObject((GcRoot*)((IntPtr)o + ManagedObjectOffset))).HeadDataLineStyle;
    }

    internal static unsafe void DataDispSetHeadDataLineStyle(Dorlania.CYTETEC.PrintCreator.Statistics.CDataDispProxy* o, int headDataLineStyle)
    {
        ((Dorlania.CYTETEC.PrintCreator.Statistics.DataDisp)GetObject((GcRoot*)((IntPtr)o + ManagedObjectOffset))).HeadDataLineStyle = headDataLineStyle;
    }

    internal static unsafe int DataDispGetDataSeriesLineStyle(Dorlania.CYTETEC.PrintCreator.Statistics.CDataDispProxy* o)
    {
        return ((Dorlania.CYTETEC.PrintCreator.Statistics.DataDisp)GetObject((GcRoot*)((IntPtr)o + ManagedObjectOffset))).DataSeriesLineStyle;
    }

    internal static unsafe void DataDispSetDataSeriesLineStyle(Dorlania.CYTETEC.PrintCreator.Statistics.CDataDispProxy* o, int dataSeriesLineStyle)
    {
        ((Dorlania.CYTETEC.PrintCreator.Statistics.DataDisp)GetObject((GcRoot*)((IntPtr)o + ManagedObjectOffset))).DataSeriesLineStyle = dataSeriesLineStyle;
    }

    internal static unsafe int DataDispGetVariateDataLineStyle(Dorlania.CYTETEC.PrintCreator.Statistics.CDataDispProxy* o)
    {
        return ((Dorlania.CYTETEC.PrintCreator.Statistics.DataDisp)GetObject((GcRoot*)((IntPtr)o + ManagedObjectOffset))).VariateDataLineStyle;
    }

    internal static unsafe void DataDispSetVariateDataLineStyle(Dorlania.CYTETEC.PrintCreator.Statistics.CDataDispProxy* o, int variateDataLineStyle)
    {
        ((Dorlania.CYTETEC.PrintCreator.Statistics.DataDisp)GetObject((GcRoot*)((IntPtr)o + ManagedObjectOffset))).VariateDataLineStyle = variateDataLineStyle;
    }

    internal static unsafe int DataDispGetOutLineStyle(Dorlania.CYTETEC.PrintCreator.Statistics.CDataDispProxy* o)
    {
        return ((Dorlania.CYTETEC.PrintCreator.Statistics.DataDisp)GetObject((GcRoot*)((IntPtr)o + ManagedObjectOffset))).OutLineStyle;
    }

    internal static unsafe void DataDispSetOutLineStyle(Dorlania.CYTETEC.PrintCreator.Statistics.CDataDispProxy* o, int outLineStyle)
    {
        ((Dorlania.CYTETEC.PrintCreator.Statistics.DataDisp)GetObject((GcRoot*)((IntPtr)o + ManagedObjectOffset))).OutLineStyle = outLineStyle;
    }

    internal static unsafe int DataDispGetOverOutLineStyle(Dorlania.CYTETEC.PrintCreator.Statistics.CDataDispProxy* o)
    {
        return ((Dorlania.CYTETEC.PrintCreator.Statistics.DataDisp)GetObject((GcRoot*)((IntPtr)o + ManagedObjectOffset))).OverOutLineStyle;
    }

    internal static unsafe void DataDispSetOverOutLineStyle(Dorlania.CYTETEC.PrintCreator.Statistics.CDataDispProxy* o, int overOutLineStyle)
    {
        ((Dorlania.CYTETEC.PrintCreator.Statistics.DataDisp)GetObject((GcRoot*)((IntPtr)o + ManagedObjectOffset))).OverOutLineStyle = overOutLineStyle;
    }

    /// <summary>
    /// Rule-line colour uses the same 16-bit short form as the other colours.
    /// </summary>
    internal static unsafe short DataDispGetRuleLineColor(Dorlania.CYTETEC.PrintCreator.Statistics.CDataDispProxy* o)
    {
        return ((Dorlania.CYTETEC.PrintCreator.Statistics.DataDisp)GetObject((GcRoot*)((IntPtr)o + ManagedObjectOffset))).RuleLineColor;
    }

    internal static unsafe void DataDispSetRuleLineColor(Dorlania.CYTETEC.PrintCreator.Statistics.CDataDispProxy* o, short ruleLineColor)
    {
        ((Dorlania.CYTETEC.PrintCreator.Statistics.DataDisp)GetObject((GcRoot*)((IntPtr)o + ManagedObjectOffset))).RuleLineColor = ruleLineColor;
    }

    internal static unsafe int DataDispGetFrameLineStyle(Dorlania.CYTETEC.PrintCreator.Statistics.CDataDispProxy* o)
    {
        return ((Dorlania.CYTETEC.PrintCreator.Statistics.DataDisp)GetObject((GcRoot*)((IntPtr)o + ManagedObjectOffset))).FrameLineStyle;
    }

    internal static unsafe void DataDispSetFrameLineStyle(Dorlania.CYTETEC.PrintCreator.Statistics.CDataDispProxy* o, int frameLineStyle)
    {
        ((Dorlania.CYTETEC.PrintCreator.Statistics.DataDisp)GetObject((GcRoot*)((IntPtr)o + ManagedObjectOffset))).FrameLineStyle = frameLineStyle;
    }

    /// <summary>
    /// Frame colour is a 16-bit short, while the frame line style above is an int.
    /// </summary>
    internal static unsafe short DataDispGetFrameColor(Dorlania.CYTETEC.PrintCreator.Statistics.CDataDispProxy* o)
    {
        return ((Dorlania.CYTETEC.PrintCreator.Statistics.DataDisp)GetObject((GcRoot*)((IntPtr)o + ManagedObjectOffset))).FrameColor;
    }

    internal static unsafe void DataDispSetFrameColor(Dorlania.CYTETEC.PrintCreator.Statistics.CDataDispProxy* o, short frameColor)
    {
        ((Dorlania.CYTETEC.PrintCreator.Statistics.DataDisp)GetObject((GcRoot*)((IntPtr)o + ManagedObjectOffset))).FrameColor = frameColor;
    }

    /// <summary>
    /// The rule/frame line mode is an int handed over unchanged, like the line styles.
    /// </summary>
    internal static unsafe int DataDispGetRuleFrameLineMode(Dorlania.CYTETEC.PrintCreator.Statistics.CDataDispProxy* o)
    {
        return ((Dorlania.CYTETEC.PrintCreator.Statistics.DataDisp)GetObject((GcRoot*)((IntPtr)o + ManagedObjectOffset))).RuleFrameLineMode;
    }

    internal static unsafe void DataDispSetRuleFrameLineMode(Dorlania.CYTETEC.PrintCreator.Statistics.CDataDispProxy* o, int ruleFrameLineMode)
    {
        ((Dorlania.CYTETEC.PrintCreator.Statistics.DataDisp)GetObject((GcRoot*)((IntPtr)o + ManagedObjectOffset))).RuleFrameLineMode = ruleFrameLineMode;
    }

    /// <summary>
    /// Add-cell info uses the int-array protocol: the stored array is copied into the caller's
    /// buffer of buffLength entries, and the helper's result is returned.
    /// </summary>
    internal static unsafe int DataDispGetAddCellInfo(Dorlania.CYTETEC.PrintCreator.Statistics.CDataDispProxy* o, int* addCellInfo, int buffLength)
    {
        Dorlania.CYTETEC.PrintCreator.Statistics.DataDisp dataDisp = (Dorlania.CYTETEC.PrintCreator.Statistics.DataDisp)GetObject((GcRoot*)((IntPtr)o + ManagedObjectOffset));
        int[] addCellInfo2 = dataDisp.AddCellInfo;
        return CopyIntArrayToBuffer(addCellInfo, buffLength, addCellInfo2);
    }

    /// <summary>
    /// The whole AddCellInfo array is replaced by one built from length native ints.
    /// </summary>
    internal static unsafe void DataDispSetAddCellInfo(Dorlania.CYTETEC.PrintCreator.Statistics.CDataDispProxy* o, int* addCellInfo, int length)
    {
        ((Dorlania.CYTETEC.PrintCreator.Statistics.DataDisp)GetObject((GcRoot*)((IntPtr)o + ManagedObjectOffset))).AddCellInfo = CalcValuePtr(addCellInfo, length);
    }

    /// <summary>
    /// Assigning a DataTableMain proxy copies only the shared managed-object part at offset 0 and
    /// returns o for chaining.
    /// </summary>
    internal static unsafe Dorlania.CYTETEC.PrintCreator.Statistics.CDataTableMainProxy* DataTableMainAssign(Dorlania.CYTETEC.PrintCreator.Statistics.CDataTableMainProxy* o, Dorlania.CYTETEC.PrintCreator.Statistics.CDataTableMainProxy* r)
    {
        ManagedObjectAssign((Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)o, (Dorlania.CYTETEC.Common.Proxy.CManagedObjectProxy*)r);
        return o;
    }

    /// <summary>
    /// Shows the managed dialog, with the native window handle wrapped as its owner, and folds the
    /// nullable result into two codes. A true result gives 1; false or null gives 2.
    /// </summary>
    internal static unsafe uint DataTableMainShowDialog(Dorlania.CYTETEC.PrintCreator.Statistics.CDataTableMainProxy* o, HWND__* hwndOwner)
    {
        bool expected = true;
        // The HWND pointer is wrapped in an IntPtr without any other change, so a null handle is
        // passed on as IntPtr.Zero.
        IntPtr owner = new IntPtr((void*)hwndOwner);
        bool? dialogResult = ((Dorlania.CYTETEC.PrintCreator.Statistics.DataTableMain)GetObject((GcRoot*)((IntPtr)o + ManagedObjectOffset))).ShowDialog(owner);
        uint result;
        // The HasValue test comes first so that a null result never reaches Value. Example: null
        // skips to 2, false fails the comparison and gives 2, and only true gives 1.
        if (dialogResult.HasValue && dialogResult.Value == expected)
        {
            result = 1u;
        }
        else
        {
            result = 2u;
        }
        return result;
    }

    /// <summary>
    /// Subscribes the managed delegate held by the handler proxy to CheckCommand. DataTableMainRemoveCheckCommand must be given
    /// the same proxy to unsubscribe, because delegate removal matches on equality.
    /// </summary>
    internal static unsafe void DataTableMainAddCheckCommand(Dorlania.CYTETEC.PrintCreator.Statistics.CDataTableMainProxy* o, Dorlania.CYTETEC.PrintCreator.Statistics.CDataTableCheckCommandEventHandlerProxy* checkCommandEventHandler)
    {
        // The GcRoot behind the handler proxy must hold exactly this EventHandler type. Any other
        // object makes the cast throw InvalidCastException before the subscription happens.
        EventHandler<Dorlania.CYTETEC.PrintCreator.Statistics.CheckCommandEventArgs<Dorlania.CYTETEC.PrintCreator.Statistics.DataTableObjectData>> value = (EventHandler<Dorlania.CYTETEC.PrintCreator.Statistics.CheckCommandEventArgs<Dorlania.CYTETEC.PrintCreator.Statistics.DataTableObjectData>>)GetObject((GcRoot*)((IntPtr)checkCommandEventHandler + ManagedObjectOffset));
        ((Dorlania.CYTETEC.PrintCreator.Statistics.DataTableMain)GetObject((GcRoot*)((IntPtr)o + ManagedObjectOffset))).CheckCommand += value;
    }

    internal static unsafe void DataTableMainRemoveCheckCommand(Dorlania.CYTETEC.PrintCreator.Statistics.CDataTableMainProxy* o, Dorlania.CYTETEC.PrintCreator.Statistics.CDataTableCheckCommandEventHandlerProxy* checkCommandEventHandler)
    {
        // Subtracting a delegate that was never added leaves CheckCommand as it was, so removing
        // twice does nothing the second time.
        EventHandler<Dorlania.CYTETEC.PrintCreator.Statistics.CheckCommandEventArgs<Dorlania.CYTETEC.PrintCreator.Statistics.DataTableObjectData>> value = (EventHandler<Dorlania.CYTETEC.PrintCreator.Statistics.CheckCommandEventArgs<Dorlania.CYTETEC.PrintCreator.Statistics.DataTableObjectData>>)GetObject((GcRoot*)((IntPtr)checkCommandEventHandler + ManagedObjectOffset));
        ((Dorlania.CYTETEC.PrintCreator.Statistics.DataTableMain)GetObject((GcRoot*)((IntPtr)o + ManagedObjectOffset))).CheckCommand -= value;
    }

    /// <summary>
    /// Releases the storage held in the second word; zero means nothing is held, so there is no
    /// call. The other DestroySharedPtr overloads below follow the same pattern.
    /// </summary>
    internal static unsafe void DestroySharedPtr(std.DataTableMainPropertyPtr* o)
    {
        // The word is read as int and reinterpreted as uint, so only an all-zero word counts as
        // holding nothing.
        uint num = (uint)(*(int*)((IntPtr)o + 4));
        if (num != 0u)
        {
            SharedPtrDecrementReference(num);
        }
    }

    /// <summary>
    /// Nothing is released: the body is empty and o is not touched.
    /// </summary>
    internal static unsafe void DestroyTrivial(std.DataTableMainTrivial* o)
    {
    }

    /// <summary>
    /// The decimal-digit count is a plain int in both directions, with no range check in this shim.
    /// </summary>
    internal static unsafe int DialogCommonParamGetDecimalDigit(Dorlania.CYTETEC.PrintCreator.Statistics.CDialogCommonParamProxy* o)
    {
        return ((Dorlania.CYTETEC.PrintCreator.Statistics.DialogCommonParam)GetObject((GcRoot*)((IntPtr)o + ManagedObjectOffset))).DecimalDigit;
    }

    internal static unsafe void DialogCommonParamSetDecimalDigit(Dorlania.CYTETEC.PrintCreator.Statistics.CDialogCommonParamProxy* o, int decimalDigit)
    {
        ((Dorlania.CYTETEC.PrintCreator.Statistics.DialogCommonParam)GetObject((GcRoot*)((IntPtr)o + ManagedObjectOffset))).DecimalDigit = decimalDigit;
    }

    internal static unsafe int DialogCommonParamGetCalcType(Dorlania.CYTETEC.PrintCreator.Statistics.CDialogCommonParamProxy* o)
    {
        // The enum crosses the boundary as its int value; DialogCommonParamSetCalcType casts back without range checking,
        // so values outside the enum are stored as they are.
        return (int)((Dorlania.CYTETEC.PrintCreator.Statistics.DialogCommonParam)GetObject((GcRoot*)((IntPtr)o + ManagedObjectOffset))).CalcType;
    }

    /// <summary>
    /// The int is cast straight to CalcValueType, which C# allows for any int value.
    /// </summary>
    internal static unsafe void DialogCommonParamSetCalcType(Dorlania.CYTETEC.PrintCreator.Statistics.CDialogCommonParamProxy* o, int calcType)
    {
        ((Dorlania.CYTETEC.PrintCreator.Statistics.DialogCommonParam)GetObject((GcRoot*)((IntPtr)o + ManagedObjectOffset))).CalcType = (Dorlania.CYTETEC.PrintCreator.Statistics.DialogCommonParam.CalcValueType)calcType;
    }

    /// <summary>
    /// Same release as the DataTableMain overload: the word at offset 4 is checked and dropped only
    /// when it is non-zero.
    /// </summary>
    internal static unsafe void DestroySharedPtr(std.FrequenciesSharedPtr* o)
    {
        uint num = (uint)(*(int*)((IntPtr)o + 4));
        if (num != 0u)
        {
            SharedPtrDecrementReference(num);
        }
    }

    /// <summary>
    /// Same release through the offset-4 word. The word at offset 0 is never read, so only that
    /// second word decides whether anything happens.
    /// </summary>
    internal static unsafe void DestroySharedPtr(std.DialogCommonParamPropertyPtr1* o)
    {
        uint num = (uint)(*(int*)((IntPtr)o + 4));
        if (num != 0u)
        {
            SharedPtrDecrementReference(num);
        }
    }

    /// <summary>
    /// A zero word at offset 4 makes this a no-op, so an empty or already-moved-out slot can be
    /// destroyed safely.
    /// </summary>
    internal static unsafe void DestroySharedPtr(std.VariateDatasSharedPtr* o)
    {
        uint num = (uint)(*(int*)((IntPtr)o + 4));
        if (num != 0u)
        {
            SharedPtrDecrementReference(num);
        }
    }

    /// <summary>
    /// The same offset-4 check and reference decrement as the overloads above.
    /// </summary>
    internal static unsafe void DestroySharedPtr(std.DialogCommonParamPropertyPtr2* o)
    {
        uint num = (uint)(*(int*)((IntPtr)o + 4));
        if (num != 0u)
        {
            SharedPtrDecrementReference(num);
        }
    }

    /// <summary>
    /// Empty body, like the other DestroyTrivial overloads: o is not read or changed.
    /// </summary>
    internal static unsafe void DestroyTrivial(std.DialogCommonParamTrivial1* o)
    {
    }

    internal static unsafe void DestroyTrivial(std.DialogCommonParamTrivial2* o)
    {
    }

    internal static unsafe void DestroyTrivial(std.DialogCommonParamTrivial3* o)
    {
    }

    internal static unsafe void DestroyTrivial(std.DialogCommonParamTrivial4* o)
    {
    }

    /// <summary>
    /// Class bounds are stored as doubles and passed through unchanged. This shim does not check
    /// that min, max and range agree, so for example a min larger than max is stored as it is.
    /// </summary>
    internal static unsafe double ExistingClassDataGetClassMinVal(Dorlania.CYTETEC.PrintCreator.Statistics.CExistingClassDataProxy* o)
    {
        return ((Dorlania.CYTETEC.PrintCreator.Statistics.ExistingClassData)GetObject((GcRoot*)((IntPtr)o + ManagedObjectOffset))).ClassMinVal;
    }

    /// <summary>
    /// Setting the minimum does not touch ClassMaxVal or ClassRange here, so a caller that changes
    /// one of them must set the others itself.
    /// </summary>
    internal static unsafe void ExistingClassDataSetClassMinVal(Dorlania.CYTETEC.PrintCreator.Statistics.CExistingClassDataProxy* o, double classMinVal)
    {
        ((Dorlania.CYTETEC.PrintCreator.Statistics.ExistingClassData)GetObject((GcRoot*)((IntPtr)o + ManagedObjectOffset))).ClassMinVal = classMinVal;
    }

    internal static unsafe double ExistingClassDataGetClassMaxVal(Dorlania.CYTETEC.PrintCreator.Statistics.CExistingClassDataProxy* o)
    {
        return ((Dorlania.CYTETEC.PrintCreator.Statistics.ExistingClassData)GetObject((GcRoot*)((IntPtr)o + ManagedObjectOffset))).ClassMaxVal;
    }

    internal static unsafe void ExistingClassDataSetClassMaxVal(Dorlania.CYTETEC.PrintCreator.Statistics.CExistingClassDataProxy* o, double classMaxVal)
    {
        ((Dorlania.CYTETEC.PrintCreator.Statistics.ExistingClassData)GetObject((GcRoot*)((IntPtr)o + ManagedObjectOffset))).ClassMaxVal = classMaxVal;
    }

    /// <summary>
    /// ClassRange is read and written independently and is not derived from min and max in this
    /// shim.
    /// </summary>
    internal static unsafe double ExistingClassDataGetClassRange(Dorlania.CYTETEC.PrintCreator.Statistics.CExistingClassDataProxy* o)
    {
        return ((Dorlania.CYTETEC.PrintCreator.Statistics.ExistingClassData)GetObject((GcRoot*)((IntPtr)o + ManagedObjectOffset))).ClassRange;
    }

    internal static unsafe void ExistingClassDataSetClassRange(Dorlania.CYTETEC.PrintCreator.Statistics.CExistingClassDataProxy* o, double classRange)
    {
        ((Dorlania.CYTETEC.PrintCreator.Statistics.ExistingClassData)GetObject((GcRoot*)((IntPtr)o + ManagedObjectOffset))).ClassRange = classRange;
    }

    /// <summary>
    /// The discrete flag crosses as a one-byte bool, like the DataDisp flags.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ExistingClassDataGetDiscrete(Dorlania.CYTETEC.PrintCreator.Statistics.CExistingClassDataProxy* o)
    {
        return ((Dorlania.CYTETEC.PrintCreator.Statistics.ExistingClassData)GetObject((GcRoot*)((IntPtr)o + ManagedObjectOffset))).Discrete;
    }

    internal static unsafe void ExistingClassDataSetDiscrete(Dorlania.CYTETEC.PrintCreator.Statistics.CExistingClassDataProxy* o, [MarshalAs(UnmanagedType.U1)] bool discrete)
    {
        ((Dorlania.CYTETEC.PrintCreator.Statistics.ExistingClassData)GetObject((GcRoot*)((IntPtr)o + ManagedObjectOffset))).Discrete = discrete;
    }

    /// <summary>
    /// Releases the shared pointer to the element vector through its offset-4 word. When that word
    /// is zero there is nothing to drop.
    /// </summary>
    internal static unsafe void DestroySharedPtr(std.ExistingDataPtrVectorSharedPtr* o)
    {
        uint num = (uint)(*(int*)((IntPtr)o + 4));
        if (num != 0u)
        {
            SharedPtrDecrementReference(num);
        }
    }

    /// <summary>
    /// Releases one element-sized shared-pointer slot. SharedPtrVectorDestroyRange repeats this
    /// same check for every element of a range.
    /// </summary>
    internal static unsafe void DestroySharedPtr(std.ExistingDataSharedPtr* o)
    {
        uint num = (uint)(*(int*)((IntPtr)o + 4));
        if (num != 0u)
        {
            SharedPtrDecrementReference(num);
        }
    }

    /// <summary>
    /// Appends one 8-byte element taken from r. The fast path is used while the last pointer
    /// (offset 4) has not reached the end-of-storage pointer (offset 8); otherwise SharedPtrVectorEmplaceReallocate takes the
    /// slow path that grows the storage.
    /// </summary>
    internal static unsafe std.ExistingDataSharedPtr* SharedPtrVectorEmplaceBack(std.ExistingDataPtrVector* o, std.ExistingDataSharedPtr* r)
    {
        // The last pointer is taken before the branch, so the same value is the construction slot
        // on the fast path and the insertion position on the slow path.
        uint num = (uint)(*(int*)((IntPtr)o + 4));
        std.ExistingDataSharedPtr* result;
        if ((int)num != *(int*)((IntPtr)o + 8))
        {
            int* ptr = (int*)((IntPtr)o + 4);
            // The new element is built in place at the current last pointer by copy-constructing
            // from r.
            SharedPtrCopyConstruct((std.ExistingDataSharedPtr*)*(int*)ptr, r);
            // The pointer is moved on only after construction. Example: a last of 0x1000 becomes
            // 0x1008, and 0x1000, the new element's address, is returned.
            int num2 = *(int*)ptr;
            *(int*)ptr = num2 + 8;
            result = (std.ExistingDataSharedPtr*)num2;
        }
        else
        {
            // There is no spare capacity left, so the helper gets the old last pointer as the
            // place to insert and returns where the element ended up.
            result = SharedPtrVectorEmplaceReallocate(o, num, r);
        }
        return result;
    }

    internal static unsafe void DestroySharedPtrVectorHolder(std.ExistingDataPtrVectorHolder* o)
    {
        // The owned container pointer sits at offset 12. It is emptied through SharedPtrVectorTidy first and then
        // freed with its 12-byte size, so its elements are released before the block that holds
        // them.
        std.ExistingDataPtrVector* ptr = (std.ExistingDataPtrVector*)(*(int*)((IntPtr)o + 12));
        if (ptr != null)
        {
            SharedPtrVectorTidy(ptr);
            // The block is freed with size 12, which matches the three words the vector code uses:
            // first at 0, last at 4 and end of storage at 8.
            delete((void*)ptr, 12u);
        }
    }

    internal static unsafe void DestroySharedPtrVectorPointer(std.ExistingDataPtrVectorPointer* o)
    {
        // Same teardown as DestroySharedPtrVectorHolder, except that here the container pointer is the first word of o.
        std.ExistingDataPtrVector* ptr = (std.ExistingDataPtrVector*)(*(int*)o);
        if (ptr != null)
        {
            SharedPtrVectorTidy(ptr);
            // Tidying happens before the free, so every element's reference is dropped while the
            // container block is still valid.
            delete((void*)ptr, 12u);
        }
    }

    internal static unsafe void DestroyTrivial(std.ExistingDataPtrVectorTrivial* o)
    {
    }

    /// <summary>
    /// Empty body for this holder type, unlike DestroySharedPtrVectorHolder, which frees the
    /// container held at offset 12.
    /// </summary>
    internal static unsafe void DestroyTrivial(std.ExistingDataPtrVectorHolder* o)
    {
    }

    /// <summary>
    /// Chooses a new capacity in elements when the vector must grow. Current capacity plus half is
    /// used when it fits under the ceiling and covers _Newsize; otherwise _Newsize, or the ceiling
    /// itself.
    /// </summary>
    internal static unsafe uint SharedPtrVectorCalculateGrowth(std.ExistingDataPtrVector* o, uint _Newsize)
    {
        // Capacity in elements is (end of storage - first) >> 3, because each element takes 8
        // bytes. Example: 80 bytes of storage gives 10.
        uint num = (uint)(*(int*)((IntPtr)o + 8) - *(int*)o >> 3);
        uint num2 = SharedPtrVectorMaxSize(o);
        // Half the current capacity, rounded down; 10 gives 5 and 1 gives 0.
        uint num3 = num >> 1;
        uint result;
        // If adding half would pass the ceiling from SharedPtrVectorMaxSize, the ceiling itself is returned instead,
        // so the sum below cannot exceed it.
        if (num > num2 - num3)
        {
            result = num2;
        }
        else
        {
            // Example: capacity 10 gives 15. If _Newsize is 20, then 20 is returned; if it is 12,
            // then 15 is returned. An empty vector has 0 + 0, so it always gets _Newsize.
            uint num4 = num3 + num;
            if (num4 < _Newsize)
            {
                result = _Newsize;
            }
            else
            {
                result = num4;
            }
        }
        return result;
    }

    /// <summary>
    /// The ceiling is a constant that does not depend on o. SharedPtrVectorCalculateGrowth never
    /// returns more than this value.
    /// </summary>
    internal static unsafe uint SharedPtrVectorMaxSize(std.ExistingDataPtrVector* o)
    {
        return 536870911u;
    }

    /// <summary>
    /// Moves r into the slot at the cursor's current position, at offset 4 of o, and then advances
    /// the cursor by one 8-byte element.
    /// </summary>
    internal static unsafe void SharedPtrVectorMoveToEnd(std.ExistingDataPtrVectorCursor* o, std.ExistingDataSharedPtr* r)
    {
        // The target slot is cleared first and then filled from r's two words. r's words are read
        // before they are zeroed, so the values reach the slot intact.
        std.ExistingDataSharedPtr* ptr = (std.ExistingDataSharedPtr*)(*(int*)((IntPtr)o + 4));
        *(int*)ptr = 0;
        *(int*)((IntPtr)ptr + 4) = 0;
        *(int*)ptr = *(int*)r;
        *(int*)((IntPtr)ptr + 4) = *(int*)((IntPtr)r + 4);
        *(int*)r = 0;
        *(int*)((IntPtr)r + 4) = 0;
        *(int*)((IntPtr)o + 4) = *(int*)((IntPtr)o + 4) + 8;
    }

    /// <summary>
    /// Drops the reference of every element from the first word of o up to the position at offset
    /// 4, stepping 8 bytes at a time. It frees no storage and does not reset either pointer.
    /// </summary>
    internal static unsafe void SharedPtrVectorDestroyRange(std.ExistingDataPtrVectorCursor* o)
    {
        std.ExistingDataSharedPtr* ptr = (std.ExistingDataSharedPtr*)(*(int*)((IntPtr)o + 4));
        std.ExistingDataSharedPtr* ptr2 = (std.ExistingDataSharedPtr*)(*(int*)o);
        // When the two pointers are equal the range is empty, so the do-while, which would
        // otherwise run its body once, is skipped entirely.
        if (ptr2 != ptr)
        {
            do
            {
                uint num = (uint)(*(int*)((IntPtr)ptr2 + 4));
                // A zero second word marks an element that owns nothing, for instance one already
                // moved out by SharedPtrVectorMoveToEnd, so it is skipped.
                if (num != 0u)
                {
                    SharedPtrDecrementReference(num);
                }
                // The step is the 8-byte element size used throughout the vector, so the loop ends
                // exactly on the end pointer when the range is a whole number of elements.
                ptr2 = (std.ExistingDataSharedPtr*)((IntPtr)ptr2 + 8);
            }
            while (ptr2 != ptr);
        }
    }
}
