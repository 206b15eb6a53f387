/*
 * Native code reaches managed objects through these static thunks. Each thunk takes a proxy
 * pointer and resolves the GcRoot found at ManagedObjectOffset inside it through GetObject. The
 * thunk then forwards the call to a property, event or method on the HistogramDisp, HistogramMain,
 * ImageSelectorMain or JPrintData object it finds. The remaining methods read and write native
 * memory directly by fixed byte offsets, with every pointer stored in 4 bytes. These cover string
 * vectors and shared-pointer vectors (begin, used end and storage end at offsets 0, 4 and 8),
 * shared pointers (object, then control block), PDF bookmarks and PDF settings. Growth,
 * allocation, move and destroy helpers must agree on slot sizes and on the 4096-byte allocation
 * split.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using Dorlania.Common.PDF;
using Dorlania.CYTETEC.Common.Proxy;
using Dorlania.CYTETEC.PrintCreator.PrintControls;
using Dorlania.CYTETEC.PrintCreator.Search.JPrint;
using Dorlania.CYTETEC.PrintCreator.Statistics;

internal partial class Module1
{
    /// <summary>
    /// GetObject resolves the GcRoot that sits at ManagedObjectOffset bytes into the proxy. The
    /// cast to HistogramDisp throws InvalidCastException if that root holds some other type. The
    /// return value crosses to native code as a single byte because of the U1 attribute.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HistogramDispGetFlgFrequencyAxisRangeAutoCalc(CHistogramDispProxy* o)
    {
        return ((HistogramDisp)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset))).FlgFrequencyAxisRangeAutoCalc;
    }

    /// <summary>
    /// The native caller passes the bool as one byte, matching the U1 attribute. The value is
    /// stored on the managed object as it arrives, with no validation here.
    /// </summary>
    internal static unsafe void HistogramDispSetFlgFrequencyAxisRangeAutoCalc(CHistogramDispProxy* o, [MarshalAs(UnmanagedType.U1)] bool flgFrequencyAxisRangeAutoCalc)
    {
        ((HistogramDisp)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset))).FlgFrequencyAxisRangeAutoCalc = flgFrequencyAxisRangeAutoCalc;
    }

    /// <summary>
    /// Returns the managed int as it stands. Any range check belongs to the HistogramDisp property,
    /// not to this thunk.
    /// </summary>
    internal static unsafe int HistogramDispGetFrequencyAxisUpperSpace(CHistogramDispProxy* o)
    {
        return ((HistogramDisp)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset))).FrequencyAxisUpperSpace;
    }

    internal static unsafe void HistogramDispSetFrequencyAxisUpperSpace(CHistogramDispProxy* o, int frequencyAxisUpperSpace)
    {
        ((HistogramDisp)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset))).FrequencyAxisUpperSpace = frequencyAxisUpperSpace;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HistogramDispGetFlgClassAxisDisplay(CHistogramDispProxy* o)
    {
        return ((HistogramDisp)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset))).FlgClassAxisDisplay;
    }

    internal static unsafe void HistogramDispSetFlgClassAxisDisplay(CHistogramDispProxy* o, [MarshalAs(UnmanagedType.U1)] bool flgClassAxisDisplay)
    {
        ((HistogramDisp)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset))).FlgClassAxisDisplay = flgClassAxisDisplay;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HistogramDispGetFlgClassValueDisplay(CHistogramDispProxy* o)
    {
        return ((HistogramDisp)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset))).FlgClassValueDisplay;
    }

    internal static unsafe void HistogramDispSetFlgClassValueDisplay(CHistogramDispProxy* o, [MarshalAs(UnmanagedType.U1)] bool flgClassValueDisplay)
    {
        ((HistogramDisp)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset))).FlgClassValueDisplay = flgClassValueDisplay;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HistogramDispGetFlgClassAxisScaleDisplay(CHistogramDispProxy* o)
    {
        return ((HistogramDisp)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset))).FlgClassAxisScaleDisplay;
    }

    internal static unsafe void HistogramDispSetFlgClassAxisScaleDisplay(CHistogramDispProxy* o, [MarshalAs(UnmanagedType.U1)] bool flgClassAxisScaleDisplay)
    {
        ((HistogramDisp)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset))).FlgClassAxisScaleDisplay = flgClassAxisScaleDisplay;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HistogramDispGetFlgClassAxisScaleValDisplay(CHistogramDispProxy* o)
    {
        return ((HistogramDisp)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset))).FlgClassAxisScaleValDisplay;
    }

    internal static unsafe void HistogramDispSetFlgClassAxisScaleValDisplay(CHistogramDispProxy* o, [MarshalAs(UnmanagedType.U1)] bool flgClassAxisScaleValDisplay)
    {
        ((HistogramDisp)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset))).FlgClassAxisScaleValDisplay = flgClassAxisScaleValDisplay;
    }

    internal static unsafe int HistogramDispGetClassAxisScaleValInterval(CHistogramDispProxy* o)
    {
        return ((HistogramDisp)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset))).ClassAxisScaleValInterval;
    }

    internal static unsafe void HistogramDispSetClassAxisScaleValInterval(CHistogramDispProxy* o, int classAxisScaleValInterval)
    {
        ((HistogramDisp)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset))).ClassAxisScaleValInterval = classAxisScaleValInterval;
    }

    /// <summary>
    /// The ATL string is read as its raw character buffer plus an explicit length, not as a
    /// terminated string. AnsiToString therefore receives exactly the CString's own length. No
    /// getter for this value exists among these thunks.
    /// </summary>
    internal static unsafe void HistogramDispSetClassAxisUnit(CHistogramDispProxy* o, ATL.CStringT* classAxisUnit)
    {
        string s = AnsiToString(CStringGetString((ATL.CSimpleStringT*)classAxisUnit), (uint)CStringGetLength((ATL.CSimpleStringT*)classAxisUnit));
        ((HistogramDisp)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset))).ClassAxisUnit = s;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HistogramDispGetFlgClassAxisRangeAutoCalc(CHistogramDispProxy* o)
    {
        return ((HistogramDisp)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset))).FlgClassAxisRangeAutoCalc;
    }

    internal static unsafe void HistogramDispSetFlgClassAxisRangeAutoCalc(CHistogramDispProxy* o, [MarshalAs(UnmanagedType.U1)] bool flgClassAxisRangeAutoCalc)
    {
        ((HistogramDisp)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset))).FlgClassAxisRangeAutoCalc = flgClassAxisRangeAutoCalc;
    }

    internal static unsafe int HistogramDispGetClassAxisLowerSpace(CHistogramDispProxy* o)
    {
        return ((HistogramDisp)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset))).ClassAxisLowerSpace;
    }

    internal static unsafe void HistogramDispSetClassAxisLowerSpace(CHistogramDispProxy* o, int classAxisLowerSpace)
    {
        ((HistogramDisp)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset))).ClassAxisLowerSpace = classAxisLowerSpace;
    }

    internal static unsafe int HistogramDispGetClassAxisUpperSpace(CHistogramDispProxy* o)
    {
        return ((HistogramDisp)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset))).ClassAxisUpperSpace;
    }

    internal static unsafe void HistogramDispSetClassAxisUpperSpace(CHistogramDispProxy* o, int classAxisUpperSpace)
    {
        ((HistogramDisp)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset))).ClassAxisUpperSpace = classAxisUpperSpace;
    }

    internal static unsafe int HistogramDispGetClassFractionalDigit(CHistogramDispProxy* o)
    {
        return ((HistogramDisp)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset))).ClassFractionalDigit;
    }

    internal static unsafe void HistogramDispSetClassFractionalDigit(CHistogramDispProxy* o, int classFractionalDigit)
    {
        ((HistogramDisp)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset))).ClassFractionalDigit = classFractionalDigit;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HistogramDispGetFlgFrameDisplay(CHistogramDispProxy* o)
    {
        return ((HistogramDisp)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset))).FlgFrameDisplay;
    }

    internal static unsafe void HistogramDispSetFlgFrameDisplay(CHistogramDispProxy* o, [MarshalAs(UnmanagedType.U1)] bool flgFrameDisplay)
    {
        ((HistogramDisp)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset))).FlgFrameDisplay = flgFrameDisplay;
    }

    /// <summary>
    /// The frame colour crosses as a 16-bit short. The thunk neither widens nor checks it.
    /// </summary>
    internal static unsafe short HistogramDispGetFrameColor(CHistogramDispProxy* o)
    {
        return ((HistogramDisp)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset))).FrameColor;
    }

    internal static unsafe void HistogramDispSetFrameColor(CHistogramDispProxy* o, short frameColor)
    {
        ((HistogramDisp)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset))).FrameColor = frameColor;
    }

    /// <summary>
    /// Assignment goes through ManagedObjectAssign, which retargets o's existing handle to obj's
    /// object. Afterwards both proxies refer to the same HistogramMain, and o is returned so that
    /// assignments can be chained.
    /// </summary>
    internal static unsafe CHistogramMainProxy* HistogramMainAssign(CHistogramMainProxy* o, CHistogramMainProxy* obj)
    {
        ManagedObjectAssign((CManagedObjectProxy*)o, (CManagedObjectProxy*)obj);
        return o;
    }

    /// <summary>
    /// The owner window is wrapped as an IntPtr, so the managed dialog can be parented to a native
    /// window.
    /// </summary>
    internal static unsafe uint HistogramMainShowDialog(CHistogramMainProxy* o, HWND__* hwndOwner)
    {
        bool flag = true;
        IntPtr num = new IntPtr((void*)hwndOwner);
        bool? boolValue = ((HistogramMain)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset))).ShowDialog(num);
        // Only an explicit true result gives 1. Both false and a null result (no answer from the
        // dialog) fall through to 2. These codes match the Win32 IDOK and IDCANCEL values.
        if (boolValue.HasValue && boolValue.Value == flag)
        {
            return 1u;
        }

        return 2u;
    }

    /// <summary>
    /// The handler proxy wraps a managed EventHandler delegate, which is recovered through its own
    /// GcRoot and subscribed to CheckCommand. Subscribing the same proxy twice adds the delegate
    /// twice.
    /// </summary>
    internal static unsafe void HistogramMainAddCheckCommand(CHistogramMainProxy* o, CHistogramCheckCommandEventHandlerProxy* checkCommandEventHandler)
    {
        EventHandler<CheckCommandEventArgs<HistogramObjectData>> value = (EventHandler<CheckCommandEventArgs<HistogramObjectData>>)GetObject((GcRoot*)((byte*)checkCommandEventHandler + ManagedObjectOffset));
        ((HistogramMain)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset))).CheckCommand += value;
    }

    /// <summary>
    /// Unsubscribing only takes effect when the recovered delegate equals one that was added.
    /// Passing the same handler proxy used in HistogramMainAddCheckCommand meets that condition.
    /// </summary>
    internal static unsafe void HistogramMainRemoveCheckCommand(CHistogramMainProxy* o, CHistogramCheckCommandEventHandlerProxy* checkCommandEventHandler)
    {
        EventHandler<CheckCommandEventArgs<HistogramObjectData>> value = (EventHandler<CheckCommandEventArgs<HistogramObjectData>>)GetObject((GcRoot*)((byte*)checkCommandEventHandler + ManagedObjectOffset));
        ((HistogramMain)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset))).CheckCommand -= value;
    }

    /// <summary>
    /// A shared pointer is two 4-byte words: the object pointer at offset 0 and the control block
    /// at offset 4. Only the control block is examined. An empty shared pointer, whose control
    /// block is 0, releases nothing.
    /// </summary>
    internal static unsafe void DestroySharedPtr(std.HistogramMainPropertyPtr* o)
    {
        uint num = (uint)(*(int*)((byte*)o + 4));
        if (num != 0U)
        {
            SharedPtrDecrementReference(num);
        }
    }

    /// <summary>
    /// This type owns no resources, so destroying it does nothing.
    /// </summary>
    internal static unsafe void DestroyTrivial(std.HistogramMainTrivial* o)
    {
    }

    /// <summary>
    /// The same handle-retargeting assignment as HistogramMainAssign, applied to an image selector
    /// proxy.
    /// </summary>
    internal static unsafe CImageSelector* ImageSelectorAssign(CImageSelector* o, CImageSelector* obj)
    {
        ManagedObjectAssign((CManagedObjectProxy*)o, (CManagedObjectProxy*)obj);
        return o;
    }

    /// <summary>
    /// The result maps exactly as in HistogramMainShowDialog: 1 only for a true result, 2 for false
    /// or null.
    /// </summary>
    internal static unsafe uint ImageSelectorShowDialog(CImageSelector* o, HWND__* hwndOwner)
    {
        bool flag = true;
        IntPtr num = new IntPtr((void*)hwndOwner);
        bool? boolValue = ((ImageSelectorMain)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset))).ShowImageSelectorDialog(num);
        if (boolValue.HasValue && boolValue.Value == flag)
        {
            return 1u;
        }

        return 2u;
    }

    /// <summary>
    /// The bool result is turned into an int, 1 or 0, for the native caller.
    /// </summary>
    internal static unsafe int ImageSelectorCanCapture(CImageSelector* o)
    {
        return ((ImageSelectorMain)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset))).CanCapture() ? 1 : 0;
    }

    internal static unsafe CJPrintDataProxy* JPrintDataAssign(CJPrintDataProxy* o, CJPrintDataProxy* obj)
    {
        ManagedObjectAssign((CManagedObjectProxy*)o, (CManagedObjectProxy*)obj);
        return o;
    }

    /// <summary>
    /// Reads the IsCommon flag of the JPrintData and returns it as a one-byte bool.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool JPrintDataIsCommon(CJPrintDataProxy* o)
    {
        return ((JPrintData)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset))).IsCommon;
    }

    internal static unsafe void DestroySharedPtr(std.StringVectorSharedPtr* o)
    {
        uint num = (uint)(*(int*)((byte*)o + 4));
        if (num != 0U)
        {
            SharedPtrDecrementReference(num);
        }
    }

    /// <summary>
    /// Returns a pointer to the newly stored element, whichever path is taken. The current used end
    /// is read once and then passed on as the insertion position when a reallocation is needed.
    /// </summary>
    internal static unsafe ATL.CStringT* StringVectorEmplaceBack(std.StringVector* o, ATL.CStringT* _Val)
    {
        uint num = (uint)(*(int*)((byte*)o + 4));
        // Offset 4 is the end of the used slots and offset 8 is the end of storage. When they are
        // equal the list is full and StringVectorEmplaceReallocate has to reallocate, so the in-place path never writes past
        // storage.
        if ((int)num != *(int*)((byte*)o + 8))
        {
            return StringVectorEmplaceBackInPlace(o, _Val);
        }

        return StringVectorEmplaceReallocate(o, num, _Val);
    }

    /// <summary>
    /// The holder keeps its vector pointer at offset 12. StringVectorTidy runs before the 12-byte
    /// vector header itself is freed. That order matters, because Tidy reads the header, which
    /// covers the begin, used end and storage end words.
    /// </summary>
    internal static unsafe void DestroyStringVectorHolder(std.StringVectorHolder* o)
    {
        std.StringVector* ptr = (std.StringVector*)(*(int*)((byte*)o + 12));
        if (ptr != null)
        {
            StringVectorTidy(ptr);
            delete((void*)ptr, 12u);
        }
    }

    /// <summary>
    /// This form differs from the holder only in where the vector pointer lives: at offset 0 here,
    /// at offset 12 in the holder. Null is skipped.
    /// </summary>
    internal static unsafe void DestroyStringVectorPointer(std.StringVectorPointer* o)
    {
        std.StringVector* ptr = (std.StringVector*)(*(int*)o);
        if (ptr != null)
        {
            StringVectorTidy(ptr);
            delete((void*)ptr, 12u);
        }
    }

    internal static unsafe void DestroyTrivial(std.StringVectorHolder* o)
    {
    }

    /// <summary>
    /// Each CString slot is 4 bytes. The string is copy-constructed into the slot at the current
    /// used end before that end moves forward. As a result, the used range only ever covers
    /// constructed strings.
    /// </summary>
    internal static unsafe ATL.CStringT* StringVectorEmplaceBackInPlace(std.StringVector* o, ATL.CStringT* _Val)
    {
        CStringCopyConstruct((ATL.CStringT*)(*(int*)((byte*)o + 4)), _Val);
        int num = *(int*)((byte*)o + 4);
        // The old end address becomes the returned element pointer, and the end then advances by
        // one 4-byte slot.
        ATL.CStringT* result = (ATL.CStringT*)num;
        *(int*)((byte*)o + 4) = num + 4;
        return result;
    }

    /// <summary>
    /// Capacity in slots is the byte size of the storage shifted right by 2. Capacity grows by
    /// half. For example, a capacity of 10 with a requested size of 12 gives 10 + 5 = 15. With a
    /// requested size of 20, the result is 20, because 15 is smaller than the request.
    /// </summary>
    internal static unsafe uint StringVectorCalculateGrowth(std.StringVector* o, uint _Newsize)
    {
        uint num = (uint)(*(int*)((byte*)o + 8) - *(int*)o >> 2);
        uint num2 = StringVectorMaxSize(o);
        uint num3 = num >> 1;
        // The comparison is written as num > max - num/2 so that num + num/2 is never computed
        // when it could pass the maximum. In that case the maximum itself is returned.
        if (num > num2 - num3)
        {
            return num2;
        }

        uint num4 = num3 + num;
        if (num4 < _Newsize)
        {
            num4 = _Newsize;
        }

        return num4;
    }

    /// <summary>
    /// The limit keeps the byte count within a uint. At 1073741823 slots the byte count, shifted
    /// left by 2, is 4294967292, which still fits in 32 bits.
    /// </summary>
    internal static unsafe uint StringVectorMaxSize(std.StringVector* o)
    {
        return 1073741823u;
    }

    /// <summary>
    /// The cursor keeps its write position at offset 4. Each call copies one string there and moves
    /// the position on by one 4-byte slot.
    /// </summary>
    internal static unsafe void StringVectorConstructAtEnd(std.StringVectorCursor* o, ATL.CStringT* _Val)
    {
        CStringCopyConstruct((ATL.CStringT*)(*(int*)((byte*)o + 4)), _Val);
        *(int*)((byte*)o + 4) += 4;
    }

    /// <summary>
    /// The body matches StringVectorConstructAtEnd: it copies to the cursor position at offset 4
    /// and then advances that position by 4.
    /// </summary>
    internal static unsafe void StringVectorCopyAtEnd(std.StringVectorCursor* o, ATL.CStringT* _Val)
    {
        CStringCopyConstruct((ATL.CStringT*)(*(int*)((byte*)o + 4)), _Val);
        *(int*)((byte*)o + 4) += 4;
    }

    /// <summary>
    /// Destroys every string from the cursor start at offset 0 up to, but not including, the
    /// position at offset 4. Equal positions mean an empty range, so nothing is destroyed. The
    /// memory itself is not freed here.
    /// </summary>
    internal static unsafe void StringVectorDestroyRange(std.StringVectorCursor* o)
    {
        ATL.CStringT* ptr = (ATL.CStringT*)(*(int*)((byte*)o + 4));
        for (ATL.CStringT* ptr2 = (ATL.CStringT*)(*(int*)o); ptr2 != ptr; ptr2 = (ATL.CStringT*)((byte*)ptr2 + 4))
        {
            CStringDestroy(ptr2);
        }
    }

    internal static unsafe ATL.CStringT* StringVectorAllocate(std.StringVectorAllocator* o, uint _Count)
    {
        // ThrowVectorTooLong is called for any count whose byte size would not fit in a uint,
        // before the shift on the next lines.
        if (_Count > 1073741823u)
        {
            ThrowVectorTooLong();
        }

        // For example, 3 slots are 12 bytes. Blocks of 4096 bytes or more take the AllocateAligned path and
        // smaller ones take @new, so freeing has to follow the same split. A count of zero yields
        // null and allocates nothing.
        uint num = _Count << 2;
        void* result;
        if (num == 0)
        {
            result = null;
        }
        else if (num >= 4096)
        {
            result = AllocateAligned(num);
        }
        else
        {
            result = @new(num);
        }

        return (ATL.CStringT*)result;
    }

    internal static unsafe CJPrintDatasProxy* JPrintDatasAssign(CJPrintDatasProxy* o, CJPrintDatasProxy* obj)
    {
        ManagedObjectAssign((CManagedObjectProxy*)o, (CManagedObjectProxy*)obj);
        return o;
    }

    internal static unsafe void DestroySharedPtr(std.JPrintDataPtrVectorSharedPtr* o)
    {
        uint num = (uint)(*(int*)((byte*)o + 4));
        if (num != 0U)
        {
            SharedPtrDecrementReference(num);
        }
    }

    internal static unsafe void DestroySharedPtr(std.JPrintDataSharedPtr* o)
    {
        uint num = (uint)(*(int*)((byte*)o + 4));
        if (num != 0U)
        {
            SharedPtrDecrementReference(num);
        }
    }

    /// <summary>
    /// A vector of shared pointers uses the same begin, used end and storage end words as the
    /// string vector. The copy-construct on the fast path takes an additional reference, and _Val
    /// keeps its own.
    /// </summary>
    internal static unsafe std.JPrintDataSharedPtr* SharedPtrVectorEmplaceBack(std.JPrintDataPtrVector* o, std.JPrintDataSharedPtr* _Val)
    {
        uint num = (uint)(*(int*)((byte*)o + 4));
        // When there is spare capacity, the element is built in place at the end. Otherwise SharedPtrVectorEmplaceReallocate
        // reallocates. Each slot is 8 bytes.
        if ((int)num != *(int*)((byte*)o + 8))
        {
            SharedPtrCopyConstruct((std.JPrintDataSharedPtr*)(*(int*)((byte*)o + 4)), _Val);
            std.JPrintDataSharedPtr* ptr = (std.JPrintDataSharedPtr*)(*(int*)((byte*)o + 4));
            *(int*)((byte*)o + 4) = (int)ptr + 8;
            return ptr;
        }

        // When the vector is full, the current end address is passed to
        // SharedPtrVectorEmplaceReallocate as the insertion point.
        return SharedPtrVectorEmplaceReallocate(o, num, _Val);
    }

    /// <summary>
    /// Holder and pointer forms free the vector header in the same way as the string vector
    /// versions. Tidy releases the elements and storage first, then the 12-byte header is deleted.
    /// </summary>
    internal static unsafe void DestroySharedPtrVectorHolder(std.JPrintDataPtrVectorHolder* o)
    {
        std.JPrintDataPtrVector* ptr = (std.JPrintDataPtrVector*)(*(int*)((byte*)o + 12));
        if (ptr != null)
        {
            SharedPtrVectorTidy(ptr);
            delete((void*)ptr, 12u);
        }
    }

    internal static unsafe void DestroySharedPtrVectorPointer(std.JPrintDataPtrVectorPointer* o)
    {
        std.JPrintDataPtrVector* ptr = (std.JPrintDataPtrVector*)(*(int*)o);
        if (ptr != null)
        {
            SharedPtrVectorTidy(ptr);
            delete((void*)ptr, 12u);
        }
    }

    internal static unsafe void DestroyTrivial(std.JPrintDataPtrVectorTrivial* o)
    {
    }

    internal static unsafe void DestroyTrivial(std.JPrintDataPtrVectorHolder* o)
    {
    }

    /// <summary>
    /// The computation matches StringVectorCalculateGrowth but uses 8-byte slots, hence the shift
    /// by 3. For example, 64 slots of storage (512 bytes) give 96 slots, unless the requested size
    /// is larger.
    /// </summary>
    internal static unsafe uint SharedPtrVectorCalculateGrowth(std.JPrintDataPtrVector* o, uint _Newsize)
    {
        uint num = (uint)(*(int*)((byte*)o + 8) - *(int*)o >> 3);
        uint num2 = SharedPtrVectorMaxSize(o);
        uint num3 = num >> 1;
        if (num > num2 - num3)
        {
            return num2;
        }

        uint num4 = num3 + num;
        if (num4 < _Newsize)
        {
            num4 = _Newsize;
        }

        return num4;
    }

    /// <summary>
    /// At this maximum, the byte size 536870911 × 8 = 4294967288 still fits in a uint.
    /// </summary>
    internal static unsafe uint SharedPtrVectorMaxSize(std.JPrintDataPtrVector* o)
    {
        return 536870911u;
    }

    /// <summary>
    /// The slot is zeroed and then takes both words from _Val. _Val is then cleared, so ownership
    /// moves without any change to the reference count. Afterwards the cursor advances by one
    /// 8-byte slot.
    /// </summary>
    internal static unsafe void SharedPtrVectorMoveToEnd(std.JPrintDataPtrVectorCursor* o, std.JPrintDataSharedPtr* _Val)
    {
        std.JPrintDataSharedPtr* ptr = (std.JPrintDataSharedPtr*)(*(int*)((byte*)o + 4));
        *(int*)ptr = 0;
        *(int*)((byte*)ptr + 4) = 0;
        *(int*)ptr = *(int*)_Val;
        *(int*)((byte*)ptr + 4) = *(int*)((byte*)_Val + 4);
        *(int*)_Val = 0;
        *(int*)((byte*)_Val + 4) = 0;
        *(int*)((byte*)o + 4) += 8;
    }

    /// <summary>
    /// For each 8-byte shared pointer in the range, one reference is released through the control
    /// block at offset 4. Slots with no control block are skipped. The object pointer word is never
    /// touched here.
    /// </summary>
    internal static unsafe void SharedPtrVectorDestroyRange(std.JPrintDataPtrVectorCursor* o)
    {
        std.JPrintDataSharedPtr* ptr = (std.JPrintDataSharedPtr*)(*(int*)((byte*)o + 4));
        for (std.JPrintDataSharedPtr* ptr2 = (std.JPrintDataSharedPtr*)(*(int*)o); ptr2 != ptr; ptr2 = (std.JPrintDataSharedPtr*)((byte*)ptr2 + 8))
        {
            uint num = (uint)(*(int*)((byte*)ptr2 + 4));
            if (num != 0U)
            {
                SharedPtrDecrementReference(num);
            }
        }
    }

    internal static unsafe std.JPrintDataSharedPtr* SharedPtrVectorAllocate(std.JPrintDataPtrVectorAllocator* o, uint _Count)
    {
        // Counts above the maximum throw before the byte size is computed, so the shift by 3
        // cannot overflow.
        if (_Count > 536870911u)
        {
            ThrowVectorTooLong();
        }

        // For example, 600 slots are 4800 bytes, which is at least 4096 and so goes to AllocateAligned. Zero
        // yields null.
        uint num = _Count << 3;
        void* result;
        if (num == 0)
        {
            result = null;
        }
        else if (num >= 4096)
        {
            result = AllocateAligned(num);
        }
        else
        {
            result = @new(num);
        }

        return (std.JPrintDataSharedPtr*)result;
    }

    internal static unsafe void DestroySharedPtr(std.LoadExistingDataPropertyPtr* o)
    {
        uint num = (uint)(*(int*)((byte*)o + 4));
        if (num != 0U)
        {
            SharedPtrDecrementReference(num);
        }
    }

    internal static unsafe void DestroyTrivial(std.LoadExistingDataTrivial* o)
    {
    }

    /// <summary>
    /// The handle at offset 4 of o is retargeted to obj's current object. No new GCHandle is
    /// allocated, so o keeps its own handle and both proxies now share one target.
    /// </summary>
    internal static unsafe CManagedObjectProxy* ManagedObjectAssign(CManagedObjectProxy* o, CManagedObjectProxy* obj)
    {
        GCHandle gCHandle = (GCHandle)new IntPtr(*(int*)((byte*)o + 4));
        gCHandle.Target = GetObject((GcRoot*)((byte*)obj + ManagedObjectOffset));
        return o;
    }

    /// <summary>
    /// Dispose is called only when the object implements IDisposable. Any other object, or null, is
    /// left alone. The GCHandle itself is not freed here.
    /// </summary>
    internal static unsafe void ManagedObjectDispose(CManagedObjectProxy* o)
    {
        IDisposable disposable = GetObject((GcRoot*)((byte*)o + ManagedObjectOffset)) as IDisposable;
        if (disposable != null)
        {
            disposable.Dispose();
        }
    }

    /// <summary>
    /// Equality is decided by Equals on o's object, using that type's own rules. If o's object is
    /// null, the call throws NullReferenceException. A null object on obj's side is passed on to
    /// Equals as an argument.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ManagedObjectEquals(CManagedObjectProxy* o, CManagedObjectProxy* obj)
    {
        object obj2 = GetObject((GcRoot*)((byte*)obj + ManagedObjectOffset));
        return GetObject((GcRoot*)((byte*)o + ManagedObjectOffset)).Equals(obj2);
    }

    /// <summary>
    /// Reports whether the GcRoot's target is currently null. A root built by the default
    /// GcRootConstruct starts in that state.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ManagedObjectIsNull(CManagedObjectProxy* o)
    {
        object obj = GetObject((GcRoot*)((byte*)o + ManagedObjectOffset));
        return obj == null;
    }

    /// <summary>
    /// A GcRoot is a single 4-byte word holding a GCHandle. Copy-construction allocates a second
    /// handle to the same target rather than sharing the source's handle, so each root holds an
    /// independent handle.
    /// </summary>
    [SpecialName]
    internal static unsafe GcRoot* GcRootConstruct(GcRoot* o, GcRoot* source)
    {
        GCHandle gCHandle = (GCHandle)new IntPtr(*(int*)source);
        IntPtr intPtr = (IntPtr)GCHandle.Alloc(gCHandle.Target);
        *(int*)o = intPtr.ToInt32();
        return o;
    }

    /// <summary>
    /// Allocates a handle whose target is null. The root can later be pointed at an object through
    /// ManagedObjectAssign.
    /// </summary>
    [DebuggerStepThrough]
    [SecuritySafeCritical]
    internal static unsafe GcRoot* GcRootConstruct(GcRoot* o)
    {
        IntPtr intPtr = (IntPtr)GCHandle.Alloc(null);
        *(int*)o = intPtr.ToInt32();
        return o;
    }

    /// <summary>
    /// The bookmark keeps its title CString at offset 0, its page number at offset 4 and a shared
    /// pointer to child bookmarks at offset 8.
    /// </summary>
    internal static unsafe void BookmarkSetTitle(CPdfBookmark* o, ATL.CStringT* title)
    {
        CStringAssign((ATL.CStringT*)o, title);
    }

    /// <summary>
    /// The page is a plain int at offset 4, returned as stored.
    /// </summary>
    internal static unsafe int BookmarkGetPage(CPdfBookmark* o)
    {
        return *(int*)((byte*)o + 4);
    }

    internal static unsafe void BookmarkSetPage(CPdfBookmark* o, int page)
    {
        *(int*)((byte*)o + 4) = page;
    }

    /// <summary>
    /// All three fields are assigned: the title string, the page and the children shared pointer.
    /// The copy therefore shares the same child vector through a counted reference, and o is
    /// returned.
    /// </summary>
    internal static unsafe CPdfBookmark* BookmarkCopy(CPdfBookmark* o, CPdfBookmark* source)
    {
        CStringAssign((ATL.CStringT*)o, (ATL.CStringT*)source);
        *(int*)((byte*)o + 4) = *(int*)((byte*)source + 4);
        SharedPtrAssign((std.BookmarkPtrVectorSharedPtr*)((byte*)o + 8), (std.BookmarkPtrVectorSharedPtr*)((byte*)source + 8));
        return o;
    }

    internal static unsafe void DestroySharedPtr(std.BookmarkPtrVectorSharedPtr* o)
    {
        uint num = (uint)(*(int*)((byte*)o + 4));
        if (num != 0U)
        {
            SharedPtrDecrementReference(num);
        }
    }

    internal static unsafe void DestroySharedPtr(std.BookmarkSharedPtr* o)
    {
        uint num = (uint)(*(int*)((byte*)o + 4));
        if (num != 0U)
        {
            SharedPtrDecrementReference(num);
        }
    }

    /// <summary>
    /// Follows the same fast path and reallocation path as SharedPtrVectorEmplaceBack, with 8-byte
    /// bookmark shared-pointer slots.
    /// </summary>
    internal static unsafe std.BookmarkSharedPtr* BookmarkPtrVectorEmplaceBack(std.BookmarkPtrVector* o, std.BookmarkSharedPtr* _Val)
    {
        uint num = (uint)(*(int*)((byte*)o + 4));
        // When there is spare capacity, the element is built in place at the end. Otherwise BookmarkPtrVectorEmplaceReallocate
        // reallocates. Each slot is 8 bytes.
        if ((int)num != *(int*)((byte*)o + 8))
        {
            SharedPtrCopyConstruct((std.BookmarkSharedPtr*)(*(int*)((byte*)o + 4)), _Val);
            std.BookmarkSharedPtr* ptr = (std.BookmarkSharedPtr*)(*(int*)((byte*)o + 4));
            *(int*)((byte*)o + 4) = (int)ptr + 8;
            return ptr;
        }

        return BookmarkPtrVectorEmplaceReallocate(o, num, _Val);
    }

    internal static unsafe void DestroyBookmarkHolder(std.BookmarkHolder* o)
    {
        // The bookmark is destroyed and freed through BookmarkDestroy with flag 1. A null pointer is skipped.
        CPdfBookmark* ptr = (CPdfBookmark*)(*(int*)((byte*)o + 12));
        if (ptr != null)
        {
            BookmarkDestroy(ptr, 1u);
        }
    }

    /// <summary>
    /// The bookmark pointer is read from offset 0, whereas the holder stores it at offset 12.
    /// </summary>
    internal static unsafe void DestroyBookmarkPointer(std.BookmarkPointer* o)
    {
        CPdfBookmark* ptr = (CPdfBookmark*)(*(int*)o);
        if (ptr != null)
        {
            BookmarkDestroy(ptr, 1u);
        }
    }

    /// <summary>
    /// The bookmark vector header is tidied before its 12 bytes are deleted. The holder reads the
    /// vector pointer from offset 12, the pointer form below reads it from offset 0, and both skip
    /// null.
    /// </summary>
    internal static unsafe void DestroyBookmarkPtrVectorHolder(std.BookmarkPtrVectorHolder* o)
    {
        std.BookmarkPtrVector* ptr = (std.BookmarkPtrVector*)(*(int*)((byte*)o + 12));
        if (ptr != null)
        {
            BookmarkPtrVectorTidy(ptr);
            delete((void*)ptr, 12u);
        }
    }

    internal static unsafe void DestroyBookmarkPtrVectorPointer(std.BookmarkPtrVectorPointer* o)
    {
        std.BookmarkPtrVector* ptr = (std.BookmarkPtrVector*)(*(int*)o);
        if (ptr != null)
        {
            BookmarkPtrVectorTidy(ptr);
            delete((void*)ptr, 12u);
        }
    }

    internal static unsafe void DestroyTrivial(std.BookmarkHolder* o)
    {
    }

    internal static unsafe void DestroyTrivial(std.BookmarkPtrVectorHolder* o)
    {
    }

    /// <summary>
    /// Both words are exchanged, the object pointer at offset 0 and the control block at offset 4.
    /// No reference count changes, because ownership only trades places.
    /// </summary>
    internal static unsafe void SharedPtrSwap(std.BookmarkPtrVectorPtrBase* o, std.BookmarkPtrVectorPtrBase* _Right)
    {
        std.BookmarkPtrVector* pointer = (std.BookmarkPtrVector*)(*(int*)o);
        *(int*)o = *(int*)_Right;
        *(int*)_Right = (int)pointer;
        std._Ref_count_base* refCount = (std._Ref_count_base*)(*(int*)((byte*)o + 4));
        *(int*)((byte*)o + 4) = *(int*)((byte*)_Right + 4);
        *(int*)((byte*)_Right + 4) = (int)refCount;
    }

    /// <summary>
    /// The same half-again growth as the other vectors, with 8-byte slots. For example, 3 slots
    /// grow to 3 + 1 = 4.
    /// </summary>
    internal static unsafe uint BookmarkPtrVectorCalculateGrowth(std.BookmarkPtrVector* o, uint _Newsize)
    {
        uint num = (uint)(*(int*)((byte*)o + 8) - *(int*)o >> 3);
        uint num2 = BookmarkPtrVectorMaxSize(o);
        uint num3 = num >> 1;
        if (num > num2 - num3)
        {
            return num2;
        }

        uint num4 = num3 + num;
        if (num4 < _Newsize)
        {
            num4 = _Newsize;
        }

        return num4;
    }

    internal static unsafe uint BookmarkPtrVectorMaxSize(std.BookmarkPtrVector* o)
    {
        return 536870911u;
    }

    /// <summary>
    /// Ownership moves in the same way as in SharedPtrVectorMoveToEnd: the slot takes both words
    /// and _Val is left empty.
    /// </summary>
    internal static unsafe void BookmarkPtrVectorMoveToEnd(std.BookmarkPtrVectorCursor* o, std.BookmarkSharedPtr* _Val)
    {
        std.BookmarkSharedPtr* ptr = (std.BookmarkSharedPtr*)(*(int*)((byte*)o + 4));
        *(int*)ptr = 0;
        *(int*)((byte*)ptr + 4) = 0;
        *(int*)ptr = *(int*)_Val;
        *(int*)((byte*)ptr + 4) = *(int*)((byte*)_Val + 4);
        *(int*)_Val = 0;
        *(int*)((byte*)_Val + 4) = 0;
        *(int*)((byte*)o + 4) += 8;
    }

    /// <summary>
    /// The loop stops when the address reaches the cursor end, stepping 8 bytes at a time. A
    /// release happens only for slots with a nonzero control block.
    /// </summary>
    internal static unsafe void BookmarkPtrVectorDestroyRange(std.BookmarkPtrVectorCursor* o)
    {
        std.BookmarkSharedPtr* ptr = (std.BookmarkSharedPtr*)(*(int*)((byte*)o + 4));
        for (std.BookmarkSharedPtr* ptr2 = (std.BookmarkSharedPtr*)(*(int*)o); ptr2 != ptr; ptr2 = (std.BookmarkSharedPtr*)((byte*)ptr2 + 8))
        {
            uint num = (uint)(*(int*)((byte*)ptr2 + 4));
            if (num != 0U)
            {
                SharedPtrDecrementReference(num);
            }
        }
    }

    /// <summary>
    /// The byte size is computed only after the count check, so the 8-byte multiply cannot wrap.
    /// </summary>
    internal static unsafe std.BookmarkSharedPtr* BookmarkPtrVectorAllocate(std.BookmarkPtrVectorAllocator* o, uint _Count)
    {
        if (_Count > 536870911u)
        {
            ThrowVectorTooLong();
        }

        // 8 bytes per slot. Sizes of 4096 bytes or more take AllocateAligned, smaller nonzero sizes take @new,
        // and zero yields null.
        uint num = _Count << 3;
        void* result;
        if (num == 0)
        {
            result = null;
        }
        else if (num >= 4096)
        {
            result = AllocateAligned(num);
        }
        else
        {
            result = @new(num);
        }

        return (std.BookmarkSharedPtr*)result;
    }

    /// <summary>
    /// Settings hold nine CStrings at 4-byte steps from offset 0 to 32: file path, title, subject,
    /// author, keywords, creator, producer, owner password and user password. These are followed by
    /// ints at offsets 36, 40 and 44.
    /// </summary>
    internal static unsafe void PdfSettingsSetPdfFilePath(CPdfSettings* o, ATL.CStringT* pdfFilePath)
    {
        CStringAssign((ATL.CStringT*)o, pdfFilePath);
    }

    internal static unsafe void PdfSettingsSetTitle(CPdfSettings* o, ATL.CStringT* title)
    {
        CStringAssign((ATL.CStringT*)((byte*)o + 4), title);
    }

    internal static unsafe void PdfSettingsSetSubject(CPdfSettings* o, ATL.CStringT* subject)
    {
        CStringAssign((ATL.CStringT*)((byte*)o + 8), subject);
    }

    internal static unsafe void PdfSettingsSetAuthor(CPdfSettings* o, ATL.CStringT* author)
    {
        CStringAssign((ATL.CStringT*)((byte*)o + 12), author);
    }

    internal static unsafe void PdfSettingsSetKeywords(CPdfSettings* o, ATL.CStringT* keywords)
    {
        CStringAssign((ATL.CStringT*)((byte*)o + 16), keywords);
    }

    internal static unsafe void PdfSettingsSetCreator(CPdfSettings* o, ATL.CStringT* creator)
    {
        CStringAssign((ATL.CStringT*)((byte*)o + 20), creator);
    }

    internal static unsafe void PdfSettingsSetProducer(CPdfSettings* o, ATL.CStringT* producer)
    {
        CStringAssign((ATL.CStringT*)((byte*)o + 24), producer);
    }

    internal static unsafe void PdfSettingsSetOwnerPassword(CPdfSettings* o, ATL.CStringT* ownerPassword)
    {
        CStringAssign((ATL.CStringT*)((byte*)o + 28), ownerPassword);
    }

    internal static unsafe void PdfSettingsSetUserPassword(CPdfSettings* o, ATL.CStringT* userPassword)
    {
        CStringAssign((ATL.CStringT*)((byte*)o + 32), userPassword);
    }

    /// <summary>
    /// Permissions are stored as an int and cast to the flags enum without a check. Any bit pattern
    /// written by the uint overload is returned unchanged.
    /// </summary>
    internal static unsafe CPdfSettings.PDF_PERMISSION_FLAGS PdfSettingsGetPermissions(CPdfSettings* o)
    {
        return (CPdfSettings.PDF_PERMISSION_FLAGS)(*(int*)((byte*)o + 36));
    }

    internal static unsafe void PdfSettingsSetPermissions(CPdfSettings* o, CPdfSettings.PDF_PERMISSION_FLAGS permissions)
    {
        *(int*)((byte*)o + 36) = (int)permissions;
    }

    /// <summary>
    /// Writes to the same field at offset 36 as the enum overload, taking raw bits so callers can
    /// combine flags as a number.
    /// </summary>
    internal static unsafe void PdfSettingsSetPermissions(CPdfSettings* o, uint permissions)
    {
        *(int*)((byte*)o + 36) = (int)permissions;
    }

    /// <summary>
    /// The key size is stored as an int at offset 40 and cast to the enum as it is.
    /// </summary>
    internal static unsafe CPdfSettings.PDF_ENCRYPTION_KEY_SIZE PdfSettingsGetEncryptionKeySize(CPdfSettings* o)
    {
        return (CPdfSettings.PDF_ENCRYPTION_KEY_SIZE)(*(int*)((byte*)o + 40));
    }

    internal static unsafe void PdfSettingsSetEncryptionKeySize(CPdfSettings* o, CPdfSettings.PDF_ENCRYPTION_KEY_SIZE encryptionKeySize)
    {
        *(int*)((byte*)o + 40) = (int)encryptionKeySize;
    }

    /// <summary>
    /// Returned as a raw int rather than a bool, so any nonzero value the caller stored comes back
    /// unchanged.
    /// </summary>
    internal static unsafe int PdfSettingsGetOpenAfterCreate(CPdfSettings* o)
    {
        return *(int*)((byte*)o + 44);
    }

    /// <summary>
    /// Stores the int at offset 44 with no normalisation to 0 or 1.
    /// </summary>
    internal static unsafe void PdfSettingsSetOpenAfterCreate(CPdfSettings* o, int openAfertCreate)
    {
        *(int*)((byte*)o + 44) = openAfertCreate;
    }
}
