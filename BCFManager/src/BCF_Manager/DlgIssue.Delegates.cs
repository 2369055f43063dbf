/*
 * Declares the callback signatures DlgIssue uses to take a snapshot, check whether a view may be
 * set, and apply a viewpoint.
 */
using System.Windows.Forms;

namespace BCF_Manager
{
	internal partial class DlgIssue : System.Windows.Forms.Form
	{
		#region Event-handler declarations

		// called to get the snapshot bit
		public delegate bool CreateSnapshot(string tempPicturePath);

		/// <summary>
		/// The ref parameters let the callee return a message and a 2D flag.
		/// </summary>
		public delegate bool OkToSetView(ref string sMessage, ref bool b2D, bool bResettingView = false);

		public delegate bool SetView(bool b3D, BC_ViewPoint viewpoint, bool bOverrideColors);
		#endregion
	}
}
