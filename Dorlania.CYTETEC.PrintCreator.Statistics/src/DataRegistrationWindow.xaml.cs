/*
 * A dialog where the user types variable data into a grid and, for charts built from a frequency
 * distribution, sets the classes: minimum A, maximum B, width or interval I, and a discrete flag.
 * On load, the owner window's type picks the display mode. The grid is then built from reused
 * data, from the edited object's stored data, or empty. Statistics for a column are computed by
 * packing the column into a CalcValueEventArgs, passing it to the base WindowBase_CalcValue, and
 * copying the resulting strings into two panels: one computed with the class settings and one from
 * the raw data only. dataType, displayMode and LoadDispClassValue are shared across all of these
 * steps and decide which checks, panels and controls apply. Registering validates the class
 * settings, offers to raise the decimal digits, then validates and stores the data before closing
 * with DialogResult true.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.IO;

namespace Dorlania.CYTETEC.PrintCreator.Statistics
{
	/// <summary>
	/// DataRegistrationWindow.xaml の相互作用ロジック
	/// </summary>
	public partial class DataRegistrationWindow
	{
		#region コンストラクタ&プロパティ
		/// <SUMMARY>
		/// 初期化
		/// </SUMMARY>
		private DataRegistrationWindow()
		{
		}
		/// <summary>
		/// 度数分布表の場合
		/// </summary>
		/// <param name="objectData"></param>
		public DataRegistrationWindow(StatisticsObjectBaseData objectData)
		{
			// InitializeComponent runs first so the named controls exist. CheckDataType then
			// derives dataType from the object being edited, which later decides whether the grid
			// is treated as raw data or frequency data.
			this.InitializeComponent();

			this.objectData = objectData;
			dataType = this.objectData.CheckDataType();

            this.initializeSettings();
		}
		/// <summary>
		/// 引用/比較してデータを再利用する場合
		/// </summary>
		/// <param name="objectData"></param>
		/// <param name="variateDatasList">再利用する数値データ</param>
		public DataRegistrationWindow(StatisticsObjectBaseData objectData, List<SingleVariateDatas> variateDatasList, ExistingData existingData)
		{
			// Used when existing data is reused. Unlike the other constructor, dataType comes from
			// the reused record instead of objectData.
			InitializeComponent();
			initializeSettings();

			this.objectData = objectData;
            this.existingList = variateDatasList;
			this.IsReuse = true;

			try
			{
				// The stored type is cast to the enum. If the cast throws, dataType falls back to
				// None, which matches neither Statsdata nor FreqDataByData in later checks.
				this.dataType = (ConstMembers.DataType)existingData.DataType;
			}
			catch
			{
				this.dataType = ConstMembers.DataType.None;
			}    
			this.existingData = existingData;

			// The saved class settings go into LoadDispClassValue as well as the text boxes,
			// because BaseWindow_Loaded rewrites the text boxes from LoadDispClassValue. Saved
			// values of double.MaxValue act as "no class setting" and are replaced there by 0, 0
			// and 1.
			LoadDispClassValue.ClassMinVal = this.existingData.ExistClassData.ClassMinVal;
			this.textBoxMin.Text = StatisticsCommonMethod.formatFloatString(LoadDispClassValue.ClassMinVal);
			LoadDispClassValue.ClassMaxVal = this.existingData.ExistClassData.ClassMaxVal;
			this.textBoxMax.Text = StatisticsCommonMethod.formatFloatString(LoadDispClassValue.ClassMaxVal);
			LoadDispClassValue.ClassRange = this.existingData.ExistClassData.ClassRange;
			this.textBoxSpace.Text = StatisticsCommonMethod.formatFloatString(LoadDispClassValue.ClassRange);
			LoadDispClassValue.FlgDiscrete = this.existingData.ExistClassData.Discrete;
			this.checkBoxSpace.IsChecked = LoadDispClassValue.FlgDiscrete;
		}
        /// <summary>
        /// 初期化項目 
        /// </summary>
        private void initializeSettings()
        {
            // Resets the header list and the variable label to the default before any grid is
            // built. The Loaded handler sets the label again.
            this.HeaderAllList = new List<string>();
			VariateLabelName = ConstMembers.DefaultLabelName;
        }
		#endregion
		
		#region イベント、メソッド

		/// <summary>
		/// 集計値セット
		/// </summary>
		/// <param name="columnIndex"></param>
		protected override void setRepresentValue(int columnIndex)
		{
			//部番は除く
			if (columnIndex == 0) return;
			//初期値を算定して、画面項目にセット
			CalcValueEventArgs args = this.createCalcValueEventArgs(columnIndex);
			// A null result means the class settings failed validation. The user has already seen
			// a warning, so the panel keeps whatever it showed.
			if (args == null)
			{
				return;
			}
			// The base handler fills args.Values. A null result means nothing could be computed,
			// so every field is reset to "-".
			base.WindowBase_CalcValue(this, args);
			ValueList valueList = args.Values;

			if (valueList == null)
			{
				this.setDefultValue();
				return;
			}
			this.textBlockMagnitude.Text           = valueList.Magnitude;
			this.textBlockRange.Text               = valueList.Range;
			this.textBlockMeanValue.Text           = valueList.MeanValue;
			this.textBlockMedianValue.Text         = valueList.MedianValue;
			this.textBlockModeValue.Text           = valueList.ModeValue;
			this.textBlockMaximumValue.Text        = valueList.MaximumValue;
			this.textBlockMinimumValue.Text        = valueList.MinimumValue;
			this.textBlockQ1.Text                  = valueList.Q1;
			this.textBlockQ2.Text                  = valueList.Q2;
			this.textBlockQ3.Text                  = valueList.Q3;
			this.textBlockInterquartileRange.Text  = valueList.InterquartileRange;
			this.textBlockInterquartileDistance.Text = valueList.InterquartileDistance;
			this.textBlockOutliers.Text            = valueList.Outliers;
			// Variance and standard deviation are written only for raw data (Statsdata). For
			// frequency data those fields keep their previous text.
			if (dataType == ConstMembers.DataType.Statsdata) 
			{
				this.textBlockVariance.Text            = valueList.Variance;
				this.textBlockStandardDevitation.Text  = valueList.StandardDeviation;
			}
			this.textBlockValueColumnName.Text = args.Param.VariateDatas.VariateDatasName;

			// The frequency table is cleared before it is rebuilt. If the class list and the
			// frequency lists differ in length below, the table stays empty instead of showing
			// stale rows.
			this.listViewFrequency.DataContext = "";

			if (dataType == ConstMembers.DataType.FreqDataByData)
			{
				if (valueList.Frequence.Count != 0)
				{
					bool blnFirst = true;
					List<int> intFrequency = valueList.Frequence;
					List<double> dblRelativeFrequency = valueList.RelativeFrequence;

					// Class labels are rebuilt from the current text boxes. They must line up row
					// for row with the computed frequencies, so the checks below require all three
					// lists to have the same count.
					List<string> stlBaseClass = formatClass(ListCreate.CreateClass(this.textBoxMin.Text, this.textBoxMax.Text, this.textBoxSpace.Text, this.checkBoxSpace.IsChecked.Value), this.checkBoxSpace.IsChecked.Value);

					//カウントの取得(時4行12)
					if ((intFrequency != null) && (dblRelativeFrequency != null))
					{
						if ((stlBaseClass.Count == intFrequency.Count) && (stlBaseClass.Count == dblRelativeFrequency.Count))
						{
							if (blnFirst == true)
							{//初回の読み込みの場合
								CollectionViewSource viewSource = new CollectionViewSource();
								ObservableCollection<FrequencyDataTable> fqList = new ObservableCollection<FrequencyDataTable>();

								// Row i pairs class label i with frequency i and relative
								// frequency i, then binds the table through a
								// CollectionViewSource.
								for (int rowIndex = 0; rowIndex < stlBaseClass.Count; rowIndex++)
								{
										var addData = new FrequencyDataTable();
										addData.Class = stlBaseClass[ rowIndex ];
										addData.Frequency = intFrequency[ rowIndex ];
										addData.RelativeFrequency = dblRelativeFrequency[ rowIndex ];
										fqList.Add(addData);
								}

								viewSource.Source = fqList;
								this.listViewFrequency.DataContext = viewSource;
							}
						}
					}
				}
			}			
		}
		/// <summary>
		/// Fills the data-only panel from the raw column values. For frequency data, a class-based
		/// panel that still shows "-" means the class-based calculation produced nothing, so this
		/// panel is reset to match. That relies on setRepresentValue having run first.
		/// </summary>
		protected override void setRepresentValueDataOnly(int columnIndex)
		{
			//部番は除く
			if (columnIndex == 0) return;

			if (this.dataType != ConstMembers.DataType.Statsdata)
			{//度数分布表
				if (this.textBlockMagnitude.Text == "-") 
				{//初期値セット度数分布表の場合
					setDefultValueDataOnly();
					return;
				}
			}
			
			//初期値を算定して、画面項目にセット
			CalcValueEventArgs args = this.createDataOnlyCalcValueEventArgs(columnIndex);
			if (args == null)
			{
				return;
			}
			// The arguments here always carry sentinel class data, so the base calculation works
			// from the raw values alone.
			base.WindowBase_CalcValue(this, args);
			ValueList valueList = args.Values;

			if (valueList == null)
			{
				this.setDefultValueDataOnly();
				return;
			}
			this.textBlockMagnitudeDataOnly.Text = valueList.Magnitude;
			this.textBlockRangeDataOnly.Text = valueList.Range;
			this.textBlockMeanValueDataOnly.Text = valueList.MeanValue;
			this.textBlockMedianValueDataOnly.Text = valueList.MedianValue;
			this.textBlockModeValueDataOnly.Text = valueList.ModeValue;
			this.textBlockMaximumValueDataOnly.Text = valueList.MaximumValue;
			this.textBlockMinimumValueDataOnly.Text = valueList.MinimumValue;
			this.textBlockQ1DataOnly.Text = valueList.Q1;
			this.textBlockQ2DataOnly.Text = valueList.Q2;
			this.textBlockQ3DataOnly.Text = valueList.Q3;
			this.textBlockInterquartileRangeDataOnly.Text = valueList.InterquartileRange;
			this.textBlockInterquartileDistanceDataOnly.Text = valueList.InterquartileDistance;
			this.textBlockOutliersDataOnly.Text = valueList.Outliers;
			// Unlike the class-based panel, this panel writes variance and standard deviation
			// whatever the data type.
			this.textBlockVarianceDataOnly.Text = valueList.Variance;
			this.textBlockStandardDevitationDataOnly.Text = valueList.StandardDeviation;
			this.textBlockValueColumnName.Text = args.Param.VariateDatas.VariateDatasName;
		}

        /// <summary>
        /// 初期値をセット
        /// </summary>
		protected override void setDefultValue()
        {
			this.textBlockMagnitude.Text = "-";
			this.textBlockRange.Text = "-";
			this.textBlockMeanValue.Text = "-";
			this.textBlockMedianValue.Text = "-";
			this.textBlockModeValue.Text = "-";
			this.textBlockMaximumValue.Text = "-";
			this.textBlockMinimumValue.Text = "-";
			this.textBlockQ1.Text = "-";
			this.textBlockQ2.Text = "-";
			this.textBlockQ3.Text = "-";
			this.textBlockInterquartileRange.Text = "-";
			this.textBlockInterquartileDistance.Text = "-";
			this.textBlockOutliers.Text = "-";
			// Variance and standard deviation are reset only for raw data, mirroring
			// setRepresentValue.
			if (dataType == ConstMembers.DataType.Statsdata)
			{
				this.textBlockVariance.Text = "-";
				this.textBlockStandardDevitation.Text = "-";
			}
			// Grid column 0 is excluded from the variable names, hence ColumnIndex-1. The current
			// column index must therefore be at least 1 when this runs.
			this.textBlockValueColumnName.Text = this.dataGridInput.VariateDataName[this.dataGridInput.ColumnIndex-1];
        }
		/// <summary>
		/// Resets every data-only field to "-", including variance and standard deviation, and
		/// shows the current column's name.
		/// </summary>
		protected override void setDefultValueDataOnly()
		{
			this.textBlockMagnitudeDataOnly.Text = "-";
			this.textBlockRangeDataOnly.Text  = "-";
			this.textBlockMeanValueDataOnly.Text  = "-";
			this.textBlockMedianValueDataOnly.Text  = "-";
			this.textBlockModeValueDataOnly.Text  = "-";
			this.textBlockMaximumValueDataOnly.Text  = "-";
			this.textBlockMinimumValueDataOnly.Text  = "-";
			this.textBlockQ1DataOnly.Text  = "-";
			this.textBlockQ2DataOnly.Text  = "-";
			this.textBlockQ3DataOnly.Text  = "-";
			this.textBlockInterquartileRangeDataOnly.Text  = "-";
			this.textBlockInterquartileDistanceDataOnly.Text  = "-";
			this.textBlockOutliersDataOnly.Text  = "-";
			this.textBlockVarianceDataOnly.Text  = "-";
			this.textBlockStandardDevitationDataOnly.Text  = "-";
			this.textBlockValueColumnName.Text = this.dataGridInput.VariateDataName[this.dataGridInput.ColumnIndex-1];
		}

        /// <summary>
        /// イベント引数作成
        /// </summary>
        /// <returns></returns>
		private CalcValueEventArgs createCalcValueEventArgs(int columnIndex)
		{
			CalcValueEventArgs args = new CalcValueEventArgs();
			DialogCommonParam param = new DialogCommonParam();
			// Results are cut to two decimals and use the CurriculumGuidLines calculation type, in
			// both this builder and the data-only one.
			param.DecimalDigit = 2;//2:固定(2桁切捨て)
			param.CalcType = DialogCommonParam.CalcValueType.CurriculumGuidLines;//中心値(学習指導要領)

			// Raw data needs no classes, so double.MaxValue in every field marks "no class
			// setting". For frequency data the text boxes are validated first, and a failed check
			// returns null, which callers take as "show nothing".
			if (dataType == ConstMembers.DataType.Statsdata)
				 param.ClassData = new ExistingClassData() { ClassMinVal = double.MaxValue, ClassMaxVal = double.MaxValue, ClassRange = double.MaxValue, Discrete = false };
			else
			{
				if (!checkClassSetting())
				{
					return null;
				}
				if (!checkClassList())
				{
					return null;
				}
				// The double.Parse calls here cannot fail on format, because checkClassSetting has
				// already confirmed each text box parses.
				param.ClassData = new ExistingClassData() { ClassMinVal = double.Parse(this.textBoxMin.Text), ClassMaxVal = double.Parse(this.textBoxMax.Text), ClassRange = double.Parse(this.textBoxSpace.Text), Discrete = this.checkBoxSpace.IsChecked.Value };
			}

			double num;
            VariateDatas variateDatas = new VariateDatas();
            variateDatas.VariateDatasName = this.dataGridInput.VariateDataName[columnIndex-1];
            variateDatas.VariateDatasUnit = this.dataGridInput.VariateDataUnit[columnIndex-1];

            // Row 0 holds the column header and is skipped. Only cells that parse as numbers are
            // added, so blank or text cells are dropped. For example, the column ["Score", "12",
            // "", "7.5"] yields 12 and 7.5.
            for (int rowIndex = 1; rowIndex < valueList[columnIndex].Count; rowIndex++)
            {
                VariateData variateData = new VariateData();
                //数値項目で項目名を除く
                if (double.TryParse(valueList[columnIndex][rowIndex], out num))
                {
                    variateData.Data = double.Parse(valueList[columnIndex][rowIndex]);
                    variateDatas.VariateDataList.Add(variateData);
                }
            }
			param.VariateDatas = variateDatas;

			// No precomputed classes or frequencies are passed, so the calculation works from the
			// raw values and ClassData.
			param.ClassDatas = null;
			param.Frequencies = null;
			args.Param = param;
			return args;
		}
		/// <summary>
		/// Same as createCalcValueEventArgs, except the class data is always the MaxValue sentinel
		/// and nothing is validated, so it never returns null.
		/// </summary>
		private CalcValueEventArgs createDataOnlyCalcValueEventArgs(int columnIndex)
		{
			CalcValueEventArgs args = new CalcValueEventArgs();
			DialogCommonParam param = new DialogCommonParam();
			param.DecimalDigit = 2;//2:固定(2桁切捨て)
			param.CalcType = DialogCommonParam.CalcValueType.CurriculumGuidLines;//中心値(学習指導要領)
			param.ClassData = new ExistingClassData() { ClassMinVal = double.MaxValue, ClassMaxVal = double.MaxValue, ClassRange = double.MaxValue, Discrete = false };

			double num;
            VariateDatas variateDatas = new VariateDatas();
            variateDatas.VariateDatasName = this.dataGridInput.VariateDataName[columnIndex-1];
            variateDatas.VariateDatasUnit = this.dataGridInput.VariateDataUnit[columnIndex - 1];

            for (int rowIndex = 1; rowIndex < valueList[columnIndex].Count; rowIndex++)
            {
                VariateData variateData = new VariateData();
                //数値項目で項目名を除く
                if (double.TryParse(valueList[columnIndex][rowIndex], out num))
                {
                    variateData.Data = double.Parse(valueList[columnIndex][rowIndex]);
                    variateDatas.VariateDataList.Add(variateData);
                }
            }
			param.VariateDatas = variateDatas;
			param.ClassDatas = null;
			param.Frequencies = null;
			args.Param = param;
			return args;
		}

		/// <summary>
		/// 階級設定の入力チェック
		/// </summary>
		private bool checkClassSetting()
		{
			// Each check stops at the first problem with one warning. The parse checks come before
			// the comparison so the double.Parse calls further down cannot throw on format. Any
			// exception still shows its message and returns false.
			try
			{
				double dblValue;
				//A:入力チェック
				if ((string.IsNullOrWhiteSpace(this.textBoxMin.Text)) || (!(double.TryParse(this.textBoxMin.Text, out dblValue))))
				{
					MessageBoxEx.Show("階級設定の「A」が正しく入力されていません。",
									MessageBoxButton.OK, MessageBoxImage.Warning, MessageBoxResult.OK);
					return false;
				}
				//B:入力チェック
				if ((string.IsNullOrWhiteSpace(this.textBoxMax.Text)) || (!(double.TryParse(this.textBoxMax.Text, out dblValue))))
				{
					MessageBoxEx.Show("階級設定の「B」が正しく入力されていません。", MessageBoxButton.OK, MessageBoxImage.Warning, MessageBoxResult.OK);
					return false;
				}
				//I:入力チェック
				if ((string.IsNullOrWhiteSpace(this.textBoxSpace.Text)) || (!(double.TryParse(this.textBoxSpace.Text, out dblValue))))
				{
					MessageBoxEx.Show(this.messageClassRange + "が正しく入力されていません。", MessageBoxButton.OK, MessageBoxImage.Warning, MessageBoxResult.OK);
					return false;
				}
				//A<Bチェック、Iが0以下のとき
				if ((double.Parse(this.textBoxMin.Text) > double.Parse(this.textBoxMax.Text)) || (double.Parse(this.textBoxSpace.Text) <= 0))
				{
					MessageBoxEx.Show("階級の設定が不正です。" + "\n修正してください。", MessageBoxButton.OK, MessageBoxImage.Warning, MessageBoxResult.OK);
					return false;
				}
				//A 桁数チェック
				if (!StatisticsCommonMethod.CheckDataDegit(this.textBoxMin.Text, ConstMembers.DataMaxValue.IntegerPlaces, ConstMembers.DataMaxValue.DecimalPlaces))
				{
					MessageBoxEx.Show("階級設定の「A」の入力桁数が大きすぎます。" + "\n整数部は8桁,小数部は5桁までに修正してください。", MessageBoxButton.OK, MessageBoxImage.Warning, MessageBoxResult.OK);
					return false;
				}
				//B 桁数チェック
				if (!StatisticsCommonMethod.CheckDataDegit(this.textBoxMax.Text, ConstMembers.DataMaxValue.IntegerPlaces, ConstMembers.DataMaxValue.DecimalPlaces))
				{
					MessageBoxEx.Show("階級設定の「B」の入力桁数が大きすぎます。" + "\n整数部は8桁,小数部は5桁までに修正してください。", MessageBoxButton.OK, MessageBoxImage.Warning, MessageBoxResult.OK);
					return false;
				}
				//I 桁数チェック
				if (!StatisticsCommonMethod.CheckDataDegit(this.textBoxSpace.Text, ConstMembers.DataMaxValue.IntegerPlaces, ConstMembers.DataMaxValue.DecimalPlaces))
				{
					MessageBoxEx.Show(this.messageClassRange + "の入力桁数が大きすぎます。" + "\n整数部は8桁,小数部は5桁までに修正してください。", MessageBoxButton.OK, MessageBoxImage.Warning, MessageBoxResult.OK);
					return false;
				}
				return true;
			}
			catch (Exception e)
			{
				MessageBoxEx.Show(e.Message, MessageBoxButton.OK, MessageBoxImage.Warning, MessageBoxResult.OK);
				return false;
			}
		}
		/// <summary>
		///入力チェック 
		/// </summary>
		/// <returns>true:OK, false:NG</returns>
		private bool checkClass()
		{
            // For a box plot of raw data no classes are needed, so min and max get the MaxValue
            // sentinel and validation is skipped. ClassRange is left untouched in this branch.
            if (this.displayMode == ConstMembers.DisplayMode.BoxPlot && this.dataType == ConstMembers.DataType.Statsdata)
            {
                LoadDispClassValue.ClassMinVal = double.MaxValue;
                LoadDispClassValue.ClassMaxVal = double.MaxValue;
                LoadDispClassValue.FlgDiscrete = false;

                return true;
            }
            else
            {
                if (!checkClassSetting())
                {
                    return false;
                }
                if (!checkClassList())
                {
                    return false;
                }
                // Only validated text reaches here. The parsed values are stored in
                // LoadDispClassValue, which the rest of the window and the saved display data
                // read.
                LoadDispClassValue.ClassMinVal = double.Parse(this.textBoxMin.Text);
                LoadDispClassValue.ClassMaxVal = double.Parse(this.textBoxMax.Text);
                LoadDispClassValue.ClassRange = double.Parse(this.textBoxSpace.Text);
                LoadDispClassValue.FlgDiscrete = this.checkBoxSpace.IsChecked.Value;
                return true;
            }
		}
		/// <summary>
		///作成される階級の行数チェック 
		/// </summary>
		/// <returns>true:OK, false:NG</returns>
		private bool checkClassList()
		{
			List<List<string>> stlBaseClass = ListCreate.CreateClass(this.textBoxMin.Text, this.textBoxMax.Text, this.textBoxSpace.Text, this.checkBoxSpace.IsChecked.Value);
			if (stlBaseClass.Count > ConstMembers.rowMaxFrequency)
			{
				MessageBoxEx.Show("作成される階級の行数が制限（30行）を超えています。\n階級の設定を変更してください。",
								MessageBoxButton.OK, MessageBoxImage.Warning, MessageBoxResult.OK);
				return false;
			}
			return true;
		}
		/// <summary>
		///設定するチェックボックスや、テキストボックス
		/// </summary>
		private void setDisplayItemBoxPlot()
		{
			// Raw data disables every class input and empties the frequency table. Frequency data
			// enables them again. The class checkbox is set to match dataType in both branches.
			if (this.dataType == ConstMembers.DataType.Statsdata)
			{//明細データ
				changeClassSettingImage();

				this.textBoxMin.IsEnabled = false;
				this.textBoxMax.IsEnabled = false;
				this.checkBoxSpace.IsEnabled = false;
				this.textBoxSpace.IsEnabled = false;
				this.listViewFrequency.IsEnabled = false;
				this.listViewFrequency.DataContext = "";

				this.checkBoxClassSetting.IsChecked = false;
			}
			else
			{//度数分布表
				changeClassSettingImage();

				this.textBoxMin.IsEnabled = true;
				this.textBoxMax.IsEnabled = true;
				this.checkBoxSpace.IsEnabled = true;
				this.textBoxSpace.IsEnabled = true;
				this.listViewFrequency.IsEnabled = true;
				this.listViewFrequency.DataContext = "";

				this.checkBoxClassSetting.IsChecked = true;
			}
		}
		/// <summary>
		/// 画面項目の表示調整
		/// </summary>
		private void setDisplayValueItem()
		{
            //初期化のため表示
            this.textBlockLabelVariance.Visibility = Visibility.Visible;
            this.textBlockLabelColonVariance.Visibility = Visibility.Visible;
            this.textBlockVariance.Visibility = Visibility.Visible;
            this.textBlockVariance.Text = "-";
            this.textBlockLabelStandardDevitation.Visibility = Visibility.Visible;
            this.textBlockLabelColonStandardDevitation.Visibility = Visibility.Visible;
            this.textBlockStandardDevitation.Visibility = Visibility.Visible;
            this.textBlockStandardDevitation.Text = "-";
            this.textBlockMagnitude.Visibility = Visibility.Visible;
            this.textBlockMeanValue.Visibility = Visibility.Visible;
            this.textBlockMedianValue.Visibility = Visibility.Visible;
            this.textBlockModeValue.Visibility = Visibility.Visible;
            this.textBlockMaximumValue.Visibility = Visibility.Visible;
            this.textBlockMinimumValue.Visibility = Visibility.Visible;
            this.textBlockQ1.Visibility = Visibility.Visible;
            this.textBlockQ2.Visibility = Visibility.Visible;
            this.textBlockQ3.Visibility = Visibility.Visible;
            this.textBlockInterquartileRange.Visibility = Visibility.Visible;
            this.textBlockInterquartileDistance.Visibility = Visibility.Visible;
            this.textBlockRange.Visibility = Visibility.Visible;
            this.textBlockOutliers.Visibility = Visibility.Visible;
            this.textBlockVariance.Visibility = Visibility.Visible;
            this.textBlockStandardDevitation.Visibility = Visibility.Visible;

			// Only a box plot of raw data hides the class-based value fields and the frequency
			// column. The labels beside those values are not changed here.
			if (this.displayMode == ConstMembers.DisplayMode.BoxPlot)
			{
				//明細データ
				if (this.dataType == ConstMembers.DataType.Statsdata)
				{
					this.textBlockLabelVariance.Visibility = Visibility.Visible;
					this.textBlockLabelColonVariance.Visibility = Visibility.Visible;
					this.textBlockVariance.Visibility = Visibility.Visible;
					this.textBlockVariance.Text = "-";
					this.textBlockLabelStandardDevitation.Visibility = Visibility.Visible;
					this.textBlockLabelColonStandardDevitation.Visibility = Visibility.Visible;
					this.textBlockStandardDevitation.Visibility = Visibility.Visible;
					this.textBlockStandardDevitation.Text = "-";
					this.textBlockFreq.Visibility = Visibility.Collapsed;
					this.textBlockMagnitude.Visibility = Visibility.Collapsed;
					this.textBlockMeanValue.Visibility = Visibility.Collapsed;
					this.textBlockMedianValue.Visibility = Visibility.Collapsed;
					this.textBlockModeValue.Visibility = Visibility.Collapsed;
					this.textBlockMaximumValue.Visibility = Visibility.Collapsed;
					this.textBlockMinimumValue.Visibility = Visibility.Collapsed;
					this.textBlockQ1.Visibility = Visibility.Collapsed;
					this.textBlockQ2.Visibility = Visibility.Collapsed;
					this.textBlockQ3.Visibility = Visibility.Collapsed;
					this.textBlockInterquartileRange.Visibility = Visibility.Collapsed;
					this.textBlockInterquartileDistance.Visibility = Visibility.Collapsed;
					this.textBlockRange.Visibility = Visibility.Collapsed;
					this.textBlockOutliers.Visibility = Visibility.Collapsed;
					this.textBlockVariance.Visibility = Visibility.Collapsed;
					this.textBlockStandardDevitation.Visibility = Visibility.Collapsed;
					
				}
					//度数分布表
				else
				{
					this.textBlockFreq.Visibility = Visibility.Visible;
				}
			}
		}
		/// <summary>
		/// 階級設定画像を変更する
		/// </summary>
		private void changeClassSettingImage()
		{
			// Shows the discrete or continuous class diagram to match checkBoxSpace. The image is
			// dimmed to half opacity when the class setting checkbox is not checked.
			if (this.checkBoxSpace.IsChecked.Value)
			{
				this.imageClassDisc.Visibility = Visibility.Visible;
				this.imageClassConti.Visibility = Visibility.Collapsed;

				if (this.checkBoxClassSetting.IsChecked == true)
				{
					this.imageClassDisc.Opacity =1;
				}
				else
				{
					this.imageClassDisc.Opacity = 0.5;
				}
			}
			else
			{
				this.imageClassDisc.Visibility = Visibility.Collapsed;
				this.imageClassConti.Visibility = Visibility.Visible;

				if (this.checkBoxClassSetting.IsChecked == true)
				{
					this.imageClassConti.Opacity = 1;
				}
				else
				{
					this.imageClassConti.Opacity = 0.5;
				}
			}
		}
		/// <summary>
		/// 画面の初期値設定
		/// </summary>
		public override void InitialDisplayValue()
		{
			// Computes the initial statistics after the base setup, using column 1, the first data
			// column.
			base.InitialDisplayValue();
            
			//表示設定の読込中は行わない
            if(this.fileLoad == true)
            {
                return;
            }
            
            //再利用の場合
            if (this.IsReuse && existingList != null)
            {
				// Saved class settings count as present when min or max is not the MaxValue
				// sentinel, or when the discrete flag is set.
				if (existingData.ExistClassData.ClassMinVal != double.MaxValue || existingData.ExistClassData.ClassMaxVal != double.MaxValue || existingData.ExistClassData.Discrete == true)
				{
					// In a box plot, class-based values are computed only for frequency data,
					// while data-only values are computed either way. Other modes compute both,
					// class-based first so the data-only pass can see its result.
					if (this.displayMode == ConstMembers.DisplayMode.BoxPlot)
					{
						if (this.dataType == ConstMembers.DataType.FreqDataByData)
						{
							setRepresentValue(1);
						}
						setRepresentValueDataOnly(1);
					}
					else
					{
						setRepresentValue(1);
						setRepresentValueDataOnly(1);
					}
				}
				else
				{
					// Without saved class settings, values are computed only for a box plot of raw
					// data, and then only the data-only values.
					if (this.displayMode == ConstMembers.DisplayMode.BoxPlot && this.dataType == ConstMembers.DataType.Statsdata)
					{
						if (this.dataType == ConstMembers.DataType.FreqDataByData)
						{
							setRepresentValue(1);
						}
						setRepresentValueDataOnly(1);
					}					
				}
            }
            else
            {
				//編集/複数登録の場合
				if (!ownerWindow.Settings.IsNew && this.objectData.StatsDatas != null)
				{
					if (this.displayMode == ConstMembers.DisplayMode.BoxPlot)
					{
						if (this.dataType == ConstMembers.DataType.FreqDataByData)
						{
							setRepresentValue(1);
						}
						setRepresentValueDataOnly(1);
					}
					else
					{
						// Skips the calculation when the window treats the data as frequency data
						// but the object itself holds a different data type.
						if (this.dataType == ConstMembers.DataType.FreqDataByData && this.objectData.CheckDataType() != ConstMembers.DataType.FreqDataByData)
						{
							return;
						}
						setRepresentValue(1);
						setRepresentValueDataOnly(1);
					}
				}
            }
		}
		
		/// <summary>
		/// 登録
		/// </summary>
		private void buttonRegister_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				// The grid's current label, names and units are copied to the window before any
				// check, so the checks and the registration that follow read the latest headers.
				VariateLabelName = dataGridInput.VariateLabelName;
				VariateDataName = dataGridInput.VariateDataName;
				VariateDataUnit = dataGridInput.VariateDataUnit;

				// Each chart mode validates the classes before registering. Any other display mode
				// returns without registering.
				if (displayMode == ConstMembers.DisplayMode.FreqTable)
				{
					//度数分布表
					if (checkClass())
					{
						//小数点表示桁数のチェック
						checkFractionalDigit();
					}
					else
					{
						return;
					}
				}
				else if ((displayMode == ConstMembers.DisplayMode.Histogram) || (displayMode == ConstMembers.DisplayMode.BoxPlot) || (displayMode == ConstMembers.DisplayMode.RelativeFrequency))
				{
					//ヒストグラム、箱ひげ図（度数分布表による算定）、相対度数分布折線図
					if (checkClass())
					{
                        //階級を用いる表示の場合のみ、小数点表示桁数のチェック
                        if (this.dispData is HistogramDisp || this.dispData is RelativeFrequencyLinePlotDisp || ((this.dispData is BoxPlotDisp) && checkBoxClassSetting.IsChecked.Value == true))
                            {
                                checkFractionalDigit();
                            }
					}
					else
					{
						return;
					}
				}
				else
				{
					return;
				}
				
				//入力チェック 
				if (checkInputData(0) && reisterData())
				{
					this.DialogResult = true;
				}
			}
			catch
			{
                // Any exception during registration leaves the dialog open after the error
                // message.
                MessageBoxEx.Show("登録に失敗しました。", MessageBoxButton.OK, MessageBoxImage.Error, MessageBoxResult.OK);
			}
		}
		/// <summary>
		///小数点表示桁数のチェック 
		/// </summary>
		private void checkFractionalDigit()
		{
			int A_digitsCount = 0;
			int I_digitsCount = 0;

			//最小値A、階級幅Iともに整数の場合は0
			string[] A_splitValue = this.textBoxMin.Text.Trim().Split('.');
			string[] I_splitValue = this.textBoxSpace.Text.Trim().Split('.');
			// Split always yields at least one element. More than two parts means more than one
			// '.', and the check then quietly does nothing.
			if (A_splitValue.Count() > 2 || A_splitValue.Count() < 1)
				return;

			if (I_splitValue.Count() > 2 || I_splitValue.Count() < 1)
				return;

            if (A_splitValue.Count() != 2) A_digitsCount = 0;
            else A_digitsCount = A_splitValue[1].Length;
            if (I_splitValue.Count() != 2) I_digitsCount = 0;
			//区切り文字から小数点以下が無い場合を含む。例：193.
            else if (I_splitValue[1] == "") I_digitsCount = 0;
            else I_digitsCount = I_splitValue[1].Length;
            
			string targetText = "";

			if (this.displayMode == ConstMembers.DisplayMode.FreqTable)
			{
				//階級の小数位数
				targetText = "階級の表示桁数";
			}
            else if ((this.displayMode == ConstMembers.DisplayMode.Histogram) || (this.displayMode == ConstMembers.DisplayMode.BoxPlot) || (this.displayMode == ConstMembers.DisplayMode.RelativeFrequency))
			{
                if ((!this.checkBoxSpace.IsChecked.Value && (this.LoadDispClassValue.FlgClassValueDisplay == true)))
                {
                    //0 < ? < 5 に対応
                    if (0 < I_digitsCount && I_digitsCount < 5)
                    {
                        if (int.Parse(this.textBoxSpace.Text.Trim().Substring(this.textBoxSpace.Text.Trim().Length - 1)) % 2 != 0)
                            I_digitsCount++;
                    }
                }
				// targetText names the display setting that the prompt offers to change.
				if ((this.displayMode == ConstMembers.DisplayMode.Histogram) || (this.displayMode == ConstMembers.DisplayMode.RelativeFrequency))
				{
					targetText = "軸(階級方向)の目盛数値の表示桁数";
				}
				else
				{
					targetText = "目盛数値の表示桁数";
				}
			}
			
			//階級の小数位数の差が 0 より大きいなら、小数位数の調整を促メッセージを表示
            if (Math.Max(A_digitsCount, I_digitsCount) > this.LoadDispClassValue.ClassFractionalDigit)
			{
                MessageBoxResult msgResult = MessageBoxEx.Show("\"表示の設定\"にある" + targetText + "を自動調整しますか？\n\n" +
                    "[はい(Y)]：小数第 " + this.LoadDispClassValue.ClassFractionalDigit.ToString() + " 位 から 小数第 " + Math.Max(A_digitsCount, I_digitsCount).ToString() + " 位へ変更します。\n" +
                    "[いいえ(N)]：小数第 " + this.LoadDispClassValue.ClassFractionalDigit.ToString() + " 位のままです(後から\"表示の設定\"で変更できます)。", 
					MessageBoxButton.YesNo, MessageBoxImage.Question, MessageBoxResult.Yes);

				if (msgResult != MessageBoxResult.Yes)
				{
					return;
				}
                this.LoadDispClassValue.ClassFractionalDigit = Math.Max(A_digitsCount, I_digitsCount);
			}
		}
		
		/// <summary>
		/// ヘルプボタン
		/// </summary>
		private void buttonHelp_Click(object sender, RoutedEventArgs e)
		{
			CreateCYTETEC.Help.ShowHelp(ConstMembers.HelpID.DataRegist);
		}
		
		/// <summary>
		/// 階級の幅、間隔チェックボックス変更
		/// </summary>
		private void checkBoxSpace_Checked(object sender, System.Windows.RoutedEventArgs e)
		{
			// The same handler serves both states of the checkbox. It updates the label, the
			// wording used in validation messages, and the diagram.
			if (this.checkBoxSpace.IsChecked == true)
			{
				//「階級の幅」を「階級の間隔」に変更
				this.textBlockSpace.Text = "階級の間隔";
                this.messageClassRange = "階級の間隔";
			}
			else
			{
				//「階級の間隔」を「階級の幅」に変更
				this.textBlockSpace.Text = "階級の幅";
                this.messageClassRange = "階級の幅";
			}
			changeClassSettingImage();
		}

        /// <summary>
        /// 階級データみるチェックボックス変更
        /// </summary>
        private void checkBoxClassSetting_Check(object sender, System.Windows.RoutedEventArgs e)
        {
            // Changes made before the window has loaded are ignored, since dataType and the layout
            // are not yet set up then.
            if (this.IsLoaded == false)
                return;
			
			// Checking the box switches to frequency data and widens the frequency column.
			// Unchecking switches to raw data and collapses the column.
			if (this.checkBoxClassSetting.IsChecked == true)
			{
				this.dataType = ConstMembers.DataType.FreqDataByData;
				this.columnDefinitionFreq.MinWidth = 70;
				this.textBlockFreq.Margin = new Thickness(3, 3, 10, 3);
				this.textBlockModeValue.Margin = new Thickness(3, 3, 10, 3);
			}
			else
			{
				this.dataType = ConstMembers.DataType.Statsdata;
                this.columnDefinitionFreq.MinWidth = 0;
				this.textBlockFreq.Margin = new Thickness(3, 3, 3, 3);
				this.textBlockModeValue.Margin = new Thickness(3, 3, 3, 3);
			}
			// After dataType changes, the enable state, visibility and "-" placeholders are
			// refreshed. setDefultValue comes last so it resets the variance fields according to
			// the new type.
			setDisplayItemBoxPlot();
			setDisplayValueItem();
			setDefultValue();
        }
        		
		/// <summary>
		/// 画面表示時の調整
		/// </summary>
		private void BaseWindow_Loaded(object sender, RoutedEventArgs e)
		{
			
			this.VariateLabelName = ConstMembers.DefaultLabelName;
			// Without a StatisticsBaseWindow owner, the handler stops here, leaving displayMode,
			// the grid and the class boxes unset.
			this.ownerWindow = this.Owner as StatisticsBaseWindow;
			if (this.ownerWindow == null)
			{ 
				return;
			}
			else if (this.ownerWindow is CreateFrequencyTableWindow)
			{
                this.displayMode = ConstMembers.DisplayMode.FreqTable;
                if (this.objectData is FrequencyTableObjectData)
                {
                    // Each owner type sets displayMode and takes a Clone of the matching display
                    // data. The branch only runs when objectData is of the type that the mode
                    // expects.
                    this.dispData = ((FrequencyTableObjectData)objectData).DispData.Clone();
                }
                this.folderPath = GlobalMethod.CYTETECRootPath + ConstMembers.FolderPathJag;
			}
			else if (this.ownerWindow is CreateHistogramWindow)
			{
                this.displayMode = ConstMembers.DisplayMode.Histogram;
                if (this.objectData is HistogramObjectData)
                {
                    this.dispData = ((HistogramObjectData)objectData).HistogramDispData.Clone();
                }
				this.folderPath = GlobalMethod.CYTETECRootPath + ConstMembers.FolderPathJag;
			}
			else if (this.ownerWindow is CreateBoxPlotWindow)
			{
				this.displayMode = ConstMembers.DisplayMode.BoxPlot;
                if (this.objectData is BoxPlotObjectData)
                {
                    this.dispData = ((BoxPlotObjectData)objectData).DispData.Clone();
                }
				this.folderPath = GlobalMethod.CYTETECRootPath + ConstMembers.FolderPathJag;
			}
			else if (this.ownerWindow is CreateRelativeFrequencyLinePlotWindow)
			{
				this.displayMode = ConstMembers.DisplayMode.RelativeFrequency;
				if (this.objectData is RelativeFrequencyLinePlotObjectData)
				{
					this.dispData = ((RelativeFrequencyLinePlotObjectData)this.objectData).DispData.Clone();
                }
				this.folderPath = GlobalMethod.CYTETECRootPath + ConstMembers.FolderPathJag;
				//度数分布表と相対度数分布折線図はチェックボックスに依らず表示するように固定
				this.columnRelativeFrequency.Width = 100;
				(columnRelativeFrequency.Header as GridViewColumnHeader).IsEnabled = true;
			}
			
			//再利用の場合
			if (this.IsReuse && existingList != null)
			{
				//データの取り込み
				List<List<string>> dataItems = loadData(0);
				if(dataItems != null)
				{
					dataGridSpace.Children.Clear();
					createDataGrid(dataItems,this.displayMode);
					dataGridSpace.Children.Add(this.dataGridInput);
					
					//分布表の場合は強制
					if ((this.displayMode != ConstMembers.DisplayMode.BoxPlot) && (this.dataType != ConstMembers.DataType.FreqDataByData))
					{
						this.dataType = ConstMembers.DataType.FreqDataByData;
					}
				}
				else
				{
					MessageBoxEx.Show("データが不正なため、読み込めませんでした。", MessageBoxButton.OK, MessageBoxImage.Error, MessageBoxResult.OK);
					this.Close();
					return;				
				}
			}
			else
			{
				//編集、複数登録の場合
				if (!ownerWindow.Settings.IsNew && this.objectData.StatsDatas != null)
				{
					List<List<string>> dataItems = loadData(0);

					//データの取り込み
					if (dataItems != null)
					{
						dataGridSpace.Children.Clear();
						createDataGrid(dataItems, this.displayMode);
						dataGridSpace.Children.Add(this.dataGridInput);
					}
					else
					{
						MessageBoxEx.Show("データが不正なため、読み込めませんでした。", MessageBoxButton.OK, MessageBoxImage.Error, MessageBoxResult.OK);
						this.Close();
						return;
					}
				}
				else
				{
					dataGridSpace.Children.Clear();
					createDataGrid(this.displayMode);
					this.HeaderAllList = this.dataGridInput.HeaderAllList;
					dataGridSpace.Children.Add(this.dataGridInput);
					this.dataType = ConstMembers.DataType.FreqDataByData;
				}
			}
			
			//画面処理
			if (this.displayMode == ConstMembers.DisplayMode.BoxPlot)
			{				
				//テキストボックスの表示を行う
				this.checkBoxClassSetting.Visibility = Visibility.Visible;
				
				// A new box plot that is not reusing data starts as raw data with the class
				// setting unchecked. Frequency data checks the box instead.
				if (this.ownerWindow.Settings.IsNew && !this.IsReuse)
				{
					//初期値はデータ
					this.dataType = ConstMembers.DataType.Statsdata;
					this.checkBoxClassSetting.IsChecked = false;
				}
				if (this.dataType == ConstMembers.DataType.FreqDataByData)
				{
					this.checkBoxClassSetting.IsChecked = true;
				}
				
				setDisplayItemBoxPlot();
			}
			else
			{
				//テキストボックスの表示を行わない
                this.checkBoxClassSetting.IsChecked = true;
                this.checkBoxClassSetting.Visibility = Visibility.Collapsed;
			}
            
            // Replaces the MaxValue "no class setting" sentinel with editable defaults: A = 0, B =
            // 0 and I = 1.
            if (LoadDispClassValue.ClassMinVal == double.MaxValue)
            {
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

			this.textBoxMin.Text = StatisticsCommonMethod.formatFloatString(LoadDispClassValue.ClassMinVal);
			this.textBoxMax.Text = StatisticsCommonMethod.formatFloatString(LoadDispClassValue.ClassMaxVal);
			this.textBoxSpace.Text = StatisticsCommonMethod.formatFloatString(LoadDispClassValue.ClassRange);
            this.checkBoxSpace.IsChecked = LoadDispClassValue.FlgDiscrete;

			// The validation wording follows the discrete flag that was just loaded.
			if (this.checkBoxSpace.IsChecked.GetValueOrDefault())
			{
                this.messageClassRange = "階級の間隔";
			}
			else
			{
                this.messageClassRange = "階級の幅";
			}

			//画面表示項目の制御
			setDisplayValueItem();


			//ファイル読込ボタン
			if (Directory.Exists(this.folderPath))
			{
				this.buttonFile.Visibility = Visibility.Visible;
			}
			else
			{
				this.buttonFile.Visibility = Visibility.Collapsed;
			}
		}
		
		/// <summary>
		/// SizeChanged カラムサイズ制御
		/// </summary>
		private void mainGrid_SizeChanged(object sender, System.Windows.SizeChangedEventArgs e)
		{
			// Only shrinking is handled. On growth or no change, the star columns scale on their
			// own.
			if (e.NewSize.Width >= e.PreviousSize.Width)
				return;

			// reduceRate is the shrink ratio of the space outside the splitter. For example,
			// widths going from 1000 to 800 with a 10 px splitter give 790 / 990 ≈ 0.798.
			var reduceRate = (e.NewSize.Width - columnSplitter.ActualWidth) / (e.PreviousSize.Width - columnSplitter.ActualWidth);

			// If scaling would push the left column to or below its minimum, it is pinned at the
			// minimum and the right column gets the rest. For example, 200 × 0.798 ≈ 159.6 ≤ 160.
			// Pixel amounts are used as star weights so the split matches the real widths.
			if (columnLeft.ActualWidth * reduceRate <= columnLeft.MinWidth)
			{
				columnLeft.Width = new GridLength(columnLeft.MinWidth, GridUnitType.Star);
				columnRight.Width = new GridLength(e.NewSize.Width - columnLeft.MinWidth - columnSplitter.ActualWidth, GridUnitType.Star);
				return;
			}

			// Same rule for the right column. If neither column reaches its minimum, the widths
			// are left to shrink proportionally.
			if (columnRight.ActualWidth * reduceRate <= columnRight.MinWidth)
			{
				columnLeft.Width = new GridLength(e.NewSize.Width - columnSplitter.ActualWidth - columnRight.MinWidth, GridUnitType.Star);
				columnRight.Width = new GridLength(columnRight.MinWidth, GridUnitType.Star);
				return;
			}
		}
		#endregion
	}
}
