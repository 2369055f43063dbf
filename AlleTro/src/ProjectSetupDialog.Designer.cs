namespace AlleTro
{
    partial class ProjectSetupDialog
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProjectSetupDialog));
            this.lbl_ProjectFolderLocation = new System.Windows.Forms.Label();
            this.tb_ProjectFolderLocation = new System.Windows.Forms.TextBox();
            this.btn_SelectFolder = new System.Windows.Forms.Button();
            this.ProjectFolderSelectDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.tv_SharedFoldersTreeView = new Telerik.WinControls.UI.RadTreeView();
            this.btn_OK = new System.Windows.Forms.Button();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.windows8Theme1 = new Telerik.WinControls.Themes.Windows8Theme();
            this.lbl_BIMFileLocationsInfo = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.tv_SharedFoldersTreeView)).BeginInit();
            this.SuspendLayout();
            // 
            // lbl_ProjectFolderLocation
            // 
            this.lbl_ProjectFolderLocation.AutoSize = true;
            this.lbl_ProjectFolderLocation.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_ProjectFolderLocation.Location = new System.Drawing.Point(9, 9);
            this.lbl_ProjectFolderLocation.Name = "lbl_ProjectFolderLocation";
            this.lbl_ProjectFolderLocation.Size = new System.Drawing.Size(102, 13);
            this.lbl_ProjectFolderLocation.TabIndex = 0;
            this.lbl_ProjectFolderLocation.Text = "your project location";
            // 
            // tb_ProjectFolderLocation
            // 
            this.tb_ProjectFolderLocation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_ProjectFolderLocation.Location = new System.Drawing.Point(12, 25);
            this.tb_ProjectFolderLocation.Name = "tb_ProjectFolderLocation";
            this.tb_ProjectFolderLocation.Size = new System.Drawing.Size(520, 20);
            this.tb_ProjectFolderLocation.TabIndex = 1;
            this.tb_ProjectFolderLocation.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tb_ProjectFolderLocation_KeyDown);
            this.tb_ProjectFolderLocation.Leave += new System.EventHandler(this.tb_ProjectFolderLocation_Leave);
            // 
            // btn_SelectFolder
            // 
            this.btn_SelectFolder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_SelectFolder.Location = new System.Drawing.Point(533, 25);
            this.btn_SelectFolder.Name = "btn_SelectFolder";
            this.btn_SelectFolder.Size = new System.Drawing.Size(24, 20);
            this.btn_SelectFolder.TabIndex = 2;
            this.btn_SelectFolder.Text = "...";
            this.btn_SelectFolder.UseVisualStyleBackColor = true;
            this.btn_SelectFolder.Click += new System.EventHandler(this.btn_SelectFolder_Click);
            // 
            // ProjectFolderSelectDialog
            // 
            this.ProjectFolderSelectDialog.Description = "test test";
            // 
            // tv_SharedFoldersTreeView
            // 
            this.tv_SharedFoldersTreeView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tv_SharedFoldersTreeView.CheckBoxes = true;
            this.tv_SharedFoldersTreeView.FullRowSelect = false;
            this.tv_SharedFoldersTreeView.Location = new System.Drawing.Point(12, 77);
            this.tv_SharedFoldersTreeView.Name = "tv_SharedFoldersTreeView";
            this.tv_SharedFoldersTreeView.Size = new System.Drawing.Size(545, 442);
            this.tv_SharedFoldersTreeView.SpacingBetweenNodes = -1;
            this.tv_SharedFoldersTreeView.TabIndex = 3;
            this.tv_SharedFoldersTreeView.ThemeName = "Windows8";
            this.tv_SharedFoldersTreeView.TriStateMode = true;
            this.tv_SharedFoldersTreeView.NodeFormatting += new Telerik.WinControls.UI.TreeNodeFormattingEventHandler(this.tv_SharedFoldersTreeView_NodeFormatting);
            // 
            // btn_OK
            // 
            this.btn_OK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_OK.Location = new System.Drawing.Point(401, 525);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(75, 23);
            this.btn_OK.TabIndex = 4;
            this.btn_OK.Text = "share";
            this.btn_OK.UseVisualStyleBackColor = true;
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_Cancel.Location = new System.Drawing.Point(482, 525);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(75, 23);
            this.btn_Cancel.TabIndex = 5;
            this.btn_Cancel.Text = "Cancel";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // lbl_BIMFileLocationsInfo
            // 
            this.lbl_BIMFileLocationsInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_BIMFileLocationsInfo.AutoSize = true;
            this.lbl_BIMFileLocationsInfo.Location = new System.Drawing.Point(9, 61);
            this.lbl_BIMFileLocationsInfo.Name = "lbl_BIMFileLocationsInfo";
            this.lbl_BIMFileLocationsInfo.Size = new System.Drawing.Size(93, 13);
            this.lbl_BIMFileLocationsInfo.TabIndex = 7;
            this.lbl_BIMFileLocationsInfo.Text = "shared sub folders";
            // 
            // ProjectSetupDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_Cancel;
            this.ClientSize = new System.Drawing.Size(569, 560);
            this.Controls.Add(this.lbl_BIMFileLocationsInfo);
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.btn_OK);
            this.Controls.Add(this.tv_SharedFoldersTreeView);
            this.Controls.Add(this.btn_SelectFolder);
            this.Controls.Add(this.tb_ProjectFolderLocation);
            this.Controls.Add(this.lbl_ProjectFolderLocation);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(290, 200);
            this.Name = "ProjectSetupDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "project folder";
            this.Shown += new System.EventHandler(this.SharedFolderDialog_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.tv_SharedFoldersTreeView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lbl_ProjectFolderLocation;
        private System.Windows.Forms.TextBox tb_ProjectFolderLocation;
        private System.Windows.Forms.Button btn_SelectFolder;
        private System.Windows.Forms.FolderBrowserDialog ProjectFolderSelectDialog;
        private Telerik.WinControls.UI.RadTreeView tv_SharedFoldersTreeView;
        private System.Windows.Forms.Button btn_OK;
        private System.Windows.Forms.Button btn_Cancel;
        private Telerik.WinControls.Themes.Windows8Theme windows8Theme1;
        private System.Windows.Forms.Label lbl_BIMFileLocationsInfo;
    }
}
