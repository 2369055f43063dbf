/*
 * Drives the viewer's main form end to end through its settings, language, licence, update, about,
 * web page, point-cloud compare and support-command paths. Each test calls Run with two callbacks.
 * The first acts on the live main form. The second is invoked from a polling timer for every modal
 * form that opens, and it answers or inspects that form. Private fields and handlers are reached
 * by reflection through Field and Click. Run swaps the user data folder for a temporary one and
 * restores the folder, settings and English texts afterwards. The modal forms seen are returned as
 * "Type: message" strings, so tests can assert their order and text.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using AlleTro;
using IfcViewer;
using Xunit;
using Timer = System.Windows.Forms.Timer;

namespace JaltaTraZoom.Tests
{
    /// <summary>V22-V28 and S2: settings, language, licence, updates, about, web pages, point-cloud compare, support CLI.</summary>
    public class SettingsTests
    {
        /// <summary>
        /// Binding flags wide enough for GetField and GetMethod to find private, public, static and
        /// instance members alike.
        /// </summary>
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public;
        /// <summary>
        /// Unique per test-class instance; xUnit builds a new instance for each test, so no two
        /// tests share it. Run creates the folder and deletes it with all its contents.
        /// </summary>
        readonly string _temp = Path.Combine(Path.GetTempPath(), "zoomsettings-" + Guid.NewGuid().ToString("N"));

        /// <summary>
        /// The optional type names the class that declares the field, such as a base class whose
        /// private fields are not found through the runtime type. Pass the type explicitly when the
        /// field sits on a base type.
        /// </summary>
        static T Field<T>(object owner, string name, Type type = null) => (T)(type ?? owner.GetType()).GetField(name, Any).GetValue(owner);
        /// <summary>
        /// Invokes an event handler by name with a null sender and empty arguments unless others
        /// are given. A handler that throws surfaces as a TargetInvocationException, which Run
        /// records as the failure.
        /// </summary>
        static void Click(object owner, string handler, EventArgs args = null) => owner.GetType().GetMethod(handler, Any).Invoke(owner, new object[] { null, args ?? EventArgs.Empty });
        /// <summary>
        /// Returns null when the form has no such field. The "Type: " + null concatenation in Run
        /// then yields "Type: " with nothing after the colon.
        /// </summary>
        static string MessageText(Form f) => f.GetType().GetField("msgbox_text", Any)?.GetValue(f) as string;

        /// <summary>
        /// Starts the main form behind the gate as Program does, with the user data in a temporary
        /// folder; the topmost modal form is handed to answer and closed if still open. Returns the
        /// modal forms seen, as "Type: message".
        /// </summary>
        List<string> Run(Action<MainIfcForm> body, Action<Form> answer)
        {
            // Runs before any viewer code so that the main form starts the same way as in Program.
            BehindTheGate.PastTheGate();
            var modals = new List<string>();
            Exception failure = null;
            // Polls every 300 ms for a new modal form. A modal's own message loop keeps pumping
            // WinForms timers, so the poll continues while a dialog blocks the test body.
            var guard = new Timer { Interval = 300 };
            // Holds the modals whose answer is still running, so one form is never answered twice.
            var answering = new HashSet<Form>();
            guard.Tick += (s, e) =>
            {
                // The newest visible modal not yet being answered. While another answer is
                // running, the candidate must also be the topmost visible form. This way only a
                // dialog opened by that answer, such as a file dialog or message box, is taken
                // next.
                Form modal = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible && !answering.Contains(f));
                if (modal == null || answering.Count > 0 && Application.OpenForms.Cast<Form>().Last(f => f.Visible) != modal) return;
                answering.Add(modal);
                // Recorded before answering, so the returned list keeps the order in which the
                // forms appeared.
                modals.Add(modal.GetType().Name + ": " + MessageText(modal));
                // Answered after the tick, so that the timer also ticks in a modal loop the answer opens.
                modal.BeginInvoke(new Action(() =>
                {
                    // Only the first failure is kept. A form the answer left open without a result
                    // is closed so the blocked ShowDialog returns. It is then removed from the set
                    // so later modals can be taken.
                    try { answer(modal); } catch (Exception x) { failure ??= x; } finally { if (modal.Visible && modal.DialogResult == DialogResult.None) modal.Close(); answering.Remove(modal); }
                }));
            };
            // Saved so that the finally block can restore the real user data folder.
            string folder = ZoomUserData.Folder;
            Directory.CreateDirectory(_temp);
            ZoomUserData.Folder = Path.Combine(_temp, "data");
            // Clears the in-memory settings so stored values from earlier runs do not leak into
            // the test.
            ZoomUserData.Settings.Clear();
            DNETViewerController.LoadLanguage("en");
            guard.Start();
            // Exceptions thrown inside WinForms event handlers reach ThreadException instead of
            // the test. They are captured here like failures of the callbacks.
            ThreadExceptionEventHandler onError = (s, e) => failure ??= e.Exception;
            Application.ThreadException += onError;
            try
            {
                // Init runs before Show. DoEvents then lets the first layout and paint messages
                // run before the body acts on the form.
                using (var form = new MainIfcForm())
                {
                    form.Init();
                    form.Show();
                    Application.DoEvents();
                    try { body(form); } catch (Exception x) { failure ??= x; }
                    // Closed inside the using block, so closing events run before Dispose.
                    form.Close();
                }
            }
            finally
            {
                // Stops further polling before the settings and language are restored. The order
                // matters because a later tick could otherwise answer forms during clean-up.
                guard.Dispose();
                Application.ThreadException -= onError;
                ZoomUserData.Folder = folder;
                ZoomUserData.LoadSettings();
                DNETViewerController.LoadLanguage("en");
                Directory.Delete(_temp, true);
            }
            // The modal list goes into the message so a failure shows which dialogs appeared. The
            // captured exception is kept as the inner exception.
            if (failure != null) throw new Exception("Failed; modals: " + string.Join(" | ", modals), failure);
            return modals;
        }

        /// <summary>
        /// The current caption of a menu item field, used to see which language texts a fresh form
        /// loaded.
        /// </summary>
        static string Text(MainIfcForm form, string menu) => Field<ToolStripMenuItem>(form, menu).Text;

        /// <summary>
        /// Builds a second main form without showing it. Its texts show what the next program start
        /// would load from the stored settings.
        /// </summary>
        static void Main(Action<MainIfcForm> body)
        {
            using (var form = new MainIfcForm())
            {
                form.Init();
                body(form);
            }
        }

        [Fact]
        public void Settings_ShowStoredValues_SaveStoresThem_ClearCache()
        {
            // Read before the run and written back after it, since the test stores "localhost" as
            // the proxy server through SettingsHelper.
            string server = BCF_Manager.SettingsHelper.GetProxyServer();
            var modals = Run(form =>
            {
                ZoomUserData.SetFloat("FieldOfView", 60);
                string cache = Path.Combine(ZoomUserData.Folder, "cache");
                Directory.CreateDirectory(cache);
                // Two files of 300000 bytes make 600000 bytes in the cache, which the settings
                // form shows as 0.6 MB.
                File.WriteAllBytes(Path.Combine(cache, "a.bin"), new byte[300000]);
                File.WriteAllBytes(Path.Combine(cache, "b.bin"), new byte[300000]);
                // Opens the settings form modally. The assertions below run only after the answer
                // callback has pressed OK and the dialog has returned.
                Click(form, "SettingsExtraMenu_Click");
                // The slider was moved from the stored 60 to 70 in the answer, so OK must have
                // written 70 to both the settings and the live camera.
                Assert.Equal(70f, ZoomUserData.GetFloat("FieldOfView", 0));
                Assert.Equal(70, DNETViewerController.IssueApiGetCamera()[9]); // the camera's field of view
                Assert.True(ZoomUserData.GetBool("LicenseProxyEnabled", false));
                Assert.Equal("localhost", ZoomUserData.Get("LicenseProxyServer", ""));
                // A port that is no number is stored as 0, as the form's parsing does.
                Assert.Equal(0, ZoomUserData.GetInt("LicenseProxyPort", -1));
                Assert.Equal("localhost", BCF_Manager.SettingsHelper.GetProxyServer());
                Assert.False(Directory.Exists(cache));
            }, modal =>
            {
                var settings = (SettingsForm)modal;
                // The form reads the value stored just before it opened, proving it shows stored
                // settings rather than defaults.
                Assert.Equal(60, Field<Telerik.WinControls.UI.RadTrackBar>(settings, "trb_FieldOfViewSettings").Value);
                // The size is checked before and after clearing, so the label must be refreshed by
                // the clear handler itself.
                Assert.Contains("0.6 MB", Field<Label>(settings, "lbl_CurrentCacheSize").Text);
                Click(settings, "ClearCacheButton_Click");
                Assert.Contains("0.0 MB", Field<Label>(settings, "lbl_CurrentCacheSize").Text);
                Field<Telerik.WinControls.UI.RadTrackBar>(settings, "trb_FieldOfViewSettings").Value = 70;
                Field<CheckBox>(settings, "chkProxyEnabled").Checked = true;
                Field<TextBox>(settings, "txtProxyServer").Text = "localhost";
                // "80a" is not an integer, and the assertion in the body expects 0 for it.
                Field<TextBox>(settings, "txtProxyPort").Text = "80a";
                Field<TextBox>(settings, "txt_DimHeightMin").Text = "abc"; // pasted text is skipped, the rest is saved
                Click(settings, "OkayButton_Click");
            });
            // Restores the proxy server read at the start and turns the proxy off. Email, port and
            // credentials keep their current values.
            BCF_Manager.SettingsHelper.SetConnectionSettings(BCF_Manager.SettingsHelper.GetEmail(), server, BCF_Manager.SettingsHelper.GetProxyPort().ToString(), BCF_Manager.SettingsHelper.GetProxyUsername(), BCF_Manager.SettingsHelper.GetProxyPassword(), false);
            // Exactly one modal and no message box, so neither the bad port nor the bad dimension
            // text raised an error dialog.
            Assert.Equal(new[] { "SettingsForm: " }, modals);
        }
    
        [Fact]
        public void Language_ChosenOrImported_ChangesTheTexts_FileWithErrorsIsRefused()
        {
            // A two-entry German file placed where the program looks for languages. The finally
            // block deletes it together with the other two files.
            string german = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "languages", "de.txt");
            File.WriteAllText(german, "GUI_SETTINGS,Einstellungen\nGUI_ABOUT,Info\n");
            // Picked from the program's folder, which stays; Mono's file dialog would open the folder it last used.
            string custom = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "mine.txt"), broken = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "broken.txt");
            // Kept so the file dialog answer can reach the settings form that opened it. Its Tag
            // doubles as a flag for whether the dialog was already answered once.
            SettingsForm settings = null;
            try
            {
                var modals = Run(form =>
                {
                    File.WriteAllText(custom, "GUI_SETTINGS,My settings\n");
                    File.WriteAllText(broken, "GUI_SETTINGS My settings\n");
                    Click(form, "SettingsExtraMenu_Click");
                    // The next start loads the chosen language.
                    DNETViewerController.LoadLanguage("en");
                    // Expects the German text, so OK in the first settings round must have stored
                    // Deutsch as the language.
                    Main(next => Assert.Equal("Einstellungen...", Text(next, "SettingsExtraMenu")));

                    Click(form, "SettingsExtraMenu_Click");
                    DNETViewerController.LoadLanguage("en");
                    Main(next => Assert.Equal("My settings...", Text(next, "SettingsExtraMenu")));
                }, modal =>
                {
                    if (modal is SettingsForm form)
                    {
                        settings = form;
                        Field<OpenFileDialog>(form, "OpenFileDialog").InitialDirectory = AppDomain.CurrentDomain.BaseDirectory;
                        var languages = Field<Telerik.WinControls.UI.RadDropDownList>(form, "ddl_Languages");
                        // The first round starts in English and picks Deutsch. The second starts
                        // in Deutsch and picks the custom-language entry, which opens the file
                        // dialog.
                        string wanted = languages.SelectedItem.Text == "Deutsch" ? DNETViewerController.GetCustomLanguageName() : "Deutsch";
                        if (wanted != "Deutsch")
                        {
                            // A file with errors is refused and the choice goes back to the language before.
                            int before = languages.SelectedIndex;
                            // This selection opens the file dialog, answered with the broken file.
                            // Its message box is closed by Run, and the index must then still be
                            // the old one.
                            languages.SelectedIndex = languages.Items.IndexOf(languages.Items.First(i => i.Text == wanted));
                            Assert.Equal(before, languages.SelectedIndex);
                        }
                        // Picked a second time; the dialog now gets the good file. In the first
                        // round this is the only selection of Deutsch.
                        languages.SelectedIndex = languages.Items.IndexOf(languages.Items.First(i => i.Text == wanted));
                        Click(form, "OkayButton_Click");
                    }
                    else if (modal.GetType().Name != "MessageBoxForm")
                    {
                        // The file dialog: the broken file first, then the good one.
                        var dialog = Field<OpenFileDialog>(settings, "OpenFileDialog");
                        // The combo box and button are private fields declared on FileDialog, so
                        // the lookup goes by that type rather than OpenFileDialog.
                        Field<ComboBox>(dialog, "fileNameComboBox", typeof(FileDialog)).Text = settings.Tag == null ? broken : custom;
                        // Any non-null Tag makes every later dialog receive the good file.
                        settings.Tag = "asked";
                        Field<Button>(dialog, "openSaveButton", typeof(FileDialog)).PerformClick();
                    }
                });
                // Only the first entry is fixed. The dialogs and message boxes after it may vary
                // in number, so they are checked by content.
                Assert.Equal("SettingsForm", modals[0].Split(':')[0]);
                Assert.Contains(modals, m => m.Contains("is not a language file"));
                // Besides the refusal, exactly one other message box appears in the whole run.
                Assert.Single(modals, m => m.StartsWith("MessageBoxForm") && !m.Contains("is not a language file"));
            }
            finally
            {
                File.Delete(german);
                File.Delete(custom);
                File.Delete(broken);
            }
        }

        [Fact]
        public void Licence_InformationShown_ObtainIsRefused_LicenceStaysInvalid()
        {
            var modals = Run(form =>
            {
                // Opens the licence information form first; it closes in Run after its checks, as
                // its answer leaves it open.
                Click(form, "tb_ProLabelTabels_Click");
                Click(form, "SettingsExtraMenu_Click");
                // Neither licence attempt in the settings answer may have made the licence valid.
                Assert.False(Program.licensing.IsLicenseValid);
            }, modal =>
            {
                if (modal is LicenseInfoForm info)
                {
                    // The address must carry the language and the full build version as query
                    // values.
                    Assert.Equal("http://localhost/license?lang=en&version=" + VersionGlobals.buildVersion, Field<string>(info, "_browserUrl"));
                    Assert.True(Field<Button>(info, "btnClose").Visible);
                }
                else if (modal is SettingsForm settings)
                {
                    var model = Field<SettingsFormModel>(settings, "_model");
                    // A company licence without a company space is refused before the service is asked.
                    model.SelectedLicenseType = SettingsFormModel.LicenseType.Company;
                    model.LicenseConnectionCompanySpace = " ";
                    // Expected to show the company-space message at index 2 of the list, without
                    // contacting the service.
                    Click(settings, "btn_ObtainOrReleaseLicense_Click");
                    model.SelectedLicenseType = SettingsFormModel.LicenseType.Personal;
                    model.LicenseConnectionEmail = "user@example.org";
                    // The personal request reaches the service, whose refusal becomes the fourth
                    // modal.
                    Click(settings, "btn_ObtainOrReleaseLicense_Click");
                    Assert.False(model.LicenseActive);
                    Assert.Equal(DNETViewerController.GetStringStatic("STNG_DEMO_LIC"), model.LicenseDetails);
                    Click(settings, "CancelButton_Click");
                }
            });
            // Checks the order: info form, settings, then the two message boxes opened from inside
            // the settings answer.
            Assert.Equal(new[] { "LicenseInfoForm", "SettingsForm", "MessageBoxForm", "MessageBoxForm" }, modals.Select(m => m.Split(':')[0]));
            Assert.Contains(DNETViewerController.GetStringStatic("STNG_PLEASE_PROVIDE_COMPANY_SPACE"), modals[2]);
            Assert.Contains("Reserving a licence on join.spaces.example refused", modals[3]);
        }

        [Fact]
        public void Updates_NewerVersionShowsUpdateDialog_RemindLaterCloses_UpdateNowDownloads_SameOrOlderShowsNoUpdateForm()
        {
            // The installer name is unique, so the downloaded copy in the system temp folder
            // cannot collide with another run.
            string source = Path.Combine(_temp, "latest.txt"), installer = Path.Combine(_temp, "setup-" + Guid.NewGuid().ToString("N") + ".exe");
            // The download is expected to land in the system temp folder under the installer's own
            // file name.
            string downloaded = Path.Combine(Path.GetTempPath(), Path.GetFileName(installer));
            // Counts update dialogs, so the first answer is remind-later and every later one is
            // update-now.
            int updates = 0;
            var modals = Run(form =>
            {
                var check = Field<ToolStripMenuItem>(form, "checkForUpdatesToolStripMenuItem");
                ZoomUserData.Set("UpdateSource", source);
                File.WriteAllBytes(installer, Enumerable.Range(0, 300000).Select(i => (byte)i).ToArray());
                // The source format, as used here: the version on the first line, release notes
                // address on the second, installer path on the third.
                File.WriteAllText(source, "99.1.0.0\nhttp://localhost/notes/99.1\n" + installer + "\n");
                check.PerformClick();
                // A second check with the same newer version must open the update dialog again,
                // even after remind-later stored a future date.
                check.PerformClick();
                // Same version as the build, so no update is offered.
                File.WriteAllText(source, VersionGlobals.buildVersion + "\n");
                check.PerformClick();
                // An older version on the source is no update either; an unreadable source is told.
                File.WriteAllText(source, "1.0\n");
                check.PerformClick();
                File.Delete(source);
                // With the source deleted, the check shows a message box instead of the no-update
                // form.
                check.PerformClick();
            }, modal =>
            {
                // The counter is only increased for update forms, so "++updates == 1" holds for
                // the first of them alone.
                if (modal is UpdateProgressForm update && ++updates == 1)
                {
                    Assert.Equal("http://localhost/notes/99.1", Field<string>(update, "_url"));
                    Field<Button>(update, "btnRemindMeLater").PerformClick();
                    // Remind-later must store a date in the future and hide the form.
                    Assert.True(DateTime.Parse(ZoomUserData.Get("UpdateRemindAfter", "")) > DateTime.Now);
                    Assert.False(update.Visible);
                }
                else if (modal is UpdateProgressForm download)
                {
                    Field<Button>(download, "btnUpdateNow").PerformClick();
                    Assert.Equal(File.ReadAllBytes(installer), File.ReadAllBytes(downloaded));
                    File.Delete(downloaded);
                    // 1000 is the bar value asserted once the download has finished.
                    Assert.Equal(1000, Field<ProgressBar>(download, "_progressBar").Value);
                    Assert.Equal(DNETViewerController.GetStringStatic("AU_STARTING_INSTALLATION"), Field<Label>(download, "progressLabel").Text);
                    download.Close();
                }
                else if (modal is NoUpdateForm none)
                {
                    Assert.Equal("Version " + VersionGlobals.buildVersion, Field<Label>(none, "versionLabel").Text);
                    Field<Button>(none, "btn_Ok").PerformClick();
                }
            });
            // Two update dialogs, two no-update forms for the same and the older version, then a
            // message box for the missing source.
            Assert.Equal(new[] { "UpdateProgressForm", "UpdateProgressForm", "NoUpdateForm", "NoUpdateForm", "MessageBoxForm" }, modals.Select(m => m.Split(':')[0]));
            Assert.Contains("The update source cannot be read", modals[4]);
        }

        [Fact]
        public void About_ShowsTheVersionsOfTheCode()
        {
            var modals = Run(form => Click(form, "AboutAlleTroToolStripMenuItem_Click"), modal =>
            {
                var about = (AboutForm)modal;
                // The commercial version and the build version without its last part.
                Assert.Equal(string.Format(DNETViewerController.GetStringStatic("INFO_VERSION_BUILD"), VersionGlobals.commercialVersion, "9.9.2"), Field<Label>(about, "lbl_Version").Text);
                Assert.Equal(typeof(DNETViewerController).Assembly.GetName().Version.ToString(), Field<Label>(about, "labelApiVersionValue").Text);
                Assert.Equal(BCF_Manager.Globals.GetAssemblyFileVersion(), Field<Label>(about, "labelIssuePanelVersionValue").Text);
                // Not connected to an issue server: the web service has no version.
                Assert.Equal(DNETViewerController.GetStringStatic("TEXT_NOT_CONNECTED"), Field<Label>(about, "labelWebserviceVersionValue").Text);
            });
            Assert.Equal(new[] { "AboutForm: " }, modals);
        }

        [Fact]
        public void Feedback_Marketing_Onboarding_GetTheAddressesTheCoreComputes()
        {
            int smiles = 0;
            var modals = Run(form =>
            {
                // Shown twice: the first smile form is left through its deactivate handler, the
                // second answered positive.
                Click(form, "ShowFeedbackForm");
                Click(form, "ShowFeedbackForm");
                // Called directly on the viewer; true is passed as its only argument.
                Field<DNETViewerController>(form, "_viewer").ShowMarketingDialog(true);
                Click(form, "onboardMenu_Click");
                var events = ViewerControllerState.Controllers.Values.Last().TrackedEvents;
                // The first smile was left by clicking elsewhere, which records nothing.
                Assert.Single(events, e => e.StartsWith("18/"));
                Assert.EndsWith("/Positive", events.Single(e => e.StartsWith("18/")));
            }, modal =>
            {
                if (modal is FeedbackSmile smile)
                {
                    Assert.Equal("Are you satisfied with JaltaTra Zoom?", Field<Control>(smile, "lbl_Rate").Text);
                    // The post-increment makes the first form take the deactivate handler and
                    // every later one the positive click.
                    Click(smile, smiles++ == 0 ? "FeedbackSmile_Deactivate" : "imgPositive_Click");
                }
                else if (modal is MarketingForm marketing)
                    Assert.Equal("http://localhost/marketing?lang=en&version=" + VersionGlobals.buildVersion, Field<string>(marketing, "_url"));
                else if (modal is LicenseInfoForm onboard)
                {
                    Assert.Equal("http://localhost/onboard?lang=en&version=" + VersionGlobals.buildVersion, Field<string>(onboard, "_browserUrl"));
                    Assert.True(Field<Button>(onboard, "btnShowInBrowser").Visible);
                }
            });
            // The onboarding page appears in a LicenseInfoForm, the same form type as the licence
            // information.
            Assert.Equal(new[] { "FeedbackSmile", "FeedbackSmile", "MarketingForm", "LicenseInfoForm" }, modals.Select(m => m.Split(':')[0]));
        }

        [Fact]
        public void Academy_OpensItsPageAtTheWebPagesAddress()
        {
            string opened = Path.Combine(_temp, "opened.txt");
            Run(form =>
            {
                // The pages' address is a folder here; the academy's page is a program there that notes it ran.
                ZoomUserData.Set("WebPagesAddress", _temp);
                // The file name is the full page address with its query, so the viewer's computed
                // address is checked by whether this file runs.
                string page = Path.Combine(_temp, "academy?lang=en&version=" + VersionGlobals.buildVersion);
                File.WriteAllText(page, "#!/bin/sh\necho opened > '" + opened + "'\n");
                // Marks the script as executable so starting the address can run it. WaitForExit
                // makes sure the mode is set before the click.
                System.Diagnostics.Process.Start("chmod", "+x " + page).WaitForExit();
                Field<ToolStripMenuItem>(form, "jaltatraAcademyMenu").PerformClick();
                // The page starts as a separate process, so the marker file is polled every 100 ms
                // for up to 10 seconds.
                for (DateTime end = DateTime.Now.AddSeconds(10); !File.Exists(opened) && DateTime.Now < end; ) Thread.Sleep(100);
                Assert.True(File.Exists(opened));
            }, modal => { });
        }

        [Fact]
        public void PointCloudCompare_CountsMatchingIntersectingAndOtherPoints()
        {
            // Two point formats: plain x y z lines, and a count line followed by x y z plus four
            // more values.
            string first = Path.Combine(_temp, "first.xyz"), second = Path.Combine(_temp, "second.pts");
            var modals = Run(form =>
            {
                File.WriteAllText(first, "0 0 0\n1 0 0\n2 0 0\n");
                // Seen from the first scan's points at x = 0, 1 and 2, the second scan's points
                // lie 0.005 away, 0.03 away and far off at 5 5 5. The asserted counts give one
                // point each to match, no match and intersect.
                File.WriteAllText(second, "3\n0 0 0.005 10 200 200 200\n1 0 0.03 10 200 200 200\n5 5 5 10 200 200 200\n");
                var viewer = Field<DNETViewerController>(form, "_viewer");
                var compare = Field<PointCloudCompareForm>(form, "_pointCloudCompareForm");
                // The model trees are left unpainted: their node formatting is not part of this job.
                form.Hide();
                // Loads the scan through the same drop handler the form uses for dragged files.
                Click(form, "MainIfcForm_DragDrop", new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { first }), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
                viewer.ShowPointCloudCompareDialog();
                Assert.True(compare.Visible);
                // Set through the numeric controls before each compare, so both compares use these
                // values.
                Field<NumericUpDown>(compare, "nud_Threshold").Value = 50;
                Field<NumericUpDown>(compare, "nud_Tolerance").Value = 10;
                // With one scan there is nothing to compare with.
                Click(compare, "btn_Compare_Click");
                Assert.Equal("-", Field<Label>(compare, "lbl_MatchValue").Text);
                Click(form, "MainIfcForm_DragDrop", new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { second }), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
                Click(compare, "btn_Compare_Click");
                // The three labels are read in the order match, no match, intersect.
                Assert.Equal(new[] { "1", "1", "1" }, new[] { "lbl_MatchValue", "lbl_NoMatchValue", "lbl_IntersectValue" }.Select(l => Field<Label>(compare, l).Text));
                Click(compare, "btn_Clear_Click");
                Assert.Equal("-", Field<Label>(compare, "lbl_MatchValue").Text);
                Click(compare, "btn_Close_Click");
            }, modal => modal.DialogResult = DialogResult.No);
            // Two modals in all, the first being the message shown for comparing with a single
            // scan.
            Assert.Equal(2, modals.Count);
            Assert.Contains("needs two scans", modals[0]);
        }

        [Fact]
        public void SearchBox_SupportCommand_StartsTheCliFromTheViewersFolder()
        {
            string home = Path.Combine(_temp, "home"), desktop = Path.Combine(home, "Desktop");
            // Saved so the home and desktop variables can be set back after the run.
            var saved = new[] { "HOME", "XDG_CONFIG_HOME", "XDG_DESKTOP_DIR" }.ToDictionary(v => v, Environment.GetEnvironmentVariable);
            string directory = Environment.CurrentDirectory;
            var modals = Run(form =>
            {
                Directory.CreateDirectory(desktop);
                Directory.CreateDirectory(Path.Combine(home, ".config", "Privivex", "logs"));
                File.WriteAllText(Path.Combine(home, ".config", "Privivex", "logs", "zoom.log"), "log");
                Environment.SetEnvironmentVariable("HOME", home);
                // Cleared so that neither variable overrides the folders derived from the
                // redirected home.
                Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", null);
                Environment.SetEnvironmentVariable("XDG_DESKTOP_DIR", null);
                Environment.CurrentDirectory = home;
                // The commands are matched exactly: "!Report" starts nothing.
                BehindTheGate.Search(form, "!Report");
                BehindTheGate.Search(form, "!report");
                // The report is built in the background, so the desktop is polled for up to 60
                // seconds.
                for (int i = 0; i < 600 && Directory.GetFiles(desktop, "Report JaltaTra Zoom *.zip").Length == 0; i++) Thread.Sleep(100);
                // The extra wait gives a second, unwanted report time to appear before the count
                // is checked.
                Thread.Sleep(500);
                Assert.Single(Directory.GetFiles(desktop));
            }, modal => { });
            // Restores the environment and working directory changed inside the body.
            foreach (var pair in saved) Environment.SetEnvironmentVariable(pair.Key, pair.Value);
            Environment.CurrentDirectory = directory;
            Assert.Empty(modals);
        }
    }
}
