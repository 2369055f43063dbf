using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AlleTro;
using BCF_Manager;
using Telerik.WinControls.UI;
using Xunit;

namespace JaltaTraZoom.Tests
{
    /// <summary>
    /// V17, V18, V21, P13: clash rules and rule sets, clash runs over two IFC models that share an
    /// element's GlobalId (one duplicate clash), grouping, ignoring, reporting to the issue panel
    /// and updating the conflict issues, through the main form's own handlers behind the licence
    /// gate. Modal dialogs are answered from a timer on the UI thread.
    /// </summary>
    public class ClashTests : BehindTheGate
    {
        private readonly string shared = IfcFiles.NewGlobalId();

        // The issue panel is loaded once a process (a static flag): each test's form is a new start.
        public ClashTests() : base("clash", 15, () => { IfcViewer.DNETViewerController.LoadLanguage("en"); ReloadPanel(); }) { }

        // The question whether to save the changed project is closed unanswered.
        protected override void Close() => Modal(form.Close, modal => false);

        private RadTreeView Rules => Get<RadTreeView>(form, "ConflictRulesTreeView");
        private RadTreeView Results => Get<RadTreeView>(form, "ClashResultsTreeView");
        private ClashRuleEditorForm Editor => Get<ClashRuleEditorForm>(form, "_clashRuleEditorForm");
        private static IEnumerable<RadTreeNode> Nodes(RadTreeNodeCollection nodes) => nodes.Cast<RadTreeNode>().SelectMany(n => new[] { n }.Concat(Nodes(n.Nodes)));
        private RadTreeNode Clash => Nodes(Results.Nodes).First(n => n.Level == 2);
        private BC_Project Project => Globals.mDataModel.GetActiveProject();
        /// <summary>The issues of the panel's project made from this test's clash.</summary>
        private BC_Issue[] Reported => Enumerable.Range(0, (int)Project.GetNumberOfIssues()).Select(i => Project.GetIssueByIndex((uint)i)).Where(i => i.GetTitle().Contains("Duplicate " + shared)).ToArray();

        /// <summary>A click on the node: mouse down selects it, mouse up tells the view; a double click follows when asked.</summary>
        private static void MouseClick(RadTreeView tree, RadTreeNode node, bool twice = false)
        {
            int line = Nodes(tree.Nodes).Where(n => n.Visible && (n.Parent == null || n.Parent.Expanded)).ToList().IndexOf(node);
            var args = new MouseEventArgs(MouseButtons.Left, 1, 60, line * (tree.ItemHeight + tree.SpacingBetweenNodes) + 1, 0);
            foreach (string name in twice ? new[] { "OnMouseDown", "OnMouseUp", "OnMouseDoubleClick" } : new[] { "OnMouseDown", "OnMouseUp" })
                typeof(RadTreeView).GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(tree, new object[] { args });
            Application.DoEvents();
        }

        /// <summary>How far the point is from the camera's line of sight (0 when the camera looks at it).</summary>
        private static double OffSight(params double[] point)
        {
            double[] c = IfcViewer.DNETViewerController.IssueApiGetCamera(), v = { point[0] - c[0], point[1] - c[1], point[2] - c[2] };
            return Math.Sqrt(Math.Pow(v[1] * c[5] - v[2] * c[4], 2) + Math.Pow(v[2] * c[3] - v[0] * c[5], 2) + Math.Pow(v[0] * c[4] - v[1] * c[3], 2));
        }

        /// <summary>Two models: a.ifc and b.ifc hold a wall with the same GlobalId (b's is a copy) and walls of their own.</summary>
        private void OpenModels()
        {
            string a = IfcFiles.Write(Path.Combine(folder, "a.ifc"), new[] { "Level A" }, IfcFiles.Element("Wall A1", "Level A"), new IfcElementSpec { Name = "Shared wall", Storey = "Level A", GlobalId = shared, Location = new[] { 10.0, 0, 0 } });
            string b = WriteB(true);
            Open(a, b);
        }

        private string WriteB(bool withSharedWall) =>
            IfcFiles.Write(Path.Combine(folder, "b.ifc"), new[] { "Level B" }, new IfcElementSpec { Name = "Wall B1", Storey = "Level B", Location = new[] { 0, 40.0, 0 } }, new IfcElementSpec { Name = "Shared wall copy", Storey = "Level B", GlobalId = withSharedWall ? shared : IfcFiles.NewGlobalId(), Location = new[] { 20.0, 0, 0 } });

        /// <summary>The toolbar's Add opens the rule editor on a new rule; the source set's rules are imported from a file, the title typed in and Save pressed.</summary>
        private void AddRule(string title, string minimumDistance = null, string sourceRules = null)
        {
            Get<CommandBarButton>(form, "tb_AddRuleCD").PerformClick();
            Assert.True(Editor.Visible);
            if (sourceRules != null)
                Modal(() => Editor.GetSourceEntityQueryEditorUserControl().GetImportButton().PerformClick(),
                    modal => modal.GetType().FullName.Contains("DialogForm") && ChooseFile(Get<FileDialog>(modal, "owner"), modal, sourceRules));
            Get<TextBox>(Editor, "titleTextBox").Text = title;
            Get<CheckBox>(Editor, "clashTypeCheckBox").Checked = false;
            if (minimumDistance != null)
            {
                Get<CheckBox>(Editor, "distanceTypeCheckBox").Checked = true;
                Get<TextBox>(Editor, "minimumDistanceTextBox").Text = minimumDistance;
                Call(Editor, "MinimumDistanceTextBox_Validated", Get<TextBox>(Editor, "minimumDistanceTextBox"));
            }
            Editor.GetSourceEntityQueryEditorUserControl().GetSaveButton().PerformClick();
            Application.DoEvents();
            Assert.False(Editor.Visible);
        }

        private void EditRuleSet(string name) => Modal(() => Get<CommandBarButton>(form, "tb_EditCD").PerformClick(), modal =>
        {
            if (!(modal is ClashRuleSetEditorForm)) return false;
            Get<TextBox>(modal, "nameTextBox").Text = name;
            Get<Button>(modal, "btn_Ok").PerformClick();
            return true;
        });

        private string[] RuleTree() => Nodes(Rules.Nodes).Select(n => new string(' ', n.Level) + n.Text).ToArray();

        /// <summary>The source set's rule as the rule editor shows it: property, operator, value.</summary>
        private string SourceRule() => string.Join(" ", new[] { 1, 2, 3 }.Select(i => Editor.GetClashRuleEditorSourceSetGridView().Rows[0].Cells[i].Value));

        [Fact]
        public void V17_RuleWithFlagsAndDistance_RuleSetRenamed_ExportedRemovedImported()
        {
            OpenModels();
            // The source set's rule, on a property of the loaded models, imported into the editor.
            string walls = Path.Combine(folder, "walls.txt");
            File.WriteAllLines(walls, new[] { "Any element\tIFC class\tis\tIFCWALL\tShow\tWhite\t" });
            AddRule("Duplicated walls", "0.5", walls);
            Assert.Equal(new[] { "Clash rule set 1", " Duplicated walls" }, RuleTree());

            // Edit shows the rule as saved: duplicates on, clashes off, the minimum distance in metres, the source set's rule.
            MouseClick(Rules, Rules.Nodes[0].Nodes[0]);
            Get<CommandBarButton>(form, "tb_EditCD").PerformClick();
            Assert.Equal("Duplicated walls", Get<TextBox>(Editor, "titleTextBox").Text);
            Assert.Equal("IFC class is IFCWALL", SourceRule());
            Assert.True(Get<CheckBox>(Editor, "duplicateTypeCheckBox").Checked);
            Assert.False(Get<CheckBox>(Editor, "clashTypeCheckBox").Checked);
            Assert.True(Get<CheckBox>(Editor, "distanceTypeCheckBox").Checked);
            Assert.Equal("0.5", Get<TextBox>(Editor, "minimumDistanceTextBox").Text);
            // A change cancelled is not kept.
            Get<CheckBox>(Editor, "duplicateTypeCheckBox").Checked = false;
            Editor.GetSourceEntityQueryEditorUserControl().GetCancelButton().PerformClick();
            Application.DoEvents();
            Assert.False(Editor.Visible);

            // The rule set's editor: an empty name leaves the name as it was; a name renames it.
            MouseClick(Rules, Rules.Nodes[0]);
            EditRuleSet("");
            Assert.Equal("Clash rule set 1", Rules.Nodes[0].Text);
            MouseClick(Rules, Rules.Nodes[0]);
            EditRuleSet("Coordination");
            Assert.Equal("Coordination", Rules.Nodes[0].Text);

            // Exported, the rule removed, imported again.
            string file = Path.Combine(folder, "rules.bcr");
            Modal(() => Get<RadMenuItem>(form, "ddb_ExportAllClashRuleSetsCD").PerformClick(), Choose("SaveFileDialog", file));
            var saved = System.Xml.Linq.XElement.Load(file).Descendants("ClashRule").Single();
            Assert.Equal(new[] { "Duplicated walls", "true", "false", "true", "0.5" }, new[] { "title", "Duplicate", "Point", "Distance", "MinimumDistance" }.Select(a => (string)saved.Attribute(a)));
            MouseClick(Rules, Rules.Nodes[0].Nodes[0]);
            Get<CommandBarButton>(form, "tb_RemoveRuleCD").PerformClick();
            Assert.Equal(new[] { "Coordination" }, RuleTree());
            Modal(() => Get<RadMenuItem>(form, "ddb_ImportClashRuleSetCD").PerformClick(), Choose("OpenFileDialog", file));
            Assert.Equal(new[] { "Coordination", " Duplicated walls" }, RuleTree());
            MouseClick(Rules, Rules.Nodes[0].Nodes[0]);
            Get<CommandBarButton>(form, "tb_EditCD").PerformClick();
            Assert.Equal("IFC class is IFCWALL", SourceRule());
            Editor.GetSourceEntityQueryEditorUserControl().GetCancelButton().PerformClick();
        }

        [Fact]
        public void V21_ImportedRuleSetsInConflict_AnsweredInTheConflictDialog()
        {
            OpenModels();
            AddRule("Duplicated walls");
            string file = Path.Combine(folder, "rules.bcr");
            Modal(() => Get<RadMenuItem>(form, "ddb_ExportAllClashRuleSetsCD").PerformClick(), Choose("SaveFileDialog", file));
            // Changed here since: the set renamed, the rule retitled.
            MouseClick(Rules, Rules.Nodes[0]);
            EditRuleSet("Mine");
            MouseClick(Rules, Rules.Nodes[0].Nodes[0]);
            Get<CommandBarButton>(form, "tb_EditCD").PerformClick();
            Get<TextBox>(Editor, "titleTextBox").Text = "My walls";
            Editor.GetSourceEntityQueryEditorUserControl().GetSaveButton().PerformClick();

            // Cancel in the conflict dialog stops the import: nothing changes.
            Modal(() => Get<RadMenuItem>(form, "ddb_ImportClashRuleSetCD").PerformClick(), modal =>
            {
                if (Choose("OpenFileDialog", file)(modal)) return true;
                if (!(modal is ConflictSolver)) return false;
                Get<Button>(modal, "buttonCancel").PerformClick();
                return true;
            });
            Assert.Equal(new[] { "Mine", " My walls" }, RuleTree());

            var questions = new List<string>();
            Modal(() => Get<RadMenuItem>(form, "ddb_ImportClashRuleSetCD").PerformClick(), modal =>
            {
                if (Choose("OpenFileDialog", file)(modal)) return true;
                if (!(modal is ConflictSolver)) return false;
                questions.Add(Get<Label>(modal, "lbl_question").Text);
                // The set: the file's version (discard mine); the rule: keep both.
                Get<RadioButton>(modal, questions.Count == 1 ? "rb_Discard" : "rb_KeepBoth").Checked = true;
                Get<RadioButton>(modal, questions.Count == 1 ? "rb_KeepBoth" : "rb_Discard").Checked = false;
                Get<Button>(modal, "buttonOK").PerformClick();
                return true;
            });
            Assert.Equal(2, questions.Count);
            Assert.Contains("\"Mine\"", questions[0]);
            Assert.Contains("\"Duplicated walls\"", questions[1]);
            Assert.Equal(new[] { "Clash rule set 1", " My walls", " Duplicated walls" }, RuleTree());
        }

        [Fact]
        public void P13_ClashReportedAsIssue_ClosedWhenSolved_ReopenedWhenFoundAgain()
        {
            OpenModels();
            AddRule("Duplicated walls");
            AddRule("Walls twice"); // two rules: the duplicate is found twice, reported as two conflict issues
            Get<ToolStripMenuItem>(form, "ValidateMenu").ShowDropDown(); ClickOn("RunValidateMenu");
            for (int i = 0; i < 2; i++)
            {
                MouseClick(Results, Nodes(Results.Nodes).First(n => n.Level == 2 && !n.Text.EndsWith("(Reported)")));
                Modal(() => ClickOn("tb_ReportOfflineClashes"), modal =>
                {
                    if (modal.GetType().Name != "ClashImport") return false;
                    Get<ComboBox>(modal, "cmbMilestone").Text = "Phase 2"; // typed: added once, then reused
                    Get<Button>(modal, "btnOk").PerformClick();
                    return true;
                });
            }
            Assert.Equal(2, Reported.Length);
            Assert.Equal(1u, Project.GetNumberOfMilestones());
            Assert.All(Reported, issue => Assert.Equal("Phase 2", Project.GetMilestoneLabelByIndex(issue.GetMilestone())));
            Action updateIssues = () => Modal(() => ClickOn("tb_UpdateIssue"), modal =>
            {
                if (modal.GetType().Name != "UpdateIssue") return false;
                Get<CheckBox>(modal, "cb_SelectedIssuesOnly").Checked = false;
                Get<CheckBox>(modal, "cb_CloseIssuesWhereAllConflictsAreSolved").Checked = true;
                Get<CheckBox>(modal, "cb_ReopenPreviuoslyClosedIssues").Checked = true;
                Get<Button>(modal, "btn_Update").PerformClick();
                return true;
            });
            // Updated while the clash is still found: the issue stays open.
            updateIssues();
            Assert.All(Reported, issue => Assert.Equal(BC_Issue.statusActive, issue.GetStatus()));

            // b's wall gets a GlobalId of its own: reloaded and run again, the clash is solved.
            Action reloadBAndRun = () =>
            {
                Get<RadTreeView>(form, "IfcTreeView").SelectedNode = Get<RadTreeView>(form, "IfcTreeView").Nodes.Cast<RadTreeNode>().First(n => n.Text == "b.ifc");
                ClickOn("tv_tsmiLoadModel");
                Get<ToolStripMenuItem>(form, "ValidateMenu").ShowDropDown(); ClickOn("RunValidateMenu");
            };
            WriteB(false);
            reloadBAndRun();
            Assert.Equal("Duplicates (0)", Results.Nodes[0].Text);
            updateIssues(); // both closed, each with its own snapshot
            Assert.Empty(messages);
            Assert.All(Reported, issue => Assert.Equal(BC_Issue.statusClosed, issue.GetStatus()));

            // The shared GlobalId back: the reported clash is found again and its issue reopened.
            WriteB(true);
            reloadBAndRun();
            Assert.EndsWith("(Reported)", Clash.Text);
            updateIssues();
            Assert.All(Reported, issue => Assert.Equal(BC_Issue.statusActive, issue.GetStatus()));
        }

        [Fact]
        public void V18_OneDuplicateClash_GroupedIgnoredMarkedNewAndReportedToThePanel()
        {
            OpenModels();
            AddRule("Duplicated walls");
            Get<ToolStripMenuItem>(form, "ValidateMenu").ShowDropDown(); ClickOn("RunValidateMenu");
            Assert.False(Get<CommandBarButton>(form, "tb_IgnoreConflicts").Enabled); // nothing selected yet
            Assert.Equal(new[] { "Duplicates (1)", "Duplicates", "Duplicate " + shared + " (Unhandled)", "a.ifc: Shared wall", "b.ifc: Shared wall copy" },
                Nodes(Results.Nodes).Select(n => n.Text));

            // Zoom to clash (a double click): the camera looks at both components, then at the one double-clicked.
            MouseClick(Results, Clash, true);
            Assert.True(OffSight(15, 0, 0) < 1e-6);
            // The clash properties show the clash; Copy value copies the clicked row's value.
            var properties = Get<RadGridView>(form, "ClashRulePropertyGrid");
            Assert.Equal(new[] { "Name", "Status", "Rule", "Source", "Target" }, properties.Rows.Select(r => r.Cells[0].Value));
            typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Get<DataGridView>(properties, "_view"), new object[] { new DataGridViewCellEventArgs(1, 2) });
            Get<ToolStripMenuItem>(form, "mv_ClashesPropCopyValue").PerformClick();
            Assert.Equal("Duplicated walls", Clipboard.GetText());
            Clash.Expanded = true;
            MouseClick(Results, Clash.Nodes[1], true);
            Assert.True(OffSight(20, 0, 0) < 1e-6);
            Assert.Equal("Name=Shared wall copy", properties.Rows[0].Cells[0].Value + "=" + properties.Rows[0].Cells[1].Value);

            // Grouped by source component and by a property (picked from the models' properties).
            Modal(() => ClickOn("tb_ClashGroupingCD"), modal =>
            {
                if (!(modal is ConflictGrouping)) return false;
                Get<CheckBox>(modal, "chk_Guid").Checked = true;
                Get<RadioButton>(modal, "rb_SourceComponent").Checked = true;
                Get<RadDropDownButton>(modal, "ddbProperty").Items.OfType<RadMenuItem>().First(i => i.Text == "Reference").PerformClick();
                Assert.Equal("Pset_Test", Get<Label>(modal, "lbl_PropertySet").Text);
                Get<Button>(modal, "buttonOK").PerformClick();
                return true;
            });
            Assert.Equal("Shared wall / R-Shared wall", Results.Nodes[0].Nodes[0].Text);

            // Ignored: hidden while the ignored filter is off; marked new again.
            MouseClick(Results, Clash);
            ClickOn("tb_IgnoreConflicts");
            Assert.EndsWith("(Ignored)", Clash.Text);
            ClickOn("ddb_FilterIgnoredCD");
            Assert.Equal("Duplicates (0)", Results.Nodes[0].Text);
            ClickOn("ddb_FilterIgnoredCD");
            MouseClick(Results, Clash);
            ClickOn("tb_MarkAsNew");
            Assert.EndsWith("(Unhandled)", Clash.Text);

            // Reported as an issue: the clash import dialog makes it, and the panel lists it.
            MouseClick(Results, Clash);
            Modal(() => ClickOn("tb_ReportOfflineClashes"), modal =>
            {
                if (modal.GetType().Name != "ClashImport") return false;
                Get<Button>(modal, "btnOk").PerformClick();
                return true;
            });
            Assert.EndsWith("(Reported)", Clash.Text);
            Assert.Single(Reported);
            var list = Get<DataGridView>(Get<DlgMain>(form, "_BCM_Main"), "dgvIssues");
            Assert.Contains(list.Rows.Cast<DataGridViewRow>(), r => (r.Cells[Globals.ISSUE_COLUMNNAME_TITLE].Value as string ?? "").Contains("Duplicate " + shared));
        }

        [Fact]
        public void V17_RuleSetClickedInTheTree_EnablesToolbarEditAndRemove_EditRenamesIt()
        {
            AddRule("Walls");
            AddRule("Doors"); // nothing selected: a second set
            Assert.False(Get<CommandBarButton>(form, "tb_EditCD").Enabled);

            MouseClick(Rules, Rules.Nodes[1]);
            Assert.True(Get<CommandBarButton>(form, "tb_EditCD").Enabled);
            Assert.True(Get<CommandBarButton>(form, "tb_RemoveRuleCD").Enabled);
            EditRuleSet("Coordination");
            Assert.Equal(new[] { "Clash rule set 1", " Walls", "Coordination", " Doors" }, RuleTree());
        }
    }
}
