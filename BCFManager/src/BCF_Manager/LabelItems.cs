/*
 * Compares each label's chosen state with one issue's current labels and fills the two lists with
 * the label indexes to add or remove. Mixed labels and negative indexes cause no change. Returns
 * true when either list is non-empty.
 */
using System.Collections.Generic;

namespace BCF_Manager
{
	class LabelItems
	{
		public List<LabelItem> items = new List<LabelItem>();

		public bool Changed(int issueIndex, ref List<uint> labelsToAdd, ref List<uint> labelsToRemove)
		{
			labelsToAdd.Clear();
			labelsToRemove.Clear();

			foreach (LabelItem item in items)
			{
				if (item.LabelIndex > -1)
				{
					bool bContains = item.ContainsIssue(issueIndex);

					if (bContains && item.CurrentState == SelectedState.SelectedNone)
					{
						labelsToRemove.Add((uint)item.LabelIndex);
					}
					else if (!bContains && item.CurrentState == SelectedState.SelectedAll)
					{
						labelsToAdd.Add((uint)item.LabelIndex);
					}
				}
			}

			return (labelsToAdd.Count > 0 || labelsToRemove.Count > 0);
		}
	}
}
