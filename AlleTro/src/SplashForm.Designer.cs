using System.Drawing;
using System.Windows.Forms;

namespace AlleTro
{
    partial class SplashForm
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
            this.logoPictureBox = new PictureBox();
            this.productLabel = new Label();
            this.versionLabel = new Label();
            this.statusLabel = new Label();
            ((System.ComponentModel.ISupportInitialize)(this.logoPictureBox)).BeginInit();
            this.SuspendLayout();
            //
            // logoPictureBox (the logo image is a blank placeholder)
            //
            this.logoPictureBox.Image = new Bitmap(64, 64);
            this.logoPictureBox.Location = new Point(24, 40);
            this.logoPictureBox.Name = "logoPictureBox";
            this.logoPictureBox.Size = new Size(64, 64);
            this.logoPictureBox.SizeMode = PictureBoxSizeMode.StretchImage;
            this.logoPictureBox.TabStop = false;
            //
            // productLabel
            //
            this.productLabel.AutoSize = true;
            this.productLabel.Font = new Font("Segoe UI", 18F, FontStyle.Bold);
            this.productLabel.ForeColor = Color.FromArgb(66, 152, 241);
            this.productLabel.Location = new Point(104, 44);
            this.productLabel.Name = "productLabel";
            this.productLabel.Size = new Size(200, 32);
            //
            // versionLabel
            //
            this.versionLabel.AutoSize = true;
            this.versionLabel.Location = new Point(108, 84);
            this.versionLabel.Name = "versionLabel";
            this.versionLabel.Size = new Size(100, 13);
            //
            // statusLabel
            //
            this.statusLabel.AutoSize = true;
            this.statusLabel.ForeColor = Color.Gray;
            this.statusLabel.Location = new Point(24, 150);
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Size = new Size(100, 13);
            //
            // SplashForm
            //
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(420, 180);
            this.Controls.Add(this.logoPictureBox);
            this.Controls.Add(this.productLabel);
            this.Controls.Add(this.versionLabel);
            this.Controls.Add(this.statusLabel);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "SplashForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "SplashForm";
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.logoPictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private PictureBox logoPictureBox;
        private Label productLabel;
        private Label versionLabel;
        private Label statusLabel;
    }
}
