/*
 * Holds the data of a relative-frequency polygon chart object: display settings,
 * relative-frequency input and the inherited statistics data, with a check that sorts the object
 * by which kind of input it carries.
 */
namespace Dorlania.CYTETEC.PrintCreator.Statistics
{
	public class RelativeFrequencyLinePlotObjectData : StatisticsCommonObjectData
	{
		public RelativeFrequencyLinePlotObjectData()
		{
		}

		public RelativeFrequencyLinePlotDisp DispData { get; set; }
		public RelativeFrequencyData RelativeFrequencyData { get; set; }

		public RelativeFrequencyLinePlotObjectData Clone()
		{
			// The copy gets its own display settings and relative-frequency data, so both must be
			// non-null; StatsDatas and other reference fields stay shared with the source.
			RelativeFrequencyLinePlotObjectData iData = (RelativeFrequencyLinePlotObjectData)MemberwiseClone();
			iData.DispData = iData.DispData.Clone();
			iData.RelativeFrequencyData = iData.RelativeFrequencyData.Clone();
			return iData;
		}

		public override StatisticsObjectBaseData CreateNewInstance()
		{
			return new RelativeFrequencyLinePlotObjectData();
		}
		public override ConstMembers.DataType CheckDataType()
		{
			if (this != null)
			{
				// The relative-frequency flag is tested first, so it wins even when StatsDatas has
				// entries; after that the checks match the histogram object's.
				if (RelativeFrequencyData.FlgInputRelativeFrequency)//相対度数
				{
					return ConstMembers.DataType.RelativeFrequency;
				}
				else
				{
					if (StatsDatas.Count == 0)//度数
					{
						return ConstMembers.DataType.Frequency;
					}
					else
					{
						if (DispData.ClassMinVal == double.MaxValue && DispData.ClassMaxVal == double.MaxValue && DispData.FlgDiscrete == false)//データ
						{
							return ConstMembers.DataType.Statsdata;
						}
						else //度数による手入力
						{
							return ConstMembers.DataType.FreqDataByData;
						}
					}
				}
			}

			return ConstMembers.DataType.None;
		}

		public override string GetObjectTypeName()
		{
			return "相対度数折れ線";
		}
	}
}
