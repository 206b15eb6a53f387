/*
 * Base class for the creation-dialog hosts. It keeps the shared existing data and settings.
 * InitializeWindow copies both into a StatisticsBaseWindow and subscribes handlers that re-raise
 * the window's CalcValue, CalcValue2Cols and LoadExistingData events from this object. Subclasses
 * call InitializeWindow on each new window before showing it, so listeners on this object receive
 * those requests from whichever window is open. ExistingDatas and Settings are read at
 * initialization, so set them before showing a dialog.
 */
using System;

namespace Dorlania.CYTETEC.PrintCreator.Statistics
{
    /// <summary>
    /// 統計オブジェクト作成 基底クラス
    /// </summary>
    public class StatisticsMainBase
    {
        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public StatisticsMainBase()
        {
        }


        /// <summary>
        /// 共有環境依存データ取得／設定
        /// </summary>
        public ExistingDataList ExistingDatas { get; set; }

        /// <summary>
        /// 設定(保存用システムデフォルト 画面ごとの設定)取得／設定
        /// </summary>
        public StatisticsGlobalSettings Settings { get; set; }

        #region 計算イベント

        /// <summary>
        /// 計算要求
        /// </summary>
        public event EventHandler<CalcValueEventArgs> CalcValue;
        /// <summary>
        /// CalcValue呼び出し。別スレッドから呼び出される可能性を考慮する。
        /// </summary>
        void window_CalcValue(object sender, CalcValueEventArgs e)
        {
            // Raised with the window as sender, so subscribers see the window rather than this
            // object. With no subscribers the request is ignored.
            if (CalcValue != null)
            {
                CalcValue(sender, e);
            }
        }
      
        /// <summary>
        /// 計算２列要求
        /// </summary>
        public event EventHandler<CalcValue2ColsEventArgs> CalcValue2Cols;
        /// <summary>
        /// CalcValue2Cols呼び出し。別スレッドから呼び出される可能性を考慮する。
        /// </summary>
        void window_CalcValue2Cols(object sender, CalcValue2ColsEventArgs e)
        {
            if (this.CalcValue2Cols != null)
            {
                this.CalcValue2Cols(sender, e);
            }
        }

        /// <summary>
        /// 共有データ参照要求
        /// </summary>
        public event EventHandler<LoadExistingDataEventArgs> LoadExistingData;
        /// <summary>
        /// LoadExistingData呼び出し。別スレッドから呼び出される可能性を考慮する。
        /// </summary>
        void window_LoadExistingData(object sender, LoadExistingDataEventArgs e)
        {
            if (this.LoadExistingData != null)
            {
                this.LoadExistingData(sender, e);
            }
        }

        #endregion

        /// <summary>
        /// 作成画面の初期化
        /// </summary>
        /// <param name="window">作成画面</param>
        protected void InitializeWindow(StatisticsBaseWindow window)
        {
            // A null window is ignored, and no handlers are attached.
            if (window == null) {
                return;
            }
            //Altキーが押されている時に作成画面が隠れないように設定
            window.ShowInTaskbar = false;
            window.ExistingDatas = this.ExistingDatas;
            window.Settings = this.Settings;

            // Handlers are added to each new window, so each window created by a subclass gets its
            // own set of relays.
            window.CalcValue += new EventHandler<CalcValueEventArgs>(window_CalcValue);
            window.CalcValue2Cols += new EventHandler<CalcValue2ColsEventArgs>(window_CalcValue2Cols);
            window.LoadExistingData += new EventHandler<LoadExistingDataEventArgs>(window_LoadExistingData);

        }
    }
}
