/*
 * Dialog that asks which issues to update and for a comment. The constructor builds the controls,
 * replaces the captions with localized text and fills the checkboxes from stored settings.
 * Pressing update copies the checkbox states and the comment into the public fields and stores the
 * three flags, in index order, for the next opening.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace BCF_Manager
{
  public partial class UpdateIssue : Form
  {
    // This code should be equal to values from ReloadIssues action  
    private const int SELECTED_ISSUES_ONLY_INDEX_0 = 0;
    private const int CLOSE_ISSUES_WHERE_ALL_CONFLICTS_ARE_SOLVED_1 = 1;
    private const int REOPEN_PREVIOUSLY_CLOSED_ISSUES_2 = 2;

    public UpdateIssue()
    {
      InitializeComponent();
      TranslateCaptions();
      Initialize();
    }

    private void TranslateCaptions()
    {
      cb_SelectedIssuesOnly.Text = PRIVIVEX.Localization.GetText(Globals.UI_SELECTED_ISSUES_ONLY);
      cb_CloseIssuesWhereAllConflictsAreSolved.Text = PRIVIVEX.Localization.GetText(Globals.UI_CLOSE_ISSUES_WHERE_ALL_CONFLICTS_ARE_SOLVED);
      cb_ReopenPreviuoslyClosedIssues.Text = PRIVIVEX.Localization.GetText(Globals.UI_REOPEN_PREVIOUSLY_CLOSED_ISSUES);
      lbl_Comment.Text = PRIVIVEX.Localization.GetText(Globals.GUI_LBL_COMMENT);
      btn_Update.Text = PRIVIVEX.Localization.GetText(Globals.GUI_UPDATE);
      btn_Cancel.Text = PRIVIVEX.Localization.GetText(Globals.GUI_CANCEL);
      this.Text = PRIVIVEX.Localization.GetText(Globals.UI_UPDATE_ISSUES);
    }

    private void Initialize()
    {
      // These defaults also serve as fallbacks below; the fields are not read back from the
      // checkboxes here, so after cancel they keep these defaults, not the stored settings.
      SelectedIssuesOnly = false;
      CloseIssuesWhereAllConflictsAreSolved = true;
      ReopenPreviuoslyClosedIssues = false;
      Comment = string.Empty;

      bool[] settings = Zoom.IssueAPI.GetUpdateConflictSettings();
      int numberSettings = settings.Length;

      // A stored array shorter than three keeps the defaults for the missing entries; for example,
      // a one-element array sets only the first box, leaving the second checked and the third
      // clear.
      cb_SelectedIssuesOnly.Checked = numberSettings > SELECTED_ISSUES_ONLY_INDEX_0 ? settings[SELECTED_ISSUES_ONLY_INDEX_0] : SelectedIssuesOnly;
      cb_CloseIssuesWhereAllConflictsAreSolved.Checked = numberSettings > CLOSE_ISSUES_WHERE_ALL_CONFLICTS_ARE_SOLVED_1 ? settings[CLOSE_ISSUES_WHERE_ALL_CONFLICTS_ARE_SOLVED_1] : CloseIssuesWhereAllConflictsAreSolved;
      cb_ReopenPreviuoslyClosedIssues.Checked = numberSettings > REOPEN_PREVIOUSLY_CLOSED_ISSUES_2 ? settings[REOPEN_PREVIOUSLY_CLOSED_ISSUES_2] : ReopenPreviuoslyClosedIssues;

      tb_Comment.Text = Comment;
    }

    public bool SelectedIssuesOnly;
    public bool CloseIssuesWhereAllConflictsAreSolved;
    public bool ReopenPreviuoslyClosedIssues;
    /// <summary>
    /// Set only by the update button.
    /// </summary>
    public string Comment { get; private set; }

    private void btn_Update_Click(object sender, EventArgs e)
    {
      SelectedIssuesOnly = cb_SelectedIssuesOnly.Checked;
      CloseIssuesWhereAllConflictsAreSolved = cb_CloseIssuesWhereAllConflictsAreSolved.Checked;
      ReopenPreviuoslyClosedIssues = cb_ReopenPreviuoslyClosedIssues.Checked;
      Comment = tb_Comment.Text;

      // The array order must match the index constants, since Initialize reads the values back by
      // those positions.
      Zoom.IssueAPI.SetUpdateConflictSettings(new bool[] {
        SelectedIssuesOnly,
        CloseIssuesWhereAllConflictsAreSolved,
        ReopenPreviuoslyClosedIssues
      });
    }
  }
}
