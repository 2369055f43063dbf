using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AlleTro;
using IfcViewer;
using Telerik.WinControls;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.UI;
using Xunit;

namespace JaltaTraZoom.Tests
{
    /// <summary>
    /// V8, V9, V12, V13: navigation, display modes and floor plans, section planes, annotations and
    /// dimensions through the main form's own handlers, behind the licence gate as Program starts
    /// the form. The core keeps the camera, modes, planes and annotations; the form reads them back
    /// (its toggles, and the menus and buttons the core has it update after a change). Modal
    /// dialogs are answered from a timer on the UI thread.
    /// </summary>
    public class ViewTests : BehindTheGate
    {
        public ViewTests() : base("view", 10, () => LoadLanguage()) { } // a modal form left open for 10 s is closed, so a test that fails does not hang

        // The project's changes are not saved.
        protected override void Close() => Modal(form.Close, message => message.DialogResult = DialogResult.No);

        private T Get<T>(string name) => Get<T>(form, name);

        /// <summary>Lets the core's timers run (it moves the flying camera on each tick).</summary>
        private static void Pump()
        {
            for (DateTime end = DateTime.Now.AddMilliseconds(300); DateTime.Now < end; System.Threading.Thread.Sleep(10)) Application.DoEvents();
        }

        /// <summary>Runs a handler; each modal form it opens goes to answer.</summary>
        private void Modal(Action action, Action<Form> answer) => Modal(action, modal => { answer(modal); return true; });

        /// <summary>A model of two storeys (at 0 and 3 m) with walls placed at the given points.</summary>
        private string Model(string name, string storey, params (string Name, bool Roof, double X, double Y, double Z)[] walls) =>
            IfcFiles.Write(Path.Combine(folder, name), new[] { storey, storey + " roof" },
                walls.Select(w => new IfcElementSpec { Name = w.Name, Storey = storey + (w.Roof ? " roof" : ""), Location = new[] { w.X, w.Y, w.Z } }).ToArray());

        private static double[] Camera => DNETViewerController.IssueApiGetCamera();

        /// <summary>How far the point is from the camera's line of sight (0 when the camera looks at it).</summary>
        private static double OffSight(double[] point)
        {
            double[] c = Camera, v = { point[0] - c[0], point[1] - c[1], point[2] - c[2] };
            return Math.Sqrt(Math.Pow(v[1] * c[5] - v[2] * c[4], 2) + Math.Pow(v[2] * c[3] - v[0] * c[5], 2) + Math.Pow(v[0] * c[4] - v[1] * c[3], 2));
        }

        private static double Distance(double[] point) => Math.Sqrt(Enumerable.Range(0, 3).Sum(i => Math.Pow(point[i] - Camera[i], 2)));

        /// <summary>Raises the model view's event (ModelPanel_MouseDown: its MouseDown) as the user's mouse does.</summary>
        private void Mouse(string handler, MouseButtons button, int x, int y, int clicks = 1) => Raise(handler, new MouseEventArgs(button, clicks, x, y, 0));

        private void ClickInView(int x, int y) { Mouse("ModelPanel_MouseDown", MouseButtons.Left, x, y); Mouse("ModelPanel_MouseUp", MouseButtons.Left, x, y); }

        private void Key(string handler, Keys key) => Raise(handler, new KeyEventArgs(key));

        private void Raise(string handler, EventArgs args) =>
            typeof(Control).GetMethod(handler.Replace("ModelPanel_", "On"), BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { args.GetType() }, null).Invoke(Get<Control>("ModelPanel"), new object[] { args });

        private bool On(string toggle) => Get<CommandBarToggleButton>(toggle).ToggleState == ToggleState.On;

        private bool Checked(string menuItem) => Get<ToolStripMenuItem>(menuItem).CheckState == CheckState.Checked;

        private string Text(string tag) => Get<DNETViewerController>("_viewer").GetString(tag);

        private string StatusText => Get<Label>("StatusBarLabelLeft").Text;

        private RadTreeNode Node(string text)
        {
            Func<RadTreeNodeCollection, IEnumerable<RadTreeNode>> all = null;
            all = nodes => nodes.Cast<RadTreeNode>().SelectMany(n => new[] { n }.Concat(all(n.Nodes)));
            return all(Get<RadTreeView>("IfcTreeView").Nodes).First(n => n.Text == text);
        }

        [Fact]
        public void V8_Navigation_CameraModesZoomExtentsWheelOrbitFlyAndRestoreView()
        {
            Open(Model("a.ifc", "Level A", ("Wall A1", false, 0, 0, 0), ("Wall A2", false, 10, 0, 0)), Model("b.ifc", "Level B", ("Wall B1", true, 0, 20, 3)));
            double[] centre = { 5, 10, 1.5 };

            // Orthographic and back to perspective through the toolbar: the core's camera and both toggles follow.
            ClickOn("tb_SwitchToOrthographic");
            Assert.True(On("tb_SwitchToOrthographic") && !On("tb_SwichToPerspective") && Checked("OrthographicViewMenu"));
            Assert.False(DNETViewerController.IssueApiIsCameraPerspective());
            ClickOn("PerspectiveViewMenu");
            Assert.True(On("tb_SwichToPerspective") && !On("tb_SwitchToOrthographic") && Checked("PerspectiveViewMenu"));

            // Restore view: the home view of both models; zoom extents keeps the direction.
            ClickOn("RestoreViewViewMenu");
            double third = 1 / Math.Sqrt(3);
            double[] home = { third, third, -third };
            Assert.True(Enumerable.Range(0, 3).All(i => Math.Abs(Camera[3 + i] - home[i]) < 1e-6));
            Assert.True(OffSight(centre) < 1e-6);
            ClickOn("ZoomToFitNavigateMenu");
            Assert.True(OffSight(centre) < 1e-6);

            // The wheel zooms only with the mouse over the view (the form checks where the mouse is).
            Control panel = Get<Control>("ModelPanel");
            double before = Distance(centre);
            Cursor.Position = panel.PointToScreen(new Point(panel.Width + 50, panel.Height + 50));
            Raise("ModelPanel_MouseWheel", new MouseEventArgs(MouseButtons.None, 0, 10, 10, 120));
            Assert.Equal(before, Distance(centre), 6);
            Cursor.Position = panel.PointToScreen(new Point(panel.Width / 2, panel.Height / 2));
            Raise("ModelPanel_MouseWheel", new MouseEventArgs(MouseButtons.None, 0, panel.Width / 2, panel.Height / 2, 120));
            Assert.Equal(before * 0.9, Distance(centre), 6);

            // Dragging with the left button orbits around the models: the direction turns, the distance stays.
            double[] direction = Camera.Skip(3).Take(3).ToArray();
            Mouse("ModelPanel_MouseDown", MouseButtons.Left, 100, 100);
            Mouse("ModelPanel_MouseMove", MouseButtons.Left, 160, 120);
            Mouse("ModelPanel_MouseUp", MouseButtons.Left, 160, 120);
            Assert.NotEqual(direction, Camera.Skip(3).Take(3).ToArray());
            Assert.True(OffSight(centre) < 1e-6);
            Assert.Equal(before * 0.9, Distance(centre), 6);

            // Fly mode: W held moves the camera forward; Q is no flying key and moves nothing.
            ClickOn("tb_WalkMode");
            Assert.True(On("tb_WalkMode") && !On("tb_OrbitMode"));
            double[] start = Camera;
            Key("ModelPanel_KeyDown", Keys.Q);
            Pump();
            Key("ModelPanel_KeyUp", Keys.Q);
            Assert.Equal(start, Camera);
            Key("ModelPanel_KeyDown", Keys.W);
            Pump();
            Key("ModelPanel_KeyUp", Keys.W);
            double[] moved = Camera;
            Pump();
            Assert.Equal(moved, Camera);
            Assert.True(Enumerable.Range(0, 3).Sum(i => (moved[i] - start[i]) * start[3 + i]) > 0);
            Assert.True(OffSight(centre) < 1e-6);
            ClickOn("OrbitNavigateMenu");
            Assert.True(On("tb_OrbitMode") && Checked("OrbitNavigateMenu") && !Checked("FlyNavigateMenu"));

            // Look to: a side looks at the models' box as zoom extents fits it, with the field of view of the settings.
            Get<ToolStripMenuItem>("FrontLookToViewMenu").PerformClick();
            Assert.Equal(new[] { 0.0, 1.0, 0.0 }, Camera.Skip(3).Take(3).Select(v => Math.Round(v, 6)));
            Assert.True(OffSight(centre) < 1e-6);
            Assert.Equal(ZoomUserData.GetFloat("FieldOfView", 45), Camera[9]);
            Assert.Equal(Math.Sqrt(10 * 10 + 20 * 20 + 3 * 3) / 2 / Math.Sin(Camera[9] * Math.PI / 360), Distance(centre), 6);
            Get<ToolStripMenuItem>("TopLookToViewMenu").PerformClick();
            Assert.Equal(new[] { 0.0, 0.0, -1.0 }, Camera.Skip(3).Take(3).Select(v => Math.Round(v, 6)));

            // Zoom to area: the dragged rectangle (in the view taken as 800 x 600) fills the view; the drag orbits no more.
            Get<ToolStripMenuItem>("ZoomToAreaNavigateMenu").PerformClick();
            Assert.Equal(Text("GUI_TOOLTIP_AREA"), StatusText);
            double top = Distance(centre), perPixel = Camera[10] / 600;
            Mouse("ModelPanel_MouseDown", MouseButtons.Left, 400, 300);
            Mouse("ModelPanel_MouseMove", MouseButtons.Left, 600, 450);
            Mouse("ModelPanel_MouseUp", MouseButtons.Left, 600, 450);
            Assert.Equal(new[] { 5 + 100 * perPixel, 10 - 75 * perPixel, 1.5 + top / 4, 0, 0, -1 }.Select(v => Math.Round(v, 6)), Camera.Take(6).Select(v => Math.Round(v, 6)));
            Assert.Equal("", StatusText);

            // A double click on an element in the model tree zooms to it.
            var tree = Get<RadTreeView>("IfcTreeView");
            tree.SelectedNode = Node("Wall B1");
            typeof(RadTreeView).GetMethod("OnMouseDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(tree, new object[] { new MouseEventArgs(MouseButtons.Left, 2, 60, 1, 0) });
            Assert.True(OffSight(new[] { 0, 20.0, 3 }) < 1e-6);
            Assert.Equal(1 / Math.Sin(Camera[9] * Math.PI / 360), Distance(new[] { 0, 20.0, 3 }), 6);
        }

        [Fact]
        public void V9_DisplayModesAndAutomaticFloorPlansOfTheModelsStoreys()
        {
            Open(Model("a.ifc", "Level A", ("Wall A1", false, 0, 0, 0)), Model("b.ifc", "Level B", ("Wall B1", true, 10, 5, 3)));

            // The View menu checks the display mode the core shows.
            ClickOn("MaquetteViewMenu");
            Assert.True(Checked("MaquetteViewMenu") && !Checked("ColoredShadedViewMenu") && !Checked("WireframeViewMenu"));
            ClickOn("WireframeViewMenu");
            Assert.True(Checked("WireframeViewMenu") && !Checked("MaquetteViewMenu"));
            ClickOn("HideShowLinesViewMenu");
            Assert.True(Checked("ColoredShadedViewMenu") && !Checked("WireframeViewMenu"));
            ClickOn("ShowHideAxesOriginViewMenu");
            Assert.True(Checked("ShowHideAxesOriginViewMenu"));
            ClickOn("ShowHideAxesOriginViewMenu");
            Assert.False(Checked("ShowHideAxesOriginViewMenu"));
            ClickOn("FootprintOnFloorplanFloorplanDisplayViewMenu");
            Assert.True(Checked("FootprintOnFloorplanFloorplanDisplayViewMenu"));

            // Without automatic floor plans there is no floor plan to show from the tree.
            ToolStripMenuItem floorPlan = Get<ToolStripMenuItem>("tv_tsmiHideShowFloorPlan");
            Get<RadTreeView>("IfcTreeView").SelectedNode = Node("Level B roof");
            double[] camera = Camera;
            floorPlan.PerformClick();
            Assert.Equal(camera, Camera);
            Assert.False(On("tb_SwitchToOrthographic"));

            // With them, each storey of both models has one: it looks down on the storey at its elevation.
            ClickOn("AutomaticFloorPlansMenuItem");
            Assert.True(Checked("AutomaticFloorPlansMenuItem") && On("tb_AutoFloorplan"));
            floorPlan.PerformClick();
            double[] roof = Camera;
            Assert.True(On("tb_SwitchToOrthographic") && Checked("OrthographicViewMenu"));
            Assert.Equal(new[] { 0.0, 0.0, -1.0 }, roof.Skip(3).Take(3));
            Get<RadTreeView>("IfcTreeView").SelectedNode = Node("Level A");
            floorPlan.PerformClick();
            double[] level = Camera;
            Assert.Equal(new[] { 10.0, 5.0, 3.0, 0.0, 0.0 }, new[] { roof[0], roof[1], roof[2] - level[2], level[0], level[1] }.Select(v => Math.Round(v, 6)));
            // Showing the floor plan shown hides it, back to the perspective view.
            floorPlan.PerformClick();
            Assert.True(On("tb_SwichToPerspective"));
            ClickOn("AutomaticFloorPlansMenuItem");
            Assert.False(Checked("AutomaticFloorPlansMenuItem") || On("tb_AutoFloorplan"));
        }

        [Fact]
        public void V12_SectionPlaneAndSectionBox_TheirButtonsFollowThePlanes()
        {
            Open(Model("a.ifc", "Level A", ("Wall A1", false, 0, 0, 0), ("Wall A2", false, 10, 0, 0)));
            Assert.False(Get<CommandBarButton>("tb_DeleteAllClippingPlanes").Enabled);

            // A click in the view after the button makes a plane there, selected: flip and delete are enabled.
            ClickOn("ClickToCreateClippingPlaneClippingPlanesMenu");
            Assert.Equal(Text("GUI_TOOLTIP_CP"), StatusText);
            ClickInView(200, 150);
            Assert.True(Get<CommandBarButton>("tb_FlipClippingPlane").Enabled && Get<CommandBarButton>("tb_DeleteClippingPlane").Enabled);
            ClickOn("FlipClippingPlaneClippingPlanesMenu");

            // Hidden planes cannot be flipped or deleted one by one; they all can be.
            ClickOn("HideShowAllClippingPlanesClippingPlanesMenu");
            Assert.False(Get<CommandBarButton>("tb_FlipClippingPlane").Enabled || Get<CommandBarButton>("tb_DeleteClippingPlane").Enabled);
            Assert.True(Get<CommandBarButton>("tb_DeleteAllClippingPlanes").Enabled && Get<CommandBarButton>("tb_SwitchClipPlanesOnOff").Enabled);
            ClickOn("HideShowAllClippingPlanesClippingPlanesMenu");
            ClickOn("DeleteClippingPlaneClippingPlanesMenu");
            Assert.False(Get<CommandBarButton>("tb_DeleteAllClippingPlanes").Enabled);

            // The section box's six planes: none is selected, so delete stays disabled and deletes nothing.
            ClickOn("mv_pumiCreateSectionBox");
            Assert.True(Get<CommandBarButton>("tb_DeleteAllClippingPlanes").Enabled);
            Assert.False(Get<CommandBarButton>("tb_DeleteClippingPlane").Enabled);
            ClickOn("DeleteClippingPlaneClippingPlanesMenu");
            Assert.True(Get<CommandBarButton>("tb_DeleteAllClippingPlanes").Enabled);
            ClickOn("tb_SwitchClipPlanesOnOff");
            ClickOn("tb_DeleteAllClippingPlanes");
            Assert.False(Get<CommandBarButton>("tb_DeleteAllClippingPlanes").Enabled || Get<CommandBarButton>("tb_SwitchClipPlanesOnOff").Enabled);
        }

        [Fact]
        public void V13_TextAndLineAnnotationsAndADimension()
        {
            Open(Model("a.ifc", "Level A", ("Wall A1", false, 0, 0, 0)));

            // A text annotation: the click asks for its text; no text makes none and the tool stays.
            ClickOn("at_Annotation_Text");
            Assert.Equal(Text("GUI_TOOLTIP_ANNT1"), StatusText);
            var asked = new List<string>();
            Action<string> answer = text => Modal(() => ClickInView(100, 100), dialog =>
            {
                asked.Add(Get<TextBox>(dialog, "annotationTextBox").Text);
                Get<TextBox>(dialog, "annotationTextBox").Text = text;
                Get<Button>(dialog, "btn_Ok").PerformClick();
            });
            answer("");
            Assert.Equal(Text("GUI_TOOLTIP_ANNT1"), StatusText);
            answer("Check this door");
            Assert.Equal("", StatusText);
            // Its width cannot be chosen; a double click edits the text the core keeps.
            Assert.False(Get<RadMenuItem>("ap_Width3").Enabled);
            Modal(() => { Mouse("ModelPanel_MouseDoubleClick", MouseButtons.Left, 100, 100, 2); Mouse("ModelPanel_MouseUp", MouseButtons.Left, 100, 100, 2); }, dialog =>
            {
                asked.Add(Get<TextBox>(dialog, "annotationTextBox").Text);
                Get<Button>(dialog, "btn_Cancel").PerformClick();
            });
            Assert.Equal(new[] { "", "", "Check this door" }, asked);

            // A line annotation takes two clicks; its width, arrow and line type are chosen from the toolbar menu.
            ClickOn("at_Annotation_Line");
            ClickInView(50, 50);
            ClickInView(150, 80);
            Get<RadMenuItem>("ap_Width3").PerformClick();
            Get<RadMenuItem>("ap_LeftArrow").PerformClick();
            Get<RadMenuItem>("ap_DashedLine").PerformClick();
            Assert.True(Get<RadMenuItem>("ap_Width3").IsChecked && Get<ToolStripMenuItem>("mv_AnnoWidth3").Checked);
            Assert.True(Get<RadMenuItem>("ap_LeftArrow").IsChecked && Get<RadMenuItem>("ap_DashedLine").IsChecked && !Get<RadMenuItem>("ap_FullLine").IsChecked);
            // With none selected (a click in the view selects nothing), delete all still deletes both.
            ClickInView(300, 300);
            Get<RadMenuItem>("at_deleteAll").PerformClick();
            Assert.Empty(ViewerControllerState.Controllers.Values.Last().Annotations);
            Assert.Equal(Text("GUI_DELETE_ANNOTATION"), Get<ToolStripMenuItem>("mv_AnnoDelete").Text);

            // A dimension between two clicks; deleting all dimensions removes it.
            ClickOn("tb_Dimensions");
            Assert.Equal("Click to place the first point of the dimension", StatusText);
            ClickInView(20, 20);
            Assert.Equal("Click to place the second point of the dimension", StatusText);
            ClickInView(120, 20);
            Assert.Equal(Text("GUI_TOOLTIP_DIM1"), StatusText);
            Assert.Equal(Text("GUI_DELETE_DIMENSION"), Get<ToolStripMenuItem>("mv_AnnoDelete").Text);
            Get<RadMenuItem>("at_DimensionsDeleteAll").PerformClick();
            // Entering the side panel ends the dimension tool.
            Click("panelMainLeft_Enter");
            Assert.Equal("", StatusText);
            Assert.Equal(Text("GUI_DELETE_ANNOTATION"), Get<ToolStripMenuItem>("mv_AnnoDelete").Text);
        }

        [Fact]
        public void V8_ToolbarRestoreView_ZoomToComponentFromTheModelTreeMenu()
        {
            Open(Model("a.ifc", "Level A", ("Wall A1", false, 0, 0, 0), ("Wall A2", false, 10, 0, 0)));
            ClickOn("TopLookToViewMenu");
            ClickOn("tb_RestoreView");
            double third = Math.Round(1 / Math.Sqrt(3), 6);
            Assert.Equal(new[] { third, third, -third }, Camera.Skip(3).Take(3).Select(v => Math.Round(v, 6)));
            Assert.True(OffSight(new[] { 5, 0, 0.0 }) < 1e-6);
            Get<RadTreeView>("IfcTreeView").SelectedNode = Node("Wall A2");
            ClickOn("tv_tsmiZoomToComponent");
            Assert.True(OffSight(new[] { 10, 0, 0.0 }) < 1e-6);
        }

        [Fact]
        public void V12_SectionPlaneMenuItems_HideShowSuspendDeleteAllAndSectionBox()
        {
            Open(Model("a.ifc", "Level A", ("Wall A1", false, 0, 0, 0)));
            ClickOn("ClickToCreateClippingPlaneClippingPlanesMenu");
            ClickInView(200, 150);
            var flip = Get<CommandBarButton>("tb_FlipClippingPlane");
            List<bool> planes = ViewerControllerState.Controllers.Values.Last().ClipPlanes; // each plane: whether it cuts
            ClickOn("mv_pumiHideAllClipPlanes");
            Assert.False(flip.Enabled);
            Assert.True(planes.Single());
            ClickOn("mv_pumiShowHideAllClipPlanes1");
            Assert.True(flip.Enabled);
            ClickOn("tb_ToggleClippingPlanesOnOff");
            Assert.False(flip.Enabled);
            // Suspended planes cut nothing; the next click shows them again, cutting.
            ClickOn("mv_pumiEnableClipPlanes");
            Assert.False(planes.Single());
            ClickOn("mv_pumiEnableClipPlanes1");
            Assert.True(flip.Enabled && planes.Single());
            ClickOn("mv_pumiEnableClipPlanes2");
            Assert.False(planes.Single());
            ClickOn("mv_pumiDeleteAllClipPlanes1");
            Assert.Empty(planes);
            ClickOn("mv_pumiCreateSectionBox2");
            Assert.Equal(6, planes.Count);
            ClickOn("mv_pumiDeleteAllClipPlanes2");
            Assert.Empty(planes);
        }

        [Fact]
        public void V18_SelectionsViewModeOfTheClashResults_CheckedInItsMenu()
        {
            ClickOn("ddb_SelectedViewCD");
            ClickOn("tb_VisualizationSettingsDropDownCD");
            Get<CommandBarDropDownButton>("tb_VisualizationSettingsDropDownCD").DropDownMenu.Close();
            Assert.True(Get<RadMenuItem>("ddb_SelectedViewCD").IsChecked);
            Assert.False(Get<RadMenuItem>("ddb_RegularViewCD").IsChecked || Get<RadMenuItem>("ddb_SchematicViewCD").IsChecked);
        }
    }
}
