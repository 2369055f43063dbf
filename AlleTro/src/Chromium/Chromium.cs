using System;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using CefSharp;
using CefSharp.SchemeHandler;
using CefSharp.WinForms;
using IfcViewer;

namespace AlleTro.Chromium
{
    class Chromium
    {
        private readonly string pageDirectory;
        private readonly string pageName;

        private readonly DNETViewerController viewer;
        private readonly MainIfcForm form;
        /// <summary>
        /// Name under which page script asks for the bound object;
        /// JavascriptObjectRepository_ResolveObject registers only this name.
        /// </summary>
        string interopObject;
        string localfolder;
        string cefsharp;
        /// <summary>
        /// Set by FrameLoadEnd and cleared by Refresh; the mutex guards writes, but when a
        /// one-second wait fails the flag is written anyway.
        /// </summary>
        private bool done = false;

        private Mutex mut = new Mutex();
        /// <summary>
        /// Stays 1.0 until the last line of the constructor assigns the form's scale, so a load
        /// that finishes before then zooms as if unscaled.
        /// </summary>
        float scale = 1.0f;

        public Chromium(string pageDirectory, string pageName, DNETViewerController viewer, MainIfcForm form)
        {
            this.pageDirectory = pageDirectory;
            this.pageName = pageName;
            this.viewer = viewer;
            this.form = form;
            interopObject = "interopObject";
            localfolder = "http";
            cefsharp = "zoomweb.com";
            RegisterScheme();
            InitializeWebBrowser();
            RegisterInteropObject();
            scale = IconHelper.GetFormScale(this.form.Handle);
        }

        public ChromiumWebBrowser Browser { get; private set; }

        private void Browser_IsBrowserInitializedChanged(object sender, EventArgs e)
        {
        }

        private void Browser_FrameLoadEnd(object sender, FrameLoadEndEventArgs e)
        {
            // Subframe loads are ignored, so translations and zoom are applied once per page load.
            if (!e.Frame.IsMain)
            {
                return;
            }
            viewer.SendJavaScriptTranslations();

            // Maps display scale to a percentage: 1.0 gives 80, 1.25 gives 95, 1.5 gives 110.
            int zoomlevel = (int)(80 + (scale - 1.0f) * 60);
            // Converts the percentage to Chromium's zoom level, where each 25 points is one step:
            // 80 gives -0.8, 110 gives 0.4.
            Browser.SetZoomLevel((zoomlevel - 100) / 25.0);

            if (this.mut.WaitOne(1000))
            {
                this.done = true;
                this.mut.ReleaseMutex();
            }
            else
            {
                this.done = true;
            }

        }

        private void JavascriptObjectRepository_ResolveObject(object sender, JavascriptBindingEventArgs e)
        {

            var repo = e.ObjectRepository;

            if (e.ObjectName == interopObject)
            {
                // Registered on demand when script first asks for this name; with isAsync set, its
                // methods return promises to the page.
                repo.Register(interopObject, new InteropObject(viewer, this.form), isAsync: true);
            }
        }

        public void ExecuteScriptAsync(string methodName, object[] arguments)
        {
            try
            {
                // Calls made before the main frame can run script are dropped, and any exception
                // is swallowed, so callers get no sign of failure.
                if (Browser.CanExecuteJavascriptInMainFrame)
                {
                    Browser.ExecuteScriptAsync(methodName, arguments);
                }
            }
            catch (Exception)
            {
            }
        }

        public void Refresh()
        {
            if (this.mut.WaitOne(1000))
            {
                this.done = false;
                this.mut.ReleaseMutex();
            }
            else
            {
                this.done = false;
            }

            // Reloads while ignoring the cache, then blocks the calling thread until FrameLoadEnd
            // sets done.
            Browser.Reload(true);
            int count = 0;
            while (!done)
            {
                if (this.mut.WaitOne(1000))
                {
                    this.mut.ReleaseMutex();
                }
                Thread.Sleep(300);
                count++;
                // Gives up after 11 passes of about 300 ms each (plus any mutex wait), so Refresh
                // returns after roughly 3.3 seconds even if the load never finishes.
                if (count > 10)
                {
                    this.done = true;
                }

            }

        }

        public void LoadNewAddress(string address)
        {
            Browser.Load(address);
        }

        private void RegisterScheme()
        {

            CefSettings settings = new CefSettings();
            settings.CachePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), @"CefSharp\Cache");
            // Passes a V8 flag raising the script heap limit.
            settings.CefCommandLineArgs["--js-flags"] = "--max_old_space_size=16384";

            settings.CefCommandLineArgs["disable-gpu"] = "1";
            settings.CefCommandLineArgs["disable-gpu-compositing"] = "1";

            settings.RegisterScheme(new CefCustomScheme
            {
                SchemeName = localfolder,
                DomainName = cefsharp,
                SchemeHandlerFactory = new FolderSchemeHandlerFactory(
                    rootFolder: pageDirectory,
                    hostName: cefsharp,
                    defaultPage: pageName
                    ),
                IsCorsEnabled = false
            });

            settings.LogFile = Path.Combine(SharedPrivivexLogging.Log.GetLogPath(),"ceflog.txt");
            SharedPrivivexLogging.Log.WriteWithDateTime("Checking Cef");
            // Cef can be initialized only once per process, so a later instance's settings,
            // including its scheme folder, are not applied.
            if (Cef.IsInitialized != true)
            {
                SharedPrivivexLogging.Log.WriteWithDateTime("Initializing Cef");
                Cef.Initialize(settings); 
            }
        }

        public void Focus()
        {
            Browser.Focus();
        }

        private void InitializeWebBrowser()
        {
            // The start address matches the registered scheme and domain, so the first page comes
            // from pageDirectory.
            this.Browser = new ChromiumWebBrowser(localfolder + "://" + cefsharp) 
            {
                ActivateBrowserOnCreation = true,
                Dock = DockStyle.Fill,
                Location = new Point(0, 0),
                Name = "chromiumWebBrowser1",
                Size = new Size(100, 100),
                TabIndex = 0,
                MenuHandler = new ChromiumContextMenu()
            };
            Browser.DownloadHandler = new DownloadHandler();
            
            this.Browser.IsBrowserInitializedChanged += Browser_IsBrowserInitializedChanged;
            this.Browser.FrameLoadEnd += Browser_FrameLoadEnd;
            // Restricts every resource load to the zoomweb.com address (see
            // ZOOMWebResourceRequestHandler).
            this.Browser.RequestHandler = new ZOOMWebRequestHandler();            
        }
        private void RegisterInteropObject()
        {
            // Registers the page file's contents as an HTML response for the address given by
            // pageDirectory.
            Browser.RegisterResourceHandler(pageDirectory, File.OpenRead(pageDirectory + "\\" + pageName), "text/html");
            this.Browser.JavascriptObjectRepository.ResolveObject += JavascriptObjectRepository_ResolveObject;
        }
    }
}
