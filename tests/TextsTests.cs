/*
 * Loads the fr-FR language, then starts the main window and checks that its main menu, tab
 * buttons, a menu item, a toolbar tooltip and a load option show English texts.
 */
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using Xunit;
using static JaltaTraZoom.Tests.BehindTheGate;

namespace JaltaTraZoom.Tests
{
    /// <summary>The main window's texts once the program's language is loaded.</summary>
    public class TextsTests
    {
        [Fact]
        public void MainWindow_ShowsPlainEnglishTexts_FileMenuFirstHelpLast()
        {
            // Program loads the language of the OS; one without a language file gets English.
            Assert.True(LoadLanguage("fr-FR"));
            Started(form =>
            {
                // Item texts in the order the MainMenu holds them, so First, Last and index 1
                // check positions as well as words.
                var menu = Get<MenuStrip>(form, "MainMenu").Items.Cast<ToolStripItem>().Select(i => i.Text).ToList();
                Assert.Equal("File", menu.First());
                Assert.Equal("Help", menu.Last());
                Assert.Equal("View", menu[1]);
                // The two arrays pair by position: "Navigation" is expected on tabButtonNav,
                // "Issues" on tabButtonIssues.
                Assert.Equal(new[] { "Navigation", "Smart views", "Conflicts", "Tables", "Issues" },
                    new[] { "tabButtonNav", "tabButtonSmart", "tabButtonClash", "tabButtonTable", "tabButtonIssues" }.Select(n => Get<RadToggleButton>(form, n).Text));
                Assert.Equal("Exit", Get<ToolStripMenuItem>(form, "ExitFileMenu").Text);
                // The tooltip text includes its keyboard shortcut.
                Assert.Equal("Open a file (Ctrl+O)", Get<CommandBarDropDownButton>(form, "tb_FileOpen").ToolTipText);
                Assert.Equal("Load 25%", Get<ToolStripMenuItem>(form, "loadModel25ToolStripMenuItem").Text);
            });
        }
    }
}
