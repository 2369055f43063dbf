/*
 * Drives a properties panel made of a name header, a strip of toggle-button tabs and a grid. The
 * selected tab is known only from the toggle states of the buttons in _tabButtons. GetTabIndex
 * returns the first button that is On, and SetTabIndex turns a button on and then lays the strip
 * out again. SizeGrid reads the selected tab to pick column proportions, so it should run after
 * the tab state is set. The clearing methods empty the controls and then call the default-state
 * helpers.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

using Telerik.WinControls;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.Primitives;
using Telerik.WinControls.Data;
using Telerik.WinControls.Themes;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Data;
using Telerik.WinControls.UI.Localization;

public partial class PivotTablePropertiesView
{
    private string _activePropertyGuid;
    private RadGridView _propertiesGrid;
    private RadPanel _propertiesNamePanel;
    private Panel _propertiesTabPanel;
    private List<RadToggleButton> _tabButtons;
    private float _scale;
    private float _defaultFontSize;
    private ContextMenuStrip _contextMenuStrip;

    public unsafe void FillName(Utf8String* entityName)
    {
        // Assumes the name panel's first child control shows the name; the UTF-8 entity name is
        // converted to a managed string before it is shown.
        _propertiesNamePanel.Controls[0].Text = Module1.UTF8StringToManagedString(entityName);
    }

    public void ClearTabs()
    {
        _propertiesTabPanel.Controls.Clear();
        _tabButtons.Clear();
        SetDefaultTabsState();
    }

    public void ClearGrid()
    {
        _propertiesGrid.Rows.Clear();
        SetDefaultGridState();
    }

    public void SizeGrid()
    {
        if (_propertiesGrid != null)
        {
            if (_propertiesGrid.ColumnCount == 2)
            {
                // Two columns, grid width 500: on tab 1, column 0 gets 400 and column 1 gets
                // 500-16-400 = 84; on any other tab, column 0 gets 200 and column 1 gets 284.
                if (GetTabIndex() == 1)
                    _propertiesGrid.Columns[0].Width = (int)(_propertiesGrid.Width * 0.8);
                else
                    _propertiesGrid.Columns[0].Width = (int)(_propertiesGrid.Width * 0.4);

                _propertiesGrid.Columns[1].Width = _propertiesGrid.Width - 16 - _propertiesGrid.Columns[0].Width;
            }
            else if (_propertiesGrid.ColumnCount == 3)
            {
                // With three columns, column 0 is only resized on tab 1; on other tabs it keeps
                // its current width.
                if (GetTabIndex() == 1)
                    _propertiesGrid.Columns[0].Width = (int)(_propertiesGrid.Width * 0.35);

                int barWidth = _propertiesGrid.TableElement.VScrollBar.Size.Width;
                // Columns 1 and 2 split the width left after the scrollbar and column 0, and
                // column 2 takes the remainder. Width 501, bar 17, column 0 at 175: column 1 gets
                // 309/2 = 154 and column 2 gets 155.
                _propertiesGrid.Columns[1].Width = (_propertiesGrid.Width - barWidth - _propertiesGrid.Columns[0].Width) / 2;
                _propertiesGrid.Columns[2].Width = _propertiesGrid.Width - barWidth - _propertiesGrid.Columns[0].Width - _propertiesGrid.Columns[1].Width;
            }
        }
    }

    public int GetTabIndex()
    {
        if (_tabButtons.Count > 0)
        {
            for (int i = 0; i < _tabButtons.Count; i++)
            {
                if (_tabButtons[i].ToggleState == ToggleState.On)
                    return i;
            }
        }

        // Returns -1 when there are no buttons or none is On.
        return -1;
    }

    public void SetTabIndex(int tabIndex)
    {
        // Out-of-range indices are ignored, and this method does not switch the other buttons off
        // itself.
        if (tabIndex > -1 && tabIndex < _tabButtons.Count)
        {
            _tabButtons[tabIndex].ToggleState = ToggleState.On;
            ResizeButtons();
        }
    }

    public int TabsCount()
    {
        return _tabButtons.Count;
    }

    public void SuspendLayout()
    {
        IntPtr WM_SETREDRAW = IntPtr.Zero;
        // Sends WM_SETREDRAW (0x000B) with a zero wParam, which stops the tab panel from
        // repainting.
        Module1.SendMessage(_propertiesTabPanel.Handle, 0x000B, IntPtr.Zero, WM_SETREDRAW);
    }

    public bool IsActive()
    {
        // The view counts as active when the grid's parent is itself inside another control; this
        // throws if the grid has no parent.
        return _propertiesGrid.Parent.Parent != null;
    }

    public void SetContextMenuItem(uint row, bool enabled)
    {
        if (_contextMenuStrip != null && row < _contextMenuStrip.Items.Count)
        {
            // The enabled flag sets the item's visibility, not its Enabled state. The row is
            // unsigned, so only the upper bound needs checking.
            _contextMenuStrip.Items[(int)row].Visible = enabled;
        }
    }

    public void ShowContextMenu(float x, float y)
    {
        if (_contextMenuStrip != null)
            _contextMenuStrip.Show((int)x, (int)y);
    }

    public unsafe void CopyValue(WideString* value)
    {
        // Passing true keeps the text on the clipboard after the application exits.
        Clipboard.SetDataObject(Module1.WStringToManagedString(value), true);
    }

    private void OnSizeChanged(object sender, EventArgs e)
    {
        _propertiesTabPanel.SuspendLayout();
        ResizeButtons();
        _propertiesTabPanel.ResumeLayout();
    }

    private void ResizeButtons()
    {
        if (_tabButtons.Count > 0)
        {
            int tabIndex = GetTabIndex();
            // At scale 1, minWidth is 75. A 200-pixel panel is narrower than three minimum tabs,
            // so it scrolls: with 5 tabs, maxWidth is 66 and buttons from index 3 onward are
            // hidden. A 400-pixel panel with 8 tabs gives maxVisible 5 and maxWidth 80.
            int minWidth = (int)(_scale * 75);
            bool scroll = false;
            int panelWidth = _propertiesTabPanel.Width;
            int maxWidth = panelWidth / _tabButtons.Count;
            int maxVisible = panelWidth / minWidth;

            if (panelWidth < minWidth * 3)
            {
                scroll = true;
                if (_tabButtons.Count >= 3)
                    maxWidth = panelWidth / 3;
            }
            else if (maxVisible < _tabButtons.Count)
            {
                maxWidth = panelWidth / maxVisible;
            }

            for (int i = 0; i < _tabButtons.Count; i++)
            {
                if (i == 0)
                {
                    _tabButtons[0].Location = new Point(0, 0);
                }
                else
                {
                    // Each button starts one pixel before the previous button ends, so
                    // neighbouring borders overlap; that is why widths get the extra pixel.
                    _tabButtons[i].Location = new Point(_tabButtons[i - 1].Location.X + _tabButtons[i - 1].Width - 1, 0);
                }

                if (i == _tabButtons.Count - 1)
                {
                    if (_tabButtons.Count > 1)
                        _tabButtons[i].Width = panelWidth - _tabButtons[i].Location.X;
                    else
                        _tabButtons[i].Width = panelWidth + 1;
                }
                else
                {
                    _tabButtons[i].Width = maxWidth + 1; //1 for border
                }

                if (scroll && i >= 3)
                {
                    _tabButtons[i].Visible = false;
                    // A hidden tab that is active takes the place of button 2 and fills the rest
                    // of the strip, so the selection stays visible.
                    if (tabIndex == i)
                    {
                        _tabButtons[i].Visible = true;
                        _tabButtons[i].Location = _tabButtons[2].Location;
                        _tabButtons[i].Width = panelWidth - _tabButtons[i].Location.X;
                        _tabButtons[2].Visible = false;
                    }
                }
                else if (maxVisible < _tabButtons.Count && i >= maxVisible && i >= 3)
                {
                    _tabButtons[i].Visible = false;
                    if (tabIndex == i)
                    {
                        _tabButtons[i].Visible = true;
                        _tabButtons[i].Location = _tabButtons[maxVisible - 1].Location;
                        _tabButtons[i].Width = panelWidth - _tabButtons[i].Location.X;
                        _tabButtons[maxVisible - 1].Visible = false;
                    }
                }
                else
                {
                    _tabButtons[i].Visible = true;
                    // The last button that fits stretches to the edge so no gap is left after the
                    // hidden ones.
                    if (i >= 3 && i == maxVisible - 1)
                    {
                        _tabButtons[i].Width = panelWidth - _tabButtons[i].Location.X;
                    }
                }
            }
        }
    }

    private void OnClick(object sender, EventArgs e)
    {
        // The sender's Tag must hold the tab index as a boxed int, or the cast throws.
        SetTabIndex((int)(((RadElement)sender).Tag));
    }
}

public partial class PivotTablePropertiesView
{
    private void SetDefaultTabsState()
    {
        // The null-conditional lets this run before the button list exists.
        _tabButtons?.Clear();
    }

    private void SetDefaultGridState()
    {
        _propertiesGrid.CurrentRow = null;
    }
}
