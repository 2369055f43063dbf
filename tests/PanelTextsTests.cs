using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using AlleTro;
using BCF_Manager;
using PrivivexLicensing;
using Xunit;

namespace JaltaTraZoom.Tests
{
    /// <summary>The issue panel's texts, read from the same languages/en.txt as the main window's.</summary>
    public class PanelTextsTests
    {
        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        [Fact]
        public void IssuePanel_ShowsPlainEnglishTexts()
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
            Program.licensing = new Licensing(new ProductActivation("WIN64_PRODUCT_ID_PLACEHOLDER", AlleTro.VersionGlobals.buildVersion, "en"));
            var guard = new System.Windows.Forms.Timer { Interval = 500 };
            guard.Tick += (s, e) => Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList().ForEach(f => f.Close());
            guard.Start();
            try
            {
                // The program embeds the panel once a process; this test embeds it anew.
                typeof(MainIfcForm).GetField("_loadedBC", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, false);
                using (var form = new MainIfcForm())
                {
                    form.Init();
                    form.Show();
                    Application.DoEvents();
                    var panel = Field<DlgMain>(form, "_BCM_Main");

                    Assert.Equal(new[] { "Info", "Filter", "Show red favourites" },
                        new[] { "tsDropDownButton_Misc_Info", "tsMenuItemFilter", "tsMenuItemFavoritesRed" }.Select(n => Field<ToolStripItem>(panel, n).Text));
                    Assert.Equal(new[] { "Connect to an issue server", "Edit the issue", "Zoom to the viewpoint" },
                        new[] { "tsSplitButton_Connect", "tsButton_EditIssue", "tsSplitButton_VPZoomTo" }.Select(n => Field<ToolStripItem>(panel, n).ToolTipText));
                    Assert.Equal("Title", Field<DataGridView>(panel, "dgvIssues").Columns[Globals.ISSUE_COLUMNNAME_TITLE].HeaderText);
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
