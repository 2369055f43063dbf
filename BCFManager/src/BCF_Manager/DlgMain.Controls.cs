/*
 * Declares the controls of DlgMain's panel as fields. It also defines ToolStripEx, a ToolStrip
 * that changes the answer it gives Windows when it is clicked in an inactive window. The base
 * ToolStrip answers "activate and discard the click"; ToolStripEx turns that into "activate and
 * keep the click", so a button acts on the first click instead of needing a second one. The
 * panel's three main strips use this type, and all other fields are ordinary Windows Forms
 * controls.
 */
using System.Windows.Forms;

namespace BCF_Manager
{
    public partial class DlgMain
    {
        // The panel's controls, built by InitializeComponent (DlgMain.Designer.cs).
        private System.ComponentModel.IContainer components;
        private ImageList imageList;
        private OpenFileDialog openFileDialog;
        private SaveFileDialog saveFileDialog;
        private ToolTip ToolTip1;
        private OpenFileDialog openPngDialog;
        /// <summary>
        /// ToolStripEx rather than ToolStrip, so that a click on one of its buttons while the
        /// panel's window is inactive both activates the window and runs the button.
        /// </summary>
        private ToolStripEx tsMain;
        /// <summary>
        /// The filter bar is a ToolStripEx for the same reason: a first click on the filter
        /// controls takes effect at once.
        /// </summary>
        private ToolStripEx tsFilterBar;
        private ToolStripButton tsButton_NewOfflineProject;
        private ToolStripSplitButton tsSplitButton_Open;
        private ToolStripButton tsButton_Save;
        private ToolStripSeparator tsSeparator1;
        private ToolStripSplitButton tsSplitButton_Connect;
        private ToolStripSplitButton tsSplitButton_Publish;
        private ToolStripSeparator tsSeparator_AutoSync;
        private ToolStripMenuItem tsMenuItem_AutoSync;
        private ToolStripMenuItem tsmi_DiscardAndReloadProject;
        private ToolStripButton tsButton_Large;
        private ToolStripButton tsButton_Small;
        private ToolStripDropDownButton tsDropDownButton_Misc;
        private ToolStripMenuItem tsDropDownButton_Misc_Settings;
        private ToolStripSeparator tsMiscSeparator1;
        private ToolStripMenuItem tsDropDownButton_Misc_Info;
        private ToolStripMenuItem tsDropDownButton_Misc_Help;
        private ToolStripTextBox tsTextBox_DisplayFilter;
        private ToolStripDropDownButton tsDropDownButton_Filter;
        private ToolStripMenuItem tsMenuItemFilter;
        private ToolStripMenuItem tsMenuItemFavoritesRed;
        private ToolStripMenuItem tsMenuItemFavoritesYellow;
        private ToolStripMenuItem tsMenuItemFavoritesGreen;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem tsMenuItemResetFilter;
        private ToolStripDropDownButton tsDropDownButton_View;
        private ToolStripMenuItem tsMenuItem_View_List;
        private ToolStripMenuItem tsMenuItem_View_Tile_Small;
        private ToolStripMenuItem tsMenuItem_View_Tile_Medium;
        private ToolStripMenuItem tsMenuItem_View_Tile_Large;
        private ToolStripButton tsButton_NewVersion;
        private SplitPanelContainer splitContainer1;
        private Panel panelTopHalf;
        private Panel panelMiddleSectionHeader;
        private Label lblFilterInfo;
        private Label lblToolbarLine;
        private Label lblProjectTitle;
        private Label lblProjectOnlineStatus;
        private Panel panelIssuesBorder;
        /// <summary>
        /// Tile view of the issues, alongside the grid below.
        /// </summary>
        private ListView lvIssueTiles;
        /// <summary>
        /// Grid view of the issues, with the 22 columns declared next: two image columns and twenty
        /// text columns.
        /// </summary>
        private DataGridView dgvIssues;
        private DataGridViewTextBoxColumn issueNr;
        private DataGridViewTextBoxColumn issueModifiedOn;
        private DataGridViewTextBoxColumn issueTitle;
        private DataGridViewTextBoxColumn issueAssignedTo;
        private DataGridViewTextBoxColumn issueStatus;
        private DataGridViewTextBoxColumn issueAuthor;
        /// <summary>
        /// This column and the next are image columns, so their cells show a bitmap instead of
        /// text.
        /// </summary>
        private DataGridViewImageColumn issueFavorites;
        private DataGridViewImageColumn issueToPublish;
        private DataGridViewTextBoxColumn issueAreaColumn;
        private DataGridViewTextBoxColumn issueTypeColumn;
        private DataGridViewTextBoxColumn issueLabelsColumn;
        private DataGridViewTextBoxColumn issueMilestoneColumn;
        private DataGridViewTextBoxColumn issueDeadlineColumn;
        private DataGridViewTextBoxColumn issuePriorityColumn;
        private DataGridViewTextBoxColumn issueVisibleForColumn;
        private DataGridViewTextBoxColumn issueApprovalColumn;
        private DataGridViewTextBoxColumn issueCustomSelect1Column;
        private DataGridViewTextBoxColumn issueCustomSelect2Column;
        private DataGridViewTextBoxColumn issueSortDate;
        private DataGridViewTextBoxColumn issueSortNr;
        private DataGridViewTextBoxColumn issueIndex;
        private DataGridViewTextBoxColumn issueSortFavorites;
        /// <summary>
        /// Context menu whose last items are the separator and the reset and resize entries
        /// declared below.
        /// </summary>
        private ContextMenuStrip ctxIssueGridColumnSelect;
        private ImageList ilToolStripImages;
        private ToolStripSeparator tsSeparator_ColumnContextBottom;
        private ToolStripMenuItem tsMenuItem_ColumnContextReset;
        private ToolStripMenuItem tsMenuItem_ColumnContextResize;
        private Panel panelBottomHalf;
        private PictureBox logoPrivivex;
        private ToolStripButton tsButton_DeleteIssue;
        private ToolStripButton tsButton_AddIssue;
        private ToolStripButton tsButton_EditIssue;
        private ToolStripButton tsButton_ImportIssues;
        private PictureBox pbCommentTile;
        private PictureBox pbIssueTile;
        /// <summary>
        /// The viewpoint strip is also a ToolStripEx, so its buttons react to the first click as
        /// well.
        /// </summary>
        private ToolStripEx tsViewpointManagement;
        private ToolStripButton tsButton_VPViewpointInfo;
        private ToolStripSplitButton tsSplitButton_VPZoomTo;
        private ToolStripMenuItem tsMenu_VPSmartZoom;
        private ToolStripMenuItem tsMenu_VPFullZoom;
        private ToolStripMenuItem tsMenu_VPQuickZoom;
        private ToolStripButton tsButton_VPEditImage;
        private ToolStripButton tsButton_VPMakeDefault;
        private ToolStripSplitButton tsSplitButton_VPCaptureViewpoint;
        /// <summary>
        /// A separate context menu, not an item of any strip declared here.
        /// </summary>
        private ContextMenuStrip ctxMenu_VPCaptureViewpoint_QCClone;
        private ToolStripButton tsButton_VPLargeView;
        private ToolStripButton tsButton_VPDelete;
        private ToolStripButton tsButton_VPBoundingBox;
        private ToolStripButton tsButton_VPZoomMessage;
        private ToolStripSeparator tsSeparator_VPSeparator1;
        private ToolStripSeparator tsSeparator_VPSeparator2;
        private ToolStripMenuItem tsMenu_VPCaptureOrPasteImage;
        private ToolStripMenuItem tsMenu_VPOpenImage;
        private ToolStripMenuItem tsMenu_VPSaveCameraPropertiesOnly;
        private ToolStripMenuItem tsMenu_VPSaveAutoVisibleHidden;
        private ToolStripMenuItem tsMenu_VPSaveVisible;
        private ToolStripMenuItem tsMenu_VPSaveHidden;
        private ToolStripMenuItem tsMenu_VPSaveSelected;
        private ToolStripSeparator tsSeparator_VP1;
        private ToolStripMenuItem tsMenu_VPSaveSelections;
        private ToolStripMenuItem tsMenu_VPSaveOverrideColors;
        private Panel panelCommentsBorder;
        private ProgressBar pbIssuePublish;
        private UcIssueDetails ucIssueDetails;
        private UcQuickEditIssues ucQuickEditIssues;
        private UcIssuesTitle ucIssuesTitle;
        private UcQuickComment ucQuickComment;
        private UcQuickIssueInfo ucQuickIssueInfo;
        private UcEditComment ucEditComment;
        private UcSelectNotifiedUsers ucSelectNotifiedUsers;
        private Label lblMiddleSectionBottomLine;
    }

    /// <summary>
    /// The panel's tool strips: a ToolStrip that acts on the first click even when the panel's
    /// window is not active (the viewer's window usually has the focus).
    /// </summary>
    public class ToolStripEx : ToolStrip
    {
        /// <summary>
        /// The Win32 message sent when the mouse is pressed in a window that is not active.
        /// </summary>
        private const int WM_MOUSEACTIVATE = 0x21;
        /// <summary>
        /// Answer to that message meaning "activate the window and discard the mouse message",
        /// which makes the first click do nothing.
        /// </summary>
        private const int MA_ACTIVATEANDEAT = 2;
        /// <summary>
        /// Answer meaning "activate the window and pass the mouse message on", so the click still
        /// reaches the button.
        /// </summary>
        private const int MA_ACTIVATE = 1;

        /// <summary>
        /// Changes only the answer to mouse activation. Every other message is handled by ToolStrip
        /// unchanged.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            // The base call must run first: it is what writes the answer into m.Result, and the
            // next line then checks that answer and overrides it.
            base.WndProc(ref m);
            // Only the discard answer is replaced. Any other answer the base chose, such as not
            // activating at all, is left as it is.
            if (m.Msg == WM_MOUSEACTIVATE && m.Result == (System.IntPtr)MA_ACTIVATEANDEAT)
                m.Result = (System.IntPtr)MA_ACTIVATE;
        }
    }
}
