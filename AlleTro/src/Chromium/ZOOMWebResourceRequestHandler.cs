using System;
using System.Net;
using System.Net.Sockets;
using CefSharp;
using CefSharp.Handler;

namespace AlleTro.Chromium
{
    class ZOOMWebResourceRequestHandler : ResourceRequestHandler
    {
        public static string GetLocalIPAddress()
        {
            // Returns the first IPv4 entry in the host's address list; IPv6 entries are skipped,
            // and an error is thrown if no IPv4 entry exists.
            var host = Dns.GetHostEntry(Dns.GetHostName());
            foreach (var ip in host.AddressList)
            {
                if (ip.AddressFamily == AddressFamily.InterNetwork)
                {
                    return ip.ToString();
                }
            }
            throw new Exception("No network adapters with an IPv4 address in the system!");
        }

        protected override CefReturnValue OnBeforeResourceLoad(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame, IRequest request, IRequestCallback callback)
        {
            if (request.Url.StartsWith("http://zoomweb.com/"))
            {
                return base.OnBeforeResourceLoad(chromiumWebBrowser, browser, frame, request, callback);
            }
            else
            {
                return CefReturnValue.Cancel;
            }
        }
    }
}
