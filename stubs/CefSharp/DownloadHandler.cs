// Stand-in for CefSharp's DownloadHandler: the handler a browser control is given for downloads.
// No page runs here, so nothing is ever downloaded through it.
namespace CefSharp
{
    public class DownloadHandler
    {
    }
}
