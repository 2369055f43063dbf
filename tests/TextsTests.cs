using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using AlleTro;
using PrivivexLicensing;
using Telerik.WinControls.UI;
using Xunit;

namespace JaltaTraZoom.Tests
{
    /// <summary>The main window's texts once the program's language is loaded.</summary>
    public class TextsTests
    {
        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        [Fact]
        public void MainWindow_ShowsPlainEnglishTexts_FileMenuFirstHelpLast()
        {
            // Program loads the language of the OS; one without a language file gets English.
            CultureInfo culture = Thread.CurrentThread.CurrentUICulture;
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("fr-FR");
            try
            {
                Assert.True((bool)typeof(Program).GetMethod("LoadLanguage", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null));
            }
            finally
            {
                Thread.CurrentThread.CurrentUICulture = culture;
            }
            Program.licensing = new Licensing(new ProductActivation("WIN64_PRODUCT_ID_PLACEHOLDER", VersionGlobals.buildVersion, "en"));
            var guard = new System.Windows.Forms.Timer { Interval = 500 };
            guard.Tick += (s, e) => Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList().ForEach(f => f.Close());
            guard.Start();
            try
            {
                using (var form = new MainIfcForm())
                {
                    form.Init();
                    form.Show();
                    Application.DoEvents();

                    var menu = Field<MenuStrip>(form, "MainMenu").Items.Cast<ToolStripItem>().Select(i => i.Text).ToList();
                    Assert.Equal("File", menu.First());
                    Assert.Equal("Help", menu.Last());
                    Assert.Equal("View", menu[1]);
                    Assert.Equal(new[] { "Navigation", "Smart views", "Conflicts", "Tables", "Issues" },
                        new[] { "tabButtonNav", "tabButtonSmart", "tabButtonClash", "tabButtonTable", "tabButtonIssues" }.Select(n => Field<RadToggleButton>(form, n).Text));
                    Assert.Equal("Exit", Field<ToolStripMenuItem>(form, "ExitFileMenu").Text);
                    Assert.Equal("Open a file (Ctrl+O)", Field<CommandBarDropDownButton>(form, "tb_FileOpen").ToolTipText);
                    Assert.Equal("Load 25%", Field<ToolStripMenuItem>(form, "loadModel25ToolStripMenuItem").Text);
                    form.Close();
                }
            }
            finally
            {
                guard.Dispose();
            }
        }
    }
}
