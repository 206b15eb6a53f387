/*
 * Lets native code reach managed print-creation objects through static helpers that take raw proxy
 * pointers. Most accessors find a GcRoot at ManagedObjectOffset inside the proxy, resolve it with
 * GetObject, cast it to one managed type and read or write a single property, so each proxy must
 * hold a live root of exactly that type. The other helpers work on native-layout containers by raw
 * offsets. Shared pointers are 8-byte pairs whose second word is a reference handle, and vectors
 * are three 4-byte pointers: first, last and end of storage. Handler wrappers hold a managed
 * object at offset 8 and a callable at offset 16.
 */
using Dorlania.CYTETEC.Common.Proxy;
using Dorlania.CYTETEC.PrintCreator.Search;
using Dorlania.CYTETEC.PrintCreator.Statistics;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

internal partial class Module1
{
    /// <summary>
    /// Reports whether this function object has a target by reading the 32-bit word at byte offset
    /// 36, where nonzero means callable. Callers such as Invoke test it first, so an empty function
    /// is skipped and never called.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsCallable(std.CalcValue2ColsHandlerFunction* o)
    {
        return *(int*)((nint)o + 36) != 0;
    }

    /// <summary>
    /// Resolves the proxy's GcRoot to its CalcValueEventBridge and calls Detach on it. The cast
    /// throws if the root holds any other type.
    /// </summary>
    internal static unsafe void DetachHandler(CCalcValueEventBridgeProxy* o)
    {
        ((CalcValueEventBridge)GetObject((GcRoot*)((nint)o + ManagedObjectOffset))).Detach();
    }

    /// <summary>
    /// Uses the same offset-36 test as the two-column variant. The layouts must stay in step, or an
    /// empty handler would read as callable.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsCallable(std.CalcValueHandlerFunction* o)
    {
        return *(int*)((nint)o + 36) != 0;
    }

    /// <summary>
    /// Nothing is released here, because this trivial type owns no resources.
    /// </summary>
    internal static unsafe void Destruct(std.StatisticsHandlerTrivial* o)
    {
    }

    /// <summary>
    /// Pairs with a placement new that gets its memory elsewhere, so there is nothing to free.
    /// </summary>
    internal static unsafe void @delete(void* pointer, void* place, StatisticsHandlerPlacementNew.__clr_placement_new_t tag)
    {
    }

    /// <summary>
    /// Takes the second word of the 8-byte shared-pointer pair as the reference handle. Zero marks
    /// an empty pointer and skips the decrement. The same pattern repeats for every PropertyPtr
    /// variant below.
    /// </summary>
    internal static unsafe void ReleaseReference(std.CalcValueArgsPropertyPtr1* o)
    {
        // The signed word is reinterpreted as unsigned, so the zero test and the handle value come
        // from the same raw bits.
        uint num = (uint)(*(int*)((nint)o + 4));
        if (num != 0)
        {
            SharedPtrDecrementReference(num);
        }
    }

    internal static unsafe void Destruct(std.CalcValueArgsTrivial1* o)
    {
    }

    internal static unsafe void ReleaseReference(std.CalcValueArgsPropertyPtr2* o)
    {
        uint num = (uint)(*(int*)((nint)o + 4));
        if (num != 0)
        {
            SharedPtrDecrementReference(num);
        }
    }

    internal static unsafe void ReleaseReference(std.CalcValueArgsPropertyPtr3* o)
    {
        uint num = (uint)(*(int*)((nint)o + 4));
        if (num != 0)
        {
            SharedPtrDecrementReference(num);
        }
    }

    internal static unsafe void Destruct(std.CalcValueArgsTrivial2* o)
    {
    }

    internal static unsafe void Destruct(std.CalcValueArgsTrivial3* o)
    {
    }

    internal static unsafe void ReleaseReference(std.CalcValueArgsPropertyPtr4* o)
    {
        uint num = (uint)(*(int*)((nint)o + 4));
        if (num != 0)
        {
            SharedPtrDecrementReference(num);
        }
    }

    internal static unsafe void ReleaseReference(std.CalcValueArgsPropertyPtr5* o)
    {
        uint num = (uint)(*(int*)((nint)o + 4));
        if (num != 0)
        {
            SharedPtrDecrementReference(num);
        }
    }

    internal static unsafe void Destruct(std.CalcValueArgsTrivial4* o)
    {
    }

    internal static unsafe void Destruct(std.CalcValueArgsTrivial5* o)
    {
    }

    /// <summary>
    /// Each CheckCommand accessor pair from here on follows one shape for a different object-data
    /// type. It resolves the proxy's root, casts it to CheckCommandEventArgs of that type, and
    /// forwards the property. A proxy paired with the wrong data type fails at the cast.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool GetCalledFromCreateWindow(CDataTableCheckCommandEventArgsProxy* o)
    {
        // The U1 return marshalling hands native callers a one-byte bool, not a four-byte one.
        return ((CheckCommandEventArgs<DataTableObjectData>)GetObject((GcRoot*)((nint)o + ManagedObjectOffset))).CalledFromCreateWindow;
    }

    /// <summary>
    /// The incoming one-byte native bool is marshalled to a managed bool before the property is
    /// set.
    /// </summary>
    internal static unsafe void SetCalledFromCreateWindow(CDataTableCheckCommandEventArgsProxy* o, [MarshalAs(UnmanagedType.U1)]
        bool calledFromCreateWindow)
    {
        ((CheckCommandEventArgs<DataTableObjectData>)GetObject((GcRoot*)((nint)o + ManagedObjectOffset))).CalledFromCreateWindow = calledFromCreateWindow;
    }

    /// <summary>
    /// Successed is the flag the managed handler sets to report the check's result back to native
    /// code.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool GetSuccessed(CDataTableCheckCommandEventArgsProxy* o)
    {
        return ((CheckCommandEventArgs<DataTableObjectData>)GetObject((GcRoot*)((nint)o + ManagedObjectOffset))).Successed;
    }

    internal static unsafe void SetSuccessed(CDataTableCheckCommandEventArgsProxy* o, [MarshalAs(UnmanagedType.U1)]
        bool successed)
    {
        ((CheckCommandEventArgs<DataTableObjectData>)GetObject((GcRoot*)((nint)o + ManagedObjectOffset))).Successed = successed;
    }

    /// <summary>
    /// Same as the data-table version but for frequency tables. Only the generic argument of the
    /// cast differs.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool GetCalledFromCreateWindow(CFrequencyTableCheckCommandEventArgsProxy* o)
    {
        return ((CheckCommandEventArgs<FrequencyTableObjectData>)GetObject((GcRoot*)((nint)o + ManagedObjectOffset))).CalledFromCreateWindow;
    }

    internal static unsafe void SetCalledFromCreateWindow(CFrequencyTableCheckCommandEventArgsProxy* o, [MarshalAs(UnmanagedType.U1)]
        bool calledFromCreateWindow)
    {
        ((CheckCommandEventArgs<FrequencyTableObjectData>)GetObject((GcRoot*)((nint)o + ManagedObjectOffset))).CalledFromCreateWindow = calledFromCreateWindow;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool GetSuccessed(CFrequencyTableCheckCommandEventArgsProxy* o)
    {
        return ((CheckCommandEventArgs<FrequencyTableObjectData>)GetObject((GcRoot*)((nint)o + ManagedObjectOffset))).Successed;
    }

    internal static unsafe void SetSuccessed(CFrequencyTableCheckCommandEventArgsProxy* o, [MarshalAs(UnmanagedType.U1)]
        bool successed)
    {
        ((CheckCommandEventArgs<FrequencyTableObjectData>)GetObject((GcRoot*)((nint)o + ManagedObjectOffset))).Successed = successed;
    }

    /// <summary>
    /// Histogram variant of the same accessor pattern.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool GetCalledFromCreateWindow(CHistogramCheckCommandEventArgsProxy* o)
    {
        return ((CheckCommandEventArgs<HistogramObjectData>)GetObject((GcRoot*)((nint)o + ManagedObjectOffset))).CalledFromCreateWindow;
    }

    internal static unsafe void SetCalledFromCreateWindow(CHistogramCheckCommandEventArgsProxy* o, [MarshalAs(UnmanagedType.U1)]
        bool calledFromCreateWindow)
    {
        ((CheckCommandEventArgs<HistogramObjectData>)GetObject((GcRoot*)((nint)o + ManagedObjectOffset))).CalledFromCreateWindow = calledFromCreateWindow;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool GetSuccessed(CHistogramCheckCommandEventArgsProxy* o)
    {
        return ((CheckCommandEventArgs<HistogramObjectData>)GetObject((GcRoot*)((nint)o + ManagedObjectOffset))).Successed;
    }

    internal static unsafe void SetSuccessed(CHistogramCheckCommandEventArgsProxy* o, [MarshalAs(UnmanagedType.U1)]
        bool successed)
    {
        ((CheckCommandEventArgs<HistogramObjectData>)GetObject((GcRoot*)((nint)o + ManagedObjectOffset))).Successed = successed;
    }

    /// <summary>
    /// Relative-frequency line plot variant of the same accessor pattern.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool GetCalledFromCreateWindow(CRelativeFrequencyLinePlotCheckCommandEventArgsProxy* o)
    {
        return ((CheckCommandEventArgs<RelativeFrequencyLinePlotObjectData>)GetObject((GcRoot*)((nint)o + ManagedObjectOffset))).CalledFromCreateWindow;
    }

    internal static unsafe void SetCalledFromCreateWindow(CRelativeFrequencyLinePlotCheckCommandEventArgsProxy* o,
        [MarshalAs(UnmanagedType.U1)]
        bool calledFromCreateWindow)
    {
        ((CheckCommandEventArgs<RelativeFrequencyLinePlotObjectData>)GetObject((GcRoot*)((nint)o + ManagedObjectOffset))).CalledFromCreateWindow =
            calledFromCreateWindow;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool GetSuccessed(CRelativeFrequencyLinePlotCheckCommandEventArgsProxy* o)
    {
        return ((CheckCommandEventArgs<RelativeFrequencyLinePlotObjectData>)GetObject((GcRoot*)((nint)o + ManagedObjectOffset))).Successed;
    }

    internal static unsafe void SetSuccessed(CRelativeFrequencyLinePlotCheckCommandEventArgsProxy* o, [MarshalAs(UnmanagedType.U1)]
        bool successed)
    {
        ((CheckCommandEventArgs<RelativeFrequencyLinePlotObjectData>)GetObject((GcRoot*)((nint)o + ManagedObjectOffset))).Successed = successed;
    }

    /// <summary>
    /// Box plot variant of the same accessor pattern.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool GetCalledFromCreateWindow(CBoxPlotCheckCommandEventArgsProxy* o)
    {
        return ((CheckCommandEventArgs<BoxPlotObjectData>)GetObject((GcRoot*)((nint)o + ManagedObjectOffset))).CalledFromCreateWindow;
    }

    internal static unsafe void SetCalledFromCreateWindow(CBoxPlotCheckCommandEventArgsProxy* o, [MarshalAs(UnmanagedType.U1)]
        bool calledFromCreateWindow)
    {
        ((CheckCommandEventArgs<BoxPlotObjectData>)GetObject((GcRoot*)((nint)o + ManagedObjectOffset))).CalledFromCreateWindow = calledFromCreateWindow;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool GetSuccessed(CBoxPlotCheckCommandEventArgsProxy* o)
    {
        return ((CheckCommandEventArgs<BoxPlotObjectData>)GetObject((GcRoot*)((nint)o + ManagedObjectOffset))).Successed;
    }

    internal static unsafe void SetSuccessed(CBoxPlotCheckCommandEventArgsProxy* o, [MarshalAs(UnmanagedType.U1)]
        bool successed)
    {
        ((CheckCommandEventArgs<BoxPlotObjectData>)GetObject((GcRoot*)((nint)o + ManagedObjectOffset))).Successed = successed;
    }

    /// <summary>
    /// Scatter plot variant of the same accessor pattern.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool GetCalledFromCreateWindow(CScatterPlotCheckCommandEventArgsProxy* o)
    {
        return ((CheckCommandEventArgs<ScatterPlotObjectData>)GetObject((GcRoot*)((nint)o + ManagedObjectOffset))).CalledFromCreateWindow;
    }

    internal static unsafe void SetCalledFromCreateWindow(CScatterPlotCheckCommandEventArgsProxy* o, [MarshalAs(UnmanagedType.U1)]
        bool calledFromCreateWindow)
    {
        ((CheckCommandEventArgs<ScatterPlotObjectData>)GetObject((GcRoot*)((nint)o + ManagedObjectOffset))).CalledFromCreateWindow = calledFromCreateWindow;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool GetSuccessed(CScatterPlotCheckCommandEventArgsProxy* o)
    {
        return ((CheckCommandEventArgs<ScatterPlotObjectData>)GetObject((GcRoot*)((nint)o + ManagedObjectOffset))).Successed;
    }

    internal static unsafe void SetSuccessed(CScatterPlotCheckCommandEventArgsProxy* o, [MarshalAs(UnmanagedType.U1)]
        bool successed)
    {
        ((CheckCommandEventArgs<ScatterPlotObjectData>)GetObject((GcRoot*)((nint)o + ManagedObjectOffset))).Successed = successed;
    }

    /// <summary>
    /// Releases one CheckCommandArgs shared pointer by decrementing its handle at offset 4 when
    /// that handle is nonzero.
    /// </summary>
    internal static unsafe void ReleaseReference(std.CheckCommandArgsPropertyPtr1* o)
    {
        uint num = (uint)(*(int*)((nint)o + 4));
        if (num != 0)
        {
            SharedPtrDecrementReference(num);
        }
    }

    internal static unsafe void ReleaseReference(std.CheckCommandArgsPropertyPtr2* o)
    {
        uint num = (uint)(*(int*)((nint)o + 4));
        if (num != 0)
        {
            SharedPtrDecrementReference(num);
        }
    }

    internal static unsafe void ReleaseReference(std.CheckCommandArgsPropertyPtr3* o)
    {
        uint num = (uint)(*(int*)((nint)o + 4));
        if (num != 0)
        {
            SharedPtrDecrementReference(num);
        }
    }

    internal static unsafe void ReleaseReference(std.CheckCommandArgsPropertyPtr4* o)
    {
        uint num = (uint)(*(int*)((nint)o + 4));
        if (num != 0)
        {
            SharedPtrDecrementReference(num);
        }
    }

    internal static unsafe void ReleaseReference(std.CheckCommandArgsPropertyPtr5* o)
    {
        uint num = (uint)(*(int*)((nint)o + 4));
        if (num != 0)
        {
            SharedPtrDecrementReference(num);
        }
    }

    /// <summary>
    /// A trivial wrapper has nothing to destroy. The following Trivial overloads are empty for the
    /// same reason.
    /// </summary>
    internal static unsafe void Destruct(std.CheckCommandArgsTrivial1* o)
    {
    }

    internal static unsafe void Destruct(std.CheckCommandArgsTrivial2* o)
    {
    }

    internal static unsafe void Destruct(std.CheckCommandArgsTrivial3* o)
    {
    }

    internal static unsafe void Destruct(std.CheckCommandArgsTrivial4* o)
    {
    }

    internal static unsafe void Destruct(std.CheckCommandArgsTrivial5* o)
    {
    }

    /// <summary>
    /// Reads the lower bound of a class interval from the managed ClassData behind the proxy.
    /// </summary>
    internal static unsafe double GetClassDataStart(CClassDataProxy* o)
    {
        return ((ClassData)GetObject((GcRoot*)((nint)o + ManagedObjectOffset))).ClassDataStart;
    }

    /// <summary>
    /// Writes straight to the managed object, so every proxy sharing that root sees the new start
    /// value.
    /// </summary>
    internal static unsafe void SetClassDataStart(CClassDataProxy* o, double classDataStart)
    {
        ((ClassData)GetObject((GcRoot*)((nint)o + ManagedObjectOffset))).ClassDataStart = classDataStart;
    }

    /// <summary>
    /// Upper bound of the class interval, resolved the same way as ClassDataStart.
    /// </summary>
    internal static unsafe double GetClassDataEnd(CClassDataProxy* o)
    {
        return ((ClassData)GetObject((GcRoot*)((nint)o + ManagedObjectOffset))).ClassDataEnd;
    }

    internal static unsafe void SetClassDataEnd(CClassDataProxy* o, double classDataEnd)
    {
        ((ClassData)GetObject((GcRoot*)((nint)o + ManagedObjectOffset))).ClassDataEnd = classDataEnd;
    }

    /// <summary>
    /// Releases the shared pointer that owns a whole ClassData vector. Elements are destroyed only
    /// when the handle's count drops to zero.
    /// </summary>
    internal static unsafe void ReleaseReference(std.ClassDataPtrVectorSharedPtr* o)
    {
        uint num = (uint)(*(int*)((nint)o + 4));
        if (num != 0)
        {
            SharedPtrDecrementReference(num);
        }
    }

    /// <summary>
    /// Releases a single ClassData shared pointer with the same handle-at-offset-4 rule.
    /// </summary>
    internal static unsafe void ReleaseReference(std.ClassDataSharedPtr* o)
    {
        uint num = (uint)(*(int*)((nint)o + 4));
        if (num != 0)
        {
            SharedPtrDecrementReference(num);
        }
    }

    /// <summary>
    /// Appends a shared pointer and returns the address of the new slot. The fast path runs when
    /// last (offset 4) differs from end of storage (offset 8). Otherwise the vector is reallocated
    /// with room for the new element.
    /// </summary>
    internal static unsafe std.ClassDataSharedPtr* PushBack(std.ClassDataPtrVector* o, std.ClassDataSharedPtr* r)
    {
        // obj points at the vector's last field, not its first. Through it the code both reads the
        // current end and advances it in place.
        std.ClassDataPtrVector* obj = (std.ClassDataPtrVector*)((nint)o + 4);
        uint num = (uint)(*(int*)obj);
        // When last equals end of storage there is no spare slot, so control falls through to the
        // reallocating path.
        if ((int)num != *(int*)((nint)o + 8))
        {
            std.ClassDataSharedPtr** ptr = (std.ClassDataSharedPtr**)obj;
            // Copy-constructs into the first free slot, which raises the shared reference count.
            // The caller keeps its own reference in r.
            SharedPtrCopyConstruct(*ptr, r);
            std.ClassDataSharedPtr* result = *ptr;
            *ptr = (std.ClassDataSharedPtr*)((nint)result + 8);
            return result;
        }
        // The old last pointer, passed as num, tells the reallocation where the insertion point
        // was.
        return SharedPtrVectorEmplaceReallocate(o, num, r);
    }

    /// <summary>
    /// The holder keeps its owned vector pointer at offset 12. A null pointer means nothing is
    /// owned and the call does nothing.
    /// </summary>
    internal static unsafe void DeleteOwnedVector(std.ClassDataPtrVectorHolder* o)
    {
        std.ClassDataPtrVector* ptr = *(std.ClassDataPtrVector**)((nint)o + 12);
        if (ptr != null)
        {
            // Destroys the elements and frees their storage before the 12-byte vector header
            // itself is deleted. Reversing these steps would leak the element block.
            SharedPtrVectorTidy(ptr);
            @delete(ptr, 12u);
        }
    }

    /// <summary>
    /// Same as the holder variant, except the owned pointer sits at offset 0 of the wrapper.
    /// </summary>
    internal static unsafe void DeleteOwnedVector(std.ClassDataPtrVectorPointer* o)
    {
        std.ClassDataPtrVector* ptr = *(std.ClassDataPtrVector**)o;
        if (ptr != null)
        {
            SharedPtrVectorTidy(ptr);
            @delete(ptr, 12u);
        }
    }

    internal static unsafe void Destruct(std.ClassDataPtrVectorTrivial* o)
    {
    }

    internal static unsafe void Destruct(std.ClassDataPtrVectorHolder* o)
    {
    }

    /// <summary>
    /// Computes a new capacity by growing the current one by half, but never below the requested
    /// size and never past MaxSize. For example, capacity 10 with a request of 11 gives 15, and the
    /// same capacity with a request of 20 gives 20.
    /// </summary>
    internal static unsafe uint CalculateGrowth(std.ClassDataPtrVector* o, uint _Newsize)
    {
        // Capacity is (end of storage − first) bytes divided by the 8-byte element size.
        uint num = (uint)(*(int*)((nint)o + 8) - *(int*)o >> 3);
        uint num2 = MaxSize(o);
        uint num3 = num >> 1;
        // Written as a subtraction so that num + num/2 is only computed when it cannot go past the
        // maximum. When it would, the maximum is returned as is.
        if (num <= num2 - num3)
        {
            uint num4 = num3 + num;
            return (num4 < _Newsize) ? _Newsize : num4;
        }
        return num2;
    }

    /// <summary>
    /// 536870911 is the largest count whose byte size (count &lt;&lt; 3) still fits in 32 bits.
    /// </summary>
    internal static unsafe uint MaxSize(std.ClassDataPtrVector* o)
    {
        return 536870911u;
    }

    /// <summary>
    /// Move-constructs the shared pointer at the cursor's current position (offset 4), then
    /// advances the cursor by 8 bytes.
    /// </summary>
    internal static unsafe void EmplaceBack(std.ClassDataPtrVectorCursor* o, std.ClassDataSharedPtr* r)
    {
        // Clears the slot first, then copies both words from r. No reference count changes,
        // because ownership moves rather than being shared.
        std.ClassDataSharedPtr* ptr = *(std.ClassDataSharedPtr**)((nint)o + 4);
        *(int*)ptr = 0;
        *(int*)((nint)ptr + 4) = 0;
        *(int*)ptr = *(int*)r;
        *(int*)((nint)ptr + 4) = *(int*)((nint)r + 4);
        *(int*)r = 0;
        *(int*)((nint)r + 4) = 0;
        *(int*)((nint)o + 4) += 8;
    }

    /// <summary>
    /// Walks from the block start (offset 0) to the cursor (offset 4) and releases each constructed
    /// element. Slots past the cursor were never built and are left alone.
    /// </summary>
    internal static unsafe void ReleaseElements(std.ClassDataPtrVectorCursor* o)
    {
        std.ClassDataSharedPtr* ptr = *(std.ClassDataSharedPtr**)((nint)o + 4);
        for (std.ClassDataSharedPtr* ptr2 = *(std.ClassDataSharedPtr**)o; ptr2 != ptr; ptr2 = (std.ClassDataSharedPtr*)((nint)ptr2 + 8))
        {
            uint num = (uint)(*(int*)((nint)ptr2 + 4));
            if (num != 0)
            {
                SharedPtrDecrementReference(num);
            }
        }
    }

    /// <summary>
    /// Turns an element count into raw storage. Counts above the maximum throw before the shift can
    /// overflow. Zero bytes yield null, large blocks go to the aligned path, and small blocks go to
    /// plain new.
    /// </summary>
    internal static unsafe std.ClassDataSharedPtr* Allocate(std.ClassDataPtrVectorAllocator* o, uint _Count)
    {
        if (_Count > 536870911u)
        {
            ThrowVectorTooLong();
        }
        uint num = _Count << 3;
        void* ptr;
        if (num == 0)
        {
            ptr = (void*)null;
        }
        else if (num >= 4096u)
        {
            ptr = AllocateAligned(num);
        }
        else
        {
            ptr = @new(num);
        }
        return (std.ClassDataSharedPtr*)ptr;
    }

    /// <summary>
    /// Over-allocates by 35 bytes, rounds up to a 32-byte boundary, and stores the raw pointer in
    /// the 4 bytes just before the returned address so the block can be freed later.
    /// </summary>
    internal static unsafe void* AllocateAligned(uint _Bytes)
    {
        uint num = _Bytes + 35u;
        // A sum that is not larger than the input means the 32-bit addition wrapped, so the
        // request is rejected as too long.
        if (num <= _Bytes)
        {
            ThrowVectorTooLong();
        }
        uint num2 = (uint)(nint)@new(num);
        // A null result from new is routed to _invoke_watson and is never aligned.
        if (num2 == 0)
        {
            _invoke_watson((char*)null, (char*)null, (char*)null, 0u, 0u);
        }
        // Example: raw 0x1004 plus 35 is 0x1027, and masking with 0xFFFFFFE0 gives 0x1020. The raw
        // pointer is then stored at 0x101C, which still lies inside the block. The extra 35 bytes
        // leave room for up to 31 bytes of alignment padding plus the 4-byte slot.
        uint result = num2 + 35u & 0xFFFFFFE0;
        *(int*)((nint)result - (nint)4) = (int)num2;
        return (void*)result;
    }

    /// <summary>
    /// Shares the managed root of r with o through ManagedObjectAssign and returns o so assignments
    /// can be chained.
    /// </summary>
    internal static unsafe CConvertInformationDataProxy* Assign(CConvertInformationDataProxy* o, CConvertInformationDataProxy* r)
    {
        ManagedObjectAssign((CManagedObjectProxy*)o, (CManagedObjectProxy*)r);
        return o;
    }

    internal static unsafe CCreateImageEventArgsProxy* Assign(CCreateImageEventArgsProxy* o, CCreateImageEventArgsProxy* r)
    {
        ManagedObjectAssign((CManagedObjectProxy*)o, (CManagedObjectProxy*)r);
        return o;
    }

    /// <summary>
    /// Tears down through the base-class path, which owns both the managed object and the stored
    /// function.
    /// </summary>
    internal static unsafe void Destruct(CCreateImageEventHandler* o)
    {
        CreateImageEventHandlerBaseDestroy((CCreateImageEventHandlerBase*)o);
    }

    /// <summary>
    /// Assigns the two parts in order: the managed object at offset 8, then the callable at offset
    /// 16. Any layout change must move both offsets together.
    /// </summary>
    internal static unsafe CCreateImageEventHandler* Assign(CCreateImageEventHandler* o, CCreateImageEventHandler* other)
    {
        ManagedObjectAssign((CManagedObjectProxy*)((nint)o + 8), (CManagedObjectProxy*)((nint)other + 8));
        CreateImageFunctionAssign((std.CreateImageHandlerFunction*)((nint)o + 16), (std.CreateImageHandlerFunction*)((nint)other + 16));
        return o;
    }

    internal static unsafe CCreateImageEventHandlerBase* Assign(CCreateImageEventHandlerBase* o, CCreateImageEventHandlerBase* other)
    {
        ManagedObjectAssign((CManagedObjectProxy*)((nint)o + 8), (CManagedObjectProxy*)((nint)other + 8));
        CreateImageFunctionAssign((std.CreateImageHandlerFunction*)((nint)o + 16), (std.CreateImageHandlerFunction*)((nint)other + 16));
        return o;
    }

    /// <summary>
    /// Performs the same two-part copy as Assign. It is kept as a separate entry point for copy
    /// use.
    /// </summary>
    internal static unsafe CCreateImageEventHandler* CopyFrom(CCreateImageEventHandler* o, CCreateImageEventHandler* other)
    {
        ManagedObjectAssign((CManagedObjectProxy*)((nint)o + 8), (CManagedObjectProxy*)((nint)other + 8));
        CreateImageFunctionAssign((std.CreateImageHandlerFunction*)((nint)o + 16), (std.CreateImageHandlerFunction*)((nint)other + 16));
        return o;
    }

    /// <summary>
    /// Releases only the managed root. The bridge holds nothing native beyond it.
    /// </summary>
    internal static unsafe void Destruct(CCreateImageEventBridgeProxy* o)
    {
        ManagedObjectDestroy((CManagedObjectProxy*)o);
    }

    /// <summary>
    /// Tidying the function object destroys whatever callable it stores.
    /// </summary>
    internal static unsafe void Destruct(std.CreateImageHandlerFunction* o)
    {
        CreateImageFunctionTidy((std.CreateImageHandlerFunctionBase*)o);
    }

    internal static unsafe CCreateImageEventHandlerProxy* Assign(CCreateImageEventHandlerProxy* o, CCreateImageEventHandlerProxy* r)
    {
        ManagedObjectAssign((CManagedObjectProxy*)o, (CManagedObjectProxy*)r);
        return o;
    }

    internal static unsafe void Destruct(CCreateImageEventHandlerProxy* o)
    {
        ManagedObjectDestroy((CManagedObjectProxy*)o);
    }

    /// <summary>
    /// Native CStrings arrive as ANSI text. Their buffer and explicit length are converted to a
    /// managed string before the property is set, so the conversion uses the stored length.
    /// </summary>
    internal static unsafe void SetQuestionDataPath(CCreateImageEventArgsProxy* o, ATL.CStringT* questionDataPath)
    {
        string text = AnsiToString(CStringGetString((ATL.CSimpleStringT*)questionDataPath), (uint)CStringGetLength((ATL.CSimpleStringT*)questionDataPath));
        ((CreateImageEventArgs)GetObject((GcRoot*)((nint)o + ManagedObjectOffset))).QuestionDataPath = text;
    }

    /// <summary>
    /// Same ANSI-to-managed conversion, applied to the question image path.
    /// </summary>
    internal static unsafe void SetQuestionImagePath(CCreateImageEventArgsProxy* o, ATL.CStringT* questionImagePath)
    {
        string text = AnsiToString(CStringGetString((ATL.CSimpleStringT*)questionImagePath), (uint)CStringGetLength((ATL.CSimpleStringT*)questionImagePath));
        ((CreateImageEventArgs)GetObject((GcRoot*)((nint)o + ManagedObjectOffset))).QuestionImagePath = text;
    }

    /// <summary>
    /// Same ANSI-to-managed conversion, applied to the explanation image path.
    /// </summary>
    internal static unsafe void SetExplanationImagePath(CCreateImageEventArgsProxy* o, ATL.CStringT* explanationImagePath)
    {
        string text = AnsiToString(CStringGetString((ATL.CSimpleStringT*)explanationImagePath), (uint)CStringGetLength((ATL.CSimpleStringT*)explanationImagePath));
        ((CreateImageEventArgs)GetObject((GcRoot*)((nint)o + ManagedObjectOffset))).ExplanationImagePath = text;
    }

    /// <summary>
    /// Width is passed as a plain int in both directions, with no range check here.
    /// </summary>
    internal static unsafe int GetImageWidth(CCreateImageEventArgsProxy* o)
    {
        return ((CreateImageEventArgs)GetObject((GcRoot*)((nint)o + ManagedObjectOffset))).ImageWidth;
    }

    internal static unsafe void SetImageWidth(CCreateImageEventArgsProxy* o, int imageWidth)
    {
        ((CreateImageEventArgs)GetObject((GcRoot*)((nint)o + ManagedObjectOffset))).ImageWidth = imageWidth;
    }

    /// <summary>
    /// Each visibility flag below uses one-byte bool marshalling, matching the CheckCommand
    /// accessors.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool GetQuestionVisible(CCreateImageEventArgsProxy* o)
    {
        return ((CreateImageEventArgs)GetObject((GcRoot*)((nint)o + ManagedObjectOffset))).QuestionVisible;
    }

    internal static unsafe void SetQuestionVisible(CCreateImageEventArgsProxy* o, [MarshalAs(UnmanagedType.U1)]
        bool questionVisible)
    {
        ((CreateImageEventArgs)GetObject((GcRoot*)((nint)o + ManagedObjectOffset))).QuestionVisible = questionVisible;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool GetAnswerVisible(CCreateImageEventArgsProxy* o)
    {
        return ((CreateImageEventArgs)GetObject((GcRoot*)((nint)o + ManagedObjectOffset))).AnswerVisible;
    }

    internal static unsafe void SetAnswerVisible(CCreateImageEventArgsProxy* o, [MarshalAs(UnmanagedType.U1)]
        bool answerVisible)
    {
        ((CreateImageEventArgs)GetObject((GcRoot*)((nint)o + ManagedObjectOffset))).AnswerVisible = answerVisible;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool GetExplanationVisible(CCreateImageEventArgsProxy* o)
    {
        return ((CreateImageEventArgs)GetObject((GcRoot*)((nint)o + ManagedObjectOffset))).ExplanationVisible;
    }

    internal static unsafe void SetExplanationVisible(CCreateImageEventArgsProxy* o, [MarshalAs(UnmanagedType.U1)]
        bool explanationVisible)
    {
        ((CreateImageEventArgs)GetObject((GcRoot*)((nint)o + ManagedObjectOffset))).ExplanationVisible = explanationVisible;
    }

    internal static unsafe void Destruct(std.CreateImageHandlerFunctionBase* o)
    {
        CreateImageFunctionTidy(o);
    }

    internal static unsafe CCreateImageEventBridgeProxy* Assign(CCreateImageEventBridgeProxy* o, CCreateImageEventBridgeProxy* r)
    {
        ManagedObjectAssign((CManagedObjectProxy*)o, (CManagedObjectProxy*)r);
        return o;
    }

    /// <summary>
    /// Fires the stored callable with sender and args. When no target is set, the call does nothing
    /// instead of failing.
    /// </summary>
    internal static unsafe void Invoke(CCreateImageEventHandlerBase* o, CManagedObjectProxy* sender, CCreateImageEventArgsProxy* args)
    {
        // Although typed as the base handler, ptr addresses the function object at offset 16,
        // matching SetHandler and Assign.
        CCreateImageEventHandlerBase* ptr = (CCreateImageEventHandlerBase*)((nint)o + 16);
        if (IsCallable((std.CreateImageHandlerFunction*)ptr))
        {
            CreateImageFunctionInvoke((std.CreateImageHandlerFunctionBase*)ptr, sender, args);
        }
    }

    /// <summary>
    /// Replaces the callable in place. The handler's managed object at offset 8 is unchanged.
    /// </summary>
    internal static unsafe void SetHandler(CCreateImageEventHandlerBase* o, std.CreateImageHandlerFunction* eventHandler)
    {
        CreateImageFunctionAssign((std.CreateImageHandlerFunction*)((nint)o + 16), eventHandler);
    }

    /// <summary>
    /// IntVectorTidy frees the integer storage and resets the vector.
    /// </summary>
    internal static unsafe void Destruct(std.Int32Vector* o)
    {
        IntVectorTidy(o);
    }

    /// <summary>
    /// Looks up the CreateImageEventBridge behind the proxy and detaches it.
    /// </summary>
    internal static unsafe void DetachHandler(CCreateImageEventBridgeProxy* o)
    {
        ((CreateImageEventBridge)GetObject((GcRoot*)((nint)o + ManagedObjectOffset))).Detach();
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsCallable(std.CreateImageHandlerFunction* o)
    {
        return *(int*)((nint)o + 36) != 0;
    }

    /// <summary>
    /// The guard's first word is a vector pointer. A nonzero value means the vector still needs
    /// tidying when the guard goes out of scope.
    /// </summary>
    internal static unsafe void Destruct(std.Int32VectorTidyGuard* o)
    {
        uint num = (uint)(*(int*)o);
        if (num != 0)
        {
            IntVectorTidy((std.Int32Vector*)num);
        }
    }

    /// <summary>
    /// Gives an empty vector a fresh block. first and last both point to its start, and end of
    /// storage lies capacity × 4 bytes beyond it. For example, capacity 5 puts end 20 bytes past
    /// first.
    /// </summary>
    internal static unsafe void AllocateStorage(std.Int32Vector* o, uint _Newcapacity)
    {
        int* ptr = Allocate((std.Int32VectorAllocator*)o, _Newcapacity);
        *(int**)o = ptr;
        *(int**)((nint)o + 4) = ptr;
        *(int**)((nint)o + 8) = (int*)((int)_Newcapacity * 4 + (nint)ptr);
    }

    /// <summary>
    /// 1073741823 is the largest count whose byte size (count &lt;&lt; 2) fits in 32 bits.
    /// </summary>
    internal static unsafe uint MaxSize(std.Int32Vector* o)
    {
        return 1073741823u;
    }

    /// <summary>
    /// Same strategy as the ClassData allocator, using 4-byte elements. Zero gives null, 1024 or
    /// more elements go to the aligned path, and fewer use plain new.
    /// </summary>
    internal static unsafe int* Allocate(std.Int32VectorAllocator* o, uint _Count)
    {
        if (_Count > 1073741823u)
        {
            ThrowVectorTooLong();
        }
        uint num = _Count << 2;
        void* ptr;
        if (num == 0)
        {
            ptr = (void*)null;
        }
        else if (num >= 4096u)
        {
            ptr = AllocateAligned(num);
        }
        else
        {
            ptr = @new(num);
        }
        return (int*)ptr;
    }

    internal static unsafe void @delete(void* pointer, void* place, CreateImagePlacementNew.__clr_placement_new_t tag)
    {
    }

    /// <summary>
    /// Shares r's managed root with o and returns o, like the other proxy Assign overloads.
    /// </summary>
    internal static unsafe CCreateTextEventArgsProxy* Assign(CCreateTextEventArgsProxy* o, CCreateTextEventArgsProxy* r)
    {
        ManagedObjectAssign((CManagedObjectProxy*)o, (CManagedObjectProxy*)r);
        return o;
    }

    /// <summary>
    /// Tears down through the text handler's base, which owns its managed object and callable.
    /// </summary>
    internal static unsafe void Destruct(CCreateTextEventHandler* o)
    {
        CreateTextEventHandlerBaseDestroy((CCreateTextEventHandlerBase*)o);
    }
}
