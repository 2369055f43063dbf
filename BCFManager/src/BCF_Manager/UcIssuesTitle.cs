/*
 * Shows a one-line title for the current issue selection. The text depends on how many issues are
 * selected: a localized "none" message for zero or null, the issue's index and title for one, and
 * a localized count message for several. Each update suspends redrawing while the label changes.
 */
namespace BCF_Manager
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using BCF_Manager.BcfManagerResources;
    using PRIVIVEX;

    public sealed partial class UcIssuesTitle : UserControl
    {
        public UcIssuesTitle()

        {
            InitializeComponent();
            Initialize();
        }

        private void Initialize()
        {
            UpdateIssueUI(null);
        }

        /// <summary>
        /// This property is write-only. Assigning it redraws the title straight away.
        /// </summary>
        internal IList<BC_Issue> Issues
        {
            set { UpdateIssueUI(value); }
        }

        /// <summary>
        /// Updates the title from the given issues.
        /// </summary>
        /// <param name="issues">The issues.</param>
        internal void UpdateIssueUI(IList<BC_Issue> issues)
        {
            // Redrawing is paused here so the label text changes in one repaint. Each suspend
            // needs the matching resume below.
            WindowsNative.SuspendControlDrawing(this);
            UpdateTitle(issues);
            WindowsNative.ResumeControlDrawing(this);
        }

        private void UpdateTitle(IList<BC_Issue> issues)
        {
            // A null list counts as zero issues.
            int qty = issues?.Count ?? 0;
            switch(qty)
            {
                case 0:
                    this.lblIssueTitle.Text = Localization.GetText(Globals.GUI_LBL_NO_ISSUE_SELECTED); //"No issue selected";
                    return;

                case 1:
                    var nbr = issues[0].GetIndex();

                    // An index of int.MaxValue is treated as having no number, so only the title
                    // is shown. Index 3 with title "Wall" gives "3. Wall".
                    if (nbr == int.MaxValue)
                        this.lblIssueTitle.Text = string.Format("{0}", issues[0].GetTitle());
                    else
                        this.lblIssueTitle.Text = string.Format("{0}. {1}", nbr, issues[0].GetTitle());
                    break;

                default:
                    // The localized text must contain a {0} placeholder, which receives the issue
                    // count.
                    this.lblIssueTitle.Text = string.Format(Localization.GetText(Globals.GUI_LBL_QUICKED_MULTIISSUE_TITLE), issues.Count); //"Multi selection: {0} issues";
                    break;
            }
        }
    }
}
