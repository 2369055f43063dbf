/*
 * Tracks one label's tick state across a fixed number of issues and picks the icon for it. The
 * constructor sizes usedBy to the issue count and marks every slot free with -1. AddUsedBy fills
 * the slots with issue indexes, and UpdateUsage turns the count of used slots into None, All or
 * Mixed. The state after each AddUsedBy is saved in OriginalState, which SelectAll and SelectMixed
 * check when the selection changes.
 */
using System.Drawing;
using BcfManagerResources;

namespace BCF_Manager
{
	class LabelItem
	{
		public string Caption;
		public int LabelIndex;
		public bool LabelActive;
		private Image Icon;
		public SelectedState CurrentState;
		public SelectedState OriginalState;
		public int[] usedBy;

		public LabelItem(string caption, int labelIndex, bool labelActive, int nrOfIssues)
		{
			Caption = caption;
			LabelIndex = labelIndex;
			LabelActive = labelActive;
			Icon = new Bitmap(1, 1);
			usedBy = new int[nrOfIssues];

			for (int i = 0; i < nrOfIssues; i++) 
			{ 
				usedBy[i] = -1; 
			}

			UpdateUsage();
		}

		public void AddUsedBy(int issueIndex)
		{
			// Writes into the first free slot. When every slot is taken the index is dropped, and
			// a repeated index takes a second slot.
			for (int i = 0; i < usedBy.Length; i++)
			{
				if (usedBy[i] < 0)
				{
					usedBy[i] = issueIndex;
					break;
				}
			}

			UpdateUsage();

			//Save the selection state at this point. If
			//we want to revert back to this state later.
			OriginalState = CurrentState;
		}

		private void UpdateUsage()
		{
			int iTotal = 0;

			for (int i = 0; i < usedBy.Length; i++)
				if (usedBy[i] > -1) 
					iTotal++;

			// Example with 3 slots: 0 used gives None, 3 used gives All, and 2 used gives Mixed. A
			// zero-length array gives None.
			if (iTotal == 0)
			{
				CurrentState = SelectedState.SelectedNone;
			}
			else
			{
				if (iTotal == usedBy.Length)
				{
					CurrentState = SelectedState.SelectedAll;
				}
				else
				{
					CurrentState = SelectedState.SelectedMixed;
				}
			}
		}

		public void SelectAll()
		{
			// A label with a negative index is left unchanged by all three Select methods.
			if (LabelIndex > -1)
			{
				// Otherwise an inactive label that was not on every issue becomes Mixed instead of
				// All.
				if (LabelActive || OriginalState == SelectedState.SelectedAll)
				{
					CurrentState = SelectedState.SelectedAll;
				}
				else
				{
					CurrentState = SelectedState.SelectedMixed;
				}
			}
		}

		public void SelectNone()
		{
			if (LabelIndex > -1)
			{
				CurrentState = SelectedState.SelectedNone;
			}
		}

		public void SelectMixed()
		{
			if (LabelIndex > -1)
			{
				// Mixed can only be restored, never newly chosen.
				if (OriginalState == SelectedState.SelectedMixed)
				{
					CurrentState = SelectedState.SelectedMixed;
				}
			}
		}

		public Image GetImage()
		{
			switch (CurrentState)
			{
				case SelectedState.SelectedNone:
					Icon = null;
					break;
				case SelectedState.SelectedAll:
					Icon = Resources.Icon_Check_Sign;
					break;
				case SelectedState.SelectedMixed:
					Icon = Resources.Icon_Minus_Sign;
					break;
			}

			return Icon;
		}

		public bool ContainsIssue(int issueIndex)
		{
			bool bContains = false;

			for (int i = 0; i < usedBy.Length; i++)
			{
				if (usedBy[i] == issueIndex)
				{
					bContains = true;
					break;
				}
			}

			return bContains;
		}
	}
}
