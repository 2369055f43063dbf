using System;
using System.Collections.Generic;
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
    /// P15, P16: the issue panel inside the main form (behind the licence gate) connects to the issue
    /// server stand-in, a store folder the test writes and the setting IssueServerStore names, signs
    /// in through the login library, reconnects, synchronizes and resolves a publish conflict.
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
            };
            timer.Start();
            try { action(); }
            finally { timer.Stop(); timer.Dispose(); }
        }

        private static BC_Project Project => Globals.mDataModel.GetActiveProject();

        private static string[] Titles() =>
            Enumerable.Range(0, (int)Project.GetNumberOfIssues()).Select(i => Project.GetIssueByIndex((uint)i).GetTitle()).OrderBy(t => t).ToArray();

        private bool Synced => Field<Telerik.WinControls.UI.CommandBarDropDownButton>(form, "tb_BC_Sync").Enabled;

        /// <summary>Types a space into the connect dialog and connects; picks the project once listed and confirms.</summary>
        private void Connect(params string[] spaces)
        {
            int step = 0;
            Modal(() => Call(panel, "tsSplitButton_Connect_Click", panel, EventArgs.Empty), dialog =>
            {
                if (dialog.GetType().Name != "DlgConnect") return;
                var projects = Field<ListView>(dialog, "lvProjects");
                if (step < spaces.Length)
                {
                    Field<ComboBox>(dialog, "cmb_WS").Text = spaces[step++];
                    var connect = Field<Button>(dialog, "btnConnect");
                    // A failing connect shows a message, to be answered by a later tick; signing in is done within the tick.
                    if (spaces[0] == "acme") connect.PerformClick(); else dialog.BeginInvoke(new Action(connect.PerformClick));
                }
                else if (spaces[0] != "acme" && step++ == spaces.Length) Field<Button>(dialog, "btnCancel").PerformClick(); // after the message
                else if (projects.Items.Count > 0 && step++ == spaces.Length)
                {
                    projects.Items.Cast<ListViewItem>().First(i => i.Text == "School").Selected = true;
                    Field<Button>(dialog, "btnOK").PerformClick();
                }
            });
        }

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

            panel.CreateNewOfflineProject(false);
            var bcp = new ManagedBcConnectionData { service = "acme", projectGuid = "school", projectName = "School", username = Me };
            Modal(() => reconnected = form.SelectProjectByBCPFileData(bcp), dialog => // the connection a project file keeps
            {
                var ok = Field<Button>(dialog, "btnOK");
                if (ok.Enabled) ok.PerformClick(); else Field<Button>(dialog, "btnConnect").PerformClick();
            });
            Assert.True(reconnected, string.Join("|", messages));
            Assert.Equal("School", Project.GetTitle());

            Assert.Empty(messages);
            Connect("acne"); // a wrong space name
            Assert.Single(messages); // the space is not found
        }
    }
}
