// 製品のネイティブ型の宣言: グルーはこれらをポインタとしてのみ扱い、中身はバイトオフセットで読み書きする。
// (native C++ types of the product that the glue only points at; their layouts live in the native host)

namespace Dorlania.CYTETEC.Common.Proxy
{
	/// <summary>
	/// Each struct here is empty and is used as a pointer target in the shown code; C# gives an
	/// empty struct a size of 1, so contents are reached by casting to byte* and adding byte
	/// offsets, as EventBridge does with the 8-byte CManagedObjectProxy (int 0 at +0, GCHandle at
	/// +4).
	/// </summary>
	internal struct CManagedObjectProxy { }
	/// <summary>
	/// The ...EventHandlerBase types are native handler wrappers; in SearchWindow,
	/// Native.HandlerWrapper creates one, an EventBridge subclass holds it as void*, and
	/// Native.DestroyWrapper frees it after the bridge is detached.
	/// </summary>
	internal struct CCalcValueEventHandlerBase { }
	internal struct CCalcValue2ColsEventHandlerBase { }
	internal struct CLoadExistingDataEventHandlerBase { }
	internal struct CDataTableCheckCommandEventHandlerBase { }
	internal struct CFrequencyTableCheckCommandEventHandlerBase { }
	internal struct CHistogramCheckCommandEventHandlerBase { }
	internal struct CRelativeFrequencyLinePlotCheckCommandEventHandlerBase { }
	internal struct CBoxPlotCheckCommandEventHandlerBase { }
	internal struct CScatterPlotCheckCommandEventHandlerBase { }
	internal struct CCalcValueEventBridgeProxy { }
	internal struct CCalcValue2ColsEventBridgeProxy { }
	internal struct CLoadExistingDataEventBridgeProxy { }
	internal struct CDataTableCheckCommandEventBridgeProxy { }
	internal struct CFrequencyTableCheckCommandEventBridgeProxy { }
	internal struct CHistogramCheckCommandEventBridgeProxy { }
	internal struct CRelativeFrequencyLinePlotCheckCommandEventBridgeProxy { }
	internal struct CBoxPlotCheckCommandEventBridgeProxy { }
	internal struct CScatterPlotCheckCommandEventBridgeProxy { }
	internal struct CCreateImageEventHandlerBase { }
	internal struct CCreateImageEventBridgeProxy { }
	internal struct CCreateTextEventHandlerBase { }
	internal struct CCreateTextEventBridgeProxy { }
}

namespace Dorlania.CYTETEC.PrintCreator.Statistics
{
	/// <summary>
	/// The ...Proxy types in this namespace point at managed objects: Families builds them with
	/// Native.Proxy&lt;T&gt;(object) and passes them to Module1 accessors, for example a
	/// CStatsDataProxy over a StatsData for StatsDataSetStatsDataName.
	/// </summary>
	internal struct CBoxPlotCheckCommandEventArgsProxy { }
	internal struct CBoxPlotCheckCommandEventHandler { }
	internal struct CBoxPlotCheckCommandEventHandlerProxy { }
	internal struct CBoxPlotDispProxy { }
	internal struct CBoxPlotMainProxy { }
	internal struct CCalcValue2ColsEventArgsProxy { }
	internal struct CCalcValue2ColsEventHandlerProxy { }
	/// <summary>
	/// CalcValueEventBridge casts its args proxy to this type before passing it to
	/// CalcValueEventHandlerBaseInvoke.
	/// </summary>
	internal struct CCalcValueEventArgsProxy { }
	internal struct CCalcValueEventHandlerProxy { }
	internal struct CClassDataProxy { }
	internal struct CDataDispProxy { }
	internal struct CDataTableCheckCommandEventArgsProxy { }
	internal struct CDataTableCheckCommandEventHandlerProxy { }
	internal struct CDataTableMainProxy { }
	internal struct CDialogCommonParamProxy { }
	internal struct CExistingClassDataProxy { }
	internal struct CExistingDataProxy { }
	internal struct CFontSizePairProxy { }
	internal struct CFrequenciesProxy { }
	internal struct CFrequencyDataProxy { }
	internal struct CFrequencyProxy { }
	internal struct CFrequencyTableCheckCommandEventArgsProxy { }
	internal struct CFrequencyTableCheckCommandEventHandlerProxy { }
	internal struct CFrequencyTableDispProxy { }
	internal struct CFrequencyTableMainProxy { }
	internal struct CHistogramCheckCommandEventArgsProxy { }
	internal struct CHistogramCheckCommandEventHandler { }
	internal struct CHistogramCheckCommandEventHandlerProxy { }
	internal struct CHistogramDispProxy { }
	internal struct CHistogramMainProxy { }
	internal struct CLoadExistingDataEventArgsProxy { }
	internal struct CLoadExistingDataEventHandlerProxy { }
	internal struct CRelativeFrequencyDataProxy { }
	internal struct CRelativeFrequencyLinePlotCheckCommandEventArgsProxy { }
	internal struct CRelativeFrequencyLinePlotCheckCommandEventHandler { }
	internal struct CRelativeFrequencyLinePlotCheckCommandEventHandlerProxy { }
	internal struct CRelativeFrequencyLinePlotDispProxy { }
	internal struct CRelativeFrequencyLinePlotMainProxy { }
	internal struct CScatterPlotCheckCommandEventArgsProxy { }
	internal struct CScatterPlotCheckCommandEventHandler { }
	internal struct CScatterPlotCheckCommandEventHandlerProxy { }
	internal struct CScatterPlotDispProxy { }
	internal struct CScatterPlotMainProxy { }
	internal struct CStatisticsCommonObjectDataProxy { }
	internal struct CStatisticsGlobalSettingsProxy { }
	internal struct CStatisticsMainBaseProxy { }
	internal struct CStatisticsMainProxy { }
	internal struct CStatisticsObjectBaseDataProxy { }
	internal struct CStatsDataProxy { }
	internal struct CStatsFontProxy { }
	internal struct CValueList2ColsProxy { }
	internal struct CValueListProxy { }
	internal struct CVariateDataProxy { }
	internal struct CVariateDatasProxy { }
}

namespace Dorlania.CYTETEC.PrintCreator.Search
{
	internal struct CConvertInformationDataProxy { }
	/// <summary>
	/// CreateImageEventBridge passes its args proxy on as this type, and OnCreateImage casts its
	/// IntPtr argument back to it to call GetImageWidth and the path setters.
	/// </summary>
	internal struct CCreateImageEventArgsProxy { }
	internal struct CCreateImageEventHandler { }
	internal struct CCreateImageEventHandlerProxy { }
	internal struct CCreateTextEventArgsProxy { }
	internal struct CCreateTextEventHandler { }
	internal struct CCreateTextEventHandlerProxy { }
	internal struct CRegisterToUserDatabaseProxy { }
	internal struct CSearchMainProxy { }
}

namespace Dorlania.CYTETEC.PrintCreator.Search.JPrint
{
	/// <summary>
	/// Families makes these through OwnedProxy (8 zeroed bytes with a GCHandle at +4) and keeps
	/// each one inside a shared_ptr stored in a vector; JPrintDataIsCommon reads them back.
	/// </summary>
	internal struct CJPrintDataProxy { }
	internal struct CJPrintDatasProxy { }
}

namespace Dorlania.CYTETEC.PrintCreator.Search.DataReader
{
	internal struct CProblemReaderProxy { }
	internal struct CProblemInfoProxy
	{
		/// <summary>
		/// These nested enums declare no members, so any value they carry comes only from an
		/// integer cast, and their default is 0.
		/// </summary>
		internal enum tagProblemFileType { }
		internal enum tagSimilarProblemSearchStatus { }
	}
}

namespace Dorlania.CYTETEC.PrintCreator.Utility.PrintXML
{
	internal struct CPrintXMLControllerProxy { }
}

namespace Dorlania.CYTETEC.PrintCreator.PrintControls
{
	/// <summary>
	/// Families wraps ImageSelectorMain and TemplateSelectorMain in these to call the selector
	/// dialogs and their queries.
	/// </summary>
	internal struct CImageSelector { }
	internal struct CTemplateSelector { }
}

namespace Dorlania.Common.PDF
{
	/// <summary>
	/// Families gives each bookmark 16 zeroed bytes, sets title and page through the glue, and
	/// reads the title straight from +0 as a CStringT.
	/// </summary>
	internal struct CPdfBookmark { }
	/// <summary>
	/// Families uses a 48-byte zeroed block as a settings object, reads its string settings at
	/// fixed offsets from +8 to +32, and destroys the slots from +0 to +32.
	/// </summary>
	internal struct CPdfSettings
	{
		internal enum PDF_PERMISSION_FLAGS { }
		internal enum PDF_ENCRYPTION_KEY_SIZE { }
	}
}

namespace Dorlania.CYTETEC.PrintCreator.SprUploader
{
	internal struct CServiceStatusCheckerProxy { }
	internal struct CSprFileInfoProxy { }
	internal struct CSprHistoryMainProxy { }
	internal struct CSprUploadMainProxy { }
}

namespace Dorlania.CYTETEC.Common.SprOperator
{
	/// <summary>
	/// SprDialogs wraps an SprFile built from a full path in this type for CheckNewData.
	/// </summary>
	internal struct CSprFileProxy { }
}
