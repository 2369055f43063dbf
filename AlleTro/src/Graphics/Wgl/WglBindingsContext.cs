using System;
using AlleTro.Bindings;
using AlleTro.Native;

namespace AlleTro.Graphics.Wgl
{
    /// <summary>
    /// Resolves OpenGL and WGL functions: extension functions through wglGetProcAddress, the
    /// functions opengl32 exports itself from the library.
    /// </summary>
    public class WglBindingsContext : IBindingsContext
    {
        private readonly NativeLibrary _opengl32Library = new NativeLibrary("opengl32.dll");

        public IntPtr GetProcAddress(string procName)
        {
            IntPtr address = Wgl.GetProcAddress(procName);

            // wglGetProcAddress reports a miss as 0, and some drivers as 1, 2, 3 or -1.
            long value = address.ToInt64();
            if (value >= -1 && value <= 3)
            {
                address = _opengl32Library.GetProcAddress(procName);
            }

            return address;
        }
    }
}
