/*
 * A dialog for editing a clash rule set's name and description and passing them to the viewer
 * controller. Call Init before SetNameOfClashRuleSet, because the labels and button captions are
 * read through the viewer that Init stores. On OK, a non-empty name and the description are sent
 * to the viewer, the viewer is always told OK was clicked, and the form closes with
 * DialogResult.OK.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AlleTro.Properties;
using IfcViewer;
using Telerik.WinControls.UI;

namespace AlleTro
{
    public class ClashRuleSetEditorForm : Form
    {
        // member variables
        private DNETViewerController _viewer;
        private IContainer components;
        private Button btn_Cancel;
        private Button btn_Ok;
        private Label nameLabel;
        private TextBox nameTextBox;
        private TextBox rtb_Description;
        private Label descriptionLabel;

        public ClashRuleSetEditorForm()
        {
            this.InitializeComponent();
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams createParams = base.CreateParams;
                createParams.ClassStyle |= 512;
                return createParams;
            }
        }

        public void Init(DNETViewerController v)
        {
            this._viewer = v;

            // While the description box has focus, the form's AcceptButton is cleared so Enter
            // adds a line; on leaving, it is set back to btn_Ok.
            this.rtb_Description.GotFocus += TextBoxDescription_GotFocus;
            this.rtb_Description.LostFocus += TextBoxDescription_LostFocus;

            this.Icon = Resources.JaltaTra_Icon;
        }

        public void SetNameOfClashRuleSet(string name, string description, string formTitle)
        {
            this.nameTextBox.Text = name;
            this.rtb_Description.Text = description;

            this.Text = formTitle;
            // This throws if Init has not yet set _viewer.
            this.nameLabel.Text = this._viewer.GetString("CD_NAME");
            this.descriptionLabel.Text = this._viewer.GetString("CD_DESCRIPTION");
            this.btn_Ok.Text = this._viewer.GetString("GUI_OK");
            this.btn_Cancel.Text = this._viewer.GetString("GUI_CANCEL");
        }

        private void btn_Ok_Click(object sender, EventArgs e)
        {
            // An empty name skips the update, but the viewer is still notified. A name of only
            // spaces is not empty, so it is still sent.
            if (!string.IsNullOrEmpty(this.nameTextBox.Text))
                this._viewer.SetSelectedClashRuleSetName(this.nameTextBox.Text, this.rtb_Description.Text);

            this._viewer.ClashRuleSetEditorOKClicked();
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void TextBoxDescription_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+A selects all the text, and the key press is suppressed so no character is
            // typed.
            CommonUI.TextBoxDescription_KeyDown(sender, e);
        }

        private void TextBoxDescription_GotFocus(object sender, EventArgs e)
        {
            CommonUI.TextBoxDescription_GotFocus(sender, e);
        }

        private void TextBoxDescription_LostFocus(object sender, EventArgs e)
        {
            CommonUI.TextBoxDescription_LostFocus(sender, e, btn_Ok);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(ClashRuleSetEditorForm));
            this.btn_Cancel = new Button();
            this.btn_Ok = new Button();
            this.nameLabel = new Label();
            this.nameTextBox = new TextBox();
            this.rtb_Description = new TextBox();
            this.descriptionLabel = new Label();
            this.SuspendLayout();

            //cancel
            this.btn_Cancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btn_Cancel.DialogResult = DialogResult.Cancel;
            this.btn_Cancel.Location = new Point(350, 168);
            this.btn_Cancel.Margin = new Padding(2);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new Size(86, 24);
            this.btn_Cancel.TabIndex = 9;
            this.btn_Cancel.Text = "Cancel";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            this.btn_Cancel.Click += new EventHandler(this.btn_Cancel_Click);

            //ok
            this.btn_Ok.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btn_Ok.Location = new Point(255, 168);
            this.btn_Ok.Margin = new Padding(2);
            this.btn_Ok.Name = "btn_Ok";
            this.btn_Ok.Size = new Size(86, 24);
            this.btn_Ok.TabIndex = 8;
            this.btn_Ok.Text = "OK";
            this.btn_Ok.UseVisualStyleBackColor = true;
            this.btn_Ok.Click += new EventHandler(this.btn_Ok_Click);

            //name
            this.nameLabel.AutoSize = true;
            this.nameLabel.Location = new Point(7, 13);
            this.nameLabel.Margin = new Padding(2, 0, 2, 0);
            this.nameLabel.Name = "nameLabel";
            this.nameLabel.Size = new Size(35, 13);
            this.nameLabel.TabIndex = 7;
            this.nameLabel.Text = "Name";

            //name input
            this.nameTextBox.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            this.nameTextBox.Location = new Point(10, 28);
            this.nameTextBox.Margin = new Padding(2);
            this.nameTextBox.Name = "nameTextBox";
            this.nameTextBox.Size = new Size(426, 20);
            this.nameTextBox.TabIndex = 6;
            
            // 
            // rtb_Description
            // 
            this.rtb_Description.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            this.rtb_Description.Location = new System.Drawing.Point(10, 75);
            this.rtb_Description.Multiline = true;
            this.rtb_Description.Name = "rtb_Description";
            this.rtb_Description.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.rtb_Description.Size = new Size(426, 84);
            this.rtb_Description.TabIndex = 22;
            this.rtb_Description.KeyDown += TextBoxDescription_KeyDown;

            // 
            // descriptionLabel
            // 
            this.descriptionLabel.AutoSize = true;
            this.descriptionLabel.Location = new Point(7, 59);
            this.descriptionLabel.Margin = new Padding(2, 0, 2, 0);
            this.descriptionLabel.Name = "descriptionLabel";
            this.descriptionLabel.Size = new Size(60, 13);
            this.descriptionLabel.TabIndex = 23;
            this.descriptionLabel.Text = "Description";

            //basic settings for form
            this.AcceptButton = this.btn_Ok;
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btn_Cancel;
            this.ClientSize = new Size(447, 201);

            this.Controls.Add(this.descriptionLabel);
            this.Controls.Add(this.rtb_Description);
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.btn_Ok);
            this.Controls.Add(this.nameLabel);
            this.Controls.Add(this.nameTextBox);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new Size(440, 240);
            this.Name = "ClashRuleSetEditorForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Edit name";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
