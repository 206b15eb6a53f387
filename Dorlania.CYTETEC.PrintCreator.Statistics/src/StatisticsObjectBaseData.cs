/*
 * Base for the chart data objects: shared statistics input plus a virtual type check, display name
 * and factory that subclasses override; the base itself answers None, an empty name and a plain
 * instance.
 */
using System.Collections.Generic;

namespace Dorlania.CYTETEC.PrintCreator.Statistics
{
	public class StatisticsObjectBaseData
	{
		public StatisticsObjectBaseData()
		{
		}

		public List<StatsData> StatsDatas { get; set; }
		public FrequencyData FrequencyData { get; set; }
		public bool FlgAutoValidate { get; set; }

		public virtual ConstMembers.DataType CheckDataType()
		{
			return ConstMembers.DataType.None;
		}
		public virtual string GetObjectTypeName()
		{
			return "";
		}
		public virtual StatisticsObjectBaseData CreateNewInstance()
		{
			return new StatisticsObjectBaseData();
		}
	}
}
