/*
 * Builds an OpenGL rendering context on a Windows device context in two stages.
 * TryInitializeDummyContext sets a basic pixel format and makes a legacy WGL context current,
 * which WGL needs before ARB extension functions can be used. ChoosePixelFormat then picks a
 * format through wglChoosePixelFormatARB, and CreateContext makes a 3.2 core-profile context that
 * replaces the dummy. _gGLRC holds whichever context is current, and the finalizer deletes it.
 */
using System;
using System.Runtime.InteropServices;
using AlleTro.Native;

namespace AlleTro.Graphics.Wgl
{
    public class WglContext
    {
        /// <summary>
        /// Device context supplied by the caller and used for every call; this class does not
        /// release it.
        /// </summary>
        private readonly IntPtr _hDC;

        private const byte PFD_TYPE_RGBA = 0;
        private const byte PFD_MAIN_PLANE = 0;
        private const uint PFD_DOUBLEBUFFER = 1u;
        private const uint PFD_DRAW_TO_WINDOW = 4u;
        private const uint PFD_SUPPORT_OPENGL = 32u;

        /// <summary>
        /// Attribute keys for wglChoosePixelFormatARB, passed as key/value pairs.
        /// </summary>
        private const int WGL_DRAW_TO_WINDOW_ARB = 0x2001;
        private const int WGL_SUPPORT_OPENGL_ARB = 0x2010;
        private const int WGL_DOUBLE_BUFFER_ARB = 0x2011;
        private const int WGL_PIXEL_TYPE_ARB = 0x2013;
        private const int WGL_TYPE_RGBA_ARB = 0x202B;
        private const int WGL_COLOR_BITS_ARB = 0x2014;
        private const int WGL_DEPTH_BITS_ARB = 0x2022;
        private const int WGL_STENCIL_BITS_ARB = 0x2023;
        private const int WGL_SAMPLE_BUFFERS_ARB = 0x2041;
        private const int WGL_SAMPLES_ARB = 0x2042;

        /// <summary>
        /// Attribute keys for wglCreateContextAttribsARB, passed as key/value pairs.
        /// </summary>
        private const int WGL_CONTEXT_DEBUG_BIT_ARB = 0x0001;
        private const int WGL_CONTEXT_OPENGL_NO_ERROR_ARB = 0x31B3;
        private const int WGL_CONTEXT_FLAGS_ARB = 0x2094;
        private const int WGL_CONTEXT_PROFILE_MASK_ARB = 0x9126;
        private const int WGL_CONTEXT_CORE_PROFILE_BIT_ARB = 0x0001;
        private const int WGL_CONTEXT_MAJOR_VERSION_ARB = 0x2091;
        private const int WGL_CONTEXT_MINOR_VERSION_ARB = 0x2092;

        private const uint GL_VERSION = 0x1F02;

        [DllImport("gdi32.dll", EntryPoint = "ChoosePixelFormat", SetLastError = true)]
        internal static extern int ChoosePixelFormatNative(IntPtr hdc, ref PixelFormatDescriptor ppfd);

        [DllImport("gdi32.dll", EntryPoint = "SetPixelFormat", SetLastError = true)]
        internal static extern bool SetPixelFormatNative(IntPtr hdc, int format, ref PixelFormatDescriptor pfd);

        [DllImport("OPENGL32.DLL", EntryPoint = "glGetString", ExactSpelling = true, SetLastError = true)]
        internal static extern IntPtr GetGlString(uint name);

        private readonly NativeLibrary _opengl32Library = new NativeLibrary("OPENGL32.DLL");

        /// <summary>
        /// Zero until the dummy context exists; CreateContext swaps in the modern context and
        /// deletes the dummy.
        /// </summary>
        private IntPtr _gGLRC = IntPtr.Zero;

        public WglContext(IntPtr hDC)
        {
            _hDC = hDC;
        }

        /// <summary>
        /// Deletes the held context when this object is collected, whether it is the dummy or the
        /// modern one.
        /// </summary>
        ~WglContext()
        {
            if (_gGLRC != IntPtr.Zero)
            {
                Wgl.DeleteContext(_gGLRC);
            }
        }

        public PixelFormatDescriptor GetPixelFormatDescriptor(int formatIndex)
        {
            // DescribePixelFormat requires nSize and nVersion to be filled in before it writes the
            // rest of the descriptor.
            var descriptor = new PixelFormatDescriptor
            {
                nSize = (ushort)Marshal.SizeOf(typeof(PixelFormatDescriptor)),
                nVersion = 1
            };

            // Pixel format indices are one-based; a zero result means the index is invalid for
            // this device context.
            if (Wgl.DescribePixelFormat(_hDC, formatIndex, (uint)Marshal.SizeOf<PixelFormatDescriptor>(descriptor), ref descriptor) == 0)
            {
                throw new InvalidOperationException(string.Format("Failed to describe pixel format with index {0}.", formatIndex));
            }

            return descriptor;
        }

        public void SetPixelFormat(int formatIndex)
        {
            var descriptor = GetPixelFormatDescriptor(formatIndex);
            if (!Wgl.SetPixelFormat(_hDC, formatIndex, ref descriptor))
            {
                throw new InvalidOperationException(string.Format("Failed to set pixel format with index {0}.", formatIndex));
            }
        }

        public bool TryInitializeDummyContext()
        {
            _gGLRC = IntPtr.Zero;

            // Asks for a double-buffered RGBA format that can draw to a window, with 32 colour
            // bits, 24 depth bits and 8 stencil bits.
            var descriptor = new PixelFormatDescriptor
            {
                nSize = (ushort)Marshal.SizeOf(typeof(PixelFormatDescriptor)),
                nVersion = 1,
                dwFlags = PixelFormatDescriptorFlags.DOUBLEBUFFER | PixelFormatDescriptorFlags.DRAW_TO_WINDOW | PixelFormatDescriptorFlags.SUPPORT_OPENGL,
                iPixelType = PixelType.PFD_TYPE_RGBA,
                cColorBits = 32,
                cDepthBits = 24,
                cStencilBits = 8,
                iLayerType = PFD_MAIN_PLANE
            };

            // ChoosePixelFormat returns the closest matching index, not necessarily an exact
            // match; 0 means failure.
            int format = ChoosePixelFormatNative(_hDC, ref descriptor);
            if (format == 0)
            {
                throw new InvalidOperationException("Failed to choose a dummy pixel format.");
            }

            if (!SetPixelFormatNative(_hDC, format, ref descriptor))
            {
                throw new InvalidOperationException("Failed to set dummy pixel format.");
            }

            // The legacy context must be current on this thread before ARB entry points such as
            // CreateContextAttribs can be loaded.
            _gGLRC = Wgl.CreateContext(_hDC);
            if (_gGLRC == IntPtr.Zero)
            {
                throw new Exception(string.Format("Failed to create OpenGL rendering context ({0}).", Marshal.GetLastWin32Error()));
            }

            if (!Wgl.MakeCurrent(_hDC, _gGLRC))
            {
                throw new Exception(string.Format("Failed to make current device context ({0}).", Marshal.GetLastWin32Error()));
            }

            // Always true when reached, because every failure above throws instead.
            return _gGLRC != IntPtr.Zero;
        }

        public int ChoosePixelFormat()
        {
            // Same properties as the dummy format, written as key/value pairs; the trailing 0 ends
            // the list.
            int[] attributes =
            {
                WGL_DRAW_TO_WINDOW_ARB, 1,
                WGL_SUPPORT_OPENGL_ARB, 1,
                WGL_DOUBLE_BUFFER_ARB, 1,
                WGL_PIXEL_TYPE_ARB, WGL_TYPE_RGBA_ARB,
                WGL_COLOR_BITS_ARB, 32,
                WGL_DEPTH_BITS_ARB, 24,
                WGL_STENCIL_BITS_ARB, 8,
                0
            };

            // Room for one result; formatCount reports how many formats matched, and zero matches
            // is treated as failure.
            int[] formats = new int[1];
            uint formatCount = 0u;

            if (!Wgl.Arb.ChoosePixelFormat(_hDC, attributes, (float[])null, 1, ref formats, ref formatCount) || formatCount == 0u)
            {
                throw new InvalidOperationException("Failed to choose a pixel format 'wglChoosePixelFormatARB'.");
            }

            return formats[0];
        }

        public bool CreateContext()
        {
            // Requests an OpenGL 3.2 core-profile context; the trailing 0 ends the list.
            int[] attributes =
            {
                WGL_CONTEXT_MAJOR_VERSION_ARB, 3,
                WGL_CONTEXT_MINOR_VERSION_ARB, 2,
                WGL_CONTEXT_PROFILE_MASK_ARB, WGL_CONTEXT_CORE_PROFILE_BIT_ARB,
                0
            };

            // IntPtr.Zero means the new context shares no objects with another context.
            IntPtr context = Wgl.Arb.CreateContextAttribs(_hDC, IntPtr.Zero, attributes);
            if (context == IntPtr.Zero)
            {
                throw new InvalidOperationException("Failed to create a modern OpenGL rendering context.");
            }

            // Making the context current once confirms that it works before the dummy is thrown
            // away.
            if (!Wgl.MakeCurrent(_hDC, context))
            {
                throw new InvalidOperationException("Failed to activate the modern OpenGL rendering context.");
            }

            // Unbinds before deleting the dummy, so no context is current on this thread
            // afterwards; a caller must make the new one current again.
            Wgl.MakeCurrent(IntPtr.Zero, IntPtr.Zero);
            Wgl.DeleteContext(_gGLRC);

            _gGLRC = context;
            return _gGLRC != IntPtr.Zero;
        }

        public string GetVersion()
        {
            // glGetString reads from the context current on the calling thread and returns null
            // when there is none, which throws here.
            IntPtr version = GetGlString(GL_VERSION);
            if (version == IntPtr.Zero)
            {
                throw new Exception(string.Format("Failed to get OpenGL version string. ({0}).", Marshal.GetLastWin32Error()));
            }

            return Marshal.PtrToStringAnsi(version);
        }
    }
}
