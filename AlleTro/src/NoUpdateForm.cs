/*
 * Small fixed dialog telling the user that no newer version exists. Init stores the controller and
 * replaces the designer texts: the title and message come from the product name, the version line
 * from VersionGlobals.buildVersion, and the button label from the controller's string table. OK is
 * both the accept and the cancel button, so Enter and Esc both close the dialog with DialogResult
 * OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using IfcViewer;

namespace AlleTro
{
    /// <summary>
    /// Told when a check for updates finds none: the running version is the latest. The controller
    /// shows it modally (NoUpdateView.Show) and may hide it (NoUpdateView.CloseWindow).
    /// </summary>
    public class NoUpdateForm : Form
    {
        private DNETViewerController _viewer;
        private System.ComponentModel.IContainer components = null;
        private PictureBox iconPictureBox;
        private Label messageLabel;
        private Label versionLabel;
        private Button btn_Ok;

        public NoUpdateForm()
        {
            InitializeComponent();
        }

        public void Init(DNETViewerController viewer)
        {
            _viewer = viewer;

            Text = Application.ProductName;
            messageLabel.Text = "You are using the latest version of " + Application.ProductName + ".";
            versionLabel.Text = "Version " + VersionGlobals.buildVersion;
            // The controller must not be null here; the label is read from its strings under
            // GUI_OK.
            btn_Ok.Text = _viewer.GetString("GUI_OK");
        }

        private void btn_Ok_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; the base class disposes the child
            // controls.
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            iconPictureBox = new PictureBox();
            messageLabel = new Label();
            versionLabel = new Label();
            btn_Ok = new Button();
            ((System.ComponentModel.ISupportInitialize)iconPictureBox).BeginInit();
            SuspendLayout();

            // The icon is a blank placeholder.
            iconPictureBox.Image = new Bitmap(32, 32);
            iconPictureBox.Location = new Point(16, 16);
            iconPictureBox.Name = "iconPictureBox";
            iconPictureBox.Size = new Size(32, 32);
            iconPictureBox.TabStop = false;

            messageLabel.Location = new Point(60, 18);
            messageLabel.Name = "messageLabel";
            messageLabel.Size = new Size(300, 30);
            messageLabel.Text = "You are using the latest version.";

            versionLabel.AutoSize = true;
            versionLabel.Location = new Point(60, 52);
            versionLabel.Name = "versionLabel";

            btn_Ok.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btn_Ok.Location = new Point(276, 84);
            btn_Ok.Name = "btn_Ok";
            btn_Ok.Size = new Size(86, 24);
            btn_Ok.TabIndex = 0;
            btn_Ok.Text = "OK";
            btn_Ok.UseVisualStyleBackColor = true;
            btn_Ok.Click += btn_Ok_Click;

            AcceptButton = btn_Ok;
            CancelButton = btn_Ok;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(374, 118);
            Controls.Add(iconPictureBox);
            Controls.Add(messageLabel);
            Controls.Add(versionLabel);
            Controls.Add(btn_Ok);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "NoUpdateForm";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ((System.ComponentModel.ISupportInitialize)iconPictureBox).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
