using System.Drawing;

namespace BCF_Manager
{
	partial class UcSelectNotifiedUsers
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

		#region Component Designer generated code
		
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.lblNotifyLabel = new System.Windows.Forms.Label();
            this.cbbNotify = new System.Windows.Forms.ComboBox();
            this.toolTipMgr = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // lblNotifyLabel
            // 
            this.lblNotifyLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblNotifyLabel.AutoSize = true;
            this.lblNotifyLabel.Location = new System.Drawing.Point(0, 0);
            this.lblNotifyLabel.Name = "lblNotifyLabel";
            this.lblNotifyLabel.Size = new System.Drawing.Size(128, 13);
            this.lblNotifyLabel.TabIndex = 2;
            this.lblNotifyLabel.Text = "Notify";
            // 
            // cbbNotify
            // 
            this.cbbNotify.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbbNotify.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbbNotify.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbNotify.FormattingEnabled = true;
            this.cbbNotify.Location = new System.Drawing.Point(0, 16);
            this.cbbNotify.Name = "cbbNotify";
            this.cbbNotify.Size = new System.Drawing.Size(128, 21);
            this.cbbNotify.TabIndex = 3;
            this.cbbNotify.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cbbNotify_DrawItem);
            this.cbbNotify.SelectedIndexChanged += new System.EventHandler(this.cbbNotify_SelectedIndexChanged);
            // 
            // UcSelectNotifiedUsers
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.cbbNotify);
            this.Controls.Add(this.lblNotifyLabel);
            this.Name = "UcSelectNotifiedUsers";
            this.Size = new System.Drawing.Size(128, 40);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		private System.Windows.Forms.Label lblNotifyLabel;
		private System.Windows.Forms.ComboBox cbbNotify;
		private System.Windows.Forms.ToolTip toolTipMgr;

		private static readonly object EVENT_SELECTION_MODIFIED = new object();

		private static readonly string UserNameSeparator = ", ";
		private static string SelectUsersMessage = "<select users to notify>";
		private static string VariousUsersMessage = "<Various>";
    private static readonly StringFormat UserSelectStringFormat = new StringFormat(StringFormatFlags.NoWrap)
    {
      Alignment = StringAlignment.Near,
      LineAlignment = StringAlignment.Far,
      Trimming = StringTrimming.EllipsisCharacter
    };
  }
}
