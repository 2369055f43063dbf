namespace AlleTro
{
    partial class ConflictSolver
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
            components = new System.ComponentModel.Container();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.chk_DoThisForAll = new System.Windows.Forms.CheckBox();
            this.lbl_question = new System.Windows.Forms.Label();
            this.rb_Discard = new System.Windows.Forms.RadioButton();
            this.rb_Omit = new System.Windows.Forms.RadioButton();
            this.rb_KeepBoth = new System.Windows.Forms.RadioButton();
            this.object_39b6ac2e_a234_4a53_8597_f295748014d3 = new Telerik.WinControls.RootRadElement();
            this.lbl_YourChangesDescription = new System.Windows.Forms.Label();
            this.lbl_YourChangesName = new System.Windows.Forms.Label();
            this.lbl_YourChanges = new System.Windows.Forms.Label();
            this.lbl_SyncVersionDescription = new System.Windows.Forms.Label();
            this.lbl_SyncVersionName = new System.Windows.Forms.Label();
            this.lbl_SyncVersion = new System.Windows.Forms.Label();
            this.pnl_Collapsible = new System.Windows.Forms.Panel();
            this.lbl_MoreInfo = new System.Windows.Forms.Label();
            this.btn_ExpandCollapse = new Telerik.WinControls.UI.RadButton();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.roundRectShape1 = new Telerik.WinControls.RoundRectShape(this.components);
            this.pnl_MoreInfo = new System.Windows.Forms.Panel();
            this.pnl_Collapsible.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btn_ExpandCollapse)).BeginInit();
            this.pnl_MoreInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(401, 331);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(78, 23);
            this.buttonCancel.TabIndex = 14;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOK.Location = new System.Drawing.Point(317, 331);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(78, 23);
            this.buttonOK.TabIndex = 13;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // chk_DoThisForAll
            // 
            this.chk_DoThisForAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chk_DoThisForAll.AutoSize = true;
            this.chk_DoThisForAll.Location = new System.Drawing.Point(15, 335);
            this.chk_DoThisForAll.Name = "chk_DoThisForAll";
            this.chk_DoThisForAll.Size = new System.Drawing.Size(218, 17);
            this.chk_DoThisForAll.TabIndex = 17;
            this.chk_DoThisForAll.Text = "Do this for all conflicting Smart View Sets";
            this.chk_DoThisForAll.UseVisualStyleBackColor = true;
            // 
            // lbl_question
            // 
            this.lbl_question.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_question.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_question.Location = new System.Drawing.Point(12, 9);
            this.lbl_question.Name = "lbl_question";
            this.lbl_question.Size = new System.Drawing.Size(469, 42);
            this.lbl_question.TabIndex = 18;
            this.lbl_question.Text = "The smart view set <SVname> was changed while you were working on it. Choose your" +
    " action:";
            // 
            // rb_Discard
            // 
            this.rb_Discard.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rb_Discard.AutoEllipsis = true;
            this.rb_Discard.Location = new System.Drawing.Point(24, 81);
            this.rb_Discard.Margin = new System.Windows.Forms.Padding(2);
            this.rb_Discard.Name = "rb_Discard";
            this.rb_Discard.Size = new System.Drawing.Size(423, 17);
            this.rb_Discard.TabIndex = 19;
            this.rb_Discard.Text = "Discard my changes.";
            this.rb_Discard.UseVisualStyleBackColor = true;
            this.rb_Discard.Click += new System.EventHandler(this.rb_Discard_Click);
            // 
            // rb_Omit
            // 
            this.rb_Omit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rb_Omit.AutoEllipsis = true;
            this.rb_Omit.Location = new System.Drawing.Point(24, 60);
            this.rb_Omit.Margin = new System.Windows.Forms.Padding(2);
            this.rb_Omit.Name = "rb_Omit";
            this.rb_Omit.Size = new System.Drawing.Size(422, 17);
            this.rb_Omit.TabIndex = 20;
            this.rb_Omit.Text = "Save my changes.";
            this.rb_Omit.UseVisualStyleBackColor = true;
            this.rb_Omit.Click += new System.EventHandler(this.rb_Omit_Click);
            // 
            // rb_KeepBoth
            // 
            this.rb_KeepBoth.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rb_KeepBoth.AutoEllipsis = true;
            this.rb_KeepBoth.Location = new System.Drawing.Point(24, 102);
            this.rb_KeepBoth.Margin = new System.Windows.Forms.Padding(2);
            this.rb_KeepBoth.Name = "rb_KeepBoth";
            this.rb_KeepBoth.Size = new System.Drawing.Size(423, 17);
            this.rb_KeepBoth.TabIndex = 22;
            this.rb_KeepBoth.Text = "Keep both versions.";
            this.rb_KeepBoth.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.rb_KeepBoth.UseVisualStyleBackColor = true;
            this.rb_KeepBoth.Click += new System.EventHandler(this.rb_KeepBoth_Click);
            // 
            // object_39b6ac2e_a234_4a53_8597_f295748014d3
            // 
            this.object_39b6ac2e_a234_4a53_8597_f295748014d3.MinSize = new System.Drawing.Size(496, 168);
            this.object_39b6ac2e_a234_4a53_8597_f295748014d3.Name = "object_39b6ac2e_a234_4a53_8597_f295748014d3";
            this.object_39b6ac2e_a234_4a53_8597_f295748014d3.StretchHorizontally = true;
            this.object_39b6ac2e_a234_4a53_8597_f295748014d3.StretchVertically = true;
            // 
            // lbl_YourChangesDescription
            // 
            this.lbl_YourChangesDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_YourChangesDescription.AutoEllipsis = true;
            this.lbl_YourChangesDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_YourChangesDescription.Location = new System.Drawing.Point(5, 121);
            this.lbl_YourChangesDescription.Name = "lbl_YourChangesDescription";
            this.lbl_YourChangesDescription.Size = new System.Drawing.Size(450, 37);
            this.lbl_YourChangesDescription.TabIndex = 30;
            this.lbl_YourChangesDescription.Text = "Description: <Description of the smart view set from User 2>";
            // 
            // lbl_YourChangesName
            // 
            this.lbl_YourChangesName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_YourChangesName.AutoEllipsis = true;
            this.lbl_YourChangesName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_YourChangesName.Location = new System.Drawing.Point(5, 102);
            this.lbl_YourChangesName.Name = "lbl_YourChangesName";
            this.lbl_YourChangesName.Size = new System.Drawing.Size(451, 13);
            this.lbl_YourChangesName.TabIndex = 29;
            this.lbl_YourChangesName.Text = "Name: <Name of the smart view set from User 2>";
            // 
            // lbl_YourChanges
            // 
            this.lbl_YourChanges.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_YourChanges.AutoEllipsis = true;
            this.lbl_YourChanges.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_YourChanges.Location = new System.Drawing.Point(5, 83);
            this.lbl_YourChanges.Name = "lbl_YourChanges";
            this.lbl_YourChanges.Size = new System.Drawing.Size(450, 13);
            this.lbl_YourChanges.TabIndex = 28;
            this.lbl_YourChanges.Text = "Your changes";
            // 
            // lbl_SyncVersionDescription
            // 
            this.lbl_SyncVersionDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_SyncVersionDescription.AutoEllipsis = true;
            this.lbl_SyncVersionDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_SyncVersionDescription.Location = new System.Drawing.Point(5, 52);
            this.lbl_SyncVersionDescription.Name = "lbl_SyncVersionDescription";
            this.lbl_SyncVersionDescription.Size = new System.Drawing.Size(450, 31);
            this.lbl_SyncVersionDescription.TabIndex = 27;
            this.lbl_SyncVersionDescription.Text = "Description: <Description of the sync smart view set from User 1>";
            // 
            // lbl_SyncVersionName
            // 
            this.lbl_SyncVersionName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_SyncVersionName.AutoEllipsis = true;
            this.lbl_SyncVersionName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_SyncVersionName.Location = new System.Drawing.Point(5, 33);
            this.lbl_SyncVersionName.Name = "lbl_SyncVersionName";
            this.lbl_SyncVersionName.Size = new System.Drawing.Size(450, 13);
            this.lbl_SyncVersionName.TabIndex = 26;
            this.lbl_SyncVersionName.Text = "Name: <Name of the sync smart view set from User 1>";
            // 
            // lbl_SyncVersion
            // 
            this.lbl_SyncVersion.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_SyncVersion.AutoEllipsis = true;
            this.lbl_SyncVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_SyncVersion.Location = new System.Drawing.Point(5, 13);
            this.lbl_SyncVersion.Name = "lbl_SyncVersion";
            this.lbl_SyncVersion.Size = new System.Drawing.Size(451, 13);
            this.lbl_SyncVersion.TabIndex = 25;
            this.lbl_SyncVersion.Text = "Sync version";
            // 
            // pnl_Collapsible
            // 
            this.pnl_Collapsible.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnl_Collapsible.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnl_Collapsible.Controls.Add(this.lbl_SyncVersion);
            this.pnl_Collapsible.Controls.Add(this.lbl_SyncVersionName);
            this.pnl_Collapsible.Controls.Add(this.lbl_YourChangesDescription);
            this.pnl_Collapsible.Controls.Add(this.lbl_SyncVersionDescription);
            this.pnl_Collapsible.Controls.Add(this.lbl_YourChanges);
            this.pnl_Collapsible.Controls.Add(this.lbl_YourChangesName);
            this.pnl_Collapsible.Location = new System.Drawing.Point(15, 32);
            this.pnl_Collapsible.Name = "pnl_Collapsible";
            this.pnl_Collapsible.Size = new System.Drawing.Size(464, 160);
            this.pnl_Collapsible.TabIndex = 32;
            this.pnl_Collapsible.Visible = false;
            // 
            // lbl_MoreInfo
            // 
            this.lbl_MoreInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_MoreInfo.Location = new System.Drawing.Point(52, 8);
            this.lbl_MoreInfo.Name = "lbl_MoreInfo";
            this.lbl_MoreInfo.Size = new System.Drawing.Size(432, 13);
            this.lbl_MoreInfo.TabIndex = 33;
            this.lbl_MoreInfo.Text = "More info";
            // 
            // btn_ExpandCollapse
            // 
            this.btn_ExpandCollapse.AllowShowFocusCues = false;
            this.btn_ExpandCollapse.BackColor = System.Drawing.Color.Transparent;
            this.btn_ExpandCollapse.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btn_ExpandCollapse.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ExpandCollapse.Image = global::AlleTro.Properties.Resources.MainDialog_Add_16;
            this.btn_ExpandCollapse.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_ExpandCollapse.Location = new System.Drawing.Point(15, 3);
            this.btn_ExpandCollapse.Margin = new System.Windows.Forms.Padding(0);
            this.btn_ExpandCollapse.Name = "btn_ExpandCollapse";
            this.btn_ExpandCollapse.RootElement.Shape = null;
            this.btn_ExpandCollapse.Size = new System.Drawing.Size(31, 24);
            this.btn_ExpandCollapse.TabIndex = 34;
            this.btn_ExpandCollapse.ThemeName = "Windows8";
            this.btn_ExpandCollapse.Click += new System.EventHandler(this.btn_ExpandCollapse_Click);
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // pnl_MoreInfo
            // 
            this.pnl_MoreInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnl_MoreInfo.BackColor = System.Drawing.Color.Transparent;
            this.pnl_MoreInfo.Controls.Add(this.btn_ExpandCollapse);
            this.pnl_MoreInfo.Controls.Add(this.pnl_Collapsible);
            this.pnl_MoreInfo.Controls.Add(this.lbl_MoreInfo);
            this.pnl_MoreInfo.Location = new System.Drawing.Point(0, 125);
            this.pnl_MoreInfo.Margin = new System.Windows.Forms.Padding(0);
            this.pnl_MoreInfo.Name = "pnl_MoreInfo";
            this.pnl_MoreInfo.Size = new System.Drawing.Size(493, 203);
            this.pnl_MoreInfo.TabIndex = 35;
            // 
            // ConflictSolver
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(493, 366);
            this.Controls.Add(this.pnl_MoreInfo);
            this.Controls.Add(this.rb_Omit);
            this.Controls.Add(this.rb_Discard);
            this.Controls.Add(this.lbl_question);
            this.Controls.Add(this.chk_DoThisForAll);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.rb_KeepBoth);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(509, 207);
            this.Name = "ConflictSolver";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "JaltaTra Zoom - Conflict";
            this.pnl_Collapsible.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btn_ExpandCollapse)).EndInit();
            this.pnl_MoreInfo.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.CheckBox chk_DoThisForAll;
        private System.Windows.Forms.Label lbl_question;
        private System.Windows.Forms.RadioButton rb_Discard;
        private System.Windows.Forms.RadioButton rb_Omit;
        private System.Windows.Forms.RadioButton rb_KeepBoth;
        private Telerik.WinControls.RootRadElement object_39b6ac2e_a234_4a53_8597_f295748014d3;
        private System.Windows.Forms.Label lbl_YourChangesDescription;
        private System.Windows.Forms.Label lbl_YourChangesName;
        private System.Windows.Forms.Label lbl_YourChanges;
        private System.Windows.Forms.Label lbl_SyncVersionDescription;
        private System.Windows.Forms.Label lbl_SyncVersionName;
        private System.Windows.Forms.Label lbl_SyncVersion;
        private System.Windows.Forms.Panel pnl_Collapsible;
        private System.Windows.Forms.Label lbl_MoreInfo;
        private Telerik.WinControls.UI.RadButton btn_ExpandCollapse;
        private System.Windows.Forms.ImageList imageList1;
        private Telerik.WinControls.RoundRectShape roundRectShape1;
        private System.Windows.Forms.Panel pnl_MoreInfo;
    }
}
