/*
 * Loads a native library by name and looks up its exported functions, using kernel32 calls on
 * Windows and libdl calls on other platforms. The constructor loads the library once,
 * GetProcAddress resolves symbols against the stored handle, and Dispose unloads it and zeroes the
 * handle, so later lookups return zero and a second Dispose does nothing.
 */
using System;
using System.Runtime.InteropServices;

namespace AlleTro.Native
{
    /// <summary>
    /// A native library loaded by file name (LoadLibrary on Windows, dlopen elsewhere). A library
    /// that cannot be loaded leaves Handle zero, and GetProcAddress then returns zero.
    /// </summary>
    public sealed class NativeLibrary : IDisposable
    {
        /// <summary>
        /// dlopen flag that resolves every symbol at load time rather than at first call.
        /// </summary>
        private const int RTLD_NOW = 2;

        [DllImport("kernel32.dll", EntryPoint = "LoadLibraryW", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern IntPtr LoadLibrary(string fileName);

        [DllImport("kernel32.dll", EntryPoint = "GetProcAddress", CharSet = CharSet.Ansi, ExactSpelling = true)]
        private static extern IntPtr GetProcAddressWindows(IntPtr module, string procName);

        [DllImport("kernel32.dll", EntryPoint = "FreeLibrary")]
        private static extern bool FreeLibrary(IntPtr module);

        [DllImport("libdl.so.2", EntryPoint = "dlopen")]
        private static extern IntPtr DlOpen(string fileName, int flags);

        [DllImport("libdl.so.2", EntryPoint = "dlsym")]
        private static extern IntPtr DlSym(IntPtr handle, string symbol);

        [DllImport("libdl.so.2", EntryPoint = "dlclose")]
        private static extern int DlClose(IntPtr handle);

        /// <summary>
        /// Only Win32NT counts as Windows; every other platform takes the libdl path.
        /// </summary>
        private static bool IsWindows => Environment.OSVersion.Platform == PlatformID.Win32NT;

        public string Name { get; }

        public IntPtr Handle { get; private set; }

        public NativeLibrary(string name)
        {
            Name = name;
            try
            {
                // A missing kernel32 or libdl throws and is caught here; a library that merely
                // cannot be found yields zero without throwing.
                Handle = IsWindows ? LoadLibrary(name) : DlOpen(name, RTLD_NOW);
            }
            catch (Exception)
            {
                Handle = IntPtr.Zero;
            }
        }

        public IntPtr GetProcAddress(string procName)
        {
            // No lookup is made against a zero handle.
            if (Handle == IntPtr.Zero)
                return IntPtr.Zero;
            return IsWindows ? GetProcAddressWindows(Handle, procName) : DlSym(Handle, procName);
        }

        public void Dispose()
        {
            if (Handle == IntPtr.Zero)
                return;
            // The unload result is ignored; the handle is cleared either way.
            if (IsWindows)
                FreeLibrary(Handle);
            else
                DlClose(Handle);
            Handle = IntPtr.Zero;
        }
    }
}
