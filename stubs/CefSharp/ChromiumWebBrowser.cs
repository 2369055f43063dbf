// Stand-in for CefSharp.WinForms.ChromiumWebBrowser, the Chromium browser control. A browser
// engine is a renderer: this plain control keeps the address, the handlers and the objects bound
// to it and renders nothing. Loading an address asks the request handler as Chromium does
// (OnBeforeBrowse, then the resource request handler's OnBeforeResourceLoad) and, unless one of
// them cancels, takes the address and raises FrameLoadStart and FrameLoadEnd for the main frame.
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace CefSharp.WinForms
{
    public class ChromiumWebBrowser : Control, IWebBrowser
    {
        private readonly MainFrame mainFrame;
        private readonly BrowserInstance browser;
        private readonly Dictionary<string, KeyValuePair<Stream, string>> resources = new Dictionary<string, KeyValuePair<Stream, string>>();
        private double zoomLevel;

        /// <summary>The address is loaded once the control's window is created.</summary>
        public ChromiumWebBrowser(string address)
        {
            Address = Canonical(address);
            mainFrame = new MainFrame(this);
            browser = new BrowserInstance();
        }

        public string Address { get; private set; }
        public bool ActivateBrowserOnCreation { get; set; }
        public IContextMenuHandler MenuHandler { get; set; }
        public DownloadHandler DownloadHandler { get; set; }
        public IRequestHandler RequestHandler { get; set; }
        public IJavascriptObjectRepository JavascriptObjectRepository { get; } = new ObjectRepository();
        public bool IsBrowserInitialized { get; private set; }

        /// <summary>No script engine runs here, so no frame can run script.</summary>
        public bool CanExecuteJavascriptInMainFrame => false;

        public event EventHandler IsBrowserInitializedChanged;
        public event EventHandler<FrameLoadStartEventArgs> FrameLoadStart;
        public event EventHandler<FrameLoadEndEventArgs> FrameLoadEnd;

        /// <summary>Before the browser is created, the address is kept and loaded at creation.</summary>
        public void Load(string url)
        {
            if (IsBrowserInitialized)
                Navigate(url);
            else
                Address = Canonical(url);
        }

        public void Reload(bool ignoreCache)
        {
            if (IsBrowserInitialized)
                Navigate(Address);
        }

        public IFrame GetMainFrame()
        {
            return mainFrame;
        }

        public void SetZoomLevel(double zoomLevel)
        {
            this.zoomLevel = zoomLevel;
        }

        public void ExecuteScriptAsync(string script)
        {
            throw new InvalidOperationException("The main frame cannot run script.");
        }

        public void ExecuteScriptAsync(string methodName, params object[] args)
        {
            throw new InvalidOperationException("The main frame cannot run script.");
        }

        /// <summary>Keeps the stream (and its type) that answers requests for the address.</summary>
        public void RegisterResourceHandler(string url, Stream stream, string mimeType = "text/html")
        {
            resources[Canonical(url)] = new KeyValuePair<Stream, string>(stream, mimeType);
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            if (IsBrowserInitialized || browser.Closed)
                return;
            IsBrowserInitialized = true;
            if (ActivateBrowserOnCreation)
                Select();
            if (!string.IsNullOrEmpty(Address))
                Navigate(Address);
            IsBrowserInitializedChanged?.Invoke(this, EventArgs.Empty);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                foreach (var resource in resources.Values)
                    resource.Key.Dispose();
                resources.Clear();
            }
            base.Dispose(disposing);
        }

        private void Navigate(string url)
        {
            if (browser.Closed)
                return;
            var request = new Request(Canonical(url));
            var handler = RequestHandler;
            if (handler != null)
            {
                if (handler.OnBeforeBrowse(this, browser, mainFrame, request, false, false))
                    return;
                bool disableDefaultHandling = false;
                var resourceHandler = handler.GetResourceRequestHandler(this, browser, mainFrame, request, true, false, "", ref disableDefaultHandling);
                if (resourceHandler != null && resourceHandler.OnBeforeResourceLoad(this, browser, mainFrame, request, null) == CefReturnValue.Cancel)
                    return;
            }
            Address = request.Url;
            FrameLoadStart?.Invoke(this, new FrameLoadStartEventArgs(mainFrame));
            FrameLoadEnd?.Invoke(this, new FrameLoadEndEventArgs(mainFrame));
        }

        /// <summary>Chromium's form of an address: "http://host" becomes "http://host/".</summary>
        private static string Canonical(string url)
        {
            Uri uri;
            return !string.IsNullOrEmpty(url) && Uri.TryCreate(url, UriKind.Absolute, out uri) ? uri.AbsoluteUri : url;
        }

        private class Request : IRequest
        {
            public Request(string url)
            {
                Url = url;
            }

            public string Url { get; }
        }

        private class MainFrame : IFrame
        {
            private readonly ChromiumWebBrowser owner;

            public MainFrame(ChromiumWebBrowser owner)
            {
                this.owner = owner;
            }

            public bool IsMain => true;
            public bool IsValid => owner.IsBrowserInitialized && !owner.browser.Closed && !owner.IsDisposed;

            public void LoadUrl(string url)
            {
                owner.Load(url);
            }

            /// <summary>Releases this reference to the frame, not the frame.</summary>
            public void Dispose()
            {
            }
        }

        /// <summary>The control's own browser; it opens no popup windows.</summary>
        private class BrowserInstance : IBrowser
        {
            public bool Closed { get; private set; }
            public bool IsPopup => false;

            /// <summary>A closed browser loads nothing more.</summary>
            public void CloseBrowser(bool forceClose)
            {
                Closed = true;
            }
        }

        private class ObjectRepository : IJavascriptObjectRepository
        {
            private readonly Dictionary<string, object> objects = new Dictionary<string, object>();

            // Kept, though no script runs here to ask for a name.
#pragma warning disable CS0067
            public event EventHandler<JavascriptBindingEventArgs> ResolveObject;
#pragma warning restore CS0067

            public void Register(string name, object objectToBind, bool isAsync = false)
            {
                objects[name] = objectToBind;
            }
        }
    }
}
