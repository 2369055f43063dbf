namespace BCF_Manager
{
    partial class UcQuickComment
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TextBox edComment;
        private System.Windows.Forms.Panel pnlRoot;
        private System.Windows.Forms.Panel pnlBackground;
        private System.Windows.Forms.Button btnCommitComment;
        private System.Windows.Forms.Button btnTakeSnapshot;
        private System.Windows.Forms.Button btnSnapshotDropDown;
        private System.Windows.Forms.Label lblQuickComment;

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
            this.edComment = new System.Windows.Forms.TextBox();
            this.pnlRoot = new System.Windows.Forms.Panel();
            this.pnlBackground = new System.Windows.Forms.Panel();
            this.btnCommitComment = new System.Windows.Forms.Button();
            this.btnTakeSnapshot = new System.Windows.Forms.Button();
            this.btnSnapshotDropDown = new System.Windows.Forms.Button();
            this.lblQuickComment = new System.Windows.Forms.Label();
            this.pnlRoot.SuspendLayout();
            this.pnlBackground.SuspendLayout();
            this.SuspendLayout();
            // 
            // edComment
            // 
            this.edComment.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.edComment.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.edComment.Location = new System.Drawing.Point(6, 7);
            this.edComment.MaxLength = 1024;
            this.edComment.Multiline = true;
            this.edComment.Name = "edComment";
            this.edComment.Size = new System.Drawing.Size(933, 14);
            this.edComment.TabIndex = 0;
            this.edComment.TextChanged += new System.EventHandler(this.edComment_TextChanged);
            // 
            // pnlRoot
            // 
            this.pnlRoot.Controls.Add(this.pnlBackground);
            this.pnlRoot.Controls.Add(this.lblQuickComment);
            this.pnlRoot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlRoot.Location = new System.Drawing.Point(0, 0);
            this.pnlRoot.Name = "pnlRoot";
            this.pnlRoot.Size = new System.Drawing.Size(1000, 40);
            this.pnlRoot.TabIndex = 1;
            // 
            // pnlBackground
            // 
            this.pnlBackground.BackColor = System.Drawing.SystemColors.Window;
            this.pnlBackground.Controls.Add(this.btnCommitComment);
            this.pnlBackground.Controls.Add(this.btnTakeSnapshot);
            this.pnlBackground.Controls.Add(this.btnSnapshotDropDown);
            this.pnlBackground.Controls.Add(this.edComment);
            this.pnlBackground.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBackground.Location = new System.Drawing.Point(0, 17);
            this.pnlBackground.Name = "pnlBackground";
            this.pnlBackground.Size = new System.Drawing.Size(1000, 23);
            this.pnlBackground.TabIndex = 2;
            // 
            // btnCommitComment
            // 
            this.btnCommitComment.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnCommitComment.BackColor = System.Drawing.Color.Transparent;
            this.btnCommitComment.FlatAppearance.BorderColor = System.Drawing.SystemColors.Window;
            this.btnCommitComment.FlatAppearance.BorderSize = 0;
            this.btnCommitComment.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnCommitComment.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnCommitComment.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCommitComment.Image = BcfManagerResources.Resources.Icon_QuickCommentSend_16;
            this.btnCommitComment.Location = new System.Drawing.Point(937, 1);
            this.btnCommitComment.Name = "btnCommitComment";
            this.btnCommitComment.Size = new System.Drawing.Size(20, 20);
            this.btnCommitComment.TabIndex = 3;
            this.btnCommitComment.UseVisualStyleBackColor = false;
            this.btnCommitComment.Click += new System.EventHandler(this.btnCommitComment_Click);
            // 
            // btnTakeSnapshot
            // 
            this.btnTakeSnapshot.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnTakeSnapshot.BackColor = System.Drawing.Color.Transparent;
            this.btnTakeSnapshot.FlatAppearance.BorderColor = System.Drawing.SystemColors.Window;
            this.btnTakeSnapshot.FlatAppearance.BorderSize = 0;
            this.btnTakeSnapshot.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnTakeSnapshot.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnTakeSnapshot.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTakeSnapshot.Image = BcfManagerResources.Resources.Icon_Camera_16;
            this.btnTakeSnapshot.Location = new System.Drawing.Point(962, 1);
            this.btnTakeSnapshot.Name = "btnTakeSnapshot";
            this.btnTakeSnapshot.Size = new System.Drawing.Size(20, 20);
            this.btnTakeSnapshot.TabIndex = 2;
            this.btnTakeSnapshot.UseVisualStyleBackColor = false;
            this.btnTakeSnapshot.Click += new System.EventHandler(this.btnTakeSnapshot_Click);
            // 
            // btnSnapshotDropDown
            // 
            this.btnSnapshotDropDown.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnSnapshotDropDown.BackColor = System.Drawing.Color.Transparent;
            this.btnSnapshotDropDown.FlatAppearance.BorderColor = System.Drawing.SystemColors.Window;
            this.btnSnapshotDropDown.FlatAppearance.BorderSize = 0;
            this.btnSnapshotDropDown.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnSnapshotDropDown.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnSnapshotDropDown.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSnapshotDropDown.Image = BcfManagerResources.Resources.Icon_ArrowDown_16;
            this.btnSnapshotDropDown.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSnapshotDropDown.Location = new System.Drawing.Point(986, 1);
            this.btnSnapshotDropDown.Name = "btnSnapshotDropDown";
            this.btnSnapshotDropDown.Size = new System.Drawing.Size(13, 20);
            this.btnSnapshotDropDown.TabIndex = 2;
            this.btnSnapshotDropDown.UseVisualStyleBackColor = false;
            this.btnSnapshotDropDown.Click += new System.EventHandler(this.btnSnapshotDropDown_Click);
            // 
            // lblQuickComment
            // 
            this.lblQuickComment.AutoSize = true;
            this.lblQuickComment.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblQuickComment.Location = new System.Drawing.Point(0, 0);
            this.lblQuickComment.Name = "lblQuickComment";
            this.lblQuickComment.Padding = new System.Windows.Forms.Padding(0, 2, 2, 1);
            this.lblQuickComment.Size = new System.Drawing.Size(83, 13);
            this.lblQuickComment.TabIndex = 4;
            this.lblQuickComment.Text = "Quick comment";
            // 
            // UcQuickComment
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.pnlRoot);
            this.Name = "UcQuickComment";
            this.Size = new System.Drawing.Size(1000, 40);
            this.pnlRoot.ResumeLayout(false);
            this.pnlRoot.PerformLayout();
            this.pnlBackground.ResumeLayout(false);
            this.pnlBackground.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
