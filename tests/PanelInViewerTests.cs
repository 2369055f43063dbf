using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AlleTro;
using BCF_Manager;
using IfcViewer;
using PrivivexLicensing;
using Telerik.WinControls.UI;
using Xunit;

namespace JaltaTraZoom.Tests
{
    /// <summary>
    /// P6, P11, P12 in the viewer: the issue panel the main form embeds (LoadJaltaTraModule), behind
    /// the licence gate as Program starts the form, takes its viewpoints from the viewer and sets
    /// the viewer back to them through Zoom.IssueAPI; the core reads the IFC files the test writes.
    /// Modal dialogs are answered from a timer on the UI thread.
    /// </summary>
    public class PanelInViewerTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "cross-" + Guid.NewGuid().ToString("N"));
        private readonly List<string> messages = new List<string>();
        private readonly Timer guard = new Timer { Interval = 1000 };
        private readonly MainIfcForm form;

        public PanelInViewerTests()
        {
            Directory.CreateDirectory(folder);
            var seen = new Dictionary<Form, DateTime>();
            guard.Tick += (s, e) =>
            {
                foreach (Form modal in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList())
                {
                    if (!seen.ContainsKey(modal)) seen[modal] = DateTime.Now;
                    else if ((DateTime.Now - seen[modal]).TotalSeconds > 15) modal.Close();
                }
            };
            guard.Start();
            // As Program does after the gate; the licence stays invalid.
            Program.licensing = new Licensing(new ProductActivation("WIN64_PRODUCT_ID_PLACEHOLDER", AlleTro.VersionGlobals.buildVersion, "en"));
            // The panel is embedded once per process (a static flag), as the program makes one main form.
            typeof(MainIfcForm).GetField("_loadedBC", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, false);
            form = new MainIfcForm();
            form.Init();
            form.Show();
            form.OnGuiInitialized();
            Application.DoEvents();
        }

        public void Dispose()
        {
            Modal(form.Close, modal => { modal.DialogResult = DialogResult.No; return true; }); // changes are not saved
            form.Dispose();
            guard.Dispose();
            Globals.ResetFilters();
            Directory.Delete(folder, true);
        }

        private static T Get<T>(object o, string name)
        {
            for (Type t = o.GetType(); ; t = t.BaseType)
            {
                FieldInfo field = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (field != null) return (T)field.GetValue(o);
            }
        }

        private static void Call(object o, string handler, params object[] args) =>
            o.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null, args.Select(a => a.GetType()).ToArray(), null).Invoke(o, args);

        /// <summary>Runs a handler; each modal form it opens goes to answer (message box texts are recorded).</summary>
        private void Modal(Action action, Func<Form, bool> answer)
        {
            var start = DateTime.Now;
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form modal in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList())
                {
                    if (modal.GetType().Name == "MessageBoxForm")
                        messages.Add(modal.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(modal) as string);
                    if (!answer(modal) || (DateTime.Now - start).TotalSeconds > 10) modal.Close();
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Stop(); timer.Dispose(); }
            Application.DoEvents();
        }

        private RadTreeView ModelTree => Get<RadTreeView>(form, "IfcTreeView");

        private IEnumerable<RadTreeNode> Nodes(RadTreeNodeCollection nodes) => nodes.Cast<RadTreeNode>().SelectMany(n => new[] { n }.Concat(Nodes(n.Nodes)));

        private void Select(string text)
        {
            ModelTree.SelectedNode = Nodes(ModelTree.Nodes).First(n => n.Text == text);
            Application.DoEvents();
        }

        /// <summary>The viewpoint's components as GlobalId:visible:selected.</summary>
        private static string[] Components(BC_ViewPoint viewpoint)
        {
            var list = new List<string>();
            if (viewpoint.GetNumberOfComponents() == 0) return list.ToArray();
            viewpoint.MoveComponentIteratorToFirst();
            do
            {
                BC_Component c = viewpoint.GetComponent();
                list.Add(c.GetIfcGlobalId() + ":" + c.IsVisible() + ":" + c.IsSelected());
            } while (viewpoint.MoveComponentIteratorToNext());
            return list.ToArray();
        }

        [Fact]
        public void P6_P11_P12_NewIssueTakesTheViewersView_ZoomToSetsItBack_ComponentInfoChecksTheLoadedModels()
        {
            IfcElementSpec a1 = IfcFiles.Element("Wall A1", "Level A"), a2 = IfcFiles.Element("Wall A2", "Level A");
            IfcElementSpec b1 = IfcFiles.Element("Wall B1", "Level B"), b2 = IfcFiles.Element("Door B2", "Level B", "IFCDOOR");
            form.LoadStartupFiles(new[] { IfcFiles.Write(Path.Combine(folder, "a.ifc"), new[] { "Level A" }, a1, a2), IfcFiles.Write(Path.Combine(folder, "b.ifc"), new[] { "Level B" }, b1, b2) });

            // The view: the door hidden (found by the search box), a wall selected in the tree, orthographic.
            BehindTheGate.Search(form, "door");
            Get<ToolStripMenuItem>(form, "HideShowComponentViewMenu").PerformClick();
            Select("Wall A2");
            Get<ToolStripMenuItem>(form, "OrthographicViewMenu").PerformClick();
            double[] camera = DNETViewerController.IssueApiGetCamera();

            // A new issue from the issues toolbar takes the viewer's snapshot, camera and components.
            Modal(() => Get<CommandBarButton>(form, "tb_AddIssue").PerformClick(), modal =>
            {
                if (modal.GetType().Name != "DlgIssue") return false;
                Get<TextBox>(modal, "txtSubjectTopic").Text = "Door missing";
                Get<Button>(modal, "btnOk").PerformClick();
                return true;
            });
            Assert.Empty(messages);
            BC_Project project = Globals.mDataModel.GetActiveProject();
            BC_Issue issue = project.GetIssueByIndex(0);
            BC_ViewPoint viewpoint = issue.GetDefaultViewPoint();
            Assert.True(viewpoint.HasSnapShot());
            Assert.Equal("Orthogonal", project.GetProjectionTypeLabelByIndex(viewpoint.GetProjectionType()));
            Assert.Equal(new[] { camera[0], camera[1], camera[2], camera[10] / 2 }, new[] { viewpoint.GetOrthogonalCameraViewPoint().GetX(), viewpoint.GetOrthogonalCameraViewPoint().GetY(), viewpoint.GetOrthogonalCameraViewPoint().GetZ(), viewpoint.GetOrthogonalCameraViewToWorldScale() });
            string[] components = Components(viewpoint);
            Assert.Contains(a2.GlobalId + ":True:True", components);
            Assert.Contains(a1.GlobalId + ":True:False", components);
            Assert.Contains(b1.GlobalId + ":True:False", components);
            Assert.DoesNotContain(components, c => c.StartsWith(b2.GlobalId)); // hidden

            // The viewer changes; zooming to the issue (the camera moved in its viewpoint) sets it back.
            Get<ToolStripMenuItem>(form, "PerspectiveViewMenu").PerformClick();
            Select("Wall B1");
            Get<ToolStripMenuItem>(form, "HideShowComponentViewMenu").PerformClick();
            viewpoint.SetOrthogonalCameraViewPoint(new JaltaTra.Layers.BC_3DPoint(4.5, -2, 1.25));
            var panel = Get<DlgMain>(form, "_BCM_Main");
            Call(panel, "SelectItemByItemIndex", 0);
            Modal(() => Get<ToolStripSplitButton>(panel, "tsSplitButton_VPZoomTo").PerformClick(), modal => false);
            Assert.Empty(messages); // all its components found
            Assert.Equal(new[] { 4.5, -2, 1.25 }, DNETViewerController.IssueApiGetCamera().Take(3));
            Assert.False(DNETViewerController.IssueApiIsCameraPerspective());
            Assert.Equal("Wall A2", ModelTree.SelectedNode.Text);
            var view = DNETViewerController.IssueApiGetComponents().ToDictionary(c => c.Guid);
            Assert.True(view[a2.GlobalId].Selected && view[a2.GlobalId].Shown && view[b1.GlobalId].Shown);
            Assert.False(view[b1.GlobalId].Selected || view[b2.GlobalId].Shown);

            // The camera button, set from its drop-down to capture the visible components, adds a comment whose viewpoint lists each component once.
            ViewpointCaptureMode mode = Globals.viewpointCaptureMode;
            uint comments = issue.GetNumberOfComments();
            var capture = Get<ToolStripSplitButton>(panel, "tsSplitButton_VPCaptureViewpoint");
            Action<Rectangle> press = r => typeof(ToolStripSplitButton).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(capture, new object[] { new MouseEventArgs(MouseButtons.Left, 1, r.X + r.Width / 2, r.Y + r.Height / 2, 0) });
            press(capture.DropDownButtonBounds);
            Get<ToolStripMenuItem>(panel, "tsMenu_VPSaveVisible").PerformClick();
            press(capture.ButtonBounds);
            capture.PerformClick();
            Globals.viewpointCaptureMode = mode; // the user's saved mode back
            Assert.Equal(comments + 1, issue.GetNumberOfComments());
            string[] captured = Components(issue.GetCommentByIndex(comments).GetViewPoint());
            Assert.Contains(a2.GlobalId + ":True:True", captured);
            Assert.Equal(captured.Distinct(), captured);

            // Component info lists the viewpoint's components; checking them finds their IFC class in
            // the loaded models (b.ifc, unloaded now, no longer has its); a row selects its element.
            Select("b.ifc");
            Get<ToolStripMenuItem>(form, "tv_tsmiUnloadModel").PerformClick();
            var rows = new Dictionary<string, string>();
            Modal(() => Get<ToolStripButton>(panel, "tsButton_VPViewpointInfo").PerformClick(), modal =>
            {
                if (modal.GetType().Name != "DlgIFCinfo") return false;
                Get<Button>(modal, "btnCheckPresence").PerformClick();
                var table = Get<DataTable>(modal, "dataTable");
                foreach (DataRow row in table.Rows) rows[(string)row["ifcGUID"]] = row["ifcSelected"] + "|" + row["ifcCategory"];
                Get<DataGridView>(modal, "dgvIFC").Rows[table.Rows.IndexOf(table.Select("ifcGUID = '" + a1.GlobalId + "'")[0])].Selected = true;
                modal.Close();
                return true;
            });
            Assert.Equal("✔|IFCWALL", rows[a2.GlobalId]);
            Assert.Equal("|IFCWALL", rows[a1.GlobalId]);
            Assert.Equal("|" + PRIVIVEX.Localization.GetText(Globals.TEXT_COMPONENT_NOT_FOUND), rows[b1.GlobalId]);
            Assert.Equal("Wall A1", ModelTree.SelectedNode.Text);
        }

        [Fact]
        public void P6_P15_AddIssueFromTheViewsMenus_ConnectFromTheFileAndJaltaTraMenus_OpenTheirDialogs()
        {
            var opened = new List<string>();
            foreach (string item in new[] { "AddIssueEmptyContext", "AddIssueModelContext", "ConnectFileMenu", "ConnectJaltaTraMenu" })
                Modal(() => Get<ToolStripMenuItem>(form, item).PerformClick(), modal => { opened.Add(modal.GetType().Name); return false; });
            Assert.Equal(new[] { "DlgIssue", "DlgIssue", "DlgConnect", "DlgConnect" }, opened);
        }
    }
}
