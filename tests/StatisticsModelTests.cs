/*
 * Checks the statistics data model through its public surface, building each kind of chart data
 * with the Make helper and reaching its display settings by reflection. One theory walks every
 * kind through CheckDataType with and without rows and with discrete, class-range or
 * relative-frequency settings. Another checks that Clone copies display settings and the
 * relative-frequency data into new objects while the clone keeps the same row and frequency data
 * objects. The remaining tests cover pairing columns with shared labels, cloning label and value
 * lists, and reading the application name from resources.
 */
using System.Collections.Generic;
using System.Linq;
using Dorlania.CYTETEC.PrintCreator.Statistics;
using Xunit;
using DataType = Dorlania.CYTETEC.PrintCreator.Statistics.ConstMembers.DataType;

namespace Dorlania.CYTETEC.PrintCreator.Tests
{
    /// <summary>
    /// データモデル(作成データの種別判定・複製・変量データの取り出し)の規則
    /// </summary>
    public class StatisticsModelTests
    {
        /// <summary>種類名から表示設定付きの作成データを作る(階級設定は新規の表示設定のまま)</summary>
        private static StatisticsCommonObjectData Make(string kind, bool withData)
        {
            StatisticsCommonObjectData data;
            switch (kind)
            {
                // Each kind pairs its own display class. The class settings the tests change are
                // left at a new display object's values.
                case "DataTable": data = new DataTableObjectData { DispData = new DataDisp() }; break;
                case "Scatter": data = new ScatterPlotObjectData { DispData = new ScatterPlotDisp() }; break;
                case "BoxPlot": data = new BoxPlotObjectData { DispData = new BoxPlotDisp() }; break;
                case "FreqTable": data = new FrequencyTableObjectData { DispData = new FrequencyTableDisp() }; break;
                case "Histogram": data = new HistogramObjectData { HistogramDispData = new HistogramDisp() }; break;
                // Any kind not matched above, including "RelFreq", gets relative-frequency line
                // plot data with an empty RelativeFrequencyData, so the "relative" case can set
                // its flag without a null check.
                default: data = new RelativeFrequencyLinePlotObjectData { DispData = new RelativeFrequencyLinePlotDisp(), RelativeFrequencyData = new RelativeFrequencyData() }; break;
            }
            // withData decides whether one empty StatsData row exists; that row alone moves
            // CheckDataType from None or Frequency to Statsdata.
            data.StatsDatas = new List<StatsData>();
            if (withData)
                data.StatsDatas.Add(new StatsData());
            data.FrequencyData = new FrequencyData();
            return data;
        }

        private static object Disp(object data)
        {
            // Histogram data keeps its display settings under HistogramDispData rather than
            // DispData, so the property name is chosen per type. This lets one test body handle
            // every kind.
            return data.GetType().GetProperty(data is HistogramObjectData ? "HistogramDispData" : "DispData").GetValue(data);
        }

        private static object CloneOf(object data)
        {
            // Clone is called by reflection on the runtime type, so each subclass's own Clone
            // runs, not one chosen at compile time.
            return data.GetType().GetMethod("Clone").Invoke(data, null);
        }

        [Theory]
        [InlineData("DataTable", false, "", DataType.None)]
        [InlineData("DataTable", true, "", DataType.Statsdata)]
        [InlineData("Scatter", false, "", DataType.None)]
        [InlineData("Scatter", true, "", DataType.Statsdata)]
        [InlineData("BoxPlot", false, "", DataType.Frequency)]
        [InlineData("BoxPlot", true, "", DataType.Statsdata)]
        [InlineData("BoxPlot", true, "discrete", DataType.FreqDataByData)]
        [InlineData("FreqTable", false, "", DataType.Frequency)]
        [InlineData("FreqTable", true, "", DataType.Statsdata)]
        [InlineData("FreqTable", true, "class", DataType.FreqDataByData)]
        [InlineData("Histogram", false, "", DataType.Frequency)]
        [InlineData("Histogram", true, "", DataType.Statsdata)]
        [InlineData("Histogram", true, "class", DataType.FreqDataByData)]
        [InlineData("RelFreq", false, "", DataType.Frequency)]
        [InlineData("RelFreq", true, "", DataType.Statsdata)]
        [InlineData("RelFreq", true, "discrete", DataType.FreqDataByData)]
        [InlineData("RelFreq", false, "relative", DataType.RelativeFrequency)]
        [InlineData("RelFreq", true, "relative", DataType.RelativeFrequency)]
        public void CheckDataType_FollowsDataAndClassSettings(string kind, bool withData, string setting, DataType expected)
        {
            StatisticsCommonObjectData data = Make(kind, withData);
            // Settings are changed on the display object returned here, which is the same instance
            // the data holds, so CheckDataType sees them.
            object disp = Disp(data);
            if (setting == "discrete")
                disp.GetType().GetProperty("FlgDiscrete").SetValue(disp, true);
            if (setting == "class")
            {
                // Setting both class bounds, 0 and 100, marks a class range as entered; with rows
                // present the expected type becomes FreqDataByData.
                disp.GetType().GetProperty("ClassMinVal").SetValue(disp, 0.0);
                disp.GetType().GetProperty("ClassMaxVal").SetValue(disp, 100.0);
            }
            // The relative-frequency flag wins over rows: both RelFreq cases with this setting
            // expect RelativeFrequency whether or not a row exists.
            if (setting == "relative")
                ((RelativeFrequencyLinePlotObjectData)data).RelativeFrequencyData.FlgInputRelativeFrequency = true;

            Assert.Equal(expected, data.CheckDataType());
        }

        [Theory]
        [InlineData("DataTable")]
        [InlineData("Scatter")]
        [InlineData("BoxPlot")]
        [InlineData("FreqTable")]
        [InlineData("Histogram")]
        [InlineData("RelFreq")]
        public void Clone_CopiesDisplaySettingsAndSharesData(string kind)
        {
            StatisticsCommonObjectData data = Make(kind, true);
            object disp = Disp(data);
            // Every array-typed display property is collected so the test needs no list of them
            // per kind.
            var arrays = disp.GetType().GetProperties().Where(p => p.PropertyType.IsArray).ToList();
            foreach (var p in arrays)
            {
                System.Type t = p.PropertyType.GetElementType();
                System.Array a = System.Array.CreateInstance(t, 1);
                // Each array gets one element equal to 1. Enum elements need Enum.ToObject because
                // Convert.ChangeType cannot produce an enum from an int.
                a.SetValue(t.IsEnum ? System.Enum.ToObject(t, 1) : System.Convert.ChangeType(1, t), 0);
                p.SetValue(disp, a);
            }
            // FrameColor is a short, so the value is boxed as short; a boxed int would make
            // SetValue throw.
            disp.GetType().GetProperty("FrameColor").SetValue(disp, (short)5);

            object clone = CloneOf(data);
            object cloneDisp = Disp(clone);

            Assert.NotSame(disp, cloneDisp);
            Assert.Equal((short)5, cloneDisp.GetType().GetProperty("FrameColor").GetValue(cloneDisp));
            foreach (var p in arrays)
            {
                var source = (System.Array)p.GetValue(disp);
                var copy = (System.Array)p.GetValue(cloneDisp);
                // The arrays must be new instances with equal elements. A shared array would let
                // edits to the clone change the original.
                Assert.NotSame(source, copy);
                Assert.Equal(source.Cast<object>(), copy.Cast<object>());
            }
            // Unlike display settings, row and frequency data are expected to be the same objects
            // in the clone.
            Assert.Same(data.StatsDatas, ((StatisticsObjectBaseData)clone).StatsDatas);
            Assert.Same(data.FrequencyData, ((StatisticsObjectBaseData)clone).FrequencyData);
            if (data is RelativeFrequencyLinePlotObjectData rel)
            {
                // The vector is added to the original after cloning; the clone's vector staying
                // empty shows it got its own RelativeFrequencyData and list.
                rel.RelativeFrequencyData.RelativeFrequencyVector.Add(new List<double> { 0.5 });
                var relClone = ((RelativeFrequencyLinePlotObjectData)clone).RelativeFrequencyData;
                Assert.NotSame(rel.RelativeFrequencyData, relClone);
                Assert.Empty(relClone.RelativeFrequencyVector);
            }
        }

        [Fact]
        public void GetSingleVariateDatas_PairsEachColumnWithTheSharedLabels()
        {
            var labels = new VariateLabels("項目名", new List<VariateLabel> { new VariateLabel { Label = "A" } });
            var x = new VariateDatas("x", "cm", new List<VariateData> { new VariateData { Data = 1 } });
            var y = new VariateDatas("y", "kg", new List<VariateData> { new VariateData { Data = 2 } });

            // Two columns, x and y, share one label set, so two SingleVariateDatas are expected,
            // in column order.
            List<SingleVariateDatas> list = new StatsData("s", labels, new List<VariateDatas> { x, y }).GetSingleVariateDatas();

            Assert.Equal(new[] { x, y }, list.Select(s => s.StatsVariateDatas));
            Assert.All(list, s => Assert.Same(labels, s.StatsVariateLabels));
            // A StatsData built with no arguments yields null, not an empty list.
            Assert.Null(new StatsData().GetSingleVariateDatas());
        }

        [Fact]
        public void VariateClones_CopyElementsAndKeepEmptyListsEmpty()
        {
            var labels = new VariateLabels("項目名", new List<VariateLabel> { new VariateLabel { Label = "A" }, new VariateLabel { Label = "B" } });
            var datas = new VariateDatas("x", "cm", new List<VariateData> { new VariateData { Data = 1.5 } });

            VariateLabels labelClone = labels.Clone();
            VariateDatas dataClone = datas.Clone();

            // Label and value items must be new objects. SequenceEqual on labels then needs
            // VariateLabel to compare by value, since the items differ by reference.
            Assert.NotSame(labels.VariateLabelList[0], labelClone.VariateLabelList[0]);
            Assert.True(labels.VariateLabelList.SequenceEqual(labelClone.VariateLabelList));
            Assert.NotSame(datas.VariateDataList[0], dataClone.VariateDataList[0]);
            Assert.Equal(1.5, dataClone.VariateDataList[0].Data);
            // Cloning a clone of an empty list still gives an empty list, not null.
            Assert.Empty(new VariateLabels().Clone().Clone().VariateLabelList);
            Assert.Empty(new VariateDatas().Clone().Clone().VariateDataList);
        }

        [Fact]
        public void MessageCaption_IsReadFromTheEmbeddedResources()
        {
            Assert.Equal("PrintCreator", Dorlania.CYTETEC.PrintCreator.Statistics.Properties.Resources.APPLICATION_NAME);
        }
    }
}
