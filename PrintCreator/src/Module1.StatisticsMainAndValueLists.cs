/*
 * Connects native callers to managed statistics, font, value-list and template-selector objects,
 * and supplies list helpers for the native side. Each proxy function passes the GcRoot found at
 * ManagedObjectOffset inside its proxy to GetObject, casts the result, and then reads or writes
 * one property, attaches or detaches an event handler, or shows a dialog. Text arrives as CStringT
 * and is converted by AnsiToString with the length from CStringGetLength, while int and double
 * lists are copied between native vectors and managed values in both directions. The list helpers
 * share one layout: a 12-byte header of begin, last and end-of-storage words over 8-byte elements.
 * When an element is destroyed, its second word is passed to SharedPtrDecrementReference only if
 * it is nonzero.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;
using Dorlania.CYTETEC.Common.Proxy;
using Dorlania.CYTETEC.PrintCreator.PrintControls;
using Dorlania.CYTETEC.PrintCreator.Statistics;

internal partial class Module1
{
    /// <summary>
    /// Appends r to the list o, whose words are begin at 0, last at 4 and end of storage at 8. With
    /// spare room it builds the element at the last position and returns that slot. Otherwise SharedPtrVectorEmplaceReallocate
    /// handles the full-list case.
    /// </summary>
    internal static unsafe std.FontSizePairSharedPtr* FontSizePairPtrVectorEmplaceBack(std.FontSizePairPtrVector* o, std.FontSizePairSharedPtr* r)
    {
        std.FontSizePairPtrVector* last;
        std.FontSizePairSharedPtr** lastSlot;
        int position;
        uint end;
        // last points at the header's second word, not at an element, so writing through it moves
        // the list's last position.
        last = (std.FontSizePairPtrVector*)((nint)o + 4);
        // end holds the list's last word, read before the capacity check. On the full path it
        // becomes the insert position given to SharedPtrVectorEmplaceReallocate.
        end = (uint)(*(int*)last);
        // The list is full when last equals the end-of-storage word. For example, begin 0x1000,
        // last 0x1018 and end 0x1020 leave one free 8-byte slot, so the element goes in place at
        // 0x1018.
        if ((int)end != *(int*)((nint)o + 8))
        {
            lastSlot = (std.FontSizePairSharedPtr**)last;
            // The new element is built at the address held in last before last moves, so the list
            // never counts a slot that has not been constructed.
            SharedPtrCopyConstruct((std.FontSizePairSharedPtr*)*(int*)lastSlot, r);
            position = *(int*)lastSlot;
            int result = position;
            *(int*)lastSlot = position + 8;
            // The returned pointer is the new element's own slot, which is the old value of last.
            return (std.FontSizePairSharedPtr*)result;
        }
        return SharedPtrVectorEmplaceReallocate(o, end, r);
    }

    /// <summary>
    /// Frees the list held through the pointer at offset 12, first its elements via SharedPtrVectorTidy, then the
    /// 12-byte header. A null pointer does nothing.
    /// </summary>
    internal static unsafe void DestroyFontSizePairPtrVectorHolder(std.FontSizePairPtrVectorHolder* o)
    {
        // The list pointer lives in the holder's word at offset 12. The holder itself is not freed
        // here, only the list it points to.
        std.FontSizePairPtrVector* vector = (std.FontSizePairPtrVector*)*(int*)((nint)o + 12);
        if (vector != null)
        {
            // SharedPtrVectorTidy runs before delete because it reads the header to reach the
            // elements. Once delete has returned the 12 header bytes, those words can no longer be
            // used.
            SharedPtrVectorTidy(vector);
            // The size 12 passed to delete matches the three 4-byte header words: begin, last and
            // end of storage.
            delete((void*)vector, (uint)12);
        }
    }

    /// <summary>
    /// Same cleanup as DestroyFontSizePairPtrVectorHolder, but the list pointer sits at offset 0 of o.
    /// </summary>
    internal static unsafe void DestroyFontSizePairPtrVectorPointer(std.FontSizePairPtrVectorPointer* o)
    {
        // Here the list pointer is the holder's first word. Apart from that offset, the cleanup
        // matches the offset-12 holder.
        std.FontSizePairPtrVector* vector = (std.FontSizePairPtrVector*)*(int*)o;
        if (vector != null)
        {
            SharedPtrVectorTidy(vector);
            delete((void*)vector, (uint)12);
        }
    }

    /// <summary>
    /// Nothing is released for this type; any memory it refers to is left untouched.
    /// </summary>
    internal static unsafe void DestroyTrivial(std.FontSizePairPtrVectorTrivial* o)
    {
    }

    /// <summary>
    /// This overload takes the same holder type as DestroyFontSizePairPtrVectorHolder but frees
    /// nothing, so the list at offset 12 stays allocated unless that other function is called.
    /// </summary>
    internal static unsafe void DestroyTrivial(std.FontSizePairPtrVectorHolder* o)
    {
    }

    /// <summary>
    /// Picks the new capacity for an append that needs _Newsize elements: current capacity plus
    /// half of it, never above FontSizePairPtrVectorMaxSize and never below _Newsize.
    /// </summary>
    internal static unsafe uint FontSizePairPtrVectorCalculateGrowth(std.FontSizePairPtrVector* o, uint _Newsize)
    {
        // Capacity counts 8-byte elements between begin and end of storage. Begin 0x1000 and end
        // 0x1050 give 80 bytes, so capacity is 10.
        uint capacity = (uint)((*(int*)((nint)o + 8) - *(int*)o) >> 3);
        uint grown, half;
        uint maxSize = FontSizePairPtrVectorMaxSize(o);
        half = capacity >> 1;
        // Comparing capacity with maxSize minus half avoids forming capacity plus half when that
        // would pass the limit. Capacity 400000000 has half 200000000, and 400000000 exceeds
        // 336870911, so the result is 536870911.
        if (capacity > maxSize - half) return maxSize;
        grown = half + capacity;
        uint result;
        // With capacity 10, grown is 15: a request for 12 elements gets 15, and a request for 20
        // gets 20.
        if (grown >= _Newsize) result = grown; else result = _Newsize;
        return result;
    }

    /// <summary>
    /// The limit does not depend on o. 536870911 times 8 is 4294967288, the largest 8-byte element
    /// count whose byte size still fits in 32 bits.
    /// </summary>
    internal static unsafe uint FontSizePairPtrVectorMaxSize(std.FontSizePairPtrVector* o)
    {
        return 536870911;
    }

    /// <summary>
    /// Moves r into the slot that the cursor's word at offset 4 points to, then advances that word
    /// by one 8-byte element. No reference count changes, because ownership passes from r to the
    /// slot.
    /// </summary>
    internal static unsafe void FontSizePairPtrVectorMoveToEnd(std.FontSizePairPtrVectorCursor* o, std.FontSizePairSharedPtr* r)
    {
        // The slot is first cleared and then overwritten with both words of r, so it ends up as an
        // exact copy of r.
        std.FontSizePairSharedPtr* slot = (std.FontSizePairSharedPtr*)*(int*)((nint)o + 4);
        *(int*)slot = 0;
        *(int*)((nint)slot + 4) = 0;
        *(int*)slot = *(int*)r;
        *(int*)((nint)slot + 4) = *(int*)((nint)r + 4);
        *(int*)r = 0;
        *(int*)((nint)r + 4) = 0;
        *(int*)((nint)o + 4) = *(int*)((nint)o + 4) + 8;
    }

    /// <summary>
    /// Walks every 8-byte element from begin to last and passes each nonzero second word to SharedPtrDecrementReference.
    /// The storage block itself is left alone.
    /// </summary>
    internal static unsafe void FontSizePairPtrVectorDestroyRange(std.FontSizePairPtrVectorCursor* o)
    {
        std.FontSizePairSharedPtr* current;
        uint counter;
        // The range runs from the cursor's word at offset 0 up to, but not including, its word at
        // offset 4.
        std.FontSizePairSharedPtr* end = (std.FontSizePairSharedPtr*)*(int*)((nint)o + 4);
        current = (std.FontSizePairSharedPtr*)*(int*)o;
        // The do-while body would otherwise run once on an empty range. This check keeps a range
        // whose begin equals its end from touching any element.
        if ((nint)current != (nint)end)
        {
            do
            {
                counter = (uint)(*(int*)((nint)current + 4));
                // Zero second words are skipped, so empty or moved-from elements are not passed to
                // SharedPtrDecrementReference.
                if (counter != 0) SharedPtrDecrementReference(counter);
                // Elements are 8 bytes apart, the same size used by the shift by 3 in the capacity
                // arithmetic.
                current = (std.FontSizePairSharedPtr*)((nint)current + 8);
            } while ((nint)current != (nint)end);
        }
    }

    internal static unsafe std.FontSizePairSharedPtr* FontSizePairPtrVectorAllocate(std.FontSizePairPtrVectorAllocator* o, uint _Count)
    {
        // Counts above the 8-byte element limit go to ThrowVectorTooLong before the shift below, so _Count << 3
        // cannot overflow 32 bits.
        if (_Count > 536870911) ThrowVectorTooLong();
        // For example, _Count 600 gives 4800 bytes, which takes the AllocateAligned path, while
        // _Count 100 gives 800 bytes and goes through @new.
        uint n = _Count << 3;
        void* p;
        // A zero count returns null without allocating. Requests of 4096 bytes or more go through
        // AllocateAligned and smaller ones through @new, so the matching free must use the same split.
        if (n == 0) p = (void*)0; else if (n >= 4096) p = AllocateAligned(n); else p = @new(n);
        return (std.FontSizePairSharedPtr*)p;
    }

    /// <summary>
    /// Attaches the delegate that the handler proxy resolves to onto CalcValue. Either cast throws
    /// InvalidCastException if its resolved object has a different type.
    /// </summary>
    internal static unsafe void StatisticsMainBaseAddCalcValue(CStatisticsMainBaseProxy* o, CCalcValueEventHandlerProxy* calcValueEventHandler)
    {
        // Both objects come from GcRoot fields at the same ManagedObjectOffset inside their own
        // proxies.
        System.EventHandler<CalcValueEventArgs> handler = ((System.EventHandler<CalcValueEventArgs>)GetObject((GcRoot*)((nint)calcValueEventHandler + ManagedObjectOffset)));
        ((StatisticsMainBase)GetObject((GcRoot*)((nint)o + ManagedObjectOffset))).CalcValue += handler;
    }

    /// <summary>
    /// Mirrors StatisticsMainBaseAddCalcValue with -=, using the same lookup for both the target
    /// object and the handler.
    /// </summary>
    internal static unsafe void StatisticsMainBaseRemoveCalcValue(CStatisticsMainBaseProxy* o, CCalcValueEventHandlerProxy* calcValueEventHandler)
    {
        System.EventHandler<CalcValueEventArgs> handler = ((System.EventHandler<CalcValueEventArgs>)GetObject((GcRoot*)((nint)calcValueEventHandler + ManagedObjectOffset)));
        ((StatisticsMainBase)GetObject((GcRoot*)((nint)o + ManagedObjectOffset))).CalcValue -= handler;
    }

    /// <summary>
    /// Same pattern as StatisticsMainBaseAddCalcValue, for CalcValue2Cols and its own event
    /// argument type.
    /// </summary>
    internal static unsafe void StatisticsMainBaseAddCalcValue2Cols(CStatisticsMainBaseProxy* o, CCalcValue2ColsEventHandlerProxy* calcValue2ColsEventHandler)
    {
        System.EventHandler<CalcValue2ColsEventArgs> handler = ((System.EventHandler<CalcValue2ColsEventArgs>)GetObject((GcRoot*)((nint)calcValue2ColsEventHandler + ManagedObjectOffset)));
        ((StatisticsMainBase)GetObject((GcRoot*)((nint)o + ManagedObjectOffset))).CalcValue2Cols += handler;
    }

    /// <summary>
    /// Reverses StatisticsMainBaseAddCalcValue2Cols with -=.
    /// </summary>
    internal static unsafe void StatisticsMainBaseRemoveCalcValue2Cols(CStatisticsMainBaseProxy* o, CCalcValue2ColsEventHandlerProxy* calcValue2ColsEventHandler)
    {
        System.EventHandler<CalcValue2ColsEventArgs> handler = ((System.EventHandler<CalcValue2ColsEventArgs>)GetObject((GcRoot*)((nint)calcValue2ColsEventHandler + ManagedObjectOffset)));
        ((StatisticsMainBase)GetObject((GcRoot*)((nint)o + ManagedObjectOffset))).CalcValue2Cols -= handler;
    }

    /// <summary>
    /// Same pattern for LoadExistingData, with a handler typed for LoadExistingDataEventArgs.
    /// </summary>
    internal static unsafe void StatisticsMainBaseAddLoadExistingData(CStatisticsMainBaseProxy* o, CLoadExistingDataEventHandlerProxy* loadExistingDataEventHandler)
    {
        System.EventHandler<LoadExistingDataEventArgs> handler = ((System.EventHandler<LoadExistingDataEventArgs>)GetObject((GcRoot*)((nint)loadExistingDataEventHandler + ManagedObjectOffset)));
        ((StatisticsMainBase)GetObject((GcRoot*)((nint)o + ManagedObjectOffset))).LoadExistingData += handler;
    }

    /// <summary>
    /// Reverses StatisticsMainBaseAddLoadExistingData with -=.
    /// </summary>
    internal static unsafe void StatisticsMainBaseRemoveLoadExistingData(CStatisticsMainBaseProxy* o, CLoadExistingDataEventHandlerProxy* loadExistingDataEventHandler)
    {
        System.EventHandler<LoadExistingDataEventArgs> handler = ((System.EventHandler<LoadExistingDataEventArgs>)GetObject((GcRoot*)((nint)loadExistingDataEventHandler + ManagedObjectOffset)));
        ((StatisticsMainBase)GetObject((GcRoot*)((nint)o + ManagedObjectOffset))).LoadExistingData -= handler;
    }

    /// <summary>
    /// Passes the second word to SharedPtrDecrementReference only when it is nonzero, so an empty holder is a no-op.
    /// </summary>
    internal static unsafe void DestroySharedPtr(std.StatisticsMainBasePropertyPtr* o)
    {
        uint n = (uint)(*(int*)((nint)o + 4));
        if (n != 0) SharedPtrDecrementReference(n);
    }

    internal static unsafe void DestroyTrivial(std.StatisticsMainBaseTrivial* o)
    {
    }

    /// <summary>
    /// Copies r into o through ManagedObjectAssign and returns o, so the result can be used like
    /// that of an assignment operator.
    /// </summary>
    internal static unsafe CStatisticsMainProxy* StatisticsMainAssign(CStatisticsMainProxy* o, CStatisticsMainProxy* r)
    {
        ManagedObjectAssign((CManagedObjectProxy*)o, (CManagedObjectProxy*)r);
        return o;
    }

    /// <summary>
    /// Shows the managed main dialog with hwndOwner wrapped as the owner handle, then maps its
    /// nullable result to 1 or 2.
    /// </summary>
    internal static unsafe uint StatisticsMainShowDialog(CStatisticsMainProxy* o, HWND__* hwndOwner)
    {
        bool expected = true;
        System.IntPtr owner = new System.IntPtr((void*)hwndOwner);
        System.Nullable<bool> result = ((StatisticsMain)GetObject((GcRoot*)((nint)o + ManagedObjectOffset))).ShowMainDialog(owner);
        // Only a result of true yields 1. False and a missing value both yield 2, so the caller
        // cannot tell those two cases apart.
        if (result.HasValue && result.Value == expected) return 1;
        return 2;
    }

    /// <summary>
    /// Returns the managed Type value unchanged as an int.
    /// </summary>
    internal static unsafe int StatisticsMainGetType(CStatisticsMainProxy* o)
    {
        return ((StatisticsMain)GetObject((GcRoot*)((nint)o + ManagedObjectOffset))).Type;
    }

    internal static unsafe int StatisticsObjectBaseDataGetFlgAutoValidate(CStatisticsObjectBaseDataProxy* o)
    {
        // The managed flag becomes 1 for true and 0 for false, the int form native callers read.
        return (((StatisticsObjectBaseData)GetObject((GcRoot*)((nint)o + ManagedObjectOffset))).FlgAutoValidate) ? 1 : 0;
    }

    internal static unsafe void StatisticsObjectBaseDataSetFlgAutoValidate(CStatisticsObjectBaseDataProxy* o, int flgAutoValidate)
    {
        byte flag;
        // Any nonzero int counts as true: 1, -1 and 255 all set FlgAutoValidate, and only 0 clears
        // it.
        if (flgAutoValidate == 0) flag = (byte)0; else flag = (byte)1;
        byte value = flag;
        ((StatisticsObjectBaseData)GetObject((GcRoot*)((nint)o + ManagedObjectOffset))).FlgAutoValidate = value != 0;
    }

    /// <summary>
    /// As in the other DestroySharedPtr overloads, only the second word is read, and zero means
    /// there is nothing to release.
    /// </summary>
    internal static unsafe void DestroySharedPtr(std.StatisticsObjectBaseDataPropertyPtr* o)
    {
        uint n = (uint)(*(int*)((nint)o + 4));
        if (n != 0) SharedPtrDecrementReference(n);
    }

    /// <summary>
    /// Releases a shared holder of a StatsDataPtrVector the same way, skipping a zero second word.
    /// </summary>
    internal static unsafe void DestroySharedPtr(std.StatsDataPtrVectorSharedPtr* o)
    {
        uint n = (uint)(*(int*)((nint)o + 4));
        if (n != 0) SharedPtrDecrementReference(n);
    }

    internal static unsafe void DestroySharedPtr(std.StatsDataSharedPtr* o)
    {
        uint n = (uint)(*(int*)((nint)o + 4));
        if (n != 0) SharedPtrDecrementReference(n);
    }

    /// <summary>
    /// Same append as FontSizePairPtrVectorEmplaceBack for the list type StatsDataPtrVector. It builds in place with SharedPtrCopyConstruct when there is room and
    /// hands off to SharedPtrVectorEmplaceReallocate when the list is full.
    /// </summary>
    internal static unsafe std.StatsDataSharedPtr* StatsDataPtrVectorEmplaceBack(std.StatsDataPtrVector* o, std.StatsDataSharedPtr* r)
    {
        std.StatsDataPtrVector* last;
        std.StatsDataSharedPtr** lastSlot;
        int position;
        uint end;
        last = (std.StatsDataPtrVector*)((nint)o + 4);
        // end carries the current last word. If the list is full, that is the position
        // SharedPtrVectorEmplaceReallocate inserts at.
        end = (uint)(*(int*)last);
        if ((int)end != *(int*)((nint)o + 8))
        {
            lastSlot = (std.StatsDataSharedPtr**)last;
            // The element is constructed at last before last moves, so a partly built slot is
            // never counted in the list.
            SharedPtrCopyConstruct((std.StatsDataSharedPtr*)*(int*)lastSlot, r);
            position = *(int*)lastSlot;
            int result = position;
            *(int*)lastSlot = position + 8;
            return (std.StatsDataSharedPtr*)result;
        }
        return SharedPtrVectorEmplaceReallocate(o, end, r);
    }

    /// <summary>
    /// Frees the StatsDataPtrVector list at offset 12 through SharedPtrVectorTidy, then its 12-byte header. A null pointer does
    /// nothing.
    /// </summary>
    internal static unsafe void DestroyStatsDataPtrVectorHolder(std.StatsDataPtrVectorHolder* o)
    {
        // As in the FontSizePair holder, the list pointer is read from offset 12 and the holder
        // itself stays allocated.
        std.StatsDataPtrVector* vector = (std.StatsDataPtrVector*)*(int*)((nint)o + 12);
        if (vector != null)
        {
            // SharedPtrVectorTidy must come before delete, because it reads the header words that
            // delete releases.
            SharedPtrVectorTidy(vector);
            delete((void*)vector, (uint)12);
        }
    }

    /// <summary>
    /// Same cleanup as DestroyStatsDataPtrVectorHolder, except the list pointer is the first word
    /// of o.
    /// </summary>
    internal static unsafe void DestroyStatsDataPtrVectorPointer(std.StatsDataPtrVectorPointer* o)
    {
        std.StatsDataPtrVector* vector = (std.StatsDataPtrVector*)*(int*)o;
        if (vector != null)
        {
            SharedPtrVectorTidy(vector);
            delete((void*)vector, (uint)12);
        }
    }

    /// <summary>
    /// Nothing is released for this type.
    /// </summary>
    internal static unsafe void DestroyTrivial(std.StatsDataPtrVectorTrivial1* o)
    {
    }

    internal static unsafe void DestroyTrivial(std.StatsDataPtrVectorTrivial2* o)
    {
    }

    /// <summary>
    /// Takes the same holder type as DestroyStatsDataPtrVectorHolder but frees nothing, so the list
    /// at offset 12 is kept.
    /// </summary>
    internal static unsafe void DestroyTrivial(std.StatsDataPtrVectorHolder* o)
    {
    }

    /// <summary>
    /// Same growth rule as FontSizePairPtrVectorCalculateGrowth: capacity plus half of it, clamped to the maximum, but at least
    /// _Newsize.
    /// </summary>
    internal static unsafe uint StatsDataPtrVectorCalculateGrowth(std.StatsDataPtrVector* o, uint _Newsize)
    {
        // Capacity is the byte span from begin to end of storage divided by 8. For example, 160
        // bytes gives 20 elements, half 10, and grown 30.
        uint capacity = (uint)((*(int*)((nint)o + 8) - *(int*)o) >> 3);
        uint grown, half;
        uint maxSize = StatsDataPtrVectorMaxSize(o);
        half = capacity >> 1;
        // If capacity plus half would pass the limit, the limit itself is returned, even when
        // _Newsize is smaller.
        if (capacity > maxSize - half) return maxSize;
        grown = half + capacity;
        uint result;
        if (grown >= _Newsize) result = grown; else result = _Newsize;
        return result;
    }

    /// <summary>
    /// The constant keeps the element count times 8 within 32 bits, whatever o holds.
    /// </summary>
    internal static unsafe uint StatsDataPtrVectorMaxSize(std.StatsDataPtrVector* o)
    {
        return 536870911;
    }

    /// <summary>
    /// Moves r into the cursor's slot, empties r so its later destruction releases nothing, and
    /// advances the cursor by 8. Reference counts are left as they were.
    /// </summary>
    internal static unsafe void StatsDataPtrVectorMoveToEnd(std.StatsDataPtrVectorCursor* o, std.StatsDataSharedPtr* r)
    {
        std.StatsDataSharedPtr* slot = (std.StatsDataSharedPtr*)*(int*)((nint)o + 4);
        *(int*)slot = 0;
        *(int*)((nint)slot + 4) = 0;
        *(int*)slot = *(int*)r;
        *(int*)((nint)slot + 4) = *(int*)((nint)r + 4);
        *(int*)r = 0;
        *(int*)((nint)r + 4) = 0;
        *(int*)((nint)o + 4) = *(int*)((nint)o + 4) + 8;
    }

    /// <summary>
    /// Passes each nonzero second word to SharedPtrDecrementReference. The storage block is kept.
    /// </summary>
    internal static unsafe void StatsDataPtrVectorDestroyRange(std.StatsDataPtrVectorCursor* o)
    {
        std.StatsDataSharedPtr* current;
        uint counter;
        std.StatsDataSharedPtr* end = (std.StatsDataSharedPtr*)*(int*)((nint)o + 4);
        current = (std.StatsDataSharedPtr*)*(int*)o;
        // Guards the do-while so an empty range, where begin equals end, touches no element.
        if ((nint)current != (nint)end)
        {
            do
            {
                counter = (uint)(*(int*)((nint)current + 4));
                // Elements whose second word is zero, such as those emptied by
                // StatsDataPtrVectorMoveToEnd, are skipped.
                if (counter != 0) SharedPtrDecrementReference(counter);
                current = (std.StatsDataSharedPtr*)((nint)current + 8);
            } while ((nint)current != (nint)end);
        }
    }

    /// <summary>
    /// Same allocation split and overflow check as FontSizePairPtrVectorAllocate.
    /// </summary>
    internal static unsafe std.StatsDataSharedPtr* StatsDataPtrVectorAllocate(std.StatsDataPtrVectorAllocator* o, uint _Count)
    {
        // _Count above 536870911 goes to ThrowVectorTooLong before the shift, so the byte count
        // stays within 32 bits.
        if (_Count > 536870911) ThrowVectorTooLong();
        uint n = _Count << 3;
        void* p;
        // Zero bytes gives null, 4096 bytes or more uses AllocateAligned, and anything smaller
        // uses @new.
        if (n == 0) p = (void*)0; else if (n >= 4096) p = AllocateAligned(n); else p = @new(n);
        return (std.StatsDataSharedPtr*)p;
    }

    /// <summary>
    /// Converts the CStringT text with AnsiToString, using the length from CStringGetLength, and
    /// replaces StatsDataName with the result.
    /// </summary>
    internal static unsafe void StatsDataSetStatsDataName(CStatsDataProxy* o, ATL.CStringT* statsDataName)
    {
        string value = AnsiToString(CStringGetString((ATL.CSimpleStringT*)statsDataName), (uint)CStringGetLength((ATL.CSimpleStringT*)statsDataName));
        ((StatsData)GetObject((GcRoot*)((nint)o + ManagedObjectOffset))).StatsDataName = value;
    }

    /// <summary>
    /// Releases through the second word only when it is nonzero, like the other DestroySharedPtr
    /// overloads.
    /// </summary>
    internal static unsafe void DestroySharedPtr(std.StatsDataPropertyPtr* o)
    {
        uint n = (uint)(*(int*)((nint)o + 4));
        if (n != 0) SharedPtrDecrementReference(n);
    }

    /// <summary>
    /// Same release for a shared holder of a VariateDatasPtrVector.
    /// </summary>
    internal static unsafe void DestroySharedPtr(std.VariateDatasPtrVectorSharedPtr* o)
    {
        uint n = (uint)(*(int*)((nint)o + 4));
        if (n != 0) SharedPtrDecrementReference(n);
    }

    /// <summary>
    /// Same append as FontSizePairPtrVectorEmplaceBack for the list type VariateDatasPtrVector, using SharedPtrCopyConstruct in place or SharedPtrVectorEmplaceReallocate when the list is full.
    /// </summary>
    internal static unsafe std.VariateDatasSharedPtr* VariateDatasPtrVectorEmplaceBack(std.VariateDatasPtrVector* o, std.VariateDatasSharedPtr* r)
    {
        std.VariateDatasPtrVector* last;
        std.VariateDatasSharedPtr** lastSlot;
        int position;
        uint end;
        last = (std.VariateDatasPtrVector*)((nint)o + 4);
        // end holds the current last word and is the insert position if the storage is full.
        end = (uint)(*(int*)last);
        if ((int)end != *(int*)((nint)o + 8))
        {
            lastSlot = (std.VariateDatasSharedPtr**)last;
            // SharedPtrCopyConstruct builds the copy at last before last advances by 8, so the
            // list never counts an unbuilt slot.
            SharedPtrCopyConstruct((std.VariateDatasSharedPtr*)*(int*)lastSlot, r);
            position = *(int*)lastSlot;
            int result = position;
            *(int*)lastSlot = position + 8;
            return (std.VariateDatasSharedPtr*)result;
        }
        return SharedPtrVectorEmplaceReallocate(o, end, r);
    }

    /// <summary>
    /// Frees the VariateDatasPtrVector list at offset 12 through SharedPtrVectorTidy, then the 12-byte header. A null pointer does
    /// nothing.
    /// </summary>
    internal static unsafe void DestroyVariateDatasPtrVectorHolder(std.VariateDatasPtrVectorHolder* o)
    {
        // The list pointer is the holder's word at offset 12; a null pointer skips both cleanup
        // steps.
        std.VariateDatasPtrVector* vector = (std.VariateDatasPtrVector*)*(int*)((nint)o + 12);
        if (vector != null)
        {
            // The elements are tidied through the header before delete frees the 12 header bytes.
            SharedPtrVectorTidy(vector);
            delete((void*)vector, (uint)12);
        }
    }

    /// <summary>
    /// Same cleanup as DestroyVariateDatasPtrVectorHolder, except the list pointer is the first
    /// word of o.
    /// </summary>
    internal static unsafe void DestroyVariateDatasPtrVectorPointer(std.VariateDatasPtrVectorPointer* o)
    {
        std.VariateDatasPtrVector* vector = (std.VariateDatasPtrVector*)*(int*)o;
        if (vector != null)
        {
            SharedPtrVectorTidy(vector);
            delete((void*)vector, (uint)12);
        }
    }

    /// <summary>
    /// Takes the same holder type as DestroyVariateDatasPtrVectorHolder but frees nothing.
    /// </summary>
    internal static unsafe void DestroyTrivial(std.VariateDatasPtrVectorHolder* o)
    {
    }

    internal static unsafe void DestroyTrivial(std.VariateDatasPtrVectorTrivial* o)
    {
    }

    /// <summary>
    /// Same growth rule as FontSizePairPtrVectorCalculateGrowth for the list type VariateDatasPtrVector.
    /// </summary>
    internal static unsafe uint VariateDatasPtrVectorCalculateGrowth(std.VariateDatasPtrVector* o, uint _Newsize)
    {
        // Capacity is measured in 8-byte elements: 24 bytes of storage gives 3, half 1 and grown
        // 4, so a request for 4 gets 4.
        uint capacity = (uint)((*(int*)((nint)o + 8) - *(int*)o) >> 3);
        uint grown, half;
        uint maxSize = VariateDatasPtrVectorMaxSize(o);
        half = capacity >> 1;
        // Compares against maxSize minus half so that capacity plus half is never formed past the
        // limit.
        if (capacity > maxSize - half) return maxSize;
        grown = half + capacity;
        uint result;
        if (grown >= _Newsize) result = grown; else result = _Newsize;
        return result;
    }

    /// <summary>
    /// Same fixed limit as the other list types with 8-byte elements.
    /// </summary>
    internal static unsafe uint VariateDatasPtrVectorMaxSize(std.VariateDatasPtrVector* o)
    {
        return 536870911;
    }

    internal static unsafe void VariateDatasPtrVectorMoveToEnd(std.VariateDatasPtrVectorCursor* o, std.VariateDatasSharedPtr* r)
    {
        // The target slot is the cursor's word at offset 4. Both words of r are copied there, then
        // r is zeroed so only the slot owns the reference.
        std.VariateDatasSharedPtr* slot = (std.VariateDatasSharedPtr*)*(int*)((nint)o + 4);
        *(int*)slot = 0;
        *(int*)((nint)slot + 4) = 0;
        *(int*)slot = *(int*)r;
        *(int*)((nint)slot + 4) = *(int*)((nint)r + 4);
        *(int*)r = 0;
        *(int*)((nint)r + 4) = 0;
        *(int*)((nint)o + 4) = *(int*)((nint)o + 4) + 8;
    }

    /// <summary>
    /// Passes each nonzero second word to SharedPtrDecrementReference.
    /// </summary>
    internal static unsafe void VariateDatasPtrVectorDestroyRange(std.VariateDatasPtrVectorCursor* o)
    {
        std.VariateDatasSharedPtr* current;
        uint counter;
        std.VariateDatasSharedPtr* end = (std.VariateDatasSharedPtr*)*(int*)((nint)o + 4);
        current = (std.VariateDatasSharedPtr*)*(int*)o;
        // Without this check, the do-while would read one element even when begin equals end.
        if ((nint)current != (nint)end)
        {
            do
            {
                counter = (uint)(*(int*)((nint)current + 4));
                // A zero second word marks an empty or moved-from element, which is not passed on.
                if (counter != 0) SharedPtrDecrementReference(counter);
                current = (std.VariateDatasSharedPtr*)((nint)current + 8);
            } while ((nint)current != (nint)end);
        }
    }

    /// <summary>
    /// Same allocation split and overflow check as FontSizePairPtrVectorAllocate.
    /// </summary>
    internal static unsafe std.VariateDatasSharedPtr* VariateDatasPtrVectorAllocate(std.VariateDatasPtrVectorAllocator* o, uint _Count)
    {
        // Counts above 536870911 are rejected before the shift, because 536870912 times 8 would
        // wrap to 0 in 32 bits.
        if (_Count > 536870911) ThrowVectorTooLong();
        uint n = _Count << 3;
        void* p;
        // A zero count gives null without allocating, and the 4096-byte split decides between
        // AllocateAligned and @new.
        if (n == 0) p = (void*)0; else if (n >= 4096) p = AllocateAligned(n); else p = @new(n);
        return (std.VariateDatasSharedPtr*)p;
    }

    /// <summary>
    /// The font number and font size getters and setters pass values through unchanged: a short for
    /// the number and a float for the size.
    /// </summary>
    internal static unsafe short StatsFontGetFontNumber(CStatsFontProxy* o)
    {
        return ((StatsFont)GetObject((GcRoot*)((nint)o + ManagedObjectOffset))).FontNumber;
    }

    internal static unsafe void StatsFontSetFontNumber(CStatsFontProxy* o, short fontNumber)
    {
        ((StatsFont)GetObject((GcRoot*)((nint)o + ManagedObjectOffset))).FontNumber = fontNumber;
    }

    internal static unsafe float StatsFontGetFontSize(CStatsFontProxy* o)
    {
        return ((StatsFont)GetObject((GcRoot*)((nint)o + ManagedObjectOffset))).FontSize;
    }

    internal static unsafe void StatsFontSetFontSize(CStatsFontProxy* o, float fontSize)
    {
        ((StatsFont)GetObject((GcRoot*)((nint)o + ManagedObjectOffset))).FontSize = fontSize;
    }

    /// <summary>
    /// MarshalAs U1 makes the bool cross the native boundary as a single byte, 1 or 0, rather than
    /// a 4-byte value.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool StatsFontGetFlgBold(CStatsFontProxy* o)
    {
        return ((StatsFont)GetObject((GcRoot*)((nint)o + ManagedObjectOffset))).FlgBold;
    }

    /// <summary>
    /// The incoming bool is marshalled from a single byte, and any nonzero byte arrives as true.
    /// </summary>
    internal static unsafe void StatsFontSetFlgBold(CStatsFontProxy* o, [MarshalAs(UnmanagedType.U1)] bool flgBold)
    {
        ((StatsFont)GetObject((GcRoot*)((nint)o + ManagedObjectOffset))).FlgBold = flgBold;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool StatsFontGetFlgItalic(CStatsFontProxy* o)
    {
        return ((StatsFont)GetObject((GcRoot*)((nint)o + ManagedObjectOffset))).FlgItalic;
    }

    internal static unsafe void StatsFontSetFlgItalic(CStatsFontProxy* o, [MarshalAs(UnmanagedType.U1)] bool flgItalic)
    {
        ((StatsFont)GetObject((GcRoot*)((nint)o + ManagedObjectOffset))).FlgItalic = flgItalic;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool StatsFontGetFlgUnderline(CStatsFontProxy* o)
    {
        return ((StatsFont)GetObject((GcRoot*)((nint)o + ManagedObjectOffset))).FlgUnderline;
    }

    internal static unsafe void StatsFontSetFlgUnderline(CStatsFontProxy* o, [MarshalAs(UnmanagedType.U1)] bool flgUnderline)
    {
        ((StatsFont)GetObject((GcRoot*)((nint)o + ManagedObjectOffset))).FlgUnderline = flgUnderline;
    }

    /// <summary>
    /// Registers DestroyStaticObjectAtExit with _atexit_m so it runs when the module shuts down.
    /// </summary>
    internal static unsafe void RegisterStaticDestructorAtExit()
    {
        _atexit_m(&DestroyStaticObjectAtExit);
    }

    /// <summary>
    /// Same assignment as StatisticsMainAssign, for a template selector proxy: ManagedObjectAssign
    /// copies r into o, and o is returned.
    /// </summary>
    internal static unsafe CTemplateSelector* TemplateSelectorAssign(CTemplateSelector* o, CTemplateSelector* r)
    {
        ManagedObjectAssign((CManagedObjectProxy*)o, (CManagedObjectProxy*)r);
        return o;
    }

    /// <summary>
    /// Same result mapping as StatisticsMainShowDialog, but through ShowTemplateSelectorDialog:
    /// only true gives 1, and false or no value gives 2.
    /// </summary>
    internal static unsafe uint TemplateSelectorShowDialog(CTemplateSelector* o, HWND__* hwndOwner)
    {
        bool expected = true;
        System.IntPtr owner = new System.IntPtr((void*)hwndOwner);
        System.Nullable<bool> result = ((TemplateSelectorMain)GetObject((GcRoot*)((nint)o + ManagedObjectOffset))).ShowTemplateSelectorDialog(owner);
        if (result.HasValue && result.Value == expected) return 1;
        return 2;
    }

    /// <summary>
    /// The managed bool result becomes 1 for true and 0 for false.
    /// </summary>
    internal static unsafe int TemplateSelectorPriorDefaultTile(CTemplateSelector* o)
    {
        return (((TemplateSelectorMain)GetObject((GcRoot*)((nint)o + ManagedObjectOffset))).PriorDefaultTile()) ? 1 : 0;
    }

    /// <summary>
    /// Converts the CStringT text with the length from CStringGetLength and stores it as
    /// Covariance.
    /// </summary>
    internal static unsafe void ValueList2ColsSetCovariance(CValueList2ColsProxy* o, ATL.CStringT* covariance)
    {
        string value = AnsiToString(CStringGetString((ATL.CSimpleStringT*)covariance), (uint)CStringGetLength((ATL.CSimpleStringT*)covariance));
        ((ValueList2Cols)GetObject((GcRoot*)((nint)o + ManagedObjectOffset))).Covariance = value;
    }

    /// <summary>
    /// Same conversion, stored as CorrelationCoefficient.
    /// </summary>
    internal static unsafe void ValueList2ColsSetCorrelationCoefficient(CValueList2ColsProxy* o, ATL.CStringT* correlationCoefficient)
    {
        string value = AnsiToString(CStringGetString((ATL.CSimpleStringT*)correlationCoefficient), (uint)CStringGetLength((ATL.CSimpleStringT*)correlationCoefficient));
        ((ValueList2Cols)GetObject((GcRoot*)((nint)o + ManagedObjectOffset))).CorrelationCoefficient = value;
    }

    /// <summary>
    /// Fills the native list from the managed Frequence through IntVectorAssignFromList. The native list is the target.
    /// </summary>
    internal static unsafe void ValueListGetFrequence(CValueListProxy* o, std.Int32Vector* frequence)
    {
        ValueList valueList = (ValueList)GetObject((GcRoot*)((nint)o + ManagedObjectOffset));
        IntVectorAssignFromList(frequence, valueList.Frequence);
    }

    /// <summary>
    /// Replaces the managed Frequence with a value built from the native list by IntVectorToList.
    /// </summary>
    internal static unsafe void ValueListSetFrequence(CValueListProxy* o, std.Int32Vector* frequence)
    {
        ((ValueList)GetObject((GcRoot*)((nint)o + ManagedObjectOffset))).Frequence = IntVectorToList(frequence);
    }

    /// <summary>
    /// Fills the native list from the managed RelativeFrequence through DoubleVectorAssignFromList.
    /// </summary>
    internal static unsafe void ValueListGetRelativeFrequence(CValueListProxy* o, std.DoubleVector* relativeFrequence)
    {
        ValueList valueList = (ValueList)GetObject((GcRoot*)((nint)o + ManagedObjectOffset));
        DoubleVectorAssignFromList(relativeFrequence, valueList.RelativeFrequence);
    }

    /// <summary>
    /// Replaces the managed RelativeFrequence with a value built from the native list by DoubleVectorToList.
    /// </summary>
    internal static unsafe void ValueListSetRelativeFrequence(CValueListProxy* o, std.DoubleVector* relativeFrequence)
    {
        ((ValueList)GetObject((GcRoot*)((nint)o + ManagedObjectOffset))).RelativeFrequence = DoubleVectorToList(relativeFrequence);
    }

    /// <summary>
    /// Each ValueList setter from here on follows one pattern: the CStringT text is converted by
    /// AnsiToString with the length from CStringGetLength, and the result replaces a single string
    /// property.
    /// </summary>
    internal static unsafe void ValueListSetQ1(CValueListProxy* o, ATL.CStringT* q1)
    {
        string value = AnsiToString(CStringGetString((ATL.CSimpleStringT*)q1), (uint)CStringGetLength((ATL.CSimpleStringT*)q1));
        ((ValueList)GetObject((GcRoot*)((nint)o + ManagedObjectOffset))).Q1 = value;
    }

    internal static unsafe void ValueListSetQ2(CValueListProxy* o, ATL.CStringT* q2)
    {
        string value = AnsiToString(CStringGetString((ATL.CSimpleStringT*)q2), (uint)CStringGetLength((ATL.CSimpleStringT*)q2));
        ((ValueList)GetObject((GcRoot*)((nint)o + ManagedObjectOffset))).Q2 = value;
    }

    internal static unsafe void ValueListSetQ3(CValueListProxy* o, ATL.CStringT* q3)
    {
        string value = AnsiToString(CStringGetString((ATL.CSimpleStringT*)q3), (uint)CStringGetLength((ATL.CSimpleStringT*)q3));
        ((ValueList)GetObject((GcRoot*)((nint)o + ManagedObjectOffset))).Q3 = value;
    }

    /// <summary>
    /// Stores the converted text as MeanValue.
    /// </summary>
    internal static unsafe void ValueListSetMeanValue(CValueListProxy* o, ATL.CStringT* meanValue)
    {
        string value = AnsiToString(CStringGetString((ATL.CSimpleStringT*)meanValue), (uint)CStringGetLength((ATL.CSimpleStringT*)meanValue));
        ((ValueList)GetObject((GcRoot*)((nint)o + ManagedObjectOffset))).MeanValue = value;
    }

    internal static unsafe void ValueListSetMedianValue(CValueListProxy* o, ATL.CStringT* medianValue)
    {
        string value = AnsiToString(CStringGetString((ATL.CSimpleStringT*)medianValue), (uint)CStringGetLength((ATL.CSimpleStringT*)medianValue));
        ((ValueList)GetObject((GcRoot*)((nint)o + ManagedObjectOffset))).MedianValue = value;
    }

    internal static unsafe void ValueListSetModeValue(CValueListProxy* o, ATL.CStringT* modeValue)
    {
        string value = AnsiToString(CStringGetString((ATL.CSimpleStringT*)modeValue), (uint)CStringGetLength((ATL.CSimpleStringT*)modeValue));
        ((ValueList)GetObject((GcRoot*)((nint)o + ManagedObjectOffset))).ModeValue = value;
    }

    /// <summary>
    /// Stores the converted text as MinimumValue; MaximumValue below works the same way.
    /// </summary>
    internal static unsafe void ValueListSetMinimumValue(CValueListProxy* o, ATL.CStringT* minimumValue)
    {
        string value = AnsiToString(CStringGetString((ATL.CSimpleStringT*)minimumValue), (uint)CStringGetLength((ATL.CSimpleStringT*)minimumValue));
        ((ValueList)GetObject((GcRoot*)((nint)o + ManagedObjectOffset))).MinimumValue = value;
    }

    internal static unsafe void ValueListSetMaximumValue(CValueListProxy* o, ATL.CStringT* maximumValue)
    {
        string value = AnsiToString(CStringGetString((ATL.CSimpleStringT*)maximumValue), (uint)CStringGetLength((ATL.CSimpleStringT*)maximumValue));
        ((ValueList)GetObject((GcRoot*)((nint)o + ManagedObjectOffset))).MaximumValue = value;
    }

    /// <summary>
    /// The interquartile range and interquartile distance setters write two separate properties,
    /// each from its own CStringT argument.
    /// </summary>
    internal static unsafe void ValueListSetInterquartileRange(CValueListProxy* o, ATL.CStringT* interquartileRange)
    {
        string value = AnsiToString(CStringGetString((ATL.CSimpleStringT*)interquartileRange), (uint)CStringGetLength((ATL.CSimpleStringT*)interquartileRange));
        ((ValueList)GetObject((GcRoot*)((nint)o + ManagedObjectOffset))).InterquartileRange = value;
    }

    internal static unsafe void ValueListSetInterquartileDistance(CValueListProxy* o, ATL.CStringT* interquartileDistance)
    {
        string value = AnsiToString(CStringGetString((ATL.CSimpleStringT*)interquartileDistance), (uint)CStringGetLength((ATL.CSimpleStringT*)interquartileDistance));
        ((ValueList)GetObject((GcRoot*)((nint)o + ManagedObjectOffset))).InterquartileDistance = value;
    }

    internal static unsafe void ValueListSetSummation(CValueListProxy* o, ATL.CStringT* summation)
    {
        string value = AnsiToString(CStringGetString((ATL.CSimpleStringT*)summation), (uint)CStringGetLength((ATL.CSimpleStringT*)summation));
        ((ValueList)GetObject((GcRoot*)((nint)o + ManagedObjectOffset))).Summation = value;
    }

    internal static unsafe void ValueListSetRange(CValueListProxy* o, ATL.CStringT* range)
    {
        string value = AnsiToString(CStringGetString((ATL.CSimpleStringT*)range), (uint)CStringGetLength((ATL.CSimpleStringT*)range));
        ((ValueList)GetObject((GcRoot*)((nint)o + ManagedObjectOffset))).Range = value;
    }

    /// <summary>
    /// Stores the converted text as Outliers, a single string rather than a list.
    /// </summary>
    internal static unsafe void ValueListSetOutliers(CValueListProxy* o, ATL.CStringT* outliers)
    {
        string value = AnsiToString(CStringGetString((ATL.CSimpleStringT*)outliers), (uint)CStringGetLength((ATL.CSimpleStringT*)outliers));
        ((ValueList)GetObject((GcRoot*)((nint)o + ManagedObjectOffset))).Outliers = value;
    }

    internal static unsafe void ValueListSetVariance(CValueListProxy* o, ATL.CStringT* variance)
    {
        string value = AnsiToString(CStringGetString((ATL.CSimpleStringT*)variance), (uint)CStringGetLength((ATL.CSimpleStringT*)variance));
        ((ValueList)GetObject((GcRoot*)((nint)o + ManagedObjectOffset))).Variance = value;
    }

    internal static unsafe void ValueListSetMagnitude(CValueListProxy* o, ATL.CStringT* magnitude)
    {
        string value = AnsiToString(CStringGetString((ATL.CSimpleStringT*)magnitude), (uint)CStringGetLength((ATL.CSimpleStringT*)magnitude));
        ((ValueList)GetObject((GcRoot*)((nint)o + ManagedObjectOffset))).Magnitude = value;
    }

    /// <summary>
    /// The last setter in the series stores StandardDeviation.
    /// </summary>
    internal static unsafe void ValueListSetStandardDeviation(CValueListProxy* o, ATL.CStringT* standardDeviation)
    {
        string value = AnsiToString(CStringGetString((ATL.CSimpleStringT*)standardDeviation), (uint)CStringGetLength((ATL.CSimpleStringT*)standardDeviation));
        ((ValueList)GetObject((GcRoot*)((nint)o + ManagedObjectOffset))).StandardDeviation = value;
    }

    /// <summary>
    /// Appends r to the double list. With spare room it uses DoubleVectorPushBackInPlace, and when last equals end it uses
    /// DoubleVectorPushBackReallocate with the current last.
    /// </summary>
    internal static unsafe double* DoubleVectorPushBack(std.DoubleVector* o, double* r)
    {
        // The header's last word is read once. It is compared with end of storage and, on the full
        // path, passed as the insert position.
        uint n = (uint)(*(int*)((nint)o + 4));
        if ((int)n != *(int*)((nint)o + 8)) return DoubleVectorPushBackInPlace(o, r);
        return DoubleVectorPushBackReallocate(o, n, r);
    }

    /// <summary>
    /// Same split as DoubleVectorPushBack for the int list, using IntVectorEmplaceBackInPlace with spare room and IntVectorEmplaceReallocate when the list is full.
    /// </summary>
    internal static unsafe int* IntVectorPushBack(std.Int32Vector* o, int* r)
    {
        // The last word read here is the position IntVectorEmplaceReallocate receives when last
        // equals end of storage.
        uint n = (uint)(*(int*)((nint)o + 4));
        if ((int)n != *(int*)((nint)o + 8)) return IntVectorEmplaceBackInPlace(o, r);
        return IntVectorEmplaceReallocate(o, n, r);
    }

    /// <summary>
    /// Data passes through unchanged as a double in both the getter and the setter.
    /// </summary>
    internal static unsafe double VariateDataGetData(CVariateDataProxy* o)
    {
        return ((VariateData)GetObject((GcRoot*)((nint)o + ManagedObjectOffset))).Data;
    }

    internal static unsafe void VariateDataSetData(CVariateDataProxy* o, double data)
    {
        ((VariateData)GetObject((GcRoot*)((nint)o + ManagedObjectOffset))).Data = data;
    }

    /// <summary>
    /// Converts the CStringT text with AnsiToString and stores it as VariateDatasName.
    /// </summary>
    internal static unsafe void VariateDatasSetVariateDatasName(CVariateDatasProxy* o, ATL.CStringT* variateDatasName)
    {
        string value = AnsiToString(CStringGetString((ATL.CSimpleStringT*)variateDatasName), (uint)CStringGetLength((ATL.CSimpleStringT*)variateDatasName));
        ((VariateDatas)GetObject((GcRoot*)((nint)o + ManagedObjectOffset))).VariateDatasName = value;
    }

    /// <summary>
    /// Same conversion, stored as VariateDatasUnit.
    /// </summary>
    internal static unsafe void VariateDatasSetVariateDatasUnit(CVariateDatasProxy* o, ATL.CStringT* variateDatasUnit)
    {
        string value = AnsiToString(CStringGetString((ATL.CSimpleStringT*)variateDatasUnit), (uint)CStringGetLength((ATL.CSimpleStringT*)variateDatasUnit));
        ((VariateDatas)GetObject((GcRoot*)((nint)o + ManagedObjectOffset))).VariateDatasUnit = value;
    }

    /// <summary>
    /// Releases a shared holder of a VariateDataPtrVector only when its second word is nonzero.
    /// </summary>
    internal static unsafe void DestroySharedPtr(std.VariateDataPtrVectorSharedPtr* o)
    {
        uint n = (uint)(*(int*)((nint)o + 4));
        if (n != 0) SharedPtrDecrementReference(n);
    }

    /// <summary>
    /// Same release for a single VariateData shared holder.
    /// </summary>
    internal static unsafe void DestroySharedPtr(std.VariateDataSharedPtr* o)
    {
        uint n = (uint)(*(int*)((nint)o + 4));
        if (n != 0) SharedPtrDecrementReference(n);
    }

    /// <summary>
    /// Same append as FontSizePairPtrVectorEmplaceBack for the list type VariateDataPtrVector, using SharedPtrCopyConstruct in place or SharedPtrVectorEmplaceReallocate when the list is full.
    /// </summary>
    internal static unsafe std.VariateDataSharedPtr* VariateDataPtrVectorEmplaceBack(std.VariateDataPtrVector* o, std.VariateDataSharedPtr* r)
    {
        std.VariateDataPtrVector* last;
        std.VariateDataSharedPtr** lastSlot;
        int position;
        uint end;
        last = (std.VariateDataPtrVector*)((nint)o + 4);
        // end carries the current last word; if it equals end of storage, it becomes the insert
        // position for SharedPtrVectorEmplaceReallocate.
        end = (uint)(*(int*)last);
        if ((int)end != *(int*)((nint)o + 8))
        {
            lastSlot = (std.VariateDataSharedPtr**)last;
            // The copy is built at last before last advances by 8, and the function returns the
            // slot the copy was built in.
            SharedPtrCopyConstruct((std.VariateDataSharedPtr*)*(int*)lastSlot, r);
            position = *(int*)lastSlot;
            int result = position;
            *(int*)lastSlot = position + 8;
            return (std.VariateDataSharedPtr*)result;
        }
        return SharedPtrVectorEmplaceReallocate(o, end, r);
    }

    /// <summary>
    /// Frees the VariateDataPtrVector list at offset 12 through SharedPtrVectorTidy, then the 12-byte header. A null pointer does
    /// nothing.
    /// </summary>
    internal static unsafe void DestroyVariateDataPtrVectorHolder(std.VariateDataPtrVectorHolder* o)
    {
        // Reads the list pointer from offset 12 and does nothing when it is null.
        std.VariateDataPtrVector* vector = (std.VariateDataPtrVector*)*(int*)((nint)o + 12);
        if (vector != null)
        {
            // Tidy runs first because it uses the header that delete frees next.
            SharedPtrVectorTidy(vector);
            delete((void*)vector, (uint)12);
        }
    }

    /// <summary>
    /// Same cleanup as DestroyVariateDataPtrVectorHolder, but the list pointer sits at offset 0.
    /// </summary>
    internal static unsafe void DestroyVariateDataPtrVectorPointer(std.VariateDataPtrVectorPointer* o)
    {
        std.VariateDataPtrVector* vector = (std.VariateDataPtrVector*)*(int*)o;
        if (vector != null)
        {
            SharedPtrVectorTidy(vector);
            delete((void*)vector, (uint)12);
        }
    }

    /// <summary>
    /// Nothing is released for this type.
    /// </summary>
    internal static unsafe void DestroyTrivial(std.VariateDataPtrVectorTrivial* o)
    {
    }

    /// <summary>
    /// Takes the same holder type as DestroyVariateDataPtrVectorHolder but frees nothing, so the
    /// list at offset 12 stays allocated.
    /// </summary>
    internal static unsafe void DestroyTrivial(std.VariateDataPtrVectorHolder* o)
    {
    }
}
