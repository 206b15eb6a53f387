using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Dorlania.CYTETEC.Common.Proxy;
using Dorlania.CYTETEC.PrintCreator.Search;
using Dorlania.CYTETEC.PrintCreator.Search.DataReader;
using Dorlania.CYTETEC.PrintCreator.Statistics;
using Dorlania.CYTETEC.PrintCreator.Utility.PrintXML;

internal partial class Module1 {
    /// <summary>
    /// Each proxy keeps a handle to its managed object at offset 4; GetObject resolves it and the cast
    /// fails if the object is of another type.
    /// </summary>
    internal static unsafe void dri(CPrintXMLControllerProxy* o) {
        ((PrintController)GetObject((p*)((byte*)o + 4))).ClearHeaders();
    }

    internal static unsafe int drj(CPrintXMLControllerProxy* o) {
        return ((PrintController)GetObject((p*)((byte*)o + 4))).AddFooter();
    }

    internal static unsafe void drk(CPrintXMLControllerProxy* o) {
        ((PrintController)GetObject((p*)((byte*)o + 4))).ClearFooters();
    }

    internal static unsafe int drl(CPrintXMLControllerProxy* o) {
        return ((PrintController)GetObject((p*)((byte*)o + 4))).AddProblem();
    }

    internal static unsafe int drm(CPrintXMLControllerProxy* o) {
        return ((PrintController)GetObject((p*)((byte*)o + 4))).AddBreak();
    }

    internal static unsafe void dro(CPrintXMLControllerProxy* o) {
        ((PrintController)GetObject((p*)((byte*)o + 4))).ClearProblems();
    }

    /// <summary>
    /// Copy assignment field by field; the layout offsets match the accessors below, with strings
    /// copied through the string assignment helper and the flag at offset 60 copied as a single
    /// byte.
    /// </summary>
    internal static unsafe CProblemInfoProxy* drq(CProblemInfoProxy* o, CProblemInfoProxy* r) {
        var dst = (byte*)o;
        var src = (byte*)r;
        *(int*)(dst + 4) = *(int*)(src + 4); // ProblemFileType
        eut((ATL.k*)(dst + 8), (ATL.k*)(src + 8)); // Title
        eut((ATL.k*)(dst + 12), (ATL.k*)(src + 12)); // TitleHeader
        eut((ATL.k*)(dst + 16), (ATL.k*)(src + 16)); // IdxBasePath
        eut((ATL.k*)(dst + 20), (ATL.k*)(src + 20)); // PathName
        eut((ATL.k*)(dst + 24), (ATL.k*)(src + 24)); // Path
        eut((ATL.k*)(dst + 28), (ATL.k*)(src + 28)); // FileName
        *(int*)(dst + 32) = *(int*)(src + 32); // OldIndex
        eut((ATL.k*)(dst + 36), (ATL.k*)(src + 36)); // OriginalSource
        eut((ATL.k*)(dst + 40), (ATL.k*)(src + 40)); // InformationXmlData
        eut((ATL.k*)(dst + 44), (ATL.k*)(src + 44)); // ConditionXmlData
        eut((ATL.k*)(dst + 48), (ATL.k*)(src + 48)); // Author
        eut((ATL.k*)(dst + 52), (ATL.k*)(src + 52)); // OriginalAuthor
        *(int*)(dst + 56) = *(int*)(src + 56); // SimilarSearchStatus
        *(dst + 60) = *(src + 60); // IsEmpty
        return o;
    }

    /// <summary>
    /// Resets to defaults: file type 3, OldIndex -1 for no previous index, status 0 and not empty.
    /// Path, OriginalSource, ConditionXmlData, Author and OriginalAuthor are not touched here.
    /// </summary>
    internal static unsafe void drt(CProblemInfoProxy* o) {
        var dst = (byte*)o;
        *(int*)(dst + 4) = 3; // ProblemFileType
        evk((ATL.ah*)(dst + 8)); // Title
        evk((ATL.ah*)(dst + 12)); // TitleHeader
        evk((ATL.ah*)(dst + 16)); // IdxBasePath
        evk((ATL.ah*)(dst + 20)); // PathName
        evk((ATL.ah*)(dst + 28)); // FileName
        *(int*)(dst + 32) = -1; // OldIndex
        evk((ATL.ah*)(dst + 40)); // InformationXmlData
        *(int*)(dst + 56) = 0; // SimilarSearchStatus
        *(sbyte*)(dst + 60) = 0; // IsEmpty
    }

    internal static unsafe CProblemInfoProxy.tagProblemFileType dru(CProblemInfoProxy* o) {
        return (CProblemInfoProxy.tagProblemFileType)(*(int*)((byte*)o + 4));
    }

    internal static unsafe void drv(CProblemInfoProxy* o, CProblemInfoProxy.tagProblemFileType problemFileType) {
        *(int*)((byte*)o + 4) = (int)problemFileType;
    }

    internal static unsafe ATL.k* drw(CProblemInfoProxy* o) {
        return (ATL.k*)((byte*)o + 8);
    }

    internal static unsafe void drx(CProblemInfoProxy* o, ATL.k* title) {
        eut((ATL.k*)((byte*)o + 8), title);
    }

    internal static unsafe ATL.k* dry(CProblemInfoProxy* o) {
        return (ATL.k*)((byte*)o + 12);
    }

    internal static unsafe void drz(CProblemInfoProxy* o, ATL.k* titleHeader) {
        eut((ATL.k*)((byte*)o + 12), titleHeader);
    }

    internal static unsafe ATL.k* dsa(CProblemInfoProxy* o) {
        return (ATL.k*)((byte*)o + 16);
    }

    internal static unsafe void dsb(CProblemInfoProxy* o, ATL.k* idxBasePath) {
        eut((ATL.k*)((byte*)o + 16), idxBasePath);
    }

    internal static unsafe ATL.k* dsc(CProblemInfoProxy* o) {
        return (ATL.k*)((byte*)o + 20);
    }

    internal static unsafe void dsd(CProblemInfoProxy* o, ATL.k* pathName) {
        eut((ATL.k*)((byte*)o + 20), pathName);
    }

    internal static unsafe ATL.k* dse(CProblemInfoProxy* o) {
        return (ATL.k*)((byte*)o + 24);
    }

    internal static unsafe void dsf(CProblemInfoProxy* o, ATL.k* path) {
        eut((ATL.k*)((byte*)o + 24), path);
    }

    internal static unsafe ATL.k* dsg(CProblemInfoProxy* o) {
        return (ATL.k*)((byte*)o + 28);
    }

    internal static unsafe void dsh(CProblemInfoProxy* o, ATL.k* fileName) {
        eut((ATL.k*)((byte*)o + 28), fileName);
    }

    internal static unsafe int dsi(CProblemInfoProxy* o) {
        return *(int*)((byte*)o + 32);
    }

    internal static unsafe void dsj(CProblemInfoProxy* o, int oldIndex) {
        *(int*)((byte*)o + 32) = oldIndex;
    }

    internal static unsafe ATL.k* dsk(CProblemInfoProxy* o) {
        return (ATL.k*)((byte*)o + 36);
    }

    internal static unsafe void dsl(CProblemInfoProxy* o, ATL.k* originalSource) {
        eut((ATL.k*)((byte*)o + 36), originalSource);
    }

    internal static unsafe ATL.k* dsm(CProblemInfoProxy* o) {
        return (ATL.k*)((byte*)o + 40);
    }

    internal static unsafe void dsn(CProblemInfoProxy* o, ATL.k* informationXmlData) {
        eut((ATL.k*)((byte*)o + 40), informationXmlData);
    }

    internal static unsafe ATL.k* dso(CProblemInfoProxy* o) {
        return (ATL.k*)((byte*)o + 44);
    }

    internal static unsafe void dsp(CProblemInfoProxy* o, ATL.k* conditionXmlData) {
        eut((ATL.k*)((byte*)o + 44), conditionXmlData);
    }

    internal static unsafe ATL.k* dsq(CProblemInfoProxy* o) {
        return (ATL.k*)((byte*)o + 48);
    }

    internal static unsafe void dsr(CProblemInfoProxy* o, ATL.k* author) {
        eut((ATL.k*)((byte*)o + 48), author);
    }

    internal static unsafe ATL.k* dss(CProblemInfoProxy* o) {
        return (ATL.k*)((byte*)o + 52);
    }

    internal static unsafe void dst(CProblemInfoProxy* o, ATL.k* originalAuthor) {
        eut((ATL.k*)((byte*)o + 52), originalAuthor);
    }

    internal static unsafe CProblemInfoProxy.tagSimilarProblemSearchStatus dsu(CProblemInfoProxy* o) {
        return (CProblemInfoProxy.tagSimilarProblemSearchStatus)(*(int*)((byte*)o + 56));
    }

    internal static unsafe void dsv(CProblemInfoProxy* o, CProblemInfoProxy.tagSimilarProblemSearchStatus similarSearchStatus) {
        *(int*)((byte*)o + 56) = (int)similarSearchStatus;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool dsw(CProblemInfoProxy* o) {
        // Reads the flag as a raw byte so that any non-zero value counts as true.
        return *((byte*)o + 60) != 0;
    }

    internal static unsafe void dsx(CProblemInfoProxy* o, [MarshalAs(UnmanagedType.U1)] bool isEmpty) {
        *(bool*)((byte*)o + 60) = isEmpty;
    }

    /// <summary>
    /// Copying the reader proxy copies only the managed object handle, so both proxies then refer
    /// to the same ProblemReader.
    /// </summary>
    internal static unsafe CProblemReaderProxy* dsz(CProblemReaderProxy* o, CProblemReaderProxy* r) {
        ManagedObjectAssign((CManagedObjectProxy*)o, (CManagedObjectProxy*)r);
        return o;
    }

    internal static unsafe void dtd(CProblemReaderProxy* o, ATL.k* idxBasePath) {
        // Builds a managed string from the native string's buffer and length, so embedded
        // characters are kept and no terminator is needed.
        var netStr = bdz(eun((ATL.ah*)idxBasePath), (uint)euo((ATL.ah*)idxBasePath));
        var m = (ProblemReader)GetObject((p*)((byte*)o + 4));
        m.IdxBasePath = netStr;
    }

    internal static unsafe void dtf(CProblemReaderProxy* o, ATL.k* pathName) {
        var netStr = bdz(eun((ATL.ah*)pathName), (uint)euo((ATL.ah*)pathName));
        var m = (ProblemReader)GetObject((p*)((byte*)o + 4));
        m.PathName = netStr;
    }

    internal static unsafe void dth(CProblemReaderProxy* o, ATL.k* fileName) {
        var netStr = bdz(eun((ATL.ah*)fileName), (uint)euo((ATL.ah*)fileName));
        var m = (ProblemReader)GetObject((p*)((byte*)o + 4));
        m.FileName = netStr;
    }

    internal static unsafe void dtj(CProblemReaderProxy* o, ATL.k* extractDataDirictory) {
        var netStr = bdz(eun((ATL.ah*)extractDataDirictory), (uint)euo((ATL.ah*)extractDataDirictory));
        var m = (ProblemReader)GetObject((p*)((byte*)o + 4));
        m.ExtractDataDirectory = netStr;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool dtm(CProblemReaderProxy* o) {
        var m = (ProblemReader)GetObject((p*)((byte*)o + 4));
        return m.IsZipIdx;
    }

    internal static unsafe void dtn(CProblemReaderProxy* o) {
        var m = (ProblemReader)GetObject((p*)((byte*)o + 4));
        m.Extract();
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool dto(CProblemReaderProxy* o) {
        var m = (ProblemReader)GetObject((p*)((byte*)o + 4));
        return m.ExistsFile;
    }

    internal static unsafe void dtp(CProblemReaderProxy* o) {
        var m = (ProblemReader)GetObject((p*)((byte*)o + 4));
        m.DeleteExtractedFiles();
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool dtr(CRelativeFrequencyDataProxy* o) {
        var m = (RelativeFrequencyData)GetObject((p*)((byte*)o + 4));
        return m.FlgInputRelativeFrequency;
    }

    internal static unsafe void dts(CRelativeFrequencyDataProxy* o,
            [MarshalAs(UnmanagedType.U1)] bool flgInputRelativeFrequency) {
        var m = (RelativeFrequencyData)GetObject((p*)((byte*)o + 4));
        m.FlgInputRelativeFrequency = flgInputRelativeFrequency;
    }

    /// <summary>
    /// Destroys every inner vector, stepping 12 bytes per element, then sets last back to first so
    /// the outer vector is empty but keeps its capacity.
    /// </summary>
    internal static unsafe void dtv(std.kq* o) {
        var _First = *(std.ks**)o; // o->_Myfirst
        var _Last = *(std.ks**)((byte*)o + 4); // o->_Mylast
        if (_First != _Last) {
            var _UFirst = _Last;
            var _UFirstf = _First;
            if (_UFirstf != _UFirst) {
                do {
                    dua(_UFirstf);
                    _UFirstf = (std.ks*)((byte*)_UFirstf + 12);
                } while (_UFirstf != _UFirst);
            }
            *(std.ks**)((byte*)o + 4) = *(std.ks**)o; // o->_Mylast = o->_Myfirst;
        }
    }

    internal static unsafe void dtw(std.ks* o) {
        dua(o);
    }

    internal static unsafe std.ks* dtx(std.ks* o) {
        // o->_Myfirst = null;
        *(double**)o = null;
        // o->_Mylast = null;
        *(double**)((byte*)o + 4) = null;
        // o->_Myend = null;
        *(double**)((byte*)o + 8) = null;
        return o;
    }

    /// <summary>
    /// Appends in place when last has not reached end; otherwise takes the reallocating path, which
    /// needs the current last as the insert position.
    /// </summary>
    internal static unsafe std.ks* dty(std.kq* o, std.ks* origParam) {
        var _Mylast = *(std.ks**)((byte*)o + 4);
        if (_Mylast != *(std.ks**)((byte*)o + 8)) // o->_Myend
            return dub(o, origParam);
        return duc(o, _Mylast, origParam);
    }

    /// <summary>
    /// Same append choice for a vector of doubles: in place while capacity remains, otherwise
    /// reallocate.
    /// </summary>
    internal static unsafe double* dtz(std.ks* o, double* origParam) {
        var _Mylast = *(double**)((byte*)o + 4);
        if (_Mylast != *(double**)((byte*)o + 8)) // o->_Myend
            return dud(o, origParam);
        return due(o, _Mylast, origParam);
    }

    /// <summary>
    /// Copy-constructs the new element at last before bumping last, so a failed copy leaves the
    /// size unchanged.
    /// </summary>
    internal static unsafe std.ks* dub(std.kq* o, std.ks* origParam) {
        var _Ptr = *(std.ks**)((byte*)o + 4); // o->_Mylast
        dtx(_Ptr, origParam);
        var _Res = *(std.ks**)((byte*)o + 4); // o->_Mylast
        *(std.ks**)((byte*)o + 4) = (std.ks*)((byte*)_Res + 12); // o->_Mylast += 1;
        return _Res;
    }

    internal static unsafe std.kr* duf(std.kr* o, std.ks* _Parg, std._Container_base0* _Pvector) {
        *(std.ks**)o = _Parg;
        return o;
    }

    internal static unsafe double* duh(double* _First, double* _Last, double* _Dest, std.ku* __formal) {
        dut(_First, _Last, _Dest);
        // Returns the end of the copied range, one past the last double written.
        return (double*)((byte*)_Dest + ((byte*)_Last - (byte*)_First));
    }

    internal static unsafe uint dum(std.kq* o, uint _Newsize) {
        // Element count here is capacity in 12-byte vector headers (end minus first over 12); the
        // growth rule adds half again, e.g. old capacity 10 gives 15, unless the requested size is
        // larger, and returns the maximum count when growing would pass it.
        var _Oldsize = (uint)((*(byte**)((byte*)o + 8) - *(byte**)o) / 12);
        var _Count = dun(o);
        var _Half = _Oldsize >> 1;
        // Written as old > max - half rather than old + half > max so the sum cannot overflow a
        // uint.
        if (_Oldsize > _Count - _Half) {
            return _Count;
        } else {
            var _Newcap = _Half + _Oldsize;
            return _Newcap < _Newsize ? _Newsize : _Newcap;
        }
    }

    internal static unsafe uint dun(std.kq* o) {
        // Largest count of 12-byte elements whose byte size still fits in 32 bits: 357913941 * 12
        // is just under 2^32.
        return 357913941u;
    }

    internal static unsafe uint duq(std.ks* o, uint _Newsize) {
        // Same growth rule for a double buffer: capacity is bytes over 8, so 10 doubles grows to
        // 15, or to the requested size if that is larger, capped at the maximum count.
        var _Oldsize = (uint)((*(byte**)((byte*)o + 8) - *(byte**)o) >> 3);
        var _Count = dur(o);
        var _Half = _Oldsize >> 1;
        if (_Oldsize > _Count - _Half) {
            return _Count;
        } else {
            var _Newcap = _Half + _Oldsize;
            return _Newcap < _Newsize ? _Newsize : _Newcap;
        }
    }

    internal static unsafe uint dur(std.ks* o) {
        // Largest count of 8-byte doubles whose byte size fits in 32 bits: 536870911 * 8 is just
        // under 2^32.
        return 536870911u;
    }

    /// <summary>
    /// Moves the source vector into the slot at the cursor and then advances the cursor by one
    /// 12-byte element, so the cursor always points at the next free slot.
    /// </summary>
    internal static unsafe void dus(std.kv* o, std.ks* r) {
        exr(*(std.ks**)((byte*)o + 4), r); // *_Ptr = *_Src;
        *(std.ks**)((byte*)o + 4) = (std.ks*)(*(byte**)((byte*)o + 4) + 12); // o->_Ptr += 1;
    }

    /// <summary>
    /// memmove rather than memcpy, so source and destination ranges may overlap; the count is in
    /// bytes.
    /// </summary>
    internal static unsafe double* dut(double* _First, double* _Last, double* _Dest) {
        var _Count = (uint)((byte*)_Last - (byte*)_First);
        memmove(_Dest, _First, _Count);
        return (double*)((byte*)_Dest + _Count);
    }

    /// <summary>
    /// Destroys the inner vectors from first up to the cursor only; the pointers are left
    /// unchanged.
    /// </summary>
    internal static unsafe void duu(std.kv* o) {
        var _Last = *(std.ks**)((byte*)o + 4);
        var _First = *(std.ks**)o;
        if (_First != _Last) {
            var _UFirst = _Last;
            var _UFirstf = _First;
            if (_UFirstf != _UFirst) {
                do {
                    dua(_UFirstf);
                    _UFirstf = (std.ks*)((byte*)_UFirstf + 12);
                } while (_UFirstf != _UFirst);
            }
        }
    }

    internal static unsafe std.ks* duv(std.kt* o, uint _Count) {
        // Guards the multiply below; above this count, count * 12 would wrap around 32 bits and
        // allocate too little.
        if (_Count > 357913941u)
            cea();
        var size = _Count * 12u;
        void* n;
        // A zero count yields a null buffer, so callers must treat null as an empty vector, not a
        // failure.
        if (size == 0)
            n = null;
        else if (size >= 4096)
            n = AllocateAligned(size);
        else
            n = @new(size);
        return (std.ks*)n;
    }

    [SpecialName]
    internal static unsafe std.ks* dtx(std.ks* o, std.ks* _Right) {
        // o->_Myfirst = null;
        *(double**)o = null;
        // o->_Mylast = null;
        *(double**)((byte*)o + 4) = null;
        // o->_Myend = null;
        *(double**)((byte*)o + 8) = null;
        // Copies the other vector's doubles; the count is (last - first) / 8, e.g. 40 bytes gives
        // 5 values.
        var _RightLast = (std.ks*)((byte*)_Right + 4);
        dux(o, (uint)((*(byte**)_RightLast - *(byte**)_Right) >> 3), (double**)_Right, (double**)_RightLast);
        return o;
    }

    internal static unsafe double* duw(std.ku* _Alty, uint _Count) {
        // Same overflow guard for doubles: above this count, count << 3 would wrap.
        if (_Count > 536870911u)
            cea();
        var size = _Count << 3;
        void* n;
        if (size == 0)
            n = null;
        else if (size >= 4096)
            n = AllocateAligned(size);
        else
            n = @new(size);
        return (double*)n;
    }

    internal static unsafe double* duy(double* _First, double* _Last, double* _Dest, std.ku* __formal) {
        dut(_First, _Last, _Dest);
        return (double*)((byte*)_Dest + ((byte*)_Last - (byte*)_First));
    }

    /// <summary>
    /// Frees the held vector only when the pointer is non-zero, so a released or never-set holder
    /// does nothing.
    /// </summary>
    internal static unsafe void duz(std.kw* o) {
        var _Ptr = *(uint*)o;
        if (_Ptr != 0) {
            dua((std.ks*)_Ptr);
        }
    }

    /// <summary>
    /// Move, not copy: the three buffer pointers are taken from the source and the source is
    /// nulled, so only the destination owns and later frees the buffer.
    /// </summary>
    internal static unsafe std.ks* exr(std.ks* o, std.ks* _Right) {
        var z = *(double**)((byte*)_Right + 8);
        *(double**)((byte*)_Right + 8) = null;
        var x = *(double**)((byte*)_Right + 4);
        *(double**)((byte*)_Right + 4) = null;
        var y = *(double**)_Right;
        *(double**)_Right = null;

        *(double**)o = y;
        *(double**)((byte*)o + 4) = x;
        *(double**)((byte*)o + 8) = z;
        return o;
    }

    /// <summary>
    /// Allocates a fresh buffer with first and last equal, giving an empty vector of the requested
    /// capacity; any previous buffer is not released here.
    /// </summary>
    internal static unsafe void dva(std.ks* o, uint _Newcapacity) {
        var _NewBegin = duw((std.ku*)o, _Newcapacity);
        *(double**)o = _NewBegin;
        *(double**)((byte*)o + 4) = _NewBegin;
        // o->_Myend = o->_Myfirst + _Newcapacity;
        *(double**)((byte*)o + 8) = (double*)((byte*)_NewBegin + (_Newcapacity << 3));
    }

    internal static unsafe double dvc(CRelativeFrequencyLinePlotDispProxy* o) {
        var m = (RelativeFrequencyLinePlotDisp)GetObject((p*)((byte*)o + 4));
        return m.ClassMinVal;
    }

    internal static unsafe void dvd(CRelativeFrequencyLinePlotDispProxy* o, double classMinVal) {
        var m = (RelativeFrequencyLinePlotDisp)GetObject((p*)((byte*)o + 4));
        m.ClassMinVal = classMinVal;
    }

    internal static unsafe double dve(CRelativeFrequencyLinePlotDispProxy* o) {
        var m = (RelativeFrequencyLinePlotDisp)GetObject((p*)((byte*)o + 4));
        return m.ClassMaxVal;
    }

    internal static unsafe void dvf(CRelativeFrequencyLinePlotDispProxy* o, double classMaxVal) {
        var m = (RelativeFrequencyLinePlotDisp)GetObject((p*)((byte*)o + 4));
        m.ClassMaxVal = classMaxVal;
    }

    internal static unsafe double dvg(CRelativeFrequencyLinePlotDispProxy* o) {
        var m = (RelativeFrequencyLinePlotDisp)GetObject((p*)((byte*)o + 4));
        return m.ClassRange;
    }

    internal static unsafe void dvh(CRelativeFrequencyLinePlotDispProxy* o, double classRange) {
        var m = (RelativeFrequencyLinePlotDisp)GetObject((p*)((byte*)o + 4));
        m.ClassRange = classRange;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool dvi(CRelativeFrequencyLinePlotDispProxy* o) {
        var m = (RelativeFrequencyLinePlotDisp)GetObject((p*)((byte*)o + 4));
        return m.FlgDiscrete;
    }

    internal static unsafe void dvj(CRelativeFrequencyLinePlotDispProxy* o, [MarshalAs(UnmanagedType.U1)] bool flgDiscrete) {
        var m = (RelativeFrequencyLinePlotDisp)GetObject((p*)((byte*)o + 4));
        m.FlgDiscrete = flgDiscrete;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool dvk(CRelativeFrequencyLinePlotDispProxy* o) {
        var m = (RelativeFrequencyLinePlotDisp)GetObject((p*)((byte*)o + 4));
        return m.FlgCumulative;
    }

    internal static unsafe void dvl(CRelativeFrequencyLinePlotDispProxy* o, [MarshalAs(UnmanagedType.U1)] bool flgCumulative) {
        var m = (RelativeFrequencyLinePlotDisp)GetObject((p*)((byte*)o + 4));
        m.FlgCumulative = flgCumulative;
    }

    /// <summary>
    /// Copies the colors into the caller's buffer of buffLength entries and returns the helper's
    /// count, which the caller should check against its buffer size.
    /// </summary>
    internal static unsafe int dvm(CRelativeFrequencyLinePlotDispProxy* o, short* linePlotColor, int buffLength) {
        var m = (RelativeFrequencyLinePlotDisp)GetObject((p*)((byte*)o + 4));
        return bhh(linePlotColor, buffLength, m.LinePlotColor);
    }

    internal static unsafe void dvn(CRelativeFrequencyLinePlotDispProxy* o, short* linePlotColor, int length) {
        var m = (RelativeFrequencyLinePlotDisp)GetObject((p*)((byte*)o + 4));
        // Replaces the color list with a new array built from length native values.
        m.LinePlotColor = CalcValuePtr(linePlotColor, length);
    }

    internal static unsafe int dvo(CRelativeFrequencyLinePlotDispProxy* o, int* linePlotStyle, int buffLength) {
        var m = (RelativeFrequencyLinePlotDisp)GetObject((p*)((byte*)o + 4));
        return bhj(linePlotStyle, buffLength, m.LinePlotStyle);
    }

    internal static unsafe void dvp(CRelativeFrequencyLinePlotDispProxy* o, int* linePlotStyle, int length) {
        var m = (RelativeFrequencyLinePlotDisp)GetObject((p*)((byte*)o + 4));
        m.LinePlotStyle = CalcValuePtr(linePlotStyle, length);
    }

    internal static unsafe int dvq(CRelativeFrequencyLinePlotDispProxy* o, int* linePlotMark, int buffLength) {
        var m = (RelativeFrequencyLinePlotDisp)GetObject((p*)((byte*)o + 4));
        return bhj(linePlotMark, buffLength, m.LinePlotMark);
    }

    internal static unsafe void dvr(CRelativeFrequencyLinePlotDispProxy* o, int* linePlotMark, int length) {
        var m = (RelativeFrequencyLinePlotDisp)GetObject((p*)((byte*)o + 4));
        m.LinePlotMark = CalcValuePtr(linePlotMark, length);
    }

    internal static unsafe int dvs(CRelativeFrequencyLinePlotDispProxy* o, int* flgLinePlotDisplay, int buffLength) {
        var m = (RelativeFrequencyLinePlotDisp)GetObject((p*)((byte*)o + 4));
        return cvp(flgLinePlotDisplay, buffLength, m.FlgLinePlotDisplay);
    }

    internal static unsafe void dvt(CRelativeFrequencyLinePlotDispProxy* o, int* flgLinePlotDisplay, int length) {
        var m = (RelativeFrequencyLinePlotDisp)GetObject((p*)((byte*)o + 4));
        m.FlgLinePlotDisplay = ToBoolArray(flgLinePlotDisplay, length);
    }

    internal static unsafe int dvu(CRelativeFrequencyLinePlotDispProxy* o) {
        var m = (RelativeFrequencyLinePlotDisp)GetObject((p*)((byte*)o + 4));
        return m.GridLineStyle;
    }

    internal static unsafe void dvv(CRelativeFrequencyLinePlotDispProxy* o, int gridLineStyle) {
        var m = (RelativeFrequencyLinePlotDisp)GetObject((p*)((byte*)o + 4));
        m.GridLineStyle = gridLineStyle;
    }

    internal static unsafe short dvw(CRelativeFrequencyLinePlotDispProxy* o) {
        var m = (RelativeFrequencyLinePlotDisp)GetObject((p*)((byte*)o + 4));
        return m.GridLineColor;
    }

    internal static unsafe void dvx(CRelativeFrequencyLinePlotDispProxy* o, short gridLineColor) {
        var m = (RelativeFrequencyLinePlotDisp)GetObject((p*)((byte*)o + 4));
        m.GridLineColor = gridLineColor;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool dvy(CRelativeFrequencyLinePlotDispProxy* o) {
        var m = (RelativeFrequencyLinePlotDisp)GetObject((p*)((byte*)o + 4));
        return m.FlgGridFrequencyDisplay;
    }

    internal static unsafe void dvz(CRelativeFrequencyLinePlotDispProxy* o, [MarshalAs(UnmanagedType.U1)] bool flgGridFrequencyDisplay) {
        var m = (RelativeFrequencyLinePlotDisp)GetObject((p*)((byte*)o + 4));
        m.FlgGridFrequencyDisplay = flgGridFrequencyDisplay;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool dwa(CRelativeFrequencyLinePlotDispProxy* o) {
        var m = (RelativeFrequencyLinePlotDisp)GetObject((p*)((byte*)o + 4));
        return m.FlgGridClassDisplay;
    }

    internal static unsafe void dwb(CRelativeFrequencyLinePlotDispProxy* o, [MarshalAs(UnmanagedType.U1)] bool flgGridClassDisplay) {
        var m = (RelativeFrequencyLinePlotDisp)GetObject((p*)((byte*)o + 4));
        m.FlgGridClassDisplay = flgGridClassDisplay;
    }

    internal static unsafe short dwc(CRelativeFrequencyLinePlotDispProxy* o) {
        var m = (RelativeFrequencyLinePlotDisp)GetObject((p*)((byte*)o + 4));
        return m.AxisColor;
    }
}
