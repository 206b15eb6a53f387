/*
 * Holds a named list of row-heading labels and can copy it with each label duplicated.
 */
using System.Collections.Generic;

namespace Dorlania.CYTETEC.PrintCreator.Statistics
{
	public class VariateLabels
	{
		/// <summary>
		/// 欄ヘッダーのデータ（ラベル）を保存しておく
		/// </summary>
		public VariateLabels()
		{
			this.variateLabelsName = "";
			this.variateLabelList = new List<VariateLabel>();
		}
		/// <summary>
		/// The given list is kept by reference, so the caller and this object share it.
		/// </summary>
		public VariateLabels(string labelName, List<VariateLabel> list)
		{
			variateLabelsName = labelName;
			variateLabelList = list;
		}
		public string VariateLabelsName
		{
			get { return variateLabelsName; }
			set { variateLabelsName = value; }
		}
		public List<VariateLabel> VariateLabelList
		{
			get { return variateLabelList; }
			set { variateLabelList = value; }
		}
		public VariateLabels Clone()
		{
			// Each label is cloned, so the copy holds new objects. Because VariateLabel compares
			// by label text, the copied list is still equal item by item to the source.
			VariateLabels labels = (VariateLabels)this.MemberwiseClone();
			List<VariateLabel> copiedLabels = new List<VariateLabel>();
			foreach (VariateLabel vLabel in variateLabelList)
			{
				copiedLabels.Add(vLabel.Clone());
			}
			// An empty label list is copied as an empty list; a null source list throws in the foreach.
			labels.variateLabelList = copiedLabels;
			return labels;
		}
		private string variateLabelsName;
		private List<VariateLabel> variateLabelList;
	}
}
