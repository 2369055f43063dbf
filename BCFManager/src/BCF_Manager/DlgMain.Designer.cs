namespace BCF_Manager
{
    partial class DlgMain
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BCF_Manager.DlgMain));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();

            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.openPngDialog = new System.Windows.Forms.OpenFileDialog();
            this.tsMain = new BCF_Manager.ToolStripEx();
            this.tsFilterBar = new BCF_Manager.ToolStripEx();
            this.tsButton_NewOfflineProject = new System.Windows.Forms.ToolStripButton();
            this.tsSplitButton_Open = new System.Windows.Forms.ToolStripSplitButton();
            this.tsButton_Save = new System.Windows.Forms.ToolStripButton();
            this.tsSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsSplitButton_Connect = new System.Windows.Forms.ToolStripSplitButton();
            this.tsSplitButton_Publish = new System.Windows.Forms.ToolStripSplitButton();
            this.tsSeparator_AutoSync = new System.Windows.Forms.ToolStripSeparator();
            this.tsMenuItem_AutoSync = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_DiscardAndReloadProject = new System.Windows.Forms.ToolStripMenuItem();
            this.tsButton_Large = new System.Windows.Forms.ToolStripButton();
            this.tsButton_Small = new System.Windows.Forms.ToolStripButton();
            this.tsDropDownButton_Misc = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsDropDownButton_Misc_Settings = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMiscSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsDropDownButton_Misc_Info = new System.Windows.Forms.ToolStripMenuItem();
            this.tsDropDownButton_Misc_Help = new System.Windows.Forms.ToolStripMenuItem();
            this.tsTextBox_DisplayFilter = new System.Windows.Forms.ToolStripTextBox();
            this.tsDropDownButton_Filter = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsMenuItemFilter = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuItemFavoritesRed = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuItemFavoritesYellow = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuItemFavoritesGreen = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsMenuItemResetFilter = new System.Windows.Forms.ToolStripMenuItem();
            this.tsDropDownButton_View = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsMenuItem_View_List = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuItem_View_Tile_Small = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuItem_View_Tile_Medium = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuItem_View_Tile_Large = new System.Windows.Forms.ToolStripMenuItem();
            this.tsButton_NewVersion = new System.Windows.Forms.ToolStripButton();
            this.splitContainer1 = new BCF_Manager.SplitPanelContainer();
            this.panelTopHalf = new System.Windows.Forms.Panel();
            this.panelMiddleSectionHeader = new System.Windows.Forms.Panel();
            this.lblFilterInfo = new System.Windows.Forms.Label();
            this.lblToolbarLine = new System.Windows.Forms.Label();
            this.lblProjectTitle = new System.Windows.Forms.Label();
            this.lblProjectOnlineStatus = new System.Windows.Forms.Label();
            this.panelIssuesBorder = new System.Windows.Forms.Panel();
            this.lvIssueTiles = new System.Windows.Forms.ListView();
            this.dgvIssues = new System.Windows.Forms.DataGridView();
            this.issueNr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.issueModifiedOn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.issueTitle = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.issueAssignedTo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.issueStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.issueAuthor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.issueFavorites = new System.Windows.Forms.DataGridViewImageColumn();
            this.issueToPublish = new System.Windows.Forms.DataGridViewImageColumn();
            this.issueAreaColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.issueTypeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.issueLabelsColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.issueMilestoneColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.issueDeadlineColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.issuePriorityColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.issueVisibleForColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.issueApprovalColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.issueCustomSelect1Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.issueCustomSelect2Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.issueSortDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.issueSortNr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.issueIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.issueSortFavorites = new System.Windows.Forms.DataGridViewTextBoxColumn();
            
            this.ctxIssueGridColumnSelect = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ilToolStripImages = new System.Windows.Forms.ImageList(this.components);
            this.tsSeparator_ColumnContextBottom = new System.Windows.Forms.ToolStripSeparator();
            this.tsMenuItem_ColumnContextReset = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuItem_ColumnContextResize = new System.Windows.Forms.ToolStripMenuItem();
            this.panelBottomHalf = new System.Windows.Forms.Panel();
            this.logoPrivivex = new System.Windows.Forms.PictureBox();
            this.tsButton_DeleteIssue = new System.Windows.Forms.ToolStripButton();
            this.tsButton_AddIssue = new System.Windows.Forms.ToolStripButton();
            this.tsButton_EditIssue = new System.Windows.Forms.ToolStripButton();
            this.tsButton_ImportIssues = new System.Windows.Forms.ToolStripButton();
            this.pbCommentTile = new System.Windows.Forms.PictureBox();
            this.pbIssueTile = new System.Windows.Forms.PictureBox();
            this.tsViewpointManagement = new BCF_Manager.ToolStripEx();
            this.tsButton_VPViewpointInfo = new System.Windows.Forms.ToolStripButton();
            this.tsSplitButton_VPZoomTo = new System.Windows.Forms.ToolStripSplitButton();
            this.tsMenu_VPSmartZoom = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenu_VPFullZoom = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenu_VPQuickZoom = new System.Windows.Forms.ToolStripMenuItem();
            this.tsButton_VPEditImage = new System.Windows.Forms.ToolStripButton();
            this.tsButton_VPMakeDefault = new System.Windows.Forms.ToolStripButton();
            this.tsSplitButton_VPCaptureViewpoint = new System.Windows.Forms.ToolStripSplitButton();
            this.ctxMenu_VPCaptureViewpoint_QCClone = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsButton_VPLargeView = new System.Windows.Forms.ToolStripButton();
            this.tsButton_VPDelete = new System.Windows.Forms.ToolStripButton();
            this.tsButton_VPBoundingBox = new System.Windows.Forms.ToolStripButton();
            this.tsButton_VPZoomMessage = new System.Windows.Forms.ToolStripButton();
            this.tsSeparator_VPSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsSeparator_VPSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsMenu_VPCaptureOrPasteImage = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenu_VPOpenImage = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenu_VPSaveCameraPropertiesOnly = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenu_VPSaveAutoVisibleHidden = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenu_VPSaveVisible = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenu_VPSaveHidden = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenu_VPSaveSelected = new System.Windows.Forms.ToolStripMenuItem();
            this.tsSeparator_VP1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsMenu_VPSaveSelections = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenu_VPSaveOverrideColors = new System.Windows.Forms.ToolStripMenuItem();
            this.panelCommentsBorder = new System.Windows.Forms.Panel();
            this.pbVisibleComponents = new System.Windows.Forms.ProgressBar();
            this.lblProgress = new System.Windows.Forms.Label();
            this.pbIssuePublish = new System.Windows.Forms.ProgressBar();
            this.ucIssueDetails = new BCF_Manager.UcIssueDetails();
            this.ucQuickEditIssues = new BCF_Manager.UcQuickEditIssues();
            this.ucIssuesTitle = new BCF_Manager.UcIssuesTitle();
            this.ucQuickComment = new BCF_Manager.UcQuickComment();
            this.ucQuickIssueInfo = new BCF_Manager.UcQuickIssueInfo();
            this.ucEditComment = new BCF_Manager.UcEditComment();
            this.ucSelectNotifiedUsers = new BCF_Manager.UcSelectNotifiedUsers();
            this.lblMiddleSectionBottomLine = new System.Windows.Forms.Label();
            this.tsMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panelTopHalf.SuspendLayout();
            this.panelMiddleSectionHeader.SuspendLayout();
            this.panelIssuesBorder.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvIssues)).BeginInit();
            this.panelBottomHalf.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.logoPrivivex)).BeginInit();
            this.ctxIssueGridColumnSelect.SuspendLayout();
            this.ctxMenu_VPCaptureViewpoint_QCClone.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbCommentTile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbIssueTile)).BeginInit();
            this.tsViewpointManagement.SuspendLayout();
            this.panelCommentsBorder.SuspendLayout();
            this.ucIssueDetails.SuspendLayout();
            this.ucQuickComment.SuspendLayout();
            this.ucQuickIssueInfo.SuspendLayout();
            this.ucEditComment.SuspendLayout();
            this.ucSelectNotifiedUsers.SuspendLayout();
            this.ucQuickEditIssues.SuspendLayout();
            this.ucIssuesTitle.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "Arrow_Down.png");
            this.imageList.Images.SetKeyName(1, "Arrow_Right.png");
            this.imageList.Images.SetKeyName(2, "Zoom.png");
            this.imageList.Images.SetKeyName(3, "Renew.png");
            this.imageList.Images.SetKeyName(4, "Camera.png");

            //
            // openFileDialog
            //
            this.openFileDialog.DefaultExt = "*.bcfzip";
            this.openFileDialog.FileName = "openFileDialog";
            this.openFileDialog.Filter = "BCF|*.bcfzip;*.bcf|All files|*.*";
            this.openFileDialog.Title = "Open BCF file";

            //
            // saveFileDialog
            //
            this.saveFileDialog.DefaultExt = "*.bcfzip";
            this.saveFileDialog.Filter = "BCF | *.bcfzip";
            this.saveFileDialog.Title = "Save BCF file";

            // 
            // ToolTip1
            // 
            this.ToolTip1.ShowAlways = true;

            // 
            // openPngDialog
            // 
            this.openPngDialog.DefaultExt = "*.png";
            this.openPngDialog.FileName = "openFileDialog";
            this.openPngDialog.Filter = "PNG | *.png";
            this.openPngDialog.Title = "Open Snapshot";

            // 
            // tsMain
            // 
            this.tsMain.AccessibleName = "tsMain";
            this.tsMain.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)); 
            this.tsMain.AutoSize = false;
            this.tsMain.BackColor = System.Drawing.Color.Transparent;
            this.tsMain.Dock = System.Windows.Forms.DockStyle.None;
            this.tsMain.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.tsMain.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsButton_NewOfflineProject,
            this.tsSplitButton_Open,
            this.tsButton_Save,
            this.tsSeparator1,
            this.tsSplitButton_Connect,
            this.tsSplitButton_Publish,
            this.tsButton_Large,
            this.tsButton_Small,
            this.tsDropDownButton_Misc,
            this.tsButton_DeleteIssue,
            this.tsButton_AddIssue,
            this.tsButton_EditIssue,
            this.tsTextBox_DisplayFilter,
            this.tsDropDownButton_View,
            this.tsButton_NewVersion});
            this.tsMain.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.tsMain.Location = new System.Drawing.Point(0, 2);
            this.tsMain.Name = "tsMain";
            this.tsMain.Padding = new System.Windows.Forms.Padding(0);
            this.tsMain.Size = new System.Drawing.Size(585, 30);
            this.tsMain.TabIndex = 0;
            this.tsMain.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsMain_ItemClicked);

            // 
            // tsButton_NewOfflineProject
            // 
            this.tsButton_NewOfflineProject.AccessibleName = "tsButton_NewOfflineProject";
            this.tsButton_NewOfflineProject.AutoSize = false;
            this.tsButton_NewOfflineProject.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsButton_NewOfflineProject.Image = BcfManagerResources.Resources.Icon_New_16;
            this.tsButton_NewOfflineProject.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsButton_NewOfflineProject.Margin = new System.Windows.Forms.Padding(4, 1, 0, 2);
            this.tsButton_NewOfflineProject.Name = "tsButton_NewOfflineProject";
            this.tsButton_NewOfflineProject.Padding = new System.Windows.Forms.Padding(4, 0, 3, 0);
            this.tsButton_NewOfflineProject.Size = new System.Drawing.Size(25, 27);
            this.tsButton_NewOfflineProject.Click += new System.EventHandler(this.tsButton_NewOfflineProject_Click);
            // 
            // tsSplitButton_Open
            // 
            this.tsSplitButton_Open.AccessibleName = "tsSplitButton_Open";
            this.tsSplitButton_Open.AutoSize = false;
            this.tsSplitButton_Open.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsSplitButton_Open.DropDownButtonWidth = 12;
            this.tsSplitButton_Open.Image = BcfManagerResources.Resources.Icon_Open_16;
            this.tsSplitButton_Open.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsSplitButton_Open.Name = "tsSplitButton_Open";
            this.tsSplitButton_Open.Padding = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.tsSplitButton_Open.Size = new System.Drawing.Size(38, 27);
            this.tsSplitButton_Open.ButtonClick += new System.EventHandler(this.tsSplitButton_Open_ButtonClick);
            this.tsSplitButton_Open.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsSplitButton_Open_DropDownItemClicked);
            // 
            // tsButton_Save
            // 
            this.tsButton_Save.AccessibleName = "tsButton_Save";
            this.tsButton_Save.AutoSize = false;
            this.tsButton_Save.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsButton_Save.Image = BcfManagerResources.Resources.Icon_Save_16;
            this.tsButton_Save.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsButton_Save.Name = "tsButton_Save";
            this.tsButton_Save.Padding = new System.Windows.Forms.Padding(4, 0, 3, 0);
            this.tsButton_Save.Size = new System.Drawing.Size(25, 27);
            this.tsButton_Save.Click += new System.EventHandler(this.tsButton_Save_Click);
            // 
            // tsSeparator1
            // 
            this.tsSeparator1.AccessibleName = "tsSeparator1";
            this.tsSeparator1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.tsSeparator1.Name = "tsSeparator1";
            this.tsSeparator1.Size = new System.Drawing.Size(6, 30);
            // 
            // tsSplitButton_Connect
            // 
            this.tsSplitButton_Connect.AccessibleName = "tsSplitButton_Connect";
            this.tsSplitButton_Connect.AutoSize = false;
            this.tsSplitButton_Connect.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsSplitButton_Connect.DropDownButtonWidth = 12;
            this.tsSplitButton_Connect.Image = BcfManagerResources.Resources.Icon_BC_16;
            this.tsSplitButton_Connect.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsSplitButton_Connect.Name = "tsSplitButton_Connect";
            this.tsSplitButton_Connect.Padding = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.tsSplitButton_Connect.Size = new System.Drawing.Size(38, 27);
            this.tsSplitButton_Connect.ButtonClick += new System.EventHandler(this.tsSplitButton_Connect_Click);
            this.tsSplitButton_Connect.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsSplitButton_Connect_DropDownItemClicked);
            // 
            // tsSplitButton_Publish
            // 
            this.tsSplitButton_Publish.AccessibleName = "tsSplitButton_Publish";
            this.tsSplitButton_Publish.AutoSize = false;
            this.tsSplitButton_Publish.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsSplitButton_Publish.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsMenuItem_AutoSync,
            this.tsSeparator_AutoSync,
            this.tsmi_DiscardAndReloadProject});
            this.tsSplitButton_Publish.Image = BcfManagerResources.Resources.Icon_Refresh2_16;
            this.tsSplitButton_Publish.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsSplitButton_Publish.Name = "tsSplitButton_Publish";
            this.tsSplitButton_Publish.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.tsSplitButton_Publish.Size = new System.Drawing.Size(25, 27);
            this.tsSplitButton_Publish.ButtonClick += new System.EventHandler(this.tsButton_Publish_Click);
            // 
            // tsMenuItem_AutoSync
            // 
            this.tsMenuItem_AutoSync.AccessibleName = "tsMenuItem_AutoSync";
            this.tsMenuItem_AutoSync.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
            this.tsMenuItem_AutoSync.Name = "tsMenuItem_AutoSync";
            this.tsMenuItem_AutoSync.Text = "Auto-sync";
            this.tsMenuItem_AutoSync.Click += new System.EventHandler(this.tsMenuItem_AutoSync_Click);
            // 
            // tsButton_Large
            // 
            this.tsButton_Large.AccessibleName = "tsButton_Large";
            this.tsButton_Large.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsButton_Large.AutoSize = false;
            this.tsButton_Large.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsButton_Large.Image = BcfManagerResources.Resources.Icon_ArrowRight_16;
            this.tsButton_Large.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsButton_Large.Margin = new System.Windows.Forms.Padding(0, 1, 6, 2);
            this.tsButton_Large.Name = "tsButton_Large";
            this.tsButton_Large.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.tsButton_Large.Padding = new System.Windows.Forms.Padding(4, 0, 3, 0);
            this.tsButton_Large.Size = new System.Drawing.Size(25, 27);
            this.tsButton_Large.Click += new System.EventHandler(this.tsButtonLarge_Click);
            // 
            // tsButton_Small
            // 
            this.tsButton_Small.AccessibleName = "tsButton_Small";
            this.tsButton_Small.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsButton_Small.AutoSize = false;
            this.tsButton_Small.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsButton_Small.Image = BcfManagerResources.Resources.Icon_ArrowDown_16;
            this.tsButton_Small.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsButton_Small.Margin = new System.Windows.Forms.Padding(0, 1, 6, 2);
            this.tsButton_Small.Name = "tsButton_Small";
            this.tsButton_Small.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.tsButton_Small.Padding = new System.Windows.Forms.Padding(4, 0, 3, 0);
            this.tsButton_Small.Size = new System.Drawing.Size(25, 27);
            this.tsButton_Small.Click += new System.EventHandler(this.tsButtonSmall_Click);
            // 
            // tsDropDownButton_Misc
            // 
            this.tsDropDownButton_Misc.AccessibleName = "tsDropDownButton_Misc";
            this.tsDropDownButton_Misc.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsDropDownButton_Misc.AutoSize = false;
            this.tsDropDownButton_Misc.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsDropDownButton_Misc.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsDropDownButton_Misc_Settings,
            this.tsMiscSeparator1,
            this.tsDropDownButton_Misc_Info,
            this.tsDropDownButton_Misc_Help});
            this.tsDropDownButton_Misc.Image = BcfManagerResources.Resources.Icon_Misc_16;
            this.tsDropDownButton_Misc.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsDropDownButton_Misc.Margin = new System.Windows.Forms.Padding(0, 1, 6, 2);
            this.tsDropDownButton_Misc.Name = "tsDropDownButton_Misc";
            this.tsDropDownButton_Misc.Padding = new System.Windows.Forms.Padding(4, 0, 3, 0);
            this.tsDropDownButton_Misc.ShowDropDownArrow = false;
            this.tsDropDownButton_Misc.Size = new System.Drawing.Size(25, 27);
            // 
            // tsDropDownButton_Misc_Settings
            // 
            this.tsDropDownButton_Misc_Settings.AccessibleName = "tsDropDownButton_Misc_Settings";
            this.tsDropDownButton_Misc_Settings.Image = BcfManagerResources.Resources.Icon_Settings_16;
            this.tsDropDownButton_Misc_Settings.Name = "tsDropDownButton_Misc_Settings";
            this.tsDropDownButton_Misc_Settings.Size = new System.Drawing.Size(112, 22);
            this.tsDropDownButton_Misc_Settings.Text = "Settings";
            this.tsDropDownButton_Misc_Settings.Click += new System.EventHandler(this.tsDropDownButton_Misc_Settings_Click);
            // 
            // tsDropDownButton_Misc_Info
            // 
            this.tsDropDownButton_Misc_Info.AccessibleName = "tsDropDownButton_Misc_Info";
            this.tsDropDownButton_Misc_Info.Image = BcfManagerResources.Resources.Icon_Info_16;
            this.tsDropDownButton_Misc_Info.Name = "tsDropDownButton_Misc_Info";
            this.tsDropDownButton_Misc_Info.Size = new System.Drawing.Size(112, 22);
            this.tsDropDownButton_Misc_Info.Text = "Info";
            this.tsDropDownButton_Misc_Info.Click += new System.EventHandler(this.tsDropDownButton_Misc_Info_Click);
            // 
            // tsDropDownButton_Misc_Help
            // 
            this.tsDropDownButton_Misc_Help.AccessibleName = "tsDropDownButton_Misc_Help";
            this.tsDropDownButton_Misc_Help.Image = BcfManagerResources.Resources.Icon_Help_16;
            this.tsDropDownButton_Misc_Help.Name = "tsDropDownButton_Misc_Help";
            this.tsDropDownButton_Misc_Help.Size = new System.Drawing.Size(112, 22);
            this.tsDropDownButton_Misc_Help.Text = "Help";
            this.tsDropDownButton_Misc_Help.Click += new System.EventHandler(this.tsDropDownButton_Misc_Help_Click);
            // 
            // tsTextBox_DisplayFilter
            // 
            this.tsTextBox_DisplayFilter.AccessibleName = "tsTextBox_DisplayFilter";
            this.tsTextBox_DisplayFilter.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsTextBox_DisplayFilter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tsTextBox_DisplayFilter.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.tsTextBox_DisplayFilter.Name = "tsTextBox_DisplayFilter";
            this.tsTextBox_DisplayFilter.Size = new System.Drawing.Size(100, 30);
            this.tsTextBox_DisplayFilter.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tsTextBox_DisplayFilter_KeyUp);
            // 
            // tsDropDownButton_Filter
            // 
            this.tsDropDownButton_Filter.AccessibleName = "tsDropDownButton_Filter";
            this.tsDropDownButton_Filter.AutoSize = false;
            this.tsDropDownButton_Filter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsDropDownButton_Filter.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsMenuItemFilter,
            this.tsMenuItemFavoritesRed,
            this.tsMenuItemFavoritesYellow,
            this.tsMenuItemFavoritesGreen,
            this.toolStripSeparator1,
            this.tsMenuItemResetFilter});
            this.tsDropDownButton_Filter.Image = BcfManagerResources.Resources.Icon_Filter_16;
            this.tsDropDownButton_Filter.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsDropDownButton_Filter.Name = "tsDropDownButton_Filter";
            this.tsDropDownButton_Filter.Padding = new System.Windows.Forms.Padding(4, 0, 3, 0);
            this.tsDropDownButton_Filter.ShowDropDownArrow = false;
            this.tsDropDownButton_Filter.Size = new System.Drawing.Size(25, 27);
            this.tsDropDownButton_Filter.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tsDropDownButton_Filter_MouseDown);
            // 
            // tsMenuItemFilter
            // 
            this.tsMenuItemFilter.AccessibleName = "tsMenuItemFilter";
            this.tsMenuItemFilter.Image = BcfManagerResources.Resources.Icon_Filter_16;
            this.tsMenuItemFilter.Name = "tsMenuItemFilter";
            this.tsMenuItemFilter.Size = new System.Drawing.Size(148, 22);
            this.tsMenuItemFilter.Text = "Filter";
            this.tsMenuItemFilter.Click += new System.EventHandler(this.tsMenuItemFilter_Click);
            this.tsMenuItemFilter.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tsMenuItemFilter_MouseDown);
            // 
            // tsMenuItemFavoritesRed
            // 
            this.tsMenuItemFavoritesRed.AccessibleName = "tsMenuItemFavoritesRed";
            this.tsMenuItemFavoritesRed.Image = BcfManagerResources.Resources.Favorites_R_16;
            this.tsMenuItemFavoritesRed.Name = "tsMenuItemFavoritesRed";
            this.tsMenuItemFavoritesRed.Size = new System.Drawing.Size(148, 22);
            this.tsMenuItemFavoritesRed.Text = "Red favorites";
            this.tsMenuItemFavoritesRed.Click += new System.EventHandler(this.tsMenuItemFavoritesRed_Click);
            // 
            // tsMenuItemFavoritesYellow
            // 
            this.tsMenuItemFavoritesYellow.AccessibleName = "tsMenuItemFavoritesYellow";
            this.tsMenuItemFavoritesYellow.Image = BcfManagerResources.Resources.Favorites_Y_16;
            this.tsMenuItemFavoritesYellow.Name = "tsMenuItemFavoritesYellow";
            this.tsMenuItemFavoritesYellow.Size = new System.Drawing.Size(148, 22);
            this.tsMenuItemFavoritesYellow.Text = "Yellow favorites";
            this.tsMenuItemFavoritesYellow.Click += new System.EventHandler(this.tsMenuItemFavoritesYellow_Click);
            // 
            // tsMenuItemFavoritesGreen
            // 
            this.tsMenuItemFavoritesGreen.AccessibleName = "tsMenuItemFavoritesGreen";
            this.tsMenuItemFavoritesGreen.Image = BcfManagerResources.Resources.Favorites_G_16;
            this.tsMenuItemFavoritesGreen.Name = "tsMenuItemFavoritesGreen";
            this.tsMenuItemFavoritesGreen.Size = new System.Drawing.Size(148, 22);
            this.tsMenuItemFavoritesGreen.Text = "Green favorites";
            this.tsMenuItemFavoritesGreen.Click += new System.EventHandler(this.tsMenuItemFavoritesGreen_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(145, 6);
            // 
            // tsMenuItemResetFilter
            // 
            this.tsMenuItemResetFilter.Name = "tsMenuItemResetFilter";
            this.tsMenuItemResetFilter.Size = new System.Drawing.Size(148, 22);
            this.tsMenuItemResetFilter.Text = "Reset Filter";
            this.tsMenuItemResetFilter.Click += new System.EventHandler(this.tsMenuItemResetFilter_Click);
            // 
            // tsDropDownButton_View
            // 
            this.tsDropDownButton_View.AccessibleName = "tsDropDownButton_View";
            this.tsDropDownButton_View.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsDropDownButton_View.AutoSize = false;
            this.tsDropDownButton_View.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsDropDownButton_View.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsMenuItem_View_List,
            this.tsMenuItem_View_Tile_Small,
            this.tsMenuItem_View_Tile_Medium,
            this.tsMenuItem_View_Tile_Large});
            this.tsDropDownButton_View.Image = BcfManagerResources.Resources.Icon_ListView_16;
            this.tsDropDownButton_View.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsDropDownButton_View.Name = "tsDropDownButton_View";
            this.tsDropDownButton_View.Padding = new System.Windows.Forms.Padding(4, 0, 3, 0);
            this.tsDropDownButton_View.ShowDropDownArrow = false;
            this.tsDropDownButton_View.Size = new System.Drawing.Size(25, 27);
            this.tsDropDownButton_View.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tsDropDownButton_View_MouseDown);
            // 
            // tsMenuItem_View_List
            // 
            this.tsMenuItem_View_List.AccessibleName = "tsMenuItem_View_List";
            this.tsMenuItem_View_List.Image = BcfManagerResources.Resources.Icon_ListView_16;
            this.tsMenuItem_View_List.Name = "tsMenuItem_View_List";
            this.tsMenuItem_View_List.Size = new System.Drawing.Size(130, 22);
            this.tsMenuItem_View_List.Text = "List";
            this.tsMenuItem_View_List.Click += new System.EventHandler(this.tsMenuItem_View_List_Click);
            // 
            // tsMenuItem_View_Tile_Small
            // 
            this.tsMenuItem_View_Tile_Small.AccessibleName = "tsMenuItem_View_Tile_Small";
            this.tsMenuItem_View_Tile_Small.Image = BcfManagerResources.Resources.Icon_TileView_Small_16;
            this.tsMenuItem_View_Tile_Small.Name = "tsMenuItem_View_Tile_Small";
            this.tsMenuItem_View_Tile_Small.Size = new System.Drawing.Size(130, 22);
            this.tsMenuItem_View_Tile_Small.Text = "Tile small";
            this.tsMenuItem_View_Tile_Small.Click += new System.EventHandler(this.tsMenuItem_View_Tile_Small_Click);
            // 
            // tsMenuItem_View_Tile_Medium
            // 
            this.tsMenuItem_View_Tile_Medium.AccessibleName = "tsMenuItem_View_Tile_Medium";
            this.tsMenuItem_View_Tile_Medium.Image = BcfManagerResources.Resources.Icon_TileView_Medium_16;
            this.tsMenuItem_View_Tile_Medium.Name = "tsMenuItem_View_Tile_Medium";
            this.tsMenuItem_View_Tile_Medium.Size = new System.Drawing.Size(130, 22);
            this.tsMenuItem_View_Tile_Medium.Text = "Tile medium";
            this.tsMenuItem_View_Tile_Medium.Click += new System.EventHandler(this.tsMenuItem_View_Tile_Medium_Click);
            // 
            // tsMenuItem_View_Tile_Large
            // 
            this.tsMenuItem_View_Tile_Large.AccessibleName = "tsMenuItem_View_Tile_Large";
            this.tsMenuItem_View_Tile_Large.Image = BcfManagerResources.Resources.Icon_TileView_Large_16;
            this.tsMenuItem_View_Tile_Large.Name = "tsMenuItem_View_Tile_Large";
            this.tsMenuItem_View_Tile_Large.Size = new System.Drawing.Size(130, 22);
            this.tsMenuItem_View_Tile_Large.Text = "Tile large";
            this.tsMenuItem_View_Tile_Large.Click += new System.EventHandler(this.tsMenuItem_View_Tile_Large_Click);
            // 
            // tsButton_NewVersion
            // 
            this.tsButton_NewVersion.AccessibleName = "tsButton_NewVersion";
            this.tsButton_NewVersion.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsButton_NewVersion.AutoSize = false;
            this.tsButton_NewVersion.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsButton_NewVersion.Image = BcfManagerResources.Resources.Icon_UpdateAvailable_16;
            this.tsButton_NewVersion.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsButton_NewVersion.Name = "tsButton_NewVersion";
            this.tsButton_NewVersion.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.tsButton_NewVersion.Padding = new System.Windows.Forms.Padding(4, 0, 3, 0);
            this.tsButton_NewVersion.Size = new System.Drawing.Size(25, 27);
            this.tsButton_NewVersion.Click += new System.EventHandler(this.tsButton_NewVersion_Click);

            // 
            // splitContainer1
            // 
            this.splitContainer1.AccessibleName = "splitContainer1";
            this.splitContainer1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Margin = new System.Windows.Forms.Padding(0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.panelTopHalf);
            this.splitContainer1.Panel1MinSize = 200;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.panelBottomHalf);
            this.splitContainer1.Panel2.Controls.Add(this.panelMiddleSectionHeader);
            this.splitContainer1.Panel2MinSize = 378;
            this.splitContainer1.Size = new System.Drawing.Size(584, 730);
            this.splitContainer1.SplitterDistance = 300;
            this.splitContainer1.SplitterWidth = 6;
            this.splitContainer1.TabIndex = 0;
            this.splitContainer1.SplitterMoving += new System.Windows.Forms.SplitterCancelEventHandler(this.splitContainer1_SplitterMoving);
            this.splitContainer1.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitContainer1_SplitterMoved);
            // 
            // panelTopHalf
            // 
            this.panelTopHalf.AccessibleName = "panelTopHalf";
            this.panelTopHalf.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelTopHalf.BackColor = System.Drawing.Color.Transparent;
            this.panelTopHalf.Controls.Add(this.tsFilterBar);
            this.panelTopHalf.Controls.Add(this.lblFilterInfo);
            this.panelTopHalf.Controls.Add(this.lblToolbarLine);
            this.panelTopHalf.Controls.Add(this.lblProjectTitle);
            this.panelTopHalf.Controls.Add(this.lblProjectOnlineStatus);
            this.panelTopHalf.Controls.Add(this.panelIssuesBorder);
            this.panelTopHalf.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelTopHalf.Location = new System.Drawing.Point(0, 0);
            this.panelTopHalf.Name = "panelTopHalf";
            this.panelTopHalf.Size = new System.Drawing.Size(584, 300);
            this.panelTopHalf.TabIndex = 10039;
            this.panelTopHalf.Resize += new System.EventHandler(this.ResizeTop);
            // 
            // tsFilterBar
            // 
            this.tsFilterBar.AccessibleName = "tsFilterBar";
            this.tsFilterBar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right))); 
            this.tsFilterBar.AutoSize = false;
            this.tsFilterBar.BackColor = System.Drawing.Color.Transparent;
            this.tsFilterBar.Dock = System.Windows.Forms.DockStyle.None;
            this.tsFilterBar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.tsFilterBar.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsFilterBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsDropDownButton_Filter});
            this.tsFilterBar.Location = new System.Drawing.Point(552, 35);
            this.tsFilterBar.Name = "tsFilterBar";
            this.tsFilterBar.Padding = new System.Windows.Forms.Padding(0);
            this.tsFilterBar.Size = new System.Drawing.Size(32, 29);
            this.tsFilterBar.TabIndex = 0;
            this.tsFilterBar.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsMain_ItemClicked);
            // 
            // lblFilterInfo
            // 
            this.lblFilterInfo.AccessibleName = "lblFilterInfo";
            this.lblFilterInfo.AutoEllipsis = true;
            this.lblFilterInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFilterInfo.Location = new System.Drawing.Point(303, 42);
            this.lblFilterInfo.Margin = new System.Windows.Forms.Padding(0);
            this.lblFilterInfo.Name = "lblFilterInfo";
            this.lblFilterInfo.Size = new System.Drawing.Size(271, 13);
            this.lblFilterInfo.TabIndex = 10031;
            this.lblFilterInfo.Text = "Filter info";
            this.lblFilterInfo.TextAlign = System.Drawing.ContentAlignment.TopRight;

            // 
            // lblToolbarLine
            // 
            this.lblToolbarLine.AccessibleName = "lblToolbarLine";
            this.lblToolbarLine.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)); 
            this.lblToolbarLine.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblToolbarLine.Enabled = false;
            this.lblToolbarLine.Location = new System.Drawing.Point(0, 32);
            this.lblToolbarLine.Name = "lblToolbarLine";
            this.lblToolbarLine.Size = new System.Drawing.Size(584, 1);
            this.lblToolbarLine.TabIndex = 10002;
            // 
            // lblProjectTitle
            // 
            this.lblProjectTitle.AccessibleName = "lblProjectTitle";
            this.lblProjectTitle.AutoEllipsis = true;
            this.lblProjectTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblProjectTitle.Location = new System.Drawing.Point(30, 42);
            this.lblProjectTitle.Margin = new System.Windows.Forms.Padding(0);
            this.lblProjectTitle.Name = "lblProjectTitle";
            this.lblProjectTitle.Size = new System.Drawing.Size(262, 13);
            this.lblProjectTitle.TabIndex = 1;
            this.lblProjectTitle.Text = "Project: --ProjectTitleHere--";
            // 
            // lblProjectOnlineStatus
            // 
            this.lblProjectOnlineStatus.AccessibleName = "lblProjectOnlineStatus";
            this.lblProjectOnlineStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left))); 
            this.lblProjectOnlineStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblProjectOnlineStatus.Image = BcfManagerResources.Resources.Icon_CloudOffline_16;
            this.lblProjectOnlineStatus.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblProjectOnlineStatus.Location = new System.Drawing.Point(9, 40);
            this.lblProjectOnlineStatus.Margin = new System.Windows.Forms.Padding(0);
            this.lblProjectOnlineStatus.Name = "lblProjectOnlineStatus";
            this.lblProjectOnlineStatus.Size = new System.Drawing.Size(18, 18);
            this.lblProjectOnlineStatus.TabIndex = 12032;
            this.lblProjectOnlineStatus.Text = "";

            // 
            // panelIssuesBorder
            // 
            this.panelIssuesBorder.AccessibleName = "panelIssuesBorder";
            this.panelIssuesBorder.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right))); 
            this.panelIssuesBorder.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelIssuesBorder.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.panelIssuesBorder.Controls.Add(this.lvIssueTiles);
            this.panelIssuesBorder.Controls.Add(this.dgvIssues);
            this.panelIssuesBorder.Location = new System.Drawing.Point(0, 65);
            this.panelIssuesBorder.Margin = new System.Windows.Forms.Padding(0);
            this.panelIssuesBorder.Name = "panelIssuesBorder";
            this.panelIssuesBorder.Padding = new System.Windows.Forms.Padding(1);
            this.panelIssuesBorder.Size = new System.Drawing.Size(584, 233);
            this.panelIssuesBorder.TabIndex = 10035;

            // 
            // lvIssueTiles
            // 
            this.lvIssueTiles.AccessibleName = "lvIssueTiles";
            this.lvIssueTiles.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right))); 
            this.lvIssueTiles.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lvIssueTiles.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvIssueTiles.Location = new System.Drawing.Point(1, 1);
            this.lvIssueTiles.Name = "lvIssueTiles";
            this.lvIssueTiles.OwnerDraw = true;
            this.lvIssueTiles.ShowItemToolTips = true;
            this.lvIssueTiles.Size = new System.Drawing.Size(562, 231);
            this.lvIssueTiles.TabIndex = 10038;
            this.lvIssueTiles.UseCompatibleStateImageBehavior = false;
            this.lvIssueTiles.VirtualMode = true;
            this.lvIssueTiles.Visible = false;
            this.lvIssueTiles.CacheVirtualItems += new System.Windows.Forms.CacheVirtualItemsEventHandler(this.lvTiles_CacheVirtualItems);
            this.lvIssueTiles.DrawItem += new System.Windows.Forms.DrawListViewItemEventHandler(this.lvTiles_DrawItem);
            this.lvIssueTiles.RetrieveVirtualItem += new System.Windows.Forms.RetrieveVirtualItemEventHandler(this.lvTiles_RetrieveVirtualItem);
            this.lvIssueTiles.SelectedIndexChanged += new System.EventHandler(this.lvTiles_SelectedIndexChanged);
            this.lvIssueTiles.VirtualItemsSelectionRangeChanged += new System.Windows.Forms.ListViewVirtualItemsSelectionRangeChangedEventHandler(this.lvTiles_VirtualItemsSelectionRangeChanged);
            this.lvIssueTiles.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lvTiles_KeyDown);
            this.lvIssueTiles.KeyUp += new System.Windows.Forms.KeyEventHandler(this.lvTiles_KeyUp);
            this.lvIssueTiles.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lvTiles_MouseClick);
            this.lvIssueTiles.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvTiles_MouseDoubleClick);
            this.lvIssueTiles.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lvTiles_MouseDown);
            this.lvIssueTiles.Resize += new System.EventHandler(this.lvTiles_Resize);
            this.lvIssueTiles.GotFocus += new System.EventHandler(this.lvIssueTiles_GotFocus);

            // 
            // dgvIssues
            // 
            this.dgvIssues.AccessibleName = "dgvIssues";
            this.dgvIssues.AllowUserToAddRows = false;
            this.dgvIssues.AllowUserToDeleteRows = false;
            this.dgvIssues.AllowUserToResizeRows = false;
            this.dgvIssues.AllowUserToOrderColumns = true;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.dgvIssues.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvIssues.BackgroundColor = System.Drawing.SystemColors.ControlLightLight;
            this.dgvIssues.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvIssues.CausesValidation = false;
            this.dgvIssues.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dgvIssues.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.dgvIssues.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvIssues.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvIssues.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvIssues.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.issueNr,
            this.issueModifiedOn,
            this.issueTitle,
            this.issueAssignedTo,
            this.issueStatus,
            this.issueAuthor,
            this.issueFavorites,
            this.issueToPublish,
            this.issueAreaColumn,
            this.issueTypeColumn,
            this.issueLabelsColumn,
            this.issueMilestoneColumn,
            this.issueDeadlineColumn,
            this.issuePriorityColumn,
            this.issueVisibleForColumn,
            this.issueApprovalColumn,
            this.issueCustomSelect1Column,
            this.issueCustomSelect2Column,
            this.issueSortDate,
            this.issueSortNr,
            this.issueIndex,
            this.issueSortFavorites});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvIssues.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgvIssues.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvIssues.GridColor = System.Drawing.SystemColors.ControlLight;
            this.dgvIssues.Location = new System.Drawing.Point(1, 1);
            this.dgvIssues.Name = "dgvIssues";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvIssues.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvIssues.RowHeadersVisible = false;
            this.dgvIssues.RowTemplate.Height = 18;
            this.dgvIssues.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvIssues.ShowCellErrors = false;
            this.dgvIssues.ShowRowErrors = false;
            this.dgvIssues.Size = new System.Drawing.Size(562, 231);
            this.dgvIssues.TabIndex = 120;            
            this.dgvIssues.VirtualMode = true;
            this.dgvIssues.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvIssues_CellClick);
            this.dgvIssues.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvIssues_CellDoubleClick);
            this.dgvIssues.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvIssues_CellMouseClick);
            this.dgvIssues.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvIssues_CellMouseEnter);
            this.dgvIssues.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dgvIssues_CellValueNeeded);
            this.dgvIssues.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvIssues_ColumnHeaderMouseClick);
            this.dgvIssues.CurrentCellDirtyStateChanged += new System.EventHandler(this.dgvIssues_CurrentCellDirtyStateChanged);
            this.dgvIssues.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvIssues_DataBindingComplete);
            this.dgvIssues.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgvIssues_DataError);
            this.dgvIssues.SelectionChanged += new System.EventHandler(this.dgvIssues_SelectionChanged);
            this.dgvIssues.SortCompare += new System.Windows.Forms.DataGridViewSortCompareEventHandler(this.dgvIssues_SortCompare);
            this.dgvIssues.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvIssues_KeyDown);
            this.dgvIssues.KeyUp += new System.Windows.Forms.KeyEventHandler(this.dgvIssues_KeyUp);
            this.dgvIssues.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgvIssues_MouseDown);
            this.dgvIssues.GotFocus += new System.EventHandler(this.dgvIssues_GotFocus);

            // 
            // issueNr
            // 
            this.issueNr.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle5.Format = "N0";
            dataGridViewCellStyle5.NullValue = null;
            this.issueNr.DefaultCellStyle = dataGridViewCellStyle5;
            this.issueNr.FillWeight = 35.90664F;
            this.issueNr.Frozen = true;
            this.issueNr.HeaderText = "Nr";
            this.issueNr.Name = "issueNr";
            this.issueNr.ReadOnly = true;
            this.issueNr.Width = 25;
            // 
            // issueModifiedOn
            // 
            this.issueModifiedOn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle6.Format = "G";
            dataGridViewCellStyle6.NullValue = null;
            this.issueModifiedOn.DefaultCellStyle = dataGridViewCellStyle6;
            this.issueModifiedOn.FillWeight = 143.7071F;
            this.issueModifiedOn.HeaderText = "Modified";
            this.issueModifiedOn.Name = "issueModifiedOn";
            this.issueModifiedOn.ReadOnly = true;
            this.issueModifiedOn.Width = 95;
            // 
            // issueTitle
            // 
            this.issueTitle.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.issueTitle.FillWeight = 242.6295F;
            this.issueTitle.HeaderText = "Title";
            this.issueTitle.Name = "issueTitle";
            this.issueTitle.ReadOnly = true;
            this.issueTitle.Width = 160;
            // 
            // issueAssignedTo
            // 
            this.issueAssignedTo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.issueAssignedTo.FillWeight = 111.8469F;
            this.issueAssignedTo.HeaderText = "Assigned to";
            this.issueAssignedTo.Name = "issueAssignedTo";
            this.issueAssignedTo.ReadOnly = true;
            this.issueAssignedTo.Width = 125;
            // 
            // issueStatus
            // 
            this.issueStatus.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.issueStatus.FillWeight = 67.21882F;
            this.issueStatus.HeaderText = "Status";
            this.issueStatus.Name = "issueStatus";
            this.issueStatus.ReadOnly = true;
            this.issueStatus.Width = COMMENT_TOOLTIP_LINE_WIDTH;
            // 
            // issueAuthor
            // 
            this.issueAuthor.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.issueAuthor.HeaderText = "Author";
            this.issueAuthor.Name = "issueAuthor";
            this.issueAuthor.ReadOnly = true;
            // 
            // issueFavorites
            // 
            this.issueFavorites.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle7.NullValue = "System.Drawing.Bitmap";
            this.issueFavorites.DefaultCellStyle = dataGridViewCellStyle7;
            this.issueFavorites.FillWeight = 92.321F;
            this.issueFavorites.HeaderText = "Favorites";
            this.issueFavorites.Name = "issueFavorites";
            this.issueFavorites.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.issueFavorites.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.issueFavorites.Width = COMMENT_TOOLTIP_LINE_WIDTH;
            // 
            // issueToPublish
            // 
            this.issueToPublish.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle8.NullValue = "System.Drawing.Bitmap";
            this.issueToPublish.DefaultCellStyle = dataGridViewCellStyle8;
            this.issueToPublish.FillWeight = 92.321F;
            this.issueToPublish.HeaderText = "Action";
            this.issueToPublish.Name = "issueToPublish";
            this.issueToPublish.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.issueToPublish.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.issueToPublish.Width = 60;
            // 
            // issueAreaColumn
            // 
            this.issueAreaColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.issueAreaColumn.HeaderText = "Area";
            this.issueAreaColumn.Name = "issueAreaColumn";
            this.issueAreaColumn.ReadOnly = true;
            this.issueAreaColumn.Visible = false;
            this.issueAreaColumn.Width = 100;
            // 
            // issueTypeColumn
            // 
            this.issueTypeColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.issueTypeColumn.HeaderText = "Type";
            this.issueTypeColumn.Name = "issueTypeColumn";
            this.issueTypeColumn.ReadOnly = true;
            this.issueTypeColumn.Visible = false;
            this.issueTypeColumn.Width = COMMENT_TOOLTIP_LINE_WIDTH;
            // 
            // issueLabelsColumn
            // 
            this.issueLabelsColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.issueLabelsColumn.HeaderText = "Labels";
            this.issueLabelsColumn.Name = "issueLabelsColumn";
            this.issueLabelsColumn.ReadOnly = true;
            this.issueLabelsColumn.Visible = false;
            this.issueLabelsColumn.Width = 100;
            // 
            // issueMilestoneColumn
            // 
            this.issueMilestoneColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.issueMilestoneColumn.HeaderText = "Milestone";
            this.issueMilestoneColumn.Name = "issueMilestoneColumn";
            this.issueMilestoneColumn.ReadOnly = true;
            this.issueMilestoneColumn.Visible = false;
            this.issueMilestoneColumn.Width = COMMENT_TOOLTIP_LINE_WIDTH;
            // 
            // issueDeadlineColumn
            // 
            this.issueDeadlineColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.issueDeadlineColumn.HeaderText = "Deadline";
            this.issueDeadlineColumn.Name = "issueDeadlineColumn";
            this.issueDeadlineColumn.ReadOnly = true;
            this.issueDeadlineColumn.Visible = false;
            this.issueDeadlineColumn.Width = COMMENT_TOOLTIP_LINE_WIDTH;
            // 
            // issuePriorityColumn
            // 
            this.issuePriorityColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.issuePriorityColumn.HeaderText = "Priority";
            this.issuePriorityColumn.Name = "issuePriorityColumn";
            this.issuePriorityColumn.ReadOnly = true;
            this.issuePriorityColumn.Visible = false;
            this.issuePriorityColumn.Width = COMMENT_TOOLTIP_LINE_WIDTH;
            // 
            // issueVisibleForColumn
            // 
            this.issueVisibleForColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.issueVisibleForColumn.HeaderText = "VisibleFor";
            this.issueVisibleForColumn.Name = "issueVisibleForColumn";
            this.issueVisibleForColumn.ReadOnly = true;
            this.issueVisibleForColumn.Visible = false;
            this.issueVisibleForColumn.Width = 100;
            // 
            // issueApprovalColumn
            // 
            this.issueApprovalColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.issueApprovalColumn.HeaderText = "Approval";
            this.issueApprovalColumn.Name = "issueApprovalColumn";
            this.issueApprovalColumn.ReadOnly = true;
            this.issueApprovalColumn.Visible = false;
            this.issueApprovalColumn.Width = MIN_WIDTH_BELOW_DEFAULT_WIDTH;
            // 
            // issueCustomSelect1Column
            // 
            this.issueCustomSelect1Column.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.issueCustomSelect1Column.HeaderText = "Custom 1";
            this.issueCustomSelect1Column.Name = "issueCustomSelect1Column";
            this.issueCustomSelect1Column.ReadOnly = true;
            this.issueCustomSelect1Column.Visible = false;
            this.issueCustomSelect1Column.Width = 100;
            // 
            // issueCustomSelect2Column
            // 
            this.issueCustomSelect2Column.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.issueCustomSelect2Column.HeaderText = "Custom 2";
            this.issueCustomSelect2Column.Name = "issueCustomSelect2Column";
            this.issueCustomSelect2Column.ReadOnly = true;
            this.issueCustomSelect2Column.Visible = false;
            this.issueCustomSelect2Column.Width = 100;
            // 
            // issueSortDate
            // 
            this.issueSortDate.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.issueSortDate.HeaderText = "SortDate";
            this.issueSortDate.Name = "issueSortDate";
            this.issueSortDate.ReadOnly = true;
            this.issueSortDate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.issueSortDate.Visible = false;
            // 
            // issueSortNr
            // 
            this.issueSortNr.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.issueSortNr.HeaderText = "SortNr";
            this.issueSortNr.Name = "issueSortNr";
            this.issueSortNr.ReadOnly = true;
            this.issueSortNr.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.issueSortNr.Visible = false;
            // 
            // issueIndex
            // 
            this.issueIndex.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.issueIndex.HeaderText = "Idx";
            this.issueIndex.Name = "issueIndex";
            this.issueIndex.ReadOnly = true;
            this.issueIndex.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.issueIndex.Visible = false;
            // 
            // issueSortFavorites
            // 
            this.issueSortFavorites.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.issueSortFavorites.HeaderText = "SortFavorites";
            this.issueSortFavorites.Name = "issueSortFavorites";
            this.issueSortFavorites.ReadOnly = true;
            this.issueSortFavorites.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.issueSortFavorites.Visible = false;
            // 
            // panelBottomHalf
            // 
            this.panelBottomHalf.AccessibleName = "panelBottomHalf";
            this.panelBottomHalf.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelBottomHalf.BackColor = System.Drawing.SystemColors.Control;
            this.panelBottomHalf.Controls.Add(this.logoPrivivex);
            this.panelBottomHalf.Controls.Add(this.ucQuickIssueInfo);
            this.panelBottomHalf.Controls.Add(this.ucEditComment);
            this.panelBottomHalf.Controls.Add(this.ucQuickEditIssues);
            this.panelBottomHalf.Controls.Add(this.ucQuickComment);
            this.panelBottomHalf.Controls.Add(this.ucSelectNotifiedUsers);
            this.panelBottomHalf.Controls.Add(this.panelCommentsBorder);
            this.panelBottomHalf.Controls.Add(this.pbVisibleComponents);
            this.panelBottomHalf.Controls.Add(this.lblProgress);
            this.panelBottomHalf.Controls.Add(this.pbIssuePublish);
            this.panelBottomHalf.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelBottomHalf.Location = new System.Drawing.Point(0, 0);
            this.panelBottomHalf.Name = "panelBottomHalf";
            this.panelBottomHalf.Size = new System.Drawing.Size(584, 337);
            this.panelBottomHalf.TabIndex = 10040;
            // 
            // logoPrivivex
            // 
            this.logoPrivivex.AccessibleName = "logoPrivivex";
            this.logoPrivivex.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.logoPrivivex.Image = BcfManagerResources.Resources.JaltaTra_logo;
            this.logoPrivivex.InitialImage = null;
            this.logoPrivivex.Location = new System.Drawing.Point(8, 349);
            this.logoPrivivex.Name = "logoPrivivex";
            this.logoPrivivex.Size = new System.Drawing.Size(147, 37);
            this.logoPrivivex.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.logoPrivivex.TabIndex = 290;
            this.logoPrivivex.TabStop = false;
            this.logoPrivivex.Click += new System.EventHandler(this.logoPrivivex_Click);
            // 
            // tsButton_DeleteIssue
            // 
            this.tsButton_DeleteIssue.AccessibleName = "tsButton_DeleteIssue";
            this.tsButton_DeleteIssue.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsButton_DeleteIssue.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsButton_DeleteIssue.Image = BcfManagerResources.Resources.Icon_Remove_16;
            this.tsButton_DeleteIssue.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsButton_DeleteIssue.Margin = new System.Windows.Forms.Padding(0, 1, 12, 2);
            this.tsButton_DeleteIssue.Name = "tsButton_DeleteIssue";
            this.tsButton_DeleteIssue.Padding = new System.Windows.Forms.Padding(4, 1, 4, 1);
            this.tsButton_DeleteIssue.Size = new System.Drawing.Size(24, 24);
            this.tsButton_DeleteIssue.Click += new System.EventHandler(this.tsButton_DeleteIssue_Click);
            this.tsButton_DeleteIssue.EnabledChanged += new System.EventHandler(this.tsButton_DeleteIssue_EnabledChanged);
            // 
            // tsButton_AddIssue
            // 
            this.tsButton_AddIssue.AccessibleName = "tsButton_AddIssue";
            this.tsButton_AddIssue.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsButton_AddIssue.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsButton_AddIssue.Image = BcfManagerResources.Resources.Icon_Add_16;
            this.tsButton_AddIssue.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsButton_AddIssue.Name = "tsButton_AddIssue";
            this.tsButton_AddIssue.Padding = new System.Windows.Forms.Padding(4, 1, 4, 1);
            this.tsButton_AddIssue.Size = new System.Drawing.Size(24, 24);
            this.tsButton_AddIssue.Click += new System.EventHandler(this.tsButton_AddIssue_Click);
            this.tsButton_AddIssue.EnabledChanged += new System.EventHandler(this.tsButton_AddIssue_EnabledChanged);
            // 
            // tsButton_EditIssue
            // 
            this.tsButton_EditIssue.AccessibleName = "tsButton_EditIssue";
            this.tsButton_EditIssue.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsButton_EditIssue.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsButton_EditIssue.Image = BcfManagerResources.Resources.Icon_Edit_16;
            this.tsButton_EditIssue.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsButton_EditIssue.Name = "tsButton_EditIssue";
            this.tsButton_EditIssue.Padding = new System.Windows.Forms.Padding(4, 1, 4, 1);
            this.tsButton_EditIssue.Size = new System.Drawing.Size(24, 24);
            this.tsButton_EditIssue.Click += new System.EventHandler(this.tsButton_EditIssue_Click);
            this.tsButton_EditIssue.EnabledChanged += new System.EventHandler(this.tsButton_EditIssue_EnabledChanged);
            // 
            // pbCommentTile
            // 
            this.pbCommentTile.AccessibleName = "pbCommentTile";
            this.pbCommentTile.BackColor = System.Drawing.Color.White;
            this.pbCommentTile.Location = new System.Drawing.Point(9, 57);
            this.pbCommentTile.Name = "pbCommentTile";
            this.pbCommentTile.Size = new System.Drawing.Size(71, 42);
            this.pbCommentTile.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbCommentTile.TabIndex = 184;
            this.pbCommentTile.TabStop = false;
            this.pbCommentTile.Visible = false;
            this.pbCommentTile.WaitOnLoad = true;
            // 
            // pbIssueTile
            // 
            this.pbIssueTile.AccessibleName = "pbIssueTile";
            this.pbIssueTile.BackColor = System.Drawing.Color.White;
            this.pbIssueTile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbIssueTile.Location = new System.Drawing.Point(1, 1);
            this.pbIssueTile.Name = "pbIssueTile";
            this.pbIssueTile.Size = new System.Drawing.Size(214, 126);
            this.pbIssueTile.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbIssueTile.TabIndex = 181;
            this.pbIssueTile.TabStop = false;
            this.pbIssueTile.Visible = false;
            this.pbIssueTile.WaitOnLoad = true;
            // 
            // panelCommentsBorder
            // 
            this.panelCommentsBorder.AccessibleName = "panelCommentsBorder";
            this.panelCommentsBorder.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right))); 
            this.panelCommentsBorder.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelCommentsBorder.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.panelCommentsBorder.Controls.Add(this.ucIssueDetails);
            this.panelCommentsBorder.Location = new System.Drawing.Point(0, 216);
            this.panelCommentsBorder.Margin = new System.Windows.Forms.Padding(0);
            this.panelCommentsBorder.Name = "panelCommentsBorder";
            this.panelCommentsBorder.Padding = new System.Windows.Forms.Padding(1);
            this.panelCommentsBorder.Size = new System.Drawing.Size(584, 128);
            this.panelCommentsBorder.TabIndex = 10036;
            // 
            // pbVisibleComponents
            // 
            this.pbVisibleComponents.AccessibleName = "pbVisibleComponents";
            this.pbVisibleComponents.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right))); 
            this.pbVisibleComponents.Location = new System.Drawing.Point(201, 364);
            this.pbVisibleComponents.Name = "pbVisibleComponents";
            this.pbVisibleComponents.Size = new System.Drawing.Size(372, 16);
            this.pbVisibleComponents.TabIndex = 10032;
            this.pbVisibleComponents.Visible = false;
            //
            // lblProgress
            // 
            this.lblProgress.AccessibleName = "lblProgress";
            this.lblProgress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right))); 
            this.lblProgress.Location = new System.Drawing.Point(201, 350);
            this.lblProgress.Name = "lblProgress";
            this.lblProgress.Size = new System.Drawing.Size(373, 14);
            this.lblProgress.TabIndex = 10033;
            this.lblProgress.Text = "----- ----- ----- ----- ----- Progress info here ----- ----- ----- ----- -----";
            this.lblProgress.Visible = false;
            // 
            // pbIssuePublish
            // 
            this.pbIssuePublish.AccessibleName = "pbIssuePublish";
            this.pbIssuePublish.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right))); 
            this.pbIssuePublish.Location = new System.Drawing.Point(170, 361);
            this.pbIssuePublish.Name = "pbIssuePublish";
            this.pbIssuePublish.Size = new System.Drawing.Size(315, 16);
            this.pbIssuePublish.TabIndex = 10000;
            this.pbIssuePublish.Visible = false;

            // 
            // tsmi_DiscardAndReloadProject
            //
            this.tsmi_DiscardAndReloadProject.Name = "tsmi_DiscardAndReloadProject";
            this.tsmi_DiscardAndReloadProject.Size = new System.Drawing.Size(196, 22);
            this.tsmi_DiscardAndReloadProject.Text = "discard and reload project";
            this.tsmi_DiscardAndReloadProject.ToolTipText = "discard and reload project";
            this.tsmi_DiscardAndReloadProject.Click += new System.EventHandler(this.tb_DiscardAndReload_Click);

            // 
            // panelMiddleSectionHeader
            // 
            this.panelMiddleSectionHeader.AccessibleName = "panelMiddleSectionHeader";
            this.panelMiddleSectionHeader.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;

            this.panelMiddleSectionHeader.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));

            this.panelMiddleSectionHeader.Controls.Add(this.ucIssuesTitle);
            this.panelMiddleSectionHeader.Controls.Add(this.tsViewpointManagement);
            this.panelMiddleSectionHeader.Controls.Add(this.lblMiddleSectionBottomLine);

            this.panelMiddleSectionHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelMiddleSectionHeader.Location = new System.Drawing.Point(0, 0);
            this.panelMiddleSectionHeader.Name = "panelMiddleSectionHeader";
            this.panelMiddleSectionHeader.Size = new System.Drawing.Size(584, 33);
            this.panelMiddleSectionHeader.Resize += new System.EventHandler(this.panelMiddleSectionHeader_Resize);

            this.lblMiddleSectionBottomLine.BackColor = System.Drawing.SystemColors.ControlDark;
            this.lblMiddleSectionBottomLine.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblMiddleSectionBottomLine.Location = new System.Drawing.Point(0, 33);
            this.lblMiddleSectionBottomLine.Name = "lblMiddleSectionBottomLine";
            this.lblMiddleSectionBottomLine.Size = new System.Drawing.Size(584, 1);
            this.lblMiddleSectionBottomLine.Text = "";

            // 
            // tsViewpointManagement
            // 
            this.tsViewpointManagement.AutoSize = true;
            this.tsViewpointManagement.BackColor = System.Drawing.Color.Transparent;
            this.tsViewpointManagement.Dock = System.Windows.Forms.DockStyle.Right;
            this.tsViewpointManagement.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsViewpointManagement.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsButton_VPMakeDefault,
            this.tsButton_VPLargeView,
            this.tsButton_VPViewpointInfo,
            this.tsSplitButton_VPZoomTo,
            this.tsSeparator_VPSeparator2,
            this.tsButton_VPDelete,
            this.tsButton_VPEditImage,
            this.tsSplitButton_VPCaptureViewpoint,
            this.tsSeparator_VPSeparator1,
            this.tsButton_VPBoundingBox,
            this.tsButton_ImportIssues,
            this.tsButton_VPZoomMessage});
            this.tsViewpointManagement.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.tsViewpointManagement.Location = new System.Drawing.Point(320, 0);
            this.tsViewpointManagement.Name = "tsViewpointManagement";
            this.tsViewpointManagement.Padding = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.tsViewpointManagement.Size = new System.Drawing.Size(278, 29);
            this.tsViewpointManagement.Text = "tsViewpointManagement";
            this.tsViewpointManagement.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsViewpointManagement_ToolStripItemClicked);
            // 
            // tsButton_VPViewpointInfo
            // 
            this.tsButton_VPViewpointInfo.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsButton_VPViewpointInfo.AutoSize = false;
            this.tsButton_VPViewpointInfo.BackColor = System.Drawing.Color.Transparent;
            this.tsButton_VPViewpointInfo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsButton_VPViewpointInfo.Image = BcfManagerResources.Resources.Icon_InfoViewpoint_16;
            this.tsButton_VPViewpointInfo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsButton_VPViewpointInfo.Name = "tsButton_VPViewpointInfo";
            this.tsButton_VPViewpointInfo.Padding = new System.Windows.Forms.Padding(4, 4, 4, 3);
            this.tsButton_VPViewpointInfo.Size = new System.Drawing.Size(25, 26);
            this.tsButton_VPViewpointInfo.Click += new System.EventHandler(this.tsButton_VPViewpointInfo_Click);
            this.tsButton_VPViewpointInfo.VisibleChanged += new System.EventHandler(this.tsVPManagementTool_VisibleChanged);

            this.tsButton_ImportIssues.AccessibleName = "tsButton_ImportIssues";
            this.tsButton_ImportIssues.Name = "tsButton_ImportIssues";
            this.tsButton_ImportIssues.AutoSize = false;
            this.tsButton_ImportIssues.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsButton_ImportIssues.BackColor = System.Drawing.Color.Transparent;
            this.tsButton_ImportIssues.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsButton_ImportIssues.Image = BcfManagerResources.Resources.Icon_Import_16; 
            this.tsButton_ImportIssues.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsButton_ImportIssues.Padding = new System.Windows.Forms.Padding(4, 4, 4, 3);
            this.tsButton_ImportIssues.Size = new System.Drawing.Size(25, 26);
            this.tsButton_ImportIssues.Click += new System.EventHandler(this.tsButton_ImportIssues_Click);
            this.tsButton_ImportIssues.VisibleChanged += new System.EventHandler(this.tsVPManagementTool_VisibleChanged);

            // 
            // tsSplitButton_VPZoomTo
            // 
            this.tsSplitButton_VPZoomTo.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;

            this.tsSplitButton_VPZoomTo.AutoSize = false;
            this.tsSplitButton_VPZoomTo.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsMenu_VPSmartZoom,
            this.tsMenu_VPFullZoom,
            this.tsMenu_VPQuickZoom});
            this.tsSplitButton_VPZoomTo.BackColor = System.Drawing.Color.Transparent;
            this.tsSplitButton_VPZoomTo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsSplitButton_VPZoomTo.DropDownButtonWidth = 12;
            this.tsSplitButton_VPZoomTo.Image = BcfManagerResources.Resources.Icon_ZoomTo_16;
            this.tsSplitButton_VPZoomTo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsSplitButton_VPZoomTo.Name = "tsSplitButton_VPZoomTo";
            this.tsSplitButton_VPZoomTo.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.tsSplitButton_VPZoomTo.Size = new System.Drawing.Size(38, 26);
            this.tsSplitButton_VPZoomTo.Click += new System.EventHandler(this.tsSplitButton_VPZoomTo_Click);
            this.tsSplitButton_VPZoomTo.VisibleChanged += new System.EventHandler(this.tsVPManagementTool_VisibleChanged);
            // 
            // tsMenu_VPSmartZoom
            // 
            this.tsMenu_VPSmartZoom.Name = "tsMenu_VPSmartZoom";
            this.tsMenu_VPSmartZoom.Size = new System.Drawing.Size(48, 22);
            this.tsMenu_VPSmartZoom.Text = "Smart";
            this.tsMenu_VPSmartZoom.ToolTipText = "Smart zoom-to";
            this.tsMenu_VPSmartZoom.Visible = false;
            // 
            // tsMenu_VPFullZoom
            // 
            this.tsMenu_VPFullZoom.Name = "tsMenu_VPFullZoom";
            this.tsMenu_VPFullZoom.Size = new System.Drawing.Size(48, 22);
            this.tsMenu_VPFullZoom.Text = "Full";
            this.tsMenu_VPFullZoom.ToolTipText = "Full zoom-to";
            // 
            // tsMenu_VPQuickZoom
            // 
            this.tsMenu_VPQuickZoom.Name = "tsMenu_VPQuickZoom";
            this.tsMenu_VPQuickZoom.Size = new System.Drawing.Size(48, 22);
            this.tsMenu_VPQuickZoom.Text = "Quick";
            this.tsMenu_VPQuickZoom.ToolTipText = "Quick zoom-to";

            this.tsButton_VPEditImage.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsButton_VPEditImage.AutoSize = false;
            this.tsButton_VPEditImage.BackColor = System.Drawing.Color.Transparent;
            this.tsButton_VPEditImage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsButton_VPEditImage.Image = BcfManagerResources.Resources.Icon_Edit_16;
            this.tsButton_VPEditImage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsButton_VPEditImage.Name = "tsButton_VPEditImage";
            this.tsButton_VPEditImage.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.tsButton_VPEditImage.ToolTipText = "Edit snapshot image";
            this.tsButton_VPEditImage.Click += new System.EventHandler(this.tsButton_VPEditImage_Click);
            this.tsButton_VPEditImage.VisibleChanged += new System.EventHandler(this.tsVPManagementTool_VisibleChanged);
            // 
            // tsButton_VPMakeDefault
            // 
            this.tsButton_VPMakeDefault.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsButton_VPMakeDefault.AutoSize = false;
            this.tsButton_VPMakeDefault.BackColor = System.Drawing.Color.Transparent;
            this.tsButton_VPMakeDefault.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsButton_VPMakeDefault.Image = BcfManagerResources.Resources.Icon_OverrideIssueVP_16;
            this.tsButton_VPMakeDefault.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsButton_VPMakeDefault.Name = "tsButton_VPMakeDefault";
            this.tsButton_VPMakeDefault.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.tsButton_VPMakeDefault.ToolTipText = "Override issue viewpoint with comment viewpoint";
            this.tsButton_VPMakeDefault.Click += new System.EventHandler(this.tsButton_VPMakeDefault_Click);
            this.tsButton_VPMakeDefault.VisibleChanged += new System.EventHandler(this.tsVPManagementTool_VisibleChanged);

            //
            // tsSplitButton_VPCaptureViewpoint
            // 
            this.tsSplitButton_VPCaptureViewpoint.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsSplitButton_VPCaptureViewpoint.AutoSize = false;
            this.tsSplitButton_VPCaptureViewpoint.BackColor = System.Drawing.Color.Transparent;
            this.tsSplitButton_VPCaptureViewpoint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsSplitButton_VPCaptureViewpoint.DropDownButtonWidth = 12;
            this.tsSplitButton_VPCaptureViewpoint.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsMenu_VPOpenImage,
            this.tsMenu_VPCaptureOrPasteImage,
            this.tsMenu_VPSaveCameraPropertiesOnly,
            this.tsMenu_VPSaveAutoVisibleHidden,
            this.tsMenu_VPSaveVisible,
            this.tsMenu_VPSaveHidden,
            this.tsMenu_VPSaveSelected,
            this.tsSeparator_VP1,
            this.tsMenu_VPSaveSelections,
            this.tsMenu_VPSaveOverrideColors});
            this.tsSplitButton_VPCaptureViewpoint.Image = BcfManagerResources.Resources.Icon_Camera_16;
            this.tsSplitButton_VPCaptureViewpoint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsSplitButton_VPCaptureViewpoint.Name = "tsSplitButton_VPCaptureViewpoint";
            this.tsSplitButton_VPCaptureViewpoint.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.tsSplitButton_VPCaptureViewpoint.ToolTipText = "Add viewpoint";
            this.tsSplitButton_VPCaptureViewpoint.DropDownOpening += new System.EventHandler(this.tsSplitButton_VPCaptureViewpoint_DropDownOpening);
            this.tsSplitButton_VPCaptureViewpoint.Click += new System.EventHandler(this.tsSplitButton_VPCaptureViewpoint_Click);
            this.tsSplitButton_VPCaptureViewpoint.VisibleChanged += new System.EventHandler(this.tsVPManagementTool_VisibleChanged);

            //
            // ctxMenu_VPCaptureViewpoint_QCClone
            // 
            this.ctxMenu_VPCaptureViewpoint_QCClone.Name = "ctxMenu_VPCaptureViewpoint_QCClone";
            this.ctxMenu_VPCaptureViewpoint_QCClone.Size = new System.Drawing.Size(192, 256);
            this.ctxMenu_VPCaptureViewpoint_QCClone.Opening += new System.ComponentModel.CancelEventHandler(this.ctxMenu_VPCaptureViewpoint_QCClone_Opening);
            // 
            // tsMenu_VPCaptureOrPasteImage
            // 
            this.tsMenu_VPCaptureOrPasteImage.Name = "tsMenu_VPCaptureOrPasteImage";
            this.tsMenu_VPCaptureOrPasteImage.Size = new System.Drawing.Size(48, 22);
            this.tsMenu_VPCaptureOrPasteImage.Text = "Paste image";
            this.tsMenu_VPCaptureOrPasteImage.ToolTipText = "Paste snapshot from clipboard";
            // 
            // tsMenu_VPOpenImage
            // 
            this.tsMenu_VPOpenImage.Name = "tsMenu_VPOpenImage";
            this.tsMenu_VPOpenImage.Size = new System.Drawing.Size(48, 22);
            this.tsMenu_VPOpenImage.Text = "Open image";
            this.tsMenu_VPOpenImage.ToolTipText = "Select snapshot from file";
            // 
            // tsMenu_VPSaveCameraPropertiesOnly
            // 
            this.tsMenu_VPSaveCameraPropertiesOnly.Name = "tsMenu_VPSaveCameraPropertiesOnly";
            this.tsMenu_VPSaveCameraPropertiesOnly.Size = new System.Drawing.Size(48, 22);
            this.tsMenu_VPSaveCameraPropertiesOnly.Text = "Camera only";
            this.tsMenu_VPSaveCameraPropertiesOnly.ToolTipText = "Do not add any components to the viewpoint";
            // 
            // tsMenu_VPSaveAutoVisibleHidden
            // 
            this.tsMenu_VPSaveAutoVisibleHidden.Name = "tsMenu_VPSaveAutoVisibleHidden";
            this.tsMenu_VPSaveAutoVisibleHidden.Size = new System.Drawing.Size(48, 22);
            this.tsMenu_VPSaveAutoVisibleHidden.Text = "Auto visible/hidden";
            this.tsMenu_VPSaveAutoVisibleHidden.ToolTipText = "Add components to the viewpoint based on visibility, in a smart way";
            // 
            // tsMenu_VPSaveVisible
            // 
            this.tsMenu_VPSaveVisible.Name = "tsMenu_VPSaveVisible";
            this.tsMenu_VPSaveVisible.Size = new System.Drawing.Size(48, 22);
            this.tsMenu_VPSaveVisible.Text = "Visible components";
            this.tsMenu_VPSaveVisible.ToolTipText = "Add visible components to the viewpoint";
            // 
            // tsMenu_VPSaveHidden
            // 
            this.tsMenu_VPSaveHidden.Name = "tsMenu_VPSaveHidden";
            this.tsMenu_VPSaveHidden.Size = new System.Drawing.Size(48, 22);
            this.tsMenu_VPSaveHidden.Text = "Hidden components";
            this.tsMenu_VPSaveHidden.ToolTipText = "Add hidden components to the viewpoint";
            // 
            // tsMenu_VPSaveSelected
            // 
            this.tsMenu_VPSaveSelected.Name = "tsMenu_VPSaveSelected";
            this.tsMenu_VPSaveSelected.Size = new System.Drawing.Size(48, 22);
            this.tsMenu_VPSaveSelected.Text = "Selected components";
            this.tsMenu_VPSaveSelected.ToolTipText = "Add selected components to the viewpoint";
            // 
            // tsMenu_VPSaveSelections
            // 
            this.tsMenu_VPSaveSelections.Name = "tsMenu_VPSaveSelections";
            this.tsMenu_VPSaveSelections.Size = new System.Drawing.Size(48, 22);
            this.tsMenu_VPSaveSelections.Text = "Selections";
            this.tsMenu_VPSaveSelections.ToolTipText = "Save selection as selected components";
            // 
            // tsMenu_VPSaveOverrideColors
            // 
            this.tsMenu_VPSaveOverrideColors.Name = "tsMenu_VPSaveOverrideColors";
            this.tsMenu_VPSaveOverrideColors.Size = new System.Drawing.Size(48, 22);
            this.tsMenu_VPSaveOverrideColors.Text = "Override colors";
            this.tsMenu_VPSaveOverrideColors.ToolTipText = "Save override colors with the viewpoint";
            // 
            // tsButton_VPLargeView
            // 
            this.tsButton_VPLargeView.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsButton_VPLargeView.AutoSize = false;
            this.tsButton_VPLargeView.BackColor = System.Drawing.Color.Transparent;
            this.tsButton_VPLargeView.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsButton_VPLargeView.Image = BcfManagerResources.Resources.Icon_LargeImage_16;
            this.tsButton_VPLargeView.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsButton_VPLargeView.Margin = new System.Windows.Forms.Padding(0, 0, 6, 1);
            this.tsButton_VPLargeView.Name = "tsButton_VPLargeView";
            this.tsButton_VPLargeView.Padding = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.tsButton_VPLargeView.Size = new System.Drawing.Size(25, 26);
            this.tsButton_VPLargeView.Click += new System.EventHandler(this.tsButton_VPLargeView_Click);
            this.tsButton_VPLargeView.VisibleChanged += new System.EventHandler(this.tsVPManagementTool_VisibleChanged);
            // 
            // tsButton_VPDelete
            // 
            this.tsButton_VPDelete.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsButton_VPDelete.AutoSize = false;
            this.tsButton_VPDelete.BackColor = System.Drawing.Color.Transparent;
            this.tsButton_VPDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsButton_VPDelete.Image = BcfManagerResources.Resources.Icon_Delete_16;
            this.tsButton_VPDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsButton_VPDelete.Name = "tsButton_VPDelete";
            this.tsButton_VPDelete.Padding = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.tsButton_VPDelete.Size = new System.Drawing.Size(25, 26);
            this.tsButton_VPDelete.ToolTipText = "Delete viewpoint";
            this.tsButton_VPDelete.Click += new System.EventHandler(this.tsButton_VPDelete_Click);
            this.tsButton_VPDelete.VisibleChanged += new System.EventHandler(this.tsVPManagementTool_VisibleChanged);
            // 
            // tsButton_VPBoundingBox
            // 
            this.tsButton_VPBoundingBox.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsButton_VPBoundingBox.AutoSize = false;
            this.tsButton_VPBoundingBox.BackColor = System.Drawing.Color.Transparent;
            this.tsButton_VPBoundingBox.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsButton_VPBoundingBox.Image = BcfManagerResources.Resources.Icon_Boundingbox_16;
            this.tsButton_VPBoundingBox.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsButton_VPBoundingBox.Name = "tsButton_VPBoundingBox";
            this.tsButton_VPBoundingBox.Padding = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.tsButton_VPBoundingBox.Size = new System.Drawing.Size(25, 26);
            this.tsButton_VPBoundingBox.Click += new System.EventHandler(this.tsButton_VPBoundingBox_Click);
            this.tsButton_VPBoundingBox.VisibleChanged += new System.EventHandler(this.tsVPManagementTool_VisibleChanged);
            // 
            // tsButton_VPZoomMessage
            // 
            this.tsButton_VPZoomMessage.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsButton_VPZoomMessage.AutoSize = false;
            this.tsButton_VPZoomMessage.BackColor = System.Drawing.Color.Transparent;
            this.tsButton_VPZoomMessage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsButton_VPZoomMessage.Image = BcfManagerResources.Resources.Icon_Error_16;
            this.tsButton_VPZoomMessage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsButton_VPZoomMessage.Name = "tsButton_VPZoomMessage";
            this.tsButton_VPZoomMessage.Padding = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.tsButton_VPZoomMessage.Size = new System.Drawing.Size(25, 26);
            this.tsButton_VPZoomMessage.VisibleChanged += new System.EventHandler(this.tsVPManagementTool_VisibleChanged);
            this.tsButton_VPZoomMessage.Click += new System.EventHandler(this.tsButton_VPZoomMessage_Click);
            // 
            // tsSeparator_VPSeparator1
            // 
            this.tsSeparator_VPSeparator1.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsSeparator_VPSeparator1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.tsSeparator_VPSeparator1.Name = "tsSeparator_VPSeparator1";
            this.tsSeparator_VPSeparator1.Size = new System.Drawing.Size(6, 30);
            this.tsSeparator_VPSeparator1.VisibleChanged += new System.EventHandler(this.tsVPManagementTool_VisibleChanged);
            // 
            // tsSeparator_VPSeparator2
            // 
            this.tsSeparator_VPSeparator2.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsSeparator_VPSeparator2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.tsSeparator_VPSeparator2.Name = "tsSeparator_VPSeparator2";
            this.tsSeparator_VPSeparator2.Size = new System.Drawing.Size(6, 30);
            this.tsSeparator_VPSeparator2.VisibleChanged += new System.EventHandler(this.tsVPManagementTool_VisibleChanged);
            // 
            // ucIssueDetails
            // 
            this.ucIssueDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucIssueDetails.Name = "ucIssueDetails";
            this.ucIssueDetails.CommentsSelectionChanged += new System.EventHandler(this.dgvComments_SelectionChanged);
            this.ucIssueDetails.CommentDoubleClick += new System.EventHandler(this.ucIssueDetails_CommentDoubleClick);
            this.ucIssueDetails.CommentsKeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvComments_KeyDown);
            this.ucIssueDetails.CommentsKeyUp += new System.Windows.Forms.KeyEventHandler(this.dgvComments_KeyUp);
            this.ucIssueDetails.GotFocus += new System.EventHandler(this.ucIssueDetails_GotFocus);
            // 
            // ucQuickEditIssues
            // 
            this.ucQuickEditIssues.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.ucQuickEditIssues.Location = new System.Drawing.Point(0, 116);
            this.ucQuickEditIssues.Name = "ucQuickEditIssues";
            this.ucQuickEditIssues.Size = new System.Drawing.Size(584, 52);
            this.ucQuickEditIssues.ChangeIssueStatus += new BCF_Manager.ChangeIssueStatusEventHandler(this.ucQuickEditIssues_ChangeIssueStatus);
            this.ucQuickEditIssues.ChangeIssueOwner += new BCF_Manager.ChangeIssueOwnerEventHandler(this.ucQuickEditIssues_ChangeIssueOwner);
            // 
            // ucIssuesTitle
            // 
            this.ucIssuesTitle.BackColor = System.Drawing.Color.Transparent;
            this.ucIssuesTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucIssuesTitle.Location = new System.Drawing.Point(0, 0);
            this.ucIssuesTitle.Name = "ucIssuesTitle";
            this.ucIssuesTitle.Size = new System.Drawing.Size(584, 32);
            // 
            // ucQuickComment
            // 
            this.ucQuickComment.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.ucQuickComment.Enabled = false;
            this.ucQuickComment.Location = new System.Drawing.Point(10, 168);
            this.ucQuickComment.Name = "ucQuickComment";
            this.ucQuickComment.Size = new System.Drawing.Size(378, 40);
            this.ucQuickComment.AddQuickComment += new BCF_Manager.AddQuickCommentEventHandler(this.ucQuickComment_AddQuickComment);
            this.ucQuickComment.CameraDropDownClick += new System.EventHandler(this.ucQuickComment_CameraDropDownClick);
            // 
            // ucQuickIssueInfo
            // 
            this.ucQuickIssueInfo.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.ucQuickIssueInfo.Enabled = false;
            this.ucQuickIssueInfo.Location = new System.Drawing.Point(10, 11);
            this.ucQuickIssueInfo.Name = "ucQuickIssueInfo";
            this.ucQuickIssueInfo.Padding = new System.Windows.Forms.Padding(0);
            this.ucQuickIssueInfo.Size = new System.Drawing.Size(564, 105);
            this.ucQuickIssueInfo.DoubleClick += new System.EventHandler(this.pictPreview_DoubleClick);
            this.ucQuickIssueInfo.ShowLargeSnapshotClick += new System.EventHandler(this.ucQuickIssueInfo_ShowLargeSnapshot);
            this.ucQuickIssueInfo.ShowViewpointInfoClick += new System.EventHandler(this.ucQuickIssueInfo_ShowViewpointInfo);
            // 
            // ucEditComment
            // 
            this.ucEditComment.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.ucEditComment.Enabled = true;
            this.ucEditComment.Location = new System.Drawing.Point(10, 11);
            this.ucEditComment.Name = "ucEditComment";
            this.ucEditComment.Padding = new System.Windows.Forms.Padding(0);
            this.ucEditComment.Size = new System.Drawing.Size(564, 105);
            this.ucEditComment.AbortCommentTextEdit += new System.EventHandler(this.ucEditComment_AbortCommentTextEdit);
            this.ucEditComment.DoubleClick += new System.EventHandler(this.pictPreview_DoubleClick);
            this.ucEditComment.SaveCommentTextChanges += new System.EventHandler(this.ucEditComment_SaveCommentTextChanges);
            this.ucEditComment.ShowLargeSnapshotClick += new BCF_Manager.EditCommentShowLargeSnapshotEventHandler(this.ucEditComment_ShowLargeSnapshot);
            this.ucEditComment.ShowViewpointInfoClick += new System.EventHandler(this.ucEditComment_ShowViewpointInfo);
            this.ucEditComment.TakeSnapshotClick += new BCF_Manager.EditCommentTakeSnapshotEventHandler(this.ucEditComment_EditCommentTakeSnapshot);
            // 
            // ucSelectNotifiedUsers
            // 
            this.ucSelectNotifiedUsers.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right))); 
            this.ucSelectNotifiedUsers.Enabled = false;
            this.ucSelectNotifiedUsers.Location = new System.Drawing.Point(398, 168);
            this.ucSelectNotifiedUsers.Name = "ucSelectNotifiedUsers";
            this.ucSelectNotifiedUsers.Padding = new System.Windows.Forms.Padding(0, 2, 0, 1);
            this.ucSelectNotifiedUsers.Size = new System.Drawing.Size(175, 40);
            this.ucSelectNotifiedUsers.NotifiableUsersSelectionChanged += new System.EventHandler(this.ucSelectNotifiedUsers_NotifiableUsersSelectionChanged);
            // 
            // ctxIssueGridColumnSelect
            // 
            this.ctxIssueGridColumnSelect.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsSeparator_ColumnContextBottom,
            this.tsMenuItem_ColumnContextResize,
            this.tsMenuItem_ColumnContextReset
            });
            this.ctxIssueGridColumnSelect.Name = "ctxIssueGridColumnSelect";
            this.ctxIssueGridColumnSelect.Size = new System.Drawing.Size(192, 256);
            this.ctxIssueGridColumnSelect.ShowCheckMargin = false;
            this.ctxIssueGridColumnSelect.ShowImageMargin = true;
            this.ctxIssueGridColumnSelect.Closing += new System.Windows.Forms.ToolStripDropDownClosingEventHandler(this.ctxIssueGridColumnSelect_Closing);
            this.ctxIssueGridColumnSelect.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.ctxIssueGridColumnSelect_ItemClicked);
            this.ctxIssueGridColumnSelect.Opening += new System.ComponentModel.CancelEventHandler(this.ctxIssueGridColumnSelect_Opening);
            // 
            // tsSeparator_ColumnContextBottom
            // 
            this.tsSeparator_ColumnContextBottom.Name = "tsSeparator_ColumnContextBottom";
            this.tsSeparator_ColumnContextBottom.Size = new System.Drawing.Size(188, 6);
            // 
            // tsMenuItem_ColumnContextReset
            // 
            this.tsMenuItem_ColumnContextReset.Name = "tsMenuItem_ColumnContextReset";
            this.tsMenuItem_ColumnContextReset.Size = new System.Drawing.Size(191, 22);
            this.tsMenuItem_ColumnContextReset.Text = "Reset Columns";
            // 
            // tsMenuItem_ColumnContextResize
            // 
            this.tsMenuItem_ColumnContextResize.Name = "tsMenuItem_ColumnContextResize";
            this.tsMenuItem_ColumnContextResize.Size = new System.Drawing.Size(191, 22);
            this.tsMenuItem_ColumnContextResize.Text = "Resize Columns";
            // 
            // DlgMain
            // 
            this.AccessibleName = "DlgMain";
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(584, 730);
            this.Controls.Add(this.tsMain);
            this.Controls.Add(this.splitContainer1);

            this.tsMain.ResumeLayout(false);
            this.tsMain.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.panelMiddleSectionHeader.ResumeLayout(false);
            this.panelTopHalf.ResumeLayout(false);
            this.panelIssuesBorder.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvIssues)).EndInit();
            this.panelBottomHalf.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.logoPrivivex)).EndInit();
            this.ctxIssueGridColumnSelect.ResumeLayout(false);
            this.ctxIssueGridColumnSelect.PerformLayout();
            this.ctxMenu_VPCaptureViewpoint_QCClone.ResumeLayout(false);
            this.ctxMenu_VPCaptureViewpoint_QCClone.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbCommentTile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbIssueTile)).EndInit();
            this.tsViewpointManagement.ResumeLayout(false);
            this.panelCommentsBorder.ResumeLayout(false);
            this.ucIssueDetails.ResumeLayout(false);
            this.ucQuickComment.ResumeLayout(false);
            this.ucQuickIssueInfo.ResumeLayout(false);
            this.ucEditComment.ResumeLayout(false);
            this.ucSelectNotifiedUsers.ResumeLayout(false);
            this.ucQuickEditIssues.ResumeLayout(false);
            this.ucIssuesTitle.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
