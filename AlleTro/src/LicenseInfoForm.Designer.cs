namespace AlleTro
{
    partial class LicenseInfoForm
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
            this.lblActiveLicense = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.browserPanel = new System.Windows.Forms.Panel();
            this.btnContinue = new System.Windows.Forms.Button();
            this.btnShowInBrowser = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblActiveLicense
            // 
            this.lblActiveLicense.AutoEllipsis = true;
            this.lblActiveLicense.AutoSize = true;
            this.lblActiveLicense.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblActiveLicense.Location = new System.Drawing.Point(12, 11);
            this.lblActiveLicense.Name = "lblActiveLicense";
            this.lblActiveLicense.Size = new System.Drawing.Size(203, 16);
            this.lblActiveLicense.TabIndex = 1;
            this.lblActiveLicense.Text = "_Active JaltaTra Zoom license";
            this.lblActiveLicense.Visible = false;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(665, 519);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(140, 23);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "_Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // browserPanel
            // 
            this.browserPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.browserPanel.Location = new System.Drawing.Point(0, 0);
            this.browserPanel.Margin = new System.Windows.Forms.Padding(0);
            this.browserPanel.Name = "browserPanel";
            this.browserPanel.Size = new System.Drawing.Size(817, 488);
            this.browserPanel.TabIndex = 12;
            // 
            // btnContinue
            // 
            this.btnContinue.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnContinue.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnContinue.Location = new System.Drawing.Point(285, 501);
            this.btnContinue.Name = "btnContinue";
            this.btnContinue.Size = new System.Drawing.Size(247, 41);
            this.btnContinue.TabIndex = 15;
            this.btnContinue.Text = "_Continue";
            this.btnContinue.UseVisualStyleBackColor = true;
            this.btnContinue.Click += new System.EventHandler(this.btnContinue_Click);
            // 
            // btnShowInBrowser
            // 
            this.btnShowInBrowser.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnShowInBrowser.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnShowInBrowser.Location = new System.Drawing.Point(10, 519);
            this.btnShowInBrowser.Name = "btnShowInBrowser";
            this.btnShowInBrowser.Size = new System.Drawing.Size(140, 23);
            this.btnShowInBrowser.TabIndex = 15;
            this.btnShowInBrowser.Text = "_ShowInBrowser";
            this.btnShowInBrowser.UseVisualStyleBackColor = true;
            this.btnShowInBrowser.Click += new System.EventHandler(this.btnShowInBrowser_Click);
            // 
            // LicenseInfoForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(817, 554);
            this.Controls.Add(this.btnShowInBrowser);
            this.Controls.Add(this.btnContinue);
            this.Controls.Add(this.browserPanel);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.lblActiveLicense);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(673, 535);
            this.Name = "LicenseInfoForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "_My license";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.LicenseInfoForm_Closed);
            this.Shown += new System.EventHandler(this.LicenseInfoForm_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblActiveLicense;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Panel browserPanel;
        private System.Windows.Forms.Button btnShowInBrowser;
        private System.Windows.Forms.Button btnContinue;
    }
}
