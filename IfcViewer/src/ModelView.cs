/*
 * Wraps a render panel, a tool-tip form, two Windows Forms timers and several context menus behind
 * one set of methods, so a viewer can show and size hover tool tips, start or stop hover timing,
 * repaint, focus the panel and read its size and window handle. Coordinates passed in are client
 * coordinates of the render panel, and the methods convert them to screen coordinates before
 * placing windows or menus. The tool tip is meant to be driven in order: FillToolTip sets the
 * texts, ResizeToolTip lays the rows out from those texts, PositionToolTip moves the form and
 * ShowToolTip displays it.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Drawing;

using IfcViewer;

public class ModelView
{
    /// <summary>
    /// 120 is the standard Windows wheel delta for one notch of a mouse wheel.
    /// </summary>
    private static uint DEFAULT_WHEEL_DELTA = 120;

    /// <summary>
    /// Win32 ShowWindow commands: 0 hides the window, and 4 shows it in its last size and position
    /// without activating it.
    /// </summary>
    private const int SW_HIDE = 0;
    private const int SW_SHOWNOACTIVATE = 4;

    private ContextMenuStrip _componentPopupMenu;
    private ContextMenuStrip _clipPlanePopupMenu;
    private ContextMenuStrip _annotationPopupMenu;
    private ContextMenuStrip _emptySelectionPopupMenu;
    private FormToolTip _toolTipView;

    private RenderPanel _renderPanel;
    private System.Windows.Forms.Timer _toolTipTimer;
    private System.Windows.Forms.Timer _mouseOverTimer;

    [DllImport("user32.dll", EntryPoint = "ShowWindow")]
    private static extern bool NativeShowWindow(IntPtr windowHandle, int showCommand);

    [DllImport("user32.dll", EntryPoint = "SetFocus")]
    private static extern IntPtr NativeSetFocus(IntPtr windowHandle);

    /// <summary>
    /// The constructor only stores the references it is given and subscribes to no events, so
    /// callers keep ownership of these controls.
    /// </summary>
    public ModelView(
        RenderPanel renderPanel,
        ContextMenuStrip componentPopupMenu, ContextMenuStrip clipPlanePopupMenu, ContextMenuStrip annotationPopupMenu,
        ContextMenuStrip emptySelectionPopupMenu, FormToolTip toolTipForm, System.Windows.Forms.Timer toolTipTimer,
        System.Windows.Forms.Timer mouseOverTimer)
    {
        _componentPopupMenu = componentPopupMenu;
        _clipPlanePopupMenu = clipPlanePopupMenu;
        _annotationPopupMenu = annotationPopupMenu;
        _emptySelectionPopupMenu = emptySelectionPopupMenu;
        _toolTipView = toolTipForm;

        _renderPanel = renderPanel;
        _toolTipTimer = toolTipTimer;
        _mouseOverTimer = mouseOverTimer;
    }

    public void ShowToolTip()
    {
        // Showing without activation leaves keyboard focus and the active window where they were,
        // so hovering over the model does not take focus from the render panel.
        NativeShowWindow(_toolTipView.Handle, SW_SHOWNOACTIVATE);

        // Keeps this instance reachable until the native call has returned; the same call ends
        // most methods here.
        GC.KeepAlive(this);
    }

    public void HideToolTip()
    {
        NativeShowWindow(_toolTipView.Handle, SW_HIDE);

        GC.KeepAlive(this);
    }

    public void EnableToolTipTimer()
    {
        _toolTipTimer.Enabled = true;

        GC.KeepAlive(this);
    }

    public void EnableMouseOverTimer()
    {
        // The timer is started only once SetHighlightDelay has given it a positive interval.
        if (_mouseOverTimer.Interval > 0)
        {
            _mouseOverTimer.Enabled = true;
        }

        GC.KeepAlive(this);
    }

    public void DisableToolTipTimer()
    {
        _toolTipTimer.Enabled = false;

        GC.KeepAlive(this);
    }

    public void PositionToolTip(int x, int y)
    {
        // The tool tip is a top-level form, so the panel point is moved to screen coordinates,
        // then shifted 25 pixels right so the form sits beside the cursor rather than under it.
        Point point = _renderPanel.ClientToScreen(new Point(x, y));

        _toolTipView.Left = point.X + 25;
        _toolTipView.Top = point.Y;

        GC.KeepAlive(this);
    }

    public void FillToolTip(string title, List<string> names, List<string> data)
    {
        _toolTipView.IfcObjectTypeLabel.Text = title;

        // Each list is read only when it has at least three entries, and only the first three are
        // used; a shorter list leaves the matching labels with their previous text.
        if (names.Count > 2)
        {
            string text = names[0];
            _toolTipView.nameLabel1.Text = text;

            string text2 = names[1];
            _toolTipView.nameLabel2.Text = text2;

            string text3 = names[2];
            _toolTipView.nameLabel3.Text = text3;
        }

        if (data.Count > 2)
        {
            string text4 = data[0];
            _toolTipView.dataLabel1.Text = text4;

            string text5 = data[1];
            _toolTipView.dataLabel2.Text = text5;

            string text6 = data[2];
            _toolTipView.dataLabel3.Text = text6;
        }

        GC.KeepAlive(this);
    }

    public void ResizeToolTip()
    {
        // A row whose name label reads "None" is treated as empty and hidden; ResizeToolTip
        // therefore depends on FillToolTip having run first.
        bool hideFirstRow = _toolTipView.nameLabel1.Text == "None";
        bool hideSecondRow = _toolTipView.nameLabel2.Text == "None";
        bool hideThirdRow = _toolTipView.nameLabel3.Text == "None";

        // Offsets are worked out from the label heights as they are now. With a title 20 and name
        // labels 15 pixels high, rows start at 31, 49 and 67, and the all-hidden height is 33.
        int height = _toolTipView.IfcObjectTypeLabel.Height + 13;
        int firstRowTop = _toolTipView.IfcObjectTypeLabel.Height + 11;
        int secondRowTop = _toolTipView.IfcObjectTypeLabel.Height + _toolTipView.nameLabel1.Height + 14;
        int titleAndSecondNameHeight = _toolTipView.IfcObjectTypeLabel.Height + _toolTipView.nameLabel2.Height;
        int thirdRowTop = _toolTipView.nameLabel1.Height + titleAndSecondNameHeight + 17;

        Point location = _toolTipView.IfcObjectTypeLabel.Location;
        int nameLeft = location.X;
        // The data column starts at the right edge of the widest name label, hidden or not, so the
        // values line up in one column.
        int thirdNameRight = Math.Abs(_toolTipView.nameLabel3.Right);
        int lowerNamesRight = Math.Max(Math.Abs(_toolTipView.nameLabel2.Right), thirdNameRight);
        int dataLeft = Math.Max(Math.Abs(_toolTipView.nameLabel1.Right), lowerNamesRight);

        // In this case nothing is moved and the form is sized at once, but the size set near the
        // end of the method replaces it.
        if (hideFirstRow && hideSecondRow && hideThirdRow)
        {
            _toolTipView.Size = new Size(_toolTipView.Width, height);
        }
        else if (hideSecondRow && hideThirdRow)
        {
            _toolTipView.nameLabel1.Location = new Point(nameLeft, firstRowTop);
            _toolTipView.dataLabel1.Location = new Point(dataLeft, firstRowTop);

            int titleHeight = _toolTipView.IfcObjectTypeLabel.Height;
            // With one visible row, using the sample heights: 15 + 20 + 19 = 54 pixels. Whichever
            // row is left is moved up to the first row position.
            height = _toolTipView.nameLabel1.Height + titleHeight + 19;
        }
        else if (hideFirstRow && hideThirdRow)
        {
            _toolTipView.nameLabel2.Location = new Point(nameLeft, firstRowTop);
            _toolTipView.dataLabel2.Location = new Point(dataLeft, firstRowTop);

            int titleHeight = _toolTipView.IfcObjectTypeLabel.Height;
            height = _toolTipView.nameLabel2.Height + titleHeight + 19;
        }
        else if (hideFirstRow && hideSecondRow)
        {
            _toolTipView.nameLabel3.Location = new Point(nameLeft, firstRowTop);
            _toolTipView.dataLabel3.Location = new Point(dataLeft, firstRowTop);

            int titleHeight = _toolTipView.IfcObjectTypeLabel.Height;
            height = _toolTipView.nameLabel3.Height + titleHeight + 19;
        }
        else if (hideThirdRow)
        {
            _toolTipView.nameLabel1.Location = new Point(nameLeft, firstRowTop);
            _toolTipView.dataLabel1.Location = new Point(dataLeft, firstRowTop);
            _toolTipView.nameLabel2.Location = new Point(nameLeft, secondRowTop);
            _toolTipView.dataLabel2.Location = new Point(dataLeft, secondRowTop);

            int titleHeight = _toolTipView.IfcObjectTypeLabel.Height;
            int titleAndSecondHeight = _toolTipView.nameLabel2.Height + titleHeight;
            // With two visible rows: 15 + 15 + 20 + 22 = 72 pixels. The rows keep their order and
            // fill the first two slots.
            height = _toolTipView.nameLabel1.Height + titleAndSecondHeight + 22;
        }
        else if (hideSecondRow)
        {
            _toolTipView.nameLabel1.Location = new Point(nameLeft, firstRowTop);
            _toolTipView.dataLabel1.Location = new Point(dataLeft, firstRowTop);
            _toolTipView.nameLabel3.Location = new Point(nameLeft, secondRowTop);
            _toolTipView.dataLabel3.Location = new Point(dataLeft, secondRowTop);

            int titleHeight = _toolTipView.IfcObjectTypeLabel.Height;
            int titleAndThirdHeight = _toolTipView.nameLabel3.Height + titleHeight;
            height = _toolTipView.nameLabel1.Height + titleAndThirdHeight + 22;
        }
        else if (hideFirstRow)
        {
            _toolTipView.nameLabel2.Location = new Point(nameLeft, firstRowTop);
            _toolTipView.dataLabel2.Location = new Point(dataLeft, firstRowTop);
            _toolTipView.nameLabel3.Location = new Point(nameLeft, secondRowTop);
            _toolTipView.dataLabel3.Location = new Point(dataLeft, secondRowTop);

            int titleHeight = _toolTipView.IfcObjectTypeLabel.Height;
            int titleAndThirdHeight = _toolTipView.nameLabel3.Height + titleHeight;
            height = _toolTipView.nameLabel2.Height + titleAndThirdHeight + 22;
        }
        else
        {
            _toolTipView.nameLabel1.Location = new Point(nameLeft, firstRowTop);
            _toolTipView.dataLabel1.Location = new Point(dataLeft, firstRowTop);
            _toolTipView.nameLabel2.Location = new Point(nameLeft, secondRowTop);
            _toolTipView.dataLabel2.Location = new Point(dataLeft, secondRowTop);
            _toolTipView.nameLabel3.Location = new Point(nameLeft, thirdRowTop);
            _toolTipView.dataLabel3.Location = new Point(dataLeft, thirdRowTop);

            int titleHeight = _toolTipView.IfcObjectTypeLabel.Height;
            int titleAndThirdHeight = _toolTipView.nameLabel3.Height + titleHeight;
            int lowerRowsHeight = _toolTipView.nameLabel2.Height + titleAndThirdHeight;
            // With all three rows: 15 + 15 + 15 + 20 + 25 = 90 pixels.
            height = _toolTipView.nameLabel1.Height + lowerRowsHeight + 25;
        }

        // Visibility is set after the layout so that labels of hidden rows stay where they were
        // and simply disappear.
        _toolTipView.nameLabel1.Visible = !hideFirstRow;
        _toolTipView.dataLabel1.Visible = !hideFirstRow;
        _toolTipView.nameLabel2.Visible = !hideSecondRow;
        _toolTipView.dataLabel2.Visible = !hideSecondRow;
        _toolTipView.nameLabel3.Visible = !hideThirdRow;
        _toolTipView.dataLabel3.Visible = !hideThirdRow;

        // The form width comes from the largest right edge among the title and all three data
        // labels, hidden ones included, added to the left edge of the first data label.
        int firstDataRight = Math.Abs(_toolTipView.dataLabel1.Right);
        int upperDataRight = Math.Max(Math.Abs(_toolTipView.dataLabel2.Right), firstDataRight);
        int widestRight = Math.Max(Math.Abs(_toolTipView.IfcObjectTypeLabel.Right), upperDataRight);
        int thirdDataRight = Math.Abs(_toolTipView.dataLabel3.Right);
        int lowerDataRight = Math.Max(Math.Abs(_toolTipView.dataLabel2.Right), thirdDataRight);
        int widestDataRight = Math.Max(Math.Abs(_toolTipView.dataLabel3.Right), lowerDataRight);
        widestDataRight = ((widestDataRight > widestRight) ? widestDataRight : widestRight);

        // When the title and every data text are empty, the form falls back to the size it reports
        // as its default instead of the computed one.
        if ((_toolTipView.IfcObjectTypeLabel.Text == string.Empty) && (_toolTipView.dataLabel1.Text == string.Empty) &&
            (_toolTipView.dataLabel2.Text == string.Empty) && (_toolTipView.dataLabel3.Text == string.Empty))
        {
            _toolTipView.Size = _toolTipView.GetDefaultSize();
        }
        else
        {
            _toolTipView.Size = new Size(_toolTipView.dataLabel1.Location.X + widestDataRight, height);
        }

        GC.KeepAlive(this);
    }

    public int GetCanvasWidth()
    {
        int width = _renderPanel.Width;

        GC.KeepAlive(this);

        return width;
    }

    public int GetCanvasHeight()
    {
        int height = _renderPanel.Height;

        GC.KeepAlive(this);

        return height;
    }

    /// <summary>
    /// The integer constant is widened to float for callers that scale wheel movement by this
    /// value.
    /// </summary>
    public float GetDefaultWheelDelta()
    {
        return DEFAULT_WHEEL_DELTA;
    }

    public void ShowClipPlaneContextMenu(int x, int y)
    {
        ShowContextMenuAt(_clipPlanePopupMenu, x, y);
    }

    public void Redraw()
    {
        // Calls the panel's own Paint method directly, so the repaint happens during the call
        // rather than waiting for a queued paint message; InvalidateModelView does the same.
        _renderPanel.Paint();

        GC.KeepAlive(this);
    }

    public void InvalidateModelView()
    {
        _renderPanel.Paint();

        GC.KeepAlive(this);
    }

    /// <summary>
    /// Only the pointer type changes, from std.ale* to std.NativeDrawTarget*, before it is passed
    /// to the panel.
    /// </summary>
    public unsafe void SetDraw(std.ale* draw)
    {
        _renderPanel.SetDraw((std.NativeDrawTarget*)draw);

        GC.KeepAlive(this);
    }

    public void MakeContextCurrent()
    {
    }

    public void SetFocus()
    {
        // Win32 SetFocus gives keyboard focus to the panel's window handle, which must already
        // have been created.
        NativeSetFocus(_renderPanel.Handle);

        GC.KeepAlive(this);
    }

    /// <summary>
    /// The caller's buffer is written as a 64-bit value holding the panel's native handle, and the
    /// same pointer is returned so the call can be used as an expression.
    /// </summary>
    public unsafe Viewer.WindowHandle* GetRenderPanelHandle(Viewer.WindowHandle* a)
    {
        *(long*)a = 0;
        *(long*)a = (long)_renderPanel.Handle.ToPointer();

        GC.KeepAlive(this);

        return a;
    }

    public bool IsFocused()
    {
        return true;
    }

    public void DisableMouseOverTimer()
    {
        _mouseOverTimer.Enabled = false;

        GC.KeepAlive(this);
    }

    public void SetHighlightDelay(float delay)
    {
        // A delay of zero turns hover timing off. Otherwise the delay is in seconds and becomes a
        // millisecond interval: 0.5 gives 500 ms. This method does not start the timer;
        // EnableMouseOverTimer does.
        if (delay == 0.0)
        {
            _mouseOverTimer.Enabled = false;
        }
        else
        {
            _mouseOverTimer.Interval = (int)(delay * 1000.0);
        }

        GC.KeepAlive(this);
    }

    public void ChangeCursor()
    {
        _renderPanel.ChangeCursor();

        GC.KeepAlive(this);
    }

    public void ResetCursor()
    {
        _renderPanel.ResetCursor();

        GC.KeepAlive(this);
    }

    public bool IsKeyWindow()
    {
        return true;
    }

    public bool IsMouseInModelView()
    {
        return true;
    }

    private void ShowContextMenuAt(ContextMenuStrip contextMenu, int x, int y)
    {
        // A null menu is skipped, so callers need not check that the menu was supplied.
        if (contextMenu != null)
        {
            Point point = _renderPanel.ClientToScreen(new Point(x, y));

            contextMenu.Show(point.X, point.Y);
        }

        GC.KeepAlive(this);
    }
}
