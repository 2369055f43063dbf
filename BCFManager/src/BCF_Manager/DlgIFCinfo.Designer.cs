namespace BCF_Manager
{
    partial class DlgIFCinfo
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            this.lblInfo1 = new System.Windows.Forms.Label();
            this.btnCheckPresence = new System.Windows.Forms.Button();
            this.lblCopyIfcGuid = new System.Windows.Forms.Label();
            this.txtIFCguid = new System.Windows.Forms.TextBox();
            this.dgvIFC = new System.Windows.Forms.DataGridView();
            this.ifcGUID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.revitId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ifcVisible = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ifcSelected = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ifcColored = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ifcCategory = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtRevitId = new System.Windows.Forms.TextBox();
            this.lblCopyRevitId = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.btnOk = new System.Windows.Forms.Button();
            this.lblCam = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dgvIFC)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblInfo1
            // 
            this.lblInfo1.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.lblInfo1, 2);
            this.lblInfo1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblInfo1.Location = new System.Drawing.Point(6, 6);
            this.lblInfo1.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.lblInfo1.MaximumSize = new System.Drawing.Size(750, 0);
            this.lblInfo1.Name = "lblInfo1";
            this.lblInfo1.Size = new System.Drawing.Size(750, 25);
            this.lblInfo1.TabIndex = 0;
            this.lblInfo1.Text = "info1";
            // 
            // btnCheckPresence
            // 
            this.btnCheckPresence.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.btnCheckPresence.Location = new System.Drawing.Point(6, 690);
            this.btnCheckPresence.Name = "btnCheckPresence";
            this.btnCheckPresence.Size = new System.Drawing.Size(291, 33);
            this.btnCheckPresence.TabIndex = 5;
            this.btnCheckPresence.Text = "Check components";
            this.btnCheckPresence.UseVisualStyleBackColor = true;
            this.btnCheckPresence.Click += new System.EventHandler(this.btnCheckPresence_Click);
            // 
            // lblCopyIfcGuid
            // 
            this.lblCopyIfcGuid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCopyIfcGuid.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCopyIfcGuid.Location = new System.Drawing.Point(6, 583);
            this.lblCopyIfcGuid.Name = "lblCopyIfcGuid";
            this.lblCopyIfcGuid.Size = new System.Drawing.Size(508, 52);
            this.lblCopyIfcGuid.TabIndex = 3;
            this.lblCopyIfcGuid.Text = "IFC GUID (to copy)";
            this.lblCopyIfcGuid.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtIFCguid
            // 
            this.txtIFCguid.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtIFCguid.Location = new System.Drawing.Point(520, 593);
            this.txtIFCguid.Name = "txtIFCguid";
            this.txtIFCguid.ReadOnly = true;
            this.txtIFCguid.Size = new System.Drawing.Size(338, 31);
            this.txtIFCguid.TabIndex = 4;
            // 
            // dgvIFC
            // 
            this.dgvIFC.AllowUserToAddRows = false;
            this.dgvIFC.AllowUserToDeleteRows = false;
            this.dgvIFC.AllowUserToResizeRows = false;
            this.dgvIFC.BackgroundColor = System.Drawing.SystemColors.ControlLightLight;
            this.dgvIFC.CausesValidation = false;
            this.dgvIFC.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dgvIFC.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.dgvIFC.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvIFC.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvIFC.ColumnHeadersHeight = 34;
            this.dgvIFC.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvIFC.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ifcGUID,
            this.revitId,
            this.ifcVisible,
            this.ifcSelected,
            this.ifcColored,
            this.ifcCategory});
            this.tableLayoutPanel1.SetColumnSpan(this.dgvIFC, 2);
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvIFC.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvIFC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvIFC.GridColor = System.Drawing.SystemColors.ControlLight;
            this.dgvIFC.Location = new System.Drawing.Point(6, 62);
            this.dgvIFC.MultiSelect = false;
            this.dgvIFC.Name = "dgvIFC";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvIFC.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvIFC.RowHeadersVisible = false;
            this.dgvIFC.RowHeadersWidth = 62;
            this.dgvIFC.RowTemplate.Height = 18;
            this.dgvIFC.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvIFC.ShowCellErrors = false;
            this.dgvIFC.ShowRowErrors = false;
            this.dgvIFC.Size = new System.Drawing.Size(852, 518);
            this.dgvIFC.TabIndex = 1;
            this.dgvIFC.SelectionChanged += new System.EventHandler(this.dgvIFC_SelectionChanged);
            this.dgvIFC.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgvIFC_MouseDown);
            // 
            // ifcGUID
            // 
            dataGridViewCellStyle4.Format = "N0";
            dataGridViewCellStyle4.NullValue = null;
            this.ifcGUID.DefaultCellStyle = dataGridViewCellStyle4;
            this.ifcGUID.FillWeight = 35.90664F;
            this.ifcGUID.HeaderText = "IFC GUID";
            this.ifcGUID.MinimumWidth = 8;
            this.ifcGUID.Name = "ifcGUID";
            this.ifcGUID.ReadOnly = true;
            this.ifcGUID.Width = 146;
            // 
            // revitId
            // 
            this.revitId.HeaderText = "RevitId";
            this.revitId.MinimumWidth = 8;
            this.revitId.Name = "revitId";
            this.revitId.Width = 50;
            // 
            // ifcVisible
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.NullValue = null;
            this.ifcVisible.DefaultCellStyle = dataGridViewCellStyle5;
            this.ifcVisible.FillWeight = 143.7071F;
            this.ifcVisible.HeaderText = "Visible";
            this.ifcVisible.MinimumWidth = 8;
            this.ifcVisible.Name = "ifcVisible";
            this.ifcVisible.ReadOnly = true;
            this.ifcVisible.Width = 55;
            // 
            // ifcSelected
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.ifcSelected.DefaultCellStyle = dataGridViewCellStyle6;
            this.ifcSelected.FillWeight = 242.6295F;
            this.ifcSelected.HeaderText = "Selected";
            this.ifcSelected.MinimumWidth = 8;
            this.ifcSelected.Name = "ifcSelected";
            this.ifcSelected.ReadOnly = true;
            this.ifcSelected.Width = 55;
            // 
            // ifcColored
            // 
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.ifcColored.DefaultCellStyle = dataGridViewCellStyle7;
            this.ifcColored.HeaderText = "Color";
            this.ifcColored.MinimumWidth = 8;
            this.ifcColored.Name = "ifcColored";
            this.ifcColored.ReadOnly = true;
            this.ifcColored.Width = 55;
            // 
            // ifcCategory
            // 
            this.ifcCategory.HeaderText = "Type";
            this.ifcCategory.MinimumWidth = 8;
            this.ifcCategory.Name = "ifcCategory";
            this.ifcCategory.ReadOnly = true;
            this.ifcCategory.Width = 162;
            // 
            // txtRevitId
            // 
            this.txtRevitId.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtRevitId.Location = new System.Drawing.Point(520, 645);
            this.txtRevitId.Name = "txtRevitId";
            this.txtRevitId.ReadOnly = true;
            this.txtRevitId.Size = new System.Drawing.Size(338, 31);
            this.txtRevitId.TabIndex = 8;
            // 
            // lblCopyRevitId
            // 
            this.lblCopyRevitId.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCopyRevitId.Location = new System.Drawing.Point(6, 635);
            this.lblCopyRevitId.Name = "lblCopyRevitId";
            this.lblCopyRevitId.Size = new System.Drawing.Size(508, 52);
            this.lblCopyRevitId.TabIndex = 7;
            this.lblCopyRevitId.Text = "Revit ID (to copy)";
            this.lblCopyRevitId.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel1.Controls.Add(this.lblInfo1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnCheckPresence, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.txtRevitId, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.btnOk, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.txtIFCguid, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.lblCopyRevitId, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.dgvIFC, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblCam, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblCopyIfcGuid, 0, 3);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Padding = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.tableLayoutPanel1.RowCount = 6;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(864, 729);
            this.tableLayoutPanel1.TabIndex = 9;
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnOk.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnOk.Location = new System.Drawing.Point(756, 690);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(102, 33);
            this.btnOk.TabIndex = 6;
            this.btnOk.Text = "&Close";
            this.btnOk.UseVisualStyleBackColor = true;
            // 
            // lblCam
            // 
            this.lblCam.AutoSize = true;
            this.lblCam.Location = new System.Drawing.Point(6, 34);
            this.lblCam.Name = "lblCam";
            this.lblCam.Size = new System.Drawing.Size(153, 25);
            this.lblCam.TabIndex = 9;
            this.lblCam.Text = "Debug Cam Info: ";
            this.lblCam.Visible = false;
            // 
            // DlgIFCinfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(144F, 144F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.btnOk;
            this.ClientSize = new System.Drawing.Size(864, 729);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Icon = BcfManagerResources.Resources.Icon;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(871, 330);
            this.Name = "DlgIFCinfo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Viewpoint info";
            this.Shown += new System.EventHandler(this.DlgIFCinfo_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.dgvIFC)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblInfo1;
        private System.Windows.Forms.Button btnCheckPresence;
        private System.Windows.Forms.Label lblCopyIfcGuid;
        private System.Windows.Forms.TextBox txtIFCguid;
        private System.Windows.Forms.DataGridView dgvIFC;
        private System.Windows.Forms.DataGridViewTextBoxColumn ifcGUID;
        private System.Windows.Forms.DataGridViewTextBoxColumn revitId;
        private System.Windows.Forms.DataGridViewTextBoxColumn ifcVisible;
        private System.Windows.Forms.DataGridViewTextBoxColumn ifcSelected;
        private System.Windows.Forms.DataGridViewTextBoxColumn ifcColored;
        private System.Windows.Forms.DataGridViewTextBoxColumn ifcCategory;
        private System.Windows.Forms.TextBox txtRevitId;
        private System.Windows.Forms.Label lblCopyRevitId;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Label lblCam;
    }
}
