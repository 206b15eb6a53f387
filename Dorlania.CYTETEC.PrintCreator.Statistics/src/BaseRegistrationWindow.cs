/*
 * Forms the common base of the data and frequency registration windows, holding the target
 * objectData, the display mode and an editable copy of the class setting in LoadDispClassValue.
 * Assigning dispData pulls class and display values into LoadDispClassValue by property name
 * through reflection. registDispData pushes them back and attaches dispData to objectData, so
 * dispData must be assigned before registration. Once the window has rendered, InitialDisplayValue
 * runs if an owner is set and dataGridSpace already holds a grid. Column operations go to the grid
 * exposed by registerGrid, and calculation requests go to the owner window.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace Dorlania.CYTETEC.PrintCreator.Statistics
{
    /// <summary>
    /// データ登録画面・度数データ登録画面の共通の基底クラス
    /// </summary>
    public class BaseRegistrationWindow : Window
    {
        #region 入れ子の型
        /// <summary>
        /// 度数分布表の一行(ListView 表示用)
        /// </summary>
        public class FrequencyDataTable
        {
            /// <summary>階級</summary>
            public string Class { get; set; }
            /// <summary>度数</summary>
            public int Frequency { get; set; }
            /// <summary>相対度数</summary>
            public double RelativeFrequency { get; set; }
        }

        /// <summary>
        /// 編集中の階級設定(表示設定の階級の値を写して編集し、登録時に表示設定へ戻す)
        /// </summary>
        public class DispClassValue
        {
            /// <summary>最小値</summary>
            public double ClassMinVal { get; set; }
            /// <summary>最大値</summary>
            public double ClassMaxVal { get; set; }
            /// <summary>階級の幅(間隔)</summary>
            public double ClassRange { get; set; } = 1;
            /// <summary>離散値フラグ</summary>
            public bool FlgDiscrete { get; set; }
            /// <summary>階級の小数位数</summary>
            public int ClassFractionalDigit { get; set; }
            /// <summary>階級値の表示フラグ</summary>
            public bool FlgClassValueDisplay { get; set; }
        }
        #endregion

        #region フィールド・プロパティ
        /// <summary>階級の値の項目名</summary>
        private static readonly string[] classBoundNames = { "ClassMinVal", "ClassMaxVal", "ClassRange", "FlgDiscrete" };
        /// <summary>階級の表示に関する項目名</summary>
        private static readonly string[] classDisplayNames = { "ClassFractionalDigit", "FlgClassValueDisplay" };
        /// <summary>表示設定</summary>
        private object dispDataValue;

        /// <summary>登録先のオブジェクトデータ</summary>
        protected StatisticsObjectBaseData objectData;
        /// <summary>表示種別</summary>
        protected ConstMembers.DisplayMode displayMode;
        /// <summary>作成画面(オーナー)</summary>
        protected StatisticsBaseWindow ownerWindow;
        /// <summary>"階級の幅" または "階級の間隔"(メッセージ用)</summary>
        protected string messageClassRange = "階級の幅";
        /// <summary>引用/比較してデータを再利用する場合 true</summary>
        protected bool IsReuse { get; set; }
        /// <summary>編集中の階級設定</summary>
        protected DispClassValue LoadDispClassValue { get; } = new DispClassValue();

        /// <summary>
        /// 表示設定(objectData の表示設定の複製)。設定すると階級設定を LoadDispClassValue に読み込む
        /// ※ 再利用の場合は引用元の階級の値を残し、表示に関する項目だけを読み込む
        /// </summary>
        protected object dispData
        {
            get { return dispDataValue; }
            set
            {
                // The object is kept as given; registDispData later writes into this same object
                // and attaches it to objectData.
                dispDataValue = value;
                // When reusing, the class bounds already in LoadDispClassValue are kept, and only
                // the display items are copied.
                if (!IsReuse)
                {
                    // copyValues matches by name and type, so a display-settings type lacking a
                    // property leaves that field as it was.
                    copyValues(value, LoadDispClassValue, classBoundNames);
                }
                copyValues(value, LoadDispClassValue, classDisplayNames);
                // 階級設定なしの印(double.MaxValue)は 0,0,1 として編集する(登録時はデータ種別に従う)
                if (LoadDispClassValue.ClassMinVal == double.MaxValue)
                {
                    // A setting saved with the no-class marker in min, max and width is edited as
                    // min 0, max 0 and width 1.
                    LoadDispClassValue.ClassMinVal = 0;
                }
                if (LoadDispClassValue.ClassMaxVal == double.MaxValue)
                {
                    LoadDispClassValue.ClassMaxVal = 0;
                }
                if (LoadDispClassValue.ClassRange == double.MaxValue)
                {
                    LoadDispClassValue.ClassRange = 1;
                }
            }
        }

        /// <summary>登録欄(列の操作に使う)</summary>
        protected virtual UCDataGridRegisterBase registerGrid { get { return null; } }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// 初期化。画面の表示後(登録欄の作成後)に InitialDisplayValue を呼ぶ
        /// </summary>
        public BaseRegistrationWindow()
        {
            // ContentRendered is raised after the window's content is first rendered, so the grid
            // is already in place. InitialDisplayValue runs only with an owner set and at least
            // one child in dataGridSpace; a window without that panel never gets the call from
            // here.
            ContentRendered += (sender, e) =>
            {
                Panel dataGridPlace = FindName("dataGridSpace") as Panel;
                if (ownerWindow != null && dataGridPlace != null && dataGridPlace.Children.Count > 0)
                {
                    InitialDisplayValue();
                }
            };
        }
        #endregion

        #region 仮想メソッド
        /// <summary>
        /// 画面の初期値設定(画面の表示後に呼ばれる)
        /// </summary>
        public virtual void InitialDisplayValue()
        {
        }

        /// <summary>
        /// 集計値セット
        /// </summary>
        protected virtual void setRepresentValue(int columnIndex)
        {
        }

        /// <summary>
        /// 集計値の初期値("-")をセット
        /// </summary>
        protected virtual void setDefultValue()
        {
        }

        /// <summary>
        /// 相対度数の登録(登録時、度数の登録の後に呼ばれる)
        /// ※ 既定は相対度数を直接入力していないことを記録する
        /// </summary>
        /// <param name="registObject">登録先</param>
        /// <param name="workList">登録欄の列ごとの一覧</param>
        protected virtual void registRelativeFrequencyData(StatisticsObjectBaseData registObject, List<List<string>> workList)
        {
            // Only RelativeFrequencyLinePlotObjectData targets are affected; a missing
            // RelativeFrequencyData is created first so that the flag can be set.
            RelativeFrequencyLinePlotObjectData relativeObject = registObject as RelativeFrequencyLinePlotObjectData;
            if (relativeObject != null)
            {
                if (relativeObject.RelativeFrequencyData == null)
                {
                    relativeObject.RelativeFrequencyData = new RelativeFrequencyData();
                }
                relativeObject.RelativeFrequencyData.FlgInputRelativeFrequency = false;
            }
        }
        #endregion

        #region メソッド
        /// <summary>
        /// 計算要求(作成画面の計算要求として発行する。e.Values に結果が入る)
        /// </summary>
        protected void WindowBase_CalcValue(object sender, CalcValueEventArgs e)
        {
            // Without an owner, the request is dropped and nothing is calculated.
            if (ownerWindow != null)
            {
                ownerWindow.WindowBase_CalcValue(sender, e);
            }
        }

        /// <summary>
        /// 計算２列要求(作成画面の計算２列要求として発行する)
        /// </summary>
        protected void WindowBase_CalcValue2Cols(object sender, CalcValue2ColsEventArgs e)
        {
            // Two-column requests are likewise passed on only when an owner is set.
            if (ownerWindow != null)
            {
                ownerWindow.WindowBase_CalcValue2Cols(sender, e);
            }
        }

        /// <summary>
        /// 階級を表示用の文字列にする(連続値は "下限～上限"、離散値は値のみ)
        /// </summary>
        protected List<string> formatClass(List<List<string>> classes, bool discrete)
        {
            // Formatting is done by UCDataGridFrequencyDataRegister.FormatClass; this wrapper lets
            // derived windows call it directly.
            return UCDataGridFrequencyDataRegister.FormatClass(classes, discrete);
        }

        /// <summary>
        /// 階級設定と表示設定を登録先に書き込む
        /// </summary>
        protected void registDispData()
        {
            // Without display settings nothing is written back, not even the class values.
            if (dispData == null)
            {
                return;
            }
            // Class bounds are written back even when reusing, so the bounds taken from the reused
            // source become the registered ones.
            copyValues(LoadDispClassValue, dispData, classBoundNames);
            copyValues(LoadDispClassValue, dispData, classDisplayNames);
            // Histogram data keeps its settings in HistogramDispData. Every other type receives
            // them through a property named DispData, found by reflection; a type without such a
            // property is left as it is.
            if (objectData is HistogramObjectData)
            {
                ((HistogramObjectData)objectData).HistogramDispData = (HistogramDisp)dispData;
            }
            else
            {
                objectData.GetType().GetProperty("DispData")?.SetValue(objectData, dispData);
            }
        }

        /// <summary>
        /// 同じ名前のプロパティの値を写す(表示設定の種類によって無い項目は写さない)
        /// </summary>
        private static void copyValues(object source, object destination, string[] names)
        {
            // A null on either side means there is nothing to copy.
            if (source == null || destination == null)
            {
                return;
            }
            foreach (string name in names)
            {
                var from = source.GetType().GetProperty(name);
                var to = destination.GetType().GetProperty(name);
                // A value is copied only when both types have the property and its type is
                // identical; e.g. a double ClassMinVal is not copied into a string ClassMinVal.
                if (from != null && to != null && to.PropertyType == from.PropertyType)
                {
                    to.SetValue(destination, from.GetValue(source));
                }
            }
        }

        /// <summary>
        /// 登録欄の行数表示
        /// </summary>
        protected void dataGridInput_LineCountUpdateEvent(int lineCount)
        {
            // The count comes from the grid's LineCountUpdateEvent and is shown only when the
            // window has textBlockCurrentRow.
            TextBlock textBlockCurrentRow = FindName("textBlockCurrentRow") as TextBlock;
            if (textBlockCurrentRow != null)
            {
                textBlockCurrentRow.Text = lineCount.ToString();
            }
        }
        #endregion

        #region 列の操作(XAML イベント)
        /// <summary>列を左へ移動</summary>
        protected void buttonColumnLeft_Click(object sender, RoutedEventArgs e)
        {
            // Every column operation does nothing while registerGrid is null; -1 and 1 give the
            // direction of the move.
            registerGrid?.MoveColumn(-1);
        }

        /// <summary>列を右へ移動</summary>
        protected void buttonColumnRight_Click(object sender, RoutedEventArgs e)
        {
            registerGrid?.MoveColumn(1);
        }

        /// <summary>項目名・列名の編集</summary>
        protected void buttonHeadderEdit_Click(object sender, RoutedEventArgs e)
        {
            // Header editing is handled entirely by the grid control.
            registerGrid?.EditHeader();
        }

        /// <summary>最後に列を追加</summary>
        protected void buttonNewColumn_Click(object sender, RoutedEventArgs e)
        {
            // The flag chooses between appending (false) and inserting before the selection
            // (true).
            registerGrid?.AddColumn(false);
        }

        /// <summary>選択列の前に列を挿入</summary>
        protected void buttonInsertColumn_Click(object sender, RoutedEventArgs e)
        {
            registerGrid?.AddColumn(true);
        }

        /// <summary>選択列を削除</summary>
        protected void buttonDeleteColumn_Click(object sender, RoutedEventArgs e)
        {
            // Deleting the selected column is likewise left to the grid control.
            registerGrid?.DeleteColumn();
        }
        #endregion
    }
}
