using System;
using System.Runtime.InteropServices;

namespace JaltaTra.Login.Webview
{
    // Declarations of the Windows COM interfaces the login form and its browser site implement,
    // and the WinINet proxy structure. Only the members the code uses are declared, in their native
    // order.

    /// <summary>
    /// WinINet INTERNET_PROXY_INFO: access type (1 direct, 3 proxy) and two ANSI strings.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct INTERNET_PROXY_INFO
    {
        public int dwAccessType;
        public IntPtr proxy;
        public IntPtr proxyBypass;
    }

    [ComImport, Guid("00000118-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IOleClientSite
    {
        void SaveObject();
        void GetMoniker(uint dwAssign, uint dwWhichMoniker, object ppmk);
        void GetContainer(object ppContainer);
        void ShowObject();
        void OnShowWindow(bool fShow);
        void RequestNewObjectLayout();
    }

    /// <summary>
    /// The COM IServiceProvider (not System.IServiceProvider).
    /// </summary>
    [ComImport, Guid("6d5140c1-7436-11ce-8034-00aa006009fa"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IServiceProvider
    {
        [PreserveSig]
        int QueryService(ref Guid guidService, ref Guid riid, out IntPtr ppvObject);
    }

    /// <summary>
    /// The same COM IServiceProvider under the name the browser site uses.
    /// </summary>
    [ComImport, Guid("6d5140c1-7436-11ce-8034-00aa006009fa"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface UCOMIServiceProvider
    {
        [PreserveSig]
        int QueryService(ref Guid guidService, ref Guid riid, out IntPtr ppvObject);
    }

    [ComImport, Guid("79eac9d0-baf9-11ce-8c82-00aa004ba90b"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IAuthenticate
    {
        [PreserveSig]
        int Authenticate(ref IntPtr phwnd, ref IntPtr pszUsername, ref IntPtr pszPassword);
    }

    [ComImport, Guid("79eac9d5-bafa-11ce-8c82-00aa004ba90b"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IWindowForBindingUI
    {
        [PreserveSig]
        int GetWindow(ref Guid rguidReason, ref IntPtr phwnd);
    }

    /// <summary>
    /// Derives from IWindowForBindingUI natively, so GetWindow comes first in its vtable.
    /// </summary>
    [ComImport, Guid("79eac9d7-bafa-11ce-8c82-00aa004ba90b"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IHttpSecurity
    {
        [PreserveSig]
        int GetWindow(ref Guid rguidReason, ref IntPtr phwnd);

        [PreserveSig]
        int OnSecurityProblem(uint dwProblem);
    }
}
