/*
 * Extends the WinForms WebBrowser so pages can be zoomed and so the hosted control gets answers to
 * two service requests. WinForms asks CreateWebBrowserSiteBase for the site that the ActiveX
 * control talks to. The returned MyWebBrowserSite serves IHttpSecurity and IWindowForBindingUI
 * through QueryService, gives out the browser's window handle and leaves security problems to
 * default handling. AttachInterfaces keeps the native control as IWebBrowser2, which Zoom uses to
 * run the optical zoom command until DetachInterfaces clears it. A static helper ends the WinINet
 * browser session for the process.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace JaltaTra.Login.Webview
{
    public class PRIVIVEXWebBrowser : WebBrowser
    {
        /// <summary>
        /// HRESULT values returned by the site methods; INET_E_DEFAULT_ACTION tells the caller to
        /// take its usual action.
        /// </summary>
        public const Int32 S_OK = 0;
        public const Int32 S_FALSE = 1;
        public const int E_NOINTERFACE = unchecked((int) 0x80004002);
        private const int INET_E_DEFAULT_ACTION = unchecked((int) 0x800C0011);

        #region Private Fields
        /// <summary>
        /// Holds the native control only between AttachInterfaces and DetachInterfaces; it is null
        /// outside that span, which Zoom tolerates.
        /// </summary>
        private IWebBrowser2 mIWebBrowser2Object;
        #endregion

        #region Methods Overrides
        /// <summary>
        /// Returning the custom site here makes the control's QueryService calls land in
        /// MyWebBrowserSite instead of the stock site.
        /// </summary>
        protected override WebBrowserSiteBase CreateWebBrowserSiteBase()
        {
            return new MyWebBrowserSite(this);
        }
        protected override void AttachInterfaces(object nativeActiveXObject)
        {
            // The base call runs first so the stock wiring is in place before the same object is
            // cast to IWebBrowser2.
            base.AttachInterfaces(nativeActiveXObject);
            
            this.mIWebBrowser2Object = (IWebBrowser2)nativeActiveXObject;
        }
        protected override void DetachInterfaces()
        {
            base.DetachInterfaces();
            this.mIWebBrowser2Object = null;

        }

        #endregion

        #region Set Zoom level
        /// <summary>
        /// factor is a percentage, such as 150 for one and a half times; it is boxed because ExecWB
        /// takes it by ref as a VARIANT. Calls made before attach or after detach do nothing, and
        /// exceptions from the control are discarded.
        /// </summary>
        public void Zoom(Int32 factor)
        {
            object varFactor = (object)factor;

            try
            {
                mIWebBrowser2Object?.ExecWB(OLECMDID.OPTICAL_ZOOM, OLECMDEXECOPT.DONTPROMPTUSER, ref varFactor, IntPtr.Zero);

            }
            catch (Exception /*excep*/)
            {
            }
           
        }
        #endregion
        #region Content Site Interfaces Declarations/Definitions

        /// <summary>
        /// These IDs are compared with requested interface IDs in QueryService and with binding
        /// reasons in GetWindow.
        /// </summary>
        public static Guid IID_IHttpSecurity = new Guid("79eac9d7-bafa-11ce-8c82-00aa004ba90b");
        public static Guid IID_IWindowForBindingUI = new Guid("79eac9d5-bafa-11ce-8c82-00aa004ba90b");
        /// <summary>
        /// Keeps the standard WebBrowserSite behavior and adds three COM interfaces that the
        /// control can request from its site.
        /// </summary>
        private class MyWebBrowserSite
            : WebBrowser.WebBrowserSite
            , UCOMIServiceProvider
            , IHttpSecurity
            , IWindowForBindingUI
        {
            PRIVIVEXWebBrowser myWebBrowser;

            public MyWebBrowserSite(PRIVIVEXWebBrowser myWebBrowser) : base(myWebBrowser)
            {
                this.myWebBrowser = myWebBrowser;
            }
            #region IServiceProvider Members
            /// <summary>
            /// Only riid is examined, not guidService; a match returns a COM pointer to this site
            /// as the requested interface, and anything else returns E_NOINTERFACE with a null
            /// pointer.
            /// </summary>
            public int QueryService(ref Guid guidService, ref Guid riid, out IntPtr ppvObject)
            {
                if (riid == IID_IHttpSecurity)
                {
                    ppvObject = Marshal.GetComInterfaceForObject(this, typeof(IHttpSecurity));
                }
                else if (riid == IID_IWindowForBindingUI)
                {
                    ppvObject = Marshal.GetComInterfaceForObject(this, typeof(IWindowForBindingUI));
                }
                else
                {
                    ppvObject = IntPtr.Zero;
                    return E_NOINTERFACE;
                }
                return S_OK;
            }
            #endregion

            #region IWindowForBindingUI Methods Overrides
            /// <summary>
            /// Supplies the browser control's handle as the owner window when the reason is one of
            /// the two IDs; any other reason gets a zero handle and S_FALSE.
            /// </summary>
            public int GetWindow(ref Guid rguidReason, ref IntPtr phwnd)
            {
                if (rguidReason == IID_IHttpSecurity
                    || rguidReason == IID_IWindowForBindingUI
                    )
                {
                    phwnd = myWebBrowser.Handle;
                    return S_OK;
                }
                else
                {
                    phwnd = IntPtr.Zero;
                    return S_FALSE;
                }
            }
            #endregion
            #region IHttpSecurity Methods Overrides
            /// <summary>
            /// Every problem code gets INET_E_DEFAULT_ACTION, so the URL moniker applies its
            /// default handling instead of this site deciding.
            /// </summary>
            public int OnSecurityProblem(uint dwProblem)
            {
                return INET_E_DEFAULT_ACTION;
            }
            #endregion
        }
        #endregion
        #region OleControl Members
        /// <summary>
        /// For a ComImport interface the member order fixes the vtable slots, so members must not
        /// be reordered, removed or inserted; the DispIds serve late-bound calls. ExecWB is the one
        /// member this class calls.
        /// </summary>
        [ComImport, TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FOleAutomation), Guid("D30C1661-CDAF-11d0-8A3E-00C04FC9E26E")]
        public interface IWebBrowser2
        {
            [DispId(100)]
            void GoBack();
            [DispId(0x65)]
            void GoForward();
            [DispId(0x66)]
            void GoHome();
            [DispId(0x67)]
            void GoSearch();
            [DispId(0x68)]
            void Navigate([In] string Url, [In] ref object flags, [In] ref object targetFrameName, [In] ref object postData, [In] ref object headers);
            [DispId(-550)]
            void Refresh();
            [DispId(0x69)]
            void Refresh2([In] ref object level);
            [DispId(0x6a)]
            void Stop();
            [DispId(200)]
            object Application { [return: MarshalAs(UnmanagedType.IDispatch)] get; }
            [DispId(0xc9)]
            object Parent { [return: MarshalAs(UnmanagedType.IDispatch)] get; }
            [DispId(0xca)]
            object Container { [return: MarshalAs(UnmanagedType.IDispatch)] get; }
            [DispId(0xcb)]
            object Document { [return: MarshalAs(UnmanagedType.IDispatch)] get; }
            [DispId(0xcc)]
            bool TopLevelContainer { get; }
            [DispId(0xcd)]
            string Type { get; }
            [DispId(0xce)]
            int Left { get; set; }
            [DispId(0xcf)]
            int Top { get; set; }
            [DispId(0xd0)]
            int Width { get; set; }
            [DispId(0xd1)]
            int Height { get; set; }
            [DispId(210)]
            string LocationName { get; }
            [DispId(0xd3)]
            string LocationURL { get; }
            [DispId(0xd4)]
            bool Busy { get; }
            [DispId(300)]
            void Quit();
            [DispId(0x12d)]
            void ClientToWindow(out int pcx, out int pcy);
            [DispId(0x12e)]
            void PutProperty([In] string property, [In] object vtValue);
            [DispId(0x12f)]
            object GetProperty([In] string property);
            [DispId(0)]
            string Name { get; }
            [DispId(-515)]
            int HWND { get; }
            [DispId(400)]
            string FullName { get; }
            [DispId(0x191)]
            string Path { get; }
            [DispId(0x192)]
            bool Visible { get; set; }
            [DispId(0x193)]
            bool StatusBar { get; set; }
            [DispId(0x194)]
            string StatusText { get; set; }
            [DispId(0x195)]
            int ToolBar { get; set; }
            [DispId(0x196)]
            bool MenuBar { get; set; }
            [DispId(0x197)]
            bool FullScreen { get; set; }
            [DispId(500)]
            void Navigate2([In] ref object URL, [In] ref object flags, [In] ref object targetFrameName, [In] ref object postData, [In] ref object headers);
            [DispId(0x1f5)]
            PRIVIVEXWebBrowser.OLECMDF QueryStatusWB([In] PRIVIVEXWebBrowser.OLECMDID cmdID);
            /// <summary>
            /// pvaIn carries the input value, here the zoom percentage; pvaOut is passed as
            /// IntPtr.Zero because no output is read.
            /// </summary>
            [DispId(502)]
            void ExecWB([In] PRIVIVEXWebBrowser.OLECMDID cmdID, [In] PRIVIVEXWebBrowser.OLECMDEXECOPT cmdexecopt, ref object pvaIn, IntPtr pvaOut);
          
            [DispId(0x1f7)]
            void ShowBrowserBar([In] ref object pvaClsid, [In] ref object pvarShow, [In] ref object pvarSize);
            [DispId(-525)]
            WebBrowserReadyState ReadyState { get; }
            [DispId(550)]
            bool Offline { get; set; }
            [DispId(0x227)]
            bool Silent { get; set; }
            [DispId(0x228)]
            bool RegisterAsBrowser { get; set; }
            [DispId(0x229)]
            bool RegisterAsDropTarget { get; set; }
            [DispId(0x22a)]
            bool TheaterMode { get; set; }
            [DispId(0x22b)]
            bool AddressBar { get; set; }
            [DispId(0x22c)]
            bool Resizable { get; set; }
        }
        #endregion
        #region Enums and Constants
        /// <summary>
        /// Each enum holds just the members used here, and its values are the command codes the
        /// control expects.
        /// </summary>
        public enum OLECMDID
        {
            ///Sets the percentage of the normal size at which the document will be displayed.
            OPTICAL_ZOOM = 63,
        }
        public enum OLECMDF
        {
            SUPPORTED = 1,
        }

        public enum OLECMDEXECOPT
        {
            DONTPROMPTUSER = 2,
        }


        private const int INTERNET_OPTION_SUPPRESS_BEHAVIOR = 81;
        private const int INTERNET_SUPPRESS_COOKIE_PERSIST = 3;
        private const int INTERNET_CLEAR_BROWSER_SESSION = 42;       
        #endregion

        #region DLL Imports
        /// <summary>
        /// SetLastError lets ClearBrowserSession turn a failed call into an exception built from
        /// the last Win32 error.
        /// </summary>
        [DllImport("wininet.dll", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern bool InternetSetOption(
            IntPtr hInternet,
            int dwOption,
            IntPtr lpBuffer,
            int lpdwBufferLength);
        #endregion

        /// <summary>
        /// A null handle applies INTERNET_CLEAR_BROWSER_SESSION to the whole process; a false
        /// return is not passed back but thrown as an exception built from the last Win32 error's
        /// HRESULT.
        /// </summary>
        public static void ClearBrowserSession()
        {
            if (InternetSetOption(IntPtr.Zero, INTERNET_CLEAR_BROWSER_SESSION, IntPtr.Zero, 0))
            {
                // success
                return;
            }

            // failure
            throw Marshal.GetExceptionForHR(Marshal.GetHRForLastWin32Error());
        }
    }
}
