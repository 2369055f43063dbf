/*
 * Managed copy of the GDI pixel format structure, with the flag and pixel type values used to fill
 * it. The sequential layout keeps the fields in native order, so no field may be reordered or
 * change type.
 */
using System;
using System.Runtime.InteropServices;

namespace AlleTro.Graphics.Wgl
{
    /// <summary>
    /// The GDI PIXELFORMATDESCRIPTOR, field for field (40 bytes).
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct PixelFormatDescriptor
    {
        /// <summary>
        /// Expected to hold the size of the structure, 40.
        /// </summary>
        public ushort nSize;
        public ushort nVersion;
        public PixelFormatDescriptorFlags dwFlags;
        public PixelType iPixelType;
        public byte cColorBits;
        public byte cRedBits;
        public byte cRedShift;
        public byte cGreenBits;
        public byte cGreenShift;
        public byte cBlueBits;
        public byte cBlueShift;
        public byte cAlphaBits;
        public byte cAlphaShift;
        public byte cAccumBits;
        public byte cAccumRedBits;
        public byte cAccumGreenBits;
        public byte cAccumBlueBits;
        public byte cAccumAlphaBits;
        public byte cDepthBits;
        public byte cStencilBits;
        public byte cAuxBuffers;
        public byte iLayerType;
        public byte bReserved;
        public uint dwLayerMask;
        public uint dwVisibleMask;
        public uint dwDamageMask;
    }

    /// <summary>
    /// Values combine with |; for example, DOUBLEBUFFER | DRAW_TO_WINDOW | SUPPORT_OPENGL gives
    /// 0x25.
    /// </summary>
    [Flags]
    public enum PixelFormatDescriptorFlags : uint
    {
        DOUBLEBUFFER = 0x00000001,
        DRAW_TO_WINDOW = 0x00000004,
        SUPPORT_OPENGL = 0x00000020
    }

    /// <summary>
    /// Backed by one byte so the field keeps its native size.
    /// </summary>
    public enum PixelType : byte
    {
        PFD_TYPE_RGBA = 0,
        PFD_TYPE_COLORINDEX = 1
    }
}
