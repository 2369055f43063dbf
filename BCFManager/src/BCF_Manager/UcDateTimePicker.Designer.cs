namespace BCF_Manager
{
    partial class UcDateTimePicker
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel mainTableLayout;
        private System.Windows.Forms.DateTimePicker dtpDeadline;
        private ToolButton btnClearDeadline;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.dtpDeadline = new System.Windows.Forms.DateTimePicker();
            this.mainTableLayout = new System.Windows.Forms.TableLayoutPanel();
            this.btnClearDeadline = new ToolButton();
            this.mainTableLayout.SuspendLayout();
            this.SuspendLayout();
            // 
            // dtpDeadline
            // 
            this.dtpDeadline.AccessibleName = "dtpDeadline";
            this.dtpDeadline.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.dtpDeadline.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpDeadline.Location = new System.Drawing.Point(2, 2);
            this.dtpDeadline.Margin = new System.Windows.Forms.Padding(2, 0, 4, 0);
            this.dtpDeadline.Name = "dtpDeadline";
            this.dtpDeadline.Size = new System.Drawing.Size(105, 20);
            this.dtpDeadline.TabIndex = 4;
            this.dtpDeadline.TabStop = false;
            this.dtpDeadline.ValueChanged += new System.EventHandler(this.dtpDeadline_ValueChanged);
            this.dtpDeadline.DropDown += new System.EventHandler(this.dtpDeadline_DropDown);
            this.dtpDeadline.Enter += new System.EventHandler(this.dtpDeadline_Enter);
            this.dtpDeadline.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dtpDeadline_MouseDown);
            // 
            // mainTableLayout
            // 
            this.mainTableLayout.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.mainTableLayout.ColumnCount = 3;
            this.mainTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mainTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.mainTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.mainTableLayout.Controls.Add(this.dtpDeadline, 0, 0);
            this.mainTableLayout.Controls.Add(this.btnClearDeadline, 2, 0);
            this.mainTableLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainTableLayout.Location = new System.Drawing.Point(0, 0);
            this.mainTableLayout.Margin = new System.Windows.Forms.Padding(0);
            this.mainTableLayout.Name = "mainTableLayout";
            this.mainTableLayout.RowCount = 1;
            this.mainTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.mainTableLayout.Size = new System.Drawing.Size(133, 24);
            this.mainTableLayout.TabIndex = 0;
            // 
            // btnClearDeadline
            // 
            this.btnClearDeadline.AccessibleName = "btnClearDeadline";
            this.btnClearDeadline.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnClearDeadline.AutoSize = true;
            this.btnClearDeadline.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnClearDeadline.FlatAppearance.BorderSize = 0;
            this.btnClearDeadline.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClearDeadline.Image = BcfManagerResources.Resources.Icon_Delete_16;
            this.btnClearDeadline.Location = new System.Drawing.Point(111, 1);
            this.btnClearDeadline.Margin = new System.Windows.Forms.Padding(0);
            this.btnClearDeadline.Name = "btnClearDeadline";
            this.btnClearDeadline.Size = new System.Drawing.Size(22, 22);
            this.btnClearDeadline.TabIndex = 7;
            this.btnClearDeadline.TabStop = false;
            this.btnClearDeadline.UseVisualStyleBackColor = true;
            this.btnClearDeadline.Click += new System.EventHandler(this.btnClearDeadline_Click);
            // 
            // UcDateTimePicker
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoSize = true;
            this.Controls.Add(this.mainTableLayout);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "UcDateTimePicker";
            this.Size = new System.Drawing.Size(133, 24);
            this.mainTableLayout.ResumeLayout(false);
            this.mainTableLayout.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
