namespace BCF_Manager
{
    partial class UcIssuesTitle
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel pnlRoot;
        private System.Windows.Forms.Label lblIssueTitle;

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
            this.components = new System.ComponentModel.Container();
            this.pnlRoot = new System.Windows.Forms.Panel();
            this.lblIssueTitle = new System.Windows.Forms.Label();
            this.pnlRoot.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlRoot
            // 
            this.pnlRoot.BackColor = System.Drawing.Color.Transparent;
            this.pnlRoot.Controls.Add(this.lblIssueTitle);
            this.pnlRoot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlRoot.Location = new System.Drawing.Point(0, 0);
            this.pnlRoot.Name = "pnlRoot";
            this.pnlRoot.Size = new System.Drawing.Size(670, 22);
            this.pnlRoot.TabIndex = 0;
            // 
            // lblIssueTitle
            // 
            this.lblIssueTitle.AutoEllipsis = true;
            this.lblIssueTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblIssueTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblIssueTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblIssueTitle.Location = new System.Drawing.Point(0, 0);
            this.lblIssueTitle.Name = "lblIssueTitle";
            this.lblIssueTitle.Padding = new System.Windows.Forms.Padding(6, 4, 6, 4);
            this.lblIssueTitle.Size = new System.Drawing.Size(670, 22);
            this.lblIssueTitle.TabIndex = 1;
            this.lblIssueTitle.Text = "Issue viewpoint";
            // 
            // UcIssuesTitle
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.pnlRoot);
            this.Name = "UcIssuesTitle";
            this.Size = new System.Drawing.Size(670, 22);
            this.pnlRoot.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
