/*
 * Tests the issue panel on a plain host form by driving its own commands and reading the results
 * from the active project in Globals.mDataModel. Modal runs one panel action while a 100 ms UI
 * timer hands every open modal form to an answer callback, records message-box texts in messages
 * and closes forms left waiting too long. AddIssue and each test build on Modal, and private
 * controls and methods are reached by name through reflection. Globals is static, so Dispose
 * resets its filters and restores what a test changed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BCF_Manager;
using Xunit;
using static JaltaTraZoom.Tests.BehindTheGate;

namespace JaltaTraZoom.Tests
{
    /// <summary>
    /// P jobs: the issue panel (DlgMain) on a form, driven through its own commands. Modal dialogs
    /// the panel opens are answered from a timer on the UI thread (message boxes, file dialogs, the
    /// issue dialog), and any still open after a few seconds are closed, so no test can hang.
    /// </summary>
    public class PanelTests : IDisposable
    {
        private readonly Form host = new Form { Width = 900, Height = 700 };
        private readonly DlgMain panel;
        /// <summary>
        /// Holds the text of each message box Modal sees, plus the text of any exception an answer
        /// callback throws; tests assert on its count, so a stray message box fails them.
        /// </summary>
        private readonly List<string> messages = new List<string>();
        /// <summary>
        /// Receives exported files and is deleted recursively in Dispose, after the host form is
        /// closed.
        /// </summary>
        private readonly string folder = TempFolder("panel");
        // A modal form left open by any step (one no test answers) is closed after 15 s.
        private readonly Timer guard = Guard(15);

        /// <summary>
        /// xUnit creates a new instance for each test, so every test starts with a fresh panel,
        /// message list and folder.
        /// </summary>
        public PanelTests()
        {
            panel = new DlgMain("", "") { Dock = DockStyle.Fill };
            host.Controls.Add(panel);
            host.Show();
            // Processes pending messages so the shown form and the docked panel are laid out
            // before a test drives them.
            Application.DoEvents();
        }

        public void Dispose()
        {
            // The guard is disposed first so it cannot close a form while the host is being torn
            // down.
            guard.Dispose();
            // Filters live in static Globals, so a search or saved filter applied by one test
            // would otherwise still hide issues in the next.
            Globals.ResetFilters();
            host.Close();
            host.Dispose();
            Directory.Delete(folder, true);
        }

        /// <summary>
        /// The overload is picked from the exact runtime types of the arguments: 0 (int) and 0u
        /// (uint) reach different parameter lists, and no arguments reach the parameterless one. A
        /// null argument fails in GetType, and a name with no match leaves GetMethod null, so
        /// Invoke throws.
        /// </summary>
        private static object Call(object o, string name, params object[] args) =>
            o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null,
                args.Select(a => a.GetType()).ToArray(), null).Invoke(o, args);

        /// <summary>Runs an action of the panel; each modal form it opens goes to answer (message boxes get their text recorded).</summary>
        private void Modal(Action action, Func<Form, bool> answer)
        {
            // Both time limits count from the start of the whole action, not from when each form
            // appeared.
            var start = DateTime.Now;
            // A Windows Forms timer ticks on the UI thread, and a modal dialog runs its own
            // message loop, so ticks keep firing while the action is blocked in ShowDialog.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // The list is copied because closing a form changes OpenForms during the loop. The
                // answer runs on every tick for every visible modal form, so callbacks must
                // tolerate repeated calls.
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList())
                {
                    // Message boxes are known by type name and their text is read from a private
                    // field; if that field is absent, null is recorded.
                    if (form.GetType().Name == "MessageBoxForm")
                        messages.Add(form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(form) as string);
                    double seconds = (DateTime.Now - start).TotalSeconds;
                    bool answered;
                    // A throwing answer records the exception and sets seconds to 99, so that form
                    // closes on the same tick.
                    try { answered = answer(form); }
                    catch (Exception ex) { messages.Add(ex.ToString()); answered = false; seconds = 99; }
                    // An unanswered form closes after 5 s and any form after 10 s. For example, a
                    // form the callback ignores is closed at about 5.1 s, and one answered true
                    // but still open at 10.1 s is closed as well.
                    if ((!answered && seconds > 5) || seconds > 10) form.Close();
                }
            };
            timer.Start();
            // The timer is stopped even if the action throws, so it cannot answer forms opened by
            // a later step.
            try { action(); }
            finally { timer.Stop(); timer.Dispose(); }
        }

        /// <summary>Answers a message box with the given button.</summary>
        private static bool Press(Form form, DialogResult button)
        {
            if (form.GetType().Name != "MessageBoxForm") return false;
            // Setting DialogResult on a modal form closes it with that result. Non-message forms
            // return false above, which leaves them to Modal's 5 s rule.
            form.DialogResult = button;
            return true;
        }

        /// <summary>Creates an issue through the panel's add command and the issue dialog's OK.</summary>
        private void AddIssue(string title)
        {
            Modal(panel.AddIssue, form =>
            {
                if (form.GetType().Name == "DlgIssue")
                {
                    Get<TextBox>(form, "txtSubjectTopic").Text = title;
                    Get<Button>(form, "btnOk").PerformClick();
                    return true;
                }
                return Press(form, DialogResult.Yes); // no snapshot from a viewer: go on without
            });
        }

        /// <summary>
        /// Read anew on each use, so after a new offline project or an import it refers to the
        /// project now active.
        /// </summary>
        private BC_Project Project => Globals.mDataModel.GetActiveProject();

        /// <summary>
        /// Titles follow issue index order. Tests that compare two titles sort by descending length
        /// to get a fixed order: the 22-character wall title comes before the 15-character door
        /// title.
        /// </summary>
        private IEnumerable<string> Titles() =>
            Enumerable.Range(0, (int)Project.GetNumberOfIssues()).Select(i => Project.GetIssueByIndex((uint)i).GetTitle());

        [Fact]
        public void P1_P6_StartsOnOfflineFileProject_NewIssueWithSnapshot_NewOfflineListEmptiesIt()
        {
            // The panel starts with exactly one project, the offline one the assertions below work
            // on.
            Assert.Equal(1u, Globals.mDataModel.GetNumberOfProjects());
            AddIssue("Wall clashes with duct");
            Assert.Equal(new[] { "Wall clashes with duct" }, Titles());
            Assert.True(Project.GetIssueByIndex(0).GetDefaultViewPoint().HasSnapShot());

            messages.Clear();
            Modal(() => Get<ToolStripButton>(panel, "tsButton_NewOfflineProject").PerformClick(), form => Press(form, DialogResult.No)); // don't save

            // Answering No to the save question is expected to produce exactly one message box
            // before the list is emptied.
            Assert.Single(messages); // asked to save the changes first
            Assert.Empty(Titles());
        }

        [Fact]
        public void P2_P3_P8_ExportedIssuesComeBackByOpenAndRecentFile_AndDeleteRemovesOne()
        {
            string file = Path.Combine(folder, "issues.bcfzip");
            AddIssue("Wall clashes with duct");
            AddIssue("Door too narrow");
            var saveDialog = Get<SaveFileDialog>(panel, "saveFileDialog");
            saveDialog.InitialDirectory = folder; // Mono's dialog would reopen another test's deleted folder
            bool saved = false;
            // The export's return value is captured inside the lambda because Modal only takes an
            // Action.
            Modal(() => saved = panel.ExportBcfFile(), form => ChooseFile(saveDialog, form, file));
            Assert.True(saved);
            Assert.True(File.Exists(file));

            // Clearing the project between export and import proves that the titles asserted next
            // come from the file.
            panel.CreateNewOfflineProject(false);
            Assert.Empty(Titles());
            var openDialog = Get<OpenFileDialog>(panel, "openFileDialog");
            Modal(panel.ImportBcfFile, form => ChooseFile(openDialog, form, file));
            Assert.Equal(new[] { "Wall clashes with duct", "Door too narrow" }, Titles().OrderByDescending(t => t.Length));

            panel.CreateNewOfflineProject(false);
            // Entry 0 of the recent files is expected to be the file just used. Any message box is
            // answered No, and the next assertion demands that none appeared.
            Modal(() => panel.OpenBcfMru(0), form => Press(form, DialogResult.No));
            Assert.Empty(messages);
            Assert.Equal(new[] { "Wall clashes with duct", "Door too narrow" }, Titles().OrderByDescending(t => t.Length));

            // An int 0 reaches the item-index overload, which selects the first shown row.
            Call(panel, "SelectItemByItemIndex", 0);
            Modal(panel.DeleteIssue, form => Press(form, DialogResult.Yes));
            Assert.Single(Titles());
        }

        [Fact]
        public void P4_P5_TileAndListViews_SearchBoxFiltersTheList()
        {
            AddIssue("Wall clashes with duct");
            AddIssue("Door too narrow");
            panel.ShowIssueTileView(DlgMain.TileViewSize.Small);
            // The tile view is virtual, so its count is VirtualListSize rather than Items.
            Assert.Equal(2, Get<ListView>(panel, "lvIssueTiles").VirtualListSize);
            panel.ShowIssueListView();
            Assert.Equal(2, Get<DataGridView>(panel, "dgvIssues").RowCount);

            var search = Get<ToolStripTextBox>(panel, "tsTextBox_DisplayFilter");
            search.Text = "Door";
            // Setting the text alone does not filter. Calling the protected OnKeyUp raises the
            // KeyUp handlers as a released Return key would.
            typeof(Control).GetMethod("OnKeyUp", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(search.TextBox, new object[] { new KeyEventArgs(Keys.Return) });

            Assert.Equal(1, Get<DataGridView>(panel, "dgvIssues").RowCount);
            Assert.Equal("Door too narrow", Get<DataGridView>(panel, "dgvIssues").Rows[0].Cells[Globals.ISSUE_COLUMNNAME_TITLE].Value);
            // EndsWith allows for text in front of the title in the details label.
            Assert.EndsWith("Door too narrow", Get<Label>(Get<UcIssuesTitle>(panel, "ucIssuesTitle"), "lblIssueTitle").Text); // its details shown
        }

        [Fact]
        public void P7_P9_P10_EditTitle_StatusOwnerAndCommentsOfTheSelectedIssue()
        {
            AddIssue("Wall clashes with duct");
            Call(panel, "SelectItemByItemIndex", 0);
            Modal(() => Get<ToolStripButton>(panel, "tsButton_EditIssue").PerformClick(), form =>
            {
                if (form.GetType().Name != "DlgIssue") return false;
                // Return in the labels box with no label picked changes nothing.
                typeof(Control).GetMethod("OnKeyUp", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Get<ComboBox>(form, "cmbLabels"), new object[] { new KeyEventArgs(Keys.Return) });
                Get<TextBox>(form, "txtSubjectTopic").Text = "Wall clashes with duct on level 2";
                Get<Button>(form, "btnOk").PerformClick();
                return true;
            });
            // Resolving through the quick-edit control is expected to give the issue an owner,
            // which the next assertion checks.
            Get<Button>(Get<UcQuickEditIssues>(panel, "ucQuickEditIssues"), "btnActionResolve").PerformClick();
            BC_Issue issue = Project.GetIssueByIndex(0);
            Assert.True(issue.HasOwner());
            var owners = Get<ComboBox>(Get<UcQuickEditIssues>(panel, "ucQuickEditIssues"), "cbbAssignableUsers");
            // The unassigned entry is found by its type name; selecting it is expected to clear
            // the owner at once.
            owners.SelectedItem = owners.Items.Cast<object>().First(u => u.GetType().Name == "UnassignedUser");
            Assert.False(issue.HasOwner());
            // Comment indexes are zero-based, so the new comment lands at index comments: with 1
            // comment before, the new one is index 1.
            uint comments = issue.GetNumberOfComments();
            Get<TextBox>(Get<UcQuickComment>(panel, "ucQuickComment"), "edComment").Text = "Checked on site";
            Get<Button>(Get<UcQuickComment>(panel, "ucQuickComment"), "btnCommitComment").PerformClick();

            Assert.Equal("Wall clashes with duct on level 2", issue.GetTitle());
            Assert.Equal(BC_Issue.statusResolved, issue.GetStatus());
            Assert.Equal(comments + 1, issue.GetNumberOfComments());
            Assert.Equal("Checked on site", issue.GetCommentByIndex(comments).GetText());

            Get<UcIssueDetails>(panel, "ucIssueDetails").CommentsSelectedCommentIndex = comments;
            // Deleting the selected comment is a Delete key-up on the comments control, run inside
            // Modal so its confirmation is answered Yes.
            Modal(() => typeof(Control).GetMethod("OnKeyUp", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Get<Control>(Get<UcIssueDetails>(panel, "ucIssueDetails"), "ucIssueComments"), new object[] { new KeyEventArgs(Keys.Delete) }), form => Press(form, DialogResult.Yes));
            Assert.Equal(comments, issue.GetNumberOfComments());
        }

        [Fact]
        public void P14_SettingsDialogStoresTheUserEmail()
        {
            // The stored email is saved first and restored in finally, so other tests see the same
            // settings.
            string before = Globals.mWS_Params.User_email_OFFLINE;
            try
            {
                Modal(() => { Get<ToolStripDropDownButton>(panel, "tsDropDownButton_Misc").ShowDropDown(); Get<ToolStripMenuItem>(panel, "tsDropDownButton_Misc_Settings").PerformClick(); }, form =>
                {
                    if (form.GetType().Name != "DlgSettings") return false;
                    // Capitals and a trailing space test that the dialog trims and lowercases the
                    // address before storing it.
                    Get<TextBox>(form, "tb_Email").Text = "Site.Manager@Example.org ";
                    Get<Button>(form, "btnOK").PerformClick();
                    return true;
                });
                Assert.Equal("site.manager@example.org", Globals.mWS_Params.User_email_OFFLINE);
            }
            finally
            {
                // The current proxy values are passed back unchanged, so only the email is
                // restored.
                SettingsHelper.SetConnectionSettings(before, Globals.sProxyServer, Globals.iProxyPort.ToString(), Globals.sProxyName, Globals.sProxyPass, Globals.bProxyEnabled);
            }
        }

        [Fact]
        public void P11_P12_LargeSnapshotAndComponentInfo_ViewpointDeleteCaptureAndDefault()
        {
            AddIssue("Wall clashes with duct");
            Call(panel, "SelectItemByItemIndex", 0);
            Call(panel, "ShowIssueData", true);
            var shown = new List<string>();
            // This answer closes every modal form, message boxes included, and records each type
            // name for the Contains checks.
            Modal(() => Get<ToolStripButton>(panel, "tsButton_VPLargeView").PerformClick(), form =>
            {
                shown.Add(form.GetType().Name);
                form.Close();
                return true;
            });
            Assert.Contains("DlgZoom", shown);
            Modal(() => Get<ToolStripButton>(panel, "tsButton_VPViewpointInfo").PerformClick(), form =>
            {
                shown.Add(form.GetType().Name);
                form.Close();
                return true;
            });
            Assert.Contains("DlgIFCinfo", shown);

            BC_Issue issue = Project.GetIssueByIndex(0);
            Assert.True(issue.GetCommentByIndex(0).HasViewPoint());
            Get<UcIssueDetails>(panel, "ucIssueDetails").CommentsSelectedCommentIndex = 0;
            Get<ToolStripButton>(panel, "tsButton_VPDelete").PerformClick();
            Assert.False(issue.GetCommentByIndex(0).HasViewPoint());

            uint comments = issue.GetNumberOfComments();
            // With no arguments, Call finds the parameterless capture method.
            Call(panel, "VPCaptureViewpoint_CaptureScreenAndSaveViewpoint"); // capture: a comment with the viewer's view
            Assert.Equal(comments + 1, issue.GetNumberOfComments());
            Assert.True(issue.GetCommentByIndex(comments).GetViewPoint().HasSnapShot());

            Get<UcIssueDetails>(panel, "ucIssueDetails").CommentsSelectedCommentIndex = comments;
            // The new viewpoint must differ from the default first, or the MakeDefault assertion
            // would prove nothing.
            Assert.NotEqual(issue.GetCommentByIndex(comments).GetViewPointGuid(), issue.GetDefaultViewPoint().GetGuid());
            Get<ToolStripButton>(panel, "tsButton_VPMakeDefault").PerformClick();
            Assert.Equal(issue.GetCommentByIndex(comments).GetViewPointGuid(), issue.GetDefaultViewPoint().GetGuid());
        }

        [Fact]
        public void P5_FilterDialogShowsOnlyActiveIssues_SavedFilterListedAndApplied()
        {
            AddIssue("Wall clashes with duct");
            AddIssue("Door too narrow");
            // Issue index 0 is the first issue added, the wall issue. Resolving it leaves only the
            // door issue active for the filter at the end.
            Call(panel, "SelectItemByIssueIndex", 0u);
            Get<Button>(Get<UcQuickEditIssues>(panel, "ucQuickEditIssues"), "btnActionResolve").PerformClick();
            var filterItem = Get<ToolStripMenuItem>(panel, "tsMenuItemFilter");
            var grid = Get<DataGridView>(panel, "dgvIssues");

            // Only active issues, saved as a named filter (the name asked in its own dialog), then reset.
            var labels = new List<string>();
            var saved = new List<string>();
            // step tracks the dialog sequence across ticks: 0 untouched, 1 save clicked and
            // waiting for the name dialog, 2 name entered and waiting for that dialog to close, 3
            // done. Ticks in steps 1 and 3 only return true.
            int step = 0;
            Modal(filterItem.PerformClick, form =>
            {
                if (form.GetType().Name == "SaveIssueFilterDialog")
                {
                    Get<TextBox>(form, "txtName").Text = "Active only";
                    Get<Button>(form, "btnOK").PerformClick();
                    step = 2;
                }
                else if (form.GetType().Name != "IssueFilterView") return false;
                else if (step == 0)
                {
                    step = 1;
                    labels.Add(Get<Label>(form, "lblCustom1Filter").Text);
                    labels.Add(Get<Label>(form, "lblCustom2Filter").Text);
                    Get<CheckBox>(form, "chkShowActive").Checked = true;
                    form.BeginInvoke(new Action(Get<Button>(form, "btnSave").PerformClick)); // its name dialog is answered by a later tick
                }
                else if (step == 2 && !Application.OpenForms.Cast<Form>().Any(f => f.GetType().Name == "SaveIssueFilterDialog"))
                {
                    // The tick right after the name dialog's OK may still find that dialog open,
                    // which is why step 2 also waits until it is gone.
                    step = 3;
                    saved.AddRange(Get<ComboBox>(form, "cmbSavedFilters").Items.Cast<DropdownItemPair>().Select(i => i.second));
                    Get<Button>(form, "btnReset").PerformClick();
                    Get<Button>(form, "btnOk").PerformClick();
                }
                return true;
            });
            Assert.Equal(new[] { "Custom field 1:", "Custom field 2:" }, labels);
            // The saved-filter list starts with an empty entry, followed by the filter named here.
            Assert.Equal(new[] { "", "Active only" }, saved);
            // Reset was pressed before OK, so both issues are still listed.
            Assert.Equal(2, grid.RowCount);

            // The saved filter chosen: only the active issue is listed.
            Modal(filterItem.PerformClick, form =>
            {
                if (form.GetType().Name != "IssueFilterView") return false;
                var filters = Get<ComboBox>(form, "cmbSavedFilters");
                // The last entry is the filter saved above.
                filters.SelectedItem = filters.Items.Cast<DropdownItemPair>().Last();
                Get<Button>(form, "btnOk").PerformClick();
                return true;
            });
            Assert.Empty(messages);
            // Only the door issue is still active, so it is the single row left.
            Assert.Equal(1, grid.RowCount);
            Assert.Equal("Door too narrow", grid.Rows[0].Cells[Globals.ISSUE_COLUMNNAME_TITLE].Value);
        }
    }
}
