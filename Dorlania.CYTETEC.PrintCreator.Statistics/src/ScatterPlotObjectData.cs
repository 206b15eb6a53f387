/*
 * Holds the data of a scatter-plot chart object with its display settings; unlike the
 * frequency-based charts, it recognises only raw data.
 */
namespace Dorlania.CYTETEC.PrintCreator.Statistics
{
	public class ScatterPlotObjectData : StatisticsCommonObjectData
	{
		public ScatterPlotObjectData()
		{
		}

		public ScatterPlotDisp DispData { get; set; }

		public ScatterPlotObjectData Clone()
		{
			ScatterPlotObjectData iData = (ScatterPlotObjectData)MemberwiseClone();
			iData.DispData = iData.DispData.Clone();
			return iData;
		}

		public override StatisticsObjectBaseData CreateNewInstance()
		{
			return new ScatterPlotObjectData();
		}
		public override ConstMembers.DataType CheckDataType()
		{
			if (this != null)
			{
				// Empty StatsDatas yields None here rather than Frequency as in the histogram; any
				// entry at all gives Statsdata.
				if (StatsDatas.Count == 0)//度数
				{
					return ConstMembers.DataType.None;
				}
				else
				{
					return ConstMembers.DataType.Statsdata;
				}
			}

			return ConstMembers.DataType.None;
		}

		public override string GetObjectTypeName()
		{
			return "散布図";
		}
	}
}
