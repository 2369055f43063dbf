using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AlleTro;
using IfcViewer;
using PrivivexLicensing;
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
    /// (its toggles, and the menus the core has it update on its tick). Modal dialogs are answered
    /// from a timer on the UI thread.
    /// </summary>
    public class ViewTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "view-" + Guid.NewGuid().ToString("N"));
        private readonly Timer guard = new Timer { Interval = 1000 };
        private readonly MainIfcForm form;

        public ViewTests()
        {
            Directory.CreateDirectory(folder);
            guard.Tick += (s, e) => Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList().ForEach(f => f.Close());
            guard.Start();
            // As Program does after the gate; the licence stays invalid.
            Program.licensing = new Licensing(new ProductActivation("WIN64_PRODUCT_ID_PLACEHOLDER", VersionGlobals.buildVersion, "en"));
            form = new MainIfcForm();
            form.Init();
            form.Show();
            form.OnGuiInitialized();
            Application.DoEvents();
        }

        public void Dispose()
        {
            form.Close();
            form.Dispose();
            guard.Dispose();
            Directory.Delete(folder, true);
        }

        private T Get<T>(string name) => Get<T>(form, name);

        private static T Get<T>(object o, string name)
        {
            for (Type t = o.GetType(); ; t = t.BaseType)
            {
                FieldInfo field = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (field != null) return (T)field.GetValue(o);
            }
        }

        private void Click(string handler, object sender = null, EventArgs args = null) =>
            typeof(MainIfcForm).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new[] { sender, args ?? EventArgs.Empty });

        /// <summary>Lets the core's timers run, so it has the form update its menus and buttons.</summary>
        private static void Pump()
        {
            for (DateTime end = DateTime.Now.AddMilliseconds(300); DateTime.Now < end; System.Threading.Thread.Sleep(10)) Application.DoEvents();
        }

        /// <summary>Runs a handler; each modal form it opens goes to answer.</summary>
        private static void Modal(Action action, Action<Form> answer)
        {
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) => Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList().ForEach(answer);
            timer.Start();
            try { action(); }
            finally { timer.Dispose(); }
            Application.DoEvents();
        }

        /// <summary>Opens the models through the File menu's open dialog.</summary>
        private void Open(params string[] files) => Modal(() => Click("OpenFile_Click"), dialog =>
        {
            Get<ComboBox>(Get<FileDialog>("OpenFileDialog"), "fileNameComboBox").Text = string.Join(" ", files.Select(f => "\"" + f + "\""));
            Get<Button>(Get<FileDialog>("OpenFileDialog"), "openSaveButton").PerformClick();
        });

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

        private void Mouse(string handler, MouseButtons button, int x, int y, int clicks = 1) =>
            Click(handler, Get<Control>("ModelPanel"), new MouseEventArgs(button, clicks, x, y, 0));

        private void ClickInView(int x, int y) { Mouse("ModelPanel_MouseDown", MouseButtons.Left, x, y); Mouse("ModelPanel_MouseUp", MouseButtons.Left, x, y); }

        private void Key(string handler, Keys key) => Click(handler, Get<Control>("ModelPanel"), new KeyEventArgs(key));

        private bool On(string toggle) => Get<CommandBarToggleButton>(toggle).ToggleState == ToggleState.On;

        private bool Checked(string menuItem) => Get<ToolStripMenuItem>(menuItem).CheckState == CheckState.Checked;

        [Fact]
        public void V8_Navigation_CameraModesZoomExtentsWheelOrbitFlyAndRestoreView()
        {
            Open(Model("a.ifc", "Level A", ("Wall A1", false, 0, 0, 0), ("Wall A2", false, 10, 0, 0)), Model("b.ifc", "Level B", ("Wall B1", true, 0, 20, 3)));
            double[] centre = { 5, 10, 1.5 };

            // Orthographic and back to perspective through the toolbar: the core's camera and both toggles follow.
            Click("OrthographicView_Click", Get<CommandBarToggleButton>("tb_SwitchToOrthographic"));
            Pump();
            Assert.True(On("tb_SwitchToOrthographic") && !On("tb_SwichToPerspective") && Checked("OrthographicViewMenu"));
            Assert.False(DNETViewerController.IssueApiIsCameraPerspective());
            Click("PerspectiveView_Click");
            Pump();
            Assert.True(On("tb_SwichToPerspective") && !On("tb_SwitchToOrthographic") && Checked("PerspectiveViewMenu"));

            // Restore view: the home view of both models; zoom extents keeps the direction.
            Click("RestoreViewViewMenu_Click");
            double third = 1 / Math.Sqrt(3);
            double[] home = { third, third, -third };
            Assert.True(Enumerable.Range(0, 3).All(i => Math.Abs(Camera[3 + i] - home[i]) < 1e-6));
            Assert.True(OffSight(centre) < 1e-6);
            Click("ZoomToFit_Click");
            Assert.True(OffSight(centre) < 1e-6);

            // The wheel zooms only with the mouse over the view (the form checks where the mouse is).
            Control panel = Get<Control>("ModelPanel");
            double before = Distance(centre);
            Cursor.Position = panel.PointToScreen(new Point(panel.Width + 50, panel.Height + 50));
            Click("ModelPanel_MouseWheel", panel, new MouseEventArgs(MouseButtons.None, 0, 10, 10, 120));
            Assert.Equal(before, Distance(centre), 6);
            Cursor.Position = panel.PointToScreen(new Point(panel.Width / 2, panel.Height / 2));
            Click("ModelPanel_MouseWheel", panel, new MouseEventArgs(MouseButtons.None, 0, panel.Width / 2, panel.Height / 2, 120));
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
            Click("Walk_Click", Get<CommandBarToggleButton>("tb_WalkMode"));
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
            Click("Orbit_Click");
            Pump();
            Assert.True(On("tb_OrbitMode") && Checked("OrbitNavigateMenu") && !Checked("FlyNavigateMenu"));
        }
    }
}
