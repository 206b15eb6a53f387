/*
 * Native-callable entry points that let C++ code drive managed print-controller, problem-reader
 * and relative-frequency objects. They also provide in-place accessors for a plain native
 * problem-info record and the storage routines for a vector of double vectors. Managed-backed
 * proxies are resolved through the GC handle stored in the proxy, and calls forward to the
 * resulting object's properties or methods. Strings arrive as ANSI CStrings and are converted
 * before assignment; arrays cross as a pointer plus a length. Problem-info calls instead read and
 * write fixed byte offsets of the native struct, while the vector routines share a first/last/end
 * three-pointer layout that the emplace, growth, allocation, copy, move and destroy helpers all
 * read and update.
 */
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
    internal static unsafe void PrintXMLControllerClearHeaders(CPrintXMLControllerProxy* o) {
        ((PrintController)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset))).ClearHeaders();
    }

    /// <summary>
    /// Passes back the int produced by the managed AddFooter without change; AddProblem and
    /// AddBreak below use the same pattern.
    /// </summary>
    internal static unsafe int PrintXMLControllerAddFooter(CPrintXMLControllerProxy* o) {
        return ((PrintController)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset))).AddFooter();
    }

    /// <summary>
    /// Resolves the controller the same way as the header call, so a proxy bound to a
    /// non-PrintController object fails at the cast before anything is cleared.
    /// </summary>
    internal static unsafe void PrintXMLControllerClearFooters(CPrintXMLControllerProxy* o) {
        ((PrintController)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset))).ClearFooters();
    }

    internal static unsafe int PrintXMLControllerAddProblem(CPrintXMLControllerProxy* o) {
        return ((PrintController)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset))).AddProblem();
    }

    internal static unsafe int PrintXMLControllerAddBreak(CPrintXMLControllerProxy* o) {
        return ((PrintController)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset))).AddBreak();
    }

    internal static unsafe void PrintXMLControllerClearProblems(CPrintXMLControllerProxy* o) {
        ((PrintController)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset))).ClearProblems();
    }

    /// <summary>
    /// Copies the fields at offsets 4 through 60 from r into o. Offset 0 is left as it was. Ints
    /// and the one-byte flag are copied by value, and each string slot goes through CStringAssign
    /// so the CString object already living in o stays in place. Returns o, as an assignment
    /// operator would, so calls can be chained.
    /// </summary>
    internal static unsafe CProblemInfoProxy* ProblemInfoAssign(CProblemInfoProxy* o, CProblemInfoProxy* r) {
        var dst = (byte*)o;
        var src = (byte*)r;
        *(int*)(dst + 4) = *(int*)(src + 4); // ProblemFileType
        CStringAssign((ATL.CStringT*)(dst + 8), (ATL.CStringT*)(src + 8)); // Title
        CStringAssign((ATL.CStringT*)(dst + 12), (ATL.CStringT*)(src + 12)); // TitleHeader
        CStringAssign((ATL.CStringT*)(dst + 16), (ATL.CStringT*)(src + 16)); // IdxBasePath
        CStringAssign((ATL.CStringT*)(dst + 20), (ATL.CStringT*)(src + 20)); // PathName
        CStringAssign((ATL.CStringT*)(dst + 24), (ATL.CStringT*)(src + 24)); // Path
        CStringAssign((ATL.CStringT*)(dst + 28), (ATL.CStringT*)(src + 28)); // FileName
        *(int*)(dst + 32) = *(int*)(src + 32); // OldIndex
        CStringAssign((ATL.CStringT*)(dst + 36), (ATL.CStringT*)(src + 36)); // OriginalSource
        CStringAssign((ATL.CStringT*)(dst + 40), (ATL.CStringT*)(src + 40)); // InformationXmlData
        CStringAssign((ATL.CStringT*)(dst + 44), (ATL.CStringT*)(src + 44)); // ConditionXmlData
        CStringAssign((ATL.CStringT*)(dst + 48), (ATL.CStringT*)(src + 48)); // Author
        CStringAssign((ATL.CStringT*)(dst + 52), (ATL.CStringT*)(src + 52)); // OriginalAuthor
        *(int*)(dst + 56) = *(int*)(src + 56); // SimilarSearchStatus
        *(dst + 60) = *(src + 60); // IsEmpty
        return o;
    }

    /// <summary>
    /// Resets the record field by field: the file type becomes 3, OldIndex becomes -1, the search
    /// status and the empty flag become 0, and the title, header, idx base path, path name, file
    /// name and information XML strings are emptied. Path, OriginalSource, ConditionXmlData, Author
    /// and OriginalAuthor are not written here and keep their previous contents.
    /// </summary>
    internal static unsafe void ProblemInfoClear(CProblemInfoProxy* o) {
        var dst = (byte*)o;
        *(int*)(dst + 4) = 3; // ProblemFileType
        CStringEmpty((ATL.CSimpleStringT*)(dst + 8)); // Title
        CStringEmpty((ATL.CSimpleStringT*)(dst + 12)); // TitleHeader
        CStringEmpty((ATL.CSimpleStringT*)(dst + 16)); // IdxBasePath
        CStringEmpty((ATL.CSimpleStringT*)(dst + 20)); // PathName
        CStringEmpty((ATL.CSimpleStringT*)(dst + 28)); // FileName
        *(int*)(dst + 32) = -1; // OldIndex
        CStringEmpty((ATL.CSimpleStringT*)(dst + 40)); // InformationXmlData
        *(int*)(dst + 56) = 0; // SimilarSearchStatus
        *(sbyte*)(dst + 60) = 0; // IsEmpty
    }

    /// <summary>
    /// Reads the raw int at offset 4 and casts it without a range check, so any stored value,
    /// including one outside the enum, comes back as that numeric enum value.
    /// </summary>
    internal static unsafe CProblemInfoProxy.tagProblemFileType ProblemInfoGetProblemFileType(CProblemInfoProxy* o) {
        return (CProblemInfoProxy.tagProblemFileType)(*(int*)((byte*)o + 4));
    }

    internal static unsafe void ProblemInfoSetProblemFileType(CProblemInfoProxy* o, CProblemInfoProxy.tagProblemFileType problemFileType) {
        *(int*)((byte*)o + 4) = (int)problemFileType;
    }

    /// <summary>
    /// Returns a pointer into the record itself rather than a copy, so writes through it change o's
    /// Title, and it is usable only while o exists; the other string getters below work the same
    /// way at their own offsets.
    /// </summary>
    internal static unsafe ATL.CStringT* ProblemInfoGetTitle(CProblemInfoProxy* o) {
        return (ATL.CStringT*)((byte*)o + 8);
    }

    /// <summary>
    /// Assigns into the existing CString at offset 8 through CStringAssign instead of overwriting
    /// the slot; the other string setters follow this pattern at their own offsets.
    /// </summary>
    internal static unsafe void ProblemInfoSetTitle(CProblemInfoProxy* o, ATL.CStringT* title) {
        CStringAssign((ATL.CStringT*)((byte*)o + 8), title);
    }

    internal static unsafe ATL.CStringT* ProblemInfoGetTitleHeader(CProblemInfoProxy* o) {
        return (ATL.CStringT*)((byte*)o + 12);
    }

    internal static unsafe void ProblemInfoSetTitleHeader(CProblemInfoProxy* o, ATL.CStringT* titleHeader) {
        CStringAssign((ATL.CStringT*)((byte*)o + 12), titleHeader);
    }

    internal static unsafe ATL.CStringT* ProblemInfoGetIdxBasePath(CProblemInfoProxy* o) {
        return (ATL.CStringT*)((byte*)o + 16);
    }

    internal static unsafe void ProblemInfoSetIdxBasePath(CProblemInfoProxy* o, ATL.CStringT* idxBasePath) {
        CStringAssign((ATL.CStringT*)((byte*)o + 16), idxBasePath);
    }

    internal static unsafe ATL.CStringT* ProblemInfoGetPathName(CProblemInfoProxy* o) {
        return (ATL.CStringT*)((byte*)o + 20);
    }

    internal static unsafe void ProblemInfoSetPathName(CProblemInfoProxy* o, ATL.CStringT* pathName) {
        CStringAssign((ATL.CStringT*)((byte*)o + 20), pathName);
    }

    internal static unsafe ATL.CStringT* ProblemInfoGetPath(CProblemInfoProxy* o) {
        return (ATL.CStringT*)((byte*)o + 24);
    }

    internal static unsafe void ProblemInfoSetPath(CProblemInfoProxy* o, ATL.CStringT* path) {
        CStringAssign((ATL.CStringT*)((byte*)o + 24), path);
    }

    internal static unsafe ATL.CStringT* ProblemInfoGetFileName(CProblemInfoProxy* o) {
        return (ATL.CStringT*)((byte*)o + 28);
    }

    internal static unsafe void ProblemInfoSetFileName(CProblemInfoProxy* o, ATL.CStringT* fileName) {
        CStringAssign((ATL.CStringT*)((byte*)o + 28), fileName);
    }

    /// <summary>
    /// OldIndex is a plain int with no validation; ProblemInfoClear puts -1 here.
    /// </summary>
    internal static unsafe int ProblemInfoGetOldIndex(CProblemInfoProxy* o) {
        return *(int*)((byte*)o + 32);
    }

    internal static unsafe void ProblemInfoSetOldIndex(CProblemInfoProxy* o, int oldIndex) {
        *(int*)((byte*)o + 32) = oldIndex;
    }

    internal static unsafe ATL.CStringT* ProblemInfoGetOriginalSource(CProblemInfoProxy* o) {
        return (ATL.CStringT*)((byte*)o + 36);
    }

    internal static unsafe void ProblemInfoSetOriginalSource(CProblemInfoProxy* o, ATL.CStringT* originalSource) {
        CStringAssign((ATL.CStringT*)((byte*)o + 36), originalSource);
    }

    /// <summary>
    /// The information XML lives at offset 40, directly before the condition XML at 44;
    /// ProblemInfoClear empties the first but not the second.
    /// </summary>
    internal static unsafe ATL.CStringT* ProblemInfoGetInformationXmlData(CProblemInfoProxy* o) {
        return (ATL.CStringT*)((byte*)o + 40);
    }

    internal static unsafe void ProblemInfoSetInformationXmlData(CProblemInfoProxy* o, ATL.CStringT* informationXmlData) {
        CStringAssign((ATL.CStringT*)((byte*)o + 40), informationXmlData);
    }

    internal static unsafe ATL.CStringT* ProblemInfoGetConditionXmlData(CProblemInfoProxy* o) {
        return (ATL.CStringT*)((byte*)o + 44);
    }

    internal static unsafe void ProblemInfoSetConditionXmlData(CProblemInfoProxy* o, ATL.CStringT* conditionXmlData) {
        CStringAssign((ATL.CStringT*)((byte*)o + 44), conditionXmlData);
    }

    internal static unsafe ATL.CStringT* ProblemInfoGetAuthor(CProblemInfoProxy* o) {
        return (ATL.CStringT*)((byte*)o + 48);
    }

    internal static unsafe void ProblemInfoSetAuthor(CProblemInfoProxy* o, ATL.CStringT* author) {
        CStringAssign((ATL.CStringT*)((byte*)o + 48), author);
    }

    internal static unsafe ATL.CStringT* ProblemInfoGetOriginalAuthor(CProblemInfoProxy* o) {
        return (ATL.CStringT*)((byte*)o + 52);
    }

    internal static unsafe void ProblemInfoSetOriginalAuthor(CProblemInfoProxy* o, ATL.CStringT* originalAuthor) {
        CStringAssign((ATL.CStringT*)((byte*)o + 52), originalAuthor);
    }

    internal static unsafe CProblemInfoProxy.tagSimilarProblemSearchStatus ProblemInfoGetSimilarSearchStatus(CProblemInfoProxy* o) {
        return (CProblemInfoProxy.tagSimilarProblemSearchStatus)(*(int*)((byte*)o + 56));
    }

    internal static unsafe void ProblemInfoSetSimilarSearchStatus(CProblemInfoProxy* o, CProblemInfoProxy.tagSimilarProblemSearchStatus similarSearchStatus) {
        *(int*)((byte*)o + 56) = (int)similarSearchStatus;
    }

    /// <summary>
    /// Any nonzero byte counts as true, so a flag set by native code to 1 or any other nonzero
    /// value reads back true; the result crosses as a one-byte bool.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ProblemInfoIsEmpty(CProblemInfoProxy* o) {
        return *((byte*)o + 60) != 0;
    }

    /// <summary>
    /// Only the single byte at offset 60 is written; neighbouring fields are untouched.
    /// </summary>
    internal static unsafe void ProblemInfoSetIsEmpty(CProblemInfoProxy* o, [MarshalAs(UnmanagedType.U1)] bool isEmpty) {
        *(bool*)((byte*)o + 60) = isEmpty;
    }

    /// <summary>
    /// Delegates to ManagedObjectAssign by treating both reader proxies as generic managed-object
    /// proxies, then returns o like an assignment operator.
    /// </summary>
    internal static unsafe CProblemReaderProxy* ProblemReaderAssign(CProblemReaderProxy* o, CProblemReaderProxy* r) {
        ManagedObjectAssign((CManagedObjectProxy*)o, (CManagedObjectProxy*)r);
        return o;
    }

    /// <summary>
    /// Converts the ANSI CString to a .NET string from its buffer pointer and CString length, then
    /// resolves the reader and sets IdxBasePath. The conversion runs before the lookup, so if it
    /// throws, the reader is left unchanged.
    /// </summary>
    internal static unsafe void ProblemReaderSetIdxBasePath(CProblemReaderProxy* o, ATL.CStringT* idxBasePath) {
        var netStr = AnsiToString(CStringGetString((ATL.CSimpleStringT*)idxBasePath), (uint)CStringGetLength((ATL.CSimpleStringT*)idxBasePath));
        var m = (ProblemReader)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset));
        m.IdxBasePath = netStr;
    }

    /// <summary>
    /// Same conversion-then-assign sequence as the IdxBasePath setter, targeting PathName.
    /// </summary>
    internal static unsafe void ProblemReaderSetPathName(CProblemReaderProxy* o, ATL.CStringT* pathName) {
        var netStr = AnsiToString(CStringGetString((ATL.CSimpleStringT*)pathName), (uint)CStringGetLength((ATL.CSimpleStringT*)pathName));
        var m = (ProblemReader)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset));
        m.PathName = netStr;
    }

    /// <summary>
    /// Same sequence again, targeting FileName.
    /// </summary>
    internal static unsafe void ProblemReaderSetFileName(CProblemReaderProxy* o, ATL.CStringT* fileName) {
        var netStr = AnsiToString(CStringGetString((ATL.CSimpleStringT*)fileName), (uint)CStringGetLength((ATL.CSimpleStringT*)fileName));
        var m = (ProblemReader)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset));
        m.FileName = netStr;
    }

    /// <summary>
    /// Same sequence, targeting ExtractDataDirectory.
    /// </summary>
    internal static unsafe void ProblemReaderSetExtractDataDirectory(CProblemReaderProxy* o, ATL.CStringT* extractDataDirictory) {
        var netStr = AnsiToString(CStringGetString((ATL.CSimpleStringT*)extractDataDirictory), (uint)CStringGetLength((ATL.CSimpleStringT*)extractDataDirictory));
        var m = (ProblemReader)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset));
        m.ExtractDataDirectory = netStr;
    }

    /// <summary>
    /// Returns the reader's IsZipIdx, marshalled to native code as a one-byte bool.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ProblemReaderIsZipIdx(CProblemReaderProxy* o) {
        var m = (ProblemReader)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset));
        return m.IsZipIdx;
    }

    /// <summary>
    /// Runs the reader's Extract; any exception it throws propagates out of this entry point.
    /// </summary>
    internal static unsafe void ProblemReaderExtract(CProblemReaderProxy* o) {
        var m = (ProblemReader)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset));
        m.Extract();
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ProblemReaderExistsFile(CProblemReaderProxy* o) {
        var m = (ProblemReader)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset));
        return m.ExistsFile;
    }

    internal static unsafe void ProblemReaderDeleteExtractedFiles(CProblemReaderProxy* o) {
        // Resolves the reader and calls DeleteExtractedFiles; no result is returned to the native
        // side.
        var m = (ProblemReader)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset));
        m.DeleteExtractedFiles();
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool RelativeFrequencyDataGetFlgInputRelativeFrequency(CRelativeFrequencyDataProxy* o) {
        var m = (RelativeFrequencyData)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset));
        return m.FlgInputRelativeFrequency;
    }

    internal static unsafe void RelativeFrequencyDataSetFlgInputRelativeFrequency(CRelativeFrequencyDataProxy* o,
            [MarshalAs(UnmanagedType.U1)] bool flgInputRelativeFrequency) {
        var m = (RelativeFrequencyData)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset));
        m.FlgInputRelativeFrequency = flgInputRelativeFrequency;
    }

    /// <summary>
    /// Tidies every inner vector in the range from first to last, stepping 12 bytes (the size of
    /// one three-pointer inner vector), and then sets last back to first. The end pointer and the
    /// outer buffer are kept, so capacity survives for later emplaces; an already empty vector is
    /// left as it is.
    /// </summary>
    internal static unsafe void DoubleVectorVectorClear(std.DoubleVectorVector* o) {
        // Offset 0 holds first, offset 4 holds last and offset 8 holds end, with 4-byte pointers
        // throughout this layout.
        var _First = *(std.DoubleVector**)o; // o->_Myfirst
        var _Last = *(std.DoubleVector**)((byte*)o + 4); // o->_Mylast
        if (_First != _Last) {
            var _UFirst = _Last;
            var _UFirstf = _First;
            if (_UFirstf != _UFirst) {
                do {
                    DoubleVectorTidy(_UFirstf);
                    // For three inner vectors starting at p, this tidies p, p+12 and p+24 and
                    // stops at p+36, which equals last.
                    _UFirstf = (std.DoubleVector*)((byte*)_UFirstf + 12);
                } while (_UFirstf != _UFirst);
            }
            *(std.DoubleVector**)((byte*)o + 4) = *(std.DoubleVector**)o; // o->_Mylast = o->_Myfirst;
        }
    }

    /// <summary>
    /// Destruction is handed entirely to DoubleVectorTidy, the same routine the clear and
    /// destroy-range helpers use.
    /// </summary>
    internal static unsafe void DoubleVectorDestroy(std.DoubleVector* o) {
        DoubleVectorTidy(o);
    }

    /// <summary>
    /// Puts o into the empty state with all three pointers null, which the size and capacity
    /// calculations here read as zero.
    /// </summary>
    internal static unsafe std.DoubleVector* DoubleVectorConstruct(std.DoubleVector* o) {
        // o->_Myfirst = null;
        *(double**)o = null;
        // o->_Mylast = null;
        *(double**)((byte*)o + 4) = null;
        // o->_Myend = null;
        *(double**)((byte*)o + 8) = null;
        return o;
    }

    /// <summary>
    /// Chooses the path by spare capacity. If last has not reached end, there is room for one more
    /// inner vector and it is built in place. Otherwise DoubleVectorVectorEmplaceReallocate takes
    /// over, with the current last as the insertion point.
    /// </summary>
    internal static unsafe std.DoubleVector* DoubleVectorVectorEmplaceBack(std.DoubleVectorVector* o, std.DoubleVector* origParam) {
        var _Mylast = *(std.DoubleVector**)((byte*)o + 4);
        if (_Mylast != *(std.DoubleVector**)((byte*)o + 8)) // o->_Myend
            return DoubleVectorVectorEmplaceBackInPlace(o, origParam);
        return DoubleVectorVectorEmplaceReallocate(o, _Mylast, origParam);
    }

    /// <summary>
    /// Same decision for a vector of doubles: last != end means a free slot exists, and last == end
    /// (including the all-null empty vector) forces reallocation.
    /// </summary>
    internal static unsafe double* DoubleVectorEmplaceBack(std.DoubleVector* o, double* origParam) {
        var _Mylast = *(double**)((byte*)o + 4);
        if (_Mylast != *(double**)((byte*)o + 8)) // o->_Myend
            return DoubleVectorEmplaceBackInPlace(o, origParam);
        return DoubleVectorEmplaceReallocate(o, _Mylast, origParam);
    }

    /// <summary>
    /// Copy-constructs the new inner vector at last from origParam, advances last by 12 bytes and
    /// returns the address of the element just built. Construction runs before last moves, so an
    /// exception during the copy leaves the size unchanged.
    /// </summary>
    internal static unsafe std.DoubleVector* DoubleVectorVectorEmplaceBackInPlace(std.DoubleVectorVector* o, std.DoubleVector* origParam) {
        var _Ptr = *(std.DoubleVector**)((byte*)o + 4); // o->_Mylast
        DoubleVectorConstruct(_Ptr, origParam);
        var _Res = *(std.DoubleVector**)((byte*)o + 4); // o->_Mylast
        *(std.DoubleVector**)((byte*)o + 4) = (std.DoubleVector*)((byte*)_Res + 12); // o->_Mylast += 1;
        return _Res;
    }

    /// <summary>
    /// The resulting iterator holds nothing but the raw element pointer, stored at offset 0.
    /// </summary>
    internal static unsafe std.DoubleVectorVectorIterator* DoubleVectorVectorIteratorConstruct(std.DoubleVectorVectorIterator* o, std.DoubleVector* _Parg, std._Container_base0* _Pvector) {
        *(std.DoubleVector**)o = _Parg;
        return o;
    }

    /// <summary>
    /// Doubles are moved with a plain memmove, and the return is the end of the written range:
    /// moving 3 doubles (24 bytes) to d returns d + 24 bytes.
    /// </summary>
    internal static unsafe double* DoubleVectorUninitializedMove(double* _First, double* _Last, double* _Dest, std.DoubleVectorAllocator* __formal) {
        DoubleVectorCopyMemmove(_First, _Last, _Dest);
        return (double*)((byte*)_Dest + ((byte*)_Last - (byte*)_First));
    }

    /// <summary>
    /// Old capacity is (end - first) / 12 inner vectors, and the new capacity is one and a half
    /// times that, but never below _Newsize. For example, capacity 10 gives half 5 and a candidate
    /// of 15, so a request for 12 gets 15 while a request for 16 gets 16.
    /// </summary>
    internal static unsafe uint DoubleVectorVectorCalculateGrowth(std.DoubleVectorVector* o, uint _Newsize) {
        var _Oldsize = (uint)((*(byte**)((byte*)o + 8) - *(byte**)o) / 12);
        var _Count = DoubleVectorVectorMaxSize(o);
        var _Half = _Oldsize >> 1;
        // Testing old > max - half avoids computing old + half when that sum would pass the
        // maximum; near the limit the maximum itself is returned.
        if (_Oldsize > _Count - _Half) {
            return _Count;
        } else {
            var _Newcap = _Half + _Oldsize;
            return _Newcap < _Newsize ? _Newsize : _Newcap;
        }
    }

    /// <summary>
    /// Fixed upper bound used by the growth calculation; DoubleVectorVectorAllocate checks the same
    /// value and throws above it.
    /// </summary>
    internal static unsafe uint DoubleVectorVectorMaxSize(std.DoubleVectorVector* o) {
        return 357913941u;
    }

    /// <summary>
    /// Same growth rule for doubles, with the byte span shifted right by 3 because each element is
    /// 8 bytes. For example, a 32-byte buffer is capacity 4, giving half 2 and a candidate of 6, so
    /// a request for 7 gets 7.
    /// </summary>
    internal static unsafe uint DoubleVectorCalculateGrowth(std.DoubleVector* o, uint _Newsize) {
        var _Oldsize = (uint)((*(byte**)((byte*)o + 8) - *(byte**)o) >> 3);
        var _Count = DoubleVectorMaxSize(o);
        var _Half = _Oldsize >> 1;
        if (_Oldsize > _Count - _Half) {
            return _Count;
        } else {
            var _Newcap = _Half + _Oldsize;
            return _Newcap < _Newsize ? _Newsize : _Newcap;
        }
    }

    /// <summary>
    /// Bound shared by the double growth calculation and DoubleVectorAllocate.
    /// </summary>
    internal static unsafe uint DoubleVectorMaxSize(std.DoubleVector* o) {
        return 536870911u;
    }

    /// <summary>
    /// The cursor keeps its start at offset 0 and its current position at offset 4. This
    /// move-constructs r into the slot at the position, so r is left empty, and then advances the
    /// position by one 12-byte element.
    /// </summary>
    internal static unsafe void DoubleVectorVectorMoveToEnd(std.DoubleVectorVectorCursor* o, std.DoubleVector* r) {
        DoubleVectorMoveConstruct(*(std.DoubleVector**)((byte*)o + 4), r); // *_Ptr = *_Src;
        *(std.DoubleVector**)((byte*)o + 4) = (std.DoubleVector*)(*(byte**)((byte*)o + 4) + 12); // o->_Ptr += 1;
    }

    /// <summary>
    /// The count is in bytes, not elements, and memmove tolerates overlapping source and
    /// destination. An empty range copies nothing and returns _Dest.
    /// </summary>
    internal static unsafe double* DoubleVectorCopyMemmove(double* _First, double* _Last, double* _Dest) {
        var _Count = (uint)((byte*)_Last - (byte*)_First);
        memmove(_Dest, _First, _Count);
        return (double*)((byte*)_Dest + _Count);
    }

    /// <summary>
    /// Tidies each inner vector from the cursor's start up to its position at offset 4, the same
    /// slot that DoubleVectorVectorMoveToEnd advances; if the two are equal, nothing is destroyed.
    /// </summary>
    internal static unsafe void DoubleVectorVectorDestroyRange(std.DoubleVectorVectorCursor* o) {
        var _Last = *(std.DoubleVector**)((byte*)o + 4);
        var _First = *(std.DoubleVector**)o;
        if (_First != _Last) {
            var _UFirst = _Last;
            var _UFirstf = _First;
            if (_UFirstf != _UFirst) {
                do {
                    DoubleVectorTidy(_UFirstf);
                    _UFirstf = (std.DoubleVector*)((byte*)_UFirstf + 12);
                } while (_UFirstf != _UFirst);
            }
        }
    }

    /// <summary>
    /// The count is checked before multiplying by 12, so an oversized request throws instead of
    /// wrapping. A count of 0 yields null, 400 elements (4800 bytes) take the aligned path, and 10
    /// elements (120 bytes) use plain new.
    /// </summary>
    internal static unsafe std.DoubleVector* DoubleVectorVectorAllocate(std.DoubleVectorVectorAllocator* o, uint _Count) {
        if (_Count > 357913941u)
            ThrowVectorTooLong();
        var size = _Count * 12u;
        void* n;
        if (size == 0)
            n = null;
        else if (size >= 4096)
            n = AllocateAligned(size);
        else
            n = @new(size);
        return (std.DoubleVector*)n;
    }

    /// <summary>
    /// Copy constructor. It nulls o's three pointers first so that o is a valid empty vector before
    /// DoubleVectorConstructFromRange fills it. It then passes the source's element count and
    /// pointers to the source's first and last slots; a source spanning 40 bytes gives a count of
    /// 5.
    /// </summary>
    [SpecialName]
    internal static unsafe std.DoubleVector* DoubleVectorConstruct(std.DoubleVector* o, std.DoubleVector* _Right) {
        // o->_Myfirst = null;
        *(double**)o = null;
        // o->_Mylast = null;
        *(double**)((byte*)o + 4) = null;
        // o->_Myend = null;
        *(double**)((byte*)o + 8) = null;
        // Despite its type, this points at the source's last slot at offset 4, and it is
        // dereferenced as a double pointer below.
        var _RightLast = (std.DoubleVector*)((byte*)_Right + 4);
        DoubleVectorConstructFromRange(o, (uint)((*(byte**)_RightLast - *(byte**)_Right) >> 3), (double**)_Right, (double**)_RightLast);
        return o;
    }

    /// <summary>
    /// Same scheme for doubles, with size = count × 8. For example, 512 doubles make 4096 bytes and
    /// go through AllocateAligned, 511 go through new, and 0 returns null without allocating.
    /// </summary>
    internal static unsafe double* DoubleVectorAllocate(std.DoubleVectorAllocator* _Alty, uint _Count) {
        if (_Count > 536870911u)
            ThrowVectorTooLong();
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

    /// <summary>
    /// Copying and moving doubles are the same bytewise memmove here, so this matches
    /// DoubleVectorUninitializedMove.
    /// </summary>
    internal static unsafe double* DoubleVectorUninitializedCopy(double* _First, double* _Last, double* _Dest, std.DoubleVectorAllocator* __formal) {
        DoubleVectorCopyMemmove(_First, _Last, _Dest);
        return (double*)((byte*)_Dest + ((byte*)_Last - (byte*)_First));
    }

    /// <summary>
    /// The guard's first four bytes are read as the target vector's address; a zero value means
    /// there is nothing to tidy.
    /// </summary>
    internal static unsafe void DestroyDoubleVectorTidyGuard(std.DoubleVectorTidyGuard* o) {
        var _Ptr = *(uint*)o;
        if (_Ptr != 0) {
            DoubleVectorTidy((std.DoubleVector*)_Ptr);
        }
    }

    /// <summary>
    /// Takes over the three pointers of _Right and nulls each one, so _Right ends in the empty
    /// state and o owns the buffer. Because all three values are read before o is written, moving
    /// an object onto itself leaves its pointers intact.
    /// </summary>
    internal static unsafe std.DoubleVector* DoubleVectorMoveConstruct(std.DoubleVector* o, std.DoubleVector* _Right) {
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
    /// Sets first and last to the new buffer, so the size is 0, and sets end to the capacity
    /// boundary: a capacity of 5 puts end 40 bytes past first. Any earlier buffer is not released
    /// here, so the vector should hold none when this is called.
    /// </summary>
    internal static unsafe void DoubleVectorAllocateStorage(std.DoubleVector* o, uint _Newcapacity) {
        var _NewBegin = DoubleVectorAllocate((std.DoubleVectorAllocator*)o, _Newcapacity);
        *(double**)o = _NewBegin;
        *(double**)((byte*)o + 4) = _NewBegin;
        // o->_Myend = o->_Myfirst + _Newcapacity;
        *(double**)((byte*)o + 8) = (double*)((byte*)_NewBegin + (_Newcapacity << 3));
    }

    internal static unsafe double RelativeFrequencyLinePlotDispGetClassMinVal(CRelativeFrequencyLinePlotDispProxy* o) {
        // Resolves the line-plot display object and returns ClassMinVal as a double; the max and
        // range accessors below mirror this.
        var m = (RelativeFrequencyLinePlotDisp)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset));
        return m.ClassMinVal;
    }

    internal static unsafe void RelativeFrequencyLinePlotDispSetClassMinVal(CRelativeFrequencyLinePlotDispProxy* o, double classMinVal) {
        var m = (RelativeFrequencyLinePlotDisp)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset));
        m.ClassMinVal = classMinVal;
    }

    internal static unsafe double RelativeFrequencyLinePlotDispGetClassMaxVal(CRelativeFrequencyLinePlotDispProxy* o) {
        var m = (RelativeFrequencyLinePlotDisp)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset));
        return m.ClassMaxVal;
    }

    internal static unsafe void RelativeFrequencyLinePlotDispSetClassMaxVal(CRelativeFrequencyLinePlotDispProxy* o, double classMaxVal) {
        var m = (RelativeFrequencyLinePlotDisp)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset));
        m.ClassMaxVal = classMaxVal;
    }

    /// <summary>
    /// ClassRange is read and written on its own; nothing here keeps it consistent with ClassMinVal
    /// and ClassMaxVal.
    /// </summary>
    internal static unsafe double RelativeFrequencyLinePlotDispGetClassRange(CRelativeFrequencyLinePlotDispProxy* o) {
        var m = (RelativeFrequencyLinePlotDisp)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset));
        return m.ClassRange;
    }

    internal static unsafe void RelativeFrequencyLinePlotDispSetClassRange(CRelativeFrequencyLinePlotDispProxy* o, double classRange) {
        var m = (RelativeFrequencyLinePlotDisp)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset));
        m.ClassRange = classRange;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool RelativeFrequencyLinePlotDispGetFlgDiscrete(CRelativeFrequencyLinePlotDispProxy* o) {
        // The discrete and cumulative flags cross as one-byte bools in both directions.
        var m = (RelativeFrequencyLinePlotDisp)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset));
        return m.FlgDiscrete;
    }

    internal static unsafe void RelativeFrequencyLinePlotDispSetFlgDiscrete(CRelativeFrequencyLinePlotDispProxy* o, [MarshalAs(UnmanagedType.U1)] bool flgDiscrete) {
        var m = (RelativeFrequencyLinePlotDisp)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset));
        m.FlgDiscrete = flgDiscrete;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool RelativeFrequencyLinePlotDispGetFlgCumulative(CRelativeFrequencyLinePlotDispProxy* o) {
        var m = (RelativeFrequencyLinePlotDisp)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset));
        return m.FlgCumulative;
    }

    internal static unsafe void RelativeFrequencyLinePlotDispSetFlgCumulative(CRelativeFrequencyLinePlotDispProxy* o, [MarshalAs(UnmanagedType.U1)] bool flgCumulative) {
        var m = (RelativeFrequencyLinePlotDisp)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset));
        m.FlgCumulative = flgCumulative;
    }

    /// <summary>
    /// Copies the managed LinePlotColor into the caller's short buffer, bounded by buffLength,
    /// through CopyShortArrayToBuffer, and returns that helper's int result unchanged.
    /// </summary>
    internal static unsafe int RelativeFrequencyLinePlotDispGetLinePlotColor(CRelativeFrequencyLinePlotDispProxy* o, short* linePlotColor, int buffLength) {
        var m = (RelativeFrequencyLinePlotDisp)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset));
        return CopyShortArrayToBuffer(linePlotColor, buffLength, m.LinePlotColor);
    }

    /// <summary>
    /// Replaces LinePlotColor with the array CalcValuePtr builds from length values at
    /// linePlotColor; the style and mark setters below do the same for int buffers.
    /// </summary>
    internal static unsafe void RelativeFrequencyLinePlotDispSetLinePlotColor(CRelativeFrequencyLinePlotDispProxy* o, short* linePlotColor, int length) {
        var m = (RelativeFrequencyLinePlotDisp)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset));
        m.LinePlotColor = CalcValuePtr(linePlotColor, length);
    }

    /// <summary>
    /// Same copy-out scheme as the colour getter, but for an int buffer, using
    /// CopyIntArrayToBuffer.
    /// </summary>
    internal static unsafe int RelativeFrequencyLinePlotDispGetLinePlotStyle(CRelativeFrequencyLinePlotDispProxy* o, int* linePlotStyle, int buffLength) {
        var m = (RelativeFrequencyLinePlotDisp)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset));
        return CopyIntArrayToBuffer(linePlotStyle, buffLength, m.LinePlotStyle);
    }

    internal static unsafe void RelativeFrequencyLinePlotDispSetLinePlotStyle(CRelativeFrequencyLinePlotDispProxy* o, int* linePlotStyle, int length) {
        var m = (RelativeFrequencyLinePlotDisp)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset));
        m.LinePlotStyle = CalcValuePtr(linePlotStyle, length);
    }

    internal static unsafe int RelativeFrequencyLinePlotDispGetLinePlotMark(CRelativeFrequencyLinePlotDispProxy* o, int* linePlotMark, int buffLength) {
        var m = (RelativeFrequencyLinePlotDisp)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset));
        return CopyIntArrayToBuffer(linePlotMark, buffLength, m.LinePlotMark);
    }

    internal static unsafe void RelativeFrequencyLinePlotDispSetLinePlotMark(CRelativeFrequencyLinePlotDispProxy* o, int* linePlotMark, int length) {
        var m = (RelativeFrequencyLinePlotDisp)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset));
        m.LinePlotMark = CalcValuePtr(linePlotMark, length);
    }

    /// <summary>
    /// The display flags are exchanged as an int buffer rather than one-byte bools, with
    /// CopyBoolArrayToBuffer converting on the way out.
    /// </summary>
    internal static unsafe int RelativeFrequencyLinePlotDispGetFlgLinePlotDisplay(CRelativeFrequencyLinePlotDispProxy* o, int* flgLinePlotDisplay, int buffLength) {
        var m = (RelativeFrequencyLinePlotDisp)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset));
        return CopyBoolArrayToBuffer(flgLinePlotDisplay, buffLength, m.FlgLinePlotDisplay);
    }

    /// <summary>
    /// ToBoolArray turns the caller's length ints into the managed bool array that replaces
    /// FlgLinePlotDisplay.
    /// </summary>
    internal static unsafe void RelativeFrequencyLinePlotDispSetFlgLinePlotDisplay(CRelativeFrequencyLinePlotDispProxy* o, int* flgLinePlotDisplay, int length) {
        var m = (RelativeFrequencyLinePlotDisp)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset));
        m.FlgLinePlotDisplay = ToBoolArray(flgLinePlotDisplay, length);
    }

    /// <summary>
    /// The grid line style is a single int; unlike the per-line style array it needs no buffer or
    /// length.
    /// </summary>
    internal static unsafe int RelativeFrequencyLinePlotDispGetGridLineStyle(CRelativeFrequencyLinePlotDispProxy* o) {
        var m = (RelativeFrequencyLinePlotDisp)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset));
        return m.GridLineStyle;
    }

    internal static unsafe void RelativeFrequencyLinePlotDispSetGridLineStyle(CRelativeFrequencyLinePlotDispProxy* o, int gridLineStyle) {
        var m = (RelativeFrequencyLinePlotDisp)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset));
        m.GridLineStyle = gridLineStyle;
    }

    /// <summary>
    /// The grid colour is a single short, matching the short element type of the per-line colour
    /// buffer.
    /// </summary>
    internal static unsafe short RelativeFrequencyLinePlotDispGetGridLineColor(CRelativeFrequencyLinePlotDispProxy* o) {
        var m = (RelativeFrequencyLinePlotDisp)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset));
        return m.GridLineColor;
    }

    internal static unsafe void RelativeFrequencyLinePlotDispSetGridLineColor(CRelativeFrequencyLinePlotDispProxy* o, short gridLineColor) {
        var m = (RelativeFrequencyLinePlotDisp)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset));
        m.GridLineColor = gridLineColor;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool RelativeFrequencyLinePlotDispGetFlgGridFrequencyDisplay(CRelativeFrequencyLinePlotDispProxy* o) {
        var m = (RelativeFrequencyLinePlotDisp)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset));
        return m.FlgGridFrequencyDisplay;
    }

    internal static unsafe void RelativeFrequencyLinePlotDispSetFlgGridFrequencyDisplay(CRelativeFrequencyLinePlotDispProxy* o, [MarshalAs(UnmanagedType.U1)] bool flgGridFrequencyDisplay) {
        var m = (RelativeFrequencyLinePlotDisp)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset));
        m.FlgGridFrequencyDisplay = flgGridFrequencyDisplay;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool RelativeFrequencyLinePlotDispGetFlgGridClassDisplay(CRelativeFrequencyLinePlotDispProxy* o) {
        var m = (RelativeFrequencyLinePlotDisp)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset));
        return m.FlgGridClassDisplay;
    }

    internal static unsafe void RelativeFrequencyLinePlotDispSetFlgGridClassDisplay(CRelativeFrequencyLinePlotDispProxy* o, [MarshalAs(UnmanagedType.U1)] bool flgGridClassDisplay) {
        var m = (RelativeFrequencyLinePlotDisp)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset));
        m.FlgGridClassDisplay = flgGridClassDisplay;
    }

    /// <summary>
    /// Returns the axis colour as a short, like the grid colour.
    /// </summary>
    internal static unsafe short RelativeFrequencyLinePlotDispGetAxisColor(CRelativeFrequencyLinePlotDispProxy* o) {
        var m = (RelativeFrequencyLinePlotDisp)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset));
        return m.AxisColor;
    }
}
