using System;
using System.Runtime.InteropServices;
using System.Security;
using Dorlania.CYTETEC.Common.Proxy;
using Dorlania.CYTETEC.PrintCreator.PrintControls;
using Dorlania.CYTETEC.PrintCreator.Statistics;

#pragma warning disable CS0169, CS0649, CS8981
internal partial class Module1
{
    /// <summary>
    /// Appends r to the list o, whose words are begin at 0, last at 4 and end of storage at 8. With
    /// spare room it builds the element at the last position and returns that slot. Otherwise ehg
    /// handles the full-list case.
    /// </summary>
    internal static unsafe std.lt* egv(std.ls* o, std.lt* r)
    {
        std.ls* last;
        std.lt** lastSlot;
        int position;
        uint end;
        last = (std.ls*)((nint)o + (nint)4);
        end = (uint)(*(int*)last);
        // Last equal to end means no spare slot, so the in-place path is skipped.
        if ((int)end != *(int*)((nint)o + (nint)8))
        {
            lastSlot = (std.lt**)last;
            ehh((std.lt*)*(int*)lastSlot, r);
            position = *(int*)lastSlot;
            int result = position;
            *(int*)lastSlot = position + 8;
            return (std.lt*)result;
        }
        return ehg(o, end, r);
    }

    /// <summary>
    /// Frees the list held through the pointer at offset 12, first its elements via ehm, then the
    /// 12-byte header. A null pointer does nothing.
    /// </summary>
    internal static unsafe void eha(std.ly* o)
    {
        std.ls* vector;
        vector = (std.ls*)*(int*)((nint)o + (nint)12);
        if (vector != null)
        {
            ehm(vector);
            // The size 12 matches the three-word header of begin, last and end.
            delete((void*)vector, (uint)12);
        }
    }

    /// <summary>
    /// Same cleanup as eha, but the list pointer sits at offset 0 of o.
    /// </summary>
    internal static unsafe void ehb(std.lz* o)
    {
        std.ls* vector;
        vector = (std.ls*)*(int*)o;
        if (vector != null)
        {
            ehm(vector);
            delete((void*)vector, (uint)12);
        }
    }

    internal static unsafe void ehd(std.lw* o)
    {
    }

    internal static unsafe void ehf(std.ly* o)
    {
    }

    internal static unsafe uint eho(std.ls* o, uint _Newsize)
    {
        // Capacity is counted in 8-byte elements, measured from the first word (begin) to the
        // third word (end of storage).
        uint capacity = (uint)((*(int*)((nint)o + (nint)8) - *(int*)o) >> 3);
        uint grown, half;
        uint maxSize = ehp(o);
        half = capacity >> 1;
        // Guards the addition below. Once capacity plus half of it would pass the maximum, the
        // maximum is returned instead of a wrapped value.
        if (capacity > maxSize - half) return maxSize;
        // Grows by half again, for example capacity 10 gives 5 + 10 = 15. A requested size of 20
        // wins over 15, and a requested size of 12 yields 15.
        grown = half + capacity;
        uint result;
        if (grown >= _Newsize) result = grown; else result = _Newsize;
        return result;
    }

    internal static unsafe uint ehp(std.ls* o)
    {
        // Element limit for 8-byte elements: 536870911 * 8 = 4294967288 bytes, which still fits in
        // a 32-bit unsigned size.
        return 536870911;
    }

    /// <summary>
    /// Moves the two words of r into the slot at the list's last position. The caller must already
    /// have checked there is room, because nothing here compares against the end of storage.
    /// </summary>
    internal static unsafe void ehq(std.mb* o, std.lt* r)
    {
        std.lt* slot;
        slot = (std.lt*)*(int*)((nint)o + (nint)4);
        *(int*)slot = 0;
        *(int*)((nint)slot + (nint)4) = 0;
        *(int*)slot = *(int*)r;
        *(int*)((nint)slot + (nint)4) = *(int*)((nint)r + (nint)4);
        *(int*)r = 0;
        *(int*)((nint)r + (nint)4) = 0;
        *(int*)((nint)o + (nint)4) = *(int*)((nint)o + (nint)4) + 8;
    }

    /// <summary>
    /// Walks every 8-byte element from begin to last and passes each nonzero second word to bdj.
    /// The storage block itself is left alone.
    /// </summary>
    internal static unsafe void ehr(std.mb* o)
    {
        std.lt* current;
        uint counter;
        std.lt* end;
        end = (std.lt*)*(int*)((nint)o + (nint)4);
        current = (std.lt*)*(int*)o;
        // An empty range, where begin equals last, skips the loop entirely.
        if ((nint)current != (nint)end)
        {
            do
            {
                counter = (uint)(*(int*)((nint)current + (nint)4));
                // Zero second words are skipped, so empty or moved-from elements are not passed to
                // bdj.
                if (counter != 0) bdj(counter);
                current = (std.lt*)((nint)current + (nint)8);
            } while ((nint)current != (nint)end);
        }
    }

    internal static unsafe std.lt* ehs(std.ma* o, uint _Count)
    {
        // Counts above the 8-byte element limit go to cea before the shift below, so _Count << 3
        // cannot overflow 32 bits.
        if (_Count > 536870911) cea();
        uint n = _Count << 3;
        void* p;
        // A zero count returns null without allocating. Requests of 4096 bytes or more go through
        // AllocateAligned and smaller ones through @new, so the matching free must use the same split.
        if (n == 0) p = (void*)0; else if (n >= 4096) p = AllocateAligned(n); else p = @new(n);
        return (std.lt*)p;
    }

    /// <summary>
    /// The proxy keeps the managed handler at offset 4. Adding and removing go through that same
    /// stored delegate, so a later removal matches this subscription.
    /// </summary>
    internal static unsafe void ehy(CStatisticsMainBaseProxy* o, CCalcValueEventHandlerProxy* calcValueEventHandler)
    {
        System.EventHandler<CalcValueEventArgs> handler = ((System.EventHandler<CalcValueEventArgs>)GetObject((p*)((nint)calcValueEventHandler + (nint)4)));
        ((StatisticsMainBase)GetObject((p*)((nint)o + (nint)4))).CalcValue += handler;
    }

    /// <summary>
    /// Removal matches only if the proxy still holds the delegate used when subscribing. Otherwise
    /// the event keeps the old handler.
    /// </summary>
    internal static unsafe void ehz(CStatisticsMainBaseProxy* o, CCalcValueEventHandlerProxy* calcValueEventHandler)
    {
        System.EventHandler<CalcValueEventArgs> handler = ((System.EventHandler<CalcValueEventArgs>)GetObject((p*)((nint)calcValueEventHandler + (nint)4)));
        ((StatisticsMainBase)GetObject((p*)((nint)o + (nint)4))).CalcValue -= handler;
    }

    internal static unsafe void eia(CStatisticsMainBaseProxy* o, CCalcValue2ColsEventHandlerProxy* calcValue2ColsEventHandler)
    {
        System.EventHandler<CalcValue2ColsEventArgs> handler = ((System.EventHandler<CalcValue2ColsEventArgs>)GetObject((p*)((nint)calcValue2ColsEventHandler + (nint)4)));
        ((StatisticsMainBase)GetObject((p*)((nint)o + (nint)4))).CalcValue2Cols += handler;
    }

    internal static unsafe void eib(CStatisticsMainBaseProxy* o, CCalcValue2ColsEventHandlerProxy* calcValue2ColsEventHandler)
    {
        System.EventHandler<CalcValue2ColsEventArgs> handler = ((System.EventHandler<CalcValue2ColsEventArgs>)GetObject((p*)((nint)calcValue2ColsEventHandler + (nint)4)));
        ((StatisticsMainBase)GetObject((p*)((nint)o + (nint)4))).CalcValue2Cols -= handler;
    }

    internal static unsafe void eic(CStatisticsMainBaseProxy* o, CLoadExistingDataEventHandlerProxy* loadExistingDataEventHandler)
    {
        System.EventHandler<LoadExistingDataEventArgs> handler = ((System.EventHandler<LoadExistingDataEventArgs>)GetObject((p*)((nint)loadExistingDataEventHandler + (nint)4)));
        ((StatisticsMainBase)GetObject((p*)((nint)o + (nint)4))).LoadExistingData += handler;
    }

    internal static unsafe void eid(CStatisticsMainBaseProxy* o, CLoadExistingDataEventHandlerProxy* loadExistingDataEventHandler)
    {
        System.EventHandler<LoadExistingDataEventArgs> handler = ((System.EventHandler<LoadExistingDataEventArgs>)GetObject((p*)((nint)loadExistingDataEventHandler + (nint)4)));
        ((StatisticsMainBase)GetObject((p*)((nint)o + (nint)4))).LoadExistingData -= handler;
    }

    /// <summary>
    /// Passes the second word to bdj only when it is nonzero, so an empty holder is a no-op.
    /// </summary>
    internal static unsafe void eif(std.mc* o)
    {
        uint n;
        n = (uint)(*(int*)((nint)o + (nint)4));
        if (n != 0) bdj(n);
    }

    internal static unsafe void eik(std.md* o)
    {
    }

    /// <summary>
    /// Assigns by delegating to the managed-object base copy, then returns o so assignments can be
    /// chained.
    /// </summary>
    internal static unsafe CStatisticsMainProxy* eim(CStatisticsMainProxy* o, CStatisticsMainProxy* r)
    {
        ManagedObjectAssign((CManagedObjectProxy*)o, (CManagedObjectProxy*)r);
        return o;
    }

    /// <summary>
    /// Shows the dialog owned by the native window. It returns 1 only when the dialog result is
    /// true, and 2 when it is false or has no value.
    /// </summary>
    internal static unsafe uint eip(CStatisticsMainProxy* o, HWND__* hwndOwner)
    {
        bool expected;
        expected = true;
        System.IntPtr owner;
        owner = new System.IntPtr((void*)hwndOwner);
        System.Nullable<bool> result;
        result = ((StatisticsMain)GetObject((p*)((nint)o + (nint)4))).ShowMainDialog(owner);
        // A null result, where the dialog closed without a decision, falls through to 2 together
        // with false.
        if (result.HasValue && result.Value == expected) return 1;
        return 2;
    }

    internal static unsafe int eiq(CStatisticsMainProxy* o)
    {
        return ((StatisticsMain)GetObject((p*)((nint)o + (nint)4))).Type;
    }

    /// <summary>
    /// Converts the managed bool to the native 0/1 convention.
    /// </summary>
    internal static unsafe int eiw(CStatisticsObjectBaseDataProxy* o)
    {
        return (((StatisticsObjectBaseData)GetObject((p*)((nint)o + (nint)4))).FlgAutoValidate) ? 1 : 0;
    }

    internal static unsafe void eix(CStatisticsObjectBaseDataProxy* o, int flgAutoValidate)
    {
        byte flag;
        // Any nonzero native value counts as true, for example 5 becomes 1.
        if (flgAutoValidate == 0) flag = (byte)0; else flag = (byte)1;
        byte value = flag;
        ((StatisticsObjectBaseData)GetObject((p*)((nint)o + (nint)4))).FlgAutoValidate = value != 0;
    }

    internal static unsafe void ejb(std.mg* o)
    {
        uint n;
        n = (uint)(*(int*)((nint)o + (nint)4));
        if (n != 0) bdj(n);
    }

    internal static unsafe void ejc(std.mf* o)
    {
        uint n;
        n = (uint)(*(int*)((nint)o + (nint)4));
        if (n != 0) bdj(n);
    }

    internal static unsafe void ejd(std.mi* o)
    {
        uint n;
        n = (uint)(*(int*)((nint)o + (nint)4));
        if (n != 0) bdj(n);
    }

    /// <summary>
    /// Same append as egv for the list type mh. It builds in place with ejw when there is room and
    /// hands off to ejv when the list is full.
    /// </summary>
    internal static unsafe std.mi* ejf(std.mh* o, std.mi* r)
    {
        std.mh* last;
        std.mi** lastSlot;
        int position;
        uint end;
        last = (std.mh*)((nint)o + (nint)4);
        end = (uint)(*(int*)last);
        if ((int)end != *(int*)((nint)o + (nint)8))
        {
            lastSlot = (std.mi**)last;
            ejw((std.mi*)*(int*)lastSlot, r);
            position = *(int*)lastSlot;
            int result = position;
            *(int*)lastSlot = position + 8;
            return (std.mi*)result;
        }
        return ejv(o, end, r);
    }

    /// <summary>
    /// Frees the mh list at offset 12 through ekb, then its 12-byte header. A null pointer does
    /// nothing.
    /// </summary>
    internal static unsafe void ejn(std.mp* o)
    {
        std.mh* vector;
        vector = (std.mh*)*(int*)((nint)o + (nint)12);
        if (vector != null)
        {
            ekb(vector);
            delete((void*)vector, (uint)12);
        }
    }

    internal static unsafe void ejo(std.mq* o)
    {
        std.mh* vector;
        vector = (std.mh*)*(int*)o;
        if (vector != null)
        {
            ekb(vector);
            delete((void*)vector, (uint)12);
        }
    }

    internal static unsafe void ejq(std.ml* o)
    {
    }

    internal static unsafe void ejs(std.mn* o)
    {
    }

    internal static unsafe void eju(std.mp* o)
    {
    }

    /// <summary>
    /// Same growth rule as eho: capacity plus half of it, clamped to the maximum, but at least
    /// _Newsize.
    /// </summary>
    internal static unsafe uint ekd(std.mh* o, uint _Newsize)
    {
        uint capacity = (uint)((*(int*)((nint)o + (nint)8) - *(int*)o) >> 3);
        uint grown, half;
        uint maxSize = eke(o);
        half = capacity >> 1;
        if (capacity > maxSize - half) return maxSize;
        grown = half + capacity;
        uint result;
        if (grown >= _Newsize) result = grown; else result = _Newsize;
        return result;
    }

    internal static unsafe uint eke(std.mh* o)
    {
        return 536870911;
    }

    /// <summary>
    /// Moves r into the last slot and zeroes r. The caller guarantees there is room.
    /// </summary>
    internal static unsafe void ekf(std.ms* o, std.mi* r)
    {
        std.mi* slot;
        slot = (std.mi*)*(int*)((nint)o + (nint)4);
        *(int*)slot = 0;
        *(int*)((nint)slot + (nint)4) = 0;
        *(int*)slot = *(int*)r;
        *(int*)((nint)slot + (nint)4) = *(int*)((nint)r + (nint)4);
        *(int*)r = 0;
        *(int*)((nint)r + (nint)4) = 0;
        *(int*)((nint)o + (nint)4) = *(int*)((nint)o + (nint)4) + 8;
    }

    /// <summary>
    /// Passes each nonzero second word to bdj. The storage block is kept.
    /// </summary>
    internal static unsafe void ekg(std.ms* o)
    {
        std.mi* current;
        uint counter;
        std.mi* end;
        end = (std.mi*)*(int*)((nint)o + (nint)4);
        current = (std.mi*)*(int*)o;
        if ((nint)current != (nint)end)
        {
            do
            {
                counter = (uint)(*(int*)((nint)current + (nint)4));
                if (counter != 0) bdj(counter);
                current = (std.mi*)((nint)current + (nint)8);
            } while ((nint)current != (nint)end);
        }
    }

    /// <summary>
    /// Same allocation split and overflow check as ehs.
    /// </summary>
    internal static unsafe std.mi* ekh(std.mr* o, uint _Count)
    {
        if (_Count > 536870911) cea();
        uint n = _Count << 3;
        void* p;
        if (n == 0) p = (void*)0; else if (n >= 4096) p = AllocateAligned(n); else p = @new(n);
        return (std.mi*)p;
    }

    /// <summary>
    /// Builds a managed string from the native string's buffer and length, passing both, then
    /// stores it.
    /// </summary>
    internal static unsafe void ekk(CStatsDataProxy* o, ATL.k* statsDataName)
    {
        string value;
        value = bdz(eun((ATL.ah*)statsDataName), (uint)euo((ATL.ah*)statsDataName));
        ((StatsData)GetObject((p*)((nint)o + (nint)4))).StatsDataName = value;
    }

    internal static unsafe void ekr(std.mu* o)
    {
        uint n;
        n = (uint)(*(int*)((nint)o + (nint)4));
        if (n != 0) bdj(n);
    }

    internal static unsafe void ekt(std.mt* o)
    {
        uint n;
        n = (uint)(*(int*)((nint)o + (nint)4));
        if (n != 0) bdj(n);
    }

    /// <summary>
    /// Same append as egv for the list type mv, using elg in place or elf when the list is full.
    /// </summary>
    internal static unsafe std.hf* eku(std.mv* o, std.hf* r)
    {
        std.mv* last;
        std.hf** lastSlot;
        int position;
        uint end;
        last = (std.mv*)((nint)o + (nint)4);
        end = (uint)(*(int*)last);
        if ((int)end != *(int*)((nint)o + (nint)8))
        {
            lastSlot = (std.hf**)last;
            elg((std.hf*)*(int*)lastSlot, r);
            position = *(int*)lastSlot;
            int result = position;
            *(int*)lastSlot = position + 8;
            return (std.hf*)result;
        }
        return elf(o, end, r);
    }

    /// <summary>
    /// Frees the mv list at offset 12 through ell, then the 12-byte header. A null pointer does
    /// nothing.
    /// </summary>
    internal static unsafe void ekw(std.my* o)
    {
        std.mv* vector;
        vector = (std.mv*)*(int*)((nint)o + (nint)12);
        if (vector != null)
        {
            ell(vector);
            delete((void*)vector, (uint)12);
        }
    }

    internal static unsafe void ekx(std.mz* o)
    {
        std.mv* vector;
        vector = (std.mv*)*(int*)o;
        if (vector != null)
        {
            ell(vector);
            delete((void*)vector, (uint)12);
        }
    }

    internal static unsafe void elc(std.my* o)
    {
    }

    internal static unsafe void ele(std.na* o)
    {
    }

    /// <summary>
    /// Same growth rule as eho for the list type mv.
    /// </summary>
    internal static unsafe uint eln(std.mv* o, uint _Newsize)
    {
        uint capacity = (uint)((*(int*)((nint)o + (nint)8) - *(int*)o) >> 3);
        uint grown, half;
        uint maxSize = elo(o);
        half = capacity >> 1;
        if (capacity > maxSize - half) return maxSize;
        grown = half + capacity;
        uint result;
        if (grown >= _Newsize) result = grown; else result = _Newsize;
        return result;
    }

    internal static unsafe uint elo(std.mv* o)
    {
        return 536870911;
    }

    /// <summary>
    /// Moves r into the last slot, zeroes r, then advances last by 8. There is no room check here.
    /// </summary>
    internal static unsafe void elp(std.nd* o, std.hf* r)
    {
        std.hf* slot;
        slot = (std.hf*)*(int*)((nint)o + (nint)4);
        *(int*)slot = 0;
        *(int*)((nint)slot + (nint)4) = 0;
        *(int*)slot = *(int*)r;
        *(int*)((nint)slot + (nint)4) = *(int*)((nint)r + (nint)4);
        *(int*)r = 0;
        *(int*)((nint)r + (nint)4) = 0;
        *(int*)((nint)o + (nint)4) = *(int*)((nint)o + (nint)4) + 8;
    }

    /// <summary>
    /// Passes each nonzero second word to bdj.
    /// </summary>
    internal static unsafe void elq(std.nd* o)
    {
        std.hf* current;
        uint counter;
        std.hf* end;
        end = (std.hf*)*(int*)((nint)o + (nint)4);
        current = (std.hf*)*(int*)o;
        if ((nint)current != (nint)end)
        {
            do
            {
                counter = (uint)(*(int*)((nint)current + (nint)4));
                if (counter != 0) bdj(counter);
                current = (std.hf*)((nint)current + (nint)8);
            } while ((nint)current != (nint)end);
        }
    }

    /// <summary>
    /// Same allocation split and overflow check as ehs.
    /// </summary>
    internal static unsafe std.hf* elr(std.nc* o, uint _Count)
    {
        if (_Count > 536870911) cea();
        uint n = _Count << 3;
        void* p;
        if (n == 0) p = (void*)0; else if (n >= 4096) p = AllocateAligned(n); else p = @new(n);
        return (std.hf*)p;
    }

    internal static unsafe short elt(CStatsFontProxy* o)
    {
        return ((StatsFont)GetObject((p*)((nint)o + (nint)4))).FontNumber;
    }

    internal static unsafe void elu(CStatsFontProxy* o, short fontNumber)
    {
        ((StatsFont)GetObject((p*)((nint)o + (nint)4))).FontNumber = fontNumber;
    }

    internal static unsafe float elv(CStatsFontProxy* o)
    {
        return ((StatsFont)GetObject((p*)((nint)o + (nint)4))).FontSize;
    }

    internal static unsafe void elw(CStatsFontProxy* o, float fontSize)
    {
        ((StatsFont)GetObject((p*)((nint)o + (nint)4))).FontSize = fontSize;
    }

    /// <summary>
    /// U1 marshals the bool as a single byte, matching a native one-byte bool.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool elx(CStatsFontProxy* o)
    {
        return ((StatsFont)GetObject((p*)((nint)o + (nint)4))).FlgBold;
    }

    internal static unsafe void ely(CStatsFontProxy* o, [MarshalAs(UnmanagedType.U1)] bool flgBold)
    {
        ((StatsFont)GetObject((p*)((nint)o + (nint)4))).FlgBold = flgBold;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool elz(CStatsFontProxy* o)
    {
        return ((StatsFont)GetObject((p*)((nint)o + (nint)4))).FlgItalic;
    }

    internal static unsafe void ema(CStatsFontProxy* o, [MarshalAs(UnmanagedType.U1)] bool flgItalic)
    {
        ((StatsFont)GetObject((p*)((nint)o + (nint)4))).FlgItalic = flgItalic;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool emb(CStatsFontProxy* o)
    {
        return ((StatsFont)GetObject((p*)((nint)o + (nint)4))).FlgUnderline;
    }

    internal static unsafe void emc(CStatsFontProxy* o, [MarshalAs(UnmanagedType.U1)] bool flgUnderline)
    {
        ((StatsFont)GetObject((p*)((nint)o + (nint)4))).FlgUnderline = flgUnderline;
    }

    /// <summary>
    /// Registers eme with _atexit_m so it runs when the module shuts down.
    /// </summary>
    internal static unsafe void emd()
    {
        _atexit_m(&eme);
    }

    internal static unsafe CTemplateSelector* emg(CTemplateSelector* o, CTemplateSelector* r)
    {
        ManagedObjectAssign((CManagedObjectProxy*)o, (CManagedObjectProxy*)r);
        return o;
    }

    /// <summary>
    /// Returns 1 only for a true dialog result, and 2 for false or no result.
    /// </summary>
    internal static unsafe uint emj(CTemplateSelector* o, HWND__* hwndOwner)
    {
        bool expected;
        expected = true;
        System.IntPtr owner;
        owner = new System.IntPtr((void*)hwndOwner);
        System.Nullable<bool> result;
        result = ((TemplateSelectorMain)GetObject((p*)((nint)o + (nint)4))).ShowTemplateSelectorDialog(owner);
        if (result.HasValue && result.Value == expected) return 1;
        return 2;
    }

    /// <summary>
    /// Converts the managed bool to the native 0/1 convention.
    /// </summary>
    internal static unsafe int emm(CTemplateSelector* o)
    {
        return (((TemplateSelectorMain)GetObject((p*)((nint)o + (nint)4))).PriorDefaultTile()) ? 1 : 0;
    }

    internal static unsafe void emp(CValueList2ColsProxy* o, ATL.k* covariance)
    {
        string value;
        value = bdz(eun((ATL.ah*)covariance), (uint)euo((ATL.ah*)covariance));
        ((ValueList2Cols)GetObject((p*)((nint)o + (nint)4))).Covariance = value;
    }

    internal static unsafe void emr(CValueList2ColsProxy* o, ATL.k* correlationCoefficient)
    {
        string value;
        value = bdz(eun((ATL.ah*)correlationCoefficient), (uint)euo((ATL.ah*)correlationCoefficient));
        ((ValueList2Cols)GetObject((p*)((nint)o + (nint)4))).CorrelationCoefficient = value;
    }

    /// <summary>
    /// Fills the native list from the managed Frequence through eod. The native list is the target.
    /// </summary>
    internal static unsafe void emt(CValueListProxy* o, std.gm* frequence)
    {
        ValueList valueList;
        valueList = (ValueList)GetObject((p*)((nint)o + (nint)4));
        eod(frequence, valueList.Frequence);
    }

    /// <summary>
    /// Replaces the managed Frequence with a value built from the native list by eoe.
    /// </summary>
    internal static unsafe void emu(CValueListProxy* o, std.gm* frequence)
    {
        ((ValueList)GetObject((p*)((nint)o + (nint)4))).Frequence = eoe(frequence);
    }

    /// <summary>
    /// Fills the native list from the managed RelativeFrequence through eof.
    /// </summary>
    internal static unsafe void emv(CValueListProxy* o, std.ks* relativeFrequence)
    {
        ValueList valueList;
        valueList = (ValueList)GetObject((p*)((nint)o + (nint)4));
        eof(relativeFrequence, valueList.RelativeFrequence);
    }

    /// <summary>
    /// Replaces the managed RelativeFrequence with a value built from the native list by eog.
    /// </summary>
    internal static unsafe void emw(CValueListProxy* o, std.ks* relativeFrequence)
    {
        ((ValueList)GetObject((p*)((nint)o + (nint)4))).RelativeFrequence = eog(relativeFrequence);
    }

    internal static unsafe void emy(CValueListProxy* o, ATL.k* q1)
    {
        string value;
        value = bdz(eun((ATL.ah*)q1), (uint)euo((ATL.ah*)q1));
        ((ValueList)GetObject((p*)((nint)o + (nint)4))).Q1 = value;
    }

    internal static unsafe void ena(CValueListProxy* o, ATL.k* q2)
    {
        string value;
        value = bdz(eun((ATL.ah*)q2), (uint)euo((ATL.ah*)q2));
        ((ValueList)GetObject((p*)((nint)o + (nint)4))).Q2 = value;
    }

    internal static unsafe void enc(CValueListProxy* o, ATL.k* q3)
    {
        string value;
        value = bdz(eun((ATL.ah*)q3), (uint)euo((ATL.ah*)q3));
        ((ValueList)GetObject((p*)((nint)o + (nint)4))).Q3 = value;
    }

    internal static unsafe void ene(CValueListProxy* o, ATL.k* meanValue)
    {
        string value;
        value = bdz(eun((ATL.ah*)meanValue), (uint)euo((ATL.ah*)meanValue));
        ((ValueList)GetObject((p*)((nint)o + (nint)4))).MeanValue = value;
    }

    internal static unsafe void eng(CValueListProxy* o, ATL.k* medianValue)
    {
        string value;
        value = bdz(eun((ATL.ah*)medianValue), (uint)euo((ATL.ah*)medianValue));
        ((ValueList)GetObject((p*)((nint)o + (nint)4))).MedianValue = value;
    }

    internal static unsafe void eni(CValueListProxy* o, ATL.k* modeValue)
    {
        string value;
        value = bdz(eun((ATL.ah*)modeValue), (uint)euo((ATL.ah*)modeValue));
        ((ValueList)GetObject((p*)((nint)o + (nint)4))).ModeValue = value;
    }

    internal static unsafe void enk(CValueListProxy* o, ATL.k* minimumValue)
    {
        string value;
        value = bdz(eun((ATL.ah*)minimumValue), (uint)euo((ATL.ah*)minimumValue));
        ((ValueList)GetObject((p*)((nint)o + (nint)4))).MinimumValue = value;
    }

    internal static unsafe void enm(CValueListProxy* o, ATL.k* maximumValue)
    {
        string value;
        value = bdz(eun((ATL.ah*)maximumValue), (uint)euo((ATL.ah*)maximumValue));
        ((ValueList)GetObject((p*)((nint)o + (nint)4))).MaximumValue = value;
    }

    internal static unsafe void eno(CValueListProxy* o, ATL.k* interquartileRange)
    {
        string value;
        value = bdz(eun((ATL.ah*)interquartileRange), (uint)euo((ATL.ah*)interquartileRange));
        ((ValueList)GetObject((p*)((nint)o + (nint)4))).InterquartileRange = value;
    }

    internal static unsafe void enq(CValueListProxy* o, ATL.k* interquartileDistance)
    {
        string value;
        value = bdz(eun((ATL.ah*)interquartileDistance), (uint)euo((ATL.ah*)interquartileDistance));
        ((ValueList)GetObject((p*)((nint)o + (nint)4))).InterquartileDistance = value;
    }

    internal static unsafe void ens(CValueListProxy* o, ATL.k* summation)
    {
        string value;
        value = bdz(eun((ATL.ah*)summation), (uint)euo((ATL.ah*)summation));
        ((ValueList)GetObject((p*)((nint)o + (nint)4))).Summation = value;
    }

    internal static unsafe void enu(CValueListProxy* o, ATL.k* range)
    {
        string value;
        value = bdz(eun((ATL.ah*)range), (uint)euo((ATL.ah*)range));
        ((ValueList)GetObject((p*)((nint)o + (nint)4))).Range = value;
    }

    internal static unsafe void enw(CValueListProxy* o, ATL.k* outliers)
    {
        string value;
        value = bdz(eun((ATL.ah*)outliers), (uint)euo((ATL.ah*)outliers));
        ((ValueList)GetObject((p*)((nint)o + (nint)4))).Outliers = value;
    }

    internal static unsafe void eny(CValueListProxy* o, ATL.k* variance)
    {
        string value;
        value = bdz(eun((ATL.ah*)variance), (uint)euo((ATL.ah*)variance));
        ((ValueList)GetObject((p*)((nint)o + (nint)4))).Variance = value;
    }

    internal static unsafe void eoa(CValueListProxy* o, ATL.k* magnitude)
    {
        string value;
        value = bdz(eun((ATL.ah*)magnitude), (uint)euo((ATL.ah*)magnitude));
        ((ValueList)GetObject((p*)((nint)o + (nint)4))).Magnitude = value;
    }

    internal static unsafe void eoc(CValueListProxy* o, ATL.k* standardDeviation)
    {
        string value;
        value = bdz(eun((ATL.ah*)standardDeviation), (uint)euo((ATL.ah*)standardDeviation));
        ((ValueList)GetObject((p*)((nint)o + (nint)4))).StandardDeviation = value;
    }

    /// <summary>
    /// Appends r to the double list. With spare room it uses eoj, and when last equals end it uses
    /// eok with the current last.
    /// </summary>
    internal static unsafe double* eoh(std.ks* o, double* r)
    {
        uint n;
        n = (uint)(*(int*)((nint)o + (nint)4));
        if ((int)n != *(int*)((nint)o + (nint)8)) return eoj(o, r);
        return eok(o, n, r);
    }

    /// <summary>
    /// Same split as eoh for the int list, using eol with spare room and eom when the list is full.
    /// </summary>
    internal static unsafe int* eoi(std.gm* o, int* r)
    {
        uint n;
        n = (uint)(*(int*)((nint)o + (nint)4));
        if ((int)n != *(int*)((nint)o + (nint)8)) return eol(o, r);
        return eom(o, n, r);
    }

    internal static unsafe double eoo(CVariateDataProxy* o)
    {
        return ((VariateData)GetObject((p*)((nint)o + (nint)4))).Data;
    }

    internal static unsafe void eop(CVariateDataProxy* o, double data)
    {
        ((VariateData)GetObject((p*)((nint)o + (nint)4))).Data = data;
    }

    internal static unsafe void eos(CVariateDatasProxy* o, ATL.k* variateDatasName)
    {
        string value;
        value = bdz(eun((ATL.ah*)variateDatasName), (uint)euo((ATL.ah*)variateDatasName));
        ((VariateDatas)GetObject((p*)((nint)o + (nint)4))).VariateDatasName = value;
    }

    internal static unsafe void eou(CVariateDatasProxy* o, ATL.k* variateDatasUnit)
    {
        string value;
        value = bdz(eun((ATL.ah*)variateDatasUnit), (uint)euo((ATL.ah*)variateDatasUnit));
        ((VariateDatas)GetObject((p*)((nint)o + (nint)4))).VariateDatasUnit = value;
    }

    internal static unsafe void eoz(std.ne* o)
    {
        uint n;
        n = (uint)(*(int*)((nint)o + (nint)4));
        if (n != 0) bdj(n);
    }

    internal static unsafe void epa(std.ng* o)
    {
        uint n;
        n = (uint)(*(int*)((nint)o + (nint)4));
        if (n != 0) bdj(n);
    }

    /// <summary>
    /// Same append as egv for the list type nf, using epo in place or epn when the list is full.
    /// </summary>
    internal static unsafe std.ng* epc(std.nf* o, std.ng* r)
    {
        std.nf* last;
        std.ng** lastSlot;
        int position;
        uint end;
        last = (std.nf*)((nint)o + (nint)4);
        end = (uint)(*(int*)last);
        if ((int)end != *(int*)((nint)o + (nint)8))
        {
            lastSlot = (std.ng**)last;
            epo((std.ng*)*(int*)lastSlot, r);
            position = *(int*)lastSlot;
            int result = position;
            *(int*)lastSlot = position + 8;
            return (std.ng*)result;
        }
        return epn(o, end, r);
    }

    /// <summary>
    /// Frees the nf list at offset 12 through ept, then the 12-byte header. A null pointer does
    /// nothing.
    /// </summary>
    internal static unsafe void eph(std.nl* o)
    {
        std.nf* vector;
        vector = (std.nf*)*(int*)((nint)o + (nint)12);
        if (vector != null)
        {
            ept(vector);
            delete((void*)vector, (uint)12);
        }
    }

    /// <summary>
    /// Same cleanup as eph, but the list pointer sits at offset 0.
    /// </summary>
    internal static unsafe void epi(std.nm* o)
    {
        std.nf* vector;
        vector = (std.nf*)*(int*)o;
        if (vector != null)
        {
            ept(vector);
            delete((void*)vector, (uint)12);
        }
    }

    internal static unsafe void epk(std.nj* o)
    {
    }

    internal static unsafe void epm(std.nl* o)
    {
    }
}
