using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using JaltaTra.Login.Webview;
using Xunit;

namespace JaltaTraZoom.Tests
{
    /// <summary>
    /// L1: the login dialog closes with OK when its browser reaches the redirect address and returns
    /// the value looked up there. Mono's WebBrowser loads no pages, so the test plays the sign-in
    /// page's redirect by raising the browser's Navigated event with the redirect address.
    /// </summary>
    public class LoginTests
    {
        [Fact]
        public void ShowLoginForm_ReturnsOkAndCodeFromRedirect()
        {
            const string redirect = "http://localhost/signed-in";
            var redirecter = new Thread(() =>
            {
                Form form = null;
                for (int i = 0; i < 300 && form == null; i++)
                {
                    Thread.Sleep(100);
                    form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == "JaltaTra Login" && f.IsHandleCreated);
                }
                if (form == null) return;
                form.Invoke(new Action(() =>
                {
                    try
                    {
                        var browser = form.Controls.OfType<WebBrowser>().Single();
                        typeof(WebBrowser).GetMethod("OnNavigated", BindingFlags.Instance | BindingFlags.NonPublic)
                            .Invoke(browser, new object[] { new WebBrowserNavigatedEventArgs(new Uri(redirect + "?state=1&Code=a%20b")) });
                    }
                    finally
                    {
                        // Never leaves the dialog open: a failed redirect ends as Cancel.
                        if (form.Visible) form.Close();
                    }
                }));
            }) { IsBackground = true };
            redirecter.Start();

            WebViewResponseManaged response = JaltaTra.Login.Webview.Program.ShowLoginForm("http://localhost/login?client=zoom", redirect, "code");

            Assert.Equal((int)DialogResult.OK, response.DialogResult);
            Assert.Equal("a b", response.ReturnValue);
        }
    }
}
