using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using AlleTro;
using PrivivexLicensing;
using Timer = System.Windows.Forms.Timer;

namespace JaltaTraZoom.Tests
{
    /// <summary>
    /// What the GUI tests share: the main form started behind the licence gate as Program does (the
    /// licence stays invalid), a temporary folder, a guard that closes modal forms left open, dialogs
    /// answered from a timer on the UI thread, and the forms' fields and handlers reached by name.
    /// </summary>
    public abstract class BehindTheGate : IDisposable
    {
        protected readonly string folder;
        protected readonly List<string> messages = new List<string>();
        protected readonly Timer guard;
        protected readonly MainIfcForm form;
        /// <summary>How long Modal lets a form its answer keeps open before closing it.</summary>
        protected double modalSeconds = 10;

        /// <summary>A modal form left open guardSeconds is closed; before runs ahead of the form (as Program loads the language).</summary>
        protected BehindTheGate(string name, int guardSeconds = 15, Action before = null)
        {
            folder = TempFolder(name);
            guard = Guard(guardSeconds);
            before?.Invoke();
            PastTheGate();
            form = new MainIfcForm();
            form.Init();
            form.Show();
            form.OnGuiInitialized();
            Application.DoEvents();
        }

        public void Dispose()
        {
            Close();
            form.Dispose();
            guard.Dispose();
            Directory.Delete(folder, true);
        }

        /// <summary>Closes the form at the end of a test.</summary>
        protected virtual void Close() => form.Close();

        /// <summary>As Program does after the gate; the licence stays invalid.</summary>
        public static void PastTheGate() => Program.licensing = new Licensing(new ProductActivation("WIN64_PRODUCT_ID_PLACEHOLDER", VersionGlobals.buildVersion, "en"));

        /// <summary>Program's own language loading (the language of the OS).</summary>
        public static bool LoadLanguage() => (bool)typeof(Program).GetMethod("LoadLanguage", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null);

        /// <summary>Program's language loading with the given culture as the OS's.</summary>
        public static bool LoadLanguage(string culture)
        {
            CultureInfo before = Thread.CurrentThread.CurrentUICulture;
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(culture);
            try { return LoadLanguage(); }
            finally { Thread.CurrentThread.CurrentUICulture = before; }
        }

        /// <summary>The issue panel is embedded once a process (a static flag): the next form embeds it anew.</summary>
        public static void ReloadPanel() => typeof(MainIfcForm).GetField("_loadedBC", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, false);

        public static string TempFolder(string name)
        {
            string folder = Path.Combine(Path.GetTempPath(), name + "-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        /// <summary>A started timer closing each modal form open longer than the seconds, so a test that fails does not hang.</summary>
        public static Timer Guard(int seconds)
        {
            var guard = new Timer { Interval = 1000 };
            var seen = new Dictionary<Form, DateTime>();
            guard.Tick += (s, e) =>
            {
                foreach (Form modal in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList())
                {
                    if (!seen.ContainsKey(modal)) seen[modal] = DateTime.Now;
                    else if ((DateTime.Now - seen[modal]).TotalSeconds > seconds) modal.Close();
                }
            };
            guard.Start();
            return guard;
        }

        /// <summary>Starts the form behind the gate for body, each modal form closed at once; returns those as "Type: message".</summary>
        public static List<string> Started(Action<MainIfcForm> body)
        {
            PastTheGate();
            var modals = new List<string>();
            var guard = new Timer { Interval = 500 };
            guard.Tick += (s, e) =>
            {
                foreach (Form modal in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList())
                {
                    modals.Add(modal.GetType().Name + ": " + modal.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(modal));
                    modal.Close();
                }
            };
            guard.Start();
            try
            {
                using (var form = new MainIfcForm())
                {
                    form.Init();
                    form.Show();
                    Application.DoEvents();
                    body(form);
                    form.Close();
                }
            }
            finally
            {
                guard.Dispose();
            }
            return modals;
        }

        public static T Get<T>(object o, string name)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo field = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (field != null) return (T)field.GetValue(o);
            }
            throw new MissingFieldException(o.GetType().Name, name);
        }

        /// <summary>Types the text in the form's search box and presses Enter.</summary>
        public static void Search(MainIfcForm form, string text)
        {
            var search = Get<Telerik.WinControls.UI.CommandBarTextBox>(form, "tb_SearchTextBox");
            search.Text = text;
            var box = (ToolStripTextBox)typeof(Telerik.WinControls.UI.RadTextBoxElement).GetProperty("Box", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(search.TextBoxElement);
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(box.TextBox, new object[] { new KeyEventArgs(Keys.Enter) });
            Application.DoEvents();
        }

        /// <summary>Runs the event handler of o by name.</summary>
        public static void Call(object o, string handler, object sender = null, EventArgs args = null) =>
            o.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(o, new[] { sender, args ?? EventArgs.Empty });

        protected void Click(string handler, object sender = null, EventArgs args = null) => Call(form, handler, sender, args);

        /// <summary>Clicks the form's control of that name as the user does: a menu item, a button, or a Telerik stand-in item or toggle.</summary>
        protected void ClickOn(string control)
        {
            switch (Get<object>(form, control))
            {
                case ToolStripItem item: item.PerformClick(); break;
                case Telerik.WinControls.RadItem item: item.PerformClick(); break;
                case Telerik.WinControls.UI.RadToggleButton button: button.PerformClick(); break;
                case Button button: button.PerformClick(); break;
                default: throw new ArgumentException(control + " is no control that clicks");
            }
        }

        /// <summary>
        /// Runs a handler; each tick the open modal forms go to answer, which closes them when it
        /// declines or fails (a failure is thrown after) or after modalSeconds; message box texts are recorded.
        /// </summary>
        protected void Modal(Action action, Func<Form, bool> answer)
        {
            var start = DateTime.Now;
            Exception error = null;
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form modal in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList())
                {
                    if (modal.GetType().Name == "MessageBoxForm" || modal.GetType().Name == "MessageDialog")
                        messages.Add(modal.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(modal) as string ?? modal.Text);
                    bool ok;
                    try { ok = answer(modal); } catch (Exception ex) { error = error ?? ex; ok = false; }
                    if (!ok || (DateTime.Now - start).TotalSeconds > modalSeconds) modal.Close();
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Stop(); timer.Dispose(); }
            Application.DoEvents();
            if (error != null) throw error;
        }

        /// <summary>Types the file names into Mono's file dialog (when modal is its form) and presses its Open/Save button.</summary>
        public static bool ChooseFile(FileDialog dialog, Form modal, params string[] files)
        {
            if (!modal.GetType().FullName.Contains("DialogForm")) return false;
            Get<ComboBox>(dialog, "fileNameComboBox").Text = files.Length == 1 ? files[0] : string.Join(" ", files.Select(f => "\"" + f + "\""));
            Get<Button>(dialog, "openSaveButton").PerformClick();
            return true;
        }

        /// <summary>Answers the form's file dialog (its field dialogField) with the files.</summary>
        protected Func<Form, bool> Choose(string dialogField, params string[] files) => modal => ChooseFile(Get<FileDialog>(form, dialogField), modal, files);

        /// <summary>Opens the files through the File menu's open dialog.</summary>
        protected void Open(params string[] files) => Modal(() => ClickOn("OpenFileMenu"), Choose("OpenFileDialog", files));
    }
}
