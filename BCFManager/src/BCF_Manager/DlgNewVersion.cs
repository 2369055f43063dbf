/*
 * A fixed-size dialog built entirely in code that shows a localized notice with a link to the
 * new-version information. The constructor sets up the layout and the link's click handler.
 * ShowForm fills in the caption and texts and then shows the dialog modally, returning its result.
 */
using System.Diagnostics;
using System.Windows.Forms;
using PRIVIVEX;

namespace BCF_Manager
{
    /// <summary>
    /// Tells that a newer version of the add-on is available, with a link to its release notes.
    /// </summary>
    internal class DlgNewVersion : Form
    {
        /// <summary>
        /// AutoSize is off, so a long localized text wraps inside the fixed 336×60 box instead of
        /// widening the label.
        /// </summary>
        private readonly Label lblText = new Label { AutoSize = false, Location = new System.Drawing.Point(12, 12), Size = new System.Drawing.Size(336, 60) };
        private readonly LinkLabel lnkInfo = new LinkLabel { AutoSize = true, Location = new System.Drawing.Point(12, 80) };
        /// <summary>
        /// A button with DialogResult OK closes the modal dialog and returns OK, without needing a
        /// click handler.
        /// </summary>
        private readonly Button btnOK = new Button { DialogResult = DialogResult.OK };

        public DlgNewVersion()
        {
            Icon = BcfManagerResources.Resources.Icon;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(360, 150);
            btnOK.Text = Localization.GetText(Globals.GUI_OK);
            // Pins OK 12 px from the bottom-right corner. With the default 75×23 button in the
            // 360×150 client area, it lands at (273, 115).
            btnOK.Location = new System.Drawing.Point(ClientSize.Width - btnOK.Width - 12, ClientSize.Height - btnOK.Height - 12);
            // Process.Start opens the URL with the system's default handler for links.
            lnkInfo.LinkClicked += (s, e) => Process.Start(Globals.TEXT_URL_NEWVERSION_INFO_ZOOM);
            Controls.Add(lblText);
            Controls.Add(lnkInfo);
            Controls.Add(btnOK);
            AcceptButton = btnOK;
        }

        /// <summary>
        /// Sets the texts at show time, not in the constructor. Closing the dialog with the
        /// title-bar button returns Cancel instead of OK.
        /// </summary>
        public DialogResult ShowForm(string caption)
        {
            Text = caption;
            lblText.Text = Localization.GetText(Globals.TEXT_BCF_MANAGER_DOWNLOAD_NEW_VERSION);
            lnkInfo.Text = Globals.TEXT_URL_NEWVERSION_INFO_ZOOM;
            return ShowDialog();
        }
    }
}
