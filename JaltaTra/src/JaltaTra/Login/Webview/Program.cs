/*
 * Shows the login dialog on its own STA thread and returns the outcome to the caller.
 * ShowLoginForm copies its arguments into static fields, starts DoWork and blocks on Join. DoWork
 * builds a proxy checker and the LoginForm from those fields, shows the form modally, and writes
 * the dialog result and the looked-up query value back to other static fields. ShowLoginForm then
 * wraps those fields in a WebViewResponseManaged.
 */
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

namespace JaltaTra.Login.Webview
{
    public class WebViewResponseManaged
	{
		/// <summary>
		/// Holds the numeric value of the WinForms DialogResult, such as OK or Cancel.
		/// </summary>
		public int DialogResult { get; }

		public string ReturnValue { get; }

        public WebViewResponseManaged(DialogResult dialogResult, string returnValue)
		{
			this.DialogResult = (int)dialogResult;
			this.ReturnValue = returnValue;
		}
	}

	/// <summary>
	/// A width or height of 0 makes LoginForm ignore this size and use its DPI table.
	/// </summary>
	public class LoginFormSizeManaged
	{
		public int Width { get; }

		public int Height { get; }

		public LoginFormSizeManaged(int width, int height)
		{
			this.Width = width;
			this.Height = height;
		}
	}

    #region Program: Login form entry point

    public static class Program
    {
        static LoginFormSizeManaged _loginFormSize = null;

        [DllImport("user32.dll", SetLastError = true)]
        static extern bool SetProcessDPIAware();

        static string _loginUrl = string.Empty;

        static string _redirecturlToFind = string.Empty;

        static string _returnValue = string.Empty;

        static string _lookupValue = string.Empty;

        // Dialog with a login form. 
        public static WebViewResponseManaged ShowLoginForm(string loginUrl, string redirecturlToFind, string lookupValue, LoginFormSizeManaged setLoginFormSize = null)
        {
            _loginUrl = loginUrl;
            _redirecturlToFind = redirecturlToFind;
			_loginFormSize = setLoginFormSize;
            _lookupValue = lookupValue;

            //Workaround for BPMSBSP-5222 - create a thread to prevent mouse clicks to update through to UInt with DPI issue
            Thread thread1 = new Thread(DoWork);
            // The apartment must be set to STA before Start, because the WebBrowser hosts an
            // ActiveX control.
            thread1.SetApartmentState(ApartmentState.STA);
            thread1.Start();
            thread1.Join();

            return new WebViewResponseManaged(_dialogResult, _returnValue);
        }

        static DialogResult _dialogResult = DialogResult.None;

        private static void DoWork()
        {
            WebViewProxyChecker proxyChecker = new WebViewProxyChecker(_loginUrl);
            // Called before the form is created, so the DPI values the form reads are the real
            // ones.
            SetProcessDPIAware();
            LoginForm LoginDialog = new LoginForm(_loginUrl, _redirecturlToFind, _lookupValue, proxyChecker, _loginFormSize);
            _dialogResult = LoginDialog.ShowDialog();
            // Read after ShowDialog returns, so it uses the last URL the browser reached.
            _returnValue = LoginDialog.GetReturnValue();
        }
    }

    #endregion
}
