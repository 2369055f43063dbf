using System.Linq;
using System.Windows.Forms;
using BCF_Manager;
using Xunit;
using static JaltaTraZoom.Tests.BehindTheGate;

namespace JaltaTraZoom.Tests
{
    /// <summary>The issue panel's texts, read from the same languages/en.txt as the main window's.</summary>
    public class PanelTextsTests
    {
        [Fact]
        public void IssuePanel_ShowsPlainEnglishTexts()
        {
            // Program loads the language of the OS; one without a language file gets English.
            Assert.True(LoadLanguage("fr-FR"));
            // The program embeds the panel once a process; this test embeds it anew.
            ReloadPanel();
            Started(form =>
            {
                var panel = Get<DlgMain>(form, "_BCM_Main");

                Assert.Equal(new[] { "Info", "Filter", "Show red favourites" },
                    new[] { "tsDropDownButton_Misc_Info", "tsMenuItemFilter", "tsMenuItemFavoritesRed" }.Select(n => Get<ToolStripItem>(panel, n).Text));
                Assert.Equal(new[] { "Connect to an issue server", "Edit the issue", "Zoom to the viewpoint" },
                    new[] { "tsSplitButton_Connect", "tsButton_EditIssue", "tsSplitButton_VPZoomTo" }.Select(n => Get<ToolStripItem>(panel, n).ToolTipText));
                Assert.Equal("Title", Get<DataGridView>(panel, "dgvIssues").Columns[Globals.ISSUE_COLUMNNAME_TITLE].HeaderText);
            });
        }
    }
}
