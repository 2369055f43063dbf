/*
 * Loads proxy settings once at construction, exposes them to LoginForm, and can test whether the
 * login host answers. The constructor asks BCFLicenseManager.Controller to load the settings and
 * copies its static values. It then builds an HttpClient that uses that proxy and its credentials
 * when UsingProxy is true. If building the proxy throws, a default client is used while UsingProxy
 * stays true.
 */
using System;
using System.Net;
using System.Net.Http;

namespace JaltaTra.Login.Webview
{
    public class WebViewProxyChecker
    {
        private string _webViewNavigateUri;

        private HttpClient _client;

		public bool UsingProxy { get; private set; }

		public string ProxyUserName { get; private set; }

		public string ProxyPassword { get; private set; }

		public string ProxyServer { get; private set; }

		public int ProxyPort { get; private set; }

		public WebViewProxyChecker(string webViewNavigateUri)
        {
            _webViewNavigateUri = webViewNavigateUri;
            LoadProxySettings();
            HttpClientHandler httpClientHandler = new HttpClientHandler();
            bool usingTheseSettings = false;
            if (UsingProxy)
            {
                try
                {
                    WebProxy proxy = new WebProxy(ProxyServer, ProxyPort);
                    NetworkCredential credentials = new NetworkCredential(ProxyUserName, ProxyPassword);
                    proxy.Credentials = credentials;
                    httpClientHandler.UseProxy = true;
                    httpClientHandler.Proxy = proxy;
                    usingTheseSettings = true;
                }
                catch (Exception) { }
            }
            _client = (usingTheseSettings ? new HttpClient(httpClientHandler) : new HttpClient());
        }

        private void LoadProxySettings()
        {
			// The load call must come first, because the values copied below are Controller
			// statics that it fills.
			BCFLicenseManager.Controller.GetProxySettingsFromRegistry(showInputEntryForm: false, forceOldLocation: true);
			UsingProxy = BCFLicenseManager.Controller.USE_PROXY;
			ProxyUserName = BCFLicenseManager.Controller.PROXY_USER_NAME;
			ProxyPassword = BCFLicenseManager.Controller.PROXY_PASSWORD;
			ProxyServer = BCFLicenseManager.Controller.PROXY_SERVER;
			ProxyPort = BCFLicenseManager.Controller.PROXY_PORT;
        }

        /// <summary>
        /// Sends a HEAD request to the scheme, host and port of the navigate URI, with path and
        /// query dropped, and blocks on the result. A non-success status throws inside the try, so
        /// that case, an invalid URI and a network failure all return false.
        /// </summary>
        public bool CheckConnection()
        {
            try
            {
                Uri uri = new Uri(_webViewNavigateUri);
				string uriToCheck = uri.GetLeftPart(System.UriPartial.Authority);
				HttpRequestMessage httpRequestMessage = new HttpRequestMessage(HttpMethod.Head, uriToCheck);
                using (HttpResponseMessage requestMessage = _client.SendAsync(httpRequestMessage).Result)
                {
					requestMessage.EnsureSuccessStatusCode();
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
