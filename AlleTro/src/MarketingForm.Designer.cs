using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CefSharp;

namespace AlleTro
{
  public partial class MarketingForm : Form, IBrowserForm
  {
    #region Members

    private CefSharp.WinForms.ChromiumWebBrowser _browser;
    private float _scale = 1.0f;
    private string _url = string.Empty;

    #endregion Members

    public MarketingForm()
    {
      InitializeComponent();

      StartPosition = FormStartPosition.CenterParent;
    }

    public void Init()
    {
      this.Icon = AlleTro.Properties.Resources.JaltaTra_Icon;
      this.Text = Application.ProductName;
    }

    //precond: need a browser
    //postcond: browser ready to run
    //if we reuse the chromium browser of the viewer in case of persistent controller mode
    //the browser needs to be initialized
    public void InitChromium()
    {
      _browser = new CefSharp.WinForms.ChromiumWebBrowser("")
      {
        ActivateBrowserOnCreation = true,
        Dock = DockStyle.Fill,
        Location = new System.Drawing.Point(0, 0),
        Name = "MarketingChromiumWebBrowser",
        Size = new System.Drawing.Size(500, 500),
        TabIndex = 0
      };

      _browser.IsBrowserInitializedChanged += Browser_IsBrowserInitializedChanged;
      _browser.FrameLoadEnd += Browser_FrameLoadEnd;
      _browser.FrameLoadStart += Browser_FrameLoadStart;
      _browser.RequestHandler = new MarketingBrowserRequestHandler(this);

      browserPanel.Controls.Clear();
      browserPanel.Controls.Add(_browser);
    }

    public void SetMarketingUrl(string url)
    {
      _url = url;

      if (_browser == null)
        InitChromium();
      if (_browser.IsBrowserInitialized)
      {
        using (var mframe = _browser.GetMainFrame())
        {
          if (mframe.IsValid)
            mframe.LoadUrl(url);
          else
            InitChromium();
        }
      }
    }

    public void SetScale(float scale)
    {
      _scale = scale;
    }

    private double PercentageToZoomLevel(int percent)
    {
      return (percent - 100) / 25.0;
    }

    private void SetBrowserZoomLevel()
    {
      int zoomPercentage;
      if (_scale == 1.0f)
      {
        zoomPercentage = 100;
      }
      else if (_scale == 1.25f)
      {
        zoomPercentage = 75;
      }
      else if (_scale == 1.50f || _scale == 1.75f || _scale == 2.0f)
      {
        zoomPercentage = 60;
      }
      else
        zoomPercentage = 100;

      _browser.SetZoomLevel(PercentageToZoomLevel(zoomPercentage));
    }

    private void SetFormSize()
    {
      int width = Width;
      int height = Height;
      int paddingForProgressBar = 20;

      if (_scale == 1.0f)
      {
        width = 800;
        height = 850;
      }
      else if (_scale == 1.25f)
      {
        width = 800;
        height = 850;
      }
      else if (_scale == 1.50f)
      {
        width = 900;
      }
      else if (_scale == 1.75f)
      {
        width = 1000;
        paddingForProgressBar = 0;
      }
      else if (_scale == 2.0f)
      {
        width = 1200;
      }

      Width = width;
      Height = height;
      MinimumSize = new Size(width, height);
      _browser.Width = width - paddingForProgressBar;
      _browser.Height = height;
    }

    #region Events

    private void Browser_IsBrowserInitializedChanged(object sender, EventArgs e)
    {
      _browser.Load(_url);
    }

    private void Browser_FrameLoadEnd(object sender, CefSharp.FrameLoadEndEventArgs e)
    {
      if (e.Frame.IsMain && _browser.CanExecuteJavascriptInMainFrame)
      {
        _browser.ExecuteScriptAsync("document.getElementsByTagName('body')[0].setAttribute(\"style\", \"overflow-x:hidden;\")");
      }
    }

    private void Browser_FrameLoadStart(object sender, CefSharp.FrameLoadStartEventArgs e)
    {
      SetBrowserZoomLevel();
    }

    private void BrowserPanel_SizeChanged(object sender, EventArgs e)
    {
      if (_browser != null)
      {
        _browser.Height = browserPanel.Height;
        _browser.Width = browserPanel.Width;
      }
    }

    private void MarketingForm_Shown(object sender, EventArgs e)
    {
      if (!browserPanel.Controls.Contains(_browser))
      {
        browserPanel.Controls.Add(_browser);
      }

      SetFormSize();
    }

    private void MarketingForm_Closed(object sender, EventArgs e)
    {
      browserPanel.Controls.Remove(_browser);
      _browser.Load("about:blank");
    }

    #endregion Events

    #region MarketingBrowserRequestHandler
    private class MarketingBrowserRequestHandler : CefSharp.Handler.RequestHandler
    {
      private IBrowserForm browserForm;
      public MarketingBrowserRequestHandler(IBrowserForm f)
      {
        browserForm = f;
      }

      private static bool IsExternalLink(string url)
      {
        Uri uri;
        if (!Uri.TryCreate(url, UriKind.Absolute, out uri))
          return false;

        return uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps || uri.Scheme == Uri.UriSchemeMailto;
      }

      protected override bool OnBeforeBrowse(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame, IRequest request, bool userGesture, bool isRedirect)
      {
        if (!frame.IsMain)
        {
          return false;
        }

        if (!userGesture)
        {
          return false;
        }

        if (browser.IsPopup)
        {
          browser.CloseBrowser(true);
        }

        browserForm.Invoke(new MethodInvoker(() =>
        {
          if (IsExternalLink(request.Url))
            System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo { Verb = "open", FileName = request.Url });
          browserForm.Close();
        }));

        return true;
      }
    }
    #endregion
  }

  partial class MarketingForm
  {
    private IContainer components = null;

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    private void InitializeComponent()
    {
      this.browserPanel = new System.Windows.Forms.Panel();
      this.browserPanel.SuspendLayout();
      this.SuspendLayout();
      //
      // browserPanel
      //
      this.browserPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.browserPanel.Location = new System.Drawing.Point(0, 0);
      this.browserPanel.Margin = new System.Windows.Forms.Padding(0);
      this.browserPanel.Name = "browserPanel";
      this.browserPanel.Size = new System.Drawing.Size(787, 537);
      this.browserPanel.TabIndex = 12;
      this.browserPanel.SizeChanged += BrowserPanel_SizeChanged;
      //
      // MarketingForm
      //
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(787, 537);
      this.Controls.Add(this.browserPanel);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.MinimumSize = new System.Drawing.Size(570, 560);
      this.Name = "MarketingForm";
      this.Text = "New version";
      this.Shown += MarketingForm_Shown;
      this.Closed += MarketingForm_Closed;
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion

    #region Windows Stuff
    // Methods
    void IBrowserForm.Close()
    {
      this.Close();
    }

    object IBrowserForm.Invoke(Delegate method)
    {
      return this.Invoke(method);
    }

    #endregion

    #region Members
    private System.Windows.Forms.Panel browserPanel;
    #endregion
  }
}
