/*
 * A modal dialog that asks how to settle one issue whose publish failed, offering two radio-button
 * choices. ShowForm shows the dialog and acts on the choice only when the user confirms with OK.
 * Overwriting uses the issue together with the dictionary of publish problems, while discarding
 * uses the issue alone. The dialog result is returned either way.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using PRIVIVEX;

namespace BCF_Manager
{
    /// <summary>
    /// Resolves an issue whose publish failed because the server copy was changed meanwhile: the
    /// user either keeps the local changes (they overwrite the server's and are published now) or
    /// discards them (the server's copy is reloaded). Either way the issue is resolved (OK).
    /// </summary>
    internal class DlgResolveError : Form
    {
        private readonly Label lblText = new Label { Location = new System.Drawing.Point(12, 12), Size = new System.Drawing.Size(396, 60) };
        /// <summary>
        /// Checked at start, so pressing Enter straight away chooses to overwrite. Both radio
        /// buttons share one container, so exactly one of them is checked at any time.
        /// </summary>
        private readonly RadioButton rbOverwrite = new RadioButton { AutoSize = true, Location = new System.Drawing.Point(12, 80), Checked = true };
        private readonly RadioButton rbDiscard = new RadioButton { AutoSize = true, Location = new System.Drawing.Point(12, 104) };
        private readonly Button btnOK = new Button { DialogResult = DialogResult.OK };
        private readonly Button btnCancel = new Button { DialogResult = DialogResult.Cancel };

        public DlgResolveError()
        {
            Text = Localization.GetText(Globals.GUI_CONFLICT);
            Icon = BcfManagerResources.Resources.Icon;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(420, 170);
            lblText.Text = Localization.GetText(Globals.TEXT_PUBLISH_ERROR_SINGLE_ISSUE_MODIFIED);
            rbOverwrite.Text = Localization.GetText(Globals.GUI_RESOLVE);
            rbDiscard.Text = Localization.GetText(Globals.GUI_DISCARD_RELOAD_CHANGES);
            btnOK.Text = Localization.GetText(Globals.GUI_OK);
            btnCancel.Text = Localization.GetText(Globals.GUI_CANCEL);
            // Cancel sits 12 px from the right edge. With 75 px default buttons, Cancel is at x =
            // 420 − 75 − 12 = 333 and OK at 333 − 75 − 6 = 252.
            btnCancel.Location = new System.Drawing.Point(ClientSize.Width - btnCancel.Width - 12, 135);
            btnOK.Location = new System.Drawing.Point(btnCancel.Left - btnOK.Width - 6, 135);
            Controls.AddRange(new Control[] { lblText, rbOverwrite, rbDiscard, btnOK, btnCancel });
            AcceptButton = btnOK;
            CancelButton = btnCancel;
        }

        /// <summary>
        /// The issue is passed by ref but never reassigned here. The dictionary is only passed
        /// through to the overwrite path.
        /// </summary>
        public DialogResult ShowForm(ref BC_Issue issue, ref Dictionary<string, BC_Issue> publishIssueProblems)
        {
            DialogResult result = ShowDialog();
            // Cancel, or a null issue, leaves the issue and the dictionary untouched. Only OK
            // applies a choice.
            if (result == DialogResult.OK && issue != null)
            {
                // Overwriting also needs publishIssueProblems, whereas discarding needs only the
                // issue itself.
                if (rbOverwrite.Checked)
                    Globals.IssueOverwriteChanges(issue, publishIssueProblems);
                else
                    Globals.IssueDiscardChanges(issue);
            }
            // The caller receives OK or Cancel whether or not an action ran.
            return result;
        }
    }
}
