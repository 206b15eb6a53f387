/*
 * Holds the data of a histogram and frequency-polygon chart object: the inherited statistics data
 * plus HistogramDisp display settings, with a check that sorts the object by which kind of input
 * it carries.
 */
namespace Dorlania.CYTETEC.PrintCreator.Statistics
{
	public class HistogramObjectData : StatisticsCommonObjectData
	{
		public HistogramObjectData()
		{
		}

		public HistogramDisp HistogramDispData { get; set; }

		public HistogramObjectData Clone()
		{
			HistogramObjectData iData = (HistogramObjectData)MemberwiseClone();
			// MemberwiseClone left the display settings shared with the source, so this gives the
			// copy its own; StatsDatas and other reference fields stay shared, and
			// HistogramDispData must not be null here.
			iData.HistogramDispData = iData.HistogramDispData.Clone();
			return iData;
		}

		public override StatisticsObjectBaseData CreateNewInstance()
		{
			return new HistogramObjectData();
		}
		public override ConstMembers.DataType CheckDataType()
		{
			if (this != null)
			{
				if (StatsDatas.Count == 0)//度数
				{
					return ConstMembers.DataType.Frequency;
				}
				else
				{
					// Raw data is reported only when both class bounds still equal double.MaxValue
					// and FlgDiscrete is false; any other combination counts as frequencies
					// entered by hand.
					if (HistogramDispData.ClassMinVal == double.MaxValue && HistogramDispData.ClassMaxVal == double.MaxValue && HistogramDispData.FlgDiscrete == false)//データ
					{
						return ConstMembers.DataType.Statsdata;
					}
					else //度数による手入力
					{
						return ConstMembers.DataType.FreqDataByData;
					}
				}
			}

			return ConstMembers.DataType.None;
		}

		public override string GetObjectTypeName()
		{
			return "ヒストグラム・度数折れ線";
		}
	}
}
