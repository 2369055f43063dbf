using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AlleTro;
using PrivivexLicensing;
using Telerik.WinControls.UI;
using Xunit;

namespace JaltaTraZoom.Tests
{
    /// <summary>
    /// V1, V2, V3, V5, V15: model files opened, added, saved and closed through the main form's own
    /// handlers, behind the licence gate as Program starts the form; the core reads the IFC files
    /// the tests write. Modal dialogs are answered from a timer on the UI thread.
    /// </summary>
    public class ViewerTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "viewer-" + Guid.NewGuid().ToString("N"));
        private readonly List<string> messages = new List<string>();
        private readonly Timer guard = new Timer { Interval = 1000 };
        private readonly MainIfcForm form;

        public ViewerTests()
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

        private static T Get<T>(object o, string name)
        {
            for (Type t = o.GetType(); ; t = t.BaseType)
            {
                FieldInfo field = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (field != null) return (T)field.GetValue(o);
            }
        }

        private void Click(string handler, object sender = null) =>
            form.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(form, new[] { sender, EventArgs.Empty });

        /// <summary>Runs a handler; each modal form it opens goes to answer (message box texts are recorded).</summary>
        private void Modal(Action action, Func<Form, bool> answer)
        {
            var start = DateTime.Now;
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form modal in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList())
                {
                    if (modal.GetType().Name == "MessageBoxForm" || modal.GetType().Name == "MessageDialog")
                        messages.Add(modal.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(modal) as string ?? modal.Text);
                    if (!answer(modal) || (DateTime.Now - start).TotalSeconds > 10) modal.Close();
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Stop(); timer.Dispose(); }
            Application.DoEvents();
        }

        /// <summary>Types the file names into the form's file dialog and presses its Open/Save button.</summary>
        private Func<Form, bool> Choose(string dialogField, params string[] files) => modal =>
        {
            if (!modal.GetType().FullName.Contains("DialogForm")) return false;
            var dialog = Get<FileDialog>(form, dialogField);
            Get<ComboBox>(dialog, "fileNameComboBox").Text = files.Length == 1 ? files[0] : string.Join(" ", files.Select(f => "\"" + f + "\""));
            Get<Button>(dialog, "openSaveButton").PerformClick();
            return true;
        };

        private RadTreeView ModelTree => Get<RadTreeView>(form, "IfcTreeView");

        private IEnumerable<RadTreeNode> Nodes(RadTreeNodeCollection nodes) => nodes.Cast<RadTreeNode>().SelectMany(n => new[] { n }.Concat(Nodes(n.Nodes)));

        private RadTreeNode Node(string text) => Nodes(ModelTree.Nodes).First(n => n.Text == text);

        private string[] Roots() => ModelTree.Nodes.Cast<RadTreeNode>().Select(n => n.Text).OrderBy(t => t).ToArray();

        private string Model(string name, string storey, params string[] elements) =>
            IfcFiles.Write(Path.Combine(folder, name), new[] { storey, storey + " roof" }, elements.Select(e => IfcFiles.Element(e, storey, e.StartsWith("Door") ? "IFCDOOR" : "IFCWALL")).ToArray());

        /// <summary>The properties panel's rows as name=value.</summary>
        private string[] PropertyRows() =>
            Get<RadGridView>(form, "PropertiesGrid").Rows.Select(r => r.Cells[0].Value + "=" + r.Cells[1].Value).ToArray();

        [Fact]
        public void V1_V15_TwoModelsOpenedFromTheFileMenu_TreesPropertiesCopyAndSearch()
        {
            string a = Model("a.ifc", "Level A", "Wall A1", "Wall A2");
            string b = Model("b.ifc", "Level B", "Wall B1", "Door B2");
            Modal(() => Click("OpenFile_Click"), Choose("OpenFileDialog", a, b));

            Assert.Empty(messages);
            Assert.Equal(new[] { "a.ifc", "b.ifc" }, Roots());
            RadTreeNode storey = Node("Level B");
            Assert.Equal(new[] { "b.ifc", "Project", "Site", "Building" }, Enumerable.Range(0, 4).Select(i => Enumerable.Repeat(0, 4 - i).Aggregate(storey, (n, _) => n.Parent).Text));
            Assert.Equal(new[] { "Wall B1", "Door B2" }, storey.Nodes.Cast<RadTreeNode>().Select(n => n.Text));
            Assert.Equal(new[] { "Wall A1", "Wall A2" }, Node("Level A").Nodes.Cast<RadTreeNode>().Select(n => n.Text));

            // Selecting an element shows its name, GlobalId and property; copy value copies the selected row's value.
            ModelTree.SelectedNode = Node("Wall A2");
            Application.DoEvents();
            Assert.Equal("Wall A2", Get<RadPanel>(form, "PropertyName").Controls[0].Text);
            string globalId = File.ReadAllLines(a).First(l => l.Contains("'Wall A2'")).Split('\'')[1];
            Assert.Equal(new[] { "Name=Wall A2", "GlobalId=" + globalId, "IFC class=IFCWALL", "Reference=R-Wall A2" }, PropertyRows());
            var grid = Get<RadGridView>(form, "PropertiesGrid");
            grid.CurrentRow = grid.Rows[3];
            grid.Rows[3].IsSelected = true;
            Click("Copy_Value_Click");
            Assert.Equal("R-Wall A2", Clipboard.GetText());

            // The types tree lists the elements by IFC class.
            Click("ddb_TypeTree_Click");
            var types = Get<RadTreeView>(form, "TypesTreeView").Nodes.Cast<RadTreeNode>().ToDictionary(n => n.Text, n => n.Nodes.Cast<RadTreeNode>().Select(c => c.Text).ToArray());
            Assert.Equal(new[] { "Wall A1", "Wall A2", "Wall B1" }, types["IFCWALL"]);
            Assert.Equal(new[] { "Door B2" }, types["IFCDOOR"]);
            Click("ddb_IfcTree_Click");

            // The search box finds an element by its name.
            Get<CommandBarTextBox>(form, "tb_SearchTextBox").Text = "door";
            Click("SearchButton_Click");
            Assert.Equal("Door B2", ModelTree.SelectedNode.Text);
            Assert.Contains("Reference=R-Door B2", PropertyRows());
        }
    }
}
