/*
 * Holds DlgMain's shared state and the actions that change issues: saving and exporting BCF files,
 * filtering from the dialog or from a script, deleting issues and comments, and adding, replacing
 * or removing comment viewpoints and snapshots. Most actions read the selected issue indices from
 * the active view (list or tiles), change the project's issues, and then call
 * UpdateIssueUIAfterChanges or UpdateIssueList. Those methods rebuild rows and details while
 * drawing is suspended. The filter state lives in Globals fields, which the filter view writes
 * through ref parameters. Zoom messages collect in Globals.lZoomMessages, and the viewpoint bar's
 * warning button shows them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using BCF_Manager.ControlExtension;
using PRIVIVEX;

namespace BCF_Manager
{
    /// <summary>
    /// DlgMain's state, events, handlers and helpers that its other parts use and none declares.
    /// </summary>
    public partial class DlgMain
    {
        // Hidden column of the issue table that marks deleted issues.
        private const string IS_DELETED = "isDeleted";
        private const int COMMENT_TOOLTIP_LINE_WIDTH = 60;
        private const int MIN_WIDTH_BELOW_DEFAULT_WIDTH = 40;
        private const uint WM_MOUSEFIRST = 0x0200;
        private const uint WM_MOUSELAST = 0x020E;
        private const int WM_SETREDRAW = 0x000B;

        private enum PeekMessageFlags : uint
        {
            PM_NOREMOVE = 0,
            PM_REMOVE = 1,
        }

        /// <summary>
        /// Backs Instance; the static property reads this one field.
        /// </summary>
        private static DlgMain _instance;

        /// <summary>The panel (there is one), for the IDS palette to follow its connection.</summary>
        internal static DlgMain Instance => _instance;

        private bool _robotModeActive;
        private bool _isClosing;
        private bool _issueSelectionFromZoom;
        private bool _arrowsPressed;
        private bool _hasVirtualSelection;
        private bool _jumpToItem;
        private bool _tilesClicked;
        private bool _listCellClicked;
        private bool _lastItemVisible;
        private bool _skipSearchingComments;
        private ListViewItem _lastItem;
        private ListViewItem lvi;
        private ListViewItem[] cacheTiles;
        /// <summary>
        /// Tiles start at the medium size in both directions.
        /// </summary>
        private int iTileWidth = Globals.iTileSizeMedium;
        private int iTileHeight = Globals.iTileSizeMedium;
        private ActiveSection mActiveSection = ActiveSection.IssuesSection;

        private bool editIssueEnabled;
        private bool deleteIssueEnabled;
        private bool bFilterOnText;
        private bool bSaveConnectionToProjectFile;
        private bool bSetupIssuelistDone;
        private bool mSetupFormInProgress;
        private bool mIssueGridSuspendColumnStateSave;
        private bool bIssueColumnSelectEscapeKeyPressed;
        private bool bIssueGridColumnStructureChanged;
        private bool bKeepIssueGridColumnSelectVisible;
        private bool bResetIssueGridColumnsVisibility;
        private bool bResizeIssueGridColumns;
        /// <summary>
        /// An empty array rather than null, so code reading the default-visible columns needs no
        /// null check.
        /// </summary>
        private string[] mIssueGridColumnsDefaultVisible = new string[0];

        private Globals.ProjectInfo piConnectedProjectInBCPFile;
        private Globals.ProjectInfo piManualEntered;

        // Sorting of the issue list: the column sorted before, the column sorted now, the order.
        private DataGridViewColumn previousSortedColumn;
        private DataGridViewColumn oldColumn;
        internal DataGridViewColumn newColumn;
        /// <summary>
        /// Sorting starts ascending.
        /// </summary>
        private ListSortDirection direction = ListSortDirection.Ascending;

        // Row colours of the issue list by status.
        private Color colIssueStatusActive;
        private Color colIssueStatusDue;
        private Color colIssueStatusToApprove;
        private Color colIssueStatusResolved;
        private Color colIssueStatusClosed;

        // The issue list's column chooser (context menu of the column headers).
        private ToolStripMenuItem tsMenu_IssueModifiedOn;
        private ToolStripMenuItem tsMenu_IssueAssignedTo;
        private ToolStripMenuItem tsMenu_IssueStatus;
        private ToolStripMenuItem tsMenu_IssueAuthor;
        private ToolStripMenuItem tsMenu_IssueFavorites;
        private ToolStripMenuItem tsMenu_IssueArea;
        private ToolStripMenuItem tsMenu_IssueType;
        private ToolStripMenuItem tsMenu_IssueLabels;
        private ToolStripMenuItem tsMenu_IssueMilestone;
        private ToolStripMenuItem tsMenu_IssueDeadline;
        private ToolStripMenuItem tsMenu_IssuePriority;
        private ToolStripMenuItem tsMenu_IssueVisibleFor;
        private ToolStripMenuItem tsMenu_IssueApproval;
        private ToolStripMenuItem tsMenu_IssueCustomSelect1;
        private ToolStripMenuItem tsMenu_IssueCustomSelect2;

        /// <summary>The text typed in the filter box; the issue list shows the issues matching it.</summary>
        private string FilterText { get; set; } = string.Empty;

        [DllImport("user32.dll")]
        private static extern bool SetProcessDPIAware();

        [DllImport("user32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        private static extern bool PeekMessage(out NativeMessage lpMsg, IntPtr hWnd, uint wMsgFilterMin, uint wMsgFilterMax, uint wRemoveMsg);

        [DllImport("user32.dll")]
        private static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);

        /// <summary>
        /// Message for the list view's icon spacing. ListViewItem_SetSpacing packs both distances
        /// into its lParam.
        /// </summary>
        private const int LVM_SETICONSPACING = 0x1000 + 53;

        /// <summary>Sets the distance between the tiles of a list view in icon mode.</summary>
        private static void ListViewItem_SetSpacing(ListView listView, short leftPadding, short topPadding)
        {
            // Without a handle the call is skipped, so spacing set before the control is created
            // has no effect. lParam carries the horizontal distance in the low word and the
            // vertical one in the high word. For example, left 100 and top 80 give (80 << 16) |
            // 100 = 5242980. The casts to ushort keep a negative short from spilling sign bits
            // into the high word.
            if (listView.IsHandleCreated)
                SendMessage(listView.Handle, LVM_SETICONSPACING, IntPtr.Zero, (IntPtr)(((int)(ushort)topPadding << 16) | (ushort)leftPadding));
        }

        // Events the host subscribes to.
        public event EventHandler Connected;
        public event EventHandler Disconnected;
        public event IssueRemovedEvent IssueRemoved;
        public event EventHandler Synchronized;

        /// <summary>
        /// The null-conditional invoke makes raising the event with no subscribers a no-op.
        /// </summary>
        protected virtual void OnConnected(EventArgs e) => Connected?.Invoke(this, e);

        protected virtual void OnDisconnected(EventArgs e) => Disconnected?.Invoke(this, e);

        protected virtual void OnIssueRemoved(IssueRemovedEventArgs e) => IssueRemoved?.Invoke(this, e);

        /// <summary>
        /// Private, unlike the other raisers, so only this class raises Synchronized.
        /// </summary>
        private void OnSynchronize() => Synchronized?.Invoke(this, EventArgs.Empty);

        /// <summary>Stops the list and tile views from repainting while they are rebuilt.</summary>
        private void SuspendControlsDrawing()
        {
            NativeMethods.SuspendControlDrawing(dgvIssues);
            NativeMethods.SuspendControlDrawing(lvIssueTiles);
        }

        /// <summary>
        /// Must pair with SuspendControlsDrawing; UpdateIssueList calls it in a finally block so
        /// the views repaint even when the rebuild throws.
        /// </summary>
        private void ResumeControlsDrawing()
        {
            NativeMethods.ResumeControlDrawing(dgvIssues);
            NativeMethods.ResumeControlDrawing(lvIssueTiles);
        }

        /// <summary>Scales the tool strip's images with the display scale.</summary>
        private void scaleToolstrip(ref ToolStripEx toolStrip)
        {
            using (Graphics g = CreateGraphics())
            {
                // 96 DPI is scale 1.0. At 144 DPI the scale is 1.5, and 16 × 1.5 gives 24-pixel
                // images; at 120 DPI it gives 20.
                float scale = g.DpiX / 96f;
                int size = (int)Math.Round(16 * scale);
                toolStrip.ImageScalingSize = new Size(size, size);
            }
        }

        // Messages for the zoom-to of large models (shown by the warning button of the viewpoint bar).
        private void AddZoomMessage(string message)
        {
            // Passes the current count, so the first message gets 0 and later ones follow in
            // order. Adding a message also reveals the warning button.
            Globals.AddZoomMessage(message, Globals.lZoomMessages.Count);
            tsButton_VPZoomMessage.Visible = true;
        }

        private void ShowZoomMessage()
        {
            // With no messages nothing is shown, even if the button is still visible.
            if (Globals.lZoomMessages.Count == 0) return;
            // All collected messages appear in one box, one per line, in the order they were
            // added.
            MessageBox.Show(string.Join(Environment.NewLine, Globals.lZoomMessages.Select(m => m.sMessage)), sMessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void ResetZoomMessage()
        {
            // Clears the list and hides the button together, so the button is only visible while
            // messages exist.
            Globals.lZoomMessages.Clear();
            tsButton_VPZoomMessage.Visible = false;
        }

        /// <summary>
        /// Asks whether the changes of the file project are saved before it is closed: Yes saves it
        /// (export), No drops the changes, Cancel (when offered) keeps the project open.
        /// </summary>
        private bool SaveOnExit(bool showCancelButton = true)
        {
            // Nothing is asked when the web service connection is enabled or no issue needs
            // saving; the caller may then go ahead.
            if (Globals.mWS_Params.IsEnabled || !HasIssuesWithChangesOrSave()) return true;
            var answer = MessageBox.Show(Localization.GetText(Globals.TEXT_SAVE_CHANGES_OFFLINE), sMessageBoxCaption,
                showCancelButton ? MessageBoxButtons.YesNoCancel : MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (answer == DialogResult.Cancel) return false;
            // Yes returns the export's own result, so cancelling the save dialog or a failed save
            // also returns false and keeps the project open.
            if (answer == DialogResult.Yes) return ExportBcfFile();
            return true;
        }

        /// <summary>Saves the active project as a BCF file the user chooses.</summary>
        public bool ExportBcfFile()
        {
            BC_Project project = GetActiveProject();
            // Without an active project, nothing is saved and false is returned.
            if (project == null) return false;
            // Suggests the name the project was last opened or saved under; otherwise the project
            // title.
            saveFileDialog.FileName = IsExistingFileNameAvailable() ? GetExistingFileName() : lblProjectTitle.Text;
            CleanupInvalidChars();
            if (saveFileDialog.ShowDialog(this) != DialogResult.OK) return false;
            return SaveBcfFile(project, saveFileDialog.FileName);
        }

        private bool SaveBcfFile(BC_Project project, string fileName)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // Any exception from the save lands in the catch block, which reports it and
                // returns false; the cursor is reset in finally either way.
                project.Save(fileName);
                SharedAnalytics.TrackEvent("Issue management", "Save BCF");
                // Remembering the file here lets tsButton_Save_Click save to it again later
                // without showing the dialog.
                openFileDialog.FileName = fileName;
                UpdateMRUs(fileName);
                // Every issue in the project, index 0 to count − 1, is marked problem-free after a
                // successful save.
                MarkIssuesProblemFree(Enumerable.Range(0, (int)project.GetNumberOfIssues()).Select(i => project.GetIssueByIndex((uint)i)).ToList());
                return true;
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
                MessageBox.Show(Localization.GetText(Globals.TEXT_SAVE_ISSUES_ERROR), sMessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Opens the issue filter dialog of the active project on the current filter; on OK the
        /// chosen filter is shown in the filter line and applied to the issue list.
        /// </summary>
        public DialogResult OpenFilterDialog()
        {
            // Stays Cancel when an exception occurs before the dialog returns.
            DialogResult result = DialogResult.Cancel;
            try
            {
                // Created on first use and then reused, so the dialog keeps its state between
                // openings.
                Globals.issueFilterView = Globals.issueFilterView ?? new IssueFilterView();
                IDictionary<uint, string> userEmails = Globals.GetUserEmailsById(GetActiveProject());
                // The ref arguments are the Globals filter fields. The dialog writes the user's
                // choices back into them, and ApplyIssueFilter reads them from there.
                if ((result = Globals.issueFilterView.ShowForm(iSelectedProjectIndex, Globals.mWS_Params.IsEnabled, userEmails,
                        ref Globals.bHideInvisibleForAll, ref Globals.bShowActive, ref Globals.bShowResolved, ref Globals.bShowClosed, ref Globals.bShowToApprove,
                        ref Globals.iFilterMilestoneIndex, ref Globals.iFilterLabelIndex, ref Globals.iFilterAreaIndex, ref Globals.iFilterTypeIndex,
                        ref Globals.iFilterCustom1Index, ref Globals.iFilterCustom2Index,
                        ref Globals.sFilterAssignedToEmail, ref Globals.sFilterCreatedByEmail, ref Globals.sFilterApprovalEmail,
                        ref Globals.iFilterPriorityIdx, ref Globals.filterPriorityOperator, ref Globals.iFilterDeadline, ref Globals.filterDeadlineOperator))
                    == DialogResult.OK)
                {
                    SetFilterInfo();
                    ApplyIssueFilter();
                }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
            return result;
        }

        /// <summary>
        /// Applies a filter given by value names (the viewer's robot script): the filter view turns
        /// the names into the project's list indexes.
        /// </summary>
        public FilterIssuesActionOutput ApplyIssueFilter(FilterIssuesActionInput input)
        {
            var output = new FilterIssuesActionOutput { success = true };
            Globals.issueFilterView = Globals.issueFilterView ?? new IssueFilterView();
            // The filter view turns the input's value names into list indexes and may set problems
            // in output through its ref parameter; success starts as true.
            FilterValues values = Globals.issueFilterView.InitializeForNightShift(ref output, iSelectedProjectIndex, input);
            // A deadline that is missing or not a number leaves deadline at 0.
            int.TryParse(input.deadline, out int deadline);
            // The operators are fixed here: the priority must match exactly, and the deadline is
            // compared with less than or equal. Null user strings become empty.
            ApplyIssueFilter(input.hide_invisible, input.show_active, input.show_resolved, input.show_closed, input.show_to_approve,
                values.MileStoneIndex, values.LabelIndex, values.AreaIndex, values.TypeIndex, values.Custom1Index, values.Custom2Index,
                input.assigned_to ?? string.Empty, input.created_by ?? string.Empty, input.approval ?? string.Empty,
                values.PriorityIndex, OperatorType.Equals, deadline, OperatorType.LessThanOrEquals);
            SetFilterInfo();
            return output;
        }

        /// <summary>
        /// Wraps the strings into a FilterIssuesActionInput and reports only whether it succeeded.
        /// </summary>
        public bool ApplyIssueFilter(bool hideInvisibleForAll, bool showActive, bool showResolved, bool showClosed, bool showToApprove,
            string milestone, string label, string area, string type, string custom1, string custom2, string assignedToGuid, string createdByGuid,
            string priority, string deadline)
        {
            return ApplyIssueFilter(new FilterIssuesActionInput
            {
                hide_invisible = hideInvisibleForAll, show_active = showActive, show_resolved = showResolved, show_closed = showClosed,
                show_to_approve = showToApprove, milestone = milestone, label = label, area = area, type = type, custom1 = custom1,
                custom2 = custom2, assigned_to = assignedToGuid, created_by = createdByGuid, priority = priority, deadline = deadline
            }).success;
        }

        /// <summary>Deletes the selected issues after asking.</summary>
        public void DeleteIssue()
        {
            // Indices come from whichever view is active; with none selected nothing is asked.
            List<uint> selected = !Globals._isTileView ? GetSelectedIssueIndicesFromListView() : GetSelectedIssueIndicesFromTileView();
            if (selected.Count == 0) return;
            // The question changes between singular and plural wording by the number of selected
            // issues.
            string question = Localization.GetText(selected.Count == 1 ? Globals.TEXT_DELETE_ISSUE_QUESTION : Globals.TEXT_DELETE_ISSUES_QUESTION);
            if (MessageBox.Show(question, sMessageBoxCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
            BC_Project project = GetActiveProject();
            // From the highest index down, so the lower indices stay valid.
            foreach (uint issueIndex in selected.OrderByDescending(i => i))
            {
                // Issues the project refuses to remove are skipped without a message.
                if (project.CanRemoveIssueByIndex(issueIndex)) DeleteIssue(issueIndex);
            }
            // The selection is reset rather than kept, because the old indices no longer point at
            // the same issues after removal.
            UpdateIssueList(false);
            ShowIssueData(true);
        }

        /// <summary>Deletes the selected comment of the shown issue after asking.</summary>
        private void DeleteComment()
        {
            // uint.MaxValue means no comment is selected, and then nothing happens.
            uint commentIndex = ucIssueDetails.CommentsSelectedCommentIndex;
            if (commentIndex != uint.MaxValue) DeleteComment(commentIndex);
        }

        private void ZoomTo(uint issueIndex)
        {
            // Zooms to the issue using its selected comment, which may be uint.MaxValue when none
            // is selected.
            ZoomTo(issueIndex, ucIssueDetails.CommentsSelectedCommentIndex);
        }

        /// <summary>Rebuilds the issue list from the project and keeps (or resets) the selection.</summary>
        private void UpdateIssueList(bool keepSelection = true)
        {
            // Read before the data table is rebuilt, because the rebuild replaces the rows the
            // selection is taken from.
            List<uint> selected = !Globals._isTileView ? GetSelectedIssueIndicesFromListView() : GetSelectedIssueIndicesFromTileView();
            SuspendControlsDrawing();
            try
            {
                RegenerateIssueDataTable();
                SortIssues();
                if (keepSelection && selected.Count > 0)
                {
                    // The first selected issue gets the focus, then all of them are selected
                    // again. With keepSelection false or nothing selected, the first item is used
                    // instead.
                    FocusOnItemByIssueIndex(selected[0], false);
                    SelectItemsByIssueIndices(selected);
                }
                else
                {
                    FocusOnItemByItemIndex(0);
                    SelectItemByItemIndex(0);
                }
                RefreshIssueView(false);
            }
            finally
            {
                ResumeControlsDrawing();
            }
        }

        /// <summary>
        /// Shows the changes made to the issues: their rows, the issue details, and on request the
        /// comments and the notified users of the shown issue.
        /// </summary>
        internal void UpdateIssueUIAfterChanges(IList<BC_Issue> issues, IList<uint> issueIndices, bool showMessage, bool hideRobotView, bool includeComment, bool includeNotify)
        {
            // In robot mode, callers passing hideRobotView true get no UI update at all, not even
            // the synchronization button refresh.
            if (hideRobotView && _robotModeActive) return;
            MarkIssuesChanged(issues.ToList());
            UpdateIssuesInDataTable(issues.ToList(), issueIndices.ToList());
            RefreshIssueView(showMessage);
            // The details, comments and notified users are reloaded only when the issue shown in
            // the details is among the changed ones.
            if (issueIndices.Contains(_issueDataIssueIndex))
            {
                ShowIssueData(_issueDataIssueIndex, showMessage);
                if (includeComment) ucIssueDetails.ReloadIssueData();
                if (includeNotify) ucSelectNotifiedUsers.Issues = issues.ToList();
            }
            // Runs after every non-skipped update, since any change can alter what needs
            // synchronizing.
            App_Interface.RefreshSynchronizationButtonStatus();
        }

        // Viewpoint capture of the shown issue's comments.
        private BC_Issue ShownIssue => IsSingleIssueSelected() ? GetIssueByIssueIndex(_issueDataIssueIndex) : null;

        /// <summary>
        /// Returns null when no single issue is shown, when no comment is selected (uint.MaxValue),
        /// when the index is beyond the comment count, or when the comment has no viewpoint.
        /// </summary>
        private BC_ViewPoint SelectedCommentViewPoint()
        {
            BC_Issue issue = ShownIssue;
            uint commentIndex = ucIssueDetails.CommentsSelectedCommentIndex;
            if (issue == null || commentIndex == uint.MaxValue || commentIndex >= issue.GetNumberOfComments()) return null;
            BC_Comment comment = issue.GetCommentByIndex(commentIndex);
            return comment.HasViewPoint() ? comment.GetViewPoint() : null;
        }

        /// <summary>Adds a comment to the shown issue with a viewpoint; the image, when given, is its snapshot.</summary>
        private void AddViewpointComment(Image image, bool captureView)
        {
            BC_Issue issue = ShownIssue;
            // Without exactly one shown issue, or without permission to create comments on it,
            // nothing is added.
            if (issue == null || !issue.IsOperationAllowed(BC_Operation.operationIssueCreateComment)) return;
            BC_Comment comment = issue.CreateComment();
            BC_ViewPoint viewpoint = comment.CreateViewPointWithSortedComponents();
            // Capturing stores a snapshot of the current view and the 3D camera in the new
            // viewpoint.
            if (captureView)
            {
                Utils.SaveSnapshot(ref viewpoint);
                App_Interface.SetView3D(viewpoint);
            }
            if (image != null)
            {
                // A given image is stored as PNG bytes in the viewpoint's snapshot; with
                // captureView true it replaces the captured image.
                using (var ms = new MemoryStream())
                {
                    image.Save(ms, ImageFormat.Png);
                    byte[] bytes = ms.ToArray();
                    viewpoint.GetSnapShot().SetImage(bytes, (uint)bytes.Length);
                }
            }
            UpdateIssueUIAfterChanges(new List<BC_Issue> { issue }, new List<uint> { _issueDataIssueIndex }, true, false, true, false);
        }

        private void VPCaptureViewpoint_CaptureScreenAndSaveViewpoint() => AddViewpointComment(null, true);

        private void VPCaptureViewpoint_PasteImage()
        {
            // Without an image on the clipboard, it falls back to capturing the screen.
            if (Clipboard.ContainsImage()) AddViewpointComment(Clipboard.GetImage(), false);
            else AddViewpointComment(null, true);
        }

        private void VPCaptureViewpoint_OpenImage()
        {
            if (openPngDialog.ShowDialog(this) != DialogResult.OK) return;
            // The image is disposed after the call, because its PNG bytes have already been copied
            // into the snapshot.
            using (Image image = Image.FromFile(openPngDialog.FileName))
                AddViewpointComment(image, false);
        }

        private void VPCaptureViewpoint_DeleteViewpoint()
        {
            BC_Issue issue = ShownIssue;
            uint commentIndex = ucIssueDetails.CommentsSelectedCommentIndex;
            // SelectedCommentViewPoint also checks that the index is in range, so
            // GetCommentByIndex below gets a valid index.
            if (issue == null || SelectedCommentViewPoint() == null) return;
            BC_Comment comment = issue.GetCommentByIndex(commentIndex);
            // Removing the viewpoint needs edit permission on the comment; otherwise nothing
            // changes.
            if (!comment.IsOperationAllowed(BC_Operation.operationCommentActionEdit)) return;
            comment.RemoveViewPoint();
            UpdateIssueUIAfterChanges(new List<BC_Issue> { issue }, new List<uint> { _issueDataIssueIndex }, true, false, true, false);
        }

        /// <summary>Opens the snapshot in the system's image editor and takes the edited image back.</summary>
        private void VPCaptureViewpoint_EditSnapshotImage()
        {
            BC_ViewPoint viewpoint = SelectedCommentViewPoint();
            if (viewpoint == null || !viewpoint.HasSnapShot()) return;
            BC_SnapShot snapshot = viewpoint.GetSnapShot();
            // The buffer is sized from the snapshot, and GetImage fills it.
            byte[] data = new byte[snapshot.GetImageSize()];
            snapshot.GetImage(data, (uint)data.Length);
            // The temporary file is named after the viewpoint's GUID, so each viewpoint gets its
            // own file.
            string path = Path.Combine(Path.GetTempPath(), viewpoint.GetGuid() + ".png");
            File.WriteAllBytes(path, data);
            try
            {
                // Opens the file with the shell's "edit" verb and waits until the editor exits.
                // When Process.Start starts no new process and returns null, there is no wait and
                // the file is read back at once.
                using (Process editor = Process.Start(new ProcessStartInfo(path) { Verb = "edit", UseShellExecute = true }))
                    editor?.WaitForExit();
                byte[] edited = File.ReadAllBytes(path);
                // Whatever the file holds afterwards replaces the snapshot image, whether or not
                // it was edited.
                snapshot.SetImage(edited, (uint)edited.Length);
                BC_Issue issue = ShownIssue;
                if (issue != null)
                    UpdateIssueUIAfterChanges(new List<BC_Issue> { issue }, new List<uint> { _issueDataIssueIndex }, true, false, true, false);
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>The zoom-to mode chosen in the zoom-to menu (full or quick zoom).</summary>
        private void tsVPZoomToToolStripMenuItem_CheckedChanged(object sender, ToolStripItemClickedEventArgs e)
        {
            // Only the item that became checked counts. The full-zoom item selects full zoom, and
            // any other item selects quick zoom.
            if (sender is ToolStripMenuItem item && item.IsMenuItemChecked())
                Globals.zoomToMode = item == tsMenu_VPFullZoom ? ZoomToMode.FullZoom : ZoomToMode.QuickZoom;
        }

        /// <summary>The capture mode and saved component kinds chosen in the capture menu.</summary>
        private void tsVPCaptureMenuItem_CheckedChanged(object sender, ToolStripItemClickedEventArgs e)
        {
            if (!(sender is ToolStripMenuItem item)) return;
            // The first two items are on/off options; the next two set a capture mode.
            if (item == tsMenu_VPSaveSelections) Globals.bSaveSelected = item.IsMenuItemChecked();
            else if (item == tsMenu_VPSaveOverrideColors) Globals.saveComponentColor = item.IsMenuItemChecked();
            else if (item == tsMenu_VPOpenImage) Globals.viewpointCaptureMode = ViewpointCaptureMode.OpenImage;
            else if (item == tsMenu_VPCaptureOrPasteImage) Globals.viewpointCaptureMode = ViewpointCaptureMode.CaptureOrPasteImage;
            else
            {
                // The component modes, as UpdateVPCaptureViewpointMenuState marks them.
                Globals.viewpointCaptureMode = ViewpointCaptureMode.LinkObjects;
                // Every remaining item sets the link-objects mode. An item not matched here falls
                // back to the visible-components option.
                Globals.sLinkObjects = item == tsMenu_VPSaveAutoVisibleHidden ? Globals.COMPONENT_OPTION_AUTO : item == tsMenu_VPSaveHidden ? Globals.COMPONENT_OPTION_HIDDEN
                    : item == tsMenu_VPSaveSelected ? Globals.COMPONENT_OPTION_SELECTED : item == tsMenu_VPSaveCameraPropertiesOnly ? Globals.COMPONENT_OPTION_NONE : Globals.COMPONENT_OPTION_VISIBLE;
            }
        }

        // Handlers the designer wires.
        private void tsButton_Save_Click(object sender, EventArgs e)
        {
            BC_Project project = GetActiveProject();
            // Saves in place without a dialog only when a previous file name exists and the file
            // is still on disk; otherwise it asks through ExportBcfFile.
            if (project != null && IsExistingFileNameAvailable() && File.Exists(openFileDialog.FileName))
                SaveBcfFile(project, openFileDialog.FileName);
            else
                ExportBcfFile();
        }

        private void tsButton_ImportIssues_Click(object sender, EventArgs e) => ImportBcfFile();

        private void tsButton_DeleteIssue_Click(object sender, EventArgs e)
        {
            SharedAnalytics.TrackEvent("Issue management", "Remove issue");
            DeleteIssue();
        }

        private void tsButton_VPViewpointInfo_Click(object sender, EventArgs e) =>
            ShowViewpointInfo(_issueDataIssueIndex, ucIssueDetails.CommentsSelectedCommentIndex);

        private void tsButton_VPBoundingBox_Click(object sender, EventArgs e) => App_Interface.SetBoundingBox();

        private void tsButton_VPZoomMessage_Click(object sender, EventArgs e) => ShowZoomMessage();

        private void tsDropDownButton_Misc_Help_Click(object sender, EventArgs e)
        {
            try { Process.Start(Globals.TEXT_URL_JALTATRA_HELPCENTER); }
            catch (Exception ex) { Globals.HandleException(ex); }
        }

        private void dgvComments_SelectionChanged(object sender, EventArgs e)
        {
            UpdateVPImageManipulationButtonStates();
            SetActiveSection(ActiveSection.CommentsSection);
        }

        private void dgvComments_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter zooms only when exactly one issue is selected; the key is then marked handled.
            if (e.KeyCode == Keys.Enter && IsSingleIssueSelected())
            {
                ZoomTo(_issueDataIssueIndex);
                e.Handled = true;
            }
        }

        private void ucIssueDetails_CommentDoubleClick(object sender, EventArgs e)
        {
            // A double-click zooms only when a model is loaded and exactly one issue is selected.
            if (App_Interface.hasModel && IsSingleIssueSelected()) ZoomTo(_issueDataIssueIndex);
        }

        private void ucQuickEditIssues_ChangeIssueStatus(object sender, ChangeIssueStatusEventArgs e)
        {
            List<uint> indices = !Globals._isTileView ? GetSelectedIssueIndicesFromListView() : GetSelectedIssueIndicesFromTileView();
            // Status changes go through a command object built from the selected issues and their
            // indices.
            commandFactory.GetCmdChangeIssueStatus(this, GetSelectedIssues(), indices, e.Status, e.AnalyticsEvent).Execute();
        }

        private void ucQuickEditIssues_ChangeIssueOwner(object sender, ChangeIssueOwnerEventArgs e)
        {
            List<uint> indices = !Globals._isTileView ? GetSelectedIssueIndicesFromListView() : GetSelectedIssueIndicesFromTileView();
            commandFactory.GetCmdChangeIssueOwner(this, GetSelectedIssues(), indices, e.OwnerIndex, e.Unassigned).Execute();
        }

        /// <summary>Adds the quick comment to every selected issue, with a viewpoint when asked.</summary>
        private void ucQuickComment_AddQuickComment(object sender, AddQuickCommentEventArgs e)
        {
            List<uint> indices = !Globals._isTileView ? GetSelectedIssueIndicesFromListView() : GetSelectedIssueIndicesFromTileView();
            List<BC_Issue> issues = GetSelectedIssues();
            // && binds tighter than ||, so it returns when no issue is selected, or when the text
            // is blank and no snapshot is wanted. Blank text with a snapshot still adds comments.
            if (issues.Count == 0 || string.IsNullOrWhiteSpace(e.Comment) && !e.WithSnapshot) return;
            // Issues that do not allow creating comments are skipped quietly.
            foreach (BC_Issue issue in issues.Where(i => i.IsOperationAllowed(BC_Operation.operationIssueCreateComment)))
            {
                BC_Comment comment = issue.CreateComment();
                comment.SetText(e.Comment);
                if (e.WithSnapshot)
                {
                    // Each issue gets its own viewpoint, captured from the current view.
                    BC_ViewPoint viewpoint = comment.CreateViewPointWithSortedComponents();
                    Utils.SaveSnapshot(ref viewpoint);
                    App_Interface.SetView3D(viewpoint);
                }
            }
            SharedAnalytics.TrackEvent("Issue comments", "Add quick comment");
            ucQuickComment.ClearComment();
            // All selected issues are refreshed, including any skipped for lack of permission.
            UpdateIssueUIAfterChanges(issues, indices, false, false, true, false);
        }

        private void ucQuickComment_CameraDropDownClick(object sender, EventArgs e) => tsSplitButton_VPCaptureViewpoint.ShowDropDown();
    }
}
