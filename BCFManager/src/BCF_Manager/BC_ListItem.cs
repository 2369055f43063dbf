using System;

using Privivex.CollabWebUtils.Bcf;

namespace BCF_Manager
{
	/// <summary>
	/// Special class for creating list items which can hold an object and can be sorted.
	/// </summary>
	class BC_ListItem : IComparable<BC_ListItem>
	{
		/// <summary>
		/// Label of the list item.
		/// </summary>
		private string m_label;
		
		/// <summary>
		/// Index of the object the list item holds.
		/// </summary>
		private uint m_index;

		/// <summary>
		/// GUID of the object the list item holds.
		/// </summary>
		private string m_sGUID;

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="strLabel">The label for the list item.</param>
		/// <param name="iIndex">The index of the object that the list item should hold.</param>
		/// <param name="sGUID">The GUID of the object that the list item should hold.</param>
		public BC_ListItem(string strLabel, uint iIndex, string sGUID = "")
		{
			m_label = strLabel;
			m_index = iIndex;
			m_sGUID = sGUID;
		}

		/// <summary>
		/// Get the label of the list item.
		/// </summary>
		public string Label
		{
			get { return m_label; }
		}

		/// <summary>
		/// Get the index of the object the list item holds.
		/// </summary>
		public uint Index
		{
			get { return m_index; }
		}

		/// <summary>
		/// Get the GUID of the object the list item holds.
		/// </summary>
		public string GUID
		{
			get { return m_sGUID; }
		}

		/// <summary>
		/// Essential function for IComparable.
		/// </summary>
		public int CompareTo(BC_ListItem that)
		{
			// Orders by label using culture-sensitive string comparison. A null label on this item
			// or a null argument throws, while a null label on the other item sorts it first.
			return m_label.CompareTo(that.m_label);
		}

		/// <summary>
		/// For overriding ToString.
		/// </summary>
		/// <returns>The label of the list item.</returns>
		public override string ToString()
		{
			// Returning the label makes list and combo controls display it.
			return m_label;
		}
	}
}
