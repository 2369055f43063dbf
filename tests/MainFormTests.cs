using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AlleTro;
using IfcViewer;
using PrivivexLicensing;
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
            // As Program does before it creates the form; the licence stays invalid.
            Program.licensing = new Licensing(new ProductActivation("WIN64_PRODUCT_ID_PLACEHOLDER", VersionGlobals.buildVersion, "en"));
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

                    // Fly mode is switched in the core, which reports it to its host: the form's
                    // callback turns the walk toggle on.
                    Field<DNETViewerController>(form, "_viewer").Fly();
                    Application.DoEvents();

                    Assert.True(Field<bool>(form, "WalkMode"));
                    form.Close();
                }
            }
            finally
            {
                guard.Dispose();
            }
            Assert.Empty(modals);
        }
    }
}
