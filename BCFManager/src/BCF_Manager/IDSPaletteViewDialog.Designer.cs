namespace BCF_Manager
{
    partial class IDSPaletteViewDialog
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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.userControlHost = new System.Windows.Forms.Integration.ElementHost();
            this.SuspendLayout();
            // 
            // userControlHost
            // 
            this.userControlHost.Dock = System.Windows.Forms.DockStyle.Fill;
            this.userControlHost.Location = new System.Drawing.Point(0, 0);
            this.userControlHost.Margin = new System.Windows.Forms.Padding(48, 22, 48, 22);
            this.userControlHost.Name = "userControlHost";
            this.userControlHost.Size = new System.Drawing.Size(672, 767);
            this.userControlHost.TabIndex = 0;
            this.userControlHost.Child = null;
            // 
            // IDSPaletteViewDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(672, 767);
            this.Controls.Add(this.userControlHost);
            this.Icon = global::BcfManagerResources.Resources.Icon;
            this.Margin = new System.Windows.Forms.Padding(32, 15, 32, 15);
            this.Name = "IDSPaletteViewDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.IDSPaletteViewDialog_FormClosing);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Integration.ElementHost userControlHost;
    }
}
