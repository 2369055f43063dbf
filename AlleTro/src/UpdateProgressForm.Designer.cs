using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CefSharp;

namespace AlleTro
{
  public partial class UpdateProgressForm : Form
  {
    #region Members

    private const int maximumValueOfProgressBar = 1000;

    private IfcViewer.DNETViewerController _viewer;
    private CefSharp.WinForms.ChromiumWebBrowser _browser;
    private ProgressBarColored _progressBar;
    private Color _progressBarColor;
    private float _scale = 1.0f;
    private string _url = string.Empty;

    #endregion Members

    public UpdateProgressForm()
    {
      InitializeComponent();

      StartPosition = FormStartPosition.CenterScreen;      
    }

    public void Init(IfcViewer.DNETViewerController viewer)
    {
      _viewer = viewer;
      this.Icon = AlleTro.Properties.Resources.JaltaTra_Icon;
      this.Text = IfcViewer.DNETViewerController.GetStringStatic("AU_NEW_UPDATE_AVAILABLE");
      _progressBarColor = Color.FromArgb(66, 152, 241);

      btnUpdateNow.Text = IfcViewer.DNETViewerController.GetStringStatic("AU_INSTALL");
      btnRemindMeLater.Text = IfcViewer.DNETViewerController.GetStringStatic("AU_REMIND_ME_LATER");

      SetFormToDefault();
    }

    //precond: need a browser and viewer (in case of persistent controller mode)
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
        Name = "chromiumWebBrowser3",
        Size = new System.Drawing.Size(500, 500),
        TabIndex = 0
      };

      _browser.IsBrowserInitializedChanged += Browser_IsBrowserInitializedChanged;
      _browser.FrameLoadEnd += Browser_FrameLoadEnd;
      _browser.FrameLoadStart += Browser_FrameLoadStart;

      browserPanel.Controls.Clear();
      browserPanel.Controls.Add(_browser);
    }

    //precond: failure or cancelled download
    //postcond: next time the form is shown the default behavior will be in effect
    public void SetFormToDefault()
    {
      SuspendLayout();
      this.btnUpdateNow.Visible = true;
      this.btnUpdateNow.Enabled = true;
      this.btnRemindMeLater.Visible = true;

      btnUpdateNow.Click -= CancelButton_Click;
      btnUpdateNow.Click -= btnUpdateNow_Click;
      btnUpdateNow.Click += btnUpdateNow_Click;

      btnUpdateNow.Text = IfcViewer.DNETViewerController.GetStringStatic("AU_INSTALL");
      progressLabel.Text = "0.0 MB " + IfcViewer.DNETViewerController.GetStringStatic("AU_PROGRESS_OF") + " 0.0 MB";
      progressLabel.Visible = false;
      InitProgressBar();
      _progressBar.Visible = false;
      btnUpdateNow.Select();
      ResumeLayout();
    }

    public void SetFormToDownloadInProgress()
    {
      SuspendLayout();
      this.btnUpdateNow.Text = IfcViewer.DNETViewerController.GetStringStatic("GUI_CANCEL");
      this.btnUpdateNow.Visible = true;      
      btnUpdateNow.Click -= btnUpdateNow_Click;
      btnUpdateNow.Click -= CancelButton_Click;
      btnUpdateNow.Click += CancelButton_Click;

      btnRemindMeLater.Visible = false;
      progressLabel.Visible = true;
      _progressBar.Visible = true;      
      Focus();
      ResumeLayout();

      Application.DoEvents();
    }

    //precond: finished downloading, using viewer to start update process
    public void SetFormToFinishedDownload()
    {
      SuspendLayout();
      _progressBar.Visible = false;
      btnRemindMeLater.Visible = false;
      progressLabel.Text = IfcViewer.DNETViewerController.GetStringStatic("AU_STARTING_INSTALLATION");
      ResumeLayout();

      Application.DoEvents();
    }

    public void SetReleaseNotesUrl(string url)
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

    private void SetDownloadLabel(double downloadedNow, double totalToDownload)
    {
      progressLabel.Text = String.Format("{0:0.0} MB ", downloadedNow) + IfcViewer.DNETViewerController.GetStringStatic("AU_PROGRESS_OF") + String.Format(" {0:0.0} MB", totalToDownload);
    }

    private void InitProgressBar()
    {
      if (_progressBar == null)
      {
        int sizeBetweenDownloadLabelAndProgressBar = 20;
        _progressBar = new ProgressBarColored()
        {
          ForeColor = _progressBarColor,
          BackColor = _progressBarColor,
          Location = new System.Drawing.Point(progressLabel.Location.X + progressLabel.Size.Width + sizeBetweenDownloadLabelAndProgressBar, progressLabel.Location.Y),
          Margin = new Padding(0),
          Name = "progressBar",
          Size = new System.Drawing.Size(btnUpdateNow.Location.X - progressLabel.Location.X - progressLabel.Size.Width - sizeBetweenDownloadLabelAndProgressBar * 2, 12),
          Style = ProgressBarStyle.Continuous,
          TabIndex = 2,
          Value = 2,
          Maximum = maximumValueOfProgressBar,
          Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Bottom,
        };
        Controls.Add(_progressBar);
      }
      else
      {
        _progressBar.Value = 0;
      }
    }

    public void ReportProgress(long downloadedNow, long totalToDownload)
    {
      if (totalToDownload > 0)
      {
        double downloadedNowMb = downloadedNow / Math.Pow(10, 6);
        double totalToDownloadMb = totalToDownload / Math.Pow(10, 6);
        SetDownloadLabel(downloadedNowMb, totalToDownloadMb);
        double lengthDownloaded1ByteInPogressBar = (double)maximumValueOfProgressBar / totalToDownload;
        double parametrizedDownloadedNow = (double)maximumValueOfProgressBar * downloadedNow / totalToDownload;
        if ((int)(lengthDownloaded1ByteInPogressBar + parametrizedDownloadedNow) <= _progressBar.Maximum)
          _progressBar.Value = (int)(lengthDownloaded1ByteInPogressBar + parametrizedDownloadedNow);
        else
          SharedPrivivexLogging.Log.Write("Report progress invalid value: downloadedNow: " + downloadedNow.ToString()+ " totalToDownload: " + totalToDownload.ToString() + Environment.NewLine);
      }

      Application.DoEvents();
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

    //precond: button is clicked
    //postcond: starts the downloading process  
    private void btnUpdateNow_Click(object sender, EventArgs e)
    {
      _viewer.UpdateDialogClickedDownload();
    }

    private void CancelButton_Click(object sender, EventArgs e)
    {
      _viewer.UpdateDialogClickedCancel();
    }

    private void btnRemindMeLater_Click(object sender, EventArgs e)
    {
      _viewer.UpdateDialogClickedRemindMeLater();
    }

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
    
    private void UpdateProgressForm_Shown(object sender, EventArgs e)
    {
      if (!browserPanel.Controls.Contains(_browser))
      {
        browserPanel.Controls.Add(_browser);
     }

      SetFormSize();
    }

    private void UpdateProgressForm_Closed(object sender, EventArgs e)
    {
      browserPanel.Controls.Remove(_browser);
      _browser.Load("about:blank");
    }

    #endregion Events
  }

  partial class UpdateProgressForm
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
      this.progressLabel = new System.Windows.Forms.Label();
      this.btnUpdateNow = new System.Windows.Forms.Button();
      this.btnRemindMeLater = new System.Windows.Forms.Button();
      this.browserPanel = new System.Windows.Forms.Panel();
      this.browserPanel.SuspendLayout();
      this.SuspendLayout();
      // 
      // progressLabel
      // 
      this.progressLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.progressLabel.AutoSize = true;
      this.progressLabel.Location = new System.Drawing.Point(12, 509);
      this.progressLabel.Name = "progressLabel";
      this.progressLabel.Size = new System.Drawing.Size(93, 13);
      this.progressLabel.TabIndex = 3;
      this.progressLabel.Text = "0.0 MB of 0.0 MB ";
      // 
      // btnUpdateNow
      // 
      this.btnUpdateNow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnUpdateNow.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.btnUpdateNow.Location = new System.Drawing.Point(635, 502);
      this.btnUpdateNow.Name = "btnUpdateNow";
      this.btnUpdateNow.Size = new System.Drawing.Size(140, 23);
      this.btnUpdateNow.TabIndex = 0;
      this.btnUpdateNow.Text = "Update now";
      this.btnUpdateNow.UseVisualStyleBackColor = true;
      this.btnUpdateNow.Click += new System.EventHandler(this.btnUpdateNow_Click);
      // 
      // btnRemindMeLater
      // 
      this.btnRemindMeLater.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.btnRemindMeLater.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.btnRemindMeLater.Location = new System.Drawing.Point(12, 502);
      this.btnRemindMeLater.Name = "btnRemindMeLater";
      this.btnRemindMeLater.Size = new System.Drawing.Size(140, 23);
      this.btnRemindMeLater.TabIndex = 2;
      this.btnRemindMeLater.Text = "Remind me later";
      this.btnRemindMeLater.UseVisualStyleBackColor = true;
      this.btnRemindMeLater.Click += new System.EventHandler(this.btnRemindMeLater_Click);
      //
      // browserPanel
      //
      this.browserPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.browserPanel.Location = new System.Drawing.Point(0, 0);
      this.browserPanel.Margin = new System.Windows.Forms.Padding(0);
      this.browserPanel.Name = "browserPanel";
      this.browserPanel.Size = new System.Drawing.Size(787, 489);
      this.browserPanel.TabIndex = 12;
      this.browserPanel.SizeChanged += BrowserPanel_SizeChanged;
      // 
      // UpdateProgressForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(787, 537);
      this.Controls.Add(this.browserPanel);
      this.Controls.Add(this.btnRemindMeLater);
      this.Controls.Add(this.btnUpdateNow);
      this.Controls.Add(this.progressLabel);
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.MinimumSize = new System.Drawing.Size(570, 560);
      this.Name = "UpdateProgressForm";
      this.Text = "New version";
      this.Shown += UpdateProgressForm_Shown;
      this.Closed += UpdateProgressForm_Closed;
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion

    #region Members
    private System.Windows.Forms.Label progressLabel;
    private System.Windows.Forms.Button btnUpdateNow;
    private System.Windows.Forms.Button btnRemindMeLater;
    private System.Windows.Forms.Panel browserPanel;
    #endregion

  }
}
