/*
 * Drives the smart view, table and smart property features end to end through the main form's
 * handlers. The tests check tree paths, grid rows, the colours the core stores per element, and
 * the files that export writes. Every test starts from the two small IFC models opened in the
 * constructor, each with one wall and one door on its own level. Modal is given answer functions
 * for the forms the handlers open: FileDialog, SetNamed, QueryEditor and TableEditor. QueryEditor
 * and TableEditor are step machines that keep a step counter in their closure, so they can act
 * across several calls. Paths flattens a tree depth first, so expected arrays list each parent
 * before its children.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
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
    /// V16 (smart views), V19 (pivot tables), V20 (smart properties) through the main form's own
    /// handlers behind the licence gate, over two IFC models the test writes; the forms the core
    /// opens are answered from a timer on the UI thread.
    /// </summary>
    public class SmartViewTests : BehindTheGate
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so both models are written and opened again
        /// before every test.
        /// </summary>
        public SmartViewTests() : base("smart", 20, () => LoadLanguage())
        {
            modalSeconds = 15;
            // Each model has one level, a wall and a door typed IFCDOOR. The wall's class is
            // IFCWALL, as the pivot test shows, so groupings over both models count 2 per class.
            string a = IfcFiles.Write(System.IO.Path.Combine(folder, "a.ifc"), new[] { "Level A" }, IfcFiles.Element("Wall A1", "Level A"), IfcFiles.Element("Door A2", "Level A", "IFCDOOR"));
            string b = IfcFiles.Write(System.IO.Path.Combine(folder, "b.ifc"), new[] { "Level B" }, IfcFiles.Element("Wall B1", "Level B"), IfcFiles.Element("Door B2", "Level B", "IFCDOOR"));
            // Both files are opened together. Element names differ between the models, so
            // ElementColours can key its result by name.
            Open(a, b);
        }

        /// <summary>
        /// Closes the main form through Modal, with an answer that returns false for every form
        /// that comes up.
        /// </summary>
        protected override void Close() => Modal(form.Close, modal => false);

        /// <summary>Answers a file dialog (the one the test picks) with the files; other forms are left alone.</summary>
        private static Func<Form, bool> FileDialog(Func<FileDialog, bool> which, params string[] files) => modal =>
        {
            // The form that came up is read for a private owner field. Only a form whose owner is
            // a FileDialog counts; any other form gives null and the function returns false.
            var dialog = modal.GetType().GetField("owner", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(modal) as FileDialog;
            // ChooseFile runs only after the predicate picks this dialog. For example, d is
            // OpenFileDialog for rule imports, or d is the main form's own SaveFileDialog instance
            // for exports.
            return dialog != null && which(dialog) && ChooseFile(dialog, modal, files);
        };

        /// <summary>
        /// Flattens a tree depth first, each node before its children, so sibling order and nesting
        /// fix the order that Paths returns.
        /// </summary>
        private static IEnumerable<RadTreeNode> Nodes(RadTreeNodeCollection nodes) => nodes.Cast<RadTreeNode>().SelectMany(n => new[] { n }.Concat(Nodes(n.Nodes)));

        /// <summary>The tree as "text/child/..." paths.</summary>
        private static string[] Paths(RadTreeView tree) => Nodes(tree.Nodes).Select(n => n.Parent == null ? n.Text : NodePath(n.Parent) + "\\" + n.Text).ToArray();

        /// <summary>
        /// Joins node texts from the root down with a backslash. A view Doors under set Openings
        /// under Local gives Local\Openings\Doors.
        /// </summary>
        private static string NodePath(RadTreeNode n) => n.Parent == null ? n.Text : NodePath(n.Parent) + "\\" + n.Text;

        /// <summary>The colour the core keeps for each object of the loaded models, by name (nothing is drawn).</summary>
        private static Dictionary<string, Color?> ElementColours()
        {
            // Reads the core's state by reflection instead of pixels, from a static Controllers
            // dictionary on the internal ViewerControllerState type.
            Assembly core = typeof(MainIfcForm).Assembly;
            var controllers = (System.Collections.IDictionary)core.GetType("ViewerControllerState").GetField("Controllers", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
            var result = new Dictionary<string, Color?>();
            foreach (object state in controllers.Values)
            {
                // Colors maps an entity id to an ARGB int. An element with no entry gets null.
                var colours = Get<Dictionary<ulong, int>>(state, "Colors");
                // Walks each state's Models, then each model's Ifc Elements. A name that repeats
                // across models keeps the value seen last.
                foreach (object model in (System.Collections.IEnumerable)Get<object>(state, "Models"))
                    foreach (object e in (System.Collections.IEnumerable)Get<object>(Get<object>(model, "Ifc"), "Elements"))
                        result[Get<string>(e, "Name")] = colours.TryGetValue(Get<ulong>(e, "Entity"), out int argb) ? Color.FromArgb(argb) : (Color?)null;
            }
            return result;
        }

        /// <summary>
        /// Fills the smart view or smart property editor: rules imported from a file the test writes
        /// (none when null), then its name, then Save. With seen, whether Save was enabled while
        /// the name was empty is recorded.
        /// </summary>
        private Func<Form, bool> QueryEditor(string name, string rulesFile, List<bool> seen = null)
        {
            // The step machine lives in this closure. Step 0 clicks Import, step 1 waits for the
            // open dialog and gives it the rules file, step 2 sets the name and clicks Save, and
            // step 3 does nothing more. Without a rules file it starts at step 2.
            int step = rulesFile == null ? 2 : 0;
            return modal =>
            {
                // One answer serves both editors, since each exposes the query editor user
                // control; any other form gives null here.
                var control = (modal as SmartViewsForm)?.GetEntityQueryEditorUserControl() ?? (modal as PropertyQueryForm)?.GetEntityQueryEditorUserControl();
                if (control != null)
                {
                    if (step == 0)
                    {
                        step = 1;
                        // Posted with BeginInvoke so this call returns before Import's file dialog
                        // comes up; the next call then sees that dialog at step 1.
                        modal.BeginInvoke((Action)(() => control.GetImportButton().PerformClick()));
                    }
                    else if (step == 2)
                    {
                        step = 3;
                        // The text is changed twice, to "-" and then to empty, so the editor
                        // reacts to an empty name even if the box started empty. seen then records
                        // Save's state, which V20 expects to be false.
                        control.GetNameTextBox().Text = "-";
                        control.GetNameTextBox().Text = "";
                        seen?.Add(control.GetSaveButton().Enabled);
                        control.GetNameTextBox().Text = name;
                        // Save is posted rather than clicked, so the answer has already returned
                        // when the editor saves.
                        modal.BeginInvoke((Action)(() => control.GetSaveButton().PerformClick()));
                    }
                    // Every call while an editor is up returns true, including steps 1 and 3,
                    // where nothing is done.
                    return true;
                }
                // Step 1 advances only once an OpenFileDialog has been given the file. Every other
                // form is still answered true.
                if (step == 1 && FileDialog(d => d is OpenFileDialog, rulesFile)(modal)) step = 2;
                return true;
            };
        }

        [Fact]
        public void V16_SmartViewSetAndViewOnIfcClassAndProperty_ColoursLegendAndCsv()
        {
            RadTreeView tree = Get<RadTreeView>(form, "SmartViewSetsTreeView");

            // A set needs a name: OK with an empty name keeps the dialog open; then it is named.
            bool keptOpen = false;
            Modal(() => ClickOn("rmiAddSmartViewSet"), modal =>
            {
                if (!(modal is SmartViewSetForm)) return false;
                Get<Button>(modal, "btn_Ok").PerformClick();
                // Visible after the first OK means the set form refused the empty name and stayed
                // open.
                keptOpen = modal.Visible;
                Get<TextBox>(modal, "nameTextBox").Text = "Openings";
                Get<Button>(modal, "btn_Ok").PerformClick();
                return true;
            });
            Assert.True(keptOpen);
            // A fresh tree has the online root "Not connected" and the root Local; the new set
            // lands under Local.
            Assert.Equal(new[] { "Not connected", "Local", "Local\\Openings" }, Paths(tree));

            // A view with a rule on the IFC class colouring the doors red, made in the selected set.
            string doors = System.IO.Path.Combine(folder, "doors.txt");
            // One tab-separated rule line as the editor's import reads it: the IFC class test on
            // IFCDOOR, then the Color action with Red, ending in an empty field.
            File.WriteAllLines(doors, new[] { "Any element\tIFC class\tis\tIFCDOOR\tColor\tRed\t" });
            Modal(() => ClickOn("rmiAddSmartView"), QueryEditor("Doors", doors));
            Assert.Equal(new[] { "Not connected", "Local", "Local\\Openings", "Local\\Openings\\Doors" }, Paths(tree));
            // The new view is left selected, and the Show command below relies on that.
            Assert.Equal("Doors", tree.SelectedNode.Text);

            // Show acts on the selected view; ElementColours then reads what the core stored.
            ClickOn("rmiShowSmartView");
            var colours = ElementColours();
            // The doors of both models take red. The walls match no rule, so they have no entry
            // and come back null.
            Assert.Equal(Color.Red.ToArgb(), colours["Door A2"]?.ToArgb());
            Assert.Equal(Color.Red.ToArgb(), colours["Door B2"]?.ToArgb());
            Assert.Null(colours["Wall A1"]);
            Assert.Null(colours["Wall B1"]);
            RadGridView legend = Get<RadGridView>(form, "SmartViewPropertiesGrid");
            // Each legend row reads as value|colour|count. Both doors fall under IFCDOOR, giving a
            // count of 2, and the colour cell converts to #FF0000.
            Assert.Equal(new[] { "IFCDOOR|#FF0000|2" }, legend.Rows.Select(r => r.Cells[0].Value + "|" + ColorTranslator.ToHtml((Color)r.Cells[1].Value) + "|" + r.Cells[2].Value));

            // Edited: renamed, and a rule on a property value colours the walls blue.
            string walls = System.IO.Path.Combine(folder, "walls.txt");
            // The rule matches on the Reference property's prefix. The walls' references are
            // R-Wall A1 and R-Wall B1, as V19 shows, so both group under R-Wall.
            File.WriteAllLines(walls, new[] { "Any element\tReference\tbegins with\tR-Wall\tColor\tBlue\t" });
            // Edit acts on the selected view and keeps its IFCDOOR rule, which is why the legend
            // still lists IFCDOOR.
            Modal(() => ClickOn("rmiEditSmartView"), QueryEditor("Doors and walls", walls));
            // The rename changes the node in place; Last finds it because the view is the deepest,
            // last node.
            Assert.Equal("Local\\Openings\\Doors and walls", Paths(tree).Last());
            ClickOn("rmiShowSmartView");
            Assert.Equal(Color.Blue.ToArgb(), ElementColours()["Wall B1"]?.ToArgb());
            Assert.Equal(new[] { "IFCDOOR|2", "R-Wall|2" }, legend.Rows.Select(r => r.Cells[0].Value + "|" + r.Cells[2].Value));

            // The legend exported to CSV.
            legend.CurrentRow = legend.Rows[0];
            legend.Rows[0].IsSelected = true;
            string csv = System.IO.Path.Combine(folder, "legend.csv");
            // The predicate accepts only the main form's own SaveFileDialog instance.
            Modal(() => ClickOn("tv_tsmiACExportTableToCSV"), FileDialog(d => d == Get<FileDialog>(form, "SaveFileDialog"), csv));
            // The CSV holds a header, then one line per legend row, with colours in HTML hex form.
            Assert.Equal(new[] { "Value,Color,Count", "IFCDOOR,#FF0000,2", "R-Wall,#0000FF,2" }, File.ReadAllLines(csv));
        }

        /// <summary>The table editor: checks and unchecks properties, names it, then imports filter rules or removes them, and saves.</summary>
        private Func<Form, bool> TableEditor(string name, int type, string[] check, string[] uncheck, string rulesFile, List<string> seen)
        {
            // A step machine like QueryEditor's, but step 0 does the property and name work in one
            // call. With a rules file it moves to step 1 and posts Import. Without one it removes
            // the filter rules and goes straight to step 2, where Save is posted on the next call.
            int step = 0;
            return modal =>
            {
                if (modal is TableForm editor)
                {
                    var filter = editor.GetEntityQueryEditorUserControl();
                    // Only child nodes are properties; the roots are groups such as Attributes or
                    // Pset_Test. Each item is therefore keyed as parent|text.
                    RadTreeNode[] items = Nodes(editor.GetTreeViewSelectionTreeView().Nodes).Where(n => n.Parent != null).ToArray();
                    if (step == 0)
                    {
                        // Records the editor's starting state as name:checked items:rule count. A
                        // new table gives ::0, and editing the flat table gives
                        // Walls:Attributes|Name,Pset_Test|Reference:1.
                        seen.Add(editor.GetNameTextBox().Text + ":" + string.Join(",", items.Where(n => n.Checked).Select(n => n.Parent.Text + "|" + n.Text)) + ":" + filter.GetEntityQueryGrid().Rows.Count);
                        // The first property picked through the search box and Enter: Save is enabled.
                        editor.GetTreeViewSelectionSearchTextBox().Text = check[0].Split('|')[1] + " - [" + check[0].Split('|')[0] + "]";
                        // The search text has the form "text - [group]", so Attributes|Name
                        // becomes "Name - [Attributes]". OnKeyDown is protected, so Enter is
                        // raised on the search box by reflection.
                        typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(editor.GetTreeViewSelectionSearchTextBox(), new object[] { new KeyEventArgs(Keys.Enter) });
                        seen.Add("save after search: " + editor.GetSaveButton().Enabled);
                        // An item ends checked if it is listed in check, or if it was already
                        // checked and is not listed in uncheck. Unlisted items keep their state.
                        foreach (RadTreeNode item in items)
                            item.Checked = check.Contains(item.Parent.Text + "|" + item.Text) || (item.Checked && !uncheck.Contains(item.Parent.Text + "|" + item.Text));
                        // A table needs a name: Save with an empty name keeps the editor open.
                        editor.GetNameTextBox().Text = "";
                        editor.GetSaveButton().PerformClick();
                        seen.Add("open after empty name: " + editor.Visible);
                        editor.GetNameTextBox().Text = name;
                        // Index 0 gives the flat table and 1 the pivot table, as the two V19 runs
                        // use them.
                        editor.GetTypeComboBox().SelectedIndex = type;
                        step = rulesFile == null ? 2 : 1;
                        // With no rules file, Remove clears the filter at once; for example,
                        // editing drops the IFCWALL rule.
                        if (rulesFile == null) filter.GetRemoveButton().PerformClick();
                        else editor.BeginInvoke((Action)(() => filter.GetImportButton().PerformClick()));
                    }
                    else if (step == 2)
                    {
                        step = 3;
                        editor.BeginInvoke((Action)(() => editor.GetSaveButton().PerformClick()));
                    }
                    return true;
                }
                // As in QueryEditor, the rules file is given only to an OpenFileDialog, and only
                // at step 1.
                if (step == 1 && FileDialog(d => d is OpenFileDialog, rulesFile)(modal)) step = 2;
                return true;
            };
        }

        [Fact]
        public void V19_TableSetAndTableOfChosenPropertiesOverTheElements_FlatThenPivot()
        {
            RadTreeView tree = Get<RadTreeView>(form, "TableSetsTreeView");
            Modal(() => ClickOn("rmiAddTableSet"), modal =>
            {
                if (!(modal is TableSetForm)) return false;
                Get<TextBox>(modal, "nameTextBox").Text = "Quantities";
                Get<Button>(modal, "btn_Ok").PerformClick();
                return true;
            });
            Assert.Equal(new[] { "Not connected", "Local", "Local\\Quantities" }, Paths(tree));

            // A flat table of the walls' names and references, the walls picked by a filter rule on the IFC class.
            string walls = System.IO.Path.Combine(folder, "walls.txt");
            // The Show action keeps elements of class IFCWALL, so only the two walls become rows.
            File.WriteAllLines(walls, new[] { "Any element\tIFC class\tis\tIFCWALL\tShow\tWhite\t" });
            var seen = new List<string>();
            Modal(() => ClickOn("rmiAddTable"), TableEditor("Walls", 0, new[] { "Attributes|Name", "Pset_Test|Reference" }, new string[0], walls, seen));
            // A new table starts empty (::0), Save turns on once one property is picked through
            // the search box, and an empty name keeps the editor open.
            Assert.Equal(new[] { "::0", "save after search: True", "open after empty name: True" }, seen);
            Assert.Equal("Local\\Quantities\\Walls", Paths(tree).Last());
            ClickOn("rmiRunTable");
            RadGridView grid = Get<RadGridView>(form, "TablePropertiesGrid");
            Assert.Equal(new[] { "Name", "Reference" }, grid.Columns.Select(c => c.HeaderText));
            // One row per wall from both models, from the Name attribute and the Pset_Test
            // Reference property.
            Assert.Equal(new[] { "Wall A1|R-Wall A1", "Wall B1|R-Wall B1" }, grid.Rows.Select(r => r.Cells[0].Value + "|" + r.Cells[1].Value));

            // Edited into a pivot table counting the objects by IFC class, its filter rule removed.
            seen.Clear();
            // Type 1 with IFC class checked and Name and Reference unchecked. The null rules file
            // removes the filter, so the doors are counted again.
            Modal(() => ClickOn("rmiEditTable"), TableEditor("Classes", 1, new[] { "Attributes|IFC class" }, new[] { "Attributes|Name", "Pset_Test|Reference" }, null, seen));
            Assert.Equal("Walls:Attributes|Name,Pset_Test|Reference:1", seen[0]);
            Assert.Equal("Local\\Quantities\\Classes", Paths(tree).Last());
            ClickOn("rmiRunTable");
            Assert.Equal(new[] { "IFC class", "Count" }, grid.Columns.Select(c => c.HeaderText));
            // The pivot groups the four elements by class, two each, under a Count column.
            Assert.Equal(new[] { "IFCDOOR|2", "IFCWALL|2" }, grid.Rows.Select(r => r.Cells[0].Value + "|" + r.Cells[1].Value));
        }

        [Fact]
        public void V20_SmartPropertyAddedDuplicatedEditedExportedRemovedImported_ShownForTheElements()
        {
            // The manager is a form kept in a field of the main form. After the menu item shows
            // it, its buttons are clicked directly.
            var manager = Get<PropertyQueryManagerForm>(form, "_propertyQueryManagerForm");
            RadTreeView tree = manager.GetTreeView();
            Get<ToolStripMenuItem>(form, "SmartPropertiesMenu").PerformClick();
            Assert.True(manager.Visible);

            // Added with rules mapping the IFC class to a category; Save is off while the name is empty.
            string rules = System.IO.Path.Combine(folder, "category.txt");
            // Two Map value rules give each class a value: Opening for doors and Partition for
            // walls.
            File.WriteAllLines(rules, new[] { "Any element\tIFC class\tis\tIFCDOOR\tMap value\tWhite\tOpening", "Any element\tIFC class\tis\tIFCWALL\tMap value\tWhite\tPartition" });
            var saveEnabled = new List<bool>();
            Modal(() => manager.GetAddButton().PerformClick(), QueryEditor("Category", rules, saveEnabled));
            // Exactly one value was recorded: Save was disabled while the name was empty.
            Assert.Equal(new[] { false }, saveEnabled);
            Assert.Equal(new[] { "Smart properties", "Smart properties\\Category" }, Paths(tree));

            // Duplicated, and the copy edited into another name.
            manager.GetDuplicateButton().PerformClick();
            // Edit acts on the duplicate and renames it Kind with no new rules, so Kind keeps
            // Category's mapping.
            Modal(() => manager.GetEditButton().PerformClick(), QueryEditor("Kind", null));
            Assert.Equal(new[] { "Smart properties", "Smart properties\\Category", "Smart properties\\Kind" }, Paths(tree));

            // Exported, the copy removed, then imported back from the file.
            string file = System.IO.Path.Combine(folder, "properties.bcsp");
            // Export goes through the main form's SaveFileDialog. Remove then drops Kind, which is
            // still selected after its edit.
            Modal(() => manager.GetExportButton().PerformClick(), FileDialog(d => d == Get<FileDialog>(form, "SaveFileDialog"), file));
            manager.GetRemoveButton().PerformClick();
            Assert.Equal(new[] { "Smart properties", "Smart properties\\Category" }, Paths(tree));
            // Import brings Kind back without adding a second Category, as the three expected
            // paths confirm.
            Modal(() => manager.GetImportButton().PerformClick(), FileDialog(d => d == Get<FileDialog>(form, "OpenFileDialog"), file));
            Assert.Equal(new[] { "Smart properties", "Smart properties\\Category", "Smart properties\\Kind" }, Paths(tree));

            // The properties panel shows the values the smart properties give the selected element.
            RadTreeView model = Get<RadTreeView>(form, "IfcTreeView");
            Func<string, string[]> rows = name =>
            {
                // The element's node is selected in the model tree. DoEvents lets the selection's
                // queued handling run before the tab is clicked.
                model.SelectedNode = Nodes(model.Nodes).First(n => n.Text == name);
                Application.DoEvents();
                Get<List<RadToggleButton>>(form, "_propertyTabButtons").First(b => b.Text == "Smart properties").PerformClick();
                return Get<RadGridView>(form, "PropertiesGrid").Rows.Select(r => r.Cells[0].Value + "=" + r.Cells[1].Value).ToArray();
            };
            // Both smart properties map IFCDOOR to Opening, so Door B2 shows that value under each
            // name.
            Assert.Contains("Category=Opening", rows("Door B2"));
            Assert.Contains("Kind=Opening", rows("Door B2"));
            Assert.Contains("Category=Partition", rows("Wall A1"));
        }

        [Fact]
        public void V16_SmartViewSetEditedDuplicatedAndRemovedFromItsMenu()
        {
            RadTreeView tree = Get<RadTreeView>(form, "SmartViewSetsTreeView");
            // Adds Openings, then Edit renames it Doors; the view is then added into the selected
            // set.
            Modal(() => ClickOn("rmiAddSmartViewSet"), SetNamed("Openings"));
            Modal(() => ClickOn("rmiEditSmartViewSet"), SetNamed("Doors"));
            Modal(() => ClickOn("rmiAddSmartView"), QueryEditor("Front door", null));
            tree.SelectedNode = Nodes(tree.Nodes).First(n => n.Text == "Doors");
            ClickOn("rmiCopySmartViewSet");
            // Copy adds a second Doors set, with its view, beside the original under Local.
            Assert.Equal(new[] { "Not connected", "Local", "Local\\Doors", "Local\\Doors\\Front door", "Local\\Doors", "Local\\Doors\\Front door" }, Paths(tree));
            // Remove drops one of the two sets, leaving one Doors set with its view.
            ClickOn("rmiRemoveSmartViewSet");
            Assert.Equal(new[] { "Not connected", "Local", "Local\\Doors", "Local\\Doors\\Front door" }, Paths(tree));
        }

        /// <summary>Answers the smart view or table set dialog with the name.</summary>
        private static Func<Form, bool> SetNamed(string name) => modal =>
        {
            // Serves both set dialogs, which share these field names; any other form gets false.
            if (!(modal is SmartViewSetForm) && !(modal is TableSetForm)) return false;
            Get<TextBox>(modal, "nameTextBox").Text = name;
            Get<Button>(modal, "btn_Ok").PerformClick();
            return true;
        };

        [Fact]
        public void V16_SmartViewSetExportedRemovedAndImported_ComesBackWithItsViewsAndRules()
        {
            RadTreeView tree = Get<RadTreeView>(form, "SmartViewSetsTreeView");
            Modal(() => ClickOn("rmiAddSmartViewSet"), SetNamed("Openings"));
            string doors = System.IO.Path.Combine(folder, "doors.txt");
            File.WriteAllLines(doors, new[] { "Any element\tIFC class\tis\tIFCDOOR\tColor\tRed\t" });
            Modal(() => ClickOn("rmiAddSmartView"), QueryEditor("Doors", doors));

            // The selected view's set exported, removed, then imported from the file.
            string file = System.IO.Path.Combine(folder, "openings.bcsv"), again = System.IO.Path.Combine(folder, "all.bcsv");
            // Exports the set that holds the selected view, which is the new Doors view.
            Modal(() => ClickOn("rmiExportSmartViewSet"), FileDialog(d => d == Get<FileDialog>(form, "SaveFileDialog"), file));
            // The export is line based: a rule line starts with "rule" and carries the class value
            // between tabs.
            Assert.Contains(File.ReadAllLines(file), l => l.StartsWith("rule\t") && l.Contains("\tIFCDOOR\t"));
            // Nodes[1] is Local, so this selects the Openings set; the removal then takes the
            // whole set with its view.
            tree.SelectedNode = tree.Nodes[1].Nodes[0];
            ClickOn("rmiRemoveSmartView");
            Assert.Equal(new[] { "Not connected", "Local" }, Paths(tree));
            Modal(() => ClickOn("ddb_ImportSmartViews"), FileDialog(d => d == Get<FileDialog>(form, "OpenFileDialog"), file));
            Assert.Equal(new[] { "Not connected", "Local", "Local\\Openings", "Local\\Openings\\Doors" }, Paths(tree));

            // Export all gives the same lines back: the set, its view and its rules are the exported ones.
            Modal(() => ClickOn("ddb_ExportAllSmartViewSets"), FileDialog(d => d == Get<FileDialog>(form, "SaveFileDialog"), again));
            // With only this one set present, exporting all writes the same lines as the single
            // export.
            Assert.Equal(File.ReadAllLines(file), File.ReadAllLines(again));
        }

        /// <summary>A local table set "Quantities" with the table "Walls" listing the walls' names (a filter rule on the IFC class).</summary>
        private RadTreeView WallsTable()
        {
            // Builds the state that both the V19 export test and the copy test start from; the
            // editor's seen list is not checked here.
            Modal(() => ClickOn("rmiAddTableSet"), SetNamed("Quantities"));
            string walls = System.IO.Path.Combine(folder, "walls.txt");
            File.WriteAllLines(walls, new[] { "Any element\tIFC class\tis\tIFCWALL\tShow\tWhite\t" });
            Modal(() => ClickOn("rmiAddTable"), TableEditor("Walls", 0, new[] { "Attributes|Name" }, new string[0], walls, new List<string>()));
            return Get<RadTreeView>(form, "TableSetsTreeView");
        }

        private string[] RunTable(RadTreeNode table)
        {
            // Selects the table, runs it and returns its first column as strings, which are the
            // Name values here.
            table.TreeView.SelectedNode = table;
            ClickOn("rmiRunTable");
            return Get<RadGridView>(form, "TablePropertiesGrid").Rows.Select(r => (string)r.Cells[0].Value).ToArray();
        }

        [Fact]
        public void V19_TableSetExportedRemovedAndImported_ItsTableRunsAsBefore()
        {
            RadTreeView tree = WallsTable();
            // Selects the Quantities set under Local for its export.
            tree.SelectedNode = tree.Nodes[1].Nodes[0];
            string file = System.IO.Path.Combine(folder, "tables.txt");
            Modal(() => ClickOn("rmiExportTableSet"), FileDialog(d => d == Get<FileDialog>(form, "SaveFileDialog"), file));
            // Removing the selected set leaves Local empty.
            ClickOn("rmiRemoveTable");
            Assert.Equal(new[] { "Not connected", "Local" }, Paths(tree));

            Modal(() => ClickOn("ddb_ImportTables"), FileDialog(d => d == Get<FileDialog>(form, "OpenFileDialog"), file));
            Assert.Equal(new[] { "Not connected", "Local", "Local\\Quantities", "Local\\Quantities\\Walls" }, Paths(tree));
            // Quantities\Walls comes back in the same place and still runs to the two walls.
            Assert.Equal(new[] { "Wall A1", "Wall B1" }, RunTable(tree.Nodes[1].Nodes[0].Nodes[0]));
        }

        [Fact]
        public void V19_TableAndTableSetCopied_TheCopiesStandBesideAndOutliveTheOriginal()
        {
            RadTreeView tree = WallsTable();
            // Copy acts on the selected table, which is Walls as the editor left it, and adds a
            // second Walls in Quantities.
            ClickOn("rmiCopyTable");
            Assert.Equal(new[] { "Not connected", "Local", "Local\\Quantities", "Local\\Quantities\\Walls", "Local\\Quantities\\Walls" }, Paths(tree));

            // The set copied with its tables, then the original set removed: the copy keeps them.
            tree.SelectedNode = tree.Nodes[1].Nodes[0];
            ClickOn("rmiCopyTable");
            tree.SelectedNode = tree.Nodes[1].Nodes[0];
            ClickOn("rmiRemoveTable");
            // After the copy and the removal the same paths remain, and the remaining set's second
            // Walls table still runs.
            Assert.Equal(new[] { "Not connected", "Local", "Local\\Quantities", "Local\\Quantities\\Walls", "Local\\Quantities\\Walls" }, Paths(tree));
            Assert.Equal(new[] { "Wall A1", "Wall B1" }, RunTable(tree.Nodes[1].Nodes[0].Nodes[1]));
        }
    }
}
