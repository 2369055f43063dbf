namespace AlleTro
{
    partial class ConflictGrouping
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
            this.components = new System.ComponentModel.Container();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.rootRadElement1 = new Telerik.WinControls.RootRadElement();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.roundRectShape1 = new Telerik.WinControls.RoundRectShape(this.components);
            this.gb_ClashSpecificSettings = new PrivivexGroupBoxCustomControl();
            this.chk_Guid = new System.Windows.Forms.CheckBox();
            this.rb_TargetComponent = new System.Windows.Forms.RadioButton();
            this.rb_SourceComponent = new System.Windows.Forms.RadioButton();
            this.gb_CommonSettings = new PrivivexGroupBoxCustomControl();
            this.lblProperty = new System.Windows.Forms.Label();
            this.ddbProperty = new Telerik.WinControls.UI.RadDropDownButton();
            this.chk_StoryLevel = new System.Windows.Forms.CheckBox();
            this.lbl_PropertySet = new System.Windows.Forms.Label();
            this.chk_NearestGrid = new System.Windows.Forms.CheckBox();
            this.gb_ClashSpecificSettings.SuspendLayout();
            this.gb_CommonSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ddbProperty)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(153, 267);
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
            this.buttonOK.Location = new System.Drawing.Point(69, 267);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(78, 23);
            this.buttonOK.TabIndex = 13;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // rootRadElement1
            // 
            this.rootRadElement1.MinSize = new System.Drawing.Size(496, 168);
            this.rootRadElement1.Name = "object_39b6ac2e_a234_4a53_8597_f295748014d3";
            this.rootRadElement1.StretchHorizontally = true;
            this.rootRadElement1.StretchVertically = true;
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // roundRectShape1
            // 
            this.roundRectShape1.IsRightToLeft = false;
            // 
            // gb_ClashSpecificSettings
            // 
            this.gb_ClashSpecificSettings.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gb_ClashSpecificSettings.BorderColor = System.Drawing.Color.LightGray;
            this.gb_ClashSpecificSettings.Controls.Add(this.chk_Guid);
            this.gb_ClashSpecificSettings.Controls.Add(this.rb_TargetComponent);
            this.gb_ClashSpecificSettings.Controls.Add(this.rb_SourceComponent);
            this.gb_ClashSpecificSettings.LabelBorderSpacing = 5;
            this.gb_ClashSpecificSettings.Location = new System.Drawing.Point(12, 160);
            this.gb_ClashSpecificSettings.Name = "gb_ClashSpecificSettings";
            this.gb_ClashSpecificSettings.Size = new System.Drawing.Size(217, 88);
            this.gb_ClashSpecificSettings.TabIndex = 34;
            this.gb_ClashSpecificSettings.TabStop = false;
            this.gb_ClashSpecificSettings.Text = "--clash specific settings--";
            // 
            // chk_Guid
            // 
            this.chk_Guid.AutoSize = true;
            this.chk_Guid.Location = new System.Drawing.Point(21, 19);
            this.chk_Guid.Name = "chk_Guid";
            this.chk_Guid.Size = new System.Drawing.Size(91, 17);
            this.chk_Guid.TabIndex = 27;
            this.chk_Guid.Text = "--component--";
            this.chk_Guid.UseVisualStyleBackColor = true;
            this.chk_Guid.CheckedChanged += new System.EventHandler(this.chk_Guid_CheckedChanged);
            // 
            // rb_TargetComponent
            // 
            this.rb_TargetComponent.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rb_TargetComponent.AutoEllipsis = true;
            this.rb_TargetComponent.Location = new System.Drawing.Point(31, 64);
            this.rb_TargetComponent.Margin = new System.Windows.Forms.Padding(2);
            this.rb_TargetComponent.Name = "rb_TargetComponent";
            this.rb_TargetComponent.Size = new System.Drawing.Size(186, 17);
            this.rb_TargetComponent.TabIndex = 29;
            this.rb_TargetComponent.Text = "--target--";
            this.rb_TargetComponent.UseVisualStyleBackColor = true;
            // 
            // rb_SourceComponent
            // 
            this.rb_SourceComponent.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rb_SourceComponent.AutoEllipsis = true;
            this.rb_SourceComponent.Location = new System.Drawing.Point(31, 41);
            this.rb_SourceComponent.Margin = new System.Windows.Forms.Padding(2);
            this.rb_SourceComponent.Name = "rb_SourceComponent";
            this.rb_SourceComponent.Size = new System.Drawing.Size(186, 17);
            this.rb_SourceComponent.TabIndex = 28;
            this.rb_SourceComponent.Text = "--source--";
            this.rb_SourceComponent.UseVisualStyleBackColor = true;
            // 
            // gb_CommonSettings
            // 
            this.gb_CommonSettings.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gb_CommonSettings.BorderColor = System.Drawing.Color.LightGray;
            this.gb_CommonSettings.Controls.Add(this.lblProperty);
            this.gb_CommonSettings.Controls.Add(this.ddbProperty);
            this.gb_CommonSettings.Controls.Add(this.chk_StoryLevel);
            this.gb_CommonSettings.Controls.Add(this.lbl_PropertySet);
            this.gb_CommonSettings.Controls.Add(this.chk_NearestGrid);
            this.gb_CommonSettings.LabelBorderSpacing = 5;
            this.gb_CommonSettings.Location = new System.Drawing.Point(12, 12);
            this.gb_CommonSettings.Name = "gb_CommonSettings";
            this.gb_CommonSettings.Size = new System.Drawing.Size(217, 142);
            this.gb_CommonSettings.TabIndex = 33;
            this.gb_CommonSettings.TabStop = false;
            this.gb_CommonSettings.Text = "--common settings--";
            // 
            // lblProperty
            // 
            this.lblProperty.AutoSize = true;
            this.lblProperty.Location = new System.Drawing.Point(18, 19);
            this.lblProperty.Name = "lblProperty";
            this.lblProperty.Size = new System.Drawing.Size(45, 13);
            this.lblProperty.TabIndex = 31;
            this.lblProperty.Text = "property";
            // 
            // ddbProperty
            // 
            this.ddbProperty.BackColor = System.Drawing.Color.White;
            this.ddbProperty.ForeColor = System.Drawing.Color.Black;
            this.ddbProperty.Location = new System.Drawing.Point(21, 35);
            this.ddbProperty.Name = "ddbProperty";
            this.ddbProperty.Size = new System.Drawing.Size(173, 24);
            this.ddbProperty.TabIndex = 2;
            this.ddbProperty.Text = "None";
            this.ddbProperty.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.ddbProperty.ThemeName = "Windows8";
            // 
            // chk_StoryLevel
            // 
            this.chk_StoryLevel.AutoSize = true;
            this.chk_StoryLevel.Location = new System.Drawing.Point(21, 113);
            this.chk_StoryLevel.Name = "chk_StoryLevel";
            this.chk_StoryLevel.Size = new System.Drawing.Size(85, 17);
            this.chk_StoryLevel.TabIndex = 30;
            this.chk_StoryLevel.Text = "--story level--";
            this.chk_StoryLevel.UseVisualStyleBackColor = true;
            // 
            // lbl_PropertySet
            // 
            this.lbl_PropertySet.AutoSize = true;
            this.lbl_PropertySet.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.5F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_PropertySet.Location = new System.Drawing.Point(19, 62);
            this.lbl_PropertySet.Name = "lbl_PropertySet";
            this.lbl_PropertySet.Size = new System.Drawing.Size(42, 13);
            this.lbl_PropertySet.TabIndex = 32;
            this.lbl_PropertySet.Text = "From: --";
            // 
            // chk_NearestGrid
            // 
            this.chk_NearestGrid.AutoSize = true;
            this.chk_NearestGrid.Location = new System.Drawing.Point(21, 90);
            this.chk_NearestGrid.Name = "chk_NearestGrid";
            this.chk_NearestGrid.Size = new System.Drawing.Size(93, 17);
            this.chk_NearestGrid.TabIndex = 25;
            this.chk_NearestGrid.Text = "--nearest grid--";
            this.chk_NearestGrid.UseVisualStyleBackColor = true;
            // 
            // ConflictGrouping
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(243, 302);
            this.Controls.Add(this.gb_ClashSpecificSettings);
            this.Controls.Add(this.gb_CommonSettings);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConflictGrouping";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Change grouping settings";
            this.Load += new System.EventHandler(this.ClashGrouping_Load);
            this.gb_ClashSpecificSettings.ResumeLayout(false);
            this.gb_ClashSpecificSettings.PerformLayout();
            this.gb_CommonSettings.ResumeLayout(false);
            this.gb_CommonSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ddbProperty)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOK;
        private Telerik.WinControls.RootRadElement rootRadElement1;
        private System.Windows.Forms.ImageList imageList1;
        private Telerik.WinControls.RoundRectShape roundRectShape1;
        private System.Windows.Forms.CheckBox chk_NearestGrid;
        private System.Windows.Forms.CheckBox chk_Guid;
        private System.Windows.Forms.RadioButton rb_SourceComponent;
        private System.Windows.Forms.RadioButton rb_TargetComponent;
        private System.Windows.Forms.CheckBox chk_StoryLevel;
        private Telerik.WinControls.UI.RadDropDownButton ddbProperty;
        private System.Windows.Forms.Label lblProperty;
        private System.Windows.Forms.Label lbl_PropertySet;
        private PrivivexGroupBoxCustomControl gb_CommonSettings;
        private PrivivexGroupBoxCustomControl gb_ClashSpecificSettings;
    }
}
