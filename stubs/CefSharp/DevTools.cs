// Stand-in for CefSharp's DevTools protocol Page domain (CefSharp.DevTools.Page). The code imports
// the namespace and calls nothing in it; one empty type makes the namespace exist.
namespace CefSharp.DevTools.Page
{
    public class PageClient
    {
    }
}
