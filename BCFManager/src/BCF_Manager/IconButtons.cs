/*
 * Pairs a WinForms button, tool strip button, split button, drop-down button or menu item with a
 * string icon name. The five structs differ only in the type of control they hold.
 */
using System.Windows.Forms;

namespace BCF_Manager
{
	/// <summary>
	/// Because this is a struct, copies share the same control reference, but each copy has its own
	/// iconName field.
	/// </summary>
	internal struct IconButton
	{
		public string iconName;
		public Button control;
		//------
		public IconButton(Button c, string i)
		{
			iconName = i;
			control = c;
		}
	}

	internal struct IconToolStripButton
	{
		public string iconName;
		public ToolStripButton control;
		//------
		public IconToolStripButton(ToolStripButton c, string i)
		{
			iconName = i;
			control = c;
		}
	}

	internal struct IconToolStripSplitButton
	{
		public string iconName;
		public ToolStripSplitButton control;
		//------
		public IconToolStripSplitButton(ToolStripSplitButton c, string i)
		{
			iconName = i;
			control = c;
		}
	}

	internal struct IconToolStripDropDownButton
	{
		public string iconName;
		public ToolStripDropDownButton control;
		//------
		public IconToolStripDropDownButton(ToolStripDropDownButton c, string i)
		{
			iconName = i;
			control = c;
		}
	}

	internal struct IconToolStripMenuItem
	{
		public string iconName;
		public ToolStripMenuItem control;
		//------
		public IconToolStripMenuItem(ToolStripMenuItem c, string i)
		{
			iconName = i;
			control = c;
		}
	}
}
