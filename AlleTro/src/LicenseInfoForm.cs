/*
 * Hosts an embedded Chromium browser in a fixed dialog that shows either a license page with a
 * Continue or Close button, or an onboarding tour with Close and Open-in-browser buttons. A caller
 * constructs the form, calls Init, then sets the URL and mode through SetLicenseUrl,
 * SetContinueButtonText, SetFormToOnboard or SetFormToDefault before showing it. Shown sizes the
 * window for the mode and display scale and loads the URL. The navigationTriggeredByCode flag is
 * shared with the nested request handler so the form's own loads pass through, while main-frame
 * navigations in popups are cancelled and handed to the system browser.
 */
using System;
using System.Windows.Forms;
using CefSharp;
using CefSharp.Handler;
using CefSharp.WinForms;
using IfcViewer;
using AlleTro.Properties;

namespace AlleTro
{
    public partial class LicenseInfoForm : Form
    {
        private DNETViewerController _viewer;
        private string _browserUrl;

        private ChromiumWebBrowser _browser;
        private string _continueButtonText;
        /// <summary>
        /// Set just before each Load issued by this class, then cleared by the request handler on
        /// the next main-frame navigation, which it lets through.
        /// </summary>
        private bool navigationTriggeredByCode;
        /// <summary>
        /// Display scale read from the window handle in Init; it is compared against 1, 1.25, 1.5,
        /// 1.75 and 2 when choosing zoom and height.
        /// </summary>
        private float _scale;

        private Mode mode = Mode.License;

        public LicenseInfoForm()
        {
            InitializeComponent();
            StartPosition = FormStartPosition.CenterScreen;
        }

        /// <summary>
        /// Must run once before the form is shown. Reading Handle creates the window so the scale
        /// can be read; the default license layout is then applied and the browser is created.
        /// </summary>
        public void Init(DNETViewerController viewer)
        {
            _viewer = viewer;

            Icon = Resources.JaltaTra_Icon;
            Text = DNETViewerController.GetStringStatic("LI_TITLE");
            lblActiveLicense.Text = DNETViewerController.GetStringStatic("LI_ACTIVE_LICENSE");
            btnClose.Text = DNETViewerController.GetStringStatic("GUI_CLOSE");
            btnShowInBrowser.Text = DNETViewerController.GetStringStatic("GUI_OPEN_IN_BROWSER");

            string suffix = IconHelper.GetBigIconSuffix(this.Handle);
            _scale = IconHelper.GetFormScale(this.Handle);

            SetFormToDefault(false);
            InitChromium();
        }

        internal class ZOOMWebRequestHandler : RequestHandler
        {
            private LicenseInfoForm browserForm;
  
            public ZOOMWebRequestHandler(LicenseInfoForm f)
            {
                this.browserForm = f;
            }

            protected override bool OnBeforeBrowse(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame, IRequest request, bool userGesture, bool isRedirect)
            {

                // Sub-frame navigations are always allowed.
                if (!frame.IsMain)
                    return false;

                // The first main-frame navigation after a code-issued Load is allowed and the flag
                // is reset, so only that one navigation bypasses the popup check.
                if (browserForm.navigationTriggeredByCode)
                {
                    browserForm.navigationTriggeredByCode = false;
                    return false;
                }
                else if (browser.IsPopup )
                {
                    // Popup main-frame navigations are cancelled: the popup is closed, and the
                    // address is opened with Process.Start only for http or https URLs. Invoke
                    // runs that call on the form's thread, since CefSharp calls this handler on
                    // its own thread.
                    browser.CloseBrowser(true);
                    string url = request.Url;
                    if (IsWebUrl(url))
                    {
                        browserForm.Invoke(new MethodInvoker(() =>
                        {
                            System.Diagnostics.Process.Start(url);
                        }));
                    }
                    // Returning true cancels the navigation, including for non-web URLs, which are
                    // simply dropped.
                    return true;
                }

                // Any other main-frame navigation in the main window proceeds.
                return false;
            }

            private static bool IsWebUrl(string url)
            {
                Uri uri;
                return Uri.TryCreate(url, UriKind.Absolute, out uri)
                    && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps);
            }


        }

        private void Browser_IsBrowserInitializedChanged(object sender, EventArgs e)
        {
            // Covers the case where the browser finishes initializing after Shown; if it was
            // already initialized, Shown issues the load itself.
            navigationTriggeredByCode = true;
            _browser.Load(_browserUrl);
        }

        public void InitChromium()
        {
            // Created with an empty address; the real URL is loaded once the browser is
            // initialized and the form is shown.
            _browser = new ChromiumWebBrowser("")
            {
                ActivateBrowserOnCreation = true,
                Dock = DockStyle.Fill,
                Location = new System.Drawing.Point(0, 0),
                Name = "chromiumWebBrowser2",
                Size = new System.Drawing.Size(100, 100),
                TabIndex = 0
            };
            browserPanel.Controls.Add(_browser);
            _browser.IsBrowserInitializedChanged += Browser_IsBrowserInitializedChanged;
            _browser.FrameLoadEnd += Browser_FrameLoadEnd;
            // The handler holds this form so it can read and clear navigationTriggeredByCode and
            // invoke on the form's thread.
            _browser.RequestHandler = new ZOOMWebRequestHandler(this);

            _browser.FrameLoadStart += _browser_FrameLoadStart;
        }

        private void _browser_FrameLoadStart(object sender, FrameLoadStartEventArgs e)
        {
            // The zoom is reapplied at every frame load start. In Onboard mode, scale 1.25 gives
            // 75 percent, and 1.5, 1.75 and 2 give 60 percent; a scale matching none of the listed
            // values leaves the zoom unchanged. License mode always uses 100 percent.
            if (mode == Mode.Onboard)
            {
                if(_scale ==1)
                    _browser.SetZoomLevel(PercentageToToZoomLevel(100));
                else if (_scale == 1.25)
                    _browser.SetZoomLevel(PercentageToToZoomLevel(75));
                else if (_scale == 1.5)
                    _browser.SetZoomLevel(PercentageToToZoomLevel(60));
                else if (_scale == 1.75)
                    _browser.SetZoomLevel(PercentageToToZoomLevel(60));
                else if (_scale == 2)
                    _browser.SetZoomLevel(PercentageToToZoomLevel(60));

            }
            else
                _browser.SetZoomLevel(PercentageToToZoomLevel(100));

            
        }

        private double PercentageToToZoomLevel(int percent)
        {
            // Maps a percentage linearly to a zoom level at 25 percent per unit: 100 gives 0, 75
            // gives -1 and 60 gives -1.6.
            return (percent - 100) / 25d; 
        }

        private void Browser_FrameLoadEnd(object sender, FrameLoadEndEventArgs e)
        {
            if (!e.Frame.IsMain) return;

            // Passes the page's inner width to a setSize function the page must define; the call
            // does not wait for or return a result.
            if (_browser.CanExecuteJavascriptInMainFrame)
            {
                _browser.ExecuteScriptAsync("setSize(window.innerWidth)");
            }
        }

        public void SetLicenseUrl(string licenseUrl)
        {
            _browserUrl = licenseUrl;
        }

        public void SetContinueButtonText(string continueText)
        {
            _continueButtonText = continueText;
        }

        private void LicenseInfoForm_Shown(object sender, EventArgs e)
        {
            // Puts the browser back into the panel, since LicenseInfoForm_Closed removes it, so
            // the same form can be shown again.
            browserPanel.Controls.Add(_browser);

            btnContinue.Text = string.IsNullOrEmpty(_continueButtonText) ? "-" : _continueButtonText;

            // Centers the button on the full form width, which includes the borders.
            btnContinue.Location = new System.Drawing.Point((this.Width - btnContinue.Width)/2, btnContinue.Location.Y);

            // The height comes from the mode and scale, and the width is then adjusted until the
            // browser's width-to-height ratio meets this target.
            double widthHeightRatio = 1.0;
            if (mode == Mode.Onboard)
            {
                widthHeightRatio = 0.96;
                this.Height = 950;
                if (_scale == 1.25f)
                {
                    this.Height = 1000;
                }
                else if (_scale == 1.5f)
                {
                    this.Height = 1058;
                    widthHeightRatio = 1.03;
                }
                else if (_scale == 1.75f)
                {
                    this.Height = 1200;
                    widthHeightRatio = 1.0;
                }
                else if (_scale == 2f)
                {
                    this.Height = 1350;
                    widthHeightRatio = 1.0;
                }
            }

            else
            {
                // For example, scale 1.25 gives (int)741.25 = 741.
                this.Height = (int)(593 * _scale);
                widthHeightRatio = 1.6;
            }

            // The ratio is rounded to one decimal, so a target of 0.96 or 1.03 never matches and
            // the width is always recomputed for them. For example, a browser of 800 by 600
            // against 1.6 rounds to 1.3, so extraWidth = 960 - 800 = 160 and the form widens by
            // 160; a negative difference narrows it.
            if (Math.Round((double)_browser.Width / (double)_browser.Height, 1) != widthHeightRatio)
            {
                int extraWidth = (int)(_browser.Height * widthHeightRatio) - _browser.Width;
                this.Width = this.Width + extraWidth;
            }

            // If initialization is still pending, Browser_IsBrowserInitializedChanged does the
            // load instead.
            if (_browser.IsBrowserInitialized)
            {
                navigationTriggeredByCode = true;
                _browser.Load(_browserUrl);
            }
            
            CenterToParent();

        }

        private void LicenseInfoForm_Closed(object sender, FormClosedEventArgs e)
        {
            browserPanel.Controls.Remove(_browser);
            // This load is not flagged, so the request handler treats it as an ordinary main-frame
            // navigation and allows it.
            _browser.Load("about:blank");
        }

        /// <summary>
        /// Switches to the tour layout with Close and Open-in-browser buttons; the URL and mode
        /// take effect when the form is next shown.
        /// </summary>
        public void SetFormToOnboard(string url)
        {
            this.SuspendLayout();
            this.Text = DNETViewerController.GetStringStatic("GUI_ONBOARD_TOUR");

            _browserUrl = url;
            mode = Mode.Onboard;

            btnShowInBrowser.Visible = true;
            btnShowInBrowser.Enabled = true;

            btnContinue.Visible = false;
            btnContinue.Enabled = false;

            btnClose.Visible = true;
            btnClose.Enabled = true;
            btnClose.Select();

            this.ResumeLayout();
        }

        /// <summary>
        /// Returns to the license layout. With force, only Close is offered; otherwise only
        /// Continue, so exactly one of the two is visible.
        /// </summary>
        public void SetFormToDefault(bool force)
        {
            mode = Mode.License;

            this.SuspendLayout();
            this.Text = DNETViewerController.GetStringStatic("LI_TITLE");

            btnShowInBrowser.Visible = false;
            btnShowInBrowser.Enabled = false;

            if (force)
            {
                btnContinue.Visible = false;
                btnContinue.Enabled = false;
                btnClose.Visible = true;
                btnClose.Enabled = true;
                btnClose.Select();
            }
            else
            {
                btnContinue.Visible = true;
                btnContinue.Enabled = true;
                btnClose.Visible = false;
                btnClose.Enabled = false;
                btnContinue.Select();
            }
            this.ResumeLayout();
        }

        private enum Mode
        {
            Onboard,
            License
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnContinue_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnShowInBrowser_Click(object sender, EventArgs e)
        {
            // Opens the current URL, license or tour, outside the application.
            System.Diagnostics.Process.Start(_browserUrl);
        }
    }
}
