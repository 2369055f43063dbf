/*
 * Drives the viewer's main form end to end: each test writes small IFC files into the test folder,
 * opens or adds them through menu clicks, dialog answers or a handler invoked by reflection, then
 * reads the result back from the form's named controls fetched with Get. The model tree is
 * flattened depth first and searched by node text, so when two nodes share a text the first in
 * that order is used. After a selection, Application.DoEvents lets the form's selection handlers
 * fill the properties panel before assertions read it. The recent-file lists are read straight
 * from the current user's registry, and the messages list is checked to see which dialogs were
 * raised.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AlleTro;
using Telerik.WinControls.UI;
using Xunit;

namespace JaltaTraZoom.Tests
{
    /// <summary>
    /// V1, V2, V3, V5, V15: model files opened, added, saved and closed through the main form's own
    /// handlers, behind the licence gate as Program starts the form; the core reads the IFC files
    /// the tests write. Modal dialogs are answered from a timer on the UI thread.
    /// </summary>
    public class ViewerTests : BehindTheGate
    {
        public ViewerTests() : base("viewer") { }

        protected override void Close() => Modal(form.Close, modal => { modal.DialogResult = DialogResult.No; return true; }); // a changed project is not saved

        /// <summary>
        /// Looked up again on every access, so it always reads the form's current tree field.
        /// </summary>
        private RadTreeView ModelTree => Get<RadTreeView>(form, "IfcTreeView");

        /// <summary>
        /// Lazy pre-order walk: a root comes before its children, so a.ifc yields a.ifc, Project,
        /// Site, Building, Level A, its walls, and only then the nodes of b.ifc.
        /// </summary>
        private IEnumerable<RadTreeNode> Nodes(RadTreeNodeCollection nodes) => nodes.Cast<RadTreeNode>().SelectMany(n => new[] { n }.Concat(Nodes(n.Nodes)));

        /// <summary>
        /// First throws InvalidOperationException when no node carries the text, which fails the
        /// test at that point.
        /// </summary>
        private RadTreeNode Node(string text) => Nodes(ModelTree.Nodes).First(n => n.Text == text);

        /// <summary>
        /// Only top-level nodes, one per model, sorted so the order of loading does not matter; a
        /// model's prefix is part of its text, as in "ARK b.ifc".
        /// </summary>
        private string[] Roots() => ModelTree.Nodes.Cast<RadTreeNode>().Select(n => n.Text).OrderBy(t => t).ToArray();

        /// <summary>
        /// Writes two storeys, the given one and the same name plus " roof", and puts every element
        /// on the first; a name starting with "Door" gives IFCDOOR, any other IFCWALL. For example,
        /// Model("b.ifc", "Level B", "Wall B1", "Door B2") gives one wall and one door on Level B.
        /// A second call with the same name targets the same path, which V5 uses to change a model
        /// on disk.
        /// </summary>
        private string Model(string name, string storey, params string[] elements) =>
            IfcFiles.Write(Path.Combine(folder, name), new[] { storey, storey + " roof" }, elements.Select(e => IfcFiles.Element(e, storey, e.StartsWith("Door") ? "IFCDOOR" : "IFCWALL")).ToArray());

        /// <summary>The properties panel's rows as name=value.</summary>
        private string[] PropertyRows() =>
            Get<RadGridView>(form, "PropertiesGrid").Rows.Select(r => r.Cells[0].Value + "=" + r.Cells[1].Value).ToArray();

        /// <summary>
        /// Each tab button's text, with "*" after the pressed one, so "Attributes*", "Pset_Test"
        /// means the attributes tab is shown.
        /// </summary>
        private string[] Tabs() => Get<List<RadToggleButton>>(form, "_propertyTabButtons").Select(b => b.Text + (b.IsChecked ? "*" : "")).ToArray();

        [Fact]
        public void V1_V15_TwoModelsOpenedFromTheFileMenu_TreesPropertiesCopyAndSearch()
        {
            string a = Model("a.ifc", "Level A", "Wall A1", "Wall A2");
            string b = Model("b.ifc", "Level B", "Wall B1", "Door B2");
            // Both files go to one Open call; each becomes its own root in the tree.
            Open(a, b);

            Assert.Empty(messages);
            Assert.Equal(new[] { "a.ifc", "b.ifc" }, Roots());
            RadTreeNode storey = Node("Level B");
            // For i from 0 to 3, Parent is applied 4 - i times to the storey: four steps reach
            // b.ifc, three Project, two Site and one Building, so the chain is file, Project,
            // Site, Building, storey.
            Assert.Equal(new[] { "b.ifc", "Project", "Site", "Building" }, Enumerable.Range(0, 4).Select(i => Enumerable.Repeat(0, 4 - i).Aggregate(storey, (n, _) => n.Parent).Text));
            // Children keep the order the elements were written in; they are not sorted.
            Assert.Equal(new[] { "Wall B1", "Door B2" }, storey.Nodes.Cast<RadTreeNode>().Select(n => n.Text));
            Assert.Equal(new[] { "Wall A1", "Wall A2" }, Node("Level A").Nodes.Cast<RadTreeNode>().Select(n => n.Text));

            // Selecting an element shows its name and a tab for its attributes and one for its property set.
            ModelTree.SelectedNode = Node("Wall A2");
            // The selection is handled through the message loop, so the panel is only filled after
            // pending events run.
            Application.DoEvents();
            Assert.Equal("Wall A2", Get<RadPanel>(form, "PropertyName").Controls[0].Text);
            // The GlobalId is taken from the written file itself: on the line holding 'Wall A2' it
            // is the text inside the first pair of single quotes.
            string globalId = File.ReadAllLines(a).First(l => l.Contains("'Wall A2'")).Split('\'')[1];
            Assert.Equal(new[] { "Attributes*", "Pset_Test" }, Tabs());
            Assert.Equal(new[] { "Name=Wall A2", "GlobalId=" + globalId, "IFC class=IFCWALL" }, PropertyRows());

            // The property set's tab shows its rows under the set's name, the grouping column hidden; copy value copies the selected row's value.
            Get<List<RadToggleButton>>(form, "_propertyTabButtons")[1].PerformClick();
            // Pressing the second button moves the "*" to it; only one tab is pressed at a time.
            Assert.Equal(new[] { "Attributes", "Pset_Test*" }, Tabs());
            var grid = Get<RadGridView>(form, "PropertiesGrid");
            // The RadGridView's private _view field holds the DataGridView that is drawn, so
            // visible columns and shown rows are read from it.
            var shown = Get<DataGridView>(grid, "_view");
            Assert.Equal(new[] { "Name", "Value" }, shown.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).Select(c => c.HeaderText));
            // Each shown row becomes its visible non-null cell values joined by spaces: the first
            // row holds only the set's name, the second the Reference row's name and value.
            Assert.Equal(new[] { "Pset_Test", "Reference R-Wall A2" }, shown.Rows.Cast<DataGridViewRow>().Select(r => string.Join(" ", r.Cells.Cast<DataGridViewCell>().Where(c => c.Visible && c.Value != null).Select(c => c.Value))));
            // grid.Rows holds only the set's own rows, so Rows[0] is the Reference row, not the
            // name row drawn above it.
            grid.CurrentRow = grid.Rows[0];
            grid.Rows[0].IsSelected = true;
            ClickOn("mv_PropCopyValue");
            Assert.Equal("R-Wall A2", Clipboard.GetText());

            // The types tree lists the elements by IFC class.
            ClickOn("tb_TypeTree");
            // ToDictionary throws if two class nodes share a text, so each IFC class must appear
            // once at the top level.
            var types = Get<RadTreeView>(form, "TypesTreeView").Nodes.Cast<RadTreeNode>().ToDictionary(n => n.Text, n => n.Nodes.Cast<RadTreeNode>().Select(c => c.Text).ToArray());
            // Walls from both models fall under one IFCWALL node, in the order the models were
            // loaded.
            Assert.Equal(new[] { "Wall A1", "Wall A2", "Wall B1" }, types["IFCWALL"]);
            Assert.Equal(new[] { "Door B2" }, types["IFCDOOR"]);
            // Switches back to the model tree before the searches that follow.
            ClickOn("tb_IfcTree");

            // The search box finds elements by their name: all are selected, the panel keeps its tab for the first.
            Func<string> status = () => Get<Label>(form, "StatusBarLabelRight").Text.Trim();
            // The lower-case "wall" matches "Wall A1", "Wall A2" and "Wall B1", so the search
            // ignores case; both trees select all matches.
            Search(form, "wall");
            Assert.Equal(new[] { "Wall A1", "Wall A2", "Wall B1" }, ModelTree.SelectedNodes.Select(n => n.Text).OrderBy(t => t));
            Assert.Equal(new[] { "Wall A1", "Wall A2", "Wall B1" }, Get<RadTreeView>(form, "TypesTreeView").SelectedNodes.Select(n => n.Text).OrderBy(t => t));
            Assert.EndsWith(": 3", status());
            Search(form, "door");
            // Single throws unless exactly one node is selected.
            Assert.Equal("Door B2", ModelTree.SelectedNodes.Single().Text);
            // The Pset_Test tab pressed earlier stays pressed for the door, so the panel shows
            // only the door's Reference row.
            Assert.Equal(new[] { "Attributes", "Pset_Test*" }, Tabs());
            Assert.Equal(new[] { "Reference=R-Door B2" }, PropertyRows());
            // The extra tabs button's menu presses a tab too.
            ((RadMenuItem)Get<RadDropDownButton>(form, "extraTabsButton").Items[0]).PerformClick();
            // The first item of the extra tabs menu presses the Attributes tab.
            Assert.Equal(new[] { "Attributes*", "Pset_Test" }, Tabs());
            Assert.Contains("Name=Door B2", PropertyRows());

            // No match clears the trees' selection, the panel and the status bar's count.
            Search(form, "no such element");
            Assert.Empty(ModelTree.SelectedNodes);
            Assert.Empty(Get<RadTreeView>(form, "TypesTreeView").SelectedNodes);
            Assert.Equal("", Get<RadPanel>(form, "PropertyName").Controls[0].Text);
            Assert.Empty(Tabs());
            // Cells may hold blanks, so spaces are removed and every row must then read "=", with
            // both cells empty.
            Assert.All(PropertyRows(), r => Assert.Equal("=", r.Replace(" ", "")));
            Assert.EndsWith(": 0", status());
        }

        /// <summary>
        /// Returns the tree's selection after the events run, which callers may use to check what
        /// the handlers left selected.
        /// </summary>
        private RadTreeNode Select(string text)
        {
            ModelTree.SelectedNode = Node(text);
            Application.DoEvents();
            return ModelTree.SelectedNode;
        }

        /// <summary>
        /// OpenSubKey returns null when the key is missing, and this then throws; a missing or
        /// non-string value gives "". The value is a ';'-separated list of full paths.
        /// </summary>
        private static string RecentFiles(string entry) =>
            Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"Software\JaltaTra\JaltaTra Zoom").GetValue(entry) as string ?? "";

        [Fact]
        public void V1_StartUpFilesRecentFileAndDragDrop_AMissingFileIsReported()
        {
            string a = Model("a.ifc", "Level A", "Wall A1", "Wall A2");
            string b = Model("b.ifc", "Level B", "Wall B1", "Wall B2");
            // "-nosplash" is passed next to the path, and only a.ifc becomes a root, so the switch
            // is not loaded as a model.
            form.LoadStartupFiles(new[] { "-nosplash", a });
            Assert.Equal(new[] { "a.ifc" }, Roots());
            // The list stores full paths, so the written path is made absolute before the
            // comparison.
            Assert.Contains(Path.GetFullPath(a), RecentFiles("MostRecentlyUsed").Split(';'));

            // Drag and drop adds the model to the project.
            var drop = new DataObject(DataFormats.FileDrop, new[] { b });
            // Calls the form's private drop handler by reflection with a FileDrop DataObject;
            // GetMethod returns null if the handler is renamed, and Invoke then throws.
            form.GetType().GetMethod("MainIfcForm_DragDrop", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { form, new DragEventArgs(drop, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy) });
            Assert.Equal(new[] { "a.ifc", "b.ifc" }, Roots());
            Assert.Equal(new[] { "Wall B1", "Wall B2" }, Node("Level B").Nodes.Cast<RadTreeNode>().Select(n => n.Text));

            // A recent file opens as the project.
            ClickOn("FileMenu"); Get<ToolStripMenuItem>(form, "OpenRecentFileMenu").DropDownItems.Cast<ToolStripItem>().First(i => i.Text == Path.GetFullPath(a)).PerformClick();
            // Opening a recent file replaces the project, so b.ifc is no longer a root.
            Assert.Equal(new[] { "a.ifc" }, Roots());

            // A recent file that no longer exists is reported and leaves the list.
            string missing = Path.Combine(folder, "missing.ifc");
            // The handler is called directly with a menu item whose text is a path that was never
            // written; the error dialog is answered OK.
            Modal(() => Click("FileOpenRecent_Click", new ToolStripMenuItem(missing)), modal => { modal.DialogResult = DialogResult.OK; return true; });
            Assert.Contains(messages, m => m.Contains(missing));
            // The missing path has been removed from the stored list, not only left out of the
            // menu.
            Assert.DoesNotContain(missing, RecentFiles("MostRecentlyUsed").Split(';'));
            // The project has been cleared before the failed open.
            Assert.Empty(Roots());
        }

        [Fact]
        public void V2_ModelsAddedToTheProject_LoadedOrNot_AndFromTheRecentlyAddedList()
        {
            string a = Model("a.ifc", "Level A", "Wall A1", "Wall A2");
            string b = Model("b.ifc", "Level B", "Wall B1", "Wall B2");
            string c = Model("c.ifc", "Level C", "Wall C1", "Wall C2");
            form.LoadStartupFiles(new[] { a });
            // Add and load reads the file at once; the dialog is answered with b through Choose.
            Modal(() => ClickOn("AddAndLoadFileMenu"), Choose("OpenFileDialog", b));
            // Add to project only adds a root for c, whose tree stays empty until loaded.
            Modal(() => ClickOn("AddToProjectFileMenu"), Choose("OpenFileDialog", c));
            Assert.Equal(new[] { "a.ifc", "b.ifc", "c.ifc" }, Roots());
            Assert.Equal(new[] { "Wall B1", "Wall B2" }, Node("Level B").Nodes.Cast<RadTreeNode>().Select(n => n.Text));
            Assert.Empty(Node("c.ifc").Nodes); // added, not loaded
            string[] added = RecentFiles("MostRecentlyAdded").Split(';');
            // The registry list outlives each test, so only its last two entries are checked: b
            // then c, newest last.
            Assert.Equal(new[] { Path.GetFullPath(b), Path.GetFullPath(c) }, added.Skip(added.Length - 2));

            // Cancelling the dialog adds nothing.
            Modal(() => ClickOn("AddAndLoadFileMenu"), modal => { modal.Close(); return true; });
            // After the cancelled dialog the three models from before are still the only roots.
            Assert.Equal(3, Roots().Length);

            // Loading the startup file again replaces the project with a alone.
            form.LoadStartupFiles(new[] { a });
            ClickOn("FileMenu"); Get<ToolStripMenuItem>(form, "AddRecentFileMenu").DropDownItems.Cast<ToolStripItem>().First(i => i.Text == Path.GetFullPath(b)).PerformClick();
            // Adding from the recently added list puts b back next to a.
            Assert.Equal(new[] { "a.ifc", "b.ifc" }, Roots());
            Assert.Empty(messages);
        }

        [Fact]
        public void V3_ProjectSavedClosedAndReopened_AChangedProjectAsksBeforeClosing()
        {
            string a = Model("a.ifc", "Level A", "Wall A1", "Wall A2");
            string b = Model("b.ifc", "Level B", "Wall B1", "Wall B2");
            string project = Path.Combine(folder, "p.bcp");
            form.LoadStartupFiles(new[] { a, b });
            // The edit-properties menu acts on the selected model node, so b.ifc is selected
            // first.
            Select("b.ifc");
            Modal(() => Get<ToolStripMenuItem>(form, "tv_tsmiEditProperties").PerformClick(), modal =>
            {
                // The prefix "ARK" set here later shows before the file name in the root text.
                Get<TextBox>(modal, "prefixTextBox").Text = "ARK";
                Get<Button>(modal, "btn_Ok").PerformClick();
                return true;
            });

            // Cancelling the save dialog writes nothing.
            Modal(() => ClickOn("SaveProjectAutoFileMenu"), modal => { modal.Close(); return true; });
            // With the dialog closed, no project file exists.
            Assert.False(File.Exists(project));
            Modal(() => ClickOn("SaveProjectAutoFileMenu"), Choose("SaveFileDialog", project));
            // One "model=" line per model, two here.
            Assert.Equal(2, File.ReadAllLines(project).Count(l => l.StartsWith("model=")));

            ClickOn("CloseProjectFileMenu");
            Assert.Empty(Roots());
            // The project was just saved, so closing it raises no dialog.
            Assert.Empty(messages); // saved: nothing to ask
            // File > Open offers project files too; the reopened models keep their prefixes.
            Modal(() => Get<ToolStripMenuItem>(form, "OpenFileMenu").PerformClick(), Choose("OpenFileDialog", project));
            // The open dialog's filter includes project files, so a .bcp can be chosen.
            Assert.Contains("*.bcp", Get<OpenFileDialog>(form, "OpenFileDialog").Filter);
            // Roots are sorted, and "ARK b.ifc" sorts after "a.ifc".
            Assert.Equal(new[] { "a.ifc", "ARK b.ifc" }, Roots());

            // Save as writes a second project file; a change then asks before the project closes.
            string copy = Path.Combine(folder, "copy.bcp");
            Modal(() => ClickOn("SaveProjectFileMenu"), Choose("SaveFileDialog", copy));
            // Saving the unchanged project under another name writes identical lines, so the file
            // does not hold its own path.
            Assert.Equal(File.ReadAllLines(project), File.ReadAllLines(copy));
            Select("a.ifc");
            // Closing a model counts as a change to the project.
            ClickOn("tv_tsmiCloseModel");
            Modal(() => ClickOn("CloseProjectFileMenu"), modal => { modal.DialogResult = DialogResult.No; return true; });
            // The single message is the question before closing, answered No so nothing is saved.
            Assert.Single(messages);
            Assert.Empty(Roots());
        }

        [Fact]
        public void V3_FileExit_AsksToSaveTheChangedProject_CancelKeepsTheWindowOpen()
        {
            form.LoadStartupFiles(new[] { Model("a.ifc", "Level A", "Wall A1"), Model("b.ifc", "Level B", "Wall B1") });
            Select("a.ifc");
            ClickOn("tv_tsmiCloseModel");
            // Cancel on the save question stops the exit and keeps the form shown.
            Modal(() => ClickOn("ExitFileMenu"), modal => { modal.DialogResult = DialogResult.Cancel; return true; });
            Assert.True(form.Visible);
            Modal(() => ClickOn("ExitFileMenu"), modal => { modal.DialogResult = DialogResult.No; return true; });
            Assert.False(form.Visible);
            // One message for each exit attempt, two in all.
            Assert.Equal(2, messages.Count);
        }

        [Fact]
        public void V15_LookUpInTree_SelectsAndShowsTheSelectedObjectInTheModelTree()
        {
            Open(Model("a.ifc", "Level A", "Wall A1", "Wall A2"));
            Select("Wall A2");
            // The storey is collapsed and the types tree has no selection, so the look-up must
            // expand and select both.
            Node("Level A").Expanded = false;
            RadTreeView types = Get<RadTreeView>(form, "TypesTreeView");
            Assert.Null(types.SelectedNode);
            ClickOn("mv_pumiLookUpInTree");
            Assert.Equal("Wall A2", ModelTree.SelectedNode.Text);
            // The look-up expanded the storey again to show the element.
            Assert.True(Node("Level A").Expanded);
            // The types tree selects the same element.
            Assert.Equal("Wall A2", types.SelectedNode.Text);
        }

        [Fact]
        public void V15_OpenLink_OpensTheSelectedPropertysFile()
        {
            // The link target is a shell script that writes a marker file when it runs.
            string opened = Path.Combine(folder, "opened.txt"), link = Path.Combine(folder, "link.sh");
            File.WriteAllText(link, "#!/bin/sh\necho opened > '" + opened + "'\n");
            // chmod makes the script executable; this needs a system that has chmod.
            System.Diagnostics.Process.Start("chmod", "+x " + link).WaitForExit();
            // One storey and one element whose Reference is the script's path, so that path
            // becomes the property value.
            Open(IfcFiles.Write(Path.Combine(folder, "a.ifc"), new[] { "Level A" }, new IfcElementSpec { Name = "Wall A1", Storey = "Level A", Reference = link }));
            Select("Wall A1");
            // The second tab is the property set, whose first row holds the Reference.
            Get<List<RadToggleButton>>(form, "_propertyTabButtons")[1].PerformClick();
            var grid = Get<RadGridView>(form, "PropertiesGrid");
            grid.CurrentRow = grid.Rows[0];
            grid.Rows[0].IsSelected = true;
            ClickOn("mv_PropOpenHyperlink");
            // The link is started without waiting, so the marker file is polled every 100 ms for
            // up to 10 seconds.
            for (DateTime end = DateTime.Now.AddSeconds(10); !File.Exists(opened) && DateTime.Now < end; ) System.Threading.Thread.Sleep(100);
            Assert.True(File.Exists(opened));
        }

        [Fact]
        public void V5_ModelsUnloadedLoadedUpdatedAndRemoved_AModelWhoseFileIsGoneIsReported()
        {
            string a = Model("a.ifc", "Level A", "Wall A1", "Wall A2");
            string b = Model("b.ifc", "Level B", "Wall B1", "Wall B2");
            form.LoadStartupFiles(new[] { a, b });

            Select("b.ifc");
            ClickOn("tv_tsmiUnloadModel");
            // Unloading keeps the root but removes all its children.
            Assert.Empty(Node("b.ifc").Nodes);
            Select("b.ifc");
            ClickOn("tv_tsmiLoadModel");
            Assert.Equal(new[] { "Wall B1", "Wall B2" }, Node("Level B").Nodes.Cast<RadTreeNode>().Select(n => n.Text));

            // The file changed on disk: the update reads it again.
            Model("b.ifc", "Level B", "Wall B1", "Wall B2", "Door B3");
            Select("b.ifc");
            ClickOn("tv_tsmiUpdateModel");
            // The update reads the new file, and the door comes after the two walls.
            Assert.Equal(new[] { "Wall B1", "Wall B2", "Door B3" }, Node("Level B").Nodes.Cast<RadTreeNode>().Select(n => n.Text));

            Select("a.ifc");
            ClickOn("tv_tsmiCloseModel");
            // Closing a removes its root and leaves only b.
            Assert.Equal(new[] { "b.ifc" }, Roots());

            // Loading a model whose file is gone is reported.
            Select("b.ifc");
            ClickOn("tv_tsmiUnloadModel");
            // The file is deleted while the model is unloaded, so the next load cannot read it.
            File.Delete(b);
            Select("b.ifc");
            Modal(() => ClickOn("tv_tsmiLoadModel"), modal => { modal.DialogResult = DialogResult.OK; return true; });
            // The error dialog, answered OK, names the missing file's path.
            Assert.Contains(messages, m => m.Contains(b));
        }
    }
}
