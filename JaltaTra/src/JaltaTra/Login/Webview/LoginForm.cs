/*
 * Hosts a login dialog around a PRIVIVEXWebBrowser that loads a login URL and closes itself when
 * the browser reaches the redirect URL or a URL containing access_denied. The constructor reads
 * the monitor scale and pushes proxy settings from a WebViewProxyChecker into WinINet before the
 * controls exist. It then sizes the form from a DPI table or a size passed in by the caller, and
 * starts navigation. Each Navigated event records the URL and may set a closing flag, which
 * FormClosing turns into a DialogResult; once the dialog ends, GetReturnValue pulls one query
 * parameter from the last URL. The form also answers the browser's service query for IAuthenticate
 * with the checker's proxy credentials.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Web;
using System.Windows.Forms;
using JaltaTra.Login.Webview.Properties;

namespace JaltaTra.Login.Webview
{
	public class LoginForm : Form, IOleClientSite, IServiceProvider, IAuthenticate
	{
		internal enum ScalesEnum
		{
			Scale_100 = 100,
			Scale_125 = 125,
			Scale_150 = 150,
			Scale_175 = 175,
			Scale_200 = 200
		}

		/// <summary>
		/// Set when navigation reaches the redirect URL; FormClosing turns it into DialogResult.OK,
		/// while _formClosingCancel below maps to Cancel.
		/// </summary>
		private bool _formClosingAutomatic = false;

		private bool _formClosingCancel = false;

		/// <summary>
		/// Starts as the login URL and is overwritten on every navigation, so GetReturnValue reads
		/// whichever URL was reached last.
		/// </summary>
		private string _redirectedUrl;

		private string _lookupKey;

		private readonly string _redirectUrlToFind;

		private const string _accessDenied = "access_denied";

		private int _scale;

		private bool _forceDefaultSize;

		private WebViewProxyChecker _proxyChecker;

		private Guid IID_IAuthenticate = new Guid("79eac9d0-baf9-11ce-8c82-00aa004ba90b");

		private const int INET_E_DEFAULT_ACTION = -2146697199;

		private const int S_OK = 0;

		private const int INTERNET_OPTION_PROXY = 38;

		public const int INTERNET_OPTION_SETTINGS_CHANGED = 39;

		public const int INTERNET_OPTION_REFRESH = 37;

		private const int INTERNET_OPEN_TYPE_DIRECT = 1;

		private const int INTERNET_OPEN_TYPE_PROXY = 3;

		private IContainer components;

		private PRIVIVEXWebBrowser webBrowserForLogin;

		[DllImport("user32.dll", SetLastError = true)]
		private static extern uint GetDpiForWindow(IntPtr hwnd);

		[DllImport("user32.dll")]
		public static extern IntPtr MonitorFromWindow(IntPtr hwnd, uint dwFlags);

		[DllImport("Shcore.dll")]
		[return: MarshalAs(UnmanagedType.Error)]
		public static extern int GetDpiForMonitor(IntPtr hmonitor, int dpiType, out uint dpiX, out uint dpiY);

		/// <summary>
		/// Asks the window's monitor for its DPI; a nonzero status gives 0, and if the call throws,
		/// the vertical DPI of a Graphics for the window is used instead.
		/// </summary>
		internal static uint GetMonitorDPI(IntPtr handle)
		{
            try
            {
                IntPtr monitor = MonitorFromWindow(handle, 2u);
                if (monitor != IntPtr.Zero)
                {
                    uint result;
                    uint dpiY;
                    int status = GetDpiForMonitor(monitor, 0, out result, out dpiY);
                    return (uint)((status == 0) ? result : 0);
                }
            }
            catch
            {
                using (Graphics graphics = Graphics.FromHwnd(handle))
                {
                    return (uint)graphics.DpiY;
                }
            }
			return 0u;
		}

		[DllImport("wininet.dll", SetLastError = true)]
		private static extern bool InternetSetOption(IntPtr hInternet, int dwOption, IntPtr lpBuffer, int lpdwBufferLength);

		/// <summary>
		/// Order matters: the scale and the proxy are set before InitializeComponent, and the size
		/// is applied after it so the designer's ClientSize does not overwrite it. A null size, or
		/// one with a zero side, selects the DPI table.
		/// </summary>
		public LoginForm(string loginUrl, string redirecturlToFind, string lookupKey, WebViewProxyChecker proxyChecker, LoginFormSizeManaged _loginFormSize = null)
		{
			_scale = GetScaleFromMonitor();
			_proxyChecker = proxyChecker;
			CheckAndApplyProxy();
			bool forceDefaultSize = _loginFormSize == null || _loginFormSize.Height == 0 || _loginFormSize.Width == 0;
			_forceDefaultSize = forceDefaultSize;
			InitializeComponent();
			if (forceDefaultSize)
			{
                ForceFormSizeBasedOnDPI();
            }
            else
            {
                Width = _loginFormSize.Width;
                Height = _loginFormSize.Height;
            }
			_formClosingAutomatic = false;
			_formClosingCancel = false;
			_redirectedUrl = loginUrl;
			_redirectUrlToFind = redirecturlToFind;
			_lookupKey = lookupKey;
			webBrowserForLogin.DocumentCompleted += WebBrowserForLogin_DocumentCompleted;
			try
			{
				// An invalid loginUrl only shows the error text; the form is still built and can
				// be shown with an empty browser.
				webBrowserForLogin.Url = new Uri(loginUrl);
			}
			catch (Exception ex)
			{
				Exception exception = ex;
				MessageBox.Show(exception.Message);
			}
		}

		/// <summary>
		/// Only the five exact scales change the size; a scale of 110, for example, keeps the
		/// designer's 784 by 661 client size.
		/// </summary>
		private void ForceFormSizeBasedOnDPI()
		{
			if (_scale == 100)
			{
				Width = 620;
				Height = 680;
			}
			else if (_scale == 125)
			{
				Width = 840;
				Height = 860;
			}
			else if (_scale == 150)
			{
				Width = 950;
				Height = 1130;
			}
			else if (_scale == 175)
			{
				Width = 1060;
				Height = 1260;
			}
			else if (_scale == 200)
			{
				Width = 1100;
				Height = 1290;
			}
		}

		/// <summary>
		/// Example: with lookup key code and a last URL ending in ?Code=abc, the case-insensitive
		/// loop finds Code and the method returns abc; a null from Get becomes an empty string.
		/// </summary>
		public string GetReturnValue()
		{
			Uri myUri = new Uri(_redirectedUrl);
			NameValueCollection parsed = HttpUtility.ParseQueryString(myUri.Query);
			string keyValue = "";
            foreach (string key in parsed.AllKeys)
			{
				if (string.Equals(key, _lookupKey, StringComparison.OrdinalIgnoreCase))
				{
					keyValue = key;
					break;
				}
			}
			return parsed.Get(keyValue) ?? "";
		}

		
		/// <summary>
		/// The proxy is set with a null WinINet handle, so it applies to the whole process,
		/// including the hosted browser.
		/// </summary>
		private void CheckAndApplyProxy()
		{
			if (_proxyChecker.UsingProxy)
			{
				SetProxyServer($"{_proxyChecker.ProxyServer}:{_proxyChecker.ProxyPort}");
			}
			else
			{
				ClearProxySettings();
			}
		}

		private void WebBrowserForLogin_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs args)
		{
			webBrowserForLogin.Zoom(GetScaleForBrowserZoom());
		}

		private int TryGetScaleFromMonitor()
		{
			try
			{
				return GetScaleFromMonitor();
			}
			catch (Exception /*ex*/)
			{
			}
			return 100;
		}

		private int GetScaleFromMonitor()
		{
			// Example: 144 DPI gives 144 / 96 * 100 = 150; a DPI of 0 from a failed lookup is
			// raised to the floor of 100, and every result is capped at 350.
			return (int)Math.Min(Math.Max((float)GetMonitorDPI(base.Handle) / 96f * 100f, 100f), 350f);
		}

		private int GetScaleForBrowserZoom()
		{
			uint dpiValue = GetDpiForWindow(base.Handle);
			// Same clamp, but taken from the window's own DPI; 192 DPI zooms the page to 200
			// percent.
			return Math.Min(Math.Max((int)((float)dpiValue / 96f * 100f), 100), 350);
		}

		private void webBrowser1_Navigated(object sender, WebBrowserNavigatedEventArgs e)
		{
			// Both checks run on every navigation; a URL that matches both sets both flags, and
			// Cancel wins because FormClosing tests it last.
			_redirectedUrl = e.Url.ToString();
			if (_redirectedUrl.Contains(_redirectUrlToFind))
			{
				_formClosingAutomatic = true;
				Close();
			}
			if (_redirectedUrl.Contains("access_denied"))
			{
				_formClosingCancel = true;
				Close();
			}
		}

		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			// Escape closes without setting either flag, so FormClosing leaves DialogResult
			// unchanged.
			if (keyData == Keys.Escape)
			{
				Close();
				return true;
			}
			return base.ProcessCmdKey(ref msg, keyData);
		}

		private void LoginForm_Shown(object sender, EventArgs e)
		{
			// At the five listed scales, this table size is applied again when no custom size
			// was passed to the constructor.
			if (_forceDefaultSize)
			{
				ForceFormSizeBasedOnDPI();
			}
		}

		private void LoginForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (_formClosingAutomatic)
			{
				base.DialogResult = System.Windows.Forms.DialogResult.OK;
			}
			if (_formClosingCancel)
			{
				base.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			}
		}


        private void SetProxyServer(string proxy)
		{
			// Access type 3 matches INTERNET_OPEN_TYPE_PROXY and 1 matches
			// INTERNET_OPEN_TYPE_DIRECT; the struct is copied to unmanaged memory for the
			// INTERNET_OPTION_PROXY call.
			INTERNET_PROXY_INFO ipi = default(INTERNET_PROXY_INFO);
			if (proxy == null)
			{
				ipi.dwAccessType = 1;
			}
			else
			{
				ipi.dwAccessType = 3;
				ipi.proxy = Marshal.StringToHGlobalAnsi(proxy);
				ipi.proxyBypass = Marshal.StringToHGlobalAnsi("local");
			}
			IntPtr pData = Marshal.AllocCoTaskMem(Marshal.SizeOf(ipi));
			Marshal.StructureToPtr(ipi, pData, fDeleteOld: true);
			InternetSetOption(IntPtr.Zero, 38, pData, Marshal.SizeOf(ipi));
		}

		private void ClearProxySettings()
		{
			// Sends INTERNET_OPTION_SETTINGS_CHANGED and then INTERNET_OPTION_REFRESH, which make
			// WinINet reload its settings rather than write a proxy.
			InternetSetOption(IntPtr.Zero, 39, IntPtr.Zero, 0);
			InternetSetOption(IntPtr.Zero, 37, IntPtr.Zero, 0);
		}

		public void SaveObject()
		{
		}

		public void GetMoniker(uint dwAssign, uint dwWhichMoniker, object ppmk)
		{
		}

		public void GetContainer(object ppContainer)
		{
			ppContainer = this;
		}

		public void ShowObject()
		{
		}

		public void OnShowWindow(bool fShow)
		{
		}

		public void RequestNewObjectLayout()
		{
		}

		/// <summary>
		/// Gives out the IAuthenticate view of this form only when both the service ID and the
		/// interface ID equal IID_IAuthenticate; anything else gets a null pointer and the value
		/// also held in INET_E_DEFAULT_ACTION.
		/// </summary>
		public int QueryService(ref Guid guidService, ref Guid riid, out IntPtr ppvObject)
		{
			if (guidService.CompareTo(IID_IAuthenticate) == 0 && riid.CompareTo(IID_IAuthenticate) == 0)
			{
				ppvObject = Marshal.GetComInterfaceForObject(this, typeof(IAuthenticate));
				return 0;
			}
			ppvObject = default(IntPtr);
			return Convert.ToInt32("-2146697199");
		}

		/// <summary>
		/// Hands over the checker's proxy user name and password as COM task-memory strings and
		/// reports success with 0.
		/// </summary>
		public int Authenticate(ref IntPtr phwnd, ref IntPtr pszUsername, ref IntPtr pszPassword)
		{
			IntPtr puser = Marshal.StringToCoTaskMemAuto(_proxyChecker.ProxyUserName);
			IntPtr ppass = Marshal.StringToCoTaskMemAuto(_proxyChecker.ProxyPassword);
			pszUsername = puser;
			pszPassword = ppass;
			return 0;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoginForm));
            this.webBrowserForLogin = new PRIVIVEXWebBrowser();
			base.SuspendLayout();
			this.webBrowserForLogin.Dock = System.Windows.Forms.DockStyle.Fill;
			this.webBrowserForLogin.Location = new System.Drawing.Point(0, 0);
			this.webBrowserForLogin.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
			this.webBrowserForLogin.MinimumSize = new System.Drawing.Size(20, 20);
			this.webBrowserForLogin.Name = "webBrowserForLogin";
			this.webBrowserForLogin.Size = new System.Drawing.Size(784, 661);
			this.webBrowserForLogin.TabIndex = 1;
			this.webBrowserForLogin.Url = new System.Uri("", System.UriKind.Relative);
			this.webBrowserForLogin.Navigated += new System.Windows.Forms.WebBrowserNavigatedEventHandler(webBrowser1_Navigated);
            this.webBrowserForLogin.IsWebBrowserContextMenuEnabled = false;
			this.webBrowserForLogin.AllowWebBrowserDrop = false;
			this.webBrowserForLogin.ScriptErrorsSuppressed = true;
			base.AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			base.ClientSize = new System.Drawing.Size(784, 661);
			base.Controls.Add(this.webBrowserForLogin);
			base.Icon = JaltaTra.Login.Webview.Properties.Resources.Jaltatra;
			base.MinimizeBox = false;
			base.Name = "LoginForm";
			base.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			base.FormClosing += new System.Windows.Forms.FormClosingEventHandler(LoginForm_FormClosing);
			base.Shown += new System.EventHandler(LoginForm_Shown);
			this.Text = "JaltaTra Login";
			base.ResumeLayout(false);
		}
	}
}
