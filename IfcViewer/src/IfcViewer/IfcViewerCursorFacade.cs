/*
 * Forwards each cursor request to the IHost passed at construction, so callers change the viewer's
 * cursor through one object that keeps no cursor state of its own. Every method is a single host
 * call followed by GC.KeepAlive, which keeps the facade reachable until that call returns.
 */
using System;
using System.Runtime.InteropServices;

namespace IfcViewer
{
    /// <summary>
    /// Cursor facade: delegates the Display*Cursor methods to the host.
    /// </summary>
    public class CursorFacade
    {
        /// <summary>
        /// Set once by the constructor and never replaced; a null host makes every method throw
        /// NullReferenceException.
        /// </summary>
        private IHost _host;

        public CursorFacade(IHost host)
        {
            this._host = host;
        }

        public void DisplayHourGlassCursor()
        {
            this._host.DisplayHourGlassCursor();
            GC.KeepAlive(this);
        }

        public void DisplayLookPerpendicularCursor()
        {
            this._host.DisplayLookPerpendicularCursor();
            GC.KeepAlive(this);
        }

        public void DisplayAddClippingPlaneCursor()
        {
            this._host.DisplayAddClippingPlaneCursor();
            GC.KeepAlive(this);
        }

        public void DisplayZoomAreaCursor()
        {
            this._host.DisplayZoomAreaCursor();
            GC.KeepAlive(this);
        }

        public void DisplayAnnotationCursor()
        {
            this._host.DisplayAnnotationCursor();
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Corner, Edge and Plane each get their own host cursor, and any other value, including
        /// numbers outside the listed cases, falls through to the plain DisplayDimensionCursor.
        /// </summary>
        public void DisplayDimensionCursor(DimensionCursorTmp cursor)
        {
            switch (cursor)
            {
                case DimensionCursorTmp.Corner:
                    this._host.DisplayDimensionCursorCorner();
                    break;
                case DimensionCursorTmp.Edge:
                    this._host.DisplayDimensionCursorEdge();
                    break;
                case DimensionCursorTmp.Plane:
                    this._host.DisplayDimensionCursorPlane();
                    break;
                default:
                    this._host.DisplayDimensionCursor();
                    break;
            }
            GC.KeepAlive(this);
        }

        public void DisplayDefaultCursor()
        {
            this._host.DisplayDefaultCursor();
            GC.KeepAlive(this);
        }
    }
}

/// <summary>
/// Eight-byte handle whose DestroyNative hands the reference to Module1.FreeCursorFacadeHandle.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct NativeSlotRef
{
    private long _handle;

    public static unsafe void DestroyNative(NativeSlotRef* reference)
    {
        Module1.FreeCursorFacadeHandle(reference);
    }
}
