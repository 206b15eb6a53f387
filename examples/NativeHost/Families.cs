// Part of the stand-in for the native host: the glue's families that the other sections do not reach (program settings, search window, selectors and JPrint, SPR dialogs, statistics objects, PDF).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using Dorlania.CYTETEC.Common.Proxy;
using Dorlania.CYTETEC.Common.SprOperator;
using Dorlania.CYTETEC.PrintCreator.PrintControls;
using Dorlania.CYTETEC.PrintCreator.Search;
using Dorlania.CYTETEC.PrintCreator.Search.JPrint;
using Dorlania.CYTETEC.PrintCreator.SprUploader;
using Dorlania.CYTETEC.PrintCreator.Statistics;
using Dorlania.Common.PDF;
using G = global::Module1;
using SearchGlobal = Dorlania.CYTETEC.PrintCreator.Search.GlobalMethod;

namespace NativeHost
{
	internal static unsafe partial class Program
	{
		#region 6. プログラムの設定

		/// <summary>
		/// 起動時の設定: Flash の確認、検索の初期化とフラグ、設定の書き込みと読み戻し、インストールの確認
		/// </summary>
		private static void ProgramSettings(string name)
		{
			// The required version feeds the installed-version check; Result below expects 10 and
			// 0 respectively.
			double required = G.GetRequiredFlashVersion();
			int flash = G.CheckAxFlashVersion(required);
			// The order matters: Result splits this array with Take(3) and Skip(3), expecting the
			// three initialisation calls to return 1 and the five package and mode queries to
			// return 0.
			int[] search = { G.InitSearchTargetData(), G.ResetSearchTargetData(), G.InitSearchXmlTable(), G.ExistsAvailablePackage(), G.GetExecutingModeFromNetwork(), G.IsOnlyJMath(), G.IsInstPackageUpdated(), G.ExistsNeedCreateCacheFile() };
			// All three flags are set to 1 here and read back through their getters into flags,
			// showing that each round-trips through the glue.
			G.SetBookImageVisible(1);
			G.SetWithoutFlashPlayer(1);
			G.SetCheckRireki(1);
			// The history path is the input name with its extension replaced, so data.csv becomes
			// data.rireki; the check compares it with the value Search.GlobalMethod exposes after
			// the set.
			string rireki = Path.ChangeExtension(name, ".rireki");
			G.SetCYTETECRirekiPath(Native.CStr(rireki));
			int[] flags = { G.GetBookImageVisible(), G.GetWithoutFlashPlayer(), G.GetCheckRireki() };
			// 代役: Flash は入っておらず、検索の初期化は空の対象で成功し、パッケージは無い
			Result("program settings: RequiredFlashVersion=" + required.ToString(Inv) + " CheckAxFlashVersion=" + flash + " InitSearchTargetData,ResetSearchTargetData,InitSearchXmlTable=" + Join(search.Take(3))
				+ " ExistsAvailablePackage,GetExecutingModeFromNetwork,IsOnlyJMath,IsInstPackageUpdated,ExistsNeedCreateCacheFile=" + Join(search.Skip(3)) + " BookImageVisible,WithoutFlashPlayer,CheckRireki=" + Join(flags) + " CYTETECRirekiPath=" + SearchGlobal.CYTETECRirekiPath,
				required == 10 && flash == 0 && search.SequenceEqual(new[] { 1, 1, 1, 0, 0, 0, 0, 0 }) && flags.All(f => f == 1) && SearchGlobal.CYTETECRirekiPath == rireki);

			// インストールの確認は拒まれる(代役は常に拒む)。拒まれたまま、ホストは体験版として先へ進む
			int startable = G.InstallInfoStartable();
			// A refused start (0) turns the trial flag on, so IsDemo must come back true for the
			// check to pass.
			G.SetIsDemo(startable == 0 ? 1 : 0);
			Result("program install check: InstallInfoStartable=" + startable + (startable == 0 ? " (refused; the run goes on as a trial)" : "") + " IsDemo=" + Dorlania.CYTETEC.Common.GlobalMethod.IsDemo,
				startable == 0 && Dorlania.CYTETEC.Common.GlobalMethod.IsDemo);
		}

		#endregion

		#region 7. 検索画面とイベント

		/// <summary>
		/// 検索の三つの画面(代役はキャンセルを返す)、旧データの登録、画像・テキスト作成イベントの購読・発生・解除
		/// </summary>
		private static void SearchWindow(string name)
		{
			SearchMain search = new SearchMain();
			CSearchMainProxy* sp = Native.Proxy<CSearchMainProxy>(search);
			// All three dialogs are expected to return 2, which the message labels as cancelled.
			uint[] dialogs = { G.Initialize(sp, 1, null), G.ShowUDBManagerToolDialog(sp, 1, null), G.ShowSimilarProblemSearchDialog(sp, 1, null) };
			G.RegisterOldData(Native.Proxy<CRegisterToUserDatabaseProxy>(new RegisterToUserDatabase()));
			Result("search dialogs: Initialize,ShowUDBManagerToolDialog,ShowSimilarProblemSearchDialog=" + Join(dialogs) + " (2: cancelled) RegisterOldData returned", dialogs.All(d => d == 2));

			// ネイティブのハンドララッパーとブリッジを作り、ハンドラのプロキシをグルーで SearchMain のイベントに付ける
			CCreateImageEventHandlerBase* imageWrapper = Native.HandlerWrapper<CCreateImageEventHandlerBase, std.CreateImageHandlerFunction>(OnCreateImage, &G.SetHandler);
			CCreateTextEventHandlerBase* textWrapper = Native.HandlerWrapper<CCreateTextEventHandlerBase, std.CreateTextHandlerFunction>(OnCreateText, &G.CreateTextEventHandlerBaseSetHandler);
			CreateImageEventBridge imageBridge = new CreateImageEventBridge(imageWrapper);
			CreateTextEventBridge textBridge = new CreateTextEventBridge(textWrapper);
			CCreateImageEventHandlerProxy* ih = Native.Proxy<CCreateImageEventHandlerProxy>(new EventHandler<CreateImageEventArgs>(imageBridge.Handler));
			CCreateTextEventHandlerProxy* th = Native.Proxy<CCreateTextEventHandlerProxy>(new EventHandler<CreateTextEventArgs>(textBridge.Handler));
			// These glue calls add the proxied delegates to SearchMain's CreateImage and
			// CreateText events; Subscribers then expects 2 handlers in total.
			G.CreateImage(sp, ih);
			G.CreateText(sp, th);

			// 検索画面と同じく引数を埋めてイベントを起こす(代役の画面は起こさないので、その役をここでする)
			CreateImageEventArgs image = new CreateImageEventArgs { QuestionDataPath = name, ImageWidth = 640, QuestionVisible = true };
			// Setting the flag through the glue is what makes OnCreateImage write an explanation
			// path; the check reads the flag back from the managed object.
			G.SetExplanationVisible(Native.Proxy<CCreateImageEventArgsProxy>(image), true);
			CreateTextEventArgs text = new CreateTextEventArgs { QuestionDataPath = name };
			int subscribed = Subscribers(search, "CreateImage") + Subscribers(search, "CreateText");
			// Raising goes through bridge.Handler, fresh proxies, the Module1 invoke function and
			// the native wrapper to OnCreateImage or OnCreateText; the check below relies on the
			// args being filled once Raise returns.
			Raise(search, "CreateImage", image);
			Raise(search, "CreateText", text);

			// Teardown runs in reverse order: unsubscribe, detach the bridges so a late Handler
			// call returns at once, then destroy the native wrappers; the count after removal must
			// be 0.
			G.CreateImage_Remove(sp, ih);
			G.CreateText_Remove(sp, th);
			int left = Subscribers(search, "CreateImage") + Subscribers(search, "CreateText");
			imageBridge.Detach();
			textBridge.Detach();
			Native.DestroyWrapper(imageWrapper);
			Native.DestroyWrapper(textWrapper);
			// Expected names: for data.csv at width 640 the stem is data_640, giving
			// data_640_q.png and data_640_e.png.
			string stem = Path.GetFileNameWithoutExtension(name) + "_640";
			Result("search events: handlers " + subscribed + " -> " + left + " ExplanationVisible=" + image.ExplanationVisible + " QuestionImagePath=" + image.QuestionImagePath + " ExplanationImagePath=" + image.ExplanationImagePath
				+ " QuestionText=" + text.QuestionText + " ExplanationText=" + text.ExplanationText,
				subscribed == 2 && left == 0 && image.QuestionImagePath == stem + "_q.png" && image.ExplanationImagePath == stem + "_e.png" && text.QuestionText == "question of " + name && text.ExplanationText == "explanation of " + name);
		}

		/// <summary>
		/// ネイティブの CreateImage ハンドラ: 幅と解説の表示を読み、作った(ことにする)画像のパスを返す
		/// </summary>
		private static void OnCreateImage(IntPtr sender, IntPtr args)
		{
			CCreateImageEventArgsProxy* ip = (CCreateImageEventArgsProxy*)args;
			// The data path comes from the managed args behind the proxy and the width from the
			// glue getter; the resulting stem must match the one SearchWindow rebuilds for its
			// check.
			string stem = Path.GetFileNameWithoutExtension(((CreateImageEventArgs)Native.Target(args)).QuestionDataPath) + "_" + G.GetImageWidth(ip);
			G.SetQuestionImagePath(ip, Native.CStr(stem + "_q.png"));
			// Without the visible flag the explanation path stays unset and the check in
			// SearchWindow would not pass.
			if (G.GetExplanationVisible(ip)) G.SetExplanationImagePath(ip, Native.CStr(stem + "_e.png"));
		}

		/// <summary>
		/// ネイティブの CreateText ハンドラ: 問題と解説のテキストを返す
		/// </summary>
		private static void OnCreateText(IntPtr sender, IntPtr args)
		{
			CCreateTextEventArgsProxy* tp = (CCreateTextEventArgsProxy*)args;
			string data = ((CreateTextEventArgs)Native.Target(args)).QuestionDataPath;
			// Both texts are built from the data path alone, so SearchWindow can recompute them
			// exactly.
			G.CreateTextEventArgsSetQuestionText(tp, Native.CStr("question of " + data));
			G.CreateTextEventArgsSetExplanationText(tp, Native.CStr("explanation of " + data));
		}

		/// <summary>
		/// SearchMain のイベントの購読者の数(イベントの裏のフィールドを読む)
		/// </summary>
		private static int Subscribers(SearchMain search, string eventName)
		{
			// This relies on the event being field-like, so that a private instance field with the
			// event's name holds the delegate; a null field means no subscribers.
			Delegate handlers = (Delegate)typeof(SearchMain).GetField(eventName, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(search);
			return handlers == null ? 0 : handlers.GetInvocationList().Length;
		}

		/// <summary>
		/// 検索画面がするようにイベントを起こす(送り手は SearchMain)
		/// </summary>
		private static void Raise<TArgs>(SearchMain search, string eventName, TArgs e) where TArgs : EventArgs
		{
			EventHandler<TArgs> handlers = (EventHandler<TArgs>)typeof(SearchMain).GetField(eventName, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(search);
			// With no subscribers nothing is raised.
			if (handlers != null) handlers(search, e);
		}

		#endregion

		#region 8. 画像・テンプレートの選択画面と JPrint

		/// <summary>
		/// 選択画面(代役はキャンセル、取り込み無し、既定タイル無し)と、列ごとの JPrint データの一覧(先頭が共通の項目)
		/// </summary>
		private static void Selectors(List<List<string>> columns)
		{
			CImageSelector* ip = Native.Proxy<CImageSelector>(new ImageSelectorMain());
			CTemplateSelector* tp = Native.Proxy<CTemplateSelector>(new TemplateSelectorMain());
			// Both selector dialogs are expected to return 2 (cancelled), and the capture and
			// prior-default-tile queries to return 0.
			uint image = G.ImageSelectorShowDialog(ip, null), template = G.TemplateSelectorShowDialog(tp, null);
			int capture = G.ImageSelectorCanCapture(ip), prior = G.TemplateSelectorPriorDefaultTile(tp);
			Result("selectors: ImageSelectorShowDialog=" + image + " ImageSelectorCanCapture=" + capture + " TemplateSelector ShowDialog=" + template + " PriorDefaultTile=" + prior + " (2: cancelled)",
				image == 2 && template == 2 && capture == 0 && prior == 0);

			// vector<shared_ptr<CJPrintDataProxy>>: プロキシを shared_ptr に入れ、グルーの emplace_back で足す
			bool[] made = columns.Select((c, i) => i == 0).ToArray();
			// Twelve zeroed bytes make an empty vector, with first and last both 0, so Targets
			// finds nothing until emplace_back adds elements.
			byte* vector = NewBlock(12);
			List<IntPtr> own = new List<IntPtr>();
			foreach (bool common in made)
			{
				// Each item is a shared_ptr that the host keeps in own, while emplace_back gives
				// the vector its own reference, so the proxy survives the vector's destruction
				// until the host lets go too.
				byte* item = SharedPtr(OwnedProxy(new JPrintData { IsCommon = common }));
				G.SharedPtrVectorEmplaceBack((std.JPrintDataPtrVector*)vector, (std.JPrintDataSharedPtr*)item);
				own.Add((IntPtr)item);
			}
			// Each element's target is a proxy read back through the glue, and the flags must
			// equal made in the same order.
			bool[] read = Targets(vector).Select(t => G.JPrintDataIsCommon((CJPrintDataProxy*)t)).ToArray();
			// 一覧を壊し(要素の参照が離れる)、ホストの参照はプロキシのデストラクタと同じく gcroot を離してから放す
			byte* holder = Native.Zeroed(4);
			*(int*)holder = (int)vector;
			// The glue takes a pointer to the vector pointer, so a 4-byte holder carries the
			// vector's address.
			G.DestroySharedPtrVectorPointer((std.JPrintDataPtrVectorPointer*)holder);
			foreach (IntPtr item in own)
			{
				// *(int*)item is the proxy this shared_ptr stores, and +4 is its GCHandle slot;
				// the slot is disposed first, and destroying this last shared_ptr then leaves the
				// proxy to its control block.
				G.DisposePtr((GcRoot*)(*(int*)item + 4));
				G.DestroySharedPtr((std.JPrintDataSharedPtr*)item);
			}
			Result("jprint list: " + read.Length + " item(s) JPrintDataIsCommon=" + Join(read), read.SequenceEqual(made));
		}

		/// <summary>
		/// operator new の代役で確保した 0 のブロック(グルーや shared_ptr が解放するので、まとめて解放する一覧には入れない)
		/// </summary>
		private static byte* NewBlock(int size)
		{
			// Zeroing gives a new vector its empty state and a new proxy its 0 at +0.
			byte* block = (byte*)G.@new((uint)size);
			for (int i = 0; i < size; i++) block[i] = 0;
			return block;
		}

		/// <summary>
		/// shared_ptr が持つプロキシ(+4 に GCHandle)。最後の参照が離れると制御ブロックが解放する
		/// </summary>
		private static byte* OwnedProxy(object target)
		{
			// Only the handle slot at +4 is set and +0 stays 0, the same layout EventBridge.Wrap
			// writes.
			byte* proxy = NewBlock(8);
			*(int*)(proxy + 4) = GCHandle.ToIntPtr(GCHandle.Alloc(target)).ToInt32();
			return proxy;
		}

		/// <summary>
		/// shared_ptr {ptr@0, ctrl@4} と MSVC の _Ref_count の形の制御ブロック {vptr@0, uses@4, weaks@8, ptr@12}
		/// </summary>
		private static byte* SharedPtr(void* target)
		{
			int* ctrl = (int*)NewBlock(16);
			// Both counts start at 1 for the single shared_ptr made here, and ptr@12 is the same
			// target the shared_ptr stores at +0.
			ctrl[1] = ctrl[2] = 1;
			ctrl[3] = (int)target;
			byte* pointer = Native.Zeroed(8);
			*(int*)pointer = (int)target;
			*(int*)(pointer + 4) = (int)ctrl;
			return pointer;
		}

		/// <summary>
		/// vector&lt;shared_ptr&lt;T&gt;&gt; の各要素が指すもの({first@0, last@4}、要素は 8 バイト)
		/// </summary>
		private static List<IntPtr> Targets(byte* vector)
		{
			List<IntPtr> targets = new List<IntPtr>();
			// Elements are 8-byte shared_ptrs, so the walk steps 8 from first to last and reads
			// each stored pointer; first 0x1000 and last 0x1010 give two targets.
			for (int element = *(int*)vector; element != *(int*)(vector + 4); element += 8) targets.Add((IntPtr)(*(int*)element));
			return targets;
		}

		#endregion

		#region 9. SPR の画面

		/// <summary>
		/// 履歴とアップロードの画面(代役はキャンセル)、入力ファイルの新しいデータの確認、一時ファイル名
		/// </summary>
		private static void SprDialogs(string path)
		{
			// Both SPR dialogs are expected to return 2 (cancelled).
			uint history = G.Initialize(Native.Proxy<CSprHistoryMainProxy>(new SprHistoryMain()), null);
			uint upload = G.Initialize(Native.Proxy<CSprUploadMainProxy>(new SprUploadMain()), null);
			// 初めての確認では、ファイルがあれば新しいデータがある
			bool isNew = G.CheckNewData(Native.Proxy<CSprFileProxy>(new SprFile(Path.GetFullPath(path))));
			SprFileInfo info = new SprFileInfo();
			// The expected name drops the directory and swaps the extension, so in/data.csv gives
			// data.tmp.
			string temp = Path.ChangeExtension(Path.GetFileName(path), ".tmp");
			G.TempFileName(Native.Proxy<CSprFileInfoProxy>(info), (ATL.CString*)Native.CStr(temp));
			Result("spr dialogs: history Initialize=" + history + " upload Initialize=" + upload + " (2: cancelled) CheckNewData(" + Path.GetFileName(path) + ")=" + isNew + " TempFileName=" + info.TempFileName,
				history == 2 && upload == 2 && isNew && info.TempFileName == temp);
		}

		#endregion

		#region 10. 統計オブジェクト

		/// <summary>
		/// ShowDialog の前に設定と作成データを渡し、フォントを設定して読み、OK の後と同じく入力から作った作成データを読み戻す
		/// </summary>
		private static void StatsObjects(string name, List<List<string>> columns, ExistingClassData classData, bool frequencyMode)
		{
			// 入力から作る作成データ: 統計データ(列ごとの変量)と度数データ(階級の指定があるとき。度数の入力では列そのもの)
			bool hasClasses = classData.ClassMinVal != double.MaxValue;
			List<decimal[]> classes = hasClasses ? Calculator.CreateClasses(classData.ClassMinVal, classData.ClassMaxVal, classData.ClassRange, classData.Discrete) : null;
			StatsData stats = new StatsData();
			FrequencyData frequencyData = new FrequencyData();
			G.StatsDataSetStatsDataName(Native.Proxy<CStatsDataProxy>(stats), Native.CStr(name));
			G.FrequencyDataSetFrequencyDataName(Native.Proxy<CFrequencyDataProxy>(frequencyData), Native.CStr(name));
			List<int[]> made = new List<int[]>();
			foreach (List<string> column in columns)
			{
				// In frequency mode each column is taken as frequencies directly; otherwise it
				// becomes variates, and its frequencies come from counting them into classes.
				Frequencies frequencies = frequencyMode ? CreateFrequencyEventArgs(column, classData).Param.Frequencies : null;
				if (!frequencyMode)
				{
					VariateDatas variate = CreateCalcValueEventArgs(column, classData).Param.VariateDatas;
					// The first entry of each column serves as the name of that column's data.
					G.VariateDatasSetVariateDatasName(Native.Proxy<CVariateDatasProxy>(variate), Native.CStr(column[0]));
					stats.StatsVariateDatas.Add(variate);
					Represent r = Calculator.Calc(variate.VariateDataList.Select(v => v.Data).ToList(), DialogCommonParam.CalcValueType.CurriculumGuidLines, classes, classData.Discrete);
					// Without classes, or for a column that yields no data (Calc returns null),
					// the column adds no Frequencies, so made and the read-back list stay the same
					// length.
					if (!hasClasses || r == null) continue;
					frequencies = new Frequencies { FrequenciesDatas = r.Frequence.Select(f => new Frequency(f)).ToList() };
				}
				G.FrequenciesSetFrequenciesName(Native.Proxy<CFrequenciesProxy>(frequencies), Native.CStr(column[0]));
				frequencyData.FrequencyDatas.Add(frequencies);
				// made keeps the counts as built here, to compare with what the glue reads back
				// after OK.
				made.Add(frequencies.FrequenciesDatas.Select(f => f.FrequenciesData).ToArray());
			}
			// 度数の入力では、作成データは統計データを持たない
			RelativeFrequencyLinePlotObjectData objectData = new RelativeFrequencyLinePlotObjectData { StatsDatas = frequencyMode ? new List<StatsData>() : new List<StatsData> { stats }, FrequencyData = frequencyData, RelativeFrequencyData = new RelativeFrequencyData(),
				DispData = new RelativeFrequencyLinePlotDisp { ClassMinVal = classData.ClassMinVal, ClassMaxVal = classData.ClassMaxVal, ClassRange = classData.ClassRange, FlgDiscrete = classData.Discrete } };

			// ShowDialog の前: StatisticsMainBase に渡す設定と作成データへ、新規作成フラグとコマンド名を書く
			// (XxxMain は WPF の画面をフィールドに持ち Mono では作れないので、基底に設定を、作成データは ObjectData に渡すものとして持つ)
			StatisticsMainBase main = new StatisticsMainBase { Settings = new StatisticsGlobalSettings() };
			CStatisticsGlobalSettingsProxy* settings = Native.Proxy<CStatisticsGlobalSettingsProxy>(main.Settings);
			// The two-argument IsNew writes the flag and the one-argument form reads it back.
			G.IsNew(settings, true);
			G.CmdName(Native.Proxy<CStatisticsCommonObjectDataProxy>(objectData), (ATL.CString*)Native.CStr("RelativeFrequencyLinePlot"));
			Result("stats before dialog: StatisticsMainBase Settings.IsNew=" + G.IsNew(settings) + " " + objectData.GetType().Name + " CmdName=" + objectData.CmdName, G.IsNew(settings) && objectData.CmdName == "RelativeFrequencyLinePlot");

			// フォント一つとフォントサイズの組一つ
			FontSizePair pair = new FontSizePair();
			CStatsFontProxy* font = Native.Proxy<CStatsFontProxy>(new StatsFont());
			CFontSizePairProxy* pp = Native.Proxy<CFontSizePairProxy>(pair);
			// 10.5 is exact in binary floating point, so comparing the read-back values with == is
			// reliable.
			G.StatsFontSetFontSize(font, 10.5f);
			G.FontSizePairSetDispSize(pp, Native.CStr("10.5"));
			G.FontSizePairSetValue(pp, 10.5f);
			Result("stats fonts: StatsFont FontSize=" + G.StatsFontGetFontSize(font).ToString(Inv) + " FontSizePair DispSize=" + pair.DispSize + " Value=" + G.FontSizePairGetValue(pp).ToString(Inv), G.StatsFontGetFontSize(font) == 10.5f && pair.DispSize == "10.5" && G.FontSizePairGetValue(pp) == 10.5f);

			// OK の後: 描くために作成データを読む(名前は書く関数しか無いので管理側を読み、度数と相対度数の指定はグルーで読む)
			RelativeFrequencyLinePlotObjectData data = objectData;
			// Counts are read through the glue for each Frequency proxy, giving one int array per
			// column in the same order as made.
			List<int[]> read = data.FrequencyData.FrequencyDatas.Select(f => f.FrequenciesDatas.Select(x => G.FrequencyGetFrequenciesData(Native.Proxy<CFrequencyProxy>(x))).ToArray()).ToList();
			// A freshly created RelativeFrequencyData is expected to report false here.
			bool input = G.RelativeFrequencyDataGetFlgInputRelativeFrequency(Native.Proxy<CRelativeFrequencyDataProxy>(data.RelativeFrequencyData));
			// Without classes no frequencies were built, so a fixed note replaces the empty list.
			string frequencyLine = hasClasses ? string.Join(" ", read.Select((f, i) => data.FrequencyData.FrequencyDatas[i].FrequenciesName + "=" + Join(f))) : "(no class settings, no frequencies)";
			string[] variates = data.StatsDatas.SelectMany(d => d.StatsVariateDatas).Select(v => v.VariateDatasName).ToArray();
			Result("stats after OK: StatsData=" + Join(data.StatsDatas.Select(d => d.StatsDataName)) + " VariateDatas=" + Join(variates) + " FrequencyData=" + data.FrequencyData.FrequencyDataName
				+ " Frequencies " + frequencyLine + " RelativeFrequencyData FlgInputRelativeFrequency=" + input,
				data.StatsDatas.All(d => d.StatsDataName == name) && variates.SequenceEqual(frequencyMode ? new string[0] : columns.Select(c => c[0])) && data.FrequencyData.FrequencyDataName == name
				&& read.Count == made.Count && read.Select((f, i) => f.SequenceEqual(made[i])).All(x => x) && !input);
		}

		#endregion

		#region 11. PDF の残りの設定としおりの一覧

		/// <summary>
		/// PDF の残りの文字列設定(パスワードは長さだけ出す)と、列ごとのしおりの一覧(vector&lt;shared_ptr&lt;CPdfBookmark&gt;&gt;)
		/// </summary>
		private static void PdfRest(string name, List<List<string>> columns)
		{
			// A 48-byte zeroed block serves as the settings object, and the six setters write
			// strings at the offsets the reads below use.
			byte* ps = Native.Zeroed(48);
			// The keywords are the column headers joined by commas, so columns A and B give A,B.
			string keywords = string.Join(",", columns.Select(c => c[0])), owner = "owner-" + name, user = "user-" + name;
			string[] set = { name, keywords, "NativeHost", "NativeHost", owner, user };
			G.PdfSettingsSetSubject((CPdfSettings*)ps, Native.CStr(set[0]));
			G.PdfSettingsSetKeywords((CPdfSettings*)ps, Native.CStr(set[1]));
			G.PdfSettingsSetCreator((CPdfSettings*)ps, Native.CStr(set[2]));
			G.PdfSettingsSetProducer((CPdfSettings*)ps, Native.CStr(set[3]));
			G.PdfSettingsSetOwnerPassword((CPdfSettings*)ps, Native.CStr(set[4]));
			G.PdfSettingsSetUserPassword((CPdfSettings*)ps, Native.CStr(set[5]));
			// 件名 +8、キーワード +16、作成者 +20、PDF 作成 +24、オーナーパスワード +28、ユーザーパスワード +32
			string[] got = new[] { 8, 16, 20, 24, 28, 32 }.Select(offset => Native.Str((ATL.CStringT*)(ps + offset))).ToArray();
			// Each 4-byte slot from +0 through +32 goes to CStringDestroy only after all six reads
			// are done.
			for (int offset = 0; offset <= 32; offset += 4) G.CStringDestroy((ATL.CStringT*)(ps + offset));
			// Passwords are printed by length only, but the check compares all six strings with
			// what was set.
			Result("pdf settings rest: Subject=" + got[0] + " Keywords=" + got[1] + " Creator=" + got[2] + " Producer=" + got[3] + " OwnerPassword=(" + got[4].Length + " chars) UserPassword=(" + got[5].Length + " chars)", got.SequenceEqual(set));

			// しおり(16 バイト: 題名 +0、ページ +4、子の一覧の shared_ptr +8)を列ごとに作り、グルーの emplace_back で一覧に足す
			byte* vector = NewBlock(12);
			List<IntPtr> own = new List<IntPtr>();
			for (int i = 0; i < columns.Count; i++)
			{
				// Each bookmark is a 16-byte zeroed block held by its own shared_ptr, and pages
				// are numbered from 1.
				CPdfBookmark* mark = (CPdfBookmark*)NewBlock(16);
				G.BookmarkSetTitle(mark, Native.CStr(columns[i][0]));
				G.BookmarkSetPage(mark, i + 1);
				byte* item = SharedPtr(mark);
				G.BookmarkPtrVectorEmplaceBack((std.BookmarkPtrVector*)vector, (std.BookmarkSharedPtr*)item);
				own.Add((IntPtr)item);
			}
			// The title is read as a CString at +0 of each target and the page through the glue,
			// so columns A and B give A:1, B:2.
			string[] marks = Targets(vector).Select(t => Native.Str((ATL.CStringT*)t) + ":" + G.BookmarkGetPage((CPdfBookmark*)t)).ToArray();
			byte* holder = Native.Zeroed(4);
			*(int*)holder = (int)vector;
			// As with the JPrint list, the vector goes through a 4-byte holder and is destroyed
			// before the host releases its own references.
			G.DestroyBookmarkPtrVectorPointer((std.BookmarkPtrVectorPointer*)holder);
			foreach (IntPtr item in own)
			{
				// 代役の制御ブロックはデストラクタを知らないので、しおりを壊して(解放はしない)から最後の参照を放す
				G.BookmarkDestroy((CPdfBookmark*)(*(int*)item), 0);
				G.DestroySharedPtr((std.BookmarkSharedPtr*)item);
			}
			Result("pdf bookmark list: " + Join(marks), marks.SequenceEqual(columns.Select((c, i) => c[0] + ":" + (i + 1))));
		}

		#endregion
	}
}
