namespace BCF_Manager
{
  partial class UpdateIssue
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
      this.mainTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
      this.selectionLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
      this.cb_SelectedIssuesOnly = new System.Windows.Forms.CheckBox();
      this.cb_CloseIssuesWhereAllConflictsAreSolved = new System.Windows.Forms.CheckBox();
      this.cb_ReopenPreviuoslyClosedIssues = new System.Windows.Forms.CheckBox();
      this.commentLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
      this.lbl_Comment = new System.Windows.Forms.Label();
      this.tb_Comment = new System.Windows.Forms.TextBox();
      this.buttonsLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
      this.btn_Update = new System.Windows.Forms.Button();
      this.btn_Cancel = new System.Windows.Forms.Button();
      this.mainTableLayoutPanel.SuspendLayout();
      this.selectionLayoutPanel.SuspendLayout();
      this.commentLayoutPanel.SuspendLayout();
      this.buttonsLayoutPanel.SuspendLayout();
      this.SuspendLayout();
      // 
      // mainTableLayoutPanel
      // 
      this.mainTableLayoutPanel.AutoSize = true;
      this.mainTableLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.mainTableLayoutPanel.ColumnCount = 1;
      this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.mainTableLayoutPanel.Controls.Add(this.selectionLayoutPanel, 0, 0);
      this.mainTableLayoutPanel.Controls.Add(this.commentLayoutPanel, 0, 1);
      this.mainTableLayoutPanel.Controls.Add(this.buttonsLayoutPanel, 0, 2);
      this.mainTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.mainTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
      this.mainTableLayoutPanel.Name = "mainTableLayoutPanel";
      this.mainTableLayoutPanel.RowCount = 3;
      this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.mainTableLayoutPanel.Size = new System.Drawing.Size(690, 269);
      this.mainTableLayoutPanel.TabIndex = 0;
      // 
      // selectionLayoutPanel
      // 
      this.selectionLayoutPanel.AutoSize = true;
      this.selectionLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.selectionLayoutPanel.ColumnCount = 1;
      this.selectionLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.selectionLayoutPanel.Controls.Add(this.cb_SelectedIssuesOnly, 0, 0);
      this.selectionLayoutPanel.Controls.Add(this.cb_CloseIssuesWhereAllConflictsAreSolved, 0, 1);
      this.selectionLayoutPanel.Controls.Add(this.cb_ReopenPreviuoslyClosedIssues, 0, 2);
      this.selectionLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.selectionLayoutPanel.Location = new System.Drawing.Point(3, 3);
      this.selectionLayoutPanel.Name = "selectionLayoutPanel";
      this.selectionLayoutPanel.RowCount = 3;
      this.selectionLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.selectionLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.selectionLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.selectionLayoutPanel.Size = new System.Drawing.Size(684, 126);
      this.selectionLayoutPanel.TabIndex = 0;
      // 
      // cb_SelectedIssuesOnly
      // 
      this.cb_SelectedIssuesOnly.AutoSize = true;
      this.cb_SelectedIssuesOnly.Location = new System.Drawing.Point(4, 5);
      this.cb_SelectedIssuesOnly.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
      this.cb_SelectedIssuesOnly.Name = "cb_SelectedIssuesOnly";
      this.cb_SelectedIssuesOnly.Padding = new System.Windows.Forms.Padding(4);
      this.cb_SelectedIssuesOnly.Size = new System.Drawing.Size(184, 32);
      this.cb_SelectedIssuesOnly.TabIndex = 2;
      this.cb_SelectedIssuesOnly.Text = "selected issues only";
      this.cb_SelectedIssuesOnly.UseVisualStyleBackColor = true;
      // 
      // cb_CloseIssuesWhereAllConflictsAreSolved
      // 
      this.cb_CloseIssuesWhereAllConflictsAreSolved.AutoSize = true;
      this.cb_CloseIssuesWhereAllConflictsAreSolved.Location = new System.Drawing.Point(4, 47);
      this.cb_CloseIssuesWhereAllConflictsAreSolved.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
      this.cb_CloseIssuesWhereAllConflictsAreSolved.Name = "cb_CloseIssuesWhereAllConflictsAreSolved";
      this.cb_CloseIssuesWhereAllConflictsAreSolved.Padding = new System.Windows.Forms.Padding(4);
      this.cb_CloseIssuesWhereAllConflictsAreSolved.Size = new System.Drawing.Size(320, 32);
      this.cb_CloseIssuesWhereAllConflictsAreSolved.TabIndex = 3;
      this.cb_CloseIssuesWhereAllConflictsAreSolved.Text = "close issues where all issues are solved";
      this.cb_CloseIssuesWhereAllConflictsAreSolved.UseVisualStyleBackColor = true;
      // 
      // cb_ReopenPreviuoslyClosedIssues
      // 
      this.cb_ReopenPreviuoslyClosedIssues.AutoSize = true;
      this.cb_ReopenPreviuoslyClosedIssues.Location = new System.Drawing.Point(4, 89);
      this.cb_ReopenPreviuoslyClosedIssues.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
      this.cb_ReopenPreviuoslyClosedIssues.Name = "cb_ReopenPreviuoslyClosedIssues";
      this.cb_ReopenPreviuoslyClosedIssues.Padding = new System.Windows.Forms.Padding(4);
      this.cb_ReopenPreviuoslyClosedIssues.Size = new System.Drawing.Size(272, 32);
      this.cb_ReopenPreviuoslyClosedIssues.TabIndex = 4;
      this.cb_ReopenPreviuoslyClosedIssues.Text = "Reopen previuosly closed issues";
      this.cb_ReopenPreviuoslyClosedIssues.UseVisualStyleBackColor = true;
      // 
      // commentLayoutPanel
      // 
      this.commentLayoutPanel.AutoSize = true;
      this.commentLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.commentLayoutPanel.ColumnCount = 1;
      this.commentLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.commentLayoutPanel.Controls.Add(this.lbl_Comment, 0, 0);
      this.commentLayoutPanel.Controls.Add(this.tb_Comment, 0, 1);
      this.commentLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.commentLayoutPanel.Location = new System.Drawing.Point(7, 139);
      this.commentLayoutPanel.Margin = new System.Windows.Forms.Padding(7);
      this.commentLayoutPanel.Name = "commentLayoutPanel";
      this.commentLayoutPanel.RowCount = 2;
      this.commentLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.commentLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.commentLayoutPanel.Size = new System.Drawing.Size(676, 69);
      this.commentLayoutPanel.TabIndex = 1;
      // 
      // lbl_Comment
      // 
      this.lbl_Comment.AutoSize = true;
      this.lbl_Comment.Location = new System.Drawing.Point(4, 0);
      this.lbl_Comment.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.lbl_Comment.Name = "lbl_Comment";
      this.lbl_Comment.Padding = new System.Windows.Forms.Padding(4);
      this.lbl_Comment.Size = new System.Drawing.Size(86, 28);
      this.lbl_Comment.TabIndex = 6;
      this.lbl_Comment.Text = "--comment--";
      // 
      // tb_Comment
      // 
      this.tb_Comment.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.tb_Comment.Location = new System.Drawing.Point(4, 33);
      this.tb_Comment.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
      this.tb_Comment.MinimumSize = new System.Drawing.Size(666, 67);
      this.tb_Comment.Multiline = true;
      this.tb_Comment.Name = "tb_Comment";
      this.tb_Comment.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
      this.tb_Comment.Size = new System.Drawing.Size(668, 67);
      this.tb_Comment.TabIndex = 5;
      // 
      // buttonsLayoutPanel
      // 
      this.buttonsLayoutPanel.AutoSize = true;
      this.buttonsLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.buttonsLayoutPanel.ColumnCount = 3;
      this.buttonsLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.buttonsLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.buttonsLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.buttonsLayoutPanel.Controls.Add(this.btn_Update, 1, 0);
      this.buttonsLayoutPanel.Controls.Add(this.btn_Cancel, 2, 0);
      this.buttonsLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.buttonsLayoutPanel.Location = new System.Drawing.Point(3, 218);
      this.buttonsLayoutPanel.Name = "buttonsLayoutPanel";
      this.buttonsLayoutPanel.RowCount = 1;
      this.buttonsLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.buttonsLayoutPanel.Size = new System.Drawing.Size(684, 48);
      this.buttonsLayoutPanel.TabIndex = 2;
      // 
      // btn_Update
      // 
      this.btn_Update.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btn_Update.AutoSize = true;
      this.btn_Update.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.btn_Update.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.btn_Update.Location = new System.Drawing.Point(522, 5);
      this.btn_Update.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
      this.btn_Update.MinimumSize = new System.Drawing.Size(112, 35);
      this.btn_Update.Name = "btn_Update";
      this.btn_Update.Padding = new System.Windows.Forms.Padding(4);
      this.btn_Update.Size = new System.Drawing.Size(112, 38);
      this.btn_Update.TabIndex = 0;
      this.btn_Update.Text = "update";
      this.btn_Update.UseVisualStyleBackColor = true;
      this.btn_Update.Click += new System.EventHandler(this.btn_Update_Click);
      // 
      // btn_Cancel
      // 
      this.btn_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btn_Cancel.AutoSize = true;
      this.btn_Cancel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btn_Cancel.Location = new System.Drawing.Point(607, 5);
      this.btn_Cancel.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
      this.btn_Cancel.MinimumSize = new System.Drawing.Size(112, 35);
      this.btn_Cancel.Name = "btn_Cancel";
      this.btn_Cancel.Padding = new System.Windows.Forms.Padding(4);
      this.btn_Cancel.Size = new System.Drawing.Size(112, 38);
      this.btn_Cancel.TabIndex = 1;
      this.btn_Cancel.Text = "cancel";
      this.btn_Cancel.UseVisualStyleBackColor = true;
      // 
      // UpdateIssue
      // 
      this.AcceptButton = this.btn_Update;
      this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.AutoSize = true;
      this.CancelButton = this.btn_Cancel;
      this.ClientSize = new System.Drawing.Size(690, 269);
      this.Controls.Add(this.mainTableLayoutPanel);
      this.Icon = global::BCF_Manager.BcfManagerResources.Resources.Icon;
      this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "UpdateIssue";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "UpdateIssue";
      this.mainTableLayoutPanel.ResumeLayout(false);
      this.mainTableLayoutPanel.PerformLayout();
      this.selectionLayoutPanel.ResumeLayout(false);
      this.selectionLayoutPanel.PerformLayout();
      this.commentLayoutPanel.ResumeLayout(false);
      this.commentLayoutPanel.PerformLayout();
      this.buttonsLayoutPanel.ResumeLayout(false);
      this.buttonsLayoutPanel.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion

    private System.Windows.Forms.TableLayoutPanel mainTableLayoutPanel;
    private System.Windows.Forms.TableLayoutPanel selectionLayoutPanel;
    private System.Windows.Forms.TableLayoutPanel commentLayoutPanel;
    private System.Windows.Forms.TableLayoutPanel buttonsLayoutPanel;
    private System.Windows.Forms.Button btn_Update;
    private System.Windows.Forms.Button btn_Cancel;
    private System.Windows.Forms.CheckBox cb_SelectedIssuesOnly;
    private System.Windows.Forms.CheckBox cb_CloseIssuesWhereAllConflictsAreSolved;
    private System.Windows.Forms.CheckBox cb_ReopenPreviuoslyClosedIssues;
    private System.Windows.Forms.TextBox tb_Comment;
    private System.Windows.Forms.Label lbl_Comment;
  }
}
