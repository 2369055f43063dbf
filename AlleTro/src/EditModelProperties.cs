/*
 * Shows the selected model's prefix from the viewer in an editable box, with texts taken from the
 * viewer's strings. On OK (button or Enter) it writes the trimmed text back through the viewer;
 * Cancel or Escape closes it without calling the viewer.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using IfcViewer;

namespace AlleTro
{
    /// <summary>
    /// Edits the properties of the model selected in the tree (tree menu "Edit model
    /// properties"): its prefix. OK stores the prefix through the viewer; Cancel changes nothing.
    /// </summary>
    public class EditModelProperties : Form
    {
        private DNETViewerController _viewer;
        private System.ComponentModel.IContainer components = null;
        private Label prefixLabel;
        private TextBox prefixTextBox;
        private Button btn_Ok;
        private Button btn_Cancel;

        public EditModelProperties(DNETViewerController viewer)
        {
            _viewer = viewer;
            // Must run first, since the lines below overwrite the fixed English texts it sets.
            InitializeComponent();

            btn_Ok.Text = _viewer.GetString("GUI_OK");
            btn_Cancel.Text = _viewer.GetString("GUI_CANCEL");
            Text = _viewer.GetString("GUI_ADD_PREFIX");
            prefixTextBox.Text = _viewer.GetPrefixOfSelectedModel();
            // Selecting the whole prefix lets typing replace it at once.
            prefixTextBox.SelectAll();
        }

        private void btn_Ok_Click(object sender, EventArgs e)
        {
            // Trimming stores a prefix of only spaces as an empty string.
            _viewer.SetPrefixOfSelectedModel(prefixTextBox.Text.Trim());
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

        private void InitializeComponent()
        {
            prefixLabel = new Label();
            prefixTextBox = new TextBox();
            btn_Ok = new Button();
            btn_Cancel = new Button();
            SuspendLayout();

            prefixLabel.AutoSize = true;
            prefixLabel.Location = new Point(12, 16);
            prefixLabel.Name = "prefixLabel";
            prefixLabel.Text = "Model prefix";

            prefixTextBox.Location = new Point(120, 12);
            prefixTextBox.Name = "prefixTextBox";
            prefixTextBox.Size = new Size(170, 20);
            prefixTextBox.TabIndex = 0;

            btn_Ok.Location = new Point(109, 50);
            btn_Ok.Name = "btn_Ok";
            btn_Ok.Size = new Size(86, 24);
            btn_Ok.TabIndex = 1;
            btn_Ok.Text = "OK";
            btn_Ok.UseVisualStyleBackColor = true;
            btn_Ok.Click += btn_Ok_Click;

            btn_Cancel.DialogResult = DialogResult.Cancel;
            btn_Cancel.Location = new Point(204, 50);
            btn_Cancel.Name = "btn_Cancel";
            btn_Cancel.Size = new Size(86, 24);
            btn_Cancel.TabIndex = 2;
            btn_Cancel.Text = "Cancel";
            btn_Cancel.UseVisualStyleBackColor = true;
            btn_Cancel.Click += btn_Cancel_Click;

            AcceptButton = btn_Ok;
            CancelButton = btn_Cancel;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(302, 86);
            Controls.Add(prefixLabel);
            Controls.Add(prefixTextBox);
            Controls.Add(btn_Ok);
            Controls.Add(btn_Cancel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "EditModelProperties";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Model properties";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
