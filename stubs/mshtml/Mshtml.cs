// Stand-in for the MSHTML interop assembly (Microsoft.mshtml, the COM interfaces of the browser's
// HTML document): only the interfaces and members the IDS palette uses. The WPF browser that hands
// out these documents does not run here, so nothing implements them in this build.
namespace mshtml
{
    public interface IHTMLElement
    {
        string id { get; set; }
        string tagName { get; }
        string innerText { get; set; }
        IHTMLElement parentElement { get; }
        void scrollIntoView(object varargStart);
    }

    public interface IHTMLEventObj
    {
        IHTMLElement srcElement { get; }
    }

    public interface HTMLDocument
    {
        IHTMLElement getElementById(string v);
    }
}

namespace mshtml
{
    public delegate bool HTMLDocumentEvents2_onclickEventHandler(IHTMLEventObj pEvtObj);

    public interface HTMLDocumentEvents2_Event
    {
        event HTMLDocumentEvents2_onclickEventHandler onclick;
    }
}
