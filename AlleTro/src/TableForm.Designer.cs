using System.Drawing;
using System.Windows.Forms;
using IfcViewer;

namespace AlleTro
{
    partial class TableForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.headerPanel = new Panel();
            this.nameLabel = new Label();
            this.nameTextBox = new TextBox();
            this.descriptionLabel = new Label();
            this.descriptionTextBox = new TextBox();
            this.typeLabel = new Label();
            this.typeComboBox = new ComboBox();
            this.splitContainer = new SplitContainer();
            this.filterGroupBox = new GroupBox();
            this.filterEditor = new EntityQueryEditorUserControl(ManagedEntityQueryEditorType.FilterTableEditor);
            this.propertiesGroupBox = new GroupBox();
            this.propertiesTreeView = new Telerik.WinControls.UI.RadTreeView();
            this.searchTextBox = new TextBox();
            this.bottomPanel = new FlowLayoutPanel();
            this.btn_Cancel = new Button();
            this.btn_Save = new Button();
            this.headerPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.filterGroupBox.SuspendLayout();
            this.propertiesGroupBox.SuspendLayout();
            this.bottomPanel.SuspendLayout();
            this.SuspendLayout();
            //
            // headerPanel: name, description, type of table
            //
            this.headerPanel.Controls.Add(this.nameLabel);
            this.headerPanel.Controls.Add(this.nameTextBox);
            this.headerPanel.Controls.Add(this.descriptionLabel);
            this.headerPanel.Controls.Add(this.descriptionTextBox);
            this.headerPanel.Controls.Add(this.typeLabel);
            this.headerPanel.Controls.Add(this.typeComboBox);
            this.headerPanel.Dock = DockStyle.Top;
            this.headerPanel.Name = "headerPanel";
            this.headerPanel.Size = new Size(1000, 124);
            this.nameLabel.AutoSize = true;
            this.nameLabel.Location = new Point(12, 12);
            this.nameLabel.Name = "nameLabel";
            this.nameLabel.Text = "Name";
            this.nameTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.nameTextBox.Location = new Point(110, 9);
            this.nameTextBox.Name = "nameTextBox";
            this.nameTextBox.Size = new Size(876, 20);
            this.nameTextBox.TabIndex = 0;
            this.descriptionLabel.AutoSize = true;
            this.descriptionLabel.Location = new Point(12, 40);
            this.descriptionLabel.Name = "descriptionLabel";
            this.descriptionLabel.Text = "Description";
            this.descriptionTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.descriptionTextBox.Location = new Point(110, 37);
            this.descriptionTextBox.Multiline = true;
            this.descriptionTextBox.Name = "descriptionTextBox";
            this.descriptionTextBox.ScrollBars = ScrollBars.Vertical;
            this.descriptionTextBox.Size = new Size(876, 48);
            this.descriptionTextBox.TabIndex = 1;
            this.typeLabel.AutoSize = true;
            this.typeLabel.Location = new Point(12, 96);
            this.typeLabel.Name = "typeLabel";
            this.typeLabel.Text = "Type";
            this.typeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.typeComboBox.Location = new Point(110, 93);
            this.typeComboBox.Name = "typeComboBox";
            this.typeComboBox.Size = new Size(200, 21);
            this.typeComboBox.TabIndex = 2;
            //
            // splitContainer: the filter left, the properties right
            //
            this.splitContainer.Dock = DockStyle.Fill;
            this.splitContainer.Name = "splitContainer";
            this.splitContainer.Panel1.Controls.Add(this.filterGroupBox);
            this.splitContainer.Panel2.Controls.Add(this.propertiesGroupBox);
            this.splitContainer.Size = new Size(1000, 440);
            this.splitContainer.SplitterDistance = 640;
            this.splitContainer.TabIndex = 3;
            this.filterGroupBox.Controls.Add(this.filterEditor);
            this.filterGroupBox.Dock = DockStyle.Fill;
            this.filterGroupBox.Name = "filterGroupBox";
            this.filterGroupBox.Text = "Filter";
            this.filterEditor.Dock = DockStyle.Fill;
            this.filterEditor.Name = "filterEditor";
            this.filterEditor.TabIndex = 0;
            this.propertiesGroupBox.Controls.Add(this.propertiesTreeView);
            this.propertiesGroupBox.Controls.Add(this.searchTextBox);
            this.propertiesGroupBox.Dock = DockStyle.Fill;
            this.propertiesGroupBox.Name = "propertiesGroupBox";
            this.propertiesGroupBox.Padding = new Padding(6);
            this.propertiesGroupBox.Text = "Properties";
            this.searchTextBox.Dock = DockStyle.Top;
            this.searchTextBox.Name = "searchTextBox";
            this.searchTextBox.TabIndex = 0;
            this.searchTextBox.Text = "Search";
            this.propertiesTreeView.Dock = DockStyle.Fill;
            this.propertiesTreeView.Name = "propertiesTreeView";
            this.propertiesTreeView.TabIndex = 1;
            //
            // bottomPanel: Save and Cancel
            //
            this.bottomPanel.Controls.Add(this.btn_Cancel);
            this.bottomPanel.Controls.Add(this.btn_Save);
            this.bottomPanel.Dock = DockStyle.Bottom;
            this.bottomPanel.FlowDirection = FlowDirection.RightToLeft;
            this.bottomPanel.Name = "bottomPanel";
            this.bottomPanel.Padding = new Padding(6);
            this.bottomPanel.Size = new Size(1000, 38);
            this.bottomPanel.TabIndex = 4;
            this.btn_Cancel.DialogResult = DialogResult.Cancel;
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new Size(86, 24);
            this.btn_Cancel.TabIndex = 1;
            this.btn_Cancel.Text = "Cancel";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            this.btn_Save.Name = "btn_Save";
            this.btn_Save.Size = new Size(86, 24);
            this.btn_Save.TabIndex = 0;
            this.btn_Save.Text = "Save";
            this.btn_Save.UseVisualStyleBackColor = true;
            this.btn_Save.Click += new System.EventHandler(this.btn_Save_Click);
            //
            // TableForm
            //
            this.CancelButton = this.btn_Cancel;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1000, 602);
            this.Controls.Add(this.splitContainer);
            this.Controls.Add(this.headerPanel);
            this.Controls.Add(this.bottomPanel);
            this.MinimizeBox = false;
            this.MinimumSize = new Size(800, 500);
            this.Name = "TableForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Table";
            this.FormClosing += new FormClosingEventHandler(this.TableForm_FormClosing);
            this.headerPanel.ResumeLayout(false);
            this.headerPanel.PerformLayout();
            this.filterGroupBox.ResumeLayout(false);
            this.propertiesGroupBox.ResumeLayout(false);
            this.propertiesGroupBox.PerformLayout();
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            this.bottomPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private Panel headerPanel;
        private Label nameLabel;
        private TextBox nameTextBox;
        private Label descriptionLabel;
        private TextBox descriptionTextBox;
        private Label typeLabel;
        private ComboBox typeComboBox;
        private SplitContainer splitContainer;
        private GroupBox filterGroupBox;
        private EntityQueryEditorUserControl filterEditor;
        private GroupBox propertiesGroupBox;
        private Telerik.WinControls.UI.RadTreeView propertiesTreeView;
        private TextBox searchTextBox;
        private FlowLayoutPanel bottomPanel;
        private Button btn_Cancel;
        private Button btn_Save;
    }
}
