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
    /// V10, V11, V14: elements hidden, shown, isolated, made transparent, put in the view set and
    /// coloured through the main form's own handlers, behind the licence gate as Program starts the
    /// form; what the core keeps per element is read back from the model tree (hidden elements are
    /// grey), the properties panel and the status bar.
    /// </summary>
    public class VisibilityTests : BehindTheGate
    {
        public VisibilityTests() : base("visibility", 15, () => LoadLanguage()) { }

        /// <summary>A click on an empty place of the model view: it picks nothing, so nothing stays selected.</summary>
        private void ClickEmptyView()
        {
            foreach (string name in new[] { "OnMouseDown", "OnMouseUp" })
                typeof(Control).GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Get<Control>(form, "ModelPanel"), new object[] { new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0) });
        }

        private RadTreeView ModelTree => Get<RadTreeView>(form, "IfcTreeView");

        private IEnumerable<RadTreeNode> Nodes(RadTreeNodeCollection nodes) => nodes.Cast<RadTreeNode>().SelectMany(n => new[] { n }.Concat(Nodes(n.Nodes)));

        /// <summary>Opens the model through the file menu's open dialog.</summary>
        private void Open(params IfcElementSpec[] elements)
        {
            string path = IfcFiles.Write(Path.Combine(folder, "model.ifc"), new[] { "Level 1", "Level 2" }, elements);
            Open(path);
        }

        private void Select(string text)
        {
            ModelTree.SelectedNode = Nodes(ModelTree.Nodes).First(n => n.Text == text);
            Application.DoEvents();
        }

        /// <summary>The nodes the model tree draws grey (not shown in the view), read while the tree paints.</summary>
        private string[] Grey()
        {
            var colours = new Dictionary<string, Color>();
            TreeNodeFormattingEventHandler record = (s, e) => colours[e.Node.Text] = e.NodeElement.ForeColor;
            foreach (RadTreeNode node in Nodes(ModelTree.Nodes)) node.Expanded = true;
            ModelTree.NodeFormatting += record;
            ModelTree.Refresh();
            ModelTree.NodeFormatting -= record;
            return colours.Where(c => c.Value == Color.DarkGray).Select(c => c.Key).OrderBy(t => t).ToArray();
        }

        /// <summary>The rows (name=value) of the properties panel's tab, clicked; none when the panel has no such tab.</summary>
        private string[] PropertyRows(string tab = "Colour")
        {
            RadToggleButton button = Get<List<RadToggleButton>>(form, "_propertyTabButtons").FirstOrDefault(b => b.Text == tab);
            button?.PerformClick();
            return button == null ? new string[0] : Get<RadGridView>(form, "PropertiesGrid").Rows.Select(r => r.Cells[0].Value + "=" + r.Cells[1].Value).ToArray();
        }

        [Fact]
        public void V10_ElementsHiddenShownIsolatedAndMadeTransparent_ByElementAndByClass()
        {
            var door = IfcFiles.Element("Door 1", "Level 1", "IFCDOOR");
            var wall = IfcFiles.Element("Wall 1", "Level 1");
            door.Reference = wall.Reference = "Ref A";
            Open(wall, door, IfcFiles.Element("Wall 2", "Level 2"), IfcFiles.Element("Room 2", "Level 2", "IFCSPACE"));

            // Spaces are shown once enabled from the tree's menu, which then shows them checked.
            Assert.Equal(new[] { "Room 2" }, Grey());
            ClickOn("spacesToolStripMenuItem");
            Assert.True(Get<ToolStripMenuItem>(form, "tv_tsmiShowSpacesToolStripMenuItem").Checked);
            Assert.Empty(Grey());

            // Nothing selected: hiding hides nothing.
            ClickEmptyView();
            ClickOn("HideShowComponentViewMenu");
            Assert.Empty(Grey());

            // A hidden storey hides its elements; hiding again shows them.
            Select("Level 1");
            ClickOn("HideShowComponentViewMenu");
            Assert.Equal(new[] { "Door 1", "Level 1", "Wall 1" }, Grey());
            ClickOn("HideShowComponentViewMenu");
            Assert.Empty(Grey());

            // Element classes: the walls hidden from the view menu, the door's class isolated, the walls' class hidden.
            ClickOn("HideShowWallsShowComponentsViewMenu");
            Assert.Equal(new[] { "Wall 1", "Wall 2" }, Grey());
            ClickOn("HideShowWallsShowComponentsViewMenu");
            Select("Door 1");
            ClickOn("mv_pumiElementsShowSimilar");
            Assert.Equal(new[] { "Level 2", "Room 2", "Wall 1", "Wall 2" }, Grey());
            ClickOn("ShowAllShowComponentsViewMenu");
            Assert.Empty(Grey());
            Select("Wall 2");
            ClickOn("mv_pumiElementsHideSimilar");
            Assert.Equal(new[] { "Wall 1", "Wall 2" }, Grey());
            ClickOn("ShowAllSelectionSetMenu");

            // Isolated by the door's property value: the wall sharing it stays.
            Select("Door 1");
            Assert.Equal(new[] { "Reference=Ref A" }, PropertyRows("Pset_Test"));
            var grid = Get<RadGridView>(form, "PropertiesGrid");
            grid.CurrentRow = grid.Rows[0];
            grid.Rows[0].IsSelected = true;
            ClickOn("mv_PropFilterSimilar");
            Assert.Equal(new[] { "Level 2", "Room 2", "Wall 2" }, Grey());
            ClickOn("ShowAllSelectionSetMenu");

            // Transparent elements stay shown; the panel says so.
            ClickOn("SetTransparentOpqueViewMenu");
            Assert.Contains("Transparent=Yes", PropertyRows());
            Assert.Empty(Grey());
            ClickOn("SetTransparentOpqueViewMenu");
            Assert.DoesNotContain("Transparent=Yes", PropertyRows());
        }

        [Fact]
        public void V11_ViewSetMadeFromTheSelection_ShownFilteredAndCleared()
        {
            Open(IfcFiles.Element("Wall 1", "Level 1"), IfcFiles.Element("Wall 2", "Level 1"), IfcFiles.Element("Door 3", "Level 2", "IFCDOOR"));
            Func<string> status = () => Get<Label>(form, "StatusBarLabelRight").Text.Trim();

            // Set as view set shows only the set; the status bar counts it.
            Select("Wall 1");
            ClickOn("SetAsSelectionSetSelectionSetMenu");
            Assert.Equal(new[] { "Door 3", "Level 2", "Wall 2" }, Grey());
            Assert.Equal("View set: 1  Selected: 1", status());
            Select("Door 3");
            ClickOn("AddToSelectionSetSelectionSetMenu");
            Assert.Equal(new[] { "Wall 2" }, Grey());
            Assert.Equal("View set: 2  Selected: 1", status());

            // Nothing selected: adding adds nothing.
            ClickEmptyView();
            ClickOn("AddToSelectionSetEmptyContextMenuItem");
            Assert.Equal("View set: 2  Selected: 0", status());

            // Shown all, then filtered by the set, the rest dimmed (transparent, not hidden).
            ClickOn("ShowAllSelectionSetMenu");
            Assert.Empty(Grey());
            ClickOn("FilterBySelectionSetSelectionSetMenu");
            Assert.Equal(new[] { "Wall 2" }, Grey());
            ClickOn("FilterBySelectionSetSelectionSetMenu");
            ClickOn("ShowSelectionSetWithRestTransparentSelectionSetMenu");
            Assert.Empty(Grey());
            Select("Wall 2");
            Assert.Contains("Transparent=Yes", PropertyRows());

            // Removed from the set, then the set cleared (deleted).
            Select("Door 3");
            ClickOn("RemoveFromSelectionSetSelectionSetMenu");
            Assert.Equal(new[] { "Door 3", "Level 2", "Wall 2" }, Grey());
            Assert.Equal("View set: 1  Selected: 1", status());
            ClickOn("ClearSelectionSetSelectionSetMenu");
            Assert.Equal("View set: 0  Selected: 1", status());
            ClickOn("ShowSelectionSetSelectionSetMenu");
            Assert.Equal(Nodes(ModelTree.Nodes).Select(n => n.Text).OrderBy(n => n), Grey());
        }

        [Fact]
        public void V11_EmptySelectionMenu_AddsAndRemovesTheVisibleObjects()
        {
            Open(IfcFiles.Element("Wall 1", "Level 1"), IfcFiles.Element("Wall 2", "Level 1"), IfcFiles.Element("Door 3", "Level 2", "IFCDOOR"));
            Func<string> status = () => Get<Label>(form, "StatusBarLabelRight").Text.Trim();
            ClickEmptyView();
            ClickOn("AddToSelectionSetEmptyContextMenuItem");
            Assert.Equal("View set: 3  Selected: 0", status());
            Select("Door 3");
            ClickOn("HideShowComponentViewMenu");
            ClickEmptyView();
            ClickOn("RemoveFromSelectionSetEmptyContextMenuItem");
            Assert.Equal("View set: 1  Selected: 0", status());
        }

        /// <summary>Answers the colour dialog once: records the colour it opened with, then picks the colour (or cancels when empty).</summary>
        private Func<Form, bool> Pick(Color colour, List<Color> openedWith) => modal =>
        {
            var dialog = modal.GetType().Name == "DialogForm" ? Get<CommonDialog>(modal, "owner") as ColorDialog : null;
            if (dialog == null) return false;
            openedWith.Add(dialog.Color);
            if (colour.IsEmpty) return false;
            dialog.GetType().GetMethod("UpdateControls", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(dialog, new object[] { colour });
            Get<Button>(dialog, "okButton").PerformClick();
            return true;
        };

        [Fact]
        public void V14_SelectedElementsColoured_ColourRemovedFromOneAndFromAll()
        {
            Open(IfcFiles.Element("Wall 1", "Level 1"), IfcFiles.Element("Wall 2", "Level 1"), IfcFiles.Element("Door 3", "Level 2", "IFCDOOR"));
            var opened = new List<Color>();

            // The storey's elements coloured red; the door blue, the picker starting from red.
            Select("Level 1");
            Modal(() => ClickOn("tb_ColorPicker"), Pick(Color.Red, opened));
            Select("Wall 2");
            Assert.Contains("Colour=#FF0000", PropertyRows());
            Select("Door 3");
            Assert.DoesNotContain(PropertyRows(), r => r.StartsWith("Colour="));
            Modal(() => ClickOn("tb_ColorPicker"), Pick(Color.Blue, opened));
            Assert.Equal(Color.Red.ToArgb(), opened.Last().ToArgb());
            Assert.Contains("Colour=#0000FF", PropertyRows());

            // The picker cancelled: the colour stays.
            Select("Wall 1");
            Modal(() => ClickOn("tb_ColorPicker"), Pick(Color.Empty, opened));
            Assert.Contains("Colour=#FF0000", PropertyRows());

            // Removed from the selected wall only, then from all.
            ClickOn("mv_pumiRemoveColor");
            Assert.DoesNotContain(PropertyRows(), r => r.StartsWith("Colour="));
            Select("Wall 2");
            Assert.Contains("Colour=#FF0000", PropertyRows());
            ClickOn("mv_pumiRemoveColors");
            Assert.DoesNotContain(PropertyRows(), r => r.StartsWith("Colour="));
            Select("Door 3");
            Assert.DoesNotContain(PropertyRows(), r => r.StartsWith("Colour="));
        }
    }
}
