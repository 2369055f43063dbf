using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using AlleTro;
using IfcViewer;
using PrivivexLicensing;
using Xunit;
using Timer = System.Windows.Forms.Timer;

namespace JaltaTraZoom.Tests
{
    /// <summary>V22-V28 and S2: settings, language, licence, updates, about, web pages, point-cloud compare, support CLI.</summary>
    public class SettingsTests
    {
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public;
        readonly string _temp = Path.Combine(Path.GetTempPath(), "zoomsettings-" + Guid.NewGuid().ToString("N"));

        static T Field<T>(object owner, string name) => (T)owner.GetType().GetField(name, Any).GetValue(owner);
        static void Click(object owner, string handler) => owner.GetType().GetMethod(handler, Any).Invoke(owner, new object[] { null, EventArgs.Empty });
        static string MessageText(Form f) => f.GetType().GetField("msgbox_text", Any)?.GetValue(f) as string;

        /// <summary>
        /// Starts the main form behind the gate as Program does, with the user data in a temporary
        /// folder; the topmost modal form is handed to answer and closed if still open. Returns the
        /// modal forms seen, as "Type: message".
        /// </summary>
        List<string> Run(Action<MainIfcForm> body, Action<Form> answer)
        {
            Program.licensing = new Licensing(new ProductActivation("WIN64_PRODUCT_ID_PLACEHOLDER", VersionGlobals.buildVersion, "en"));
            var modals = new List<string>();
            Exception failure = null;
            var guard = new Timer { Interval = 300 };
            guard.Tick += (s, e) =>
            {
                Form modal = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
                if (modal == null) return;
                guard.Stop();
                modals.Add(modal.GetType().Name + ": " + MessageText(modal));
                try { answer(modal); } catch (Exception x) { failure ??= x; } finally { if (modal.Visible && modal.DialogResult == DialogResult.None) modal.Close(); guard.Start(); }
            };
            string folder = ZoomUserData.Folder;
            Directory.CreateDirectory(_temp);
            ZoomUserData.Folder = Path.Combine(_temp, "data");
            ZoomUserData.Settings.Clear();
            DNETViewerController.LoadLanguage("en");
            guard.Start();
            ThreadExceptionEventHandler onError = (s, e) => failure ??= e.Exception;
            Application.ThreadException += onError;
            try
            {
                using (var form = new MainIfcForm())
                {
                    form.Init();
                    form.Show();
                    Application.DoEvents();
                    try { body(form); } catch (Exception x) { failure ??= x; }
                    form.Close();
                }
            }
            finally
            {
                guard.Dispose();
                Application.ThreadException -= onError;
                ZoomUserData.Folder = folder;
                ZoomUserData.LoadSettings();
                DNETViewerController.LoadLanguage("en");
                Directory.Delete(_temp, true);
            }
            if (failure != null) throw new Exception("Failed; modals: " + string.Join(" | ", modals), failure);
            return modals;
        }

        [Fact]
        public void Settings_ShowStoredValues_SaveStoresThem_ClearCache()
        {
            string server = BCF_Manager.SettingsHelper.GetProxyServer();
            var modals = Run(form =>
            {
                ZoomUserData.SetFloat("FieldOfView", 60);
                string cache = Path.Combine(ZoomUserData.Folder, "cache");
                Directory.CreateDirectory(cache);
                File.WriteAllBytes(Path.Combine(cache, "a.bin"), new byte[300000]);
                File.WriteAllBytes(Path.Combine(cache, "b.bin"), new byte[300000]);
                Click(form, "SettingsExtraMenu_Click");
                Assert.Equal(70f, ZoomUserData.GetFloat("FieldOfView", 0));
                Assert.True(ZoomUserData.GetBool("LicenseProxyEnabled", false));
                Assert.Equal("localhost", ZoomUserData.Get("LicenseProxyServer", ""));
                // A port that is no number is stored as 0, as the form's parsing does.
                Assert.Equal(0, ZoomUserData.GetInt("LicenseProxyPort", -1));
                Assert.Equal("localhost", BCF_Manager.SettingsHelper.GetProxyServer());
                Assert.False(Directory.Exists(cache));
            }, modal =>
            {
                var settings = (SettingsForm)modal;
                Assert.Equal(60, Field<Telerik.WinControls.UI.RadTrackBar>(settings, "trb_FieldOfViewSettings").Value);
                Assert.Contains("0.6 MB", Field<Label>(settings, "lbl_CurrentCacheSize").Text);
                Click(settings, "ClearCacheButton_Click");
                Assert.Contains("0.0 MB", Field<Label>(settings, "lbl_CurrentCacheSize").Text);
                Field<Telerik.WinControls.UI.RadTrackBar>(settings, "trb_FieldOfViewSettings").Value = 70;
                Field<CheckBox>(settings, "chkProxyEnabled").Checked = true;
                Field<TextBox>(settings, "txtProxyServer").Text = "localhost";
                Field<TextBox>(settings, "txtProxyPort").Text = "80a";
                Click(settings, "OkayButton_Click");
            });
            BCF_Manager.SettingsHelper.SetConnectionSettings(BCF_Manager.SettingsHelper.GetEmail(), server, BCF_Manager.SettingsHelper.GetProxyPort().ToString(), BCF_Manager.SettingsHelper.GetProxyUsername(), BCF_Manager.SettingsHelper.GetProxyPassword(), false);
            Assert.Equal(new[] { "SettingsForm: " }, modals);
        }
    }
}
