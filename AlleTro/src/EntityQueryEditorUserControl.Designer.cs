using System.Drawing;
using System.Windows.Forms;

namespace AlleTro
{
    partial class EntityQueryEditorUserControl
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

        private static Button NewToolButton(string name, int tabIndex)
        {
            // The images are set by EntityQueryEditorView from the resources; until then the
            // buttons show a blank placeholder.
            return new Button
            {
                FlatStyle = FlatStyle.Flat,
                Image = new Bitmap(16, 16),
                Margin = new Padding(0, 0, 2, 0),
                Name = name,
                Size = new Size(26, 26),
                TabIndex = tabIndex,
                UseVisualStyleBackColor = true
            };
        }

        private void InitializeComponent()
        {
            this.tableLayoutPanel = new TableLayoutPanel();
            this.nameLabel = new Label();
            this.nameTextBox = new TextBox();
            this.descriptionPanel = new AlleTro.ViewEditorPanelDescriptionUC();
            this.buttonsPanel = new FlowLayoutPanel();
            this.showButton = NewToolButton("showButton", 0);
            this.copyButton = NewToolButton("copyButton", 1);
            this.addButton = NewToolButton("addButton", 2);
            this.removeButton = NewToolButton("removeButton", 3);
            this.exportButton = NewToolButton("exportButton", 4);
            this.importButton = NewToolButton("importButton", 5);
            this.includeChildNodesCheckBox = new CheckBox();
            this.entityQueryGrid = new Telerik.WinControls.UI.RadGridView();
            this.saveCancelPanel = new FlowLayoutPanel();
            this.cancelButton = new Button();
            this.saveButton = new Button();
            this.tableLayoutPanel.SuspendLayout();
            this.buttonsPanel.SuspendLayout();
            this.saveCancelPanel.SuspendLayout();
            this.SuspendLayout();
            //
            // tableLayoutPanel: name, description, rule buttons, rules grid, Save/Cancel
            //
            this.tableLayoutPanel.ColumnCount = 1;
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel.Controls.Add(this.nameLabel, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.nameTextBox, 0, 1);
            this.tableLayoutPanel.Controls.Add(this.descriptionPanel, 0, 2);
            this.tableLayoutPanel.Controls.Add(this.buttonsPanel, 0, 3);
            this.tableLayoutPanel.Controls.Add(this.entityQueryGrid, 0, 4);
            this.tableLayoutPanel.Controls.Add(this.saveCancelPanel, 0, 5);
            this.tableLayoutPanel.Dock = DockStyle.Fill;
            this.tableLayoutPanel.Location = new Point(0, 0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.Padding = new Padding(6);
            this.tableLayoutPanel.RowCount = 6;
            this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            this.tableLayoutPanel.Size = new Size(820, 520);
            this.tableLayoutPanel.TabIndex = 0;
            //
            // nameLabel
            //
            this.nameLabel.AutoSize = true;
            this.nameLabel.Margin = new Padding(0, 0, 0, 3);
            this.nameLabel.Name = "nameLabel";
            this.nameLabel.Text = "Name";
            //
            // nameTextBox
            //
            this.nameTextBox.Dock = DockStyle.Fill;
            this.nameTextBox.Margin = new Padding(0, 0, 0, 6);
            this.nameTextBox.Name = "nameTextBox";
            this.nameTextBox.TabIndex = 1;
            //
            // descriptionPanel
            //
            this.descriptionPanel.Dock = DockStyle.Fill;
            this.descriptionPanel.Margin = new Padding(0, 0, 0, 6);
            this.descriptionPanel.Name = "descriptionPanel";
            this.descriptionPanel.TabIndex = 2;
            //
            // buttonsPanel
            //
            this.buttonsPanel.AutoSize = true;
            this.buttonsPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.buttonsPanel.Controls.Add(this.showButton);
            this.buttonsPanel.Controls.Add(this.copyButton);
            this.buttonsPanel.Controls.Add(this.addButton);
            this.buttonsPanel.Controls.Add(this.removeButton);
            this.buttonsPanel.Controls.Add(this.exportButton);
            this.buttonsPanel.Controls.Add(this.importButton);
            this.buttonsPanel.Controls.Add(this.includeChildNodesCheckBox);
            this.buttonsPanel.Dock = DockStyle.Fill;
            this.buttonsPanel.Margin = new Padding(0, 0, 0, 3);
            this.buttonsPanel.Name = "buttonsPanel";
            this.buttonsPanel.TabIndex = 3;
            this.buttonsPanel.WrapContents = false;
            //
            // includeChildNodesCheckBox
            //
            this.includeChildNodesCheckBox.AutoSize = true;
            this.includeChildNodesCheckBox.Margin = new Padding(12, 5, 0, 0);
            this.includeChildNodesCheckBox.Name = "includeChildNodesCheckBox";
            this.includeChildNodesCheckBox.TabIndex = 6;
            this.includeChildNodesCheckBox.Text = "Include child nodes";
            this.includeChildNodesCheckBox.UseVisualStyleBackColor = true;
            //
            // entityQueryGrid
            //
            this.entityQueryGrid.Dock = DockStyle.Fill;
            this.entityQueryGrid.Margin = new Padding(0);
            this.entityQueryGrid.Name = "entityQueryGrid";
            this.entityQueryGrid.Size = new Size(808, 300);
            this.entityQueryGrid.TabIndex = 4;
            //
            // saveCancelPanel
            //
            this.saveCancelPanel.AutoSize = true;
            this.saveCancelPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.saveCancelPanel.Controls.Add(this.cancelButton);
            this.saveCancelPanel.Controls.Add(this.saveButton);
            this.saveCancelPanel.Dock = DockStyle.Fill;
            this.saveCancelPanel.FlowDirection = FlowDirection.RightToLeft;
            this.saveCancelPanel.Margin = new Padding(0, 6, 0, 0);
            this.saveCancelPanel.Name = "saveCancelPanel";
            this.saveCancelPanel.TabIndex = 5;
            //
            // cancelButton
            //
            this.cancelButton.Margin = new Padding(6, 0, 0, 0);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new Size(86, 24);
            this.cancelButton.TabIndex = 1;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            //
            // saveButton
            //
            this.saveButton.Margin = new Padding(0);
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new Size(86, 24);
            this.saveButton.TabIndex = 0;
            this.saveButton.Text = "Save";
            this.saveButton.UseVisualStyleBackColor = true;
            //
            // EntityQueryEditorUserControl
            //
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.Controls.Add(this.tableLayoutPanel);
            this.Name = "EntityQueryEditorUserControl";
            this.Size = new Size(820, 520);
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            this.buttonsPanel.ResumeLayout(false);
            this.buttonsPanel.PerformLayout();
            this.saveCancelPanel.ResumeLayout(false);
            this.saveCancelPanel.PerformLayout();
            this.ResumeLayout(false);
        }

        private TableLayoutPanel tableLayoutPanel;
        private Label nameLabel;
        private TextBox nameTextBox;
        private AlleTro.ViewEditorPanelDescriptionUC descriptionPanel;
        private FlowLayoutPanel buttonsPanel;
        private Button showButton;
        private Button copyButton;
        private Button addButton;
        private Button removeButton;
        private Button exportButton;
        private Button importButton;
        private CheckBox includeChildNodesCheckBox;
        private Telerik.WinControls.UI.RadGridView entityQueryGrid;
        private FlowLayoutPanel saveCancelPanel;
        private Button cancelButton;
        private Button saveButton;
    }
}
