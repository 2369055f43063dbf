/*
 * Wraps a WinForms Panel for native rendering. Paint calls go to a native draw target once SetDraw
 * has supplied one. Size, window handle, screen mapping, invalidation and cursor changes are
 * passed through to the panel.
 */
using System.Windows.Forms;

public unsafe class RenderPanel
{
    private System.Windows.Forms.Panel _renderPanelInternal;
    private std.NativeDrawTarget* Draw;

    public RenderPanel(System.Windows.Forms.Panel renderPanel)
    {
        _renderPanelInternal = renderPanel;
        Draw = null;
    }

    /// <summary>
    /// Does nothing until SetDraw stores a non-null target, so a paint before setup draws nothing.
    /// </summary>
    public void Paint()
    {
        if (Draw != null)
        {
            Draw->DoDraw();
        }
    }

    public void Init()
    {
    }

    public void Invalidate()
    {
        _renderPanelInternal.Invalidate();
    }

    public int Height => _renderPanelInternal.Height;

    public int Width => _renderPanelInternal.Width;

    /// <summary>
    /// Reading Handle makes WinForms create the panel's window if it does not have one yet.
    /// </summary>
    public System.IntPtr Handle => GetHandle();

    public System.Drawing.Point ClientToScreen(System.Drawing.Point point) => _renderPanelInternal.PointToScreen(point);

    /// <summary>
    /// The pointer is stored as given and never freed here, so the caller must keep the target
    /// alive while it is set. Passing null stops drawing.
    /// </summary>
    public void SetDraw(std.NativeDrawTarget* draw)
    {
        Draw = draw;
    }

    public void ChangeCursor()
    {
        _renderPanelInternal.Cursor = System.Windows.Forms.Cursors.Cross;
    }

    public void ResetCursor()
    {
        _renderPanelInternal.Cursor = System.Windows.Forms.Cursors.Default;
    }

    private System.IntPtr GetHandle()
    {
        return _renderPanelInternal.Handle;
    }
}
