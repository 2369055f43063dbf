namespace AlleTro
{
    partial class MessageDialog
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
            this.lbl_MessageLabel = new System.Windows.Forms.Label();
            this.cb_dontShowAgain = new System.Windows.Forms.CheckBox();
            this.btn_Ok = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.panel1 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbl_MessageLabel
            // 
            this.lbl_MessageLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_MessageLabel.Location = new System.Drawing.Point(80, 15);
            this.lbl_MessageLabel.Name = "lbl_MessageLabel";
            this.lbl_MessageLabel.Size = new System.Drawing.Size(358, 64);
            this.lbl_MessageLabel.TabIndex = 0;
            this.lbl_MessageLabel.Text = "----message text----";
            this.lbl_MessageLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cb_dontShowAgain
            // 
            this.cb_dontShowAgain.AutoSize = true;
            this.cb_dontShowAgain.Location = new System.Drawing.Point(11, 14);
            this.cb_dontShowAgain.Name = "cb_dontShowAgain";
            this.cb_dontShowAgain.Size = new System.Drawing.Size(142, 17);
            this.cb_dontShowAgain.TabIndex = 1;
            this.cb_dontShowAgain.Text = "don't show me this again";
            this.cb_dontShowAgain.UseVisualStyleBackColor = true;
            // 
            // btn_Ok
            // 
            this.btn_Ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Ok.Location = new System.Drawing.Point(366, 10);
            this.btn_Ok.Name = "btn_Ok";
            this.btn_Ok.Size = new System.Drawing.Size(75, 23);
            this.btn_Ok.TabIndex = 2;
            this.btn_Ok.Text = "OK";
            this.btn_Ok.UseVisualStyleBackColor = true;
            this.btn_Ok.Click += new System.EventHandler(this.btn_Ok_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::AlleTro.Properties.Resources.JaltaTra_128;
            this.pictureBox1.Location = new System.Drawing.Point(8, 15);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(64, 64);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox1.TabIndex = 3;
            this.pictureBox1.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Control;
            this.panel1.Controls.Add(this.btn_Ok);
            this.panel1.Controls.Add(this.cb_dontShowAgain);
            this.panel1.Location = new System.Drawing.Point(-3, 93);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(456, 45);
            this.panel1.TabIndex = 4;
            // 
            // MessageDialog
            // 
            this.AcceptButton = this.btn_Ok;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(449, 134);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.lbl_MessageLabel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MessageDialog";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "JaltaTra Zoom";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lbl_MessageLabel;
        private System.Windows.Forms.CheckBox cb_dontShowAgain;
        private System.Windows.Forms.Button btn_Ok;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Panel panel1;
    }
}
