// Stand-in for CefSharp.WinForms.CefSettings: the start-up settings of the Chromium engine, kept
// as given (no engine reads them here).
using System.Collections.Generic;

namespace CefSharp.WinForms
{
    public class CefSettings
    {
        public string CachePath { get; set; }
        public string LogFile { get; set; }
        public IDictionary<string, string> CefCommandLineArgs { get; } = new Dictionary<string, string>();
        private readonly List<CefCustomScheme> customSchemes = new List<CefCustomScheme>();

        public void RegisterScheme(CefCustomScheme scheme)
        {
            customSchemes.Add(scheme);
        }
    }
}
