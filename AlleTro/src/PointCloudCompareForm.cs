using System;
using System.Windows.Forms;
using IfcViewer;

namespace AlleTro
{
    /// <summary>
    /// Compares a point cloud with the model: the user sets a threshold and a tolerance and starts
    /// the comparison; the viewer reports back how many points match, do not match or intersect
    /// (SetResults) and locks the form while it works (SetFormInteractive). The compare colours can
    /// be shown or cleared. The form is shown modeless and only hidden when closed, so the viewer
    /// can show it again.
    /// </summary>
    public partial class PointCloudCompareForm : Form
    {
        private DNETViewerController _viewer;

        public PointCloudCompareForm()
        {
            InitializeComponent();
        }

        public void Init(DNETViewerController viewer)
        {
            _viewer = viewer;
            Text = "Point cloud compare";
            btn_Close.Text = _viewer.GetString("GUI_CLOSE");
            SetFormToDefault();
        }

        public void SetFormToDefault()
        {
            SetFormInteractive(true);
            cb_ShowColors.Checked = false;
            lbl_MatchValue.Text = "-";
            lbl_NoMatchValue.Text = "-";
            lbl_IntersectValue.Text = "-";
        }

        public void SetFormInteractive(bool interactive)
        {
            nud_Threshold.Enabled = interactive;
            nud_Tolerance.Enabled = interactive;
            btn_Compare.Enabled = interactive;
            btn_Clear.Enabled = interactive;
            cb_ShowColors.Enabled = interactive;
            btn_Close.Enabled = interactive;
            UseWaitCursor = !interactive;
        }

        public void SetResults(long match, long noMatch, long intersect)
        {
            lbl_MatchValue.Text = match.ToString("N0");
            lbl_NoMatchValue.Text = noMatch.ToString("N0");
            lbl_IntersectValue.Text = intersect.ToString("N0");
        }

        private void btn_Compare_Click(object sender, EventArgs e)
        {
            _viewer.PointCloudCompareDialogCompareClicked((int)nud_Threshold.Value, (int)nud_Tolerance.Value);
            // A new comparison is shown in its colours.
            if (!cb_ShowColors.Checked)
                cb_ShowColors.Checked = true;
        }

        private void cb_ShowColors_CheckedChanged(object sender, EventArgs e)
        {
            _viewer.ShowPointCloudCompareColors(cb_ShowColors.Checked);
        }

        private void btn_Clear_Click(object sender, EventArgs e)
        {
            _viewer.ClearPointCloudCompareColors();
            SetFormToDefault();
        }

        private void btn_Close_Click(object sender, EventArgs e)
        {
            Hide();
        }

        private void PointCloudCompareForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The form lives as long as the main form; closing it by the user only hides it.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
        }
    }
}
