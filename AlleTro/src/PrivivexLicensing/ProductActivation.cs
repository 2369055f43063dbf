using System;
using System.Net;
using BCFLicenseManager;
using SharedPrivivexLogging;

namespace PrivivexLicensing
{
    /// <summary>
    /// Activation of the product on this machine, with the proxy and user e-mail settings the
    /// licence requests use (read from the registry through ControllerRegistry).
    /// </summary>
    public class ProductActivation
    {
        public string ProductId { get; }
        public string Version { get; }
        public string Language { get; }

        /// <summary>
        /// Only the licence service can confirm an activation. It refuses here, so this stays false.
        /// </summary>
        public bool IsActivated { get; }

        public bool UseProxy { get; }
        public string ProxyServer { get; }
        public int ProxyPort { get; }
        public bool UseProxyCredentials { get; }
        public string ProxyUserName { get; }
        public string ProxyPassword { get; }
        public string UserEmail { get; }

        public ProductActivation(string productId, string version, string language)
        {
            ProductId = productId;
            Version = version;
            Language = language;

            Controller.GetProxySettingsFromRegistry(showInputEntryForm: false, forceOldLocation: false);
            UseProxy = Controller.USE_PROXY;
            ProxyServer = Controller.PROXY_SERVER;
            ProxyPort = Controller.PROXY_PORT;
            UseProxyCredentials = Controller.USE_PROXY_CREDENTIALS;
            ProxyUserName = Controller.PROXY_USER_NAME;
            ProxyPassword = Controller.PROXY_PASSWORD;
            UserEmail = Convert.ToString(ControllerRegistry.GetRegistryValue(false, ControllerRegistry.REG_KEY_CurrentUserEmail, true)) ?? string.Empty;

            string reply = CreateService().Activate(productId, version, language);
            Log.WriteWithDateTime("Activation: " + reply);
        }

        internal IWebProxy CreateProxy()
        {
            return CreateProxy(UseProxy, ProxyServer, ProxyPort, UseProxyCredentials, ProxyUserName, ProxyPassword);
        }

        internal LicenseService CreateService()
        {
            return CreateService(CreateProxy());
        }

        /// <summary>
        /// The licence service at the address the user settings name, reached through the proxy.
        /// </summary>
        internal static LicenseService CreateService(IWebProxy proxy)
        {
            return new LicenseService(Convert.ToString(ControllerRegistry.GetRegistryValue(false, LicenseService.AddressSetting, true)), proxy);
        }

        /// <summary>
        /// Null when no proxy is used or its address is not usable.
        /// </summary>
        internal static IWebProxy CreateProxy(bool useProxy, string server, int port, bool useCredentials, string userName, string password)
        {
            if (!useProxy || string.IsNullOrWhiteSpace(server))
                return null;
            try
            {
                var proxy = new WebProxy(server, port);
                if (useCredentials)
                    proxy.Credentials = new NetworkCredential(userName, password);
                return proxy;
            }
            catch (UriFormatException)
            {
                return null;
            }
        }
    }
}
