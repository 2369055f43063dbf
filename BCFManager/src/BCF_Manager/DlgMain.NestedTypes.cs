/*
 * Defines the command objects, enums, event-argument classes, Win32 interop wrappers and small
 * data holders nested in DlgMain. The two issue commands change issues through the issue API and
 * mark them changed on DlgMain. When auto sync is active they push those issues, then refresh the
 * grid or tile view, the issue details, the buttons and the synchronization status. The renderers
 * draw their own drop-down arrow on split buttons. NativeMethods sends raw window messages to
 * pause and resume repainting and to set list-view item state.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using JaltaTra.Zoom.IssueAPI;

namespace BCF_Manager
{
    public partial class DlgMain : UserControl
    {
        internal partial class CmdMakeIssueCommentVPDefault : ICommand
        {
            /// <summary>
            /// Makes the viewpoint of the comment at mCommentIndex the default. It does so only
            /// when that comment has a viewpoint and the viewpoint has a snapshot. An index equal
            /// to or past the comment count is ignored without any effect.
            /// </summary>
            public void Execute()
            {
                try
                {
                    if (mCommentIndex < mIssue.GetNumberOfComments())
                    {
                        BC_Comment comment = mIssue.GetCommentByIndex(mCommentIndex);

                        // changed stays false when there is no viewpoint or no snapshot, and that
                        // skips every refresh step below.
                        bool changed = false;
                        if (comment.HasViewPoint())
                        {
                            BC_ViewPoint viewPoint = comment.GetViewPoint();
                            if (viewPoint.HasSnapShot())
                            {
                                viewPoint.MarkAsDefaultViewPoint();
                                changed = true;
                            }
                        }

                        //snapshot does not exist, do not make this commentive default
                        if (changed)
                        {
                            // The issue is marked changed whether or not auto sync is active; the
                            // push below is only an extra step.
                            mDlgMain.MarkIssueChanged(mIssue);

                            IList<uint> focussedIssueIndex = new List<uint> {mIssueIndex};
                            if (mDlgMain.IsAutoSyncActive())
                            {
                                IList<BC_Issue> changedIssues = new List<BC_Issue> {mIssue};
                                mDlgMain.ExecuteAutoPush(changedIssues, focussedIssueIndex, false);
                            }

                            // Maps the issue index to its row position through
                            // _dictIssueIndexToItemIndex. An index missing from the dictionary
                            // throws KeyNotFoundException, which the catch below hands to
                            // Globals.HandleException.
                            DataRow dataRow = mDlgMain.dataTable.Rows[mDlgMain._dictIssueIndexToItemIndex[mIssueIndex]];
                            mDlgMain.UpdateIcons(mIssue, dataRow);

                            // Only the view that is currently shown is invalidated, so the updated
                            // icons get repainted.
                            if (Globals._isTileView)
                            {
                                mDlgMain.lvIssueTiles.Invalidate();
                            }
                            else
                            {
                                mDlgMain.dgvIssues.Invalidate();
                            }

                            mDlgMain.SetButtonsForIssueData(mIssueIndex);
                            // The selected comment is set after the reload, so the index refers to
                            // the reloaded comment list.
                            mDlgMain.ucIssueDetails.ReloadIssueData();
                            mDlgMain.ucIssueDetails.CommentsSelectedCommentIndex = mCommentIndex;

                            mDlgMain.SetButtonsForProject();

                            mDlgMain.SetActiveSection(ActiveSection.IssuesSection, false);
                            if (Globals._isTileView)
                            {
                                // In tile view only the focused issue's cached tile image is
                                // reloaded, not the whole cache.
                                mDlgMain.ReloadTileImageCacheEntries(focussedIssueIndex);
                                mDlgMain.lvIssueTiles.Focus();
                            }
                            else
                            {
                                mDlgMain.dgvIssues.Focus();
                            }

                            App_Interface.RefreshSynchronizationButtonStatus();
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any exception in the sequence ends up here. Refresh steps that already ran
                    // before the throw are not undone.
                    Globals.HandleException(ex);
                }
            }
        }

        /// <summary>
        /// Approves or rejects every issue in a right-click selection for which the issue allows
        /// the matching toggle operation.
        /// </summary>
        internal class CmdChangeIssueApproveStatus : ICommand
        {
            private readonly DlgMain mDlgMain;
            private readonly ApprovalCommand mApprovalCommand;
            private readonly RightClickEventData mRightClickEventData;

            public CmdChangeIssueApproveStatus(DlgMain dlgMain, ApprovalCommand approvalCommand, RightClickEventData eventData)
            {
                mDlgMain = dlgMain;
                mApprovalCommand = approvalCommand;
                mRightClickEventData = eventData;
            }

            public void Execute()
            {
                // Both lists hold every selected issue, including ones the loop below skips, and
                // are passed to the auto push as they are.
                List<BC_Issue> changedIssues = mRightClickEventData.ItemData.Select(id => id.Issue).ToList();
                var focusedIssueIndex = mRightClickEventData.ItemData.Select(id => id.IssueIndex).ToList();

                var approvalExecuted = false;

                bool approve = mApprovalCommand == ApprovalCommand.Approve;
                // Approve maps to ToggleApproved and Approve(true); Disapprove maps to
                // ToggleDisapproved and Approve(false).
                BC_Operation op = approve ? BC_Operation.ToggleApproved : BC_Operation.ToggleDisapproved;
                foreach (ItemData eventData in mRightClickEventData.ItemData)
                {
                    if (eventData.Issue.IsOperationAllowed(op))
                    {
                        approvalExecuted = true;
                        eventData.Issue.Approve(approve);
                        mDlgMain.MarkIssueChanged(eventData.Issue);
                        mDlgMain.UpdateIssueInDataTable(eventData.Issue, eventData.IssueIndex);
                    }
                }

                // When no selected issue allowed the operation, nothing is tracked, pushed or
                // refreshed.
                if (approvalExecuted)
                {
                    if (approve)
                        SharedAnalytics.TrackEvent("Issue management", "Approve issue");
                    else
                        SharedAnalytics.TrackEvent("Issue management", "Reject issue");

                    if (mDlgMain.IsAutoSyncActive())
                        mDlgMain.ExecuteAutoPush(changedIssues, focusedIssueIndex, false);

                    // Issues are re-sorted only when the approval column is the current sort
                    // column. A null newColumn makes the comparison false, so no sort happens.
                    // Focus is captured before sorting and restored afterwards, then the original
                    // selection is reapplied.
                    if (Globals.ISSUE_COLUMNNAME_APPROVAL == mDlgMain.newColumn?.Name)
                    {
                        //get the focussed issue index, to focus on the issue again after sorting
                        uint focussedIssueIndexValue = mDlgMain.GetFocusedIssueIndex();
                        mDlgMain.SortIssues();
                        mDlgMain.FocusOnItemByIssueIndex(focussedIssueIndexValue, true);
                        mDlgMain.SelectItemsByIssueIndices(focusedIssueIndex);
                    }

                    // The view and details are refreshed after any sorting, so they show the new
                    // order and the new approval state.
                    mDlgMain.RefreshIssueView(true);
                    mDlgMain.ShowIssueData(true);
                    App_Interface.RefreshSynchronizationButtonStatus();
                }
            }
        }

        /// <summary>
        /// Passes export requests straight to DlgMain.ExportBcfFile so they can run as a command.
        /// </summary>
        internal class CmdExportBCFFile : ICommand
        {
            private readonly DlgMain _dlgMain;

            public CmdExportBCFFile(DlgMain dlgMain)
            {
                _dlgMain = dlgMain;
            }

            public void Execute()
            {
                _dlgMain.ExportBcfFile();
            }
        }

        internal enum ApprovalCommand
        {
            Approve,
            Disapprove
        }

        internal enum ContextMenuStatusCommand
        {
            NoCommand,
            ResolveNow,
            ResolveAndCloseNow,
            CloseNow,
            ReopenNow,
            ReactivateNow
        }

        internal enum ContextMenuFavoritesCommand
        {
            SetRedFavorites,
            SetYellowFavorites,
            SetGreenFavorites
        }

        internal delegate bool ReplaceCommentSnapshotDelegate(BC_Comment comment);

        /// <summary>
        /// The upper-case names are aliases with the same values, so parsing either spelling gives
        /// the same member.
        /// </summary>
        public enum TileViewSize
        {
            Small,
            Medium,
            Large,
            SMALL = Small, MEDIUM = Medium, LARGE = Large
        }

        /// <summary>
        /// Draws a filled black downward triangle for split buttons and leaves every other item
        /// type to the default arrow drawing.
        /// </summary>
        internal class toolstripArrowRenderer : ToolStripProfessionalRenderer
        {
            protected override void OnRenderArrow(ToolStripArrowRenderEventArgs e)
            {
                if (e.Item.GetType() == typeof(ToolStripSplitButton))
                {
                    var rectangle = e.ArrowRectangle;
                    var points = new List<Point>();
                    // The scale is truncated to an int, so a factor of 1.5 becomes 1. With scale
                    // 1, Right 20 and Height 20, the points are (9,7), (17,7) and (13,12): a
                    // triangle 8 pixels wide and 5 high.
                    int scale = (int)IconHelper.GetResizeScale();

                    points.Add(new Point((rectangle.Right - 11 * scale), rectangle.Height / 2 - 3 * scale));
                    points.Add(new Point((rectangle.Right - 3 * scale), rectangle.Height / 2 - 3 * scale));
                    points.Add(new Point((rectangle.Right - 7 * scale), rectangle.Height / 2 + 2 * scale));

                    e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                    e.Graphics.FillPolygon(Brushes.Black, points.ToArray());
                }
                else
                {
                    base.OnRenderArrow(e);
                }
            }
        }

        /// <summary>
        /// Inherits the split-button arrow drawing and suppresses the toolstrip border by
        /// overriding its rendering with nothing.
        /// </summary>
        internal class tsViewpointManagementRenderer : toolstripArrowRenderer
        {
            protected override void OnRenderToolStripBorder(ToolStripRenderEventArgs e)
            {
              // Empty. So draws nothing. This renderer is only rendering the toolstrip's arrow.
            }
        }

        internal static class NativeMethods
        {
            // from msdn: Message Constants
            private const int LVM_FIRST = 0x1000;
            /// <summary>
            /// Equals 0x102B, the list-view message that applies state bits to an item.
            /// </summary>
            private const int LVM_SETITEMSTATE = LVM_FIRST + 43;

            public const int LVIS_SELECTED = 0x2;

            /// <summary>
            /// Sequential layout keeps the fields in native LVITEM order. CharSet.Auto marshals
            /// pszText as the platform's string type to match the SendMessage import below.
            /// </summary>
            [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
            public struct LVITEM
            {
                public int mask;
                public int iItem;
                public int iSubItem;
                public int state;
                public int stateMask;

                [MarshalAs(UnmanagedType.LPTStr)]
                public string pszText;

                public int cchTextMax;
                public int iImage;
                public IntPtr lParam;
                public int iIndent;
                public int iGroupId;
                public int cColumns;
                public IntPtr puColumns;
            }

            [DllImport("user32.dll", EntryPoint = "SendMessage")]
            public static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);

            [DllImport("user32.dll", EntryPoint = "LockWindowUpdate")]
            public static extern bool LockWindowUpdate(IntPtr handle);

            /// <summary>
            /// SetErrorMode returns the previous mode, so a caller can restore it later.
            /// </summary>
            [DllImport("kernel32.dll")]
            internal static extern ErrorModes SetErrorMode(ErrorModes mode);

            [DllImport("kernel32.dll")]
            internal static extern ErrorModes GetErrorMode();

            [DllImport("user32.dll", EntryPoint = "SendMessage", CharSet = CharSet.Auto)]
            public static extern IntPtr SendMessageLVItem(HandleRef hWnd, int msg, int wParam, ref LVITEM lvi);

            /// <summary>
            /// Changes only the state bits named in mask on the item at itemIndex. For example,
            /// SetItemState(lv, i, LVIS_SELECTED, LVIS_SELECTED) selects item i and a value of 0
            /// deselects it. In Win32, an index of -1 applies the change to all items.
            /// </summary>
            public static void SetItemState(ListView listView, int itemIndex, int mask, int value)
            {
                // mask is left at 0 because LVM_SETITEMSTATE reads only state and stateMask.
                var lvItem = new LVITEM { stateMask = mask, state = value };
                SendMessageLVItem(new HandleRef(listView, listView.Handle), LVM_SETITEMSTATE, itemIndex, ref lvItem);
            }

            /// <summary>
            /// WM_SETREDRAW with wParam 0 stops the control from repainting, so each call must be
            /// paired with ResumeControlDrawing.
            /// </summary>
            public static void SuspendControlDrawing(Control cnt)
            {
                const int WM_SETREDRAW = 11;
                NativeMethods.SendMessage(cnt.Handle, WM_SETREDRAW, IntPtr.Zero, IntPtr.Zero);
            }


            public static void ResumeControlDrawing(Control cnt)
            {
                const int WM_SETREDRAW = 11;
                NativeMethods.SendMessage(cnt.Handle, WM_SETREDRAW, new IntPtr(1),
                    IntPtr.Zero);
                // Refresh forces a repaint because changes made while redrawing was off were never
                // painted.
                cnt.Refresh();
            }
        }

        public class IssueRemovedEventArgs : EventArgs
        {
            public IssueRemovedEventArgs(string issueGuid)
            {
                IssueGuid = issueGuid;
            }

            public string IssueGuid { get; private set; }
        }

        /// <summary>
        /// Ties a view item to its issue index and its tile image cache slot. A new tag always
        /// starts with IsDeleted false.
        /// </summary>
        private struct IssueTagObject
        {
            public uint IssueIndex;
            public int CachedImageIndex;
            public bool IsDeleted;

            public IssueTagObject(uint issueIndex, int cachedImageIndex)
            {
                IssueIndex = issueIndex;
                CachedImageIndex = cachedImageIndex;
                IsDeleted = false;
            }
        }

        private class DataGridViewColumnLayoutInfo
        {
            public uint HeaderOptimalWidth;
            public uint CellOptimalWidth;
            public uint CellOptimalChars;
            public bool Growable;

            /// <summary>
            /// The largest of the header width, the cell width and the minimum. For example, a
            /// header of 60 and cells of 120 give 120 unless the minimum is larger.
            /// </summary>
            public uint OptimalWidth
            {
                get
                {
                    //make sure that the column is always clickable
                    return Math.Max(DlgMain.MIN_ISSUE_COLUMN_WIDTH_PX,
                        Math.Max(HeaderOptimalWidth,
                            CellOptimalWidth));
                }
            }
        }

        public class EnabledChangedEventArgs : EventArgs
        {
            public EnabledChangedEventArgs(bool enabled)
            {
                Enabled = enabled;
            }

            public bool Enabled { get; private set; }
        }

        public class SplitterMovedEventArgs : EventArgs
        {
            /// <summary>
            /// The sender argument is accepted but not stored; only the splitter distance is kept.
            /// </summary>
            public SplitterMovedEventArgs(object sender, int splitterDistance)
            {
                SplitterDistance = splitterDistance;
            }

            public int SplitterDistance { get; private set; }
        }

        internal enum ActiveSection
        {
            IssuesSection,
            CommentsSection,
            /// <summary>
            /// tileViewSection is an alias of IssuesSection, so the two compare equal.
            /// </summary>
            tileViewSection = IssuesSection
        }

        private enum ToolStripImage
        {
            /// <summary>
            /// Unset is -1 so it cannot clash with the real image indices 0 and 1.
            /// </summary>
            Unset = -1,
            CheckMark = 0,
            Hollow = 1,
        }

        public delegate void AddIssueEnabledChangedEvent(object sender, EnabledChangedEventArgs e);
        public delegate void DeleteIssueEnabledChangedEvent(object sender, EnabledChangedEventArgs e);
        public delegate void EditIssueEnabledChangedEvent(object sender, EnabledChangedEventArgs e);
        public delegate void IssueRemovedEvent(object sender, IssueRemovedEventArgs e);
        public delegate void PanelTopHalfClickedEvent(object sender, EventArgs e);
        public delegate void SelectionFromIssueChangedEvent(object sender, EventArgs e);
        public delegate void SplitterMovedEvent(object sender, SplitterMovedEventArgs e);

        /// <summary>
        /// Field order follows the Win32 MSG structure so the struct can be passed to native
        /// message functions.
        /// </summary>
        public struct NativeMessage
        {
            public IntPtr handle;
            public uint msg;
            public IntPtr wParam;
            public IntPtr lParam;
            public uint time;
            public Point p;
        }

        /// <summary>
        /// Holds the selected index of each issue filter list.
        /// </summary>
        public struct FilterValues
        {
            public int MileStoneIndex;
            public int LabelIndex;
            public int AreaIndex;
            public int TypeIndex;
            public int Custom1Index;
            public int Custom2Index;
            public int PriorityIndex;
        }
    }
}
