/*
 * Tests synchronization against a project held in a folder the test writes. That folder holds a
 * space, acme, with users.txt and a project, hospital. The project holds project.txt and
 * issues.bcfzip, plus smartviews.txt, clashrules.bcr or tables.txt for the features under test.
 * The constructor points the core's IssueServerStore registry value at the folder, sets the user,
 * turns auto sync off and creates an offline project; Close undoes these steps. Each test connects
 * through the connect dialog, changes sets or issues locally and in the store files, then
 * synchronizes and compares tree paths, issue titles and store contents.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using AlleTro;
using BCF_Manager;
using Telerik.WinControls.UI;
using Xunit;

namespace JaltaTraZoom.Tests
{
    /// <summary>
    /// V30: the main form behind the licence gate connected to a project of the issue server stand-in
    /// (a store folder the test writes) synchronizes its issues, shared smart view sets, clash rule
    /// sets and table sets with the store, settles a conflict in the conflict dialog and discards
    /// and reloads.
    /// </summary>
    public class SyncTests : BehindTheGate
    {
        const string Me = "site.manager@example.org";
        private readonly string project;
        /// <summary>
        /// door is the GUID of the store's issue; set is used as the GUID of the sets written into
        /// store files.
        /// </summary>
        private readonly string door = Guid.NewGuid().ToString(), set = Guid.NewGuid().ToString();
        /// <summary>
        /// Read when the instance is built, so Close can put the previous offline email back.
        /// </summary>
        private readonly string emailBefore = Globals.mWS_Params.User_email_OFFLINE;
        /// <summary>
        /// Auto sync as the main form loaded it; Close restores this state.
        /// </summary>
        private readonly bool autoSync;
        private readonly DlgMain panel;

        public SyncTests() : base("sync", 20, () => { IfcViewer.DNETViewerController.LoadLanguage("en"); ReloadPanel(); })
        {
            modalSeconds = 60;
            string space = Path.Combine(folder, "acme");
            project = Path.Combine(space, "hospital");
            Directory.CreateDirectory(project);
            // users.txt lists the one user; project.txt titles the project Hospital and gives that
            // user the editor role.
            File.WriteAllLines(Path.Combine(space, "users.txt"), new[] { Me });
            File.WriteAllLines(Path.Combine(project, "project.txt"), new[] { "title=Hospital", "user=" + Me + ",editor" });
            // The store starts with one issue, Door too narrow, by another author.
            WriteIssue("Door too narrow", "2026-01-01T10:00:00Z");
            // Sets the registry value through Registry; the runtime types of the arguments select
            // the overload.
            Registry("SetRegistryValue", false, "IssueServerStore", folder, true, true);
            panel = Get<DlgMain>(form, "_BCM_Main");
            SettingsHelper.SetConnectionSettings(Me, Globals.sProxyServer, Globals.iProxyPort.ToString(), Globals.sProxyName, Globals.sProxyPass, Globals.bProxyEnabled);
            autoSync = Globals.isAutoSyncEnabled; // as the main form loaded it
            if (autoSync) ClickOn("tsmi_ToggleAutosync"); // offline: the JaltaTra menu's toggle
            // An offline project exists before any test connects.
            panel.CreateNewOfflineProject(false);
        }

        protected override void Close()
        {
            // Toggles auto sync back only if its state differs from the one found at start.
            if (Globals.isAutoSyncEnabled != autoSync) ClickOn("tsmi_ToggleAutosync");
            SettingsHelper.SetConnectionSettings(emailBefore, Globals.sProxyServer, Globals.iProxyPort.ToString(), Globals.sProxyName, Globals.sProxyPass, Globals.bProxyEnabled);
            Registry("DeleteRegistryValue", false, "IssueServerStore", true);
            Modal(form.Close, modal => false);
        }

        /// <summary>
        /// The method is looked up by the runtime types of the given arguments, so each argument
        /// must have exactly the overload's parameter type, such as bool or string.
        /// </summary>
        static void Registry(string name, params object[] args) =>
            typeof(MainIfcForm).Assembly.GetType("BCFLicenseManager.ControllerRegistry").GetMethod(name, args.Select(a => a.GetType()).ToArray()).Invoke(null, args);

        /// <summary>The store's issues: the one door issue, as another user last changed it.</summary>
        private void WriteIssue(string title, string modified)
        {
            string file = Path.Combine(project, "issues.bcfzip");
            // The archive is rebuilt from scratch each time, holding only the door issue.
            File.Delete(file);
            // One entry, GUID/markup.bcf, whose Topic carries the GUID, status, title, author and
            // modified date.
            using (var zip = ZipFile.Open(file, ZipArchiveMode.Create))
            using (var s = zip.CreateEntry(door + "/markup.bcf").Open())
                new XDocument(new XElement("Markup", new XElement("Topic", new XAttribute("Guid", door), new XAttribute("TopicStatus", "Active"),
                    new XElement("Title", title), new XElement("CreationAuthor", "other@example.org"), new XElement("ModifiedDate", modified)))).Save(s);
        }

        private string[] StoredTitles()
        {
            // Collects the titles of every markup.bcf entry, sorted so the order in the archive
            // does not matter.
            using (var zip = ZipFile.OpenRead(Path.Combine(project, "issues.bcfzip")))
                return zip.Entries.Where(e => e.Name == "markup.bcf").Select(e => { using (var s = e.Open()) return (string)XDocument.Load(s).Root.Element("Topic").Element("Title"); }).OrderBy(t => t).ToArray();
        }

        /// <summary>Connects the panel to the space's project (signing in through the login library).</summary>
        private void Connect()
        {
            bool typed = false;
            // Acts in two rounds on the connect dialog. First it types the space acme and clicks
            // Connect; once the project list has items, it selects the first project and clicks
            // OK. A LoginForm is answered true without input, and other forms get false.
            Modal(() => Get<ToolStripSplitButton>(panel, "tsSplitButton_Connect").PerformButtonClick(), dialog =>
            {
                if (dialog.GetType().Name != "DlgConnect") return dialog.Name == "LoginForm";
                if (!typed)
                {
                    typed = true;
                    Get<ComboBox>(dialog, "cmb_WS").Text = "acme";
                    Get<Button>(dialog, "btnConnect").PerformClick();
                }
                else if (Get<ListView>(dialog, "lvProjects").Items.Count > 0)
                {
                    Get<ListView>(dialog, "lvProjects").Items[0].Selected = true;
                    Get<Button>(dialog, "btnOK").PerformClick();
                }
                return true;
            });
            // If the sync button is not enabled, the failure message joins the messages the base
            // collected.
            Assert.True(Get<CommandBarDropDownButton>(form, "tb_BC_Sync").Enabled, string.Join("|", messages));
        }

        /// <summary>
        /// Clicks the toolbar sync, answering every form it raises with false.
        /// </summary>
        private void Sync() => Modal(() => Get<CommandBarDropDownButton>(form, "tb_BC_Sync").PerformClick(), modal => false);

        private static IEnumerable<RadTreeNode> Nodes(RadTreeNodeCollection nodes) => nodes.Cast<RadTreeNode>().SelectMany(n => new[] { n }.Concat(Nodes(n.Nodes)));

        private static string[] Paths(RadTreeView tree) => Nodes(tree.Nodes).Select(NodePath).ToArray();

        private static string NodePath(RadTreeNode n) => n.Parent == null ? n.Text : NodePath(n.Parent) + "\\" + n.Text;

        private Func<Form, bool> SetName(string name) => modal =>
        {
            // Forms are compared by type name, and the clash rule set editor is included for the
            // conflict test.
            if (modal.GetType().Name != "SmartViewSetForm" && modal.GetType().Name != "TableSetForm" && modal.GetType().Name != "ClashRuleSetEditorForm") return false;
            Get<TextBox>(modal, "nameTextBox").Text = name;
            Get<Button>(modal, "btn_Ok").PerformClick();
            return true;
        };

        /// <summary>Adds a set to the tree's local sets (its second line) from the menu item, named in the set dialog.</summary>
        private void AddLocalSet(RadTreeView tree, string menuItem, string name)
        {
            // Nodes[1] is the Local root, and the set is added under the selected root.
            tree.SelectedNode = tree.Nodes[1];
            Modal(() => Get<ToolStripMenuItem>(form, menuItem).PerformClick(), SetName(name));
        }

        private BC_Project Project => Globals.mDataModel.GetActiveProject();

        /// <summary>Drags the first local set of the tree onto the project's root, the tree's first line.</summary>
        private static void DragFirstLocalSetOntoTheProject(RadTreeView tree)
        {
            tree.SelectedNode = tree.Nodes[1].Nodes[0];
            // The drop point is 60 pixels in and half a line down, on the tree's first line (the
            // project root). It is converted to screen coordinates because DragEventArgs carries
            // those.
            Point onto = tree.PointToScreen(new Point(60, tree.ItemHeight / 2));
            // OnDragDrop is protected, so the drop is raised by reflection, with the selected node
            // as the dragged data and a move effect.
            typeof(RadTreeView).GetMethod("OnDragDrop", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(tree, new object[] { new DragEventArgs(new DataObject(tree.SelectedNode), 0, onto.X, onto.Y, DragDropEffects.Move, DragDropEffects.Move) });
        }

        [Fact]
        public void V30_ToolbarSync_BringsAnIssueChangedInTheStore_PublishesANewOne()
        {
            Connect();
            // A local issue is added, then the store's issue gets a new title and a later modified
            // date.
            AddIssue("Railing missing");
            WriteIssue("Door too narrow for beds", "2026-02-01T10:00:00Z");
            Assert.Equal(new[] { "Door too narrow for beds" }, StoredTitles());

            // A single sync works both ways: the store's new title comes in and Railing missing
            // goes out.
            Sync();
            Assert.Equal(new[] { "Door too narrow for beds", "Railing missing" }, Titles());
            Assert.Equal(new[] { "Door too narrow for beds", "Railing missing" }, StoredTitles());
        }

        private void AddIssue(string title) => Modal(() => ClickOn("tb_AddIssue"), modal =>
        {
            if (modal.GetType().Name != "DlgIssue") return false;
            Get<TextBox>(modal, "txtSubjectTopic").Text = title;
            Get<Button>(modal, "btnOk").PerformClick();
            return true;
        });

        [Fact]
        public void V30_DiscardAndReloadIssues_DropsTheLocalChanges_KeepsTheStoresIssues()
        {
            Connect();
            // The store's issue, selected as the project opens, is edited here.
            Modal(() => ClickOn("tb_EditIssue"), modal =>
            {
                if (modal.GetType().Name != "DlgIssue") return false;
                Get<TextBox>(modal, "txtSubjectTopic").Text = "Door edited here";
                Get<Button>(modal, "btnOk").PerformClick();
                return true;
            });
            AddIssue("Railing missing");
            Assert.Equal(new[] { "Door edited here", "Railing missing" }, Titles());

            // Discard drops both the edit and the added issue; the grid and the project show only
            // the store's issue and no pending changes.
            Get<RadMenuItem>(form, "tbmi_BC_DiscardAndReload").PerformClick();
            Assert.Equal(new[] { "Door too narrow" }, Titles());
            Assert.Equal(1, Get<DataGridView>(panel, "dgvIssues").RowCount);
            Assert.False(Project.HasChanges());
            Assert.Equal(new[] { "Door too narrow" }, StoredTitles());
        }

        /// <summary>
        /// Reads the active project's issue titles by index, sorted.
        /// </summary>
        private string[] Titles() => Enumerable.Range(0, (int)Project.GetNumberOfIssues()).Select(i => Project.GetIssueByIndex((uint)i).GetTitle()).OrderBy(t => t).ToArray();

        [Fact]
        public void V30_SmartViewSetSharedAndSynchronizedLandsInTheStore_TheStoresShowsInTheOnlineRoot()
        {
            Connect();
            RadTreeView tree = Get<RadTreeView>(form, "SmartViewSetsTreeView");
            AddLocalSet(tree, "rmiAddSmartViewSet", "Shared views");
            Assert.Contains("Local\\Shared views", Paths(tree));

            // Shared: dragged from the local sets onto the project's.
            DragFirstLocalSetOntoTheProject(tree);
            Assert.Equal(new[] { "Hospital", "Hospital\\Shared views", "Local" }, Paths(tree));
            Sync();
            string file = Path.Combine(project, "smartviews.txt");
            // After the sync the store holds one line for the shared set, whose third tab field is
            // its name.
            Assert.Equal("Shared views", File.ReadAllLines(file).Single().Split('\t')[2]);

            // Appends to the store, in its line format, a set with the shared GUID, a view named
            // Doors, and a rule.
            File.AppendAllLines(file, new[] { "set\t" + set + "\tTheir views\t", "view\t" + Guid.NewGuid() + "\tDoors", "rule\t0\t1\tIFC class\t0\t0\tIFCDOOR\t3\t-65536\t" });
            // Synchronizing smart views alone brings the new set under the project root.
            Get<RadMenuItem>(form, "ddb_SynchronizeSmartViews").PerformClick();
            Assert.Contains("Hospital\\Their views\\Doors", Paths(tree));
        }

        [Fact]
        public void V30_ClashRuleSetChangedOnBothSides_TheConflictDialogAsks_TheirsLands()
        {
            string file = Path.Combine(project, "clashrules.bcr");
            // The store starts with one clash rule set, Coordination, under the shared GUID.
            new XElement("ClashRuleSets", new XElement("ClashRuleSet", new XAttribute("guid", set), new XAttribute("name", "Coordination"), new XAttribute("description", ""))).Save(file);
            Connect();
            RadTreeView rules = Get<RadTreeView>(form, "ConflictRulesTreeView");
            Assert.Equal(new[] { "Coordination" }, Paths(rules));

            rules.SelectedNode = rules.Nodes[0];
            // OnMouseUp is protected, so a left-button mouse-up on the first line is raised by
            // reflection before the edit button is used.
            typeof(RadTreeView).GetMethod("OnMouseUp", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(rules, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 60, 1, 0) });
            Modal(() => Get<CommandBarButton>(form, "tb_EditCD").PerformClick(), SetName("Mine"));
            Assert.Equal(new[] { "Mine" }, Paths(rules));
            // The store now holds the same set renamed Theirs, so both sides have changed it.
            new XElement("ClashRuleSets", new XElement("ClashRuleSet", new XAttribute("guid", set), new XAttribute("name", "Theirs"), new XAttribute("description", ""))).Save(file);

            // File > Synchronize (enabled as the File menu opens while connected).
            var questions = new List<string>();
            Get<ToolStripMenuItem>(form, "FileMenu").PerformClick();
            Modal(() => Get<ToolStripMenuItem>(form, "SynchronizeFileMenu").PerformClick(), modal =>
            {
                if (!(modal is ConflictSolver)) return false;
                questions.Add(Get<Label>(modal, "lbl_question").Text);
                // Discard is chosen and Keep both is cleared, so the local change gives way to the
                // store's.
                Get<RadioButton>(modal, "rb_Discard").Checked = true;
                Get<RadioButton>(modal, "rb_KeepBoth").Checked = false;
                Get<Button>(modal, "buttonOK").PerformClick();
                return true;
            });
            Assert.Single(questions);
            // Exactly one conflict was asked about, and its question names the local set.
            Assert.Contains("\"Mine\"", questions[0]);
            Assert.Equal(new[] { "Theirs" }, Paths(rules));
            Assert.Equal("Theirs", (string)XElement.Load(file).Element("ClashRuleSet").Attribute("name"));
        }

        [Fact]
        public void V30_TablesSharedAndSynchronized_DiscardAndReloadRestoresTheStoresTableSet()
        {
            string file = Path.Combine(project, "tables.txt");
            // The store starts with set Quantities holding table Walls, of type 0, on
            // Attributes|Name.
            File.WriteAllLines(file, new[] { "set\t" + set + "\tQuantities\t", "table\t" + Guid.NewGuid() + "\tWalls\t\t0\tAttributes|Name" });
            Connect();
            RadTreeView tree = Get<RadTreeView>(form, "TableSetsTreeView");
            Assert.Equal(new[] { "Hospital", "Hospital\\Quantities", "Hospital\\Quantities\\Walls", "Local" }, Paths(tree));

            // A local set shared and synchronized goes to the store.
            AddLocalSet(tree, "rmiAddTableSet", "Mine");
            // Share all moves the local set under the project root.
            Get<ToolStripMenuItem>(form, "rmiShareAllTables").PerformClick();
            Assert.Contains("Hospital\\Mine", Paths(tree));
            Sync();
            Assert.Contains("\tMine\t", File.ReadAllText(file));

            // The table removed here comes back from the store.
            tree.SelectedNode = Nodes(tree.Nodes).First(n => n.Text == "Walls");
            Get<ToolStripMenuItem>(form, "rmiRemoveTable").PerformClick();
            Assert.DoesNotContain("Hospital\\Quantities\\Walls", Paths(tree));
            // Discard and reload of tables restores the store's Walls table.
            Get<RadMenuItem>(form, "ddb_DiscardAndReloadTables").PerformClick();
            Assert.Contains("Hospital\\Quantities\\Walls", Paths(tree));
        }

        [Fact]
        public void V30_TableSetSharedOffline_KeptOnConnecting_SynchronizeSendsIt()
        {
            RadTreeView tree = Get<RadTreeView>(form, "TableSetsTreeView");
            AddLocalSet(tree, "rmiAddTableSet", "Offline tables");
            Get<ToolStripMenuItem>(form, "rmiShareAllTables").PerformClick();
            // Offline, the project root is Not connected, and the shared set sits under it.
            Assert.Contains("Not connected\\Offline tables", Paths(tree));

            Connect();
            // On connecting, the root takes the title Hospital and keeps the set.
            Assert.Contains("Hospital\\Offline tables", Paths(tree));
            Sync();
            Assert.Contains("\tOffline tables\t", File.ReadAllText(Path.Combine(project, "tables.txt")));
        }

        [Fact]
        public void V30_TableSetDraggedOntoTheOnlineRoot_ImportingABcfFileSynchronizesItFirst()
        {
            Connect();
            RadTreeView tree = Get<RadTreeView>(form, "TableSetsTreeView");
            AddLocalSet(tree, "rmiAddTableSet", "Dragged");
            DragFirstLocalSetOntoTheProject(tree);
            Assert.Equal(new[] { "Hospital", "Hospital\\Dragged", "Local" }, Paths(tree));

            // Import BCF: the project's changes are synchronized before the file is asked for (the dialog is closed).
            Modal(() => Get<RadMenuItem>(form, "tbmi_BC_ImportBCF").PerformClick(), modal => false);
            Assert.Contains("\tDragged\t", File.ReadAllText(Path.Combine(project, "tables.txt")));
        }

        [Fact]
        public void V30_SmartViewSetRenamedInPlaceAndShared_SynchronizeSendsTheNewName()
        {
            Connect();
            RadTreeView tree = Get<RadTreeView>(form, "SmartViewSetsTreeView");
            AddLocalSet(tree, "rmiAddSmartViewSet", "Draft");

            // Renamed in the tree's editor (Enter keeps the text); a free licence renames local sets only.
            tree.SelectedNode = tree.Nodes[1].Nodes[0];
            // BeginEdit returning true shows editing is allowed; the in-place editor is the tree's
            // single child TextBox.
            Assert.True(tree.SelectedNode.BeginEdit());
            TextBox editor = tree.Controls.OfType<TextBox>().Single();
            editor.Text = "Ward views";
            // Enter, raised through the protected OnKeyDown, commits the new text.
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(editor, new object[] { new KeyEventArgs(Keys.Enter) });
            Assert.Equal(new[] { "Hospital", "Local", "Local\\Ward views" }, Paths(tree));

            DragFirstLocalSetOntoTheProject(tree);
            Sync();
            // The store's single smart view line carries the new name.
            Assert.Equal("Ward views", File.ReadAllLines(Path.Combine(project, "smartviews.txt")).Single().Split('\t')[2]);
        }
    }
}
