// Stand-in for CefSharp's process-wide Chromium start-up (Cef, CefCustomScheme): no browser
// engine runs here, so initializing only keeps the settings it was given.
namespace CefSharp
{
    public static class Cef
    {
        // The settings of the one initialization a process may have.
        private static WinForms.CefSettings settings;

        public static bool IsInitialized { get; private set; }

        public static bool Initialize(WinForms.CefSettings settings)
        {
            if (IsInitialized)
                return false;
            Cef.settings = settings;
            IsInitialized = true;
            return true;
        }
    }

    /// <summary>A scheme and domain whose requests a factory serves.</summary>
    public class CefCustomScheme
    {
        public string SchemeName { get; set; }
        public string DomainName { get; set; }
        public ISchemeHandlerFactory SchemeHandlerFactory { get; set; }
        public bool IsCorsEnabled { get; set; }
    }

    /// <summary>Serves the requests of a registered scheme.</summary>
    public interface ISchemeHandlerFactory
    {
    }
}
