using System;

namespace Dorlania.CYTETEC.PrintCreator.Statistics
{
    /// <summary>
    /// "データテーブル" 作成画面(登録画面が型で見分けるための仮の宣言。画面の本体は作成画面の作業で置き換える)
    /// </summary>
    public partial class CreateDataTableWindow : StatisticsBaseWindow
    {
        /// <summary>
        /// オブジェクトデータ取得／設定
        /// </summary>
        public DataTableObjectData ObjectData { get; set; }

        /// <summary>
        /// チェックボタン要求
        /// </summary>
        public event EventHandler<CheckCommandEventArgs<DataTableObjectData>> CheckCommand;
    }

    /// <summary>
    /// "ヒストグラム・度数折れ線" 作成画面(登録画面が型で見分けるための仮の宣言。画面の本体は作成画面の作業で置き換える)
    /// </summary>
    public partial class CreateHistogramWindow : StatisticsBaseWindow
    {
        /// <summary>
        /// オブジェクトデータ取得／設定
        /// </summary>
        public HistogramObjectData ObjectData { get; set; }

        /// <summary>
        /// チェックボタン要求
        /// </summary>
        public event EventHandler<CheckCommandEventArgs<HistogramObjectData>> CheckCommand;
    }

    /// <summary>
    /// "箱ひげ図" 作成画面(登録画面が型で見分けるための仮の宣言。画面の本体は作成画面の作業で置き換える)
    /// </summary>
    public partial class CreateBoxPlotWindow : StatisticsBaseWindow
    {
        /// <summary>
        /// オブジェクトデータ取得／設定
        /// </summary>
        public BoxPlotObjectData ObjectData { get; set; }

        /// <summary>
        /// チェックボタン要求
        /// </summary>
        public event EventHandler<CheckCommandEventArgs<BoxPlotObjectData>> CheckCommand;
    }

    /// <summary>
    /// "度数分布表" 作成画面(登録画面が型で見分けるための仮の宣言。画面の本体は作成画面の作業で置き換える)
    /// </summary>
    public partial class CreateFrequencyTableWindow : StatisticsBaseWindow
    {
        /// <summary>
        /// オブジェクトデータ取得／設定
        /// </summary>
        public FrequencyTableObjectData ObjectData { get; set; }

        /// <summary>
        /// チェックボタン要求
        /// </summary>
        public event EventHandler<CheckCommandEventArgs<FrequencyTableObjectData>> CheckCommand;
    }

    /// <summary>
    /// "散布図" 作成画面(登録画面が型で見分けるための仮の宣言。画面の本体は作成画面の作業で置き換える)
    /// </summary>
    public partial class CreateScatterPlotWindow : StatisticsBaseWindow
    {
        /// <summary>
        /// オブジェクトデータ取得／設定
        /// </summary>
        public ScatterPlotObjectData ObjectData { get; set; }

        /// <summary>
        /// チェックボタン要求
        /// </summary>
        public event EventHandler<CheckCommandEventArgs<ScatterPlotObjectData>> CheckCommand;
    }

    /// <summary>
    /// "相対度数折れ線" 作成画面(登録画面が型で見分けるための仮の宣言。画面の本体は作成画面の作業で置き換える)
    /// </summary>
    public partial class CreateRelativeFrequencyLinePlotWindow : StatisticsBaseWindow
    {
        /// <summary>
        /// オブジェクトデータ取得／設定
        /// </summary>
        public RelativeFrequencyLinePlotObjectData ObjectData { get; set; }

        /// <summary>
        /// チェックボタン要求
        /// </summary>
        public event EventHandler<CheckCommandEventArgs<RelativeFrequencyLinePlotObjectData>> CheckCommand;
    }
}
