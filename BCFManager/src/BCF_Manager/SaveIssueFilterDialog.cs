/*
 * A small modal dialog that asks for a name for the current issue filter. OK stays disabled until
 * the text box holds at least one non-whitespace character. After the dialog closes with OK, the
 * caller reads the trimmed name through GetFilterName.
 */
using System;
using System.Windows.Forms;
using PRIVIVEX;

namespace BCF_Manager
{
    /// <summary>
    /// Asks for the name under which the current issue filter is saved. OK is enabled once a name
    /// is typed.
    /// </summary>
    internal class SaveIssueFilterDialog : Form
    {
        private readonly Label lblName = new Label { AutoSize = true, Location = new System.Drawing.Point(12, 15) };
        private readonly TextBox txtName = new TextBox { Location = new System.Drawing.Point(12, 35), Width = 296 };
        /// <summary>
        /// Starts disabled because the text box is empty at first.
        /// </summary>
        private readonly Button btnOK = new Button { DialogResult = DialogResult.OK, Enabled = false };
        private readonly Button btnCancel = new Button { DialogResult = DialogResult.Cancel };

        public SaveIssueFilterDialog()
        {
            Text = Localization.GetText(Globals.GUI_LBL_SAVE_FILTER);
            Icon = BcfManagerResources.Resources.Icon;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(320, 105);
            lblName.Text = Localization.GetText(Globals.GUI_LBL_SAVE_FILTER);
            btnOK.Text = Localization.GetText(Globals.GUI_OK);
            btnCancel.Text = Localization.GetText(Globals.GUI_CANCEL);
            // Cancel is right-aligned. With 75 px default buttons, it sits at x = 320 − 75 − 12 =
            // 233 and OK at 233 − 75 − 6 = 152.
            btnCancel.Location = new System.Drawing.Point(ClientSize.Width - btnCancel.Width - 12, 70);
            btnOK.Location = new System.Drawing.Point(btnCancel.Left - btnOK.Width - 6, 70);
            // Re-checked on every text change. A name of only spaces, such as "   ", trims to
            // length 0 and keeps OK disabled.
            txtName.TextChanged += (s, e) => btnOK.Enabled = txtName.Text.Trim().Length > 0;
            Controls.AddRange(new Control[] { lblName, txtName, btnOK, btnCancel });
            AcceptButton = btnOK;
            CancelButton = btnCancel;
        }

        /// <summary>
        /// Returns the text box contents without surrounding whitespace. For example, "  Open
        /// issues " becomes "Open issues". Read this after ShowDialog has returned OK.
        /// </summary>
        public string GetFilterName()
        {
            return txtName.Text.Trim();
        }
    }
}
