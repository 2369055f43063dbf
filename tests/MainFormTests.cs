using System.Reflection;
using System.Windows.Forms;
using AlleTro;
using IfcViewer;
using Xunit;

namespace JaltaTraZoom.Tests
{
    /// <summary>The main form as the program starts it behind the licence gate.</summary>
    public class MainFormTests
    {
        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        [Fact]
        public void CoreReachesTheFormThroughItsHost()
        {
            using (var form = new MainIfcForm())
            {
                form.Init();
                form.Show();
                Application.DoEvents();

                // Fly mode is switched in the core, which reports it to its host: the form's
                // callback turns the walk toggle on.
                Field<DNETViewerController>(form, "_viewer").Fly();
                Application.DoEvents();

                Assert.True(Field<bool>(form, "WalkMode"));
                form.Close();
            }
        }
    }
}
