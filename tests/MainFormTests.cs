using System.Windows.Forms;
using IfcViewer;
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
    }
}
