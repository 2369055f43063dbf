/*
 * Implements the issue panel's commands as ICommand objects that a factory binds to a DlgMain.
 * Each Execute changes BC_Issue state: the auto-sync flag, status, owner or favorites. It then
 * either pushes the issues through ExecuteAutoPush when auto-sync is active or refreshes the grid
 * or tiles locally, and re-sorts when the status column is the sort column. Auto-sync push
 * publishes each changed issue and refreshes the UI once, only if at least one publish succeeded.
 * Auto-sync pull reloads issues that newly joined the selection, comparing GUIDs kept in a shared
 * AutoSyncState. Issues and their indices travel as parallel lists, so entry i of one must belong
 * to entry i of the other.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;


namespace BCF_Manager
{
  public partial class DlgMain : UserControl
  {
    /// <summary>
    /// These fields are static, so each value is shared by every DlgMain instance in the process
    /// rather than held per control.
    /// </summary>
    private static bool bIssuesLoading = false;
    private static uint _issueDataIssueIndex = uint.MaxValue;
    private static int iSelectedProjectIndex = -1;
    private static List<string> IFCelemsZoomedTo = new List<string>();
    private static string sMessageBoxCaption = string.Empty;
    private static int iInitialDialogWidth = 0;
    private static int iInitialDialogHeight = 0;
    private static bool bZoomMessageVisible = false;
    private static ListViewItem emptyItem = new ListViewItem();
    private static Color col = Color.White;
    /// <summary>
    /// The brushes and the pen are static GDI objects created once, so they live for the lifetime
    /// of the process instead of per paint.
    /// </summary>
    private static SolidBrush WhiteBrush = new SolidBrush(Color.White);
    private static SolidBrush ColorBrush = new SolidBrush(Color.White);
    private static SolidBrush ColorSelected = new SolidBrush(Color.FromArgb(51, 153, 255));
    private static Color ColorSelectedText = Color.White;
    private static SolidBrush ColorSelectedNonActive = new SolidBrush(Color.FromArgb(168, 168, 168));
    private static Color ColorSelectedTextNonActive = Color.Black;
    private static Pen BlackPen = new Pen(Color.Black);
    /// <summary>
    /// Width in pixels, kept as an unsigned constant-like value shared by every instance.
    /// </summary>
    private static uint MIN_ISSUE_COLUMN_WIDTH_PX = 54u;

    /// <summary>
    /// Each method builds a new command bound to the given DlgMain and arguments, with no caching,
    /// so a command acts only on what it received at creation.
    /// </summary>
    internal class CommandFactory
    {
      internal ICommand GetCreateOfflineProjectCommand(DlgMain dlgMain)
      {
        return new CmdCreateOfflineProject(dlgMain);
      }
      internal ICommand GetConnectToProjectCommand(DlgMain dlgMain)
      {
        return new CmdConnectToProject(dlgMain);
      }
      internal ICommand GetCmdSwitchAutoSyncOnOff(DlgMain dlgMain)
      {
          return new CmdSwitchAutoSyncOnOff(dlgMain);
      }
      internal ICommand GetCmdAutoSyncPush(DlgMain dlgMain, AutoSyncState state,
          IList<BC_Issue> issues, IList<uint> issueIndices, bool isIssueAdd)
      {
          return new CmdAutoSyncPush(dlgMain, state, issues, issueIndices, isIssueAdd);
      }
      internal ICommand GetCmdAutoSyncPull(DlgMain dlgMain, AutoSyncState state,
          IList<BC_Issue> issues, IList<uint> issueIndices)
      {
          return new CmdAutoSyncPull(dlgMain, state, issues, issueIndices);
      }
      /// <summary>
      /// This overload feeds the quick-edit path with an explicit target status; the next overload
      /// feeds the context-menu path, which takes its issues from the right-click data.
      /// </summary>
      internal ICommand GetCmdChangeIssueStatus(DlgMain dlgMain, List<BC_Issue> issues,
          List<uint> issueIndices, uint status, string analyticsEvent)
      {
        return new CmdChangeIssueStatus(dlgMain, issues, issueIndices, status, analyticsEvent);
      }
      internal ICommand GetCmdChangeIssueStatus(DlgMain dlgMain, ContextMenuStatusCommand menuStatusCommand,
        RightClickEventData eventData)
      {
        return new CmdChangeIssueStatus(dlgMain, menuStatusCommand, eventData);
      }
      internal ICommand GetCmdChangeIssueFavorite(DlgMain dlgMain, ContextMenuFavoritesCommand menuFavoritesCommand,
        RightClickEventData eventData)
      {
        return new CmdChangeIssueFavorites(dlgMain, menuFavoritesCommand, eventData);
      }
      internal ICommand GetCmdChangeIssueOwner(DlgMain dlgMain, IList<BC_Issue> issues,
        IList<uint> issueIndices, uint newOwner, bool unassigned)
      {
        return new CmdChangeIssueOwner(dlgMain, issues, issueIndices, newOwner, unassigned);
      }
      internal ICommand GetCmdMakeIssueCommentVPDefault(DlgMain dlgMain, BC_Issue issue, uint issueIndex, uint commentIndex)
      {
        return new CmdMakeIssueCommentVPDefault(dlgMain, issue, issueIndex, commentIndex);
      }
      internal ICommand GetCmdChangeIssueApproveStatus(DlgMain dlgMain, ApprovalCommand approvalCommand,
          RightClickEventData eventData)
      {
          return new CmdChangeIssueApproveStatus(dlgMain, approvalCommand, eventData);
      }
      internal ICommand GetCmdExportBCFFile(DlgMain dlgMain)
      {
          return new CmdExportBCFFile(dlgMain);
      }
    }
    internal class CmdCreateOfflineProject : ICommand
    {
      private readonly DlgMain mDlgMain;

      public CmdCreateOfflineProject(DlgMain dlgMain)
      {
        mDlgMain = dlgMain;
      }

      public void Execute()
      {
        // Only enables the auto-sync menu item when the panel is online; CmdConnectToProject below
        // does exactly the same.
        mDlgMain.tsMenuItem_AutoSync.Enabled = mDlgMain.IsOnline();
      }
    }
    internal class CmdConnectToProject : ICommand
    {
      private readonly DlgMain mDlgMain;

      public CmdConnectToProject(DlgMain dlgMain)
      {
        mDlgMain = dlgMain;
      }

      public void Execute()
      {
        mDlgMain.tsMenuItem_AutoSync.Enabled = mDlgMain.IsOnline();
      }
    }

    internal class CmdSwitchAutoSyncOnOff : ICommand
    {
      private readonly DlgMain mDlgMain;

        public CmdSwitchAutoSyncOnOff(DlgMain dlgMain)
      {
        mDlgMain = dlgMain;
      }

      public void Execute()
      {
        // The flag is flipped first, so the analytics event, the saved settings and the menu
        // update all see the new value.
        Globals.isAutoSyncEnabled = !Globals.isAutoSyncEnabled;

            string analyticsEvent = Globals.isAutoSyncEnabled ? "Auto-Sync On" : "Auto-Sync Off";
            SharedAnalytics.TrackEvent("JaltaTra", analyticsEvent);

        // The setting is persisted before the UI updates, so a restart keeps the state the user
        // just chose.
        Globals.SaveSettings();

        mDlgMain.UpdateAutoSyncMenuItem();
            // If Issues is null, the lifted comparison null > 0 yields false, so the
            // notified-users control is treated as having no issues.
            mDlgMain.UpdateSelectNotifiedUserState(mDlgMain.ucSelectNotifiedUsers.Issues?.Count > 0);
      }
    }

        /// <summary>
        /// Shared state for push and pull: the panel, the shared AutoSyncState and the parallel
        /// issue and index lists, where mIssueIndices[i] is the panel index of mIssues[i].
        /// </summary>
        internal abstract class CmdAutoSyncBase : ICommand
        {
            protected readonly DlgMain mDlgMain;
            protected readonly AutoSyncState mAutoSyncState;
            protected IList<BC_Issue> mIssues;
            protected IList<uint> mIssueIndices;

            public abstract void Execute();

            protected CmdAutoSyncBase(DlgMain dlgMain, AutoSyncState state,
            IList<BC_Issue> issues, IList<uint> issueIndices)
            {
                mDlgMain = dlgMain;
                mAutoSyncState = state; 
                // Null lists become empty lists, so Execute loops run zero times instead of
                // throwing.
                mIssues = issues ?? new List<BC_Issue>();
                mIssueIndices = issueIndices ?? new List<uint>();
            }
        }

    internal class CmdAutoSyncPush : CmdAutoSyncBase
    {
        private readonly bool mIsIssueAdd;
            
        public CmdAutoSyncPush(DlgMain dlgMain, AutoSyncState state,
            IList<BC_Issue> issues, IList<uint> issueIndices, bool isIssueAdd)
          : base(dlgMain, state, issues, issueIndices)
        {
          mIsIssueAdd = isIssueAdd;
        }

        public override void Execute()
        {
            // Nothing is published unless auto-sync is currently active.
            if (!mDlgMain.IsAutoSyncActive())
            {
                return;
            }

            IterateIssuesAndPush();         
        }

        private void IterateIssuesAndPush()
        {
            bool resultgridUpdateRequired = false;

            // The position i indexes both lists, so mIssueIndices must hold at least as many
            // entries as mIssues, or the indexer throws.
            foreach(int i in Enumerable.Range(0, mIssues.Count))
            {
                BC_Issue issue = mIssues[i];
                // Issues without pending changes are skipped and never published.
                if (issue.HasChanges())
                {
                    bool publishSucceeded = false;

                    try
                    {
                        // When publishing un-authenticated, allow pop-ups to allow users to authenticate
                        publishSucceeded = Globals.IssuePublishNow(issue, mDlgMain.publishIssueProblems,
                            Globals.robotModeActive == false);
                    }
                    catch (Exception e)
                    {
                        // The exception is handled here and publishSucceeded stays false, so this
                        // issue gets no UI update and the loop moves on to the next one.
                        Globals.HandleException(e);
                    }
                 
                    if (publishSucceeded)
                    {
                        //We need to update the datatable and refresh the grid so it shows the correct data (user authentication check box, n comments, n modifications).
                        mDlgMain.UpdateIssueInDataTable(issue, mIssueIndices[i]);

                        if (Globals._isTileView)
                        {
                            // In tile view the dictionary maps a panel issue index to a virtual
                            // list item index; only issues currently mapped get their tile text
                            // rebuilt.
                            if (mDlgMain._dictIssueIndexToItemIndex.ContainsKey(mIssueIndices[i]))
                            {
                                DataRow updatedRow = mDlgMain.dataTable.Rows[mDlgMain._dictIssueIndexToItemIndex[mIssueIndices[i]]];

                                // The virtual-item handler is called directly to obtain the
                                // ListViewItem, and its text is then overwritten from the updated
                                // row. For example, issue index 7 mapped to item 3 reads row 3 and
                                // refreshes virtual item 3.
                                var retrieveItemArgs = new RetrieveVirtualItemEventArgs((int)mDlgMain._dictIssueIndexToItemIndex[mIssueIndices[i]]);
                                mDlgMain.lvTiles_RetrieveVirtualItem(mDlgMain.lvIssueTiles, retrieveItemArgs);
                                retrieveItemArgs.Item.Text = mDlgMain.GetListViewItemText(updatedRow);
                            }
                        }

                        resultgridUpdateRequired = true;
                    }
                }
            }
            // UI refresh is batched once after the loop, and it is skipped entirely when no
            // publish succeeded.
            if (resultgridUpdateRequired)
            {
                if (Globals._isTileView)
                {
                    mDlgMain.lvIssueTiles.Refresh();
                }
                else
                {
                    mDlgMain.dgvIssues.Refresh();
                }

                mDlgMain.ucQuickEditIssues.UpdateIssueUI(mIssues);
                mDlgMain.ucIssueDetails.RefreshDetails();
                mDlgMain.SetButtonsForProject();
                App_Interface.RefreshSynchronizationButtonStatus();
            }
        }
    }
    internal class CmdAutoSyncPull : CmdAutoSyncBase
    {
            public CmdAutoSyncPull(DlgMain dlgMain, AutoSyncState state,
                IList<BC_Issue> issues, IList<uint> issueIndices)
          : base(dlgMain, state, issues, issueIndices)
        {
        }

        public override void Execute()
        {
            if (!mDlgMain.IsAutoSyncActive())
            {
                return;
            }

            // A suspended pull is a no-op even while auto-sync is active.
            if (mAutoSyncState.AutoSyncPullSuspended)
            {
                return;
            }

            List<BC_Issue> newlySelectedIssues = new List<BC_Issue>();
            List<uint> newlySelectedIssueIndices = new List<uint>();
            bool pulledItemsUpdateRequired = PullUpdatedIssues(newlySelectedIssues,
                newlySelectedIssueIndices);
            if (pulledItemsUpdateRequired)
            {
                // The tile image cache is reloaded only for the newly selected indices, and only
                // when at least one of them was reloaded.
                mDlgMain.ReloadTileImageCacheEntries(newlySelectedIssueIndices);

                if (Globals._isTileView)
                {
                    mDlgMain.lvIssueTiles.Refresh();
                }
                else
                {
                    mDlgMain.dgvIssues.Refresh();
                }
                mDlgMain.SetButtonsForProject();
                App_Interface.RefreshSynchronizationButtonStatus();
            }
        }

        /// <summary>
        /// Compares the current selection with the GUID snapshot from the previous call, replaces
        /// the snapshot, then reloads the newly selected issues that have no local changes. For
        /// example, snapshot {A,B} and selection [B,C] give new list [C], and the snapshot becomes
        /// {B,C}. A repeat call with the same selection finds nothing new and returns false.
        /// </summary>
        private bool PullUpdatedIssues(List<BC_Issue> newlySelectedIssues, List<uint> newlySelectedIssueIndices)
        {
                bool gridUpdateRequired = false;
            foreach (int i in Enumerable.Range(0, mIssues.Count))
            {
                BC_Issue issue = mIssues[i];
                // The caller's two lists are filled in parallel, so each new issue keeps its
                // matching panel index.
                if (!mAutoSyncState.IssueGuidsLastSelection.Contains(issue.GetGuid()))
                {
                    newlySelectedIssues.Add(issue);
                    newlySelectedIssueIndices.Add(mIssueIndices[i]);
                }
            }
                // The snapshot is replaced before any early return, so the next call always
                // compares against this selection, even when nothing was reloaded.
                mAutoSyncState.IssueGuidsLastSelection.Clear();

                foreach (string issueguid in
                from i in mIssues
                select i.GetGuid())
                {
                    mAutoSyncState.IssueGuidsLastSelection.Add(issueguid);
                }

                // An empty new list means no reload and no grid refresh.
                if (newlySelectedIssues.Count==0)
            {
                    return gridUpdateRequired;
                }
                if (newlySelectedIssueIndices.Count != newlySelectedIssues.Count)
            {
                    return gridUpdateRequired;
                }

                gridUpdateRequired = false;
            foreach (var d in
                from i in Enumerable.Range(0, newlySelectedIssues.Count)
                    select new { issue = newlySelectedIssues[i], issueIndex = newlySelectedIssueIndices[i] })
                {
                    if (!d.issue.HasChanges())
                    {   // Don't override changes made by the user
                        d.issue.Reload();
                        
                        // Update issue in data table, but no need to sort for each selected issue
                        mDlgMain.UpdateIssueInDataTable(d.issue, d.issueIndex);

                        // The result is true if at least one new issue was reloaded; new issues
                        // with user changes leave it unchanged.
                        gridUpdateRequired = true;
                    }
                }
                return gridUpdateRequired;
            }
    }
    /// <summary>
    /// Holds the auto-sync state that outlives single commands: the GUIDs of the last pulled
    /// selection and the pull-suspended flag.
    /// </summary>
    internal class AutoSyncState
    {
        private ISet<string> mIssueGuidsLastSelection;
        private bool mAutoSyncPullSuspended;

        public bool AutoSyncPullSuspended
        {
            get => mAutoSyncPullSuspended;
            set => mAutoSyncPullSuspended = value;
        }

        public ISet<string> IssueGuidsLastSelection => mIssueGuidsLastSelection;

        public AutoSyncState()
        {
                // GUIDs compare case-insensitively under the invariant culture, so "abc" and "ABC"
                // count as one entry.
                mIssueGuidsLastSelection = new HashSet<string>(StringComparer.InvariantCultureIgnoreCase);
                mAutoSyncPullSuspended = false;
        }

        /// <summary>
        /// After a reset, the next pull treats every selected issue as newly selected and reloads
        /// each one without changes.
        /// </summary>
        public void ResetLastSelection()
        {
            mIssueGuidsLastSelection.Clear();
        }
    }
    /// <summary>
    /// Status codes passed to SetStatus and IsOperationAllowed. The menu paths allow Open→Resolve,
    /// Open→ResolveClosed, Resolve→ResolveClosed, ResolveClosed→Open and Resolve→Open.
    /// </summary>
    internal class CmdChangeIssueStatus : ICommand
    {
      private const uint STATUS_OPEN = 0u;
      private const uint STATUS_RESOLVE = 1u;
      private const uint STATUS_RESOLVE_CLOSED = 2u;

      private readonly DlgMain mDlgMain;
      private readonly List<uint> mIssueIndices;
      private readonly List<BC_Issue> mIssues;
      private readonly string mAnalyticsEvent;
      private readonly ContextMenuStatusCommand mContextMenuStatusCommand;
      private readonly RightClickEventData mRightClickEventData;
      private readonly uint mStatus;

      public CmdChangeIssueStatus(DlgMain dlgMain, List<BC_Issue> issues, List<uint> issueIndices,
        uint status, string analyticsEvent)
      {
        mDlgMain = dlgMain;
        mIssues = issues;
        mIssueIndices = issueIndices;
        mStatus = status;
        mAnalyticsEvent = analyticsEvent;
        // NoCommand marks this instance as a quick-edit action, which Execute uses to choose its
        // path.
        mContextMenuStatusCommand = ContextMenuStatusCommand.NoCommand;
      }

      /// <summary>
      /// The context-menu path takes its issues and indices from eventData rather than from lists
      /// passed in.
      /// </summary>
      public CmdChangeIssueStatus(DlgMain dlgMain, ContextMenuStatusCommand menuStatusCommand,
        RightClickEventData eventData)
      {
        mDlgMain = dlgMain;
        mContextMenuStatusCommand = menuStatusCommand;
        mRightClickEventData = eventData;
      }

      public void Execute()
      {
        if (mContextMenuStatusCommand == ContextMenuStatusCommand.NoCommand)
        {
          ExecuteQuickEditAction();
        }
        else
        {
          ExecuteMenuCommand();
        }
      }

      /// <summary>
      /// Applies mStatus to every issue that permits that target status and flags each one for
      /// publishing; issues that throw are handled and skipped.
      /// </summary>
      public void ExecuteQuickEditAction()
      {
        bool bUpdatesRequired = false;
        foreach (BC_Issue issue in mIssues)
        {
          // Do not manually switch state between Resolve and Resolved and back
          if ((issue.GetStatus() == STATUS_RESOLVE)
            && (issue.IsOperationAllowed(BC_Operation.operationIssueActionApprove)
            || issue.IsOperationAllowed(BC_Operation.operationIssueActionDisapprove)))
          {
            continue;
          }

          // Permission is checked for the specific target status, so one selection can be partly
          // changed.
          if (issue.IsOperationAllowed(BC_Operation.operationIssueChangeStatus, mStatus))
          {
            try
            {
              issue.SetStatus(mStatus);
              issue.IncludeInPublish(true);
              bUpdatesRequired = true;
            }
            catch (Exception e)
            {
              // A failure on one issue does not stop the loop, and bUpdatesRequired reflects only
              // the successful changes.
              Globals.HandleException(e);
            }
          }
        }

        // With no successful change there is no analytics event, push or refresh.
        if (!bUpdatesRequired)
        {
          return;
        }

        SharedAnalytics.TrackEvent("Issue management", mAnalyticsEvent);

        // The auto-push path publishes only issues that report changes; otherwise the panel rows
        // are refreshed locally.
        if (mDlgMain.IsAutoSyncActive())
        {
              mDlgMain.ExecuteAutoPush(mIssues, mIssueIndices, false);
        }
        else
        {
          mDlgMain.UpdateIssueUIAfterChanges(mIssues, mIssueIndices, true, false, false, true);
        }

            // If no column is selected, the null-conditional gives null and no re-sort happens. A
            // status change can move rows under a status sort, so the view re-sorts, focuses the
            // first changed index and restores the selection.
            if (Globals.ISSUE_COLUMNNAME_STATUS == mDlgMain.newColumn?.Name)
          {
                mDlgMain.SortIssues();
                mDlgMain.FocusOnItemByIssueIndex(mIssueIndices[0], false);
                mDlgMain.SelectItemsByIssueIndices(mIssueIndices);
                mDlgMain.RefreshIssueView(true);
                mDlgMain.ShowIssueData(true);
            }
      }

      private void ExecuteMenuCommand()
      {
        // Both lists are projected from the same right-click items, so they stay aligned by
        // position.
        List<BC_Issue> issues = mRightClickEventData.ItemData.Select(id => id.Issue).ToList();
        List<uint> issueIndices = mRightClickEventData.ItemData.Select(id => id.IssueIndex).ToList();

        // An empty right-click selection returns before any status change or analytics event.
        if ((issues.Count == 0) || (issueIndices.Count != issues.Count))
        {
          return;
        }

        bool bChangesExecuted = false;
        string analyticsEvent = string.Empty;
        // Any command value not listed leaves bChangesExecuted false, so the method returns with
        // no effect.
        switch (mContextMenuStatusCommand)
        {
          case ContextMenuStatusCommand.ResolveNow:
            bChangesExecuted = ExecuteResolveNow();
            analyticsEvent = "Resolve issue";
            break;

          case ContextMenuStatusCommand.ResolveAndCloseNow:
            bChangesExecuted = ExecuteResolveAndCloseNow();
            analyticsEvent = "Resolve and close issue";
            break;

          case ContextMenuStatusCommand.CloseNow:
            bChangesExecuted = ExecuteCloseNow();
            analyticsEvent = "Close issue";
            break;

          case ContextMenuStatusCommand.ReopenNow:
            bChangesExecuted = ExecuteReopenNow();
            analyticsEvent = "Reopen issue";
            break;

          case ContextMenuStatusCommand.ReactivateNow:
            bChangesExecuted = ExecuteReactivateNow();
            analyticsEvent = "Reactivate issue";
            break;
        }

        if (!bChangesExecuted)
        {
          return;
        }

        SharedAnalytics.TrackEvent("Issue management", analyticsEvent);

        if (mDlgMain.IsAutoSyncActive())
        {
            mDlgMain.ExecuteAutoPush(issues, issueIndices, false);
        }
        else
        {
          mDlgMain.UpdateIssueUIAfterChanges(issues, issueIndices, true, false, false, true);
        }

            if (Globals.ISSUE_COLUMNNAME_STATUS == mDlgMain.newColumn?.Name)
          {
                mDlgMain.SortIssues();
                mDlgMain.FocusOnItemByIssueIndex(issueIndices[0], false);
                mDlgMain.SelectItemsByIssueIndices(issueIndices);
                mDlgMain.RefreshIssueView(true);
                mDlgMain.ShowIssueData(true);
        }

        // The synchronization buttons are refreshed only when at least one status changed.
        App_Interface.RefreshSynchronizationButtonStatus();
      }

      /// <summary>
      /// Each helper below changes only issues in the required source state whose target status is
      /// allowed. It marks each one changed, updates its data-table row, and returns true if at
      /// least one issue changed. Here Open moves to Resolve.
      /// </summary>
      private bool ExecuteResolveNow()
      {
        bool bStatusChanged = false;
        foreach (ItemData data in mRightClickEventData.ItemData)
        {
          if ((data.Issue.GetStatus() == STATUS_OPEN)
            && data.Issue.IsOperationAllowed(BC_Operation.operationIssueChangeStatus, STATUS_RESOLVE))
          {
            bStatusChanged = true;
            data.Issue.SetStatus(STATUS_RESOLVE);
            mDlgMain.MarkIssueChanged(data.Issue);
            mDlgMain.UpdateIssueInDataTable(data.Issue, data.IssueIndex);
          }
        }

        return bStatusChanged;
      }

      /// <summary>
      /// Open moves straight to ResolveClosed, skipping Resolve.
      /// </summary>
      private bool ExecuteResolveAndCloseNow()
      {
        bool bStatusChanged = false;
        foreach (ItemData data in mRightClickEventData.ItemData)
        {
          if ((data.Issue.GetStatus() == STATUS_OPEN)
            && data.Issue.IsOperationAllowed(BC_Operation.operationIssueChangeStatus, STATUS_RESOLVE_CLOSED))
          {
            bStatusChanged = true;
            data.Issue.SetStatus(STATUS_RESOLVE_CLOSED);
            mDlgMain.MarkIssueChanged(data.Issue);
            mDlgMain.UpdateIssueInDataTable(data.Issue, data.IssueIndex);
          }
        }

        return bStatusChanged;
      }

      /// <summary>
      /// Only Resolve moves to ResolveClosed; Open issues are left as they are.
      /// </summary>
      private bool ExecuteCloseNow()
      {
        bool bStatusChanged = false;
        foreach (ItemData data in mRightClickEventData.ItemData)
        {
          if ((data.Issue.GetStatus() == STATUS_RESOLVE)
            && data.Issue.IsOperationAllowed(BC_Operation.operationIssueChangeStatus, STATUS_RESOLVE_CLOSED))
          {
            bStatusChanged = true;
            data.Issue.SetStatus(STATUS_RESOLVE_CLOSED);
            mDlgMain.MarkIssueChanged(data.Issue);
            mDlgMain.UpdateIssueInDataTable(data.Issue, data.IssueIndex);
          }
        }

        return bStatusChanged;
      }

      /// <summary>
      /// Only ResolveClosed moves back to Open.
      /// </summary>
      private bool ExecuteReopenNow()
      {
        bool bStatusChanged = false;
        foreach (ItemData data in mRightClickEventData.ItemData)
        {
          if ((data.Issue.GetStatus() == STATUS_RESOLVE_CLOSED)
            && data.Issue.IsOperationAllowed(BC_Operation.operationIssueChangeStatus, STATUS_OPEN))
          {
            bStatusChanged = true;
            data.Issue.SetStatus(STATUS_OPEN);
            mDlgMain.MarkIssueChanged(data.Issue);
            mDlgMain.UpdateIssueInDataTable(data.Issue, data.IssueIndex);
          }
        }

        return bStatusChanged;
      }

      /// <summary>
      /// Resolve moves back to Open only when Globals.mWS_Params.IsEnabled is true and the user has
      /// neither approve nor disapprove permission on that issue.
      /// </summary>
      private bool ExecuteReactivateNow()
      {
        bool bStatusChanged = false;
        foreach (ItemData data in mRightClickEventData.ItemData)
        {
          bool isUserResolverOrVerifier = data.Issue.IsOperationAllowed(BC_Operation.operationIssueActionApprove)
                                          || data.Issue.IsOperationAllowed(BC_Operation.operationIssueActionDisapprove);
          if (Globals.mWS_Params.IsEnabled && !isUserResolverOrVerifier)
          {
            if ((data.Issue.GetStatus() == STATUS_RESOLVE)
                && data.Issue.IsOperationAllowed(BC_Operation.operationIssueChangeStatus, STATUS_OPEN))
            {
              bStatusChanged = true;
              data.Issue.SetStatus(STATUS_OPEN);
              mDlgMain.MarkIssueChanged(data.Issue);
              mDlgMain.UpdateIssueInDataTable(data.Issue, data.IssueIndex);
            }
          }
        }

        return bStatusChanged;
      }
    }

    /// <summary>
    /// Assigns mNewOwner to, or removes the owner from, every issue that allows an owner change,
    /// then pushes or refreshes like the status commands.
    /// </summary>
    internal class CmdChangeIssueOwner : ICommand
    {
      private readonly DlgMain mDlgMain;
      private readonly IList<uint> mIssueIndices;
      private readonly IList<BC_Issue> mIssues;
      private readonly uint mNewOwner;
      private readonly bool mUnassigned;

      public CmdChangeIssueOwner(DlgMain dlgMain, IList<BC_Issue> issues, IList<uint> issueIndices,
        uint newOwner, bool unassigned)
      {
        mDlgMain = dlgMain;
        mIssues = issues;
        mIssueIndices = issueIndices;
        mNewOwner = newOwner;
        mUnassigned = unassigned;
      }

      public void Execute()
      {
        bool bUpdatesRequired = false;
        foreach (BC_Issue issue in mIssues)
        {
          try
          {
            if (!issue.IsOperationAllowed(BC_Operation.operationIssueChangeOwner))
            {
              continue;
            }

            // Online, an owner index is set only when the issue has no owner or a different one,
            // so reassigning index 3 to an issue owned by 3 changes nothing. Offline, it is always
            // set and flagged.
            if (mDlgMain.IsOnline())
            {
              try
              {
                if (mUnassigned)
                {
                  issue.RemoveOwner();
                  issue.IncludeInPublish(true);
                  bUpdatesRequired = true;
                }
                else if (!issue.HasOwner()
                  || (issue.GetOwnerIndex() != mNewOwner))
                {
                  issue.SetOwnerByIndex(mNewOwner);
                  issue.IncludeInPublish(true);
                  bUpdatesRequired = true;
                }
              }
              catch (Exception e)
              {
                Globals.HandleException(e);
                // Each failing issue shows its own internal-error message box, and the loop
                // continues with the next issue.
                MessageBox.Show(PRIVIVEX.Localization.GetText(Globals.TEXT_ERROR_INTERNAL, "(CNSOBI)"),
                    Globals.GUI_JALTATRA_BCF_MANAGER, MessageBoxButtons.OK, MessageBoxIcon.Information);
              }
            }
            else
            {
              try
              {
                if (mUnassigned)
                {
                  issue.RemoveOwner();
                  issue.IncludeInPublish(true);
                  bUpdatesRequired = true;
                }
                else
                {
                  issue.SetOwnerByIndex(mNewOwner);
                  issue.IncludeInPublish(true);
                  bUpdatesRequired = true;
                }
              }
              catch (Exception e)
              {
                Globals.HandleException(e);
                MessageBox.Show(PRIVIVEX.Localization.GetText(Globals.TEXT_ERROR_INTERNAL, "(CNSOBI)"),
                    Globals.GUI_JALTATRA_BCF_MANAGER, MessageBoxButtons.OK, MessageBoxIcon.Information);
              }
            }
          }
          catch (Exception e)
          {
            // The outer handler covers exceptions from the permission and online checks, which the
            // inner handlers do not reach.
            Globals.HandleException(e);
          }
        }

        // When no issue changed, nothing is pushed or refreshed.
        if (!bUpdatesRequired)
        {
          return;
        }

        if (mDlgMain.IsAutoSyncActive())
        {
            mDlgMain.ExecuteAutoPush(mIssues, mIssueIndices, false);
        }
        else
        {
          mDlgMain.UpdateIssueUIAfterChanges(mIssues, mIssueIndices, false, false, false, true);
        }
      }
    }

    /// <summary>
    /// Toggles one favorites color on the right-clicked issues while keeping each issue's other
    /// colors, then pushes or repaints and re-sorts under a status sort.
    /// </summary>
    internal class CmdChangeIssueFavorites : ICommand
    {
      /// <summary>
      /// Set identifiers passed to AddFavoritesSet.
      /// </summary>
      private const uint FAVORITES_SET_RED = 0u;
      private const uint FAVORITES_SET_YELLOW = 1u;
      private const uint FAVORITES_SET_GREEN = 2u;

      private readonly DlgMain mDlgMain;
      private readonly ContextMenuFavoritesCommand mContextMenuFavoritesCommand;
      private readonly RightClickEventData mRightClickEventData;

      public CmdChangeIssueFavorites(DlgMain dlgMain, ContextMenuFavoritesCommand menuFavoritesCommand,
        RightClickEventData eventData)
      {
        mDlgMain = dlgMain;
        mContextMenuFavoritesCommand = menuFavoritesCommand;
        mRightClickEventData = eventData;
      }

      public void Execute()
      {
        List<BC_Issue> issues = mRightClickEventData.ItemData.Select(id => id.Issue).ToList();
        List<uint> issueIndices = mRightClickEventData.ItemData.Select(id => id.IssueIndex).ToList();

        // An empty selection returns before any change or analytics event.
        if ((issues.Count == 0) || (issueIndices.Count != issues.Count))
        {
          return;
        }

        switch (mContextMenuFavoritesCommand)
        {
          case ContextMenuFavoritesCommand.SetRedFavorites:
            ExecuteSetRedFavoriteNow();
            break;

          case ContextMenuFavoritesCommand.SetYellowFavorites:
            ExecuteSetYellowFavoriteNow();
            break;

          case ContextMenuFavoritesCommand.SetGreenFavorites:
            ExecuteSetGreenFavoriteNow();
            break;
        }

        SharedAnalytics.TrackEvent("Issue management", "Set favorite");

        if (mDlgMain.IsAutoSyncActive())
        {
          mDlgMain.ExecuteAutoPush(issues, issueIndices, false);
        }
        else
        {
          // Without auto-sync the view is only invalidated, which schedules a repaint rather than
          // a forced redraw.
          if (Globals._isTileView)
          {
            mDlgMain.lvIssueTiles.Invalidate();
          }
          else
          {
            mDlgMain.dgvIssues.Invalidate();
          }
        }

        if (Globals.ISSUE_COLUMNNAME_STATUS == mDlgMain.newColumn?.Name)
        {
          mDlgMain.SortIssues();
          mDlgMain.FocusOnItemByIssueIndex(issueIndices[0], false);
          mDlgMain.SelectItemsByIssueIndices(issueIndices);
          mDlgMain.RefreshIssueView(true);
          mDlgMain.ShowIssueData(true);
        }
        mDlgMain.SetButtonsForProject();
        App_Interface.RefreshSynchronizationButtonStatus();
      }

      private bool ExecuteSetRedFavoriteNow()
      {
        bool mFavoriteStatusChanged = false;
        // A mixed selection, some red but not all, makes every item red. A uniform selection flips
        // each item instead. For example, all three red gives false for each, so red is removed;
        // none red gives true for each, so red is added.
        bool setRedRequired = !mRightClickEventData.AllInFavoritesSetRed && !mRightClickEventData.NoneInFavoritesSetRed;

        foreach (ItemData data in mRightClickEventData.ItemData)
        {
          // Yellow and green are passed as recorded in the item data, so toggling red leaves the
          // other colors as they were.
          SetFavoritesSet(data.Issue, data.ItemIndex, setRedRequired || !data.IsInFavoritesSetRed,
            data.IsInFavoritesSetYellow, data.IsInFavoritesSetGreen);
          mDlgMain.UpdateIssueInDataTable(data.Issue, data.IssueIndex);

          if (setRedRequired || !data.IsInFavoritesSetRed)
          {
            mFavoriteStatusChanged = true;
          }
        }

        return mFavoriteStatusChanged;
      }

      private bool ExecuteSetYellowFavoriteNow()
      {
        bool mFavoriteStatusChanged = false;
        // Same toggle rule as red, applied to the yellow set: a mixed selection makes every item
        // yellow, a uniform one flips each item.
        bool setYellowRequired = !mRightClickEventData.AllInFavoritesSetYellow && !mRightClickEventData.NoneInFavoritesSetYellow;

        foreach (ItemData data in mRightClickEventData.ItemData)
        {
          SetFavoritesSet(data.Issue, data.ItemIndex, data.IsInFavoritesSetRed,
            setYellowRequired || !data.IsInFavoritesSetYellow, data.IsInFavoritesSetGreen);
          mDlgMain.UpdateIssueInDataTable(data.Issue, data.IssueIndex);

          if (setYellowRequired || !data.IsInFavoritesSetRed)
          {
            mFavoriteStatusChanged = true;
          }
        }

        return mFavoriteStatusChanged;
      }

      private bool ExecuteSetGreenFavoriteNow()
      {
        bool mFavoriteStatusChanged = false;
        // Same toggle rule applied to the green set, with red and yellow passed through unchanged.
        bool setGreenRequired = !mRightClickEventData.AllInFavoritesSetGreen &&
          !mRightClickEventData.NoneInFavoritesSetGreen;

        foreach (ItemData data in mRightClickEventData.ItemData)
        {
          SetFavoritesSet(data.Issue, data.ItemIndex, data.IsInFavoritesSetRed, data.IsInFavoritesSetYellow,
            setGreenRequired || !data.IsInFavoritesSetGreen);
          mDlgMain.UpdateIssueInDataTable(data.Issue, data.IssueIndex);

          if (setGreenRequired || !data.IsInFavoritesSetRed)
          {
            mFavoriteStatusChanged = true;
          }
        }

        return mFavoriteStatusChanged;
      }

      /// <summary>
      /// Rebuilds the issue's favorites from scratch: all sets are removed, then each requested
      /// color is added and the issue is flagged for publishing. For example, red and green true
      /// give sets 0 and 2.
      /// </summary>
      private void SetFavoritesSet(BC_Issue issue, int rowIndex, bool red, bool yellow, bool green)
      {
        try
        {
          issue.RemoveAllFavoritesSets();

          if (red)
          {
            issue.AddFavoritesSet(FAVORITES_SET_RED);
          }
          if (yellow)
          {
            issue.AddFavoritesSet(FAVORITES_SET_YELLOW);
          }
          if (green)
          {
            issue.AddFavoritesSet(FAVORITES_SET_GREEN);
          }

          issue.IncludeInPublish(true);
        }
        catch (Exception e)
        {
          // The exception is handled and swallowed; sets removed before the failure are not
          // restored here.
          Globals.HandleException(e);
        }
      }
    }

    internal partial class CmdMakeIssueCommentVPDefault : ICommand
    {
      private readonly DlgMain mDlgMain;
      private readonly uint mCommentIndex;
      private readonly BC_Issue mIssue;
      private readonly uint mIssueIndex;

      /// <summary>
      /// Stores the target issue, its panel index and the comment index for use when the command
      /// runs.
      /// </summary>
      public CmdMakeIssueCommentVPDefault(DlgMain dlgMain, BC_Issue issue, uint issueIndex, uint commentIndex)
      {
        mDlgMain = dlgMain;
        mIssue = issue;
        mIssueIndex = issueIndex;
        mCommentIndex = commentIndex;
      }

    }
  }
}
