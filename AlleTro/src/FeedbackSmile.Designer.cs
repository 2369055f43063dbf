namespace AlleTro
{
    partial class FeedbackSmile
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            this.lbl_Rate = new System.Windows.Forms.Label();
            this.imgPositive = new System.Windows.Forms.PictureBox();
            this.imgNeutral = new System.Windows.Forms.PictureBox();
            this.imgNegative = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.imgPositive)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgNeutral)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgNegative)).BeginInit();
            this.SuspendLayout();
            // 
            // lbl_Rate
            // 
            this.lbl_Rate.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Rate.Location = new System.Drawing.Point(12, 9);
            this.lbl_Rate.Name = "lbl_Rate";
            this.lbl_Rate.Size = new System.Drawing.Size(353, 25);
            this.lbl_Rate.TabIndex = 27;
            this.lbl_Rate.Text = "--rate your experience of today:--";
            this.lbl_Rate.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // imgPositive
            // 
            this.imgPositive.Image = Properties.Resources.Feedback_SmilePositive_16;
            this.imgPositive.Location = new System.Drawing.Point(89, 49);
            this.imgPositive.Margin = new System.Windows.Forms.Padding(0, 0, 25, 0);
            this.imgPositive.Name = "imgPositive";
            this.imgPositive.Size = new System.Drawing.Size(48, 48);
            this.imgPositive.TabIndex = 28;
            this.imgPositive.TabStop = false;
            this.imgPositive.Click += new System.EventHandler(this.imgPositive_Click);
            this.imgPositive.MouseEnter += new System.EventHandler(this.imgPositive_MouseEnter);
            this.imgPositive.MouseLeave += new System.EventHandler(this.imgPositive_MouseLeave);
            // 
            // imgNeutral
            // 
            this.imgNeutral.Image = Properties.Resources.Feedback_SmileNeutral_16;
            this.imgNeutral.Location = new System.Drawing.Point(162, 49);
            this.imgNeutral.Margin = new System.Windows.Forms.Padding(0);
            this.imgNeutral.Name = "imgNeutral";
            this.imgNeutral.Size = new System.Drawing.Size(48, 48);
            this.imgNeutral.TabIndex = 29;
            this.imgNeutral.TabStop = false;
            this.imgNeutral.Click += new System.EventHandler(this.imgNeutral_Click);
            this.imgNeutral.MouseEnter += new System.EventHandler(this.imgNeutral_MouseEnter);
            this.imgNeutral.MouseLeave += new System.EventHandler(this.imgNeutral_MouseLeave);
            // 
            // imgNegative
            // 
            this.imgNegative.Image = Properties.Resources.Feedback_SmileNegative_16;
            this.imgNegative.Location = new System.Drawing.Point(235, 49);
            this.imgNegative.Margin = new System.Windows.Forms.Padding(25, 0, 0, 0);
            this.imgNegative.Name = "imgNegative";
            this.imgNegative.Size = new System.Drawing.Size(48, 48);
            this.imgNegative.TabIndex = 30;
            this.imgNegative.TabStop = false;
            this.imgNegative.Click += new System.EventHandler(this.imgNegative_Click);
            this.imgNegative.MouseEnter += new System.EventHandler(this.imgNegative_MouseEnter);
            this.imgNegative.MouseLeave += new System.EventHandler(this.imgNegative_MouseLeave);
            // 
            // FeedbackSmile
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(377, 106);
            this.Controls.Add(this.imgNegative);
            this.Controls.Add(this.imgNeutral);
            this.Controls.Add(this.imgPositive);
            this.Controls.Add(this.lbl_Rate);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FeedbackSmile";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Deactivate += new System.EventHandler(this.FeedbackSmile_Deactivate);
            ((System.ComponentModel.ISupportInitialize)(this.imgPositive)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgNeutral)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgNegative)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label lbl_Rate;
        private System.Windows.Forms.PictureBox imgPositive;
        private System.Windows.Forms.PictureBox imgNeutral;
        private System.Windows.Forms.PictureBox imgNegative;
    }
}
