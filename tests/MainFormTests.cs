using System.Windows.Forms;
using BCF_Manager;
using IfcViewer;
using Telerik.WinControls.UI;
using Xunit;
using static JaltaTraZoom.Tests.BehindTheGate;

namespace JaltaTraZoom.Tests
{
    /// <summary>The main form as the program starts it behind the licence gate.</summary>
    public class MainFormTests
    {
        [Fact]
        public void CoreReachesTheFormThroughItsHost()
        {
            var modals = Started(form =>
            {
                // Fly mode is switched in the core, which reports it to its host: the form's
                // callback turns the walk toggle on.
                Get<DNETViewerController>(form, "_viewer").Fly();
                Application.DoEvents();

                Assert.True(Get<bool>(form, "WalkMode"));
            });
            Assert.Empty(modals);
        }

        [Fact]
        public void TabButtons_ShowTheirPanels_IssuesShowsTheIssuePanel()
        {
            ReloadPanel();
            var modals = Started(form =>
            {
                Get<RadToggleButton>(form, "tabButtonIssues").PerformClick();
                Assert.True(Get<Panel>(form, "panelContentIssues").Visible && Get<RadCommandBar>(form, "tb_IssuesToolbar").Visible);
                Assert.False(Get<Panel>(form, "panelContentNavigation").Visible);
                Assert.True(Get<DlgMain>(form, "_BCM_Main").Visible);
                Get<RadToggleButton>(form, "tabButtonNav").PerformClick();
                Assert.True(Get<Panel>(form, "panelContentNavigation").Visible);
                Assert.False(Get<Panel>(form, "panelContentIssues").Visible);
            });
            Assert.Empty(modals);
        }
    }
}
