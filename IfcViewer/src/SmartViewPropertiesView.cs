/*
 * Shows the properties of an entity in a Telerik grid under a name panel, with a row of toggle
 * buttons that act as tabs, each tagged with a ManagedSmartViewSet. The active tab is the first
 * button whose ToggleState is On; GetTabIndex and GetActiveTabSmartViewSet both find it this way.
 * SizeGrid sets column widths from the column count and whether tab 1 is active. ResizeButtons
 * fits the buttons into the panel width, hiding those that don't fit while keeping the selected
 * tab visible. Clearing tabs or grid also resets their default state.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Drawing;
using Telerik.WinControls.UI;

unsafe public partial class SmartViewPropertiesView
{
    private RadGridView _propertiesGrid;
    private RadPanel _propertiesNamePanel;
    private System.Windows.Forms.Panel _propertiesTabPanel;
    private List<RadToggleButton> _tabButtons;
    private System.Windows.Forms.ContextMenuStrip _autoColorLegendContextMenu;

    /// <summary>
    /// Display scale; multiplies the 75-pixel minimum tab button width.
    /// </summary>
    private float _scale;
    private float _defaultFontSize;

    /// <summary>
    /// The text goes to the name panel's first child control.
    /// </summary>
    public void FillName(Utf8String* entityName)
    {
        _propertiesNamePanel.Controls[0].Text = Module1.UTF8StringToManagedString(entityName);
    }

    public void ClearTabs()
    {
        _propertiesTabPanel.Controls.Clear();
        _tabButtons.Clear();

        //require the resize of the grid
        SetDefaultTabsState();
    }

    public void ClearGrid()
    {
        _propertiesGrid.Rows.Clear();

        //require the resize of the grid
        SetDefaultGridState();
    }


    /// <summary>
    /// Grid counts other than 2, 3 or 4 columns are left alone. With two columns, tab 1 gives the
    /// first column 80% and other tabs 40%.
    /// </summary>
    public void SizeGrid()
    {
        //simple columns for solid and compare view (no editable panel)
        if (_propertiesGrid != null)
        {
            if (_propertiesGrid.ColumnCount == 2)
            {
                if (GetTabIndex() == 1)
                    _propertiesGrid.Columns[0].Width = (int)(_propertiesGrid.Width * 0.8);
                else
                    _propertiesGrid.Columns[0].Width = (int)(_propertiesGrid.Width * 0.4);

                // The second column takes what is left after 16 pixels. Example: width 500 on tab
                // 0 gives 200 and 500 - 16 - 200 = 284.
                _propertiesGrid.Columns[1].Width = _propertiesGrid.Width - 16 - _propertiesGrid.Columns[0].Width;
            }
            else if (_propertiesGrid.ColumnCount == 3)
            {
                // Three columns: columns 1 and 2 share the width left after 80% and the
                // scrollbar width. At width 500 with a 16-pixel scrollbar that gives 400, 42 and 42.
                int index = GetTabIndex();

                float columnWidth = _propertiesGrid.Width;
                double firstWidth = columnWidth * 0.8;
                // Column 0 is resized only on tab 1, but columns 1 and 2 are sized from the 80%
                // share either way.
                if (index == 1)
                    _propertiesGrid.Columns[0].Width = (int)firstWidth;

                float scrollBarSize = _propertiesGrid.TableElement.VScrollBar.Size.Width;
                double otherWidth = columnWidth - firstWidth - scrollBarSize;

                // Integer halving, with the odd pixel going to column 2: 85 left gives 42 and 43.
                _propertiesGrid.Columns[1].Width = (int)otherWidth / 2;
                _propertiesGrid.Columns[2].Width = (int)otherWidth - _propertiesGrid.Columns[1].Width;
            }
            else if (_propertiesGrid.ColumnCount == 4)
            {
                // Four columns take 60, 10, 20 and 10 percent, column 0 only on tab 1, with no
                // room kept for the scrollbar.
                if (GetTabIndex() == 1)
                    _propertiesGrid.Columns[0].Width = (int)(_propertiesGrid.Width * 0.6);
                _propertiesGrid.Columns[1].Width = (int)(_propertiesGrid.Width * 0.1);
                _propertiesGrid.Columns[2].Width = (int)(_propertiesGrid.Width * 0.2);
                _propertiesGrid.Columns[3].Width = (int)(_propertiesGrid.Width * 0.1);
            }
        }
    }

    /// <summary>
    /// Index of the first button switched On, or -1 when none is.
    /// </summary>
    public int GetTabIndex()
    {
        if (_tabButtons.Count > 0)
        {
            for (int n = 0; n < _tabButtons.Count; n++)
            {
                if (_tabButtons[n].ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
                {
                    return n;
                }
            }
        }
        return -1;
    }

    /// <summary>
    /// Out-of-range indexes are ignored.
    /// </summary>
    public void SetTabIndex(int tabIndex)
    {
        if (tabIndex > -1 && tabIndex < _tabButtons.Count)
        {
            _tabButtons[tabIndex].ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;

            //update the buttons depending on the number of tab , when the user selects a new tab the width change
            ResizeButtons();
        }
    }

    public int TabsCount()
    {
        return _tabButtons.Count;
    }

    public void SetContextMenuItem(uint row, bool enabled)
    {
        if (_autoColorLegendContextMenu != null && row < _autoColorLegendContextMenu.Items.Count)
        {
            _autoColorLegendContextMenu.Items[(int)row].Visible = enabled;
        }
    }

    public int RowsSelected()
    {
        return _propertiesGrid.SelectedRows.Count;
    }

    /// <summary>
    /// Returns a null pointer when no tab is on; each button's Tag must be a ManagedSmartViewSet.
    /// </summary>
    public SmartViewSet* GetActiveTabSmartViewSet()
    {
        if (_tabButtons.Count > 0)
        {
            for (int n = 0; n < _tabButtons.Count; n++)
            {
                if (_tabButtons[n].ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
                {
                    ManagedSmartViewSet manSet = ((ManagedSmartViewSet)(_tabButtons[n].Tag));

                    return manSet.Unmanaged;
                }
            }
        }

        return (SmartViewSet*)0;
    }

    public void CopyValue(WideString * value)
    {
        // Passing true keeps the text on the clipboard after the application exits.
        System.Windows.Forms.Clipboard.SetDataObject(Module1.WStringToManagedString(value), true);
    }

    public void SuspendLayout()
    {
        IntPtr wParam = IntPtr.Zero, lParam = IntPtr.Zero;
        const int WM_SETREDRAW = 11;

        // WM_SETREDRAW with a zero wParam turns off redrawing of the tab panel.
        Module1.SendMessage(_propertiesTabPanel.Handle, WM_SETREDRAW, wParam, lParam);
    }

    public bool IsActive()
    {
        // The view counts as active while the grid has a grandparent control.
        return (_propertiesGrid.Parent.Parent != null);
    }

    void OnSizeChanged(object sender, EventArgs e)
    {
        // Layout stays suspended while every button is moved and sized, then is resumed once.
        _propertiesTabPanel.SuspendLayout();
        ResizeButtons();
        _propertiesTabPanel.ResumeLayout();
    }

    /// <summary>
    /// Buttons share the panel width, with a minimum width of 75 times the scale. Example: scale 1,
    /// width 300, five buttons. size starts at 60, preferredTabsCount is 4, and since 4 &lt; 5,
    /// size becomes 75. Buttons 0 to 2 sit at x 0, 75 and 150, each 76 wide. Button 3 at 225
    /// stretches to 75 to reach the edge. Button 4 is hidden unless selected, in which case it
    /// takes button 3's place.
    /// </summary>
    void ResizeButtons()
    {
        if (_tabButtons.Count > 0)
        {
            int selectedTabIndex = GetTabIndex();

            int minimumButtonWidth = (int)(_scale * 75.00);
            bool isWidthLimitedToThreeButtons = false;

            //resize the buttons depending on the number of tabs
            int tabsWidth = _propertiesTabPanel.Width;
            int size = tabsWidth / _tabButtons.Count; //number of pixel for each button using the available space (could be a lot for few tabs).
            int preferredTabsCount = tabsWidth / minimumButtonWidth;  //use a minimum size for a button to have a look of regular tabs for 1 or 2 buttons.
            // Too narrow for three minimum buttons: three slots of a third each, and buttons from
            // index 3 on are hidden.
            if (tabsWidth < minimumButtonWidth * 3)
            {
                isWidthLimitedToThreeButtons = true;
                if (_tabButtons.Count >= 3)
                {
                    size = tabsWidth / 3;
                }
            }
            else if (preferredTabsCount < _tabButtons.Count)
            {
                // Reached only when the width holds at least three minimum buttons, so
                // preferredTabsCount is at least 3 and never zero.
                size = tabsWidth / preferredTabsCount;
            }

            for (int n = 0; n < _tabButtons.Count; n++)
            {
                //1) resize one only button if just one button
                //2) resize button depending on the following settings
                //Position depending on the position of the tabs
                if (n == 0)
                    _tabButtons[0].Location = new Point(0, 0);
                else
                    _tabButtons[n].Location = new Point(_tabButtons[n - 1].Location.X + _tabButtons[n - 1].Width - 1, 0);

                //Size depending on the the number of tabs
                if (n == _tabButtons.Count - 1)
                {
                    // The last button stretches to the panel's right edge; a single button gets
                    // the full width plus one.
                    if (_tabButtons.Count > 1)
                    {
                        _tabButtons[n].Width = tabsWidth - _tabButtons[n].Location.X;
                    }
                    else
                    {
                        _tabButtons[n].Width = tabsWidth + 1;
                    }
                }
                else
                {
                    // The extra pixel matches the next button's start at Location + Width - 1, so
                    // neighbours overlap by one pixel and share a border.
                    _tabButtons[n].Width = size + 1;
                }

                if (isWidthLimitedToThreeButtons && n >= 3)
                {
                    _tabButtons[n].Visible = false;
                    // The selected overflow button takes slot 2's place and stretches to the edge,
                    // and slot 2 is hidden instead.
                    if (selectedTabIndex == n)
                    {
                        _tabButtons[n].Visible = true;
                        _tabButtons[n].Location = _tabButtons[2].Location;
                        _tabButtons[n].Width = tabsWidth - _tabButtons[n].Location.X;
                        _tabButtons[2].Visible = false;
                    }
                }
                else if (preferredTabsCount < _tabButtons.Count && n >= preferredTabsCount && n >= 3)
                {
                    // Hidden only past both the preferred count and index 2, so the first three
                    // buttons are not hidden by this branch.
                    _tabButtons[n].Visible = false; //hide buttons that are out of the following layout
                    if (selectedTabIndex == n)
                    {
                        //always show the selected tab (no matter the tabsWidth)
                        _tabButtons[n].Visible = true;
                        _tabButtons[n].Location = _tabButtons[preferredTabsCount - 1].Location;
                        _tabButtons[n].Width = tabsWidth - _tabButtons[n].Location.X;
                        _tabButtons[preferredTabsCount - 1].Visible = false;
                    }
                }
                else
                {
                    _tabButtons[n].Visible = true;
                    // The last slot that fits is stretched to the panel edge so no gap is left
                    // before the hidden buttons.
                    if (n >= 3 && n == preferredTabsCount - 1)
                    {
                        _tabButtons[n].Width = tabsWidth - _tabButtons[n].Location.X;
                    }
                }
            }
        }
    }

    void OnClick(object sender, EventArgs e)
    {
        // The menu item's Tag holds the tab index as a boxed int.
        SetTabIndex((int)((sender as RadMenuItem).Tag));
    }
}

unsafe public partial class SmartViewPropertiesView
{
    private void SetDefaultTabsState()
    {
        // The null check lets this run before the button list exists.
        _tabButtons?.Clear();
    }

    /// <summary>An emptied grid has no current row and nothing selected.</summary>
    private void SetDefaultGridState()
    {
        _propertiesGrid.CurrentRow = null;
    }
}
