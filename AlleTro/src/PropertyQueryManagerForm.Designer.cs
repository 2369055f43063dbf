namespace AlleTro
{
    partial class PropertyQueryManagerForm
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
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.panelTop = new System.Windows.Forms.Panel();
            this.panelCentral = new System.Windows.Forms.Panel();
            this.radTreeView = new Telerik.WinControls.UI.RadTreeView();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.buttonClose = new System.Windows.Forms.Button();
            this.CancelButton = this.buttonClose;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PropertyQueryManagerFormClosing);
            this.buttonsUC = new AlleTro.PropertyQueryManagerFormButtons();
            this.tableLayoutPanel.SuspendLayout();
            this.panelTop.SuspendLayout();
            this.panelCentral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radTreeView)).BeginInit();
            this.panelBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel.ColumnCount = 1;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.Controls.Add(this.panelTop, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.panelCentral, 0, 1);
            this.tableLayoutPanel.Controls.Add(this.panelBottom, 0, 2);
            this.tableLayoutPanel.Location = new System.Drawing.Point(13, 13);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 3;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.Size = new System.Drawing.Size(435, 456);
            this.tableLayoutPanel.TabIndex = 0;
            // 
            // panelTop
            // 
            this.panelTop.AutoSize = true;
            this.panelTop.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelTop.Controls.Add(this.buttonsUC);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelTop.Location = new System.Drawing.Point(285, 3);
            this.panelTop.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(150, 30);
            this.panelTop.TabIndex = 1;
            // 
            // panelCentral
            // 
            this.panelCentral.Controls.Add(this.radTreeView);
            this.panelCentral.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelCentral.Location = new System.Drawing.Point(0, 36);
            this.panelCentral.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.panelCentral.Name = "panelCentral";
            this.panelCentral.Size = new System.Drawing.Size(435, 394);
            this.panelCentral.TabIndex = 0;
            // 
            // radTreeView
            // 
            this.radTreeView.AllowDragDrop = true;
            this.radTreeView.AllowDrop = true;
            this.radTreeView.AllowEdit = true;
            this.radTreeView.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.radTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radTreeView.LineColor = System.Drawing.Color.Black;
            this.radTreeView.Location = new System.Drawing.Point(0, 0);
            this.radTreeView.MultiSelect = true;
            this.radTreeView.Name = "radTreeView";
            this.radTreeView.RootElement.ControlBounds = new System.Drawing.Rectangle(0, 0, 435, 394);
            this.radTreeView.Size = new System.Drawing.Size(435, 394);
            this.radTreeView.SpacingBetweenNodes = -1;
            this.radTreeView.TabIndex = 0;
            this.radTreeView.ThemeName = "Windows8";
            // 
            // panelBottom
            // 
            this.panelBottom.Controls.Add(this.buttonClose);
            this.panelBottom.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelBottom.Location = new System.Drawing.Point(1, 433);
            this.panelBottom.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new System.Drawing.Size(434, 23);
            this.panelBottom.TabIndex = 2;
            // 
            // buttonClose
            // 
            this.buttonClose.AutoSize = true;
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonClose.Dock = System.Windows.Forms.DockStyle.Right;
            this.buttonClose.Location = new System.Drawing.Point(359, 0);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(75, 23);
            this.buttonClose.TabIndex = 27;
            this.buttonClose.Text = "Close";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // buttonsUC
            // 
            this.buttonsUC.AutoSize = true;
            this.buttonsUC.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.buttonsUC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonsUC.Location = new System.Drawing.Point(0, 0);
            this.buttonsUC.Margin = new System.Windows.Forms.Padding(0);
            this.buttonsUC.Name = "buttonsUC";
            this.buttonsUC.Size = new System.Drawing.Size(150, 30);
            this.buttonsUC.TabIndex = 0;
            // 
            // PropertyQueryManagerForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonClose;
            this.ClientSize = new System.Drawing.Size(460, 481);
            this.Controls.Add(this.tableLayoutPanel);
            this.MinimumSize = this.ClientSize;
            this.Name = "PropertyQueryManagerForm";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Text = "Edit smart properties";
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            this.panelCentral.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radTreeView)).EndInit();
            this.panelBottom.ResumeLayout(false);
            this.panelBottom.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private System.Windows.Forms.Panel panelTop;
        private System.Windows.Forms.Panel panelCentral;
        private System.Windows.Forms.Panel panelBottom;
        private System.Windows.Forms.Button buttonClose;
        private PropertyQueryManagerFormButtons buttonsUC;
        private Telerik.WinControls.UI.RadTreeView radTreeView;
    }
}
