using System;
using System.Runtime.InteropServices;

namespace AlleTro.Helpers
{
    /// <summary>
    /// Windows entry points called at start-up.
    /// </summary>
    internal static class Imports
    {
        [DllImport("user32.dll", SetLastError = true)]
        internal static extern bool SetProcessDPIAware();

        [DllImport("nvapi64.dll", EntryPoint = "nvapi_QueryInterface")]
        private static extern IntPtr NvApi64QueryInterface(uint id);

        [DllImport("nvapi.dll", EntryPoint = "nvapi_QueryInterface")]
        private static extern IntPtr NvApi32QueryInterface(uint id);

        /// <summary>
        /// Calling into the NVIDIA API loads its library into the process, which is what makes the
        /// driver pick the dedicated GPU. Throws DllNotFoundException where no NVIDIA driver is
        /// installed.
        /// </summary>
        internal static void LoadNvApi64()
        {
            NvApi64QueryInterface(0);
        }

        internal static void LoadNvApi32()
        {
            NvApi32QueryInterface(0);
        }
    }
}
