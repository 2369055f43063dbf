/*
 * Hands each resource request a new ZOOMWebResourceRequestHandler, so every load passes through
 * its URL check.
 */
using CefSharp;
using CefSharp.Handler;

namespace AlleTro.Chromium
{
    class ZOOMWebRequestHandler : RequestHandler
    {
        protected override IResourceRequestHandler GetResourceRequestHandler(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame, IRequest request, bool isNavigation, bool isDownload, string requestInitiator, ref bool disableDefaultHandling)
        {
            return new ZOOMWebResourceRequestHandler();
        }
    }
}
