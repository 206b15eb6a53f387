/*
 * Holds one named variable, with a unit and its list of values, and can deep-copy it.
 */
using System.Collections.Generic;

namespace Dorlania.CYTETEC.PrintCreator.Statistics
{
	public class VariateDatas
	{
		public VariateDatas()
		{
			variateDatasName = "";
			variateDatasUnit = "";
			this.variateDataList = new List<VariateData>();
		}
		/// <summary>
		/// The list is stored by reference, not copied, so later changes the caller makes to it
		/// show up here.
		/// </summary>
		public VariateDatas(string name, string unit, List<VariateData> list)
		{
			variateDatasName = name;
			variateDatasUnit = unit;
			variateDataList = list;
		}
		public string VariateDatasName
		{
			get { return variateDatasName; }
			set { variateDatasName = value; }
		}
		public string VariateDatasUnit
		{
			get { return variateDatasUnit; }
			set { variateDatasUnit = value; }
		}
		public List<VariateData> VariateDataList
		{
			get { return variateDataList; }
			set { variateDataList = value; }
		}
		public override string ToString()
		{
			// A null name is shown as an empty string.
			return VariateDatasName ?? "";
		}
		public VariateDatas Clone()
		{
			// MemberwiseClone shares the list and the strings. The list is then replaced by one of
			// cloned VariateData items, so changing a value in the copy leaves the source
			// unchanged.
			VariateDatas datas = (VariateDatas)this.MemberwiseClone();
			System.Collections.Generic.List<VariateData> copiedDatas = new System.Collections.Generic.List<VariateData>();
			foreach (VariateData vData in variateDataList)
			{
				copiedDatas.Add(vData.Clone());
			}
			// An empty list is copied as an empty list. A null source list makes the foreach throw.
			datas.variateDataList = copiedDatas;
			return datas;
		}
		private string variateDatasName;
		private string variateDatasUnit;
		private System.Collections.Generic.List<CYTETEC.PrintCreator.Statistics.VariateData> variateDataList;
	}
}
