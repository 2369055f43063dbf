/*
 * Holds the main window's state and its link to the viewer core. The constructor builds the
 * controls and the child forms first, then the host callback, the viewer controller and the
 * settings form, in that order, because each of the last three needs the one before it. After
 * that, startup code hands the form the command-line files and the GUI-ready signal, the licence
 * check pushes its mode through SetProMode, and stored window and splitter settings are read back
 * from the controller. The remaining helpers wrap the tables browser (created on first use), shell
 * launches, nested drawing suspension, the mapping of analytics names, and a native conversion of
 * an icon to a cursor.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using AlleTro.Events;
using BCF_Manager;
using IfcViewer;
using Telerik.WinControls;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.UI;

namespace AlleTro
{
    /// <summary>
    /// The main form's construction and state: the controls (InitializeComponent), the child forms,
    /// the viewer controller with the host callback it reports through, and the members the
    /// program start, the licence thread and the host callback call on the form.
    /// </summary>
    public partial class MainIfcForm : Form, INotifyActivatableRegionChangedEvent
    {
        #region Constants

        private const string REGISTRY_KEY = @"Software\JaltaTra\JaltaTra Zoom";
        private const string REGISTRY_ENTRY_MRU = "MostRecentlyUsed";
        private const string REGISTRY_ENTRY_MRA = "MostRecentlyAdded";
        /// <summary>
        /// Windows message number of a key release, for comparison with a window message's Msg
        /// value.
        /// </summary>
        private const int WM_KEYUP = 0x0101;

        // Status bar hints, read in the current language by InitTooltips.
        private static string STATUSBAR_TOOLTIP_LOOK_PERPENDICULAR = string.Empty;
        private static string STATUSBAR_TOOLTIP_SELECT_AREA = string.Empty;
        private static string STATUSBAR_TOOLTIP_CREATE_CLIPPING_PLANE = string.Empty;

        #endregion

        #region Fields

        /// <summary>
        /// Assigned last in the constructor; SetLicenseInfo and LoadStartupFiles do nothing while
        /// it is still null.
        /// </summary>
        private DNETViewerController _viewer;
        /// <summary>
        /// Given this form when it is created; HandleException also uses it to restore the default
        /// cursor.
        /// </summary>
        private ClientCallback _ClientCallback;
        private CSIssuePanelAdapter _ICSIssuePanelAdapter;
        private DlgMain _BCM_Main;
        private AlleTro.Chromium.Chromium chromium;

        /// <summary>
        /// Read from the window handle in the constructor; _scaleDpi starts equal to it.
        /// </summary>
        private float _scale = 1.0f;
        private float _scaleDpi = 1.0f;
        /// <summary>
        /// Stays Free until SetProMode or the ProMode setter changes it.
        /// </summary>
        private ProMode _proMode = ProMode.Free;
        /// <summary>
        /// Stored before ProMode is assigned, so anything the setter's label refresh reads already
        /// has the new count.
        /// </summary>
        private int _licenseDaysLeft;
        private string _appendTitleString = string.Empty;
        private string _fileDialogTitleForWorkaround = string.Empty;

        private List<string> _mostRecentlyUsedFilepaths = new List<string>();
        private List<string> _mostRecentlyAddedFilepaths = new List<string>();
        private List<int> _previouslySelectedAutoColorPropertiesRowIndexes = new List<int>();

        // Tab buttons of the property panels; the viewer core fills them through the host.
        private List<RadToggleButton> _propertyTabButtons = new List<RadToggleButton>();
        private List<RadToggleButton> svPropertyTabButtons = new List<RadToggleButton>();
        private List<RadToggleButton> crPropertyTabButtons = new List<RadToggleButton>();
        private List<RadToggleButton> tables_propertyTabButtons = new List<RadToggleButton>();

        // Child forms and dialogs
        private SmartViewsForm _smartViewForm;
        private SmartViewSetForm _smartViewSetForm;
        private ClashRuleEditorForm _clashRuleEditorForm;
        private ClashRuleSetEditorForm _clashRuleSetEditorForm;
        private ConflictGrouping _conflictGrouping;
        private ConflictSolver _conflictSolver;
        private MessageDialog _messageDialog;
        private LicenseInfoForm _licenseInfoForm;
        private UpdateProgressForm _updateProgressForm;
        private MarketingForm _marketingForm;
        private NoUpdateForm _noUpdateForm;
        private TreeViewSelectionForm _treeViewSelectionForm;
        private TableSetForm _tableSetForm;
        private TableForm _tableForm;
        private PropertyQueryManagerForm _propertyQueryManagerForm;
        private PropertyQueryForm _propertyQueryEditorForm;
        private PointCloudCompareForm _pointCloudCompareForm;
        private ProjectSetupDialog _sharedFolderDialogForm;
        private SettingsForm _settingsForm;
        private ZoomConsole _zoomConsole;

        // State of the form
        private bool _loading;
        private bool IsClosing;
        private bool IsFormattingNode;
        private bool IsNodeEditing;
        private bool DrawingEnabled = true;
        /// <summary>
        /// Depth of nested SuspendControlDrawing calls; DrawingEnabled is true only when this is
        /// back at zero.
        /// </summary>
        private int _drawingSuspended;
        private bool OrbitMode;
        private bool WalkMode;
        private bool Perspective = true;
        private bool Orthographic;
        private bool UseAutoFloorplans;
        private bool waitingCursorActive;
        private bool viewSetKeys;
        private bool mouseDoubleClicked;
        private bool _pressedTab;
        private bool _pressedShiftTab;
        private bool propertyVisibleInIssuePlugin;
        private bool selectionFromIssuePlugin;
        private bool _autoColorLegendFocused;
        private bool _autoColorLegendSelectionIsCleared;
        private bool _clashResultsPropertyTabToggleEnabled = true;
        private bool _clashResultsTreeBlockEvents;
        private bool _clashResultsTreeViewEnterPressed;
        private bool smartViewsPropertyTabToogleEnabled = true;
        private bool _smartViewsTreeViewEventsEnabled = true;
        private bool _tablesTreeViewEventsEnabled = true;
        private ManagedAnnotationType LastUsedAnnotation = ManagedAnnotationType.Line;

        // Tree view state: multi selection, drag and drop, delayed expansion and editing.
        private RadTreeNode[] _prvTreeNodeArray = new RadTreeNode[0];
        private RadTreeNode[] _prvSmartViewsTreeNodeArray = new RadTreeNode[0];
        private RadTreeNode[] tables_prvTreeNodeArray = new RadTreeNode[0];
        private RadTreeNode _previouslySelectedNode;
        private RadTreeNode _previouslySelectedClashRuleNode;
        private RadTreeNode draggedNode;
        private RadTreeNode expandingNode;
        private RadTreeNode tables_draggedNode;
        private RadTreeNode tables_expandingNode;
        private DragDropEffects currentEffect;
        private DragDropEffects tables_currentEffect;
        private bool dragStarted;
        private bool leftMouseButtonHold;
        private bool expandDelayed;
        private bool cancelSmartViewTreeViewEdit;
        private bool smartViewTreeViewFocused;
        private bool tables_dragStarted;
        private bool tables_leftMouseButtonHold;
        private bool tables_expandDelayed;
        private bool tables_cancelTreeViewEdit;
        private bool tables_TreeViewFocused;

        #endregion

        /// <summary>
        /// Creates the controls and the child forms, then the viewer controller, handing it the
        /// host callback through which the core reaches this form.
        /// </summary>
        public MainIfcForm()
        {
            // Set for the whole construction and cleared only at its end, so any check of it while
            // the controls and child forms are created sees true.
            _loading = true;
            InitializeComponent();
            InitializePropertiesContainers();

            // Reading Handle forces the window handle to be created here, so the scale is taken
            // from the real window.
            _scale = IconHelper.GetFormScale(Handle);
            _scaleDpi = _scale;

            // The child forms are created up front here, not on each use.
            _smartViewForm = new SmartViewsForm();
            _smartViewSetForm = new SmartViewSetForm();
            _clashRuleEditorForm = new ClashRuleEditorForm();
            _clashRuleSetEditorForm = new ClashRuleSetEditorForm();
            _conflictGrouping = new ConflictGrouping();
            _conflictSolver = new ConflictSolver();
            _messageDialog = new MessageDialog();
            _licenseInfoForm = new LicenseInfoForm();
            _updateProgressForm = new UpdateProgressForm();
            _marketingForm = new MarketingForm();
            _noUpdateForm = new NoUpdateForm();
            _treeViewSelectionForm = new TreeViewSelectionForm();
            _tableSetForm = new TableSetForm();
            _tableForm = new TableForm();
            _propertyQueryManagerForm = new PropertyQueryManagerForm();
            _propertyQueryEditorForm = new PropertyQueryForm();
            _pointCloudCompareForm = new PointCloudCompareForm();
            _sharedFolderDialogForm = new ProjectSetupDialog();
            _zoomConsole = new ZoomConsole();

            _ICSIssuePanelAdapter = new CSIssuePanelAdapter();
            // Order matters: the callback needs this form, the controller needs the callback, and
            // the settings form needs the controller.
            _ClientCallback = new ClientCallback(this);
            _viewer = new DNETViewerController(_ClientCallback);
            _settingsForm = new SettingsForm(_viewer);
            _loading = false;
        }

        /// <summary>Raised when this window becomes (true) or stops being (false) the active region.</summary>
        public event EventHandler<bool> ActivatableRegionChangedEvent;

        /// <summary>The licence mode; setting it refreshes the licence labels.</summary>
        public ProMode ProMode
        {
            get { return _proMode; }
            set
            {
                _proMode = value;
                SetLicenseInfo();
            }
        }

        /// <summary>Called by the licence check with the mode the licence gives and its days left.</summary>
        public void SetProMode(ProMode proMode, int daysLeft)
        {
            _licenseDaysLeft = daysLeft;
            // Assigning through the property rather than the field runs SetLicenseInfo; e.g.
            // SetProMode(mode, 12) stores 12 first and then refreshes the labels.
            ProMode = proMode;
        }

        /// <summary>Shows the licence mode in the status bar; safe to call from any thread.</summary>
        public void SetLicenseInfo()
        {
            // Does nothing before the controller exists or once the form is disposed, when
            // touching the controls would fail.
            if (_viewer == null || IsDisposed)
            {
                return;
            }
            // On another thread, the same method is queued to the UI thread and this call returns
            // at once; the queued call runs the checks again before it updates anything.
            if (InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(SetLicenseInfo));
                return;
            }
            SetProLabel(true);
        }

        /// <summary>Opens the files named on the command line; options (starting with '-') are skipped.</summary>
        public void LoadStartupFiles(string[] args)
        {
            // E.g. the arguments {"-x", "a.ifc", "missing.ifc"} keep only a.ifc, and only if that
            // file exists.
            List<string> files = args.Where(a => !a.StartsWith("-") && File.Exists(a)).ToList();
            // Nothing is opened when no argument passes the filter.
            if (files.Count > 0 && _viewer != null)
            {
                _viewer.OpenFiles(files, false);
            }
        }

        /// <summary>Tells the viewer core the window is shown and ready.</summary>
        public void OnGuiInitialized()
        {
            _viewer?.OnGuiInitialized();
        }

        /// <summary>An exception no handler caught: logged, and the wait cursor is reset.</summary>
        public void HandleException(ThreadExceptionEventArgs e)
        {
            // Logging comes first, so the exception is recorded even when the form is disposed and
            // the cursor reset is skipped.
            SharedPrivivexLogging.Log.Write(SharedPrivivexLogging.Log.FormatException(e.Exception));
            if (_ClientCallback != null && !IsDisposed)
            {
                _ClientCallback.DisplayDefaultCursor();
            }
        }

        #region Analytics

        /// <summary>Reports a use of a feature; the names are those of the issue panel's analytics.</summary>
        private void FeatureTrackEvent(ManagedAnalyticsCategories category, ManagedAnalyticsEvents analyticsEvent)
        {
            // The name of each enum value is looked up as a constant in the issue panel's
            // analytics classes, and the constant's text is what gets sent.
            SharedAnalytics.TrackEvent(AnalyticsName(typeof(AnalyticsCategories), category.ToString()), AnalyticsName(typeof(AnalyticsEvents), analyticsEvent.ToString()));
        }

        private static string AnalyticsName(Type names, string member)
        {
            // GetValue(null) reads the static constant. A member with no matching field, or a
            // field that does not hold a string, gives back the member name unchanged.
            return names.GetField(member)?.GetValue(null) as string ?? member;
        }

        #endregion

        #region Window, status bar and shortcuts

        private bool IsStoredWindowPositionAvailable()
        {
            // Width and height are clamped to at least one pixel, so a stored size of zero or less
            // still gives a rectangle at the stored corner.
            int top = _viewer.LoadWindowTop();
            int left = _viewer.LoadWindowLeft();
            // Any overlap with a screen's working area counts, even one pixel; a window stored
            // wholly outside every current screen fails the test.
            Rectangle stored = new Rectangle(left, top, Math.Max(1, _viewer.LoadWindowWidth()), Math.Max(1, _viewer.LoadWindowHeight()));
            // Only a position on one of the screens is restored.
            return Screen.AllScreens.Any(s => s.WorkingArea.IntersectsWith(stored));
        }

        private void SetStoredWindowPosition()
        {
            // Manual is required; otherwise Windows Forms places the window by its start position
            // and ignores Location.
            StartPosition = FormStartPosition.Manual;
            Location = new Point(_viewer.LoadWindowLeft(), _viewer.LoadWindowTop());
        }

        /// <summary>Size, then maximized (state 1) or normal; a stored minimized state opens normal.</summary>
        private void SetStoredWindowState()
        {
            int width = _viewer.LoadWindowWidth();
            int height = _viewer.LoadWindowHeight();
            // A stored size of zero or less keeps the designer size.
            if (width > 0 && height > 0)
            {
                Size = new Size(width, height);
            }
            WindowState = _viewer.LoadWindowState() == 1 ? FormWindowState.Maximized : FormWindowState.Normal;
        }

        /// <summary>Splitter positions stored by the viewer settings.</summary>
        private void SetStoredControlSettings()
        {
            int leftWidth = _viewer.LoadLeftHandPanelWidth();
            // Each stored distance is applied only if it is positive and smaller than its
            // container; e.g. 400 is kept in a 1200-pixel container and ignored in a 350-pixel
            // one.
            if (leftWidth > 0 && leftWidth < ContentSplitterContainer.Width)
            {
                ContentSplitterContainer.SplitterDistance = leftWidth;
            }
            int treeHeight = _viewer.LoadTreePanelHeight();
            if (treeHeight > 0 && treeHeight < TreeTabSplitterContainer.Height)
            {
                TreeTabSplitterContainer.SplitterDistance = treeHeight;
            }
            int clashResultHeight = _viewer.LoadClashResultTreePanelHeight();
            if (clashResultHeight > 0 && clashResultHeight < ClashRulesAndResultsSplitter.Height)
            {
                ClashRulesAndResultsSplitter.SplitterDistance = clashResultHeight;
            }
        }

        /// <summary>Progress bar hidden until a load reports progress; licence mode shown.</summary>
        private void InitStatusBar()
        {
            ProgressBar.Visible = false;
            // Reset to 0 so that the next load starts from an empty bar.
            ProgressBar.Value = 0;
            SetProLabel(true);
        }

        /// <summary>
        /// Menu shortcuts for opening and saving. Other keys (Alt+A, Ctrl+R, Ctrl+F...) reach the
        /// viewer through the form's key handlers, so they get no menu shortcut.
        /// </summary>
        private void InitializeShortcuts()
        {
            OpenFileMenu.ShortcutKeys = Keys.Control | Keys.O;
            SaveProjectAutoFileMenu.ShortcutKeys = Keys.Control | Keys.S;
        }

        /// <summary>Stops the control from redrawing until ResumeControlDrawing; calls may nest.</summary>
        private void SuspendControlDrawing(Control control)
        {
            // A null control changes neither the counter nor DrawingEnabled, so suspends and
            // resumes pair up only for controls that are not null.
            if (control == null)
            {
                return;
            }
            // Each call raises the count; e.g. two nested suspends leave 2, and drawing stays off
            // until two resumes.
            _drawingSuspended++;
            DrawingEnabled = false;
            control.SuspendLayout();
        }

        private void ResumeControlDrawing(Control control)
        {
            if (control == null)
            {
                return;
            }
            // Passing true carries out the pending layout at once.
            control.ResumeLayout(true);
            // The guard keeps the count from going below zero when resumes outnumber suspends; in
            // that case DrawingEnabled still becomes true.
            if (_drawingSuspended > 0)
            {
                _drawingSuspended--;
            }
            DrawingEnabled = _drawingSuspended == 0;
            // Invalidate(true) repaints the control and its children, even while an outer suspend
            // keeps DrawingEnabled false.
            control.Invalidate(true);
        }

        #endregion

        #region Browser (pivot tables)

        /// <summary>Creates the browser of the tables tab on first use; false when it cannot run.</summary>
        private bool CheckAndInitChromium()
        {
            // The browser is created once and reused afterwards. A failure is logged and leaves
            // the field null, so every later call tries again and logs again.
            if (chromium == null)
            {
                try
                {
                    // Pages come from the web folder next to the executable, starting at
                    // index.html; the controller and this form are handed to the browser.
                    chromium = new AlleTro.Chromium.Chromium(Path.Combine(Application.StartupPath, "web"), "index.html", _viewer, this);
                    chromium.Browser.Dock = DockStyle.Fill;
                }
                catch (Exception ex)
                {
                    SharedPrivivexLogging.Log.Write("Browser not available: " + ex.Message);
                    chromium = null;
                }
            }
            return chromium != null;
        }

        /// <summary>
        /// The payload becomes a one-element argument array; the call is dropped when the browser
        /// cannot be created.
        /// </summary>
        private void ExecuteScriptAsync(string message, object json)
        {
            if (CheckAndInitChromium())
            {
                chromium.ExecuteScriptAsync(message, new[] { json });
            }
        }

        private void RefreshBrowser()
        {
            if (CheckAndInitChromium())
            {
                chromium.Refresh();
            }
        }

        private void LoadNewAddress(string address)
        {
            if (CheckAndInitChromium())
            {
                chromium.LoadNewAddress(address);
            }
        }

        private void FocusBrowser()
        {
            if (CheckAndInitChromium())
            {
                chromium.Focus();
            }
        }

        private void EnablePivotTable()
        {
            // Enabling only lays out the tab buttons again.
            ResizeTabButtons();
        }

        /// <summary>Hides the tables tab button, leaving the tables tab if it was open.</summary>
        private void DisablePivotTable()
        {
            if (tabButtonTable.ToggleState == ToggleState.On)
            {
                tabButtonNav.ToggleState = ToggleState.On;
            }
            ResizeTabButtons();
        }

        #endregion

        #region Host requests

        /// <summary>Opens a web address in the default browser, or a file with its program.</summary>
        private void OpenLink(string link, bool isURL)
        {
            // Null or empty links are ignored.
            if (string.IsNullOrEmpty(link))
            {
                return;
            }
            try
            {
                if (isURL && !link.Contains("://"))
                {
                    link = "http://" + link;
                }
                // With UseShellExecute the shell picks the handler for the link or file; failures
                // are logged rather than thrown.
                Process.Start(new ProcessStartInfo(link) { UseShellExecute = true });
            }
            catch (Exception ex)
            {
                SharedPrivivexLogging.Log.Write("Cannot open " + link + ": " + ex.Message);
            }
        }

        private bool StartExternalApplication(string applicationPath, string fileName, List<string> args)
        {
            try
            {
                // Builds the argument line from the file name first and then the extra arguments,
                // dropping empty ones and quoting each; e.g. file a b.ifc with args {"-v", ""}
                // gives "a b.ifc" "-v". A null args list counts as empty.
                IEnumerable<string> all = new[] { fileName }.Concat(args ?? new List<string>()).Where(a => !string.IsNullOrEmpty(a));
                // Starts the program directly, without the shell; true means only that the process
                // was started.
                Process.Start(new ProcessStartInfo(applicationPath, string.Join(" ", all.Select(a => "\"" + a + "\""))) { UseShellExecute = false });
                return true;
            }
            catch (Exception ex)
            {
                SharedPrivivexLogging.Log.Write("Cannot start " + applicationPath + ": " + ex.Message);
                return false;
            }
        }

        /// <summary>The control spy is a development tool that is not part of this build.</summary>
        private void StartRadySpy()
        {
            SharedPrivivexLogging.Log.Write("Control spy not available");
        }

        private void CheckForNewerVersion()
        {
            _viewer.CheckForUpdates();
        }

        /// <summary>Shows the connected project's name and details by the connection icons.</summary>
        private void RefreshConnectionStatus(string bcProjectName, string bcTooltipInfo)
        {
            // The same project name and details go to the status label of each of the five tool
            // bars.
            foreach (CommandBarLabel label in new[] { tb_ConnectionStatusLabelNAV, tb_ConnectionStatusLabelSV, tb_ConnectionStatusLabelCD, tb_ConnectionStatusLabelTables, tb_ConnectionStatusLabelIP })
            {
                label.Text = bcProjectName;
                label.ToolTipText = bcTooltipInfo;
            }
            // The icons get only the tooltip.
            foreach (CommandBarHostItem icon in new[] { tb_ConnectionStatusIconNAV, tb_ConnectionStatusIconSV, tb_ConnectionStatusIconCD, tb_ConnectionStatusIconTables, tb_ConnectionStatusIconIP })
            {
                icon.ToolTipText = bcTooltipInfo;
            }
        }

        private void RefreshSaveToolbarButton(bool enable)
        {
            // The tool bar button and the menu item are kept in step.
            tb_FileSave.Enabled = enable;
            SaveProjectAutoFileMenu.Enabled = enable;
        }

        private void SetSynchronizationButton(bool hasDataForPublish)
        {
            // Synchronizing is possible only while there is data to publish; the button and the
            // menu item follow the same flag.
            tb_BC_Sync.Enabled = hasDataForPublish;
            SynchronizeFileMenu.Enabled = hasDataForPublish;
        }

        private void SetSmartViewsPropertyTabChange(bool enable)
        {
            smartViewsPropertyTabToogleEnabled = enable;
        }

        private void SetClashResultsPropertyTabChange(bool enable)
        {
            _clashResultsPropertyTabToggleEnabled = enable;
        }

        private void SmartViewsTreeViewEventsEnabled(bool enable)
        {
            _smartViewsTreeViewEventsEnabled = enable;
        }

        private void TablesTreeViewEventsEnabled(bool enable)
        {
            _tablesTreeViewEventsEnabled = enable;
        }

        private void SetFeedbackEnabled(bool enabled)
        {
            feedbackMenu.Enabled = enabled;
        }

        /// <summary>The feedback menu: asks how satisfied the user is.</summary>
        private void ShowFeedbackForm(object sender, EventArgs e)
        {
            // The feedback menu and ShowFeedbackRate both open the same satisfaction dialog.
            ShowFeedbackSmile();
        }

        private void ShowFeedbackRate()
        {
            ShowFeedbackSmile();
        }

        private void ShowFeedbackSmile()
        {
            // Shown modally over this form and disposed once it closes.
            using (FeedbackSmile feedback = new FeedbackSmile())
            {
                feedback.Init(_viewer);
                feedback.ShowDialog(this);
            }
        }

        #endregion

        #region Handlers the designer wires

        private void jaltatraAcademyMenu_Click(object sender, EventArgs e)
        {
            _viewer.ShowJaltaTraAcademy();
        }

        /// <summary>The tool bars' customize menu opens in the form's (scaled) font.</summary>
        private void CustomizeContextMenu_DropDownOpening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Senders of any other type are left as they are.
            if (sender is RadDropDownMenu menu)
            {
                menu.Font = Font;
            }
        }

        private void PropertiesGrid_ToolTipTextNeeded(object sender, ToolTipTextNeededEventArgs e)
        {
            // Cells with no value keep the default tooltip.
            if (sender is GridDataCellElement cell && cell.Value != null)
            {
                e.ToolTipText = cell.Value.ToString();
            }
        }

        private void TreeView_ToolTipTextNeeded(object sender, ToolTipTextNeededEventArgs e)
        {
            // Tree nodes without data keep the default tooltip.
            if (sender is TreeNodeElement nodeElement && nodeElement.Data != null)
            {
                e.ToolTipText = nodeElement.Data.Text;
            }
        }

        #endregion

        #region Win32

        [DllImport("user32.dll")]
        private static extern uint GetKeyboardLayout(uint idThread);

        [DllImport("user32.dll")]
        private static extern int MapVirtualKey(ushort uCode, int uMapType);

        [DllImport("user32.dll", EntryPoint = "FindWindow", SetLastError = true)]
        private static extern IntPtr FindWindowByCaption(IntPtr zeroOnly, string lpWindowName);

        [DllImport("user32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        private static extern bool SetForegroundWindow(IntPtr hWnd);

        /// <summary>
        /// Matches the Win32 ICONINFO layout field by field; fIcon false marks a cursor, whose
        /// click point is xHotspot and yHotspot.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct ICONINFO
        {
            [MarshalAs(UnmanagedType.Bool)] public bool fIcon;
            public int xHotspot;
            public int yHotspot;
            public IntPtr hbmMask;
            public IntPtr hbmColor;
        }

        [DllImport("user32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        private static extern bool GetIconInfo(IntPtr hIcon, ref ICONINFO pIconInfo);

        [DllImport("user32.dll")]
        private static extern IntPtr CreateIconIndirect(ref ICONINFO icon);

        /// <summary>
        /// A cursor from an icon with the given hot spot, at the icon's own size. Where the
        /// system has no icon functions the icon becomes the cursor as it is.
        /// </summary>
        private static Cursor CreateCursorNoResize(IntPtr hIcon, int xHotSpot, int yHotSpot)
        {
            // GetIconInfo fills in the icon's mask and colour bitmaps; with fIcon cleared and the
            // hot spot set, CreateIconIndirect builds a cursor from them at the bitmaps' size.
            // E.g. a hot spot of (16,16) on a 32x32 icon puts the click point at its centre.
            try
            {
                ICONINFO info = new ICONINFO();
                if (GetIconInfo(hIcon, ref info))
                {
                    info.fIcon = false;
                    info.xHotspot = xHotSpot;
                    info.yHotspot = yHotSpot;
                    return new Cursor(CreateIconIndirect(ref info));
                }
            }
            catch (DllNotFoundException)
            {
            }
            catch (EntryPointNotFoundException)
            {
            }
            // Reached when GetIconInfo fails or the imports are missing; the hot spot arguments
            // are not applied then.
            return new Cursor(hIcon);
        }

        #endregion
    }
}
