/*
 * Shows version information in a small fixed-size dialog. The first line is the manager's assembly
 * file version. When a project manager is passed, the API, web service and database versions
 * follow on their own lines.
 */
using System.Windows.Forms;
using PRIVIVEX;

namespace BCF_Manager
{
    /// <summary>
    /// The panel's information dialog: the panel's version and the versions of the issue core, its
    /// web service and its database, as the project manager reports them.
    /// </summary>
    internal class DlgInfo : Form
    {
        /// <summary>
        /// AutoSize lets the label grow with the lines that ShowForm adds.
        /// </summary>
        private readonly Label lblInfo = new Label { AutoSize = true, Location = new System.Drawing.Point(12, 12) };
        private readonly Button btnOK = new Button { DialogResult = DialogResult.OK, Anchor = AnchorStyles.Bottom | AnchorStyles.Right };

        public DlgInfo()
        {
            Text = Localization.GetText(Globals.GUI_INFO);
            Icon = BcfManagerResources.Resources.Icon;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(360, 150);
            btnOK.Text = Localization.GetText(Globals.GUI_OK);
            // Placed from the client size with a 12-pixel margin at the bottom right. With the
            // default 75×23 button in the 360×150 client area, it lands at (273, 115).
            btnOK.Location = new System.Drawing.Point(ClientSize.Width - btnOK.Width - 12, ClientSize.Height - btnOK.Height - 12);
            Controls.Add(lblInfo);
            Controls.Add(btnOK);
            AcceptButton = btnOK;
        }

        public DialogResult ShowForm(BC_ProjectManager dataModel)
        {
            // Assigns rather than appends, so showing the same dialog again does not repeat the
            // lines.
            lblInfo.Text = Globals.GUI_BCF_MANAGER + " " + Globals.GetAssemblyFileVersion();
            // With a null manager, only the version line is shown.
            if (dataModel != null)
            {
                lblInfo.Text += "\nAPI " + dataModel.GetAPIVersionString()
                    + "\nWS " + dataModel.GetWSVersionString()
                    + "\nDB " + dataModel.GetDBVersionString();
            }
            return ShowDialog();
        }
    }
}
