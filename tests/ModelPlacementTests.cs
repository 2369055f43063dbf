using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using AlleTro;
using Telerik.WinControls.UI;
using Xunit;
using Timer = System.Windows.Forms.Timer;

namespace JaltaTraZoom.Tests
{
    /// <summary>
    /// V4, V6, V7, V29: the shared project folder, a model's prefix and units, moving and rotating a
    /// model, and the BIMSight project import, through the main form's own handlers behind the
    /// licence gate; the dialogs they open are answered from a timer on the UI thread.
    /// </summary>
    public class ModelPlacementTests : BehindTheGate
    {
        public ModelPlacementTests() : base("placement", 15, () => LoadLanguage()) { }

        private static void Press(Form dialog, string button) => Get<Button>(dialog, button).PerformClick();

        private static void Wait(double seconds)
        {
            for (DateTime end = DateTime.Now.AddSeconds(seconds); DateTime.Now < end; Thread.Sleep(20)) Application.DoEvents();
        }

        private RadTreeView ModelTree => Get<RadTreeView>(form, "IfcTreeView");

        private string[] Roots() => ModelTree.Nodes.Cast<RadTreeNode>().Select(n => n.Text).OrderBy(t => t).ToArray();

        private void SelectModel(string title)
        {
            ModelTree.SelectedNode = ModelTree.Nodes.Cast<RadTreeNode>().First(n => n.Text == title);
            Application.DoEvents();
        }

        /// <summary>Writes the models and opens them; the IFC site of b.ifc is placed at 10;5;0 (in the model's units).</summary>
        private void OpenModels(params string[] names)
        {
            string[] files = names.Select(n => IfcFiles.Write(Path.Combine(folder, n), new[] { "Level " + n }, IfcFiles.Element("Wall " + n, "Level " + n))).ToArray();
            string b = files.First(f => f.EndsWith("b.ifc"));
            File.WriteAllText(b, File.ReadAllText(b).Replace(",'Site',$,$,$,", ",'Site',$,$,#900,")
                .Replace("ENDSEC;\nEND-ISO", "#900=IFCLOCALPLACEMENT($,#901);\n#901=IFCAXIS2PLACEMENT3D(#902,$,$);\n#902=IFCCARTESIANPOINT((10.,5.,0.));\nENDSEC;\nEND-ISO"));
            Open(files);
        }

        private static string Number(double value, int decimals) => value.ToString("#,##0." + new string('0', decimals), Thread.CurrentThread.CurrentCulture);

        /// <summary>What the move and rotate dialog shows: the site location, the current move (metres) and rotation (degrees).</summary>
        private static string[] Placement(double[] site, double[] move, double rotation) =>
            site.Concat(move).Select(v => Number(v, 4)).Concat(new[] { Number(rotation, 3) }).ToArray();

        /// <summary>
        /// Opens the move and rotate dialog on the selected model and returns what it shows first
        /// (see Placement); answer then works the dialog on each tick it is open.
        /// </summary>
        private string[] MoveRotate(Func<Form, bool> answer)
        {
            string[] shown = null;
            bool worked = false;
            Modal(() => ClickOn("tv_tsmiMoveRotateModel"), modal =>
            {
                if (!(modal is EditLocationAndAngleOfModel)) return false;
                shown = shown ?? new[] { "l_XSiteLocation", "l_YSiteLocation", "l_ZSiteLocation", "l_XTransformation", "l_YTransformation", "l_ZTransformation", "l_Rotation" }
                    .Select(n => Get<Label>(modal, n).Text).ToArray();
                bool keep = answer(modal);
                worked |= keep;
                return keep;
            });
            if (worked) Wait(2); // the dialog's timer applies a move up to 1.5 s after OK
            return shown;
        }

        [Fact]
        public void V4_SharedProjectFolder_ChosenInTheDialog_ItsSubFoldersShared()
        {
            string project = Directory.CreateDirectory(Path.Combine(folder, "project")).FullName;
            Directory.CreateDirectory(Path.Combine(project, "Structure"));
            Directory.CreateDirectory(Path.Combine(project, "Architecture"));
            bool keptOpen = false;
            int ticks = 0;
            Modal(() => ClickOn("SharedFolderSetupFileMenu"), modal =>
            {
                if (!(modal is ProjectSetupDialog dialog)) return false;
                TextBox location = dialog.GetProjectFolderLocation();
                if (ticks++ == 0) location.Text = Path.Combine(folder, "missing"); // a folder that does not exist
                else if (ticks == 2) { keptOpen = true; location.Text = project; }
                if (ticks <= 2) Press(dialog, "btn_OK");
                return true;
            });

            Assert.True(keptOpen);
            Assert.Equal(new[] { "Architecture", "Structure" }, Get<ProjectSetupDialog>(form, "_sharedFolderDialogForm").GetSharedFoldersTreeView().Nodes.Cast<RadTreeNode>().Select(n => n.Text));
            // The project now has shared folders: the File menu offers to export the project.
            ClickOn("FileMenu");
            Assert.Equal("Export project...", Get<ToolStripMenuItem>(form, "SaveProjectFileMenu").Text);
            Assert.Empty(messages);
        }

        [Fact]
        public void V6_ModelPrefixAndUnits_FromTheTreeMenu()
        {
            OpenModels("a.ifc", "b.ifc");
            SelectModel("b.ifc");
            Func<string, Func<Form, bool>> prefix = text => modal =>
            {
                if (!(modal is EditModelProperties)) return false;
                Get<TextBox>(modal, "prefixTextBox").Text = text;
                Press(modal, "btn_Ok");
                return true;
            };
            Modal(() => ClickOn("tv_tsmiEditProperties"), prefix("   ")); // only spaces: no prefix
            Assert.Equal(new[] { "a.ifc", "b.ifc" }, Roots());
            Modal(() => ClickOn("tv_tsmiEditProperties"), prefix(" STR "));
            Assert.Equal(new[] { "a.ifc", "STR b.ifc" }, Roots());

            // The model's units: its IFC site (at 10;5;0) is read in millimetres instead of metres.
            SelectModel("STR b.ifc");
            Func<string, string, Func<Form, bool>> units = (unit, button) => modal =>
            {
                if (!(modal is EditUnitsForm)) return false;
                Get<ComboBox>(modal, "unitComboBox").SelectedItem = unit;
                Press(modal, button);
                return true;
            };
            Modal(() => ClickOn("tv_tsmiChangeModelUnits"), units("Millimeters", "btn_Ok"));
            Modal(() => ClickOn("tv_tsmiChangeModelUnits"), units("Feet", "btn_Cancel")); // cancelled: unchanged
            string shown = null;
            Modal(() => ClickOn("tv_tsmiChangeModelUnits"), modal => { shown = Get<ComboBox>(modal, "unitComboBox").Text; return false; });
            Assert.Equal("Millimeters", shown);
            Assert.Equal(Placement(new[] { 0.01, 0.005, 0 }, new double[3], 0), MoveRotate(modal => false));
            Assert.Empty(messages);
        }

        [Fact]
        public void V7_MoveAndRotateAModel_FromTheTreeMenu()
        {
            OpenModels("a.ifc", "b.ifc");
            SelectModel("b.ifc");
            double[] site = { 10, 5, 0 };
            Assert.Equal(Placement(site, new double[3], 0), MoveRotate(modal =>
            {
                Get<TextBox>(modal, "tb_deltaX").Text = Number(1.5, 4);
                Get<TextBox>(modal, "tb_deltaY").Text = Number(2, 4);
                Get<TextBox>(modal, "tb_deltaZ").Text = Number(-0.5, 4);
                Get<TextBox>(modal, "tb_deltaRotation").Text = Number(90, 3);
                Press(modal, "btn_Ok");
                return true;
            }));
            // A second move adds to the first; the other model stays where it was.
            MoveRotate(modal => { Get<TextBox>(modal, "tb_deltaX").Text = Number(1, 4); Press(modal, "btn_Ok"); return true; });
            Assert.Equal(Placement(site, new[] { 2.5, 2, -0.5 }, 90), MoveRotate(modal => false));
            SelectModel("a.ifc");
            Assert.Equal(Placement(new double[3], new double[3], 0), MoveRotate(modal => false));

            // Coordinating moves the model's site onto the first model's; a second time says it is there already.
            SelectModel("b.ifc");
            for (int i = 0; i < 2; i++)
            {
                int ticks = 0;
                MoveRotate(modal =>
                {
                    // Clicked once the timer's tick is over, as the click may open a message box of its own.
                    if (ticks++ == 0) modal.BeginInvoke((Action)(() => Press(modal, "btn_CoordinateSiteLocation")));
                    return messages.Count == 0;
                });
            }
            Assert.Equal(new[] { "The model is already at the site location of the first model." }, messages);
            Assert.Equal(Placement(site, new[] { -10.0, -5, 0 }, 90), MoveRotate(modal => false));
        }

        /// <summary>An XML entry of a BIMSight project archive.</summary>
        private static void Entry(ZipArchive zip, string name, string xml)
        {
            using (var writer = new StreamWriter(zip.CreateEntry(name).Open())) writer.Write(xml);
        }

        private static string ModelFile(string id, string name, string location, string position, string axisX) =>
            "<ModelFile><Identifier>" + id + "</Identifier><Name>" + name + "</Name><Location>" + location + "</Location><Position>" + position + "</Position><AxisX>" + axisX + "</AxisX><AxisY><X>0</X><Y>1</Y><Z>0</Z></AxisY><AxisZ><X>0</X><Y>0</Y><Z>1</Z></AxisZ></ModelFile>";

        [Fact]
        public void V29_BIMSightProjectImported_ModelsWithGroupPrefixMoveAndRotation()
        {
            string tbp = Path.Combine(folder, "site.tbp");
            using (var zip = new ZipArchive(File.Create(tbp), ZipArchiveMode.Create))
            {
                Entry(zip, "Manifest.info", "<Project><Name>Site</Name><UserName>tester</UserName></Project>");
                Entry(zip, "modelreferences/m1.xml", ModelFile("m1", "a.ifc", "files/1.ifc", "<X>1000</X><Y>2000</Y><Z>500</Z>", "<X>0</X><Y>1</Y><Z>0</Z>"));
                Entry(zip, "modelreferences/m2.xml", ModelFile("m2", "b.ifc", "files/2.ifc", "<X>0</X><Y>0</Y><Z>3000</Z>", "<X>1</X><Y>0</Y><Z>0</Z>"));
                Entry(zip, "modelgroups/g1.xml", "<ModelGroup><Identifier>g1</Identifier><Name>ARK</Name></ModelGroup>");
                Entry(zip, "modelgroups/g2.xml", "<ModelGroup><Identifier>g2</Identifier><Name>STR</Name></ModelGroup>");
                // A second model of the first group has the same name: it is left out, and the rest still extracted.
                Entry(zip, "modelreferences/m4.xml", ModelFile("m4", "a.ifc", "files/2.ifc", "<X>0</X><Y>0</Y><Z>0</Z>", "<X>1</X><Y>0</Y><Z>0</Z>"));
                Entry(zip, "links/l1.xml", "<Link><TypeName>modelfiles</TypeName><From>g1</From><To><Guid>m1</Guid><Guid>m4</Guid></To></Link>");
                // The second group also names a model the project does not hold: it is left out.
                Entry(zip, "links/l2.xml", "<Link><TypeName>modelfiles</TypeName><From>g2</From><To><Guid>m2</Guid><Guid>m3</Guid></To></Link>");
                foreach (string name in new[] { "1", "2" })
                    using (var writer = new StreamWriter(zip.CreateEntry("files/" + name + ".ifc").Open()))
                        writer.Write(File.ReadAllText(IfcFiles.Write(Path.Combine(folder, name + ".ifc"), new[] { "Level " + name }, IfcFiles.Element("Wall " + name, "Level " + name))));
            }

            var menu = Get<ToolStripMenuItem>(form, "ImportBIMSightFileMenu");
            Assert.Equal("Import BIMSight project...", menu.Text);
            Assert.Same(Get<ToolStripMenuItem>(form, "FileMenu"), menu.OwnerItem);
            Modal(() => menu.PerformClick(), modal =>
            {
                if (modal is BIMSightImporterForm) return true; // closes itself when the import ends
                return Choose("OpenFileDialog", tbp)(modal);
            });

            Assert.Empty(messages);
            Assert.Equal(new[] { "ARK a.ifc", "STR b.ifc" }, Roots());
            Assert.True(File.Exists(Path.Combine(folder, "site", "ARK", "a.ifc")));
            Assert.True(File.Exists(Path.Combine(folder, "site", "STR", "b.ifc")));
            // Positions in millimetres become metres; the X axis turned to Y is a rotation of -90 degrees.
            SelectModel("ARK a.ifc");
            Assert.Equal(Placement(new double[3], new[] { 1, 2, 0.5 }, -90), MoveRotate(modal => false));
            SelectModel("STR b.ifc");
            Assert.Equal(Placement(new double[3], new double[] { 0, 0, 3 }, 0), MoveRotate(modal => false));
        }
    }
}
