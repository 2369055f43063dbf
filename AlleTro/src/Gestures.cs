using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace AlleTro
{
    /// <summary>
    /// Windows touch-pad gestures (WM_GESTURE): decodes a gesture message into its id, the points
    /// and the change (rotation angle or zoom factor) since the previous message of the gesture.
    /// </summary>
    public static class Gestures
    {
        public enum GID
        {
            UNKNOWN = 0,
            BEGIN = 1,
            END = 2,
            ZOOM = 3,
            PAN = 4,
            ROTATE = 5,
            TWOFINGERTAP = 6,
            PRESSANDTAP = 7
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct GESTURECONFIG
        {
            public int dwID;
            public int dwWant;
            public int dwBlock;
        }

        [StructLayout(LayoutKind.Sequential)]
        private struct GESTUREINFO
        {
            public int cbSize;
            public int dwFlags;
            public int dwID;
            public IntPtr hwndTarget;
            public short x;
            public short y;
            public int dwInstanceID;
            public int dwSequenceID;
            public ulong ullArguments;
            public int cbExtraArgs;
        }

        [DllImport("user32.dll", SetLastError = true)]
        public static extern bool SetGestureConfig(IntPtr hWnd, int dwReserved, int cIDs, [In] GESTURECONFIG[] pGestureConfig, int cbSize);

        [DllImport("user32.dll", SetLastError = true)]
        private static extern bool GetGestureInfo(IntPtr hGestureInfo, ref GESTUREINFO pGestureInfo);

        [DllImport("user32.dll", SetLastError = true)]
        private static extern bool CloseGestureInfoHandle(IntPtr hGestureInfo);

        /// <summary>Screen point where the gesture was at the previous message (pan), or its centre.</summary>
        public static Point firstPoint;

        /// <summary>Screen point of the current message.</summary>
        public static Point secondPoint;

        /// <summary>Rotation angle change in radians (ROTATE) or distance ratio to the previous message (ZOOM).</summary>
        public static double delta;

        private static ulong _lastArguments;

        /// <summary>
        /// Reads the gesture of a WM_GESTURE message. Returns false when the information cannot be
        /// read; the handle is closed either way.
        /// </summary>
        public static bool DecodeGesture(ref Message m, ref GID gestureId)
        {
            GESTUREINFO info = new GESTUREINFO();
            info.cbSize = Marshal.SizeOf(typeof(GESTUREINFO));
            if (!GetGestureInfo(m.LParam, ref info))
            {
                return false;
            }
            CloseGestureInfoHandle(m.LParam);

            gestureId = (GID)info.dwID;
            Point location = new Point(info.x, info.y);
            const int GF_BEGIN = 1;
            bool first = (info.dwFlags & GF_BEGIN) != 0;

            switch (gestureId)
            {
                case GID.BEGIN:
                case GID.END:
                    firstPoint = location;
                    secondPoint = location;
                    break;
                case GID.PAN:
                    firstPoint = first ? location : secondPoint;
                    secondPoint = location;
                    break;
                case GID.ZOOM:
                    // ullArguments is the distance between the two fingers.
                    delta = first || _lastArguments == 0 ? 1.0 : (double)info.ullArguments / _lastArguments;
                    firstPoint = location;
                    secondPoint = location;
                    break;
                case GID.ROTATE:
                    // ullArguments holds the angle since the start, scaled to 0..65535 over -2pi..2pi.
                    delta = first ? 0.0 : RotateAngle(info.ullArguments) - RotateAngle(_lastArguments);
                    firstPoint = location;
                    secondPoint = location;
                    break;
            }
            _lastArguments = info.ullArguments;
            return true;
        }

        private static double RotateAngle(ulong argument)
        {
            return ((argument & 0xFFFF) / 65535.0 * 4.0 * Math.PI) - 2.0 * Math.PI;
        }
    }
}
