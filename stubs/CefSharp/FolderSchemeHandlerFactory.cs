// Stand-in for CefSharp.SchemeHandler.FolderSchemeHandlerFactory: keeps the folder, host and
// default page a custom scheme is served from.
namespace CefSharp.SchemeHandler
{
    public class FolderSchemeHandlerFactory : ISchemeHandlerFactory
    {
        public FolderSchemeHandlerFactory(string rootFolder, string schemeName = null, string hostName = null, string defaultPage = "index.html")
        {
            this.rootFolder = rootFolder;
            this.schemeName = schemeName;
            this.hostName = hostName;
            this.defaultPage = defaultPage;
        }

        private readonly string rootFolder;
        private readonly string schemeName;
        private readonly string hostName;
        private readonly string defaultPage;
    }
}
