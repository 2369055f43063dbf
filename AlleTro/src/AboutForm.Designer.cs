namespace AlleTro
{
    partial class AboutForm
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
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lbl_Version = new System.Windows.Forms.Label();
            this.lbl_Copyrights = new System.Windows.Forms.Label();
            this.groupBoxInformation = new System.Windows.Forms.GroupBox();
            this.labelApiVersion = new System.Windows.Forms.Label();
            this.labelDatabaseVersionValue = new System.Windows.Forms.Label();
            this.labelWebserviceVersionValue = new System.Windows.Forms.Label();
            this.labelApiVersionValue = new System.Windows.Forms.Label();
            this.labelIssuePanelVersionValue = new System.Windows.Forms.Label();
            this.labelDatabaseVersion = new System.Windows.Forms.Label();
            this.labelWebserviceVersion = new System.Windows.Forms.Label();
            this.labelIssuePanelVersion = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.groupBoxInformation.SuspendLayout();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.SystemColors.Control;
            this.pictureBox1.Image = global::AlleTro.Properties.Resources.JaltaTra_128;
            this.pictureBox1.Location = new System.Drawing.Point(160, 11);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(2);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(79, 79);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // lbl_Version
            // 
            this.lbl_Version.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_Version.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Version.Location = new System.Drawing.Point(6, 20);
            this.lbl_Version.Name = "lbl_Version";
            this.lbl_Version.Size = new System.Drawing.Size(343, 16);
            this.lbl_Version.TabIndex = 2;
            this.lbl_Version.Text = "Version 0.x (build w.x.y.z)";
            this.lbl_Version.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_Copyrights
            // 
            this.lbl_Copyrights.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_Copyrights.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Copyrights.Location = new System.Drawing.Point(6, 139);
            this.lbl_Copyrights.Name = "lbl_Copyrights";
            this.lbl_Copyrights.Size = new System.Drawing.Size(343, 13);
            this.lbl_Copyrights.TabIndex = 3;
            this.lbl_Copyrights.Text = "© 1994 - 2016 Privivex BV. All rights reserved.";
            this.lbl_Copyrights.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBoxInformation
            // 
            this.groupBoxInformation.Controls.Add(this.labelApiVersion);
            this.groupBoxInformation.Controls.Add(this.labelDatabaseVersionValue);
            this.groupBoxInformation.Controls.Add(this.labelWebserviceVersionValue);
            this.groupBoxInformation.Controls.Add(this.labelApiVersionValue);
            this.groupBoxInformation.Controls.Add(this.labelIssuePanelVersionValue);
            this.groupBoxInformation.Controls.Add(this.labelDatabaseVersion);
            this.groupBoxInformation.Controls.Add(this.labelWebserviceVersion);
            this.groupBoxInformation.Controls.Add(this.labelIssuePanelVersion);
            this.groupBoxInformation.Controls.Add(this.lbl_Copyrights);
            this.groupBoxInformation.Controls.Add(this.lbl_Version);
            this.groupBoxInformation.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxInformation.Location = new System.Drawing.Point(15, 95);
            this.groupBoxInformation.Name = "groupBoxInformation";
            this.groupBoxInformation.Size = new System.Drawing.Size(355, 162);
            this.groupBoxInformation.TabIndex = 4;
            this.groupBoxInformation.TabStop = false;
            this.groupBoxInformation.Text = "JaltaTra Zoom";
            // 
            // labelApiVersion
            // 
            this.labelApiVersion.AutoSize = true;
            this.labelApiVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelApiVersion.Location = new System.Drawing.Point(6, 62);
            this.labelApiVersion.Name = "labelApiVersion";
            this.labelApiVersion.Size = new System.Drawing.Size(27, 13);
            this.labelApiVersion.TabIndex = 7;
            this.labelApiVersion.Text = "API:";
            // 
            // labelDatabaseVersionValue
            // 
            this.labelDatabaseVersionValue.AutoSize = true;
            this.labelDatabaseVersionValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDatabaseVersionValue.Location = new System.Drawing.Point(145, 102);
            this.labelDatabaseVersionValue.Name = "labelDatabaseVersionValue";
            this.labelDatabaseVersionValue.Size = new System.Drawing.Size(0, 13);
            this.labelDatabaseVersionValue.TabIndex = 13;
            this.labelDatabaseVersionValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelWebserviceVersionValue
            // 
            this.labelWebserviceVersionValue.AutoSize = true;
            this.labelWebserviceVersionValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelWebserviceVersionValue.Location = new System.Drawing.Point(145, 82);
            this.labelWebserviceVersionValue.Name = "labelWebserviceVersionValue";
            this.labelWebserviceVersionValue.Size = new System.Drawing.Size(0, 13);
            this.labelWebserviceVersionValue.TabIndex = 12;
            this.labelWebserviceVersionValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelApiVersionValue
            // 
            this.labelApiVersionValue.AutoSize = true;
            this.labelApiVersionValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelApiVersionValue.Location = new System.Drawing.Point(145, 62);
            this.labelApiVersionValue.Name = "labelApiVersionValue";
            this.labelApiVersionValue.Size = new System.Drawing.Size(0, 13);
            this.labelApiVersionValue.TabIndex = 11;
            this.labelApiVersionValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelIssuePanelVersionValue
            // 
            this.labelIssuePanelVersionValue.AutoSize = true;
            this.labelIssuePanelVersionValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelIssuePanelVersionValue.Location = new System.Drawing.Point(145, 42);
            this.labelIssuePanelVersionValue.Name = "labelIssuePanelVersionValue";
            this.labelIssuePanelVersionValue.Size = new System.Drawing.Size(0, 13);
            this.labelIssuePanelVersionValue.TabIndex = 10;
            this.labelIssuePanelVersionValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelDatabaseVersion
            // 
            this.labelDatabaseVersion.AutoSize = true;
            this.labelDatabaseVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDatabaseVersion.Location = new System.Drawing.Point(6, 102);
            this.labelDatabaseVersion.Name = "labelDatabaseVersion";
            this.labelDatabaseVersion.Size = new System.Drawing.Size(56, 13);
            this.labelDatabaseVersion.TabIndex = 9;
            this.labelDatabaseVersion.Text = "Database:";
            // 
            // labelWebserviceVersion
            // 
            this.labelWebserviceVersion.AutoSize = true;
            this.labelWebserviceVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelWebserviceVersion.Location = new System.Drawing.Point(6, 82);
            this.labelWebserviceVersion.Name = "labelWebserviceVersion";
            this.labelWebserviceVersion.Size = new System.Drawing.Size(67, 13);
            this.labelWebserviceVersion.TabIndex = 8;
            this.labelWebserviceVersion.Text = "Webservice:";
            // 
            // labelIssuePanelVersion
            // 
            this.labelIssuePanelVersion.AutoSize = true;
            this.labelIssuePanelVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelIssuePanelVersion.Location = new System.Drawing.Point(6, 42);
            this.labelIssuePanelVersion.Name = "labelIssuePanelVersion";
            this.labelIssuePanelVersion.Size = new System.Drawing.Size(101, 13);
            this.labelIssuePanelVersion.TabIndex = 6;
            this.labelIssuePanelVersion.Text = "Issue panel version:";
            // 
            // AboutForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(384, 274);
            this.Controls.Add(this.groupBoxInformation);
            this.Controls.Add(this.pictureBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutForm";
            this.Icon = global::AlleTro.Properties.Resources.JaltaTra_Icon;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "About";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.groupBoxInformation.ResumeLayout(false);
            this.groupBoxInformation.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label lbl_Version;
        private System.Windows.Forms.Label lbl_Copyrights;
        private System.Windows.Forms.GroupBox groupBoxInformation;
        private System.Windows.Forms.Label labelIssuePanelVersion;
        private System.Windows.Forms.Label labelDatabaseVersion;
        private System.Windows.Forms.Label labelWebserviceVersion;
        private System.Windows.Forms.Label labelApiVersion;
        private System.Windows.Forms.Label labelApiVersionValue;
        private System.Windows.Forms.Label labelIssuePanelVersionValue;
        private System.Windows.Forms.Label labelWebserviceVersionValue;
        private System.Windows.Forms.Label labelDatabaseVersionValue;
    }
}
