using System;
using System.Runtime.InteropServices;

namespace AlleTro.Native
{
    /// <summary>
    /// Keeps a native library loaded while its owner lives (LoadLibrary on creation, FreeLibrary on
    /// Dispose), so entry points looked up in it stay valid.
    /// </summary>
    public sealed class NativeLibrary : IDisposable
    {
        [DllImport("kernel32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern IntPtr LoadLibrary(string fileName);

        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern bool FreeLibrary(IntPtr module);

        public NativeLibrary(string fileName)
        {
            Handle = LoadLibrary(fileName);
        }

        /// <summary>The module handle, IntPtr.Zero if the library could not be loaded.</summary>
        public IntPtr Handle { get; private set; }

        public void Dispose()
        {
            if (Handle != IntPtr.Zero)
            {
                FreeLibrary(Handle);
                Handle = IntPtr.Zero;
            }
        }
    }
}
