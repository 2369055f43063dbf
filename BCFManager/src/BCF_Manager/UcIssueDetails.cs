/*
 * Shows a comments view and a summary view of the same issues in one control, with two
 * button-style radio buttons choosing which one is visible. The Issues setter passes the list to
 * both child views and raises IssueChanged. The visible page is held in mActivePage, and
 * ActivePage, DisplayActivePage and the radio buttons keep each other in step. Comment events from
 * the comments view are raised again through the inherited Events list, and the selection settings
 * are passed straight to that view.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using PRIVIVEX;


namespace BCF_Manager
{
    public sealed partial class UcIssueDetails : UserControl
    {
        /// <summary>
        /// Starts as CommentsPage in Initialize and afterwards changes only through the ActivePage
        /// setter.
        /// </summary>
        private DetailPage mActivePage;
        /// <summary>
        /// Shared by both child views. Null when no list was given or when the list held a null
        /// entry.
        /// </summary>
        private IList<BC_Issue> mIssues;

        /// <summary>
        /// These keys index the inherited Events list, one per event. Each static object gives its
        /// event a unique identity shared by all instances.
        /// </summary>
        private static readonly object EVENT_ACTIVE_PAGE_CHANGED = new object();
        private static readonly object EVENT_ISSUECHANGED = new object();
        private static readonly object EVENT_COMMENTSSELECTIONCHANGED = new object();
        private static readonly object EVENT_COMMENTDOUBLECLICK = new object();
        private static readonly object EVENT_COMMENTSKEYDOWN = new object();
        private static readonly object EVENT_COMMENTSKEYUP = new object();
        private static readonly object EVENT_COMMENTQUICKACTIONITEMCLICK = new object();

        /// <summary>
        /// DisplayActivePage handles exactly these two values.
        /// </summary>
        public enum DetailPage
        {
            CommentsPage,
            SummaryPage
        }

        public UcIssueDetails()
        {
            // The Selectable style lets the control itself take focus.
            this.SetStyle(ControlStyles.Selectable, true);

            // InitializeComponent must run before Initialize, because Initialize wires handlers to
            // the child controls it creates.
            InitializeComponent();
            Initialize();
        }

        private void Initialize()
        {
            mActivePage = DetailPage.CommentsPage;
            // radioComments is checked before the CheckedChanged handlers are attached, so this
            // first check does not run the page handler or record analytics.
            radioComments.Checked = true;

            radioComments.Text = Localization.GetText(Globals.GUI_COMMENTS);
            radioSummary.Text = Localization.GetText(Globals.GUI_LBL_DETAILS);

            // Both radio buttons share one handler, which reads which button is checked, not which
            // one sent the event.
            radioComments.CheckedChanged += IssueDetails_PageCheckedChanged;
            radioSummary.CheckedChanged += IssueDetails_PageCheckedChanged;

            ucIssueComments.SelectionChanged += IssueComments_SelectionChanged;
            ucIssueComments.CommentDoubleClick += IssueComments_CommentDoubleClick;
            ucIssueComments.KeyDown += IssueComments_KeyDown;
            ucIssueComments.KeyUp += IssueComments_KeyUp;

            // Focus entering any child is reported as focus of this control.
            radioComments.GotFocus += HandleGotFocus;
            radioSummary.GotFocus += HandleGotFocus;
            ucIssueComments.GotFocus += HandleGotFocus;
            ucIssueSummary.GotFocus += HandleGotFocus;

            // Shows the comments view and announces the starting page to any handler already
            // attached.
            DisplayActivePage();
            OnActivePageChanged();
        }

        /// <summary>
        /// Hidden keeps the designer from writing this property into form code.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        internal IList<BC_Issue> Issues
        {
            get { return mIssues; }
            set
            {
                // A list is kept only if it is non-null and holds no null issue. A list such as
                // [a, null] stores null instead.
                bool valueIsValid = (value != null);

                if (valueIsValid)
                {
                    valueIsValid = !value.Any(i => i == null);
                }

                mIssues = valueIsValid ? value : null;
                // Raised on every assignment, even when the same list is set again.
                OnIssueChanged();
            }
        }

        /// <summary>
        /// Handlers run after both child views have received the new list.
        /// </summary>
        public event EventHandler IssueChanged
        {
            add => Events.AddHandler(EVENT_ISSUECHANGED, value);
            remove => Events.RemoveHandler(EVENT_ISSUECHANGED, value);
        }

        public DetailPage ActivePage
        {
            get { return mActivePage; }
            set
            {
                // The early return ends the round trip: DisplayActivePage checks a radio button,
                // its handler sets ActivePage to the same page again, and the call stops here.
                if (mActivePage == value)
                    return;
                // The field is updated before DisplayActivePage, so the radio handler it triggers
                // already sees the new page.
                mActivePage = value;
                DisplayActivePage();
                OnActivePageChanged();
            }
        }

        public event EventHandler ActivePageChanged
        {
            add => Events.AddHandler(EVENT_ACTIVE_PAGE_CHANGED, value);
            remove => Events.RemoveHandler(EVENT_ACTIVE_PAGE_CHANGED, value);
        }

        /// <summary>
        /// Write-only and passed straight to the comments view, like the four selection colours
        /// below.
        /// </summary>
        public bool Active
        {
            set => ucIssueComments.Active = value;
        }

        public Color SelectionBackColor
        {
            set => ucIssueComments.SelectionBackColor = value;
        }

        public Color SelectionForeColor
        {
            set => ucIssueComments.SelectionForeColor = value;
        }

        public Color SelectionBackColorNonActive
        {
            set => ucIssueComments.SelectionBackColorNonActive = value;
        }

        public Color SelectionForeColorNonActive
        {
            set => ucIssueComments.SelectionForeColorNonActive = value;
        }

        /// <summary>
        /// These read from the comments view whichever page is visible.
        /// </summary>
        public int CommentsSelectedItemIndex
        {
            get { return ucIssueComments.SelectedItemIndex; }
        }

        public uint CommentsSelectedCommentIndex
        {
            get { return ucIssueComments.SelectedCommentIndex; }
            set { ucIssueComments.SelectedCommentIndex = value; }
        }

        public int CommentsRowCount
        {
            get { return ucIssueComments.RowCount; }
        }

        public bool IsCommentsLoading
        {
            get { return ucIssueComments.IsCommentsLoading; }
        }

        /// <summary>
        /// This and the following comment events use the comments view as sender, not this control.
        /// </summary>
        public event EventHandler CommentsSelectionChanged
        {
            add => Events.AddHandler(EVENT_COMMENTSSELECTIONCHANGED, value);
            remove => Events.RemoveHandler(EVENT_COMMENTSSELECTIONCHANGED, value);
        }

        public event EventHandler CommentDoubleClick
        {
            add => Events.AddHandler(EVENT_COMMENTDOUBLECLICK, value);
            remove => Events.RemoveHandler(EVENT_COMMENTDOUBLECLICK, value);
        }

        public event KeyEventHandler CommentsKeyDown
        {
            add => Events.AddHandler(EVENT_COMMENTSKEYDOWN, value);
            remove => Events.RemoveHandler(EVENT_COMMENTSKEYDOWN, value);
        }

        public event KeyEventHandler CommentsKeyUp
        {
            add => Events.AddHandler(EVENT_COMMENTSKEYUP, value);
            remove => Events.RemoveHandler(EVENT_COMMENTSKEYUP, value);
        }

        /// <summary>
        /// OnCommentQuickActionItemClick raises this event with this control as sender and wraps
        /// the item in new event args.
        /// </summary>
        public event ToolStripItemClickedEventHandler CommentsQuickActionsItemClick
        {
            add => Events.AddHandler(EVENT_COMMENTQUICKACTIONITEMCLICK, value);
            remove => Events.RemoveHandler(EVENT_COMMENTQUICKACTIONITEMCLICK, value);
        }

        /// <summary>
        /// Sets both captions again and asks each child view to localize itself, since Initialize
        /// sets the captions only once.
        /// </summary>
        public void Localize()
        {
            radioComments.Text = Localization.GetText(Globals.GUI_COMMENTS);
            radioSummary.Text = Localization.GetText(Globals.GUI_LBL_DETAILS);

            ucIssueComments.Localize();
            ucIssueSummary.Localize();
        }

        /// <summary>
        /// Hides Control.Focus so that focus goes to the visible child view. The default branch is
        /// reached only for a value outside the enum.
        /// </summary>
        public new bool Focus()
        {
            switch (mActivePage)
            {
                case DetailPage.CommentsPage:
                    return ucIssueComments.Focus();
                case DetailPage.SummaryPage:
                    return ucIssueSummary.Focus();
                default:
                    return base.Focus();
            }
        }

        /// <summary>
        /// Sends the current list to both child views again and raises IssueChanged without
        /// changing mIssues.
        /// </summary>
        public void ReloadIssueData() => OnIssueChanged();

        public void RefreshDetails()
        {
            ucIssueComments.RefreshDetails();
            ucIssueSummary.RefreshDetails();
        }

        public void SetCommentsToolTip(ToolTip tipControl, string tipText)
        {
            ucIssueComments.DefaultTooltip = tipText;
        }

        /// <summary>
        /// Hides the other view before showing this one. The matching radio button is checked only
        /// when it is not checked already.
        /// </summary>
        private void DisplayActivePage()
        {
            switch (mActivePage)
            {
                case DetailPage.CommentsPage:
                    ucIssueSummary.Visible = false;
                    ucIssueComments.Visible = true;
                    if (!radioComments.Checked)
                        radioComments.Checked = true;
                    break;
                case DetailPage.SummaryPage:
                    ucIssueComments.Visible = false;
                    ucIssueSummary.Visible = true;
                    if (!radioSummary.Checked)
                    {
                        radioSummary.Checked = true;
                    }
                    break;
            }
        }

        /// <summary>
        /// Raises this control's own GotFocus when a child gains focus, so code that watches the
        /// control sees focus anywhere inside it.
        /// </summary>
        private void HandleGotFocus(object sender, EventArgs e) => OnGotFocus(e);

        /// <summary>
        /// Splits the control's width in half between the two buttons, with summary to the right of
        /// comments. For a width of 481 each button gets 240, leaving one pixel on the right.
        /// </summary>
        private void panelDetailSelector_Resize(object sender, EventArgs e)
        {
            int halfWidth = Width / 2;

            // Layout is suspended so that both buttons are moved in one layout pass.
            SuspendLayout();

            radioComments.Left = 0;
            radioComments.Width = halfWidth;

            radioSummary.Left = radioComments.Right;
            radioSummary.Width = halfWidth;

            ResumeLayout(true);
        }

        /// <summary>
        /// Runs for user clicks and for checks made by DisplayActivePage, so the analytics event is
        /// recorded in both cases.
        /// </summary>
        private void IssueDetails_PageCheckedChanged(object sender, EventArgs e)
        {
            if (radioComments.Checked)
            {
                ActivePage = DetailPage.CommentsPage;
                SharedAnalytics.TrackEvent("Issue comments", "Issue comments tab header");
            }
            else if (radioSummary.Checked)
            {
                ActivePage = DetailPage.SummaryPage;
                SharedAnalytics.TrackEvent("Issue details", "Issue details tab header");
            }
        }

        private void IssueComments_SelectionChanged(object sender, EventArgs e) => OnCommentSelectionChanged();

        private void IssueComments_CommentDoubleClick(object sender, EventArgs e) => OnCommentDoubleClick();

        private void IssueComments_KeyDown(object sender, KeyEventArgs e) => OnCommentsKeyDown(e);

        private void IssueComments_KeyUp(object sender, KeyEventArgs e) => OnCommentsKeyUp(e);

        /// <summary>
        /// Both child views receive the same list reference, which may be null.
        /// </summary>
        private void OnIssueChanged()
        {
            ucIssueComments.Issues = mIssues;
            ucIssueSummary.Issues = mIssues;

            // Recorded only when the summary page is already showing and more than one issue is
            // set. For a null list the lifted comparison null > 1 is false.
            if ((ActivePage == DetailPage.SummaryPage) && (mIssues?.Count > 1))
            {
                SharedAnalytics.TrackEvent("Issue details", "Automatic switch to issue details tab");
            }

            // The pattern test is false when no handler was added, so raising with no subscribers
            // does nothing. The methods below use the same pattern.
            if (Events[EVENT_ISSUECHANGED] is EventHandler handler)
            {
                handler(this, EventArgs.Empty);
            }
        }

        private void OnActivePageChanged()
        {
            if (Events[EVENT_ACTIVE_PAGE_CHANGED] is EventHandler handler)
            {
                handler(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// The comments view is passed as sender so handlers can query it directly.
        /// </summary>
        private void OnCommentSelectionChanged()
        {
            if (Events[EVENT_COMMENTSSELECTIONCHANGED] is EventHandler handler)
            {
                handler(ucIssueComments, EventArgs.Empty);
            }
        }

        private void OnCommentDoubleClick()
        {
            if (Events[EVENT_COMMENTDOUBLECLICK] is EventHandler handler)
            {
                handler(ucIssueComments, EventArgs.Empty);
            }
        }

        /// <summary>
        /// The original KeyEventArgs is passed on, so a handler that sets Handled changes the same
        /// instance the comments view raised.
        /// </summary>
        private void OnCommentsKeyDown(KeyEventArgs args)
        {
            if (Events[EVENT_COMMENTSKEYDOWN] is KeyEventHandler handler)
            {
                handler(ucIssueComments, args);
            }
        }

        private void OnCommentsKeyUp(KeyEventArgs args)
        {
            if (Events[EVENT_COMMENTSKEYUP] is KeyEventHandler handler)
            {
                handler(ucIssueComments, args);
            }
        }

        /// <summary>
        /// Unlike the other comment raisers, this one passes this control as sender.
        /// </summary>
        private void OnCommentQuickActionItemClick(ToolStripItem item)
        {
            if (Events[EVENT_COMMENTQUICKACTIONITEMCLICK] is ToolStripItemClickedEventHandler handler)
            {
                handler(this, new ToolStripItemClickedEventArgs(item));
            }
        }
    }
}
