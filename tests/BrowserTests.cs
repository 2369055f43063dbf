/*
 * Checks that a browser using ZOOMWebRequestHandler finishes loading only the local zoomweb.com
 * pages. An external address is loaded between two local ones and must not appear in the recorded
 * addresses.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using AlleTro.Chromium;
using CefSharp.WinForms;
using Xunit;

namespace JaltaTraZoom.Tests
{
    /// <summary>The viewer's browser pane asks the viewer's request handler before it loads an address.</summary>
    public class BrowserTests
    {
        [Fact]
        public void BrowserPaneLoadsOnlyTheLocalPages()
        {
            using (var form = new Form())
            {
                var browser = new ChromiumWebBrowser("http://zoomweb.com") { RequestHandler = new ZOOMWebRequestHandler() };
                var loaded = new List<string>();
                browser.FrameLoadEnd += (s, e) => loaded.Add(browser.Address);
                form.Controls.Add(browser);
                form.Show();

                browser.Load("https://example.com/");
                browser.Load("http://zoomweb.com/tables.html");

                // The first entry has a trailing slash because the browser normalises the bare
                // start address.
                Assert.Equal(new[] { "http://zoomweb.com/", "http://zoomweb.com/tables.html" }, loaded);
            }
        }
    }
}
