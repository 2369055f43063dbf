/*
 * Main issue-management control: it keeps the state behind the issue grid (per-column layout, the
 * visible row range, maps between grid rows and issue indices) and sets up the form, localized
 * captions and auto-sync. The constructor runs a fixed sequence: it registers the instance, turns
 * on DPI awareness, builds the designer controls and runs SetupForm with mSetupFormInProgress
 * raised, then loads two login assemblies from its own folder. ExecuteAutoPush and ExecuteAutoPull
 * only act when IsAutoSyncActive holds, and each then builds a fresh command from commandFactory
 * around the shared autoSyncState. SuspendAutoPull and ResumeAutoPull flip a flag in that same
 * state object, so the pull commands and these methods must share one autoSyncState instance.
 */
namespace BCF_Manager
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Windows.Forms;
    using JaltaTra.Zoom.IssueAPI;
    using PRIVIVEX;
    using Zoom.Issues;

    /// <summary>
    /// Implements all methods for viewing and managing issues.
    /// </summary>
    public partial class DlgMain : UserControl
    {
        #region members

        /// <summary>
        /// One state object is handed to every auto-sync push and pull command built below.
        /// SuspendAutoPull and ResumeAutoPull change its suspension flag, so a replaced instance
        /// would disconnect commands from those calls.
        /// </summary>
        private AutoSyncState autoSyncState = new AutoSyncState();

        private CommandFactory commandFactory = new CommandFactory();
        private IssueLastUsedValues lastUsedValues = new IssueLastUsedValues();

        private Dictionary<int, Image> tileThumbnailCache = new Dictionary<int, Image>();

        /// <summary>
        /// Lookups ignore case (InvariantCultureIgnoreCase), so "Title" and "title" reach the same
        /// entry. Only the listed display columns have an entry, so the index and sort columns need
        /// a TryGetValue or a ContainsKey check. CellOptimalChars ranges from 3 for the publish and
        /// favorites marker columns to 35 for the title.
        /// </summary>
        private readonly IDictionary<string, DataGridViewColumnLayoutInfo> IssueGridColumnLayoutInfo = new Dictionary<string, DataGridViewColumnLayoutInfo>(StringComparer.InvariantCultureIgnoreCase)
        {
            { Globals.ISSUE_COLUMNNAME_TITLE,          new DataGridViewColumnLayoutInfo() { Growable = true,  CellOptimalChars = 35 } },
            { Globals.ISSUE_COLUMNNAME_TOPUBLISH,      new DataGridViewColumnLayoutInfo() { Growable = false, CellOptimalChars =  3 } },
            { Globals.ISSUE_COLUMNNAME_NR,             new DataGridViewColumnLayoutInfo() { Growable = false, CellOptimalChars =  6 } },
            { Globals.ISSUE_COLUMNNAME_MODIFIEDON,     new DataGridViewColumnLayoutInfo() { Growable = false, CellOptimalChars = 11 } },
            { Globals.ISSUE_COLUMNNAME_ASSIGNEDTO,     new DataGridViewColumnLayoutInfo() { Growable = true,  CellOptimalChars = 17 } },
            { Globals.ISSUE_COLUMNNAME_AREA,           new DataGridViewColumnLayoutInfo() { Growable = true,  CellOptimalChars = 10 } },
            { Globals.ISSUE_COLUMNNAME_STATUS,         new DataGridViewColumnLayoutInfo() { Growable = false, CellOptimalChars = 10 } },
            { Globals.ISSUE_COLUMNNAME_AUTHOR,         new DataGridViewColumnLayoutInfo() { Growable = true,  CellOptimalChars = 17 } },
            { Globals.ISSUE_COLUMNNAME_FAVORITES,      new DataGridViewColumnLayoutInfo() { Growable = false, CellOptimalChars =  3 } },
            { Globals.ISSUE_COLUMNNAME_TYPE,           new DataGridViewColumnLayoutInfo() { Growable = true,  CellOptimalChars =  8 } },
            { Globals.ISSUE_COLUMNNAME_LABELS,         new DataGridViewColumnLayoutInfo() { Growable = true,  CellOptimalChars = 16 } },
            { Globals.ISSUE_COLUMNNAME_MILESTONE,      new DataGridViewColumnLayoutInfo() { Growable = true,  CellOptimalChars = 17 } },
            { Globals.ISSUE_COLUMNNAME_DEADLINE,       new DataGridViewColumnLayoutInfo() { Growable = false, CellOptimalChars = 10 } },
            { Globals.ISSUE_COLUMNNAME_PRIORITY,       new DataGridViewColumnLayoutInfo() { Growable = false, CellOptimalChars = 10 } },
            { Globals.ISSUE_COLUMNNAME_VISIBLEFOR,     new DataGridViewColumnLayoutInfo() { Growable = true,  CellOptimalChars = 17 } },
            { Globals.ISSUE_COLUMNNAME_APPROVAL,       new DataGridViewColumnLayoutInfo() { Growable = true,  CellOptimalChars = 17 } },
            { Globals.ISSUE_COLUMNNAME_CUSTOMSELECT1,  new DataGridViewColumnLayoutInfo() { Growable = true,  CellOptimalChars = 17 } },
            { Globals.ISSUE_COLUMNNAME_CUSTOMSELECT2,  new DataGridViewColumnLayoutInfo() { Growable = true,  CellOptimalChars = 17 } },
        };

        /// <summary>
        ///  The virtual start index.
        /// </summary>
        private int _virtualStartIndex = -1;

        /// <summary>  
        /// The virtual end index.
        /// </summary>
        private int _virtualEndIndex = -1;

        /// <summary>  
        /// The last issue within the virtual start and end index.
        /// </summary>
        private int _lastIssueInRange = -1;

        /// <summary>  
        /// The first issue within the virtual start and end index.
        /// </summary>
        private int _firstIssueInRange = -1;

        /// <summary>  
        /// To keep track of the first Scrolled row returned by the DataGridView
        /// </summary>
        private int _firstDisplayedScrollingRowIndex = -1;

        /// <summary>
        /// One dialog instance is kept and reused for every ShowModelSpecification call. It is made
        /// at the first call, so the panel starts where the WPF palette can't (Mono has no WPF).
        /// </summary>
        private IDSPaletteViewDialog _IDSPaletteViewDialogInstance;
        /// <summary>
        /// The ??= operator builds the dialog the first time this property is read and stores it in
        /// the backing field. After that, each read returns the stored dialog, while a direct read
        /// of the backing field before then gives null.
        /// </summary>
        private IDSPaletteViewDialog _IDSPaletteViewDialog => _IDSPaletteViewDialogInstance ??= new IDSPaletteViewDialog();

        private Dictionary<string, ManagedIssueData> _issuesData = new Dictionary<string, ManagedIssueData>();

        private string _filterText = string.Empty;

        /// <summary>
        /// Starts at UInt32.MaxValue, the largest uint, so it cannot match a real issue index until
        /// a value is assigned.
        /// </summary>
        private uint _issueIndexToJumpTo = UInt32.MaxValue;

        private DataTable dataTable = new DataTable();
        /// <summary>
        /// Two maps run in opposite directions between a grid item index (int) and an issue index
        /// (uint). Each change must be made in both, or a row-to-issue lookup won't map back to the
        /// same row.
        /// </summary>
        private Dictionary<int, uint> _dictItemIndexToIssueIndex = new Dictionary<int, uint>();
        private Dictionary<uint, int> _dictIssueIndexToItemIndex = new Dictionary<uint, int>();

        /// <summary>
        /// Unlike the layout map, this uses the default case-sensitive comparer. Number, modified
        /// date, assigned to, author, favorites and to-publish have no field id here, so a lookup
        /// on those columns must handle a missing key.
        /// </summary>
        private IDictionary<string, BC_FieldId> issueColumnToBCFieldMap = new Dictionary<string, BC_FieldId>()
        {
            { Globals.ISSUE_COLUMNNAME_TITLE,         BC_FieldId.fieldIdTitle },
            { Globals.ISSUE_COLUMNNAME_STATUS,        BC_FieldId.fieldIdStatus },
            { Globals.ISSUE_COLUMNNAME_AREA,          BC_FieldId.fieldIdArea },
            { Globals.ISSUE_COLUMNNAME_TYPE,          BC_FieldId.fieldIdType },
            { Globals.ISSUE_COLUMNNAME_LABELS,        BC_FieldId.fieldIdLabels },
            { Globals.ISSUE_COLUMNNAME_MILESTONE,     BC_FieldId.fieldIdMilestone },
            { Globals.ISSUE_COLUMNNAME_DEADLINE,      BC_FieldId.fieldIdDeadline },
            { Globals.ISSUE_COLUMNNAME_PRIORITY,      BC_FieldId.fieldIdPriority },
            { Globals.ISSUE_COLUMNNAME_VISIBLEFOR,    BC_FieldId.fieldIdVisibility },
            { Globals.ISSUE_COLUMNNAME_APPROVAL,      BC_FieldId.fieldIdApprovers },
            { Globals.ISSUE_COLUMNNAME_CUSTOMSELECT1, BC_FieldId.fieldIdCustomSelect1 },
            { Globals.ISSUE_COLUMNNAME_CUSTOMSELECT2, BC_FieldId.fieldIdCustomSelect2 },
        };

        /// <summary>
        /// Column names that should not be persisted between sessions and should not filled from persistent
        /// storage during initialization.
        /// </summary>
        private HashSet<string> issueColumnsNotPersist = new HashSet<string>()
        {
            Globals.ISSUE_COLUMNNAME_INDEX, "issueSortNr", "issueSortDate", "issueSortFavorites", Globals.ISSUE_SORT_COLUMNNAME_DEADLINE
        };

        /// <summary>
        /// Until a project is chosen, saved grid column state is tracked under the offline
        /// project's id.
        /// </summary>
        private string mIssueGridColumnStateCurrentProject = PersistentSettingsStorage.OFFLINE_PROJECT_UUID;

        private Dictionary<string, BC_Issue> publishIssueProblems = new Dictionary<string, BC_Issue>();

        private Dictionary<string, AnchorStyles> tmpAnchorStorage = new Dictionary<string, AnchorStyles>();

        private SuspendCounter dgvIssues_SelectionChangedSuspend = new SuspendCounter();

        private int firstCacheItem = -1;
        private int iMarginHorizontal = 2;
        private int iMarginVertical = 8;

        private Graphics ellipseGraphics = new Label().CreateGraphics();

        private bool addIssueEnabled = true;
        private Label lblProgress = new Label();
        private ProgressBar pbVisibleComponents = new ProgressBar();
        #endregion

        /// <summary>
        /// Forwards two empty strings, the same values the other constructor's optional parameters
        /// default to.
        /// </summary>
        public DlgMain() : this(string.Empty, string.Empty)
        {
        }

        public DlgMain(string language = "", string path = "")
        {
            // Assigned first, so anything that reads _instance during InitializeComponent or
            // SetupForm already sees this control.
            _instance = this;

            // Runs before InitializeComponent, so the controls are built after the process is
            // marked DPI aware.
            SetProcessDPIAware();

            InitializeComponent();

            // Raised only for the duration of SetupForm, so handlers triggered while the form is
            // being filled can tell setup from user action.
            mSetupFormInProgress = true;

            SetupForm(language, path);

            mSetupFormInProgress = false;

            // Load the delivered DLL's from the local directory 
            LoadDllFromFolder("JaltaTra.Login.CLR.dll");

            // Each assembly is loaded on its own. If the first load fails, only a message box
            // appears and the second load is still tried.
            LoadDllFromFolder("JaltaTra.Login.Webview.dll");
        }

        public override Font Font
        {
            get
            {
                return base.Font;
            }

            // In an AutoCAD host any assignment is dropped, so the getter keeps returning the
            // inherited font and a caller setting Font sees no change.
            set
            {
                // only do on Non AutoCAD based applications
                if (!Globals.HostAppIsAutoCAD())
                {
                    base.Font = value;
                }
            }
        }

        /// <summary>
        /// Returns at once when auto sync is inactive. Otherwise it builds a new push command
        /// around the shared state and runs it synchronously, passing isIssueAdd through unchanged.
        /// </summary>
        private void ExecuteAutoPush(IList<BC_Issue> issues, IList<uint> issueIndices, bool isIssueAdd = false)
        {
            if (!IsAutoSyncActive())
            {
                return;
            }

            // A new command is created for every call; only autoSyncState carries information from
            // one push to the next.
            commandFactory.GetCmdAutoSyncPush(
                    this,
                    autoSyncState,
                    issues,
                    issueIndices,
                    isIssueAdd).Execute();
        }

        /// <summary>
        /// Same gate as the push path: nothing happens unless IsAutoSyncActive is true. Otherwise a
        /// new pull command runs once for the given issues and indices.
        /// </summary>
        private void ExecuteAutoPull(IList<BC_Issue> issues, IList<uint> issueIndices)
        {
            if (!IsAutoSyncActive())
            {
                return;
            }

            commandFactory.GetCmdAutoSyncPull(
                    this,
                    autoSyncState,
                    issues,
                    issueIndices).Execute();
        }

        /// <summary>
        /// Sets the pull-suspended flag and clears the remembered selection in the shared state.
        /// With clearIssueInfoUI it also empties the title, details, quick-edit, notified-users and
        /// quick-info panels and disables quick comment and quick info.
        /// </summary>
        private void SuspendAutoPull(bool clearIssueInfoUI = false)
        {
            autoSyncState.AutoSyncPullSuspended = true;
            // Resetting the last selection means the next pull after resuming does not compare
            // against a selection made before the suspension.
            autoSyncState.ResetLastSelection();

            if (clearIssueInfoUI)
            {
                // Each panel gets null rather than an empty list, so these controls must accept
                // null as "no issue shown".
                ucIssuesTitle.Issues = null;
                ucIssueDetails.Issues = null;
                ucQuickEditIssues.Issues = null;
                ucQuickComment.Enabled = false;
                ucSelectNotifiedUsers.Issues = null;
                ucQuickIssueInfo.Issue = null;
                ucQuickIssueInfo.Enabled = false;
            }
        }

        /// <summary>
        /// Only clears the flag. It neither restores the panels emptied by SuspendAutoPull nor
        /// rebuilds the reset selection; the next selection has to fill them again.
        /// </summary>
        private void ResumeAutoPull()
        {
            autoSyncState.AutoSyncPullSuspended = false;
        }

        private bool IsAutoSyncActive()
        {
            // All three must hold. For example, online with auto sync enabled but robot mode on
            // gives false, so both push and pull are skipped.
            return (IsOnline() && Globals.isAutoSyncEnabled && !_robotModeActive);
        }

        /// <summary>
        /// Passes the running application name and its prefix to the shared analytics setup, with
        /// false as the third argument.
        /// </summary>
        private static void InitAnalytics()
        {
            string sSolution = Globals.runningApp;
            string sAppId = Globals.sApplicationPrefixApplication;
            SharedAnalytics.SetupAnalytics(sSolution, sAppId, false);
        }

        /// <summary>
        /// Only stores the flag; it takes effect through IsAutoSyncActive the next time a push or
        /// pull is requested.
        /// </summary>
        public void SetRobotMode(bool inRobotMode)
        {
            _robotModeActive = inRobotMode;
        }

        public void ShowModelSpecification(int specificationSetId, int specificationId)
        {
            // The first open form becomes the owner, and the zoom is set only in this branch. With
            // no open forms the dialog is still shown, but without an owner and at its current
            // zoom.
            if (Application.OpenForms.Count > 0)
            {
                _IDSPaletteViewDialog.Owner = Application.OpenForms[0];
                _IDSPaletteViewDialog.SetZoom(80);
            }
            // The selection is applied before Show, so the dialog opens on the requested
            // specification.
            _IDSPaletteViewDialog.SelectModelSpecification(specificationSetId, specificationId);
            _IDSPaletteViewDialog.Show();
        }

        public void SetMandatoryStarSpacing(bool space)
        {
            // Inverted on purpose: passing true (keep a space) turns the closer-to-label setting
            // off, and false turns it on.
            Globals.bMandatoryStarCloserToLabel = !space;
        }

        private void LoadDllFromFolder(string dllToLoad)
        {
            try
            {
                // The path is built from the folder of the executing assembly, not the working
                // directory, so the file must sit next to this assembly.
                Assembly.LoadFrom(Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), dllToLoad));
            }
            catch (Exception)
            {
                // Every exception is caught and reported in a localized message that names the
                // file and the application. The constructor then continues, even though the
                // assembly is not loaded.
                MessageBox.Show(PRIVIVEX.Localization.GetText(Globals.TEXT_DLL_LOAD_FAILURE, dllToLoad, Globals.GUI_JALTATRA_BCF_MANAGER));
            }
        }

        private void DlgMain_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Columns are looked up by name, so each named column must already exist in dgvIssues,
        /// since a missing name yields null and the HeaderText assignment then throws. That means
        /// this must run after InitializeComponent.
        /// </summary>
        private void TranslateCaptions()
        {
            Text = Globals.GUI_JALTATRA_BCF_MANAGER;

            // TranslateCaptions dataGridView Headers
            dgvIssues.Columns[Globals.ISSUE_COLUMNNAME_NR].HeaderText = Localization.GetText(Globals.GUI_COLUMN_NR);
            dgvIssues.Columns[Globals.ISSUE_COLUMNNAME_MODIFIEDON].HeaderText = Localization.GetText(Globals.GUI_COLUMN_MODIFIED);
            dgvIssues.Columns[Globals.ISSUE_COLUMNNAME_TITLE].HeaderText = Localization.GetText(Globals.GUI_COLUMN_TITLE);
            dgvIssues.Columns[Globals.ISSUE_COLUMNNAME_STATUS].HeaderText = Localization.GetText(Globals.GUI_COLUMN_STATUS);
            dgvIssues.Columns[Globals.ISSUE_COLUMNNAME_ASSIGNEDTO].HeaderText = Localization.GetText(Globals.GUI_COLUMN_ASSIGNED);
            // The author column shows the localized issue-creator label, not a dedicated column
            // caption.
            dgvIssues.Columns[Globals.ISSUE_COLUMNNAME_AUTHOR].HeaderText = Localization.GetText(Globals.GUI_LBL_ISSUE_CREATOR);
            dgvIssues.Columns[Globals.ISSUE_COLUMNNAME_FAVORITES].HeaderText = Localization.GetText(Globals.GUI_COLUMN_FAVORITES);

            // Publish headers
            dgvIssues.Columns[Globals.ISSUE_COLUMNNAME_TOPUBLISH].HeaderText = Localization.GetText(Globals.GUI_COLUMN_MODIFIED);

            // Filterable headers
            dgvIssues.Columns[Globals.ISSUE_COLUMNNAME_AREA].HeaderText = Localization.GetText(Globals.GUI_LBL_ISSUE_AREA);
            dgvIssues.Columns[Globals.ISSUE_COLUMNNAME_TYPE].HeaderText = Localization.GetText(Globals.GUI_LBL_ISSUE_TYPE);
            dgvIssues.Columns[Globals.ISSUE_COLUMNNAME_LABELS].HeaderText = Localization.GetText(Globals.GUI_LBL_ISSUE_LABEL);
            dgvIssues.Columns[Globals.ISSUE_COLUMNNAME_MILESTONE].HeaderText = Localization.GetText(Globals.GUI_LBL_ISSUE_MILESTONE);
            dgvIssues.Columns[Globals.ISSUE_COLUMNNAME_DEADLINE].HeaderText = Localization.GetText(Globals.GUI_LBL_ISSUE_DEADLINE);
            dgvIssues.Columns[Globals.ISSUE_COLUMNNAME_PRIORITY].HeaderText = Localization.GetText(Globals.GUI_LBL_ISSUE_PRIORITY);
            dgvIssues.Columns[Globals.ISSUE_COLUMNNAME_VISIBLEFOR].HeaderText = Localization.GetText(Globals.GUI_LBL_ISSUE_VISIBILITY);
            dgvIssues.Columns[Globals.ISSUE_COLUMNNAME_APPROVAL].HeaderText = Localization.GetText(Globals.GUI_LBL_ISSUE_APPROVAL);
            dgvIssues.Columns[Globals.ISSUE_COLUMNNAME_CUSTOMSELECT1].HeaderText = Localization.GetText(Globals.GUI_LBL_CUSTOM_ONE);
            dgvIssues.Columns[Globals.ISSUE_COLUMNNAME_CUSTOMSELECT2].HeaderText = Localization.GetText(Globals.GUI_LBL_CUSTOM_TWO);

            // The child controls translate their own captions; this method only triggers them.
            ucIssueDetails.Localize();
            ucQuickEditIssues.Localize();
            ucQuickComment.Localize();
            ucQuickIssueInfo.Localize();
            ucEditComment.Localize();
            ucSelectNotifiedUsers.Localize();

            // TranslateCaptions button Menu's
            tsMenuItem_View_List.Text = Localization.GetText(Globals.GUI_LIST);
            tsMenuItem_View_Tile_Small.Text = Localization.GetText(Globals.GUI_SMALL);
            tsMenuItem_View_Tile_Medium.Text = Localization.GetText(Globals.GUI_MEDIUM);
            tsMenuItem_View_Tile_Large.Text = Localization.GetText(Globals.GUI_LARGE);

            tsDropDownButton_Misc_Settings.Text = Localization.GetText(Globals.GUI_SETTINGS);
            tsDropDownButton_Misc_Info.Text = Localization.GetText(Globals.GUI_INFO);
            tsDropDownButton_Misc_Help.Text = Localization.GetText(Globals.GUI_HELP);

            tsMenuItemFilter.Text = Localization.GetText(Globals.GUI_ISSUE_FILTER);
            tsMenuItemFavoritesRed.Text = Localization.GetText(Globals.GUI_MENU_SHOW_RED_FAVORITES);
            tsMenuItemFavoritesYellow.Text = Localization.GetText(Globals.GUI_MENU_SHOW_YELLOW_FAVORITES);
            tsMenuItemFavoritesGreen.Text = Localization.GetText(Globals.GUI_MENU_SHOW_GREEN_FAVORITES);
            tsMenuItemResetFilter.Text = Localization.GetText(Globals.GUI_RESET);

            // MenuBar Button Tooltip translations
            ToolTip1.SetToolTip(lblFilterInfo, Localization.GetText(Globals.GUI_TLTP_FILTER_INFO));
            tsButton_NewOfflineProject.ToolTipText = Localization.GetText(Globals.GUI_LBL_OFFLINE_PROJECT);
            tsSplitButton_Open.ToolTipText = Localization.GetText(Globals.GUI_IMPORT_BCF_FILE);
            tsButton_Save.ToolTipText = Localization.GetText(Globals.GUI_EXPORT_BCF_FILE);
            tsSplitButton_Connect.ToolTipText = Localization.GetText(Globals.GUI_TLTP_CONNECT);
            tsSplitButton_Publish.ToolTipText = Localization.GetText(Globals.GUI_SYNC_PROJECT);

            // The application name is passed as an extra argument to the localized not-up-to-date
            // text.
            tsButton_NewVersion.ToolTipText = Localization.GetText(Globals.TEXT_BCF_MANAGER_NOT_UP_TO_DATE, Globals.GUI_JALTATRA_BCF_MANAGER);
            tsDropDownButton_View.ToolTipText = Localization.GetText(Globals.GUI_TLTP_SWITCH_BETWEEN_LIST_TILE_VIEW);
            tsDropDownButton_Filter.ToolTipText = Localization.GetText(Globals.GUI_TLTP_SHOW_FILTER_DIALOG);
            tsTextBox_DisplayFilter.ToolTipText = Localization.GetText(Globals.GUI_TLTP_SEARCH_ISSUE);
            tsDropDownButton_Misc.ToolTipText = Localization.GetText(Globals.GUI_TLTP_SHOW_BCF_OPTIONS);
            tsDropDownButton_Misc_Settings.ToolTipText = Localization.GetText(Globals.GUI_TLTP_OPEN_SETTINGS);
            tsDropDownButton_Misc_Info.ToolTipText = Localization.GetText(Globals.GUI_TLTP_OPEN_INFO);
            tsDropDownButton_Misc_Help.ToolTipText = Localization.GetText(Globals.GUI_TLTP_OPEN_HELP);

            // IssueOperationBar Button Tooltip translations
            tsButton_VPLargeView.ToolTipText = Localization.GetText(Globals.GUI_TLTP_ZOOM_SNAPSHOT);
            tsButton_VPViewpointInfo.ToolTipText = Localization.GetText(Globals.GUI_TLTP_SHOW_VIEWPOINT_INFO);
            tsButton_VPBoundingBox.ToolTipText = Localization.GetText(Globals.GUI_TLTP_BOX);
            tsmi_DiscardAndReloadProject.Text = Localization.GetText(Globals.GUI_DISCARD_AND_RELOAD_PROJECT);
            tsmi_DiscardAndReloadProject.ToolTipText = Localization.GetText(Globals.GUI_TLTP_DISCARD_AND_RELOAD_PROJECT);
            tsMenuItem_AutoSync.Text = Localization.GetText(Globals.GUI_MENU_TOGGLE_AUTO_SYNC);
            tsMenuItem_AutoSync.ToolTipText = Localization.GetText(Globals.GUI_TLTP_MENU_TOGGLE_AUTO_SYNC);
            tsButton_VPZoomMessage.ToolTipText = Localization.GetText(Globals.GUI_TLTP_ZOOM_INFO);
            tsSplitButton_VPCaptureViewpoint.ToolTipText = Localization.GetText(Globals.GUI_ADDVP_TTIP_TEXT);
            tsButton_VPEditImage.ToolTipText = Localization.GetText(Globals.GUI_TLTP_EDIT_IMAGE);
            tsButton_VPDelete.ToolTipText = Localization.GetText(Globals.GUI_TLTP_DELETE_VIEWPOINT);
            tsSplitButton_VPZoomTo.ToolTipText = Localization.GetText(Globals.GUI_ZOOMTO_TTIP_TEXT);
            tsButton_VPMakeDefault.ToolTipText = Localization.GetText(Globals.GUI_TLTP_OVERRIDE_DEFAULT_VP);

            tsMenu_VPCaptureOrPasteImage.Text = Localization.GetText(Globals.GUI_ADDVP_LBL_PASTEIMAGE);
            tsMenu_VPOpenImage.Text = Localization.GetText(Globals.GUI_ADDVP_LBL_OPENIMAGE);
            tsMenu_VPSaveCameraPropertiesOnly.Text = Localization.GetText(Globals.GUI_ADDVP_LBL_CAMERAONLY);
            tsMenu_VPSaveAutoVisibleHidden.Text = Localization.GetText(Globals.GUI_ADDVP_LBL_AUTOVISIBLEHIDDEN);
            tsMenu_VPSaveVisible.Text = Localization.GetText(Globals.GUI_ADDVP_LBL_VISIBLECOMPS);
            tsMenu_VPSaveHidden.Text = Localization.GetText(Globals.GUI_ADDVP_LBL_HIDDENCOMPS);
            tsMenu_VPSaveSelected.Text = Localization.GetText(Globals.GUI_ADDVP_LBL_SELECTEDCOMPS);
            tsMenu_VPSaveSelections.Text = Localization.GetText(Globals.GUI_ADDVP_LBL_SAVESELECTION);
            tsMenu_VPSaveOverrideColors.Text = Localization.GetText(Globals.GUI_ADDVP_LBL_SAVECOLOROVERRIDE);
            tsMenu_VPSmartZoom.Text = Localization.GetText(Globals.GUI_ZOOMTO_LBL_SMART);
            tsMenu_VPFullZoom.Text = Localization.GetText(Globals.GUI_ZOOMTO_LBL_FULL);
            tsMenu_VPQuickZoom.Text = Localization.GetText(Globals.GUI_ZOOMTO_LBL_QUICK);

            tsMenu_VPCaptureOrPasteImage.ToolTipText = Localization.GetText(Globals.GUI_TLTP_PASTE_IMAGE);
            tsMenu_VPOpenImage.ToolTipText = Localization.GetText(Globals.GUI_TLTP_OPEN_IMAGE);
            tsMenu_VPSaveCameraPropertiesOnly.ToolTipText = Localization.GetText(Globals.GUI_ADDVP_TTIP_CAMERAONLY);
            tsMenu_VPSaveAutoVisibleHidden.ToolTipText = Localization.GetText(Globals.GUI_ADDVP_TTIP_AUTOVISIBLEHIDDEN);
            tsMenu_VPSaveVisible.ToolTipText = Localization.GetText(Globals.GUI_ADDVP_TTIP_VISIBLECOMPS);
            tsMenu_VPSaveHidden.ToolTipText = Localization.GetText(Globals.GUI_ADDVP_TTIP_HIDDENCOMPS);
            tsMenu_VPSaveSelected.ToolTipText = Localization.GetText(Globals.GUI_ADDVP_TTIP_SELECTEDCOMPS);
            tsMenu_VPSaveSelections.ToolTipText = Localization.GetText(Globals.GUI_ADDVP_TTIP_SAVESELECTION);
            tsMenu_VPSaveOverrideColors.ToolTipText = Localization.GetText(Globals.GUI_ADDVP_TTIP_SAVECOLOROVERRIDE);
            tsMenu_VPSmartZoom.ToolTipText = Localization.GetText(Globals.GUI_ZOOMTO_TTIP_SMART);
            tsMenu_VPFullZoom.ToolTipText = Localization.GetText(Globals.GUI_ZOOMTO_TTIP_FULL);
            tsMenu_VPQuickZoom.ToolTipText = Localization.GetText(Globals.GUI_ZOOMTO_TTIP_QUICK);

            tsButton_EditIssue.ToolTipText = Localization.GetText(Globals.GUI_EDIT_ISSUE);
            tsButton_AddIssue.ToolTipText = Localization.GetText(Globals.GUI_TLTP_ADD_NEW_ISSUE);
            tsButton_DeleteIssue.ToolTipText = Localization.GetText(Globals.GUI_TLTP_DELETE_SELECTED_ISSUE);

            // Set on the grid control as a whole, so the same tooltip shows over every row.
            ToolTip1.SetToolTip(dgvIssues, Localization.GetText(Globals.GUI_TLTP_DOUBLECLICK_TO_ZOOM_TO));
        }
    }
}
