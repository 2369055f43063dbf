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
using IfcViewer;
using PrivivexLicensing;
using Xunit;

namespace JaltaTraZoom.Tests
{
    /// <summary>
    /// P9, P15, P16: the issue panel inside the main form (behind the licence gate) connects to the issue
    /// server stand-in, a store folder the test writes and the setting IssueServerStore names, signs
    /// in through the login library, reconnects, synchronizes and resolves a publish conflict; the
    /// context menu of an issue (offered while connected) marks favourites.
    /// </summary>
    public class ServerTests : IDisposable
    {
        const string Me = "site.manager@example.org";
        private readonly string store = Path.Combine(Path.GetTempPath(), "store-" + Guid.NewGuid().ToString("N"));
        private readonly List<string> messages = new List<string>();
        private readonly Timer guard = new Timer { Interval = 1000 };
        private readonly string emailBefore = Globals.mWS_Params.User_email_OFFLINE;
        private readonly MainIfcForm form;
        private readonly DlgMain panel;

        public ServerTests()
        {
            // Space "acme": two projects with issues; the other user sees only the hospital.
            string space = Path.Combine(store, "acme");
            Directory.CreateDirectory(space);
            File.WriteAllLines(Path.Combine(space, "users.txt"), new[] { Me, "other@example.org" });
            WriteProject(Path.Combine(space, "hospital"), "Hospital", new[] { Me + ",editor", "other@example.org,editor" }, "Wall clashes with duct", "Door too narrow");
            WriteProject(Path.Combine(space, "school"), "School", new[] { Me + ",leader" }, "Stair without railing", "Window missing", "Roof leaks");
            Registry("SetRegistryValue", false, "IssueServerStore", store, true, true);

            guard.Tick += (s, e) =>
            {
                foreach (Form modal in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible && f.Name != "LoginForm").ToList())
                    if (modal.Tag == null) modal.Tag = DateTime.Now; else if ((DateTime.Now - (DateTime)modal.Tag).TotalSeconds > 20) modal.Close();
            };
            guard.Start();
            Program.licensing = new Licensing(new ProductActivation("WIN64_PRODUCT_ID_PLACEHOLDER", AlleTro.VersionGlobals.buildVersion, "en"));
            // The program makes one main form, which embeds the panel once a process; each test starts anew.
            typeof(MainIfcForm).GetField("_loadedBC", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, false);
            form = new MainIfcForm();
            form.Init();
            form.Show();
            Application.DoEvents();
            panel = Field<DlgMain>(form, "_BCM_Main");
            SettingsHelper.SetConnectionSettings(Me, Globals.sProxyServer, Globals.iProxyPort.ToString(), Globals.sProxyName, Globals.sProxyPass, Globals.bProxyEnabled);
            panel.CreateNewOfflineProject(false); // the offline project of this user
        }

        public void Dispose()
        {
            guard.Dispose();
            form.Close();
            form.Dispose();
            SettingsHelper.SetConnectionSettings(emailBefore, Globals.sProxyServer, Globals.iProxyPort.ToString(), Globals.sProxyName, Globals.sProxyPass, Globals.bProxyEnabled);
            Registry("DeleteRegistryValue", false, "IssueServerStore", true);
            Directory.Delete(store, true);
        }

        /// <summary>The viewer's registry settings (BCFLicenseManager.ControllerRegistry).</summary>
        static void Registry(string name, params object[] args) =>
            typeof(MainIfcForm).Assembly.GetType("BCFLicenseManager.ControllerRegistry").GetMethod(name, args.Select(a => a.GetType()).ToArray()).Invoke(null, args);

        static void WriteProject(string folder, string title, string[] users, params string[] issues)
        {
            Directory.CreateDirectory(folder);
            File.WriteAllLines(Path.Combine(folder, "project.txt"), new[] { "title=" + title }.Concat(users.Select(u => "user=" + u)));
            WriteIssues(Path.Combine(folder, "issues.bcfzip"), issues.Select((t, i) => (Guid.NewGuid().ToString(), t, "2026-01-0" + (i + 1) + "T10:00:00Z")));
        }

        /// <summary>A BCF zip of topics (guid, title, modified), as another BCF tool writes it.</summary>
        static void WriteIssues(string file, IEnumerable<(string guid, string title, string modified)> topics)
        {
            File.Delete(file);
            using (var zip = ZipFile.Open(file, ZipArchiveMode.Create))
                foreach (var t in topics)
                    using (var s = zip.CreateEntry(t.guid + "/markup.bcf").Open())
                        new XDocument(new XElement("Markup", new XElement("Topic", new XAttribute("Guid", t.guid), new XAttribute("TopicStatus", "Active"),
                            new XElement("Title", t.title), new XElement("CreationAuthor", "other@example.org"), new XElement("ModifiedDate", t.modified)))).Save(s);
        }

        private static T Field<T>(object o, string name)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo field = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (field != null) return (T)field.GetValue(o);
            }
            throw new MissingFieldException(o.GetType().Name, name);
        }

        private static object Call(object o, string name, params object[] args) =>
            o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null,
                args.Select(a => a.GetType()).ToArray(), null).Invoke(o, args);

        /// <summary>Runs an action; the modal forms it opens go to answer (message boxes are recorded and confirmed).</summary>
        private void Modal(Action action, Action<Form> answer)
        {
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // The last modal form opened is answered; a click that opens another runs after the tick.
                Form modal = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible && f.Name != "LoginForm");
                if (modal?.GetType().Name == "MessageBoxForm")
                {
                    messages.Add(modal.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(modal) as string);
                    modal.Close();
                }
                else if (modal != null) answer(modal);
            };
            timer.Start();
            try { action(); }
            finally { timer.Stop(); timer.Dispose(); }
        }

        private static BC_Project Project => Globals.mDataModel.GetActiveProject();

        private static string[] Titles() =>
            Enumerable.Range(0, (int)Project.GetNumberOfIssues()).Select(i => Project.GetIssueByIndex((uint)i).GetTitle()).OrderBy(t => t).ToArray();

        private bool Synced => Field<Telerik.WinControls.UI.CommandBarDropDownButton>(form, "tb_BC_Sync").Enabled;

        /// <summary>
        /// Types a space into the connect dialog and connects: with a space of the store it picks the
        /// project and confirms; with any other the connect fails with a message, then it cancels.
        /// </summary>
        private void Connect(string space, string project = "School")
        {
            bool typed = false;
            Modal(() => Field<ToolStripSplitButton>(panel, "tsSplitButton_Connect").PerformButtonClick(), dialog =>
            {
                if (dialog.GetType().Name != "DlgConnect") return;
                var projects = Field<ListView>(dialog, "lvProjects");
                var connect = Field<Button>(dialog, "btnConnect");
                if (!typed)
                {
                    typed = true;
                    Field<ComboBox>(dialog, "cmb_WS").Text = space;
                    // Signing in runs within the tick; the message of a failing connect is answered by a later tick.
                    if (space == "acme") connect.PerformClick(); else dialog.BeginInvoke(new Action(connect.PerformClick));
                }
                else if (projects.Items.Count > 0)
                {
                    projects.Items.Cast<ListViewItem>().First(i => i.Text == project).Selected = true;
                    Field<Button>(dialog, "btnOK").PerformClick();
                }
                else Field<Button>(dialog, "btnCancel").PerformClick();
            });
        }

        /// <summary>The topic of the hospital's issue as the store holds it.</summary>
        private XElement Stored(string guid)
        {
            using (var zip = ZipFile.OpenRead(Path.Combine(store, "acme", "hospital", "issues.bcfzip")))
            using (var s = zip.GetEntry(guid + "/markup.bcf").Open())
                return XDocument.Load(s).Root.Element("Topic");
        }

        private BC_Issue Issue(string title) =>
            Enumerable.Range(0, (int)Project.GetNumberOfIssues()).Select(i => Project.GetIssueByIndex((uint)i)).First(i => i.GetTitle().StartsWith(title));

        /// <summary>Selects the issue (with auto-sync on its store copy is pulled), then resolves it.</summary>
        private void SetStatusOf(string title, Action afterSelecting = null)
        {
            Call(panel, "SelectItemByIssueIndex", (uint)Project.GetIssueIndexByGuid(Issue(title).GetGuid()));
            afterSelecting?.Invoke();
            Field<Telerik.WinControls.UI.RadToggleButton>(form, "tabButtonIssues").PerformClick(); // the quick resolve is on the issues tab
            Modal(() => Field<Button>(Field<UcQuickEditIssues>(panel, "ucQuickEditIssues"), "btnActionResolve").PerformClick(), _ => { });
        }

        private void Synchronize() => Modal(() => Field<ToolStripSplitButton>(panel, "tsSplitButton_Publish").PerformButtonClick(), _ => { });

        [Fact]
        public void P15_ConnectSignsInAndListsProjects_ReconnectFromRecentProjectsAndProjectFile()
        {
            Connect("acme");
            Assert.Equal("School", Project.GetTitle());
            Assert.Equal(new[] { "Roof leaks", "Stair without railing", "Window missing" }, Titles());
            Assert.Equal(2u, Globals.mDataModel.GetNumberOfProjects());
            Assert.Equal(Me, Globals.mWS_Params.User_email);
            Assert.True(Synced, "connected"); // the host's Connected handler ran

            panel.CreateNewOfflineProject(false);
            Assert.False(Synced); // ... and its Disconnected handler
            bool reconnected = false;
            Modal(() => reconnected = panel.SelectProjectMRUbyName("acme", "School"), _ => { }); // recent project: no sign-in again
            Assert.True(reconnected, string.Join("|", messages));
            Assert.Equal(new[] { "Roof leaks", "Stair without railing", "Window missing" }, Titles());
            Assert.True(Synced);

            // The project file keeps the connection: saved, closed and opened offline from the recent files, it reconnects.
            string bcp = Path.Combine(store, "site.bcp");
            form.LoadStartupFiles(new[] { IfcFiles.Write(Path.Combine(store, "site.ifc"), new[] { "Level 1" }, IfcFiles.Element("Wall 1", "Level 1")) });
            var save = Field<FileDialog>(form, "SaveFileDialog");
            Modal(() => Field<ToolStripMenuItem>(form, "SaveProjectAutoFileMenu").PerformClick(), dialog => { Field<ComboBox>(save, "fileNameComboBox").Text = bcp; dialog.BeginInvoke(new Action(Field<Button>(save, "openSaveButton").PerformClick)); });
            Field<ToolStripMenuItem>(form, "CloseProjectFileMenu").PerformClick();
            panel.CreateNewOfflineProject(false);
            Modal(() => { Field<ToolStripMenuItem>(form, "FileMenu").PerformClick(); Field<ToolStripMenuItem>(form, "OpenRecentFileMenu").DropDownItems.Cast<ToolStripItem>().First(i => i.Text == bcp).PerformClick(); }, dialog =>
            {
                var ok = Field<Button>(dialog, "btnOK");
                if (ok.Enabled) ok.PerformClick(); else Field<Button>(dialog, "btnConnect").PerformClick();
            });
            Assert.True(Synced, string.Join("|", messages));
            Assert.Equal("School", Project.GetTitle());
            Field<ToolStripMenuItem>(form, "CloseProjectFileMenu").PerformClick(); // nothing left to ask about when the form closes

            Assert.Empty(messages);
            Connect("acne"); // a wrong space name
            Assert.Single(messages); // the space is not found
        }

        /// <summary>
        /// A right click on the issue where the panel shows it, its tile or its row in the list; returns the
        /// context menu it opens.
        /// </summary>
        private ContextMenuStrip RightClick(string title)
        {
            var tiles = Field<ListView>(panel, "lvIssueTiles");
            var grid = Field<DataGridView>(panel, "dgvIssues");
            if (Globals._isTileView)
            {
                uint issue = (uint)Project.GetIssueIndexByGuid(Issue(title).GetGuid());
                int item = Enumerable.Range(0, tiles.VirtualListSize).First(i => (uint)Call(panel, "GetIssueIndexByItemIndex", i) == issue);
                tiles.SelectedIndices.Clear();
                tiles.SelectedIndices.Add(item); // the list view selects the tile the right button goes down on
                Rectangle tile = tiles.Items[item].Bounds;
                typeof(Control).GetMethod("OnMouseClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(tiles,
                    new object[] { new MouseEventArgs(MouseButtons.Right, 1, tile.X + tile.Width / 2, tile.Y + tile.Height / 2, 0) });
            }
            else
            {
                int row = Enumerable.Range(0, grid.RowCount).First(r => ((string)grid.Rows[r].Cells[Globals.ISSUE_COLUMNNAME_TITLE].Value).StartsWith(title));
                typeof(DataGridView).GetMethod("OnCellMouseClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid,
                    new object[] { new DataGridViewCellMouseEventArgs(0, row, 1, 1, new MouseEventArgs(MouseButtons.Right, 1, 1, 1, 0)) });
            }
            var strips = (List<WeakReference>)typeof(ToolStripManager).GetField("toolstrips", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
            return strips.Select(w => w.Target).OfType<ContextMenuStrip>().Last(m => m.Visible);
        }

        [Fact]
        public void P9_MarkedAsRedFavouriteFromTheContextMenu_StaysRed()
        {
            Connect("acme");
            Field<Telerik.WinControls.UI.RadToggleButton>(form, "tabButtonIssues").PerformClick();
            Field<Telerik.WinControls.RadItem>(form, "tbmi_BC_TileViewMedium").PerformClick(); // the tiles, as a new user sees them
            RightClick("Roof").Items.Cast<ToolStripItem>().First(i => i.Text == "Mark as red favourite").PerformClick();
            Assert.Equal(1u, Globals.GetFavoritesIndex(Issue("Roof"))); // red
            Field<Telerik.WinControls.RadItem>(form, "tbmi_BC_ListView").PerformClick();
            ContextMenuStrip menu = RightClick("Roof");
            Assert.Contains("Remove the red favourite", menu.Items.Cast<ToolStripItem>().Select(i => i.Text));
            menu.Close();
        }

        [Fact]
        public void P16_SynchronizeWithAndWithoutAutoSync_OtherUsersChangeComesOnRefresh_ConflictResolved()
        {
            bool autoSync = Globals.isAutoSyncEnabled;
            if (autoSync) Field<ToolStripMenuItem>(form, "tsmi_ToggleAutosync").PerformClick(); // offline: the JaltaTra menu's toggle
            Connect("acme", "Hospital");
            string door = Issue("Door").GetGuid(), wall = Issue("Wall").GetGuid();

            SetStatusOf("Door"); // auto-sync off: kept here until synchronized
            Assert.Equal("Active", (string)Stored(door).Attribute("TopicStatus"));
            Synchronize();
            Assert.Equal("Resolved", (string)Stored(door).Attribute("TopicStatus"));

            // Another user changes both issues in the store; a refresh brings the changes.
            WriteIssues(Path.Combine(store, "acme", "hospital", "issues.bcfzip"), new[] { (door, "Door too narrow for beds", "2026-02-01T10:00:00Z"), (wall, "Wall clashes with duct", "2026-02-01T10:00:00Z") });
            Synchronize();
            Assert.Equal("Door too narrow for beds", Issue("Door").GetTitle());

            // With auto-sync on a change is published at once, here against a newer change of the other
            // user: the conflict is resolved through the issue's publish icon, keeping this change.
            Field<ToolStripSplitButton>(panel, "tsSplitButton_Publish").ShowDropDown(); Field<ToolStripMenuItem>(panel, "tsMenuItem_AutoSync").PerformClick();
            SetStatusOf("Wall", () => WriteIssues(Path.Combine(store, "acme", "hospital", "issues.bcfzip"),
                new[] { (door, "Door too narrow for beds", "2026-02-01T10:00:00Z"), (wall, "Wall clashes with pipe", "2026-03-01T10:00:00Z") }));
            Assert.Single(messages); // changed by another user meanwhile
            Assert.Equal("Active", (string)Stored(wall).Attribute("TopicStatus"));
            ContextMenuStrip menu = RightClick("Wall");
            Assert.Contains("Overwrite and publish", menu.Items.Cast<ToolStripItem>().Select(i => i.Text));
            Assert.Contains("Discard changes and reload", menu.Items.Cast<ToolStripItem>().Select(i => i.Text));
            menu.Close();
            int item = Enumerable.Range(0, 2).First(i => (uint)Call(panel, "GetIssueIndexByItemIndex", i) == (uint)Project.GetIssueIndexByGuid(wall));
            var shown = new List<string>();
            Modal(() => typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Field<DataGridView>(panel, "dgvIssues"), new object[] { new DataGridViewCellEventArgs(Field<DataGridView>(panel, "dgvIssues").Columns[Globals.ISSUE_COLUMNNAME_TOPUBLISH].Index, item) }), dialog =>
            {
                shown.Add(dialog.GetType().Name);
                Field<Button>(dialog, "btnOK").PerformClick(); // keep mine
            });
            Assert.Contains("DlgResolveError", shown);
            Assert.Equal("Resolved", (string)Stored(wall).Attribute("TopicStatus"));

            // Added while connected: the issue dialog opens, and the new issue is published to the store.
            Modal(() => Field<Telerik.WinControls.UI.CommandBarButton>(form, "tb_AddIssue").PerformClick(), dialog =>
            {
                if (dialog.GetType().Name != "DlgIssue") return;
                Field<TextBox>(dialog, "txtSubjectTopic").Text = "Ceiling too low";
                Field<Button>(dialog, "btnOk").PerformClick();
            });
            Synchronize();
            Assert.Equal("Ceiling too low", (string)Stored(Issue("Ceiling").GetGuid()).Element("Title"));
            Assert.Single(messages);

            // The store cannot be reached: synchronizing says so.
            Directory.Move(Path.Combine(store, "acme", "hospital"), Path.Combine(store, "acme", "hospital-moved"));
            Synchronize();
            Assert.Equal(2, messages.Count);
            if (Globals.isAutoSyncEnabled != autoSync) Field<ToolStripMenuItem>(form, "tsmi_ToggleAutosync").PerformClick();
        }
    }
}
