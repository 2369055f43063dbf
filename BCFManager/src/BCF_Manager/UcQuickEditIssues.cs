/*
 * Shows a strip that lets the user change the status and owner of the currently selected issues.
 * Callers pass the selection to UpdateIssueUI, directly or through the Issues setter.
 * UpdateStatusButtons then picks which state buttons are shown, where they sit and whether they
 * are enabled, from the issues' statuses and permission checks. UpdateAssignableUserSelect fills
 * the owner combo box with the project's users. Button clicks and combo choices don't change
 * issues themselves: they raise ChangeIssueStatus or ChangeIssueOwner through the inherited Events
 * list. Each button's Tag records whether the status logic wanted it shown, so
 * HideOverlappingStatusButtons, also run on resize, can hide buttons that would reach the combo
 * box and bring them back when there is room.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace BCF_Manager
{
    /// <summary>
    /// Provides a user interface for quick editing issues.
    /// </summary>
    public sealed class UcQuickEditIssues : UserControl
    {
        /// <summary>
        /// Keys into the inherited Events list. Only their identity matters, so each event gets its
        /// own object.
        /// </summary>
        private static readonly object EVENT_CHANGE_ISSUE_STATUS = new object();
        private static readonly object EVENT_CHANGE_ISSUE_OWNER = new object();

        /// <summary>
        /// Draws user names on one line, left-aligned and bottom-aligned within the item bounds,
        /// ending in an ellipsis when the name is too long.
        /// </summary>
        private static readonly StringFormat UserSelectStringFormat = new StringFormat(StringFormatFlags.NoWrap)
        {
            Alignment = StringAlignment.Near,
            LineAlignment = StringAlignment.Far,
            Trimming = StringTrimming.EllipsisCharacter
        };

        /// <summary>
        /// Gap in pixels between status buttons at 96 DPI. It is also the padding on each side of a
        /// button's text.
        /// </summary>
        private const int BUTTON_DIST_DEFAULT_PX = 6;
        /// <summary>
        /// Static, so it is shared by every instance and Initialize overwrites it on each
        /// construction. For example, at 144 DPI the factor is 1.5 and the gap becomes Ceiling(1.5
        /// * 6) = 9.
        /// </summary>
        private static int iButtonDist = BUTTON_DIST_DEFAULT_PX;
        private const int iButtonAlignment = 1;

        /// <summary>
        /// Set only while the constructor runs, so OnResize doesn't lay out before the buttons are
        /// registered and the combo geometry is captured.
        /// </summary>
        private bool mIsInitializing;
        /// <summary>
        /// Starts true and is set again whenever the combo box is refilled. This keeps selection
        /// changes made by code from raising ChangeIssueOwner.
        /// </summary>
        private bool mIsAssignableUserSelectInitializing = true;
        /// <summary>
        /// Holds the five state buttons in a fixed order that is filled in Initialize. Localize,
        /// the Tag snapshots and the overlap check all walk this list.
        /// </summary>
        private readonly ICollection<Button> mStateButtons = new List<Button>();
        /// <summary>
        /// Desired combo width and the distance from the control's right edge to the combo's right
        /// edge. UpdateAssignableUserGeometry uses both to keep the combo pinned to the right.
        /// </summary>
        private int mAssignableUserWidth;
        private int mAssignableUserRight;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel pnlRoot;
        private System.Windows.Forms.Button btnActionClose;
        private System.Windows.Forms.Button btnActionReopen;
        private System.Windows.Forms.Button btnActionReactivate;
        private System.Windows.Forms.Button btnActionResolveAndClose;
        private System.Windows.Forms.Button btnActionResolve;
        private System.Windows.Forms.ComboBox cbbAssignableUsers;
        private System.Windows.Forms.Label lblAssignTo;
        private System.Windows.Forms.ToolTip toolTipController;
        private System.Windows.Forms.Panel pnlIssueStatusActions;
        private System.Windows.Forms.Panel pnlBottomLine;
        private System.Windows.Forms.Label lblIssueStatus;

        #region Nested Classes

        /// <summary>
        /// One entry of the owner combo box. Two entries count as equal when their UserIndex
        /// matches, and ToString returns DisplayName. When IsAssignable is false the entry is the
        /// current owner, who is listed but can't become owner again, so choosing it raises
        /// nothing.
        /// </summary>
        private class AssignableUser : IEqualityComparer<AssignableUser>
        {
            public uint UserIndex { get; protected set; }
            public string DisplayName { get; protected set; }
            public string Guid { get; protected set; }
            public bool IsAssignable { get; protected set; }

            public AssignableUser(uint userIndex, string displayName, string guid, bool isAssignable)
            {
                UserIndex = userIndex;
                DisplayName = displayName;
                Guid = guid;
                IsAssignable = isAssignable;
            }

            public bool Equals(AssignableUser x, AssignableUser y)
            {
                // Two nulls are treated as unequal here.
                return x != null && y != null && x.UserIndex == y.UserIndex;
            }

            public int GetHashCode(AssignableUser obj)
            {
                return obj.UserIndex.GetHashCode();
            }

            public override string ToString()
            {
                return DisplayName;
            }
        }

        /// <summary>
        /// The "nobody" entry, always inserted at the top of the list. Its index is uint.MaxValue,
        /// the same value UpdateAssignableUserSelect gives to issues without an owner, so a search
        /// by index finds this entry. Its empty display name draws as a blank item.
        /// </summary>
        private class UnassignedUser : AssignableUser
        {
            public const uint Index = uint.MaxValue;

            public UnassignedUser()
                : base(Index, string.Empty, string.Empty, true)
            {
            }
        }

        #endregion

        /// <summary>
        /// InitializeComponent must run first, because Initialize reads the controls it creates.
        /// </summary>
        public UcQuickEditIssues()
        {
            mIsInitializing = true;
            this.InitializeComponent();
            Initialize();
            mIsInitializing = false;
        }

        private void Initialize()
        {
            // based on https://github.com/dotnet/winforms/blob/master/src/System.Windows.Forms/System/Windows/Forms/DpiHelper.cs#L22
            float dpiScalingFactor = (float)Math.Max(96, WindowsNative.GetDpiForWindow(this.Handle)) / (float)96;

            // The list must be filled before Localize runs, because Localize sizes every button in
            // it.
            mStateButtons.Add(btnActionReactivate);
            mStateButtons.Add(btnActionReopen);
            mStateButtons.Add(btnActionResolve);
            mStateButtons.Add(btnActionResolveAndClose);
            mStateButtons.Add(btnActionClose);

            // Runs before the gap is rescaled below, so the widths set here use whatever
            // iButtonDist held before.
            Localize();

            iButtonDist = (int)Math.Ceiling(dpiScalingFactor * BUTTON_DIST_DEFAULT_PX);
            // Captures the designer's combo layout as the starting values for AssignableUserWidth
            // and AssignableUserRight.
            mAssignableUserWidth = cbbAssignableUsers.Width;
            mAssignableUserRight = ClientSize.Width - cbbAssignableUsers.Right;

            foreach (var button in mStateButtons)
            {
                // Seeds the visibility snapshot that HideOverlappingStatusButtons relies on.
                button.Tag = button.Visible;
                // Buttons start 1 pixel higher and are 2 pixels taller than the combo so their
                // edges line up. For example, a combo height of 21 gives buttons 23 pixels high.
                button.Top = cbbAssignableUsers.Top - 1;
                button.Height = cbbAssignableUsers.Height + 2;
            }

            // Starts with no selection, so all buttons are hidden and the owner box is disabled.
            UpdateIssueUI(null);
        }

        /// <summary>
        /// Write-only. Assigning null or an empty list clears the strip.
        /// </summary>
        internal IList<BC_Issue> Issues
        {
            set
            {
                UpdateIssueUI(value);
            }
        }

        public int AssignableUserWidth
        {
            get { return mAssignableUserWidth; }
            set
            {
                // Zero, negative and unchanged widths are ignored, so geometry is recomputed only
                // on a real change.
                if (value > 0 && value != mAssignableUserWidth)
                {
                    mAssignableUserWidth = value;
                    UpdateAssignableUserGeometry();
                }
            }
        }

        public int AssignableUserRight
        {
            get { return mAssignableUserRight; }
            set
            {
                // Zero is accepted here and puts the combo flush with the right edge.
                if (value >= 0 && value != mAssignableUserRight)
                {
                    mAssignableUserRight = value;
                    UpdateAssignableUserGeometry();
                }
            }
        }

        /// <summary>
        /// Handlers are stored in the Events list under the key object, not in a field.
        /// </summary>
        public event ChangeIssueStatusEventHandler ChangeIssueStatus
        {
            add { this.Events.AddHandler(EVENT_CHANGE_ISSUE_STATUS, value); }
            remove { this.Events.RemoveHandler(EVENT_CHANGE_ISSUE_STATUS, value); }
        }

        public event ChangeIssueOwnerEventHandler ChangeIssueOwner
        {
            add { this.Events.AddHandler(EVENT_CHANGE_ISSUE_OWNER, value); }
            remove { this.Events.RemoveHandler(EVENT_CHANGE_ISSUE_OWNER, value); }
        }

        /// <summary>
        /// Public so it can be called again after the language changes. Each button's width is the
        /// measured single-line text width plus the gap on both sides. For example, text 50 px wide
        /// with a gap of 6 gives a button 62 px wide.
        /// </summary>
        public void Localize()
        {
            lblAssignTo.Text = PRIVIVEX.Localization.GetText(Globals.GUI_LBL_ISSUE_ASSIGN);

            btnActionClose.Text = PRIVIVEX.Localization.GetText(Globals.GUI_CLOSE);
            btnActionReopen.Text = PRIVIVEX.Localization.GetText(Globals.GUI_REOPEN);
            btnActionReactivate.Text = PRIVIVEX.Localization.GetText(Globals.GUI_REACTIVATE);
            btnActionResolveAndClose.Text = PRIVIVEX.Localization.GetText(Globals.GUI_RESOLVE_CLOSE);
            btnActionResolve.Text = PRIVIVEX.Localization.GetText(Globals.GUI_RESOLVE);

            foreach (var button in mStateButtons)
            {
                var size = TextRenderer.MeasureText(button.Text,button.Font,Size.Empty, TextFormatFlags.SingleLine);
                button.Width = size.Width + 2 * iButtonDist;
            }
        }

        /// <summary>
        /// Reactivate and Reopen both request the active status and differ only in the analytics
        /// label. Resolve and close and Close both request closed. The synchronization button is
        /// refreshed after every click, whether or not a handler is attached.
        /// </summary>
        private void UcIssueQuickEdit_StateActionButtonClick(object sender, EventArgs evt)
        {
            if (sender == btnActionReactivate
             || sender == btnActionReopen)
            {
                var analyticsEvent = sender == btnActionReactivate ? "Quick reactivate issue" : "Quick reopen issue";
                OnChangeIssueStatus(BC_Issue.STATUS_ACTIVE, analyticsEvent);
            }
            else if (sender == btnActionResolveAndClose
                  || sender == btnActionClose)
            {
                var analyticsEvent = sender == btnActionResolveAndClose ? "Quick resolve and close issue" : "Quick close issue";
                OnChangeIssueStatus(BC_Issue.STATUS_CLOSED, analyticsEvent);
            }
            else if (sender == btnActionResolve)
            {
                OnChangeIssueStatus(BC_Issue.STATUS_RESOLVED, "Quick resolve issue");
            }

            App_Interface.RefreshSynchronizationButtonStatus();
        }

        private void cbbAssignableUsers_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Ignores selection changes made while the list is being rebuilt.
            if (mIsAssignableUserSelectInitializing) return;

            // The index is -1 when owners vary and nothing is selected.
            if (cbbAssignableUsers.SelectedIndex < 0)
            {
                return;
            }

            var assUser = (AssignableUser)cbbAssignableUsers.SelectedItem;
            // The unassigned entry raises the owner event with parameterless args. A current owner
            // who isn't assignable raises nothing.
            if (assUser.UserIndex == UnassignedUser.Index)
            {
                OnChangeIssueOwnerToUnassigned();
            }
            else if (assUser.IsAssignable)
            {
                OnChangeIssueOwner(assUser.UserIndex);
            }
        }

        /// <summary>
        /// The combo is OwnerDrawFixed, so this handler paints both the closed box and the list
        /// items. When the closed box has items but no selection, it shows the "various users"
        /// text; with an empty list it stays blank. A disabled box draws its text in GrayText.
        /// </summary>
        private void cbbAssignableUsers_DrawItem(object sender, DrawItemEventArgs e)
        {
            if ((e.State & DrawItemState.ComboBoxEdit) == DrawItemState.ComboBoxEdit)
            {
                var displayName = string.Empty;
                if (cbbAssignableUsers.Items.Count > 0)
                {
                    displayName = PRIVIVEX.Localization.GetText(Globals.GUI_LBL_VARIOUS_USERS_TO_NOTIFY);
                }
                if (e.Index > -1)
                {
                    displayName = ((AssignableUser)cbbAssignableUsers.Items[e.Index]).DisplayName;
                }

                var disabled = e.State.HasFlag(DrawItemState.Disabled);
                var backColor = e.BackColor;
                var foreColor = e.ForeColor;
                if (disabled)
                {
                    foreColor = SystemColors.GrayText;
                }

                e.Graphics.FillRectangle(new SolidBrush(backColor), e.Bounds);

                e.Graphics.DrawString(displayName, e.Font, new SolidBrush(foreColor), e.Bounds, UserSelectStringFormat);
            }
            else if (e.Index >= 0)
            {
                e.Graphics.FillRectangle(new SolidBrush(e.BackColor), e.Bounds);

                var displayName = ((AssignableUser)cbbAssignableUsers.Items[e.Index]).DisplayName;
                e.Graphics.DrawString(displayName, e.Font, new SolidBrush(e.ForeColor), e.Bounds, UserSelectStringFormat);
            }
        }

        internal void UpdateIssueUI(IList<BC_Issue> issues)
        {
            // GUI behaves inconsitent, when updating the UI while drawing is enabled
            // Enabled switching between stat buttons has a sort of flickering effect
            // Disabling the drawing for the update process is a workaround
            WindowsNative.SuspendControlDrawing(this);

            // Status buttons are updated first, then the owner box, both while drawing is
            // suspended.
            UpdateStatusButtons(issues);
            UpdateAssignableUserSelect(issues);

            WindowsNative.ResumeControlDrawing(this);
        }

        private void UpdateStatusButtons(IList<BC_Issue> issues)
        {
            // A null list and an empty list both count as no selection.
            bool hasSelection = issues != null && issues.Count > 0;
            if (!hasSelection)
            {
                btnActionClose.Visible = false;
                btnActionReactivate.Visible = false;
                btnActionReopen.Visible = false;
                btnActionResolve.Visible = false;
                btnActionResolveAndClose.Visible = false;

                // Records the hidden state so a later overlap check or resize won't show these
                // buttons again.
                foreach (var button in mStateButtons)
                {
                    button.Tag = button.Visible;
                }

                lblIssueStatus.Text = PRIVIVEX.Localization.GetText(Globals.GUI_COLUMN_STATUS);

                // With nothing selected, the label shows only the plain status caption, greyed
                // out.
                lblIssueStatus.Enabled = false;
            }
            else
            {
                // The first issue's status is the reference for the equality check and for the
                // switch below.
                var firstStatus = issues[0].GetStatus();
                bool equalStatus = issues.All(i => i.GetStatus() == firstStatus);

                lblIssueStatus.Enabled = true;
                if (equalStatus)
                {
                    // When every issue allows approve or disapprove, Reactivate stays disabled for
                    // resolved issues.
                    bool approveOrDisapproveOperationAllowed = issues.All(i => i.IsOperationAllowed(BC_Operation.operationIssueActionApprove) || i.IsOperationAllowed(BC_Operation.operationIssueActionDisapprove));

                    // Any status other than active or resolved is labelled as closed.
                    var statusText = firstStatus == BC_Issue.STATUS_ACTIVE ? PRIVIVEX.Localization.GetText(Globals.STATUS_ACTIVE)
                                   : firstStatus == BC_Issue.STATUS_RESOLVED ? PRIVIVEX.Localization.GetText(Globals.STATUS_RESOLVED)
                                   : PRIVIVEX.Localization.GetText(Globals.STATUS_CLOSED);
                    lblIssueStatus.Text = $"{PRIVIVEX.Localization.GetText(Globals.GUI_COLUMN_STATUS)}: {statusText}";

                    // Each flag needs every selected issue to allow the move to that status.
                    bool allowedActive = issues.All(i => i.IsOperationAllowed(BC_Operation.operationIssueChangeStatus, BC_Issue.STATUS_ACTIVE));
                    bool allowedResolved = issues.All(i => i.IsOperationAllowed(BC_Operation.operationIssueChangeStatus, BC_Issue.STATUS_RESOLVED));
                    bool allowedClosed = issues.All(i => i.IsOperationAllowed(BC_Operation.operationIssueChangeStatus, BC_Issue.STATUS_CLOSED));

                    // Buttons are laid out from 1 pixel right of the status label's left edge,
                    // spaced by iButtonDist. Active issues get Resolve and Resolve and close,
                    // resolved issues get Reactivate and Close, and closed issues get only Reopen.
                    switch (firstStatus)
                    {
                        case BC_Issue.STATUS_ACTIVE:
                            btnActionClose.Visible = false;
                            btnActionReactivate.Visible = false;
                            btnActionReopen.Visible = false;

                            btnActionResolve.Left = lblIssueStatus.Left + 1;
                            btnActionResolveAndClose.Left = btnActionResolve.Right + iButtonDist;

                            btnActionResolve.Visible = true;
                            btnActionResolve.Enabled = allowedResolved;
                            
                            btnActionResolveAndClose.Visible = true;
                            btnActionResolveAndClose.Enabled = allowedClosed;

                            break;

                        case BC_Issue.STATUS_RESOLVED:
                            btnActionReopen.Visible = false;
                            btnActionResolve.Visible = false;
                            btnActionResolveAndClose.Visible = false;

                            btnActionReactivate.Left = lblIssueStatus.Left + 1;
                            btnActionClose.Left = btnActionReactivate.Right + iButtonDist;

                            btnActionClose.Visible = true;
                            btnActionClose.Enabled = allowedClosed;

                            btnActionReactivate.Visible = true;
                            // Reactivate needs permission to move to active and must not be
                            // blocked by the approve/disapprove rule above.
                            btnActionReactivate.Enabled = allowedActive && !approveOrDisapproveOperationAllowed;

                            break;

                        case BC_Issue.STATUS_CLOSED:
                            btnActionClose.Visible = false;
                            btnActionReactivate.Visible = false;
                            btnActionResolve.Visible = false;
                            btnActionResolveAndClose.Visible = false;

                            btnActionReopen.Left = lblIssueStatus.Left + 1;

                            btnActionReopen.Visible = true;
                            btnActionReopen.Enabled = allowedActive;

                            break;
                    }
                }
                else    // Not equal status
                {
                    var anyActive = issues.Any(i => i.GetStatus() == BC_Issue.STATUS_ACTIVE);
                    var anyResolved = issues.Any(i => i.GetStatus() == BC_Issue.STATUS_RESOLVED);
                    var anyClosed = issues.Any(i => i.GetStatus() == BC_Issue.STATUS_CLOSED);
                    // All three terms need a closed issue alongside an active or resolved one. For
                    // example, active plus closed selects the Reopen/Close layout.
                    var mixedOpenClose = (anyActive && !anyResolved && anyClosed) || (!anyActive && anyResolved && anyClosed) || (anyActive && anyResolved && anyClosed);

                    // Issues already in the target status are skipped. For example, with active
                    // and resolved issues, Resolve is enabled when every active issue may move to
                    // resolved.
                    bool allowedActive = issues.Where(i => i.GetStatus() != BC_Issue.STATUS_ACTIVE).All(i => i.IsOperationAllowed(BC_Operation.operationIssueChangeStatus, BC_Issue.STATUS_ACTIVE));
                    bool allowedResolved = issues.Where(i => i.GetStatus() != BC_Issue.STATUS_RESOLVED).All(i => i.IsOperationAllowed(BC_Operation.operationIssueChangeStatus, BC_Issue.STATUS_RESOLVED));
                    bool allowedClosed = issues.Where(i => i.GetStatus() != BC_Issue.STATUS_CLOSED).All(i => i.IsOperationAllowed(BC_Operation.operationIssueChangeStatus, BC_Issue.STATUS_CLOSED));

                    lblIssueStatus.Text = $"{PRIVIVEX.Localization.GetText(Globals.GUI_COLUMN_STATUS)}: {PRIVIVEX.Localization.GetText(Globals.GUI_FIELD_VALUE_VARIES)}";

                    // Active and resolved issues, none closed: the buttons are Reactivate, Resolve
                    // and Close, in that order.
                    if (anyActive && anyResolved && !anyClosed)
                    {
                        btnActionResolveAndClose.Visible = false;
                        btnActionReopen.Visible = false;

                        btnActionReactivate.Left = lblIssueStatus.Left + 1;
                        btnActionResolve.Left = btnActionReactivate.Right + iButtonDist;
                        btnActionClose.Left = btnActionResolve.Right + iButtonDist;

                        btnActionClose.Visible = true;
                        btnActionResolve.Visible = true;
                        btnActionReactivate.Visible = true;

                        btnActionClose.Enabled = allowedClosed;
                        btnActionResolve.Enabled = allowedResolved;
                        // Only the resolved issues are checked here, since only they would be
                        // reactivated.
                        bool approveOrDisapproveOnResolved = issues.Where(i => i.GetStatus() == BC_Issue.STATUS_RESOLVED).All(i => i.IsOperationAllowed(BC_Operation.operationIssueActionApprove) || i.IsOperationAllowed(BC_Operation.operationIssueActionDisapprove));
                        btnActionReactivate.Enabled = allowedActive && !approveOrDisapproveOnResolved;
                    }
                    else if (mixedOpenClose)
                    {
                        btnActionResolveAndClose.Visible = false;
                        btnActionReactivate.Visible = false;
                        btnActionResolve.Visible = false;

                        btnActionReopen.Left = lblIssueStatus.Left + 1;
                        btnActionClose.Left = btnActionReopen.Right + iButtonDist;

                        btnActionReopen.Visible = true;
                        btnActionClose.Visible = true;

                        btnActionReopen.Enabled = allowedActive;
                        btnActionClose.Enabled = allowedClosed;
                    }
                }

                // Collect all visible states
                foreach (var button in mStateButtons)
                {
                    // The snapshot is taken before overlap hiding. Otherwise a button hidden for
                    // lack of room would be lost and wouldn't come back on a wider resize.
                    button.Tag = button.Visible;
                }

                HideOverlappingStatusButtons();
            }
        }

        private void UpdateAssignableUserSelect(IList<BC_Issue> issues)
        {
            // Suppresses owner events until the refill below is complete.
            mIsAssignableUserSelectInitializing = true;

            cbbAssignableUsers.BeginUpdate();
            cbbAssignableUsers.Items.Clear();
            cbbAssignableUsers.Tag = null;

            if (issues != null && issues.Any())
            {
                // Determine the owner of all issues or varies states
                uint ownerIndex = UnassignedUser.Index;
                bool variesOwner = false;

                // Issues without an owner map to the sentinel index, so mixing assigned and
                // unassigned issues counts as varying. For example, owners {3, 3} have one
                // distinct value and give ownerIndex 3, while {3, MaxValue} varies.
                var owners = issues.Select(i => i.HasOwner() ? i.GetOwnerIndex() : UnassignedUser.Index);
                if (owners.Distinct().Count() == 1)
                {
                    ownerIndex = owners.First();
                }
                else
                {
                    // More than one value -> varies state
                    variesOwner = true;
                }

                // The user list is taken from the first issue's project only.
                var project = issues[0].GetProject();

                // Collect the project users that can become owner, plus the current owner
                IList<AssignableUser> users = new List<AssignableUser>();
                for (uint i = 0; i < project.GetNumberOfUsers(); i++)
                {
                    BC_User user = project.GetUserByIndex(i);
                    // The current owner is added even if they can't become owner, marked not
                    // assignable so the box can still show them.
                    if (i == ownerIndex || user.CanBecomeOwner())
                    {
                        string displayname = Globals.GetUserName(project, i, true);
                        users.Add(new AssignableUser(i, displayname, user.GetGuid(), user.CanBecomeOwner()));
                    }
                }

                // Order users by display name
                var orderedUsers = users.OrderBy(u => u.DisplayName, StringComparer.CurrentCultureIgnoreCase).ToList();
                orderedUsers.Insert(0, new UnassignedUser());

                // FindIndex returns -1 when the owner isn't in the list, and Max turns that into
                // 0, the unassigned entry. A sentinel owner matches index 0 directly.
                var ownerUserIndex = Math.Max(0, orderedUsers.FindIndex(u => u.UserIndex == ownerIndex));

                cbbAssignableUsers.Items.AddRange(orderedUsers.Cast<object>().ToArray());
                // The Tag holds the common owner entry, or null when owners vary.
                cbbAssignableUsers.Tag = variesOwner ? null : cbbAssignableUsers.Items[ownerUserIndex];
                
                lblAssignTo.Enabled = true;
                cbbAssignableUsers.Enabled = true;

                // -1 leaves the box unselected, so the draw handler shows the "various users"
                // text.
                cbbAssignableUsers.SelectedIndex = variesOwner ? -1 : ownerUserIndex;
            }
            else
            {
                // With no selection the list stays empty and both controls are greyed out.
                lblAssignTo.Enabled = false;
                cbbAssignableUsers.Enabled = false;
            }

            cbbAssignableUsers.EndUpdate();

            // Cleared only after EndUpdate, so later choices made by the user raise owner events.
            mIsAssignableUserSelectInitializing = false;
        }

        private void UpdateAssignableUserGeometry()
        {
            // GUI behaves inconsitent, when updating the UI while drawing is enabled
            // Enabled switching between stat buttons has a sort of flickering effect
            // Disabling the drawing for the update process is a workaround
            WindowsNative.SuspendControlDrawing(this);

            // Keeps the combo at a fixed distance from the right edge. For example, a client width
            // of 670, right margin 10 and width 176 give Left = 484. The assign label follows the
            // combo's left edge.
            cbbAssignableUsers.Width = mAssignableUserWidth;
            cbbAssignableUsers.Left = ClientSize.Width - mAssignableUserRight - cbbAssignableUsers.Width;
            lblAssignTo.Left = cbbAssignableUsers.Left;

            WindowsNative.ResumeControlDrawing(this);
        }

        private void HideOverlappingStatusButtons()
        {
            // Only buttons the status logic marked visible are considered. Each stays shown only
            // if its right edge plus the gap is at or left of the combo. For example, a right edge
            // of 470 plus 6 gives 476, which is ≤ 484, so the button is shown.
            foreach (var button in from button in mStateButtons where (bool)button.Tag select button)
            {
                button.Visible = button.Right + iButtonDist <= cbbAssignableUsers.Left;
            }

            // The status label hides once its right edge passes the assign label's left edge.
            lblIssueStatus.Visible = lblIssueStatus.Right <= lblAssignTo.Left;
        }

        protected override void OnResize(EventArgs e)
        {
            // Skipped during construction. Afterwards the combo is re-pinned first, so the overlap
            // check uses its new left edge.
            base.OnResize(e);
            if (mIsInitializing) return;

            UpdateAssignableUserGeometry();
            HideOverlappingStatusButtons();
        }

        private void OnChangeIssueStatus(uint status, string analyticsEvent)
        {
            // The analytics label is passed to subscribers with the requested status. Nothing
            // happens when no handler is attached.
            var handler = this.Events[EVENT_CHANGE_ISSUE_STATUS] as ChangeIssueStatusEventHandler;
            if (handler != null)
            {
                handler(this, new ChangeIssueStatusEventArgs(status, analyticsEvent));
            }
        }

        private void OnChangeIssueOwner(uint ownerIndex)
        {
            var handler = this.Events[EVENT_CHANGE_ISSUE_OWNER] as ChangeIssueOwnerEventHandler;
            if (handler != null)
            {
                handler(this, new ChangeIssueOwnerEventArgs(ownerIndex));
            }
        }

        private void OnChangeIssueOwnerToUnassigned()
        {
            // Parameterless args stand for "no owner", unlike the indexed form used in
            // OnChangeIssueOwner.
            var handler = this.Events[EVENT_CHANGE_ISSUE_OWNER] as ChangeIssueOwnerEventHandler;
            if (handler != null)
            {
                handler(this, new ChangeIssueOwnerEventArgs());
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the component container that holds the tooltip before the base cleanup.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the control tree: a root panel holds the actions panel and a hidden bottom line.
        /// The five state buttons share one click handler, and the owner combo is an owner-drawn
        /// drop-down list anchored top-right, next to its label.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlRoot = new System.Windows.Forms.Panel();
            this.pnlIssueStatusActions = new System.Windows.Forms.Panel();
            this.btnActionClose = new System.Windows.Forms.Button();
            this.cbbAssignableUsers = new System.Windows.Forms.ComboBox();
            this.btnActionResolve = new System.Windows.Forms.Button();
            this.btnActionReopen = new System.Windows.Forms.Button();
            this.btnActionResolveAndClose = new System.Windows.Forms.Button();
            this.btnActionReactivate = new System.Windows.Forms.Button();
            this.lblAssignTo = new System.Windows.Forms.Label();
            this.lblIssueStatus = new System.Windows.Forms.Label();
            this.pnlBottomLine = new System.Windows.Forms.Panel();
            this.toolTipController = new System.Windows.Forms.ToolTip(this.components);
            this.pnlRoot.SuspendLayout();
            this.pnlIssueStatusActions.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlRoot
            // 
            this.pnlRoot.BackColor = System.Drawing.Color.Transparent;
            this.pnlRoot.Controls.Add(this.pnlIssueStatusActions);
            this.pnlRoot.Controls.Add(this.pnlBottomLine);
            this.pnlRoot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlRoot.Location = new System.Drawing.Point(0, 0);
            this.pnlRoot.Name = "pnlRoot";
            this.pnlRoot.Size = new System.Drawing.Size(670, 56);
            this.pnlRoot.TabIndex = 0;
            // 
            // pnlIssueStatusActions
            // 
            this.pnlIssueStatusActions.BackColor = System.Drawing.Color.Transparent;
            this.pnlIssueStatusActions.Controls.Add(this.btnActionClose);
            this.pnlIssueStatusActions.Controls.Add(this.cbbAssignableUsers);
            this.pnlIssueStatusActions.Controls.Add(this.btnActionResolve);
            this.pnlIssueStatusActions.Controls.Add(this.btnActionReopen);
            this.pnlIssueStatusActions.Controls.Add(this.btnActionResolveAndClose);
            this.pnlIssueStatusActions.Controls.Add(this.btnActionReactivate);
            this.pnlIssueStatusActions.Controls.Add(this.lblAssignTo);
            this.pnlIssueStatusActions.Controls.Add(this.lblIssueStatus);
            this.pnlIssueStatusActions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlIssueStatusActions.Location = new System.Drawing.Point(0, 0);
            this.pnlIssueStatusActions.Name = "pnlIssueStatusActions";
            this.pnlIssueStatusActions.Padding = new System.Windows.Forms.Padding(6, 4, 6, 4);
            this.pnlIssueStatusActions.Size = new System.Drawing.Size(670, 55);
            this.pnlIssueStatusActions.TabIndex = 1;
            // 
            // btnActionClose
            // 
            this.btnActionClose.AutoSize = true;
            this.btnActionClose.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowOnly;
            this.btnActionClose.Location = new System.Drawing.Point(380, 23);
            this.btnActionClose.Name = "btnActionClose";
            this.btnActionClose.TabIndex = 5;
            this.btnActionClose.Text = "Close";
            this.btnActionClose.UseVisualStyleBackColor = true;
            this.btnActionClose.Click += new System.EventHandler(this.UcIssueQuickEdit_StateActionButtonClick);
            // 
            // cbbAssignableUsers
            // 
            this.cbbAssignableUsers.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbbAssignableUsers.BackColor = System.Drawing.SystemColors.Window;
            this.cbbAssignableUsers.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbbAssignableUsers.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbAssignableUsers.FormattingEnabled = true;
            this.cbbAssignableUsers.Location = new System.Drawing.Point(484, 25);
            this.cbbAssignableUsers.Name = "cbbAssignableUsers";
            this.cbbAssignableUsers.Size = new System.Drawing.Size(176, 21);
            this.cbbAssignableUsers.TabIndex = 5;
            this.cbbAssignableUsers.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cbbAssignableUsers_DrawItem);
            this.cbbAssignableUsers.SelectedIndexChanged += new System.EventHandler(this.cbbAssignableUsers_SelectedIndexChanged);
            // 
            // btnActionResolve
            // 
            this.btnActionResolve.AutoSize = true;
            this.btnActionResolve.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowOnly;
            this.btnActionResolve.Location = new System.Drawing.Point(9, 23);
            this.btnActionResolve.Name = "btnActionResolve";
            this.btnActionResolve.TabIndex = 1;
            this.btnActionResolve.Text = "Resolve";
            this.btnActionResolve.UseVisualStyleBackColor = true;
            this.btnActionResolve.Click += new System.EventHandler(this.UcIssueQuickEdit_StateActionButtonClick);
            // 
            // btnActionReopen
            // 
            this.btnActionReopen.AutoSize = true;
            this.btnActionReopen.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowOnly;
            this.btnActionReopen.Location = new System.Drawing.Point(295, 23);
            this.btnActionReopen.Name = "btnActionReopen";
            this.btnActionReopen.TabIndex = 4;
            this.btnActionReopen.Text = "Reopen";
            this.btnActionReopen.UseVisualStyleBackColor = true;
            this.btnActionReopen.Click += new System.EventHandler(this.UcIssueQuickEdit_StateActionButtonClick);
            // 
            // btnActionResolveAndClose
            // 
            this.btnActionResolveAndClose.AutoSize = true;
            this.btnActionResolveAndClose.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowOnly;
            this.btnActionResolveAndClose.Location = new System.Drawing.Point(96, 23);
            this.btnActionResolveAndClose.Name = "btnActionResolveAndClose";
            this.btnActionResolveAndClose.Size = new System.Drawing.Size(108, 23);
            this.btnActionResolveAndClose.TabIndex = 2;
            this.btnActionResolveAndClose.Text = "Resolve and close";
            this.btnActionResolveAndClose.UseVisualStyleBackColor = true;
            this.btnActionResolveAndClose.Click += new System.EventHandler(this.UcIssueQuickEdit_StateActionButtonClick);
            // 
            // btnActionReactivate
            // 
            this.btnActionReactivate.AutoSize = true;
            this.btnActionReactivate.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowOnly;
            this.btnActionReactivate.Location = new System.Drawing.Point(209, 23);
            this.btnActionReactivate.Name = "btnActionReactivate";
            this.btnActionReactivate.TabIndex = 3;
            this.btnActionReactivate.Text = "Reactivate";
            this.btnActionReactivate.UseVisualStyleBackColor = true;
            this.btnActionReactivate.Click += new System.EventHandler(this.UcIssueQuickEdit_StateActionButtonClick);
            // 
            // lblAssignTo
            // 
            this.lblAssignTo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblAssignTo.AutoSize = true;
            this.lblAssignTo.BackColor = System.Drawing.Color.Transparent;
            this.lblAssignTo.Location = new System.Drawing.Point(481, 7);
            this.lblAssignTo.Name = "lblAssignTo";
            this.lblAssignTo.Size = new System.Drawing.Size(50, 13);
            this.lblAssignTo.TabIndex = 4;
            this.lblAssignTo.Text = "Assign to";
            // 
            // lblIssueStatus
            // 
            this.lblIssueStatus.AutoSize = true;
            this.lblIssueStatus.BackColor = System.Drawing.Color.Transparent;
            this.lblIssueStatus.Location = new System.Drawing.Point(8, 7);
            this.lblIssueStatus.Name = "lblIssueStatus";
            this.lblIssueStatus.Size = new System.Drawing.Size(40, 13);
            this.lblIssueStatus.TabIndex = 6;
            this.lblIssueStatus.Text = "Status:";
            // 
            // pnlBottomLine
            // 
            this.pnlBottomLine.BackColor = System.Drawing.SystemColors.ControlLight;
            this.pnlBottomLine.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottomLine.Location = new System.Drawing.Point(0, 55);
            this.pnlBottomLine.Name = "pnlBottomLine";
            this.pnlBottomLine.Size = new System.Drawing.Size(670, 1);
            this.pnlBottomLine.TabIndex = 1;
            this.pnlBottomLine.Visible = false;
            // 
            // UcQuickEditIssues
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.pnlRoot);
            this.Name = "UcQuickEditIssues";
            this.Size = new System.Drawing.Size(670, 56);
            this.pnlRoot.ResumeLayout(false);
            this.pnlIssueStatusActions.ResumeLayout(false);
            this.pnlIssueStatusActions.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
