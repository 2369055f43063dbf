// Stand-in for CefSharp's browser, frame, request and handler interfaces and enums (the parts the
// viewer's handlers take and return).
using System;

namespace CefSharp
{
    /// <summary>A browser control.</summary>
    public interface IWebBrowser
    {
    }

    /// <summary>The browser instance behind a control (or a popup window).</summary>
    public interface IBrowser
    {
        bool IsPopup { get; }
        void CloseBrowser(bool forceClose);
    }

    /// <summary>A frame of a page; the main frame holds the page itself.</summary>
    public interface IFrame : IDisposable
    {
        bool IsMain { get; }
        bool IsValid { get; }
        void LoadUrl(string url);
    }

    /// <summary>A request for an address.</summary>
    public interface IRequest
    {
        string Url { get; }
    }

    /// <summary>Continues or cancels a request whose handler answered asynchronously.</summary>
    public interface IRequestCallback
    {
    }

    /// <summary>Decides about navigations and hands out the handler of each resource request.</summary>
    public interface IRequestHandler
    {
        /// <summary>True cancels the navigation.</summary>
        bool OnBeforeBrowse(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame, IRequest request, bool userGesture, bool isRedirect);

        /// <summary>Null leaves the request to the default handling.</summary>
        IResourceRequestHandler GetResourceRequestHandler(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame, IRequest request, bool isNavigation, bool isDownload, string requestInitiator, ref bool disableDefaultHandling);
    }

    /// <summary>Decides about one resource request.</summary>
    public interface IResourceRequestHandler
    {
        CefReturnValue OnBeforeResourceLoad(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame, IRequest request, IRequestCallback callback);
    }

    public enum CefReturnValue
    {
        Cancel = 0,
        Continue = 1,
        ContinueAsync = 2
    }

    /// <summary>Builds, shows and runs the context menu of a browser.</summary>
    public interface IContextMenuHandler
    {
        void OnBeforeContextMenu(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame, IContextMenuParams parameters, IMenuModel model);
        bool OnContextMenuCommand(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame, IContextMenuParams parameters, CefMenuCommand commandId, CefEventFlags eventFlags);
        void OnContextMenuDismissed(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame);
        bool RunContextMenu(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame, IContextMenuParams parameters, IMenuModel model, IRunContextMenuCallback callback);
    }

    /// <summary>Where and on what a context menu was asked for.</summary>
    public interface IContextMenuParams
    {
    }

    /// <summary>The items of a context menu.</summary>
    public interface IMenuModel
    {
        bool Clear();
    }

    /// <summary>Runs or cancels a custom-displayed context menu.</summary>
    public interface IRunContextMenuCallback
    {
    }

    public enum CefMenuCommand
    {
        NotFound = -1
    }

    [Flags]
    public enum CefEventFlags
    {
        None = 0
    }

    /// <summary>Objects a page's script can ask for by name.</summary>
    public interface IJavascriptObjectRepository
    {
        /// <summary>Raised when script asks for a name not bound yet.</summary>
        event EventHandler<JavascriptBindingEventArgs> ResolveObject;

        void Register(string name, object objectToBind, bool isAsync = false);
    }
}
