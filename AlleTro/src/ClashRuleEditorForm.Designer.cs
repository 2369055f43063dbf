using System.Drawing;
using System.Windows.Forms;
using IfcViewer;

namespace AlleTro
{
    partial class ClashRuleEditorForm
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

        private static CheckBox NewCheckBox(string name, string text, Point location, int tabIndex)
        {
            return new CheckBox
            {
                AutoSize = true,
                Location = location,
                Name = name,
                TabIndex = tabIndex,
                Text = text,
                UseVisualStyleBackColor = true
            };
        }

        private void InitializeComponent()
        {
            this.headerPanel = new Panel();
            this.titleLabel = new Label();
            this.titleTextBox = new TextBox();
            this.descriptionLabel = new Label();
            this.descriptionTextBox = new TextBox();
            this.editorsSplitContainer = new SplitContainer();
            this.sourceGroupBox = new GroupBox();
            this.sourceEditor = new EntityQueryEditorUserControl(ManagedEntityQueryEditorType.SourceClashRuleEditor);
            this.targetGroupBox = new GroupBox();
            this.targetEditor = new EntityQueryEditorUserControl(ManagedEntityQueryEditorType.TargetClashRuleEditor);
            this.settingsGroupBox = new GroupBox();
            this.clashTypeCheckBox = NewCheckBox("clashTypeCheckBox", "Clashes", new Point(12, 22), 0);
            this.duplicateTypeCheckBox = NewCheckBox("duplicateTypeCheckBox", "Duplicates", new Point(12, 46), 1);
            this.penetrationDepthCheckBox = NewCheckBox("penetrationDepthCheckBox", "Minimum penetration depth", new Point(200, 22), 2);
            this.penetrationDepthTextBox = new TextBox();
            this.useShortestCheckBox = NewCheckBox("useShortestCheckBox", "Use shortest distance", new Point(520, 22), 4);
            this.volumeCheckBox = NewCheckBox("volumeCheckBox", "Minimum clash volume", new Point(200, 46), 5);
            this.volumeTextBox = new TextBox();
            this.sameModelCheckBox = NewCheckBox("sameModelCheckBox", "Include clashes between components of the same model", new Point(12, 74), 7);
            this.sameSystemCheckBox = NewCheckBox("sameSystemCheckBox", "Include clashes between components of the same system", new Point(12, 96), 8);
            this.subpartsCheckBox = NewCheckBox("subpartsCheckBox", "Include clashes between subparts of the same component", new Point(12, 118), 9);
            this.distanceTypeCheckBox = NewCheckBox("distanceTypeCheckBox", "Minimum distance", new Point(200, 74), 10);
            this.minimumDistanceTextBox = new TextBox { Location = new Point(400, 72), Name = "minimumDistanceTextBox", Size = new Size(100, 20), TabIndex = 11, TextAlign = HorizontalAlignment.Right };
            this.bottomPanel = new FlowLayoutPanel();
            this.headerPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.editorsSplitContainer)).BeginInit();
            this.editorsSplitContainer.Panel1.SuspendLayout();
            this.editorsSplitContainer.Panel2.SuspendLayout();
            this.editorsSplitContainer.SuspendLayout();
            this.sourceGroupBox.SuspendLayout();
            this.targetGroupBox.SuspendLayout();
            this.settingsGroupBox.SuspendLayout();
            this.SuspendLayout();
            //
            // headerPanel: title and description of the rule
            //
            this.headerPanel.Controls.Add(this.titleLabel);
            this.headerPanel.Controls.Add(this.titleTextBox);
            this.headerPanel.Controls.Add(this.descriptionLabel);
            this.headerPanel.Controls.Add(this.descriptionTextBox);
            this.headerPanel.Dock = DockStyle.Top;
            this.headerPanel.Name = "headerPanel";
            this.headerPanel.Size = new Size(1100, 96);
            this.titleLabel.AutoSize = true;
            this.titleLabel.Location = new Point(12, 12);
            this.titleLabel.Name = "titleLabel";
            this.titleLabel.Text = "Name";
            this.titleTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.titleTextBox.Location = new Point(110, 9);
            this.titleTextBox.Name = "titleTextBox";
            this.titleTextBox.Size = new Size(976, 20);
            this.titleTextBox.TabIndex = 0;
            this.descriptionLabel.AutoSize = true;
            this.descriptionLabel.Location = new Point(12, 40);
            this.descriptionLabel.Name = "descriptionLabel";
            this.descriptionLabel.Text = "Description";
            this.descriptionTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.descriptionTextBox.Location = new Point(110, 37);
            this.descriptionTextBox.Multiline = true;
            this.descriptionTextBox.Name = "descriptionTextBox";
            this.descriptionTextBox.ScrollBars = ScrollBars.Vertical;
            this.descriptionTextBox.Size = new Size(976, 50);
            this.descriptionTextBox.TabIndex = 1;
            //
            // editorsSplitContainer: source editor left, target editor right
            //
            this.editorsSplitContainer.Dock = DockStyle.Fill;
            this.editorsSplitContainer.Name = "editorsSplitContainer";
            this.editorsSplitContainer.Panel1.Controls.Add(this.sourceGroupBox);
            this.editorsSplitContainer.Panel2.Controls.Add(this.targetGroupBox);
            this.editorsSplitContainer.Size = new Size(1100, 420);
            this.editorsSplitContainer.SplitterDistance = 548;
            this.editorsSplitContainer.TabIndex = 2;
            this.sourceGroupBox.Controls.Add(this.sourceEditor);
            this.sourceGroupBox.Dock = DockStyle.Fill;
            this.sourceGroupBox.Name = "sourceGroupBox";
            this.sourceGroupBox.Text = "Source components";
            this.sourceEditor.Dock = DockStyle.Fill;
            this.sourceEditor.Name = "sourceEditor";
            this.sourceEditor.TabIndex = 0;
            this.targetGroupBox.Controls.Add(this.targetEditor);
            this.targetGroupBox.Dock = DockStyle.Fill;
            this.targetGroupBox.Name = "targetGroupBox";
            this.targetGroupBox.Text = "Target components";
            this.targetEditor.Dock = DockStyle.Fill;
            this.targetEditor.Name = "targetEditor";
            this.targetEditor.TabIndex = 0;
            //
            // settingsGroupBox: the clash settings of the rule
            //
            this.settingsGroupBox.Controls.Add(this.clashTypeCheckBox);
            this.settingsGroupBox.Controls.Add(this.duplicateTypeCheckBox);
            this.settingsGroupBox.Controls.Add(this.penetrationDepthCheckBox);
            this.settingsGroupBox.Controls.Add(this.penetrationDepthTextBox);
            this.settingsGroupBox.Controls.Add(this.useShortestCheckBox);
            this.settingsGroupBox.Controls.Add(this.volumeCheckBox);
            this.settingsGroupBox.Controls.Add(this.volumeTextBox);
            this.settingsGroupBox.Controls.Add(this.sameModelCheckBox);
            this.settingsGroupBox.Controls.Add(this.sameSystemCheckBox);
            this.settingsGroupBox.Controls.Add(this.subpartsCheckBox);
            this.settingsGroupBox.Controls.Add(this.distanceTypeCheckBox);
            this.settingsGroupBox.Controls.Add(this.minimumDistanceTextBox);
            this.settingsGroupBox.Dock = DockStyle.Bottom;
            this.settingsGroupBox.Name = "settingsGroupBox";
            this.settingsGroupBox.Size = new Size(1100, 146);
            this.settingsGroupBox.TabIndex = 3;
            this.settingsGroupBox.Text = "Settings";
            this.clashTypeCheckBox.CheckedChanged += new System.EventHandler(this.ClashTypeCheckBox_CheckedChanged);
            this.duplicateTypeCheckBox.CheckedChanged += new System.EventHandler(this.DuplicateTypeCheckBox_CheckedChanged);
            this.penetrationDepthCheckBox.CheckedChanged += new System.EventHandler(this.PenetrationDepthCheckBox_CheckedChanged);
            this.penetrationDepthTextBox.Location = new Point(400, 20);
            this.penetrationDepthTextBox.Name = "penetrationDepthTextBox";
            this.penetrationDepthTextBox.Size = new Size(100, 20);
            this.penetrationDepthTextBox.TabIndex = 3;
            this.penetrationDepthTextBox.TextAlign = HorizontalAlignment.Right;
            this.penetrationDepthTextBox.Click += new System.EventHandler(this.PenetrationDepthTextBox_Click);
            this.penetrationDepthTextBox.Validated += new System.EventHandler(this.PenetrationDepthTextBox_Validated);
            this.volumeCheckBox.CheckedChanged += new System.EventHandler(this.VolumeCheckBox_CheckedChanged);
            this.volumeTextBox.Location = new Point(400, 44);
            this.volumeTextBox.Name = "volumeTextBox";
            this.volumeTextBox.Size = new Size(100, 20);
            this.volumeTextBox.TabIndex = 6;
            this.volumeTextBox.TextAlign = HorizontalAlignment.Right;
            this.volumeTextBox.Click += new System.EventHandler(this.VolumeTextBox_Click);
            this.volumeTextBox.Validated += new System.EventHandler(this.VolumeTextBox_Validated);
            this.sameModelCheckBox.CheckedChanged += new System.EventHandler(this.SameModelCheckBox_CheckedChanged);
            this.sameSystemCheckBox.CheckedChanged += new System.EventHandler(this.SameSystemCheckBox_CheckedChanged);
            this.subpartsCheckBox.CheckedChanged += new System.EventHandler(this.SubpartsCheckBox_CheckedChanged);
            this.distanceTypeCheckBox.CheckedChanged += new System.EventHandler(this.DistanceTypeCheckBox_CheckedChanged);
            this.minimumDistanceTextBox.Validated += new System.EventHandler(this.MinimumDistanceTextBox_Validated);
            //
            // bottomPanel: Save and Cancel (the source editor's buttons, moved here)
            //
            this.bottomPanel.Dock = DockStyle.Bottom;
            this.bottomPanel.FlowDirection = FlowDirection.RightToLeft;
            this.bottomPanel.Name = "bottomPanel";
            this.bottomPanel.Padding = new Padding(6);
            this.bottomPanel.Size = new Size(1100, 38);
            this.bottomPanel.TabIndex = 4;
            //
            // ClashRuleEditorForm
            //
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1100, 700);
            this.Controls.Add(this.editorsSplitContainer);
            this.Controls.Add(this.headerPanel);
            this.Controls.Add(this.settingsGroupBox);
            this.Controls.Add(this.bottomPanel);
            this.MinimizeBox = false;
            this.MinimumSize = new Size(800, 600);
            this.Name = "ClashRuleEditorForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Clash Rule";
            this.FormClosing += new FormClosingEventHandler(this.ClashRuleEditorForm_FormClosing);
            this.headerPanel.ResumeLayout(false);
            this.headerPanel.PerformLayout();
            this.sourceGroupBox.ResumeLayout(false);
            this.targetGroupBox.ResumeLayout(false);
            this.editorsSplitContainer.Panel1.ResumeLayout(false);
            this.editorsSplitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.editorsSplitContainer)).EndInit();
            this.editorsSplitContainer.ResumeLayout(false);
            this.settingsGroupBox.ResumeLayout(false);
            this.settingsGroupBox.PerformLayout();
            this.ResumeLayout(false);
        }

        private Panel headerPanel;
        private Label titleLabel;
        private TextBox titleTextBox;
        private Label descriptionLabel;
        private TextBox descriptionTextBox;
        private SplitContainer editorsSplitContainer;
        private GroupBox sourceGroupBox;
        private EntityQueryEditorUserControl sourceEditor;
        private GroupBox targetGroupBox;
        private EntityQueryEditorUserControl targetEditor;
        private GroupBox settingsGroupBox;
        private CheckBox clashTypeCheckBox;
        private CheckBox duplicateTypeCheckBox;
        private CheckBox penetrationDepthCheckBox;
        private TextBox penetrationDepthTextBox;
        private CheckBox useShortestCheckBox;
        private CheckBox volumeCheckBox;
        private TextBox volumeTextBox;
        private CheckBox sameModelCheckBox;
        private CheckBox sameSystemCheckBox;
        private CheckBox subpartsCheckBox;
        private FlowLayoutPanel bottomPanel;
        private CheckBox distanceTypeCheckBox;
        private TextBox minimumDistanceTextBox;
    }
}
