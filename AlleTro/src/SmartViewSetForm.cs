/*
 * Edits a smart view set's name and description in a fixed-size modal dialog. Init must run before
 * SetNameOfSmartViewSet, because that method looks up the label and button texts through the
 * controller that Init stores. The description is shown with Environment.NewLine breaks and is
 * written back with "\n" breaks, but only when OK finds a non-blank name. Cancel passes nothing to
 * the controller.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using IfcViewer;

namespace AlleTro
{
    /// <summary>
    /// Dialog for the name and description of a smart view set. The controller fills it through
    /// SetNameOfSmartViewSet and SetDescriptionOfSmartViewSet, shows it modally, and OK hands the
    /// edited name and description back to the viewer.
    /// </summary>
    public class SmartViewSetForm : Form
    {
        /// <summary>
        /// Set by Init and null until then, so every lookup through it needs Init to have run
        /// first.
        /// </summary>
        private DNETViewerController _viewer;
        private System.ComponentModel.IContainer components = null;
        private Label nameLabel;
        private TextBox nameTextBox;
        private Label descriptionLabel;
        private TextBox descriptionTextBox;
        private Button btn_Ok;
        private Button btn_Cancel;

        public SmartViewSetForm()
        {
            InitializeComponent();
        }

        public void Init(DNETViewerController viewer)
        {
            _viewer = viewer;

            // Init should run once per form, because each call adds both focus handlers again. The
            // lambda passes btn_Ok along to the shared LostFocus handler.
            descriptionTextBox.GotFocus += CommonUI.TextBoxDescription_GotFocus;
            descriptionTextBox.LostFocus += (s, e) => CommonUI.TextBoxDescription_LostFocus(s, e, btn_Ok);
        }

        public void SetNameOfSmartViewSet(string name, string formTitle)
        {
            nameTextBox.Text = name;
            Text = formTitle;

            nameLabel.Text = _viewer.GetString("CD_NAME");
            descriptionLabel.Text = _viewer.GetString("CD_DESCRIPTION");
            btn_Ok.Text = _viewer.GetString("GUI_OK");
            btn_Cancel.Text = _viewer.GetString("GUI_CANCEL");
        }

        public void SetDescriptionOfSmartViewSet(string description)
        {
            // A null description shows as empty. Turning "\r\n" into "\n" first keeps existing
            // pairs from becoming "\r\r\n": "a\r\nb" becomes "a\nb", then "a" + NewLine + "b".
            descriptionTextBox.Text = (description ?? string.Empty).Replace("\r\n", "\n").Replace("\n", Environment.NewLine);
        }

        private void btn_Ok_Click(object sender, EventArgs e)
        {
            // A set needs a name: OK with an empty name keeps the dialog open.
            if (string.IsNullOrWhiteSpace(nameTextBox.Text))
            {
                // DialogResult stays unset here, so the modal loop keeps running and the user can
                // type a name.
                nameTextBox.Focus();
                return;
            }

            // Only the name is trimmed, so "  Walls " is stored as "Walls". The description keeps
            // its spaces and only has its breaks turned back to "\n".
            _viewer.SetSmartViewSetTitle(nameTextBox.Text.Trim());
            _viewer.SetSmartViewSetDescription(descriptionTextBox.Text.Replace(Environment.NewLine, "\n"));
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// The English texts set here are placeholders that SetNameOfSmartViewSet replaces. The
        /// description box does not accept Return, so Enter in either box clicks OK, and Escape
        /// clicks Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            nameLabel = new Label();
            nameTextBox = new TextBox();
            descriptionLabel = new Label();
            descriptionTextBox = new TextBox();
            btn_Ok = new Button();
            btn_Cancel = new Button();
            SuspendLayout();

            nameLabel.AutoSize = true;
            nameLabel.Location = new Point(9, 13);
            nameLabel.Name = "nameLabel";
            nameLabel.Text = "Name";

            nameTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            nameTextBox.Location = new Point(92, 10);
            nameTextBox.Name = "nameTextBox";
            nameTextBox.Size = new Size(344, 20);
            nameTextBox.TabIndex = 0;

            descriptionLabel.AutoSize = true;
            descriptionLabel.Location = new Point(9, 42);
            descriptionLabel.Name = "descriptionLabel";
            descriptionLabel.Text = "Description";

            descriptionTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            descriptionTextBox.Location = new Point(92, 39);
            descriptionTextBox.Multiline = true;
            descriptionTextBox.Name = "descriptionTextBox";
            descriptionTextBox.ScrollBars = ScrollBars.Vertical;
            descriptionTextBox.Size = new Size(344, 118);
            descriptionTextBox.TabIndex = 1;

            btn_Ok.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btn_Ok.Location = new Point(255, 168);
            btn_Ok.Name = "btn_Ok";
            btn_Ok.Size = new Size(86, 24);
            btn_Ok.TabIndex = 2;
            btn_Ok.Text = "OK";
            btn_Ok.UseVisualStyleBackColor = true;
            btn_Ok.Click += btn_Ok_Click;

            btn_Cancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btn_Cancel.DialogResult = DialogResult.Cancel;
            btn_Cancel.Location = new Point(350, 168);
            btn_Cancel.Name = "btn_Cancel";
            btn_Cancel.Size = new Size(86, 24);
            btn_Cancel.TabIndex = 3;
            btn_Cancel.Text = "Cancel";
            btn_Cancel.UseVisualStyleBackColor = true;
            btn_Cancel.Click += btn_Cancel_Click;

            AcceptButton = btn_Ok;
            CancelButton = btn_Cancel;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(446, 202);
            Controls.Add(nameLabel);
            Controls.Add(nameTextBox);
            Controls.Add(descriptionLabel);
            Controls.Add(descriptionTextBox);
            Controls.Add(btn_Ok);
            Controls.Add(btn_Cancel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "SmartViewSetForm";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Smart View Set";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
