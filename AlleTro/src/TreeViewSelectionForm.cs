/*
 * A modal dialog with a search box, a tree view and Save/Cancel buttons that fills and checks
 * nothing itself. It hands its tree, search box and Save button out through getters, so other code
 * populates the tree and reacts to them. Init sets the button captions from the viewer's localized
 * strings and must run before the dialog is shown. Save closes with OK; Cancel or Esc closes with
 * Cancel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using IfcViewer;
using Telerik.WinControls.UI;

namespace AlleTro
{
    /// <summary>
    /// Lets the user check properties in a tree (property set / property), with a search box.
    /// The core fills the tree and handles checking and searching (TreeViewSelectionView); Save
    /// confirms the selection and closes the dialog.
    /// </summary>
    public class TreeViewSelectionForm : Form
    {
        /// <summary>
        /// Set only by Init, and used there to look up the localized button captions.
        /// </summary>
        private DNETViewerController _viewer;
        private System.ComponentModel.IContainer components = null;
        private TextBox searchTextBox;
        private RadTreeView treeView;
        private Button btn_Save;
        private Button btn_Cancel;

        public TreeViewSelectionForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Overwrites the English design-time captions "Save" and "Cancel" with the texts for
        /// GUI_SAVE and GUI_CANCEL.
        /// </summary>
        public void Init(DNETViewerController viewer)
        {
            _viewer = viewer;
            btn_Save.Text = _viewer.GetString("GUI_SAVE");
            btn_Cancel.Text = _viewer.GetString("GUI_CANCEL");
        }

        public RadTreeView GetTreeView() { return treeView; }

        /// <summary>
        /// The Save button starts disabled in InitializeComponent, so the code that fills the tree
        /// uses this getter to enable it.
        /// </summary>
        public Button GetSaveButton() { return btn_Save; }

        public TextBox GetSearchTextBox() { return searchTextBox; }

        private void btn_Save_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// The button also carries DialogResult.Cancel and is the form's CancelButton, so Esc ends
        /// the dialog the same way.
        /// </summary>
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
            searchTextBox = new TextBox();
            treeView = new RadTreeView();
            btn_Save = new Button();
            btn_Cancel = new Button();
            SuspendLayout();

            searchTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            searchTextBox.Location = new Point(12, 12);
            searchTextBox.Name = "searchTextBox";
            searchTextBox.Size = new Size(356, 20);
            searchTextBox.TabIndex = 0;
            searchTextBox.Text = "Search";

            treeView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            treeView.Location = new Point(12, 40);
            treeView.Name = "treeView";
            treeView.Size = new Size(356, 380);
            treeView.TabIndex = 1;

            btn_Save.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btn_Save.Enabled = false;
            btn_Save.Location = new Point(187, 430);
            btn_Save.Name = "btn_Save";
            btn_Save.Size = new Size(86, 24);
            btn_Save.TabIndex = 2;
            btn_Save.Text = "Save";
            btn_Save.UseVisualStyleBackColor = true;
            btn_Save.Click += btn_Save_Click;

            btn_Cancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btn_Cancel.DialogResult = DialogResult.Cancel;
            btn_Cancel.Location = new Point(282, 430);
            btn_Cancel.Name = "btn_Cancel";
            btn_Cancel.Size = new Size(86, 24);
            btn_Cancel.TabIndex = 3;
            btn_Cancel.Text = "Cancel";
            btn_Cancel.UseVisualStyleBackColor = true;
            btn_Cancel.Click += btn_Cancel_Click;

            CancelButton = btn_Cancel;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(380, 464);
            Controls.Add(searchTextBox);
            Controls.Add(treeView);
            Controls.Add(btn_Save);
            Controls.Add(btn_Cancel);
            MaximizeBox = false;
            MinimizeBox = false;
            MinimumSize = new Size(300, 300);
            Name = "TreeViewSelectionForm";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Select properties";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
