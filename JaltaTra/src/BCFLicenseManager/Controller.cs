using System;

namespace BCFLicenseManager
{
    /// <summary>
    /// Proxy settings read from the registry through ControllerRegistry and kept in static fields
    /// for the licence and login code.
    /// </summary>
    public static class Controller
    {
        public static bool USE_PROXY = false;
        public static string PROXY_SERVER = string.Empty;
        public static int PROXY_PORT = 0;
        public static bool USE_PROXY_CREDENTIALS = false;
        public static string PROXY_USER_NAME = string.Empty;
        public static string PROXY_PASSWORD = string.Empty;

        /// <summary>
        /// Reads the proxy values. With forceOldLocation only the old per-user key is read;
        /// otherwise the machine key is read first, falling back to the user key. A missing
        /// "UseProxy" falls back to "ProxyEnabled", the flag the issue manager writes. This library
        /// has no proxy entry form, so showInputEntryForm only matters to callers that have one.
        /// </summary>
        public static void GetProxySettingsFromRegistry(bool showInputEntryForm, bool forceOldLocation)
        {
            object useProxy = Read(ControllerRegistry.REG_KEY_UseProxy, forceOldLocation) ?? Read(ControllerRegistry.REG_KEY_ProxyEnabled, forceOldLocation);
            USE_PROXY = ToBool(useProxy);
            PROXY_SERVER = Convert.ToString(Read(ControllerRegistry.REG_KEY_ProxyServer, forceOldLocation)) ?? string.Empty;
            int port;
            PROXY_PORT = int.TryParse(Convert.ToString(Read(ControllerRegistry.REG_KEY_ProxyPort, forceOldLocation)), out port) ? port : 0;
            USE_PROXY_CREDENTIALS = ToBool(Read(ControllerRegistry.REG_KEY_UseCredentials, forceOldLocation));
            PROXY_USER_NAME = Convert.ToString(Read(ControllerRegistry.REG_KEY_UserName, forceOldLocation)) ?? string.Empty;
            PROXY_PASSWORD = Convert.ToString(Read(ControllerRegistry.REG_KEY_Password, forceOldLocation)) ?? string.Empty;
        }

        private static object Read(string key, bool forceOldLocation)
        {
            return ControllerRegistry.GetRegistryValue(!forceOldLocation, key);
        }

        // Registry flags are stored as 1/0 or as "True"/"False".
        private static bool ToBool(object value)
        {
            string text = Convert.ToString(value);
            bool flag;
            int number;
            if (bool.TryParse(text, out flag))
                return flag;
            return int.TryParse(text, out number) && number != 0;
        }
    }
}
