// 代役: MSVC ランタイム (STL・ATL・msclr・MFC・Win32) の型宣言。グルーはこれらをポインタとしてのみ扱い、
// 中身は x86 のレイアウトでバイトオフセットから読み書きする (名前ごとに別の型: オーバーロードが型で分かれる)。
// (stand-in for the MSVC/CRT/ATL/MFC/Win32 types the glue points at; each name is its own type)

/// <summary>msclr gcroot&lt;Object^&gt;: GCHandle の値を持つ 4 バイトの枠</summary>
public struct GcRoot { }
/// <summary>Win32 ウィンドウハンドル</summary>
public struct HWND__ { }
/// <summary>C++/CLI の配置 new タグを持つ型 (3 つの配置 delete を分ける)</summary>
public struct CreateTextPlacementNew { public struct __clr_placement_new_t { } }
public struct StatisticsHandlerPlacementNew { public struct __clr_placement_new_t { } }
public struct CreateImagePlacementNew { public struct __clr_placement_new_t { } }
// MFC
public struct CObject { }
/// <summary>
/// These are empty structs with no vtable or members, unlike the MFC classes of these names, so no
/// field of the real objects can be read through these types.
/// </summary>
public struct CArchive { }
public struct CDumpContext { }
public struct CException { }
public struct AFX_EXCEPTION_LINK { }

namespace ATL
{
	/// <summary>CStringT&lt;char&gt;: 文字列データへのポインタ 1 語 (長さは文字の前の CStringData ヘッダ)</summary>
	public struct CStringT { }
	/// <summary>CSimpleStringT&lt;char&gt;</summary>
	public struct CSimpleStringT { }
	/// <summary>CStringT&lt;char&gt; (Module1.ScatterPlotSearchAndSpr の名前)</summary>
	public struct CString { }
}

namespace msclr.interop.details
{
	/// <summary>char_buffer&lt;wchar_t&gt;: バッファのポインタ 1 語</summary>
	public struct WideCharBuffer { }
	/// <summary>char_buffer&lt;char&gt;</summary>
	public struct AnsiCharBuffer { }
}

namespace std
{
	// std::function<void(CManagedObjectProxy*, X*)> (40 バイト, impl 語は +36)
	public struct CalcValueHandlerFunction { } public struct CalcValue2ColsHandlerFunction { } public struct LoadExistingDataHandlerFunction { } public struct DataTableCheckCommandHandlerFunction { } public struct FrequencyTableCheckCommandHandlerFunction { }
	/// <summary>
	/// Each is an empty struct of size 1 in C#, not the 40 bytes of an x86 std::function, so sizeof
	/// or pointer arithmetic on these types does not match the native object and the impl word has
	/// to be reached by byte offset such as +36.
	/// </summary>
	public struct HistogramCheckCommandHandlerFunction { } public struct RelativeFrequencyLinePlotCheckCommandHandlerFunction { } public struct BoxPlotCheckCommandHandlerFunction { } public struct ScatterPlotCheckCommandHandlerFunction { } public struct CreateImageHandlerFunction { }
	public struct CreateTextHandlerFunction { }
	// その _Func_class 基底
	public struct CalcValueHandlerFunctionBase { } public struct CalcValue2ColsHandlerFunctionBase { } public struct LoadExistingDataHandlerFunctionBase { } public struct DataTableCheckCommandHandlerFunctionBase { } public struct FrequencyTableCheckCommandHandlerFunctionBase { }
	public struct HistogramCheckCommandHandlerFunctionBase { } public struct RelativeFrequencyLinePlotCheckCommandHandlerFunctionBase { } public struct BoxPlotCheckCommandHandlerFunctionBase { } public struct ScatterPlotCheckCommandHandlerFunctionBase { } public struct CreateImageHandlerFunctionBase { }
	public struct CreateTextHandlerFunctionBase { }
	// shared_ptr {ptr@0, ctrl@4}
	public struct StatisticsHandlerPropertyPtr { } public struct CalcValueArgsPropertyPtr1 { } public struct CalcValueArgsPropertyPtr3 { } public struct CalcValueArgsPropertyPtr2 { } public struct CalcValueArgsPropertyPtr5 { }
	/// <summary>
	/// These stand in for the 8-byte shared_ptr {ptr, ctrl} yet hold nothing and have size 1.
	/// </summary>
	public struct CalcValueArgsPropertyPtr4 { } public struct CheckCommandArgsPropertyPtr5 { } public struct CheckCommandArgsPropertyPtr4 { } public struct CheckCommandArgsPropertyPtr3 { } public struct CheckCommandArgsPropertyPtr2 { }
	public struct CheckCommandArgsPropertyPtr1 { } public struct ClassDataPtrVectorSharedPtr { } public struct DataTableMainPropertyPtr { } public struct DialogCommonParamPropertyPtr2 { } public struct DialogCommonParamPropertyPtr1 { }
	public struct ExistingDataPtrVectorSharedPtr { } public struct FrequencyPtrVectorSharedPtr { } public struct FrequenciesPtrVectorSharedPtr { } public struct FrequencyTableMainPropertyPtr { } public struct HistogramMainPropertyPtr { }
	public struct StringVectorSharedPtr { } public struct JPrintDataPtrVectorSharedPtr { } public struct LoadExistingDataPropertyPtr { } public struct BookmarkPtrVectorSharedPtr { } public struct RelativeFrequencyLinePlotMainPropertyPtr2 { }
	public struct RelativeFrequencyLinePlotMainPropertyPtr1 { } public struct Module1PropertyPtr { } public struct StatisticsMainBasePropertyPtr { } public struct StatsDataPtrVectorSharedPtr { } public struct StatisticsObjectBaseDataPropertyPtr { }
	public struct VariateDatasPtrVectorSharedPtr { } public struct StatsDataPropertyPtr { } public struct VariateDataPtrVectorSharedPtr { } public struct ClassDataSharedPtr { } public struct VariateDatasSharedPtr { }
	public struct FrequenciesSharedPtr { } public struct ExistingDataSharedPtr { } public struct FrequencySharedPtr { } public struct JPrintDataSharedPtr { } public struct BookmarkSharedPtr { }
	public struct FontSizePairSharedPtr { } public struct StatsDataSharedPtr { } public struct VariateDataSharedPtr { } public struct BookmarkPtrVectorPtrBase { }
	// vector {first@0, last@4, end@8}
	public struct ClassDataPtrVector { } public struct ExistingDataPtrVector { } public struct FrequencyPtrVector { } public struct FrequenciesPtrVector { } public struct JPrintDataPtrVector { }
	/// <summary>
	/// The real vector is 12 bytes on x86; these empty structs are 1 byte, so stepping a pointer to
	/// one of them moves by the wrong size.
	/// </summary>
	public struct BookmarkPtrVector { } public struct FontSizePairPtrVector { } public struct StatsDataPtrVector { } public struct VariateDatasPtrVector { } public struct VariateDataPtrVector { }
	public struct Int32Vector { } public struct StringVector { } public struct DoubleVector { } public struct DoubleVectorVector { }
	// アロケータ
	public struct ClassDataPtrVectorAllocator { } public struct Int32VectorAllocator { } public struct ExistingDataPtrVectorAllocator { } public struct FrequencyPtrVectorAllocator { } public struct FrequenciesPtrVectorAllocator { }
	public struct StringVectorAllocator { } public struct JPrintDataPtrVectorAllocator { } public struct BookmarkPtrVectorAllocator { } public struct DoubleVectorVectorAllocator { } public struct DoubleVectorAllocator { }
	public struct FontSizePairPtrVectorAllocator { } public struct StatsDataPtrVectorAllocator { } public struct VariateDatasPtrVectorAllocator { }
	// 構築カーソル {first@0, last@4}・反復子
	public struct ClassDataPtrVectorCursor { } public struct ExistingDataPtrVectorCursor { } public struct FrequencyPtrVectorCursor { } public struct FrequenciesPtrVectorCursor { } public struct StringVectorCursor { }
	public struct JPrintDataPtrVectorCursor { } public struct BookmarkPtrVectorCursor { } public struct FontSizePairPtrVectorCursor { } public struct StatsDataPtrVectorCursor { } public struct VariateDatasPtrVectorCursor { }
	public struct DoubleVectorVectorCursor { } public struct DoubleVectorVectorIterator { }
	// 所有ポインタ (+12 または +0) と _Tidy_guard
	public struct ClassDataPtrVectorHolder { } public struct ExistingDataPtrVectorHolder { } public struct FrequencyPtrVectorHolder { } public struct FrequenciesPtrVectorHolder { } public struct StringVectorHolder { }
	public struct JPrintDataPtrVectorHolder { } public struct BookmarkHolder { } public struct BookmarkPtrVectorHolder { } public struct FontSizePairPtrVectorHolder { } public struct StatsDataPtrVectorHolder { }
	public struct VariateDatasPtrVectorHolder { } public struct VariateDataPtrVectorHolder { } public struct ClassDataPtrVectorPointer { } public struct ExistingDataPtrVectorPointer { } public struct FrequencyPtrVectorPointer { }
	public struct FrequenciesPtrVectorPointer { } public struct StringVectorPointer { } public struct JPrintDataPtrVectorPointer { } public struct BookmarkPointer { } public struct BookmarkPtrVectorPointer { }
	public struct FontSizePairPtrVectorPointer { } public struct StatsDataPtrVectorPointer { } public struct VariateDatasPtrVectorPointer { } public struct VariateDataPtrVectorPointer { } public struct Int32VectorTidyGuard { }
	public struct DoubleVectorTidyGuard { }
	// 自明に破棄される型
	public struct Module1Trivial { } public struct StatisticsHandlerTrivial { } public struct CalcValueArgsTrivial1 { } public struct CalcValueArgsTrivial2 { } public struct CalcValueArgsTrivial3 { }
	public struct CalcValueArgsTrivial4 { } public struct CalcValueArgsTrivial5 { } public struct CheckCommandArgsTrivial1 { } public struct CheckCommandArgsTrivial2 { } public struct CheckCommandArgsTrivial3 { }
	public struct CheckCommandArgsTrivial4 { } public struct CheckCommandArgsTrivial5 { } public struct ClassDataPtrVectorTrivial { } public struct DataTableMainTrivial { } public struct DialogCommonParamTrivial1 { }
	public struct DialogCommonParamTrivial2 { } public struct DialogCommonParamTrivial3 { } public struct DialogCommonParamTrivial4 { } public struct ExistingDataPtrVectorTrivial { } public struct FrequencyPtrVectorTrivial { }
	public struct FrequencyTableMainTrivial { } public struct HistogramMainTrivial { } public struct JPrintDataPtrVectorTrivial { } public struct LoadExistingDataTrivial { } public struct RelativeFrequencyLinePlotMainTrivial1 { }
	public struct RelativeFrequencyLinePlotMainTrivial2 { } public struct FontSizePairPtrVectorTrivial { } public struct StatisticsMainBaseTrivial { } public struct StatsDataPtrVectorTrivial1 { } public struct StatsDataPtrVectorTrivial2 { }
	public struct VariateDatasPtrVectorTrivial { } public struct VariateDataPtrVectorTrivial { }
	// 名前付き
	public struct _Ref_count_base { } public struct _Container_base0 { } public struct IntVector { }
}
