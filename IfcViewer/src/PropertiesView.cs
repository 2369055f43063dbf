/*
 * Drives a properties panel the host builds: a title label, a row of toggle-button tabs with an
 * overflow dropdown, a three-column grid whose hidden third column drives grouping, and a context
 * menu. Fill loads rows and numbers each distinct group name in order of first appearance, then
 * turns on custom grouping keyed by that number; OnCustomGrouping and OnGroupSummaryEvaluate map
 * the number back to the name for the headers. ResizeButtons lays the tabs out whenever the panel
 * resizes or a tab is added or selected, hiding tabs that don't fit while keeping the checked one
 * in view. ClearGrid and ClearTabs return to a placeholder state of ten blank rows and no tabs.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.Data;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.UI;

public partial class PropertiesView
{
    private RadGridView _propertiesGrid;
    private RadPanel _propertiesNamePanel;
        
    private System.Windows.Forms.Panel _propertiesTabPanel;
    private List<RadToggleButton> _tabButtons;
    private RadDropDownButton _extraTabsButton;

    private ContextMenuStrip _propertiesPopupMenu;

    /// <summary>
    /// Multiplies the 75-pixel preferred tab width, and divides the panel height when a tab's
    /// height is set.
    /// </summary>
    private float _scale;

    // unique groups ids
    private List<int> _groupsIds;
    /// <summary>
    /// Maps each group id built by Fill to its group name; ids run 0, 1, 2 in order of first
    /// appearance.
    /// </summary>
    private Dictionary<int, string> _groupsIdName;

    private const string GroupingColumn = "GroupingColumn";
    private const string DefaultCellValue = " ";
    private const string DefaultFontFamily = "Segoe UI";
        
    public unsafe void FillName(Utf8String* entityName)
    {
        // Controls[0] is the Label the constructor adds when the name panel arrives empty;
        // otherwise the text goes to whichever control comes first.
        var title = _propertiesNamePanel.Controls[0];
        string text = Module1.UTF8StringToManagedString(entityName);
        title.Text = text;
        GC.KeepAlive(this);
    }

    public void ClearTabs()
    {
        _propertiesTabPanel.Controls.Clear();
        // Clearing the panel also removes the extra tabs button, which AddTab puts back each time.
        SetDefaultTabsState();
    }

    public void ClearGrid()
    {
        _propertiesGrid.Rows.Clear();
        // Leaves ten blank placeholder rows rather than an empty grid.
        SetDefaultGridState();
    }
        
    public void SizeGrid()
    {
        if (_propertiesGrid != null)
        {
            // Explicit column widths are set first, and then Fill mode stretches them to the grid.
            ResizeGrid();
            _propertiesGrid.MasterTemplate.AllowAutoSizeColumns = false;
            _propertiesGrid.MasterTemplate.AutoSizeColumnsMode = GridViewAutoSizeColumnsMode.Fill;
            _propertiesGrid.MasterTemplate.Refresh();
        }
        GC.KeepAlive(this);
    }
        
    public int GetTabIndex()
    {   
        // FindIndex gives -1 when no button passes Module1.IsToggleButtonChecked, which includes
        // the case of no tabs.
        int index = _tabButtons.FindIndex(Module1.IsToggleButtonChecked); 
        GC.KeepAlive(this);
        return index;
    }
        
    public void SetTabIndex(int tabIndex)
    {
        // Out-of-range values, such as -1 from GetTabIndex or the count from an unmatched OnClick,
        // are ignored and no relayout happens.
        if (tabIndex > -1 && tabIndex < _tabButtons.Count)
        {
            _tabButtons[tabIndex].ToggleState = ToggleState.On;
            ResizeButtons();
        }
    }
        
    public bool IsFocused()
    {
        bool isFocused = _propertiesGrid.Focused || _propertiesNamePanel.Focused; 
        GC.KeepAlive(this);
        return isFocused;
    }
        
    public int TabsCount()
    {
        var tabsCount = _tabButtons.Count;
        GC.KeepAlive(this);
        return tabsCount;
    }
        
    public void ShowEmptyTable()
    {
    }
        
        
    public void ShowContextMenu(float x, float y)
    {
        // Coordinates are truncated toward zero, so 12.7 becomes 12; if there is no menu, nothing
        // happens.
        _propertiesPopupMenu?.Show((int)x, (int)y);
        GC.KeepAlive(this);
    }
    
    public int GetSelectedRow()
    {
        // Both cases give -1: no selected cells, or a current row that isn't among Rows (IndexOf
        // returns -1).
        if (_propertiesGrid != null && _propertiesGrid.SelectedCells.Count > 0)
        {
            int index = _propertiesGrid.Rows.IndexOf(_propertiesGrid.CurrentRow);
            GC.KeepAlive(this);
            return index;
        }
        GC.KeepAlive(this);
        return -1;
    }
    
    public void SetContextMenuItem(uint row, bool enabled)
    {
        // Comparing as uint rejects any row past the item count; enabled drives Visible, so false
        // hides the item instead of greying it out.
        if (_propertiesPopupMenu != null && row < (uint)_propertiesPopupMenu.Items.Count)
        {
            _propertiesPopupMenu.Items[(int)row].Visible = enabled;
        }
        GC.KeepAlive(this);
    }

    public void SuspendLayout()
    {
        // Disable control when a rebuild is occurring. Panels seem to be lower...
        IntPtr wParam = IntPtr.Zero; // False to disable, true to enable
        IntPtr lParam = IntPtr.Zero; 
        // Reading Handle creates the panel's window if it doesn't exist yet; the message carries
        // zero for both parameters.
        Module1.SendMessage(_propertiesTabPanel.Handle, 0x000B, wParam, lParam);
        GC.KeepAlive(this);
    }
        
    public bool IsActive()
    {
        var parent = _propertiesGrid.Parent.Parent;
        GC.KeepAlive(this);
        bool isActive = parent != null;
        return isActive;
    }

    private void OnSizeChanged(object sender, EventArgs e)
    {
        // Layout is suspended so the many Location and Width changes below are laid out once, on
        // ResumeLayout.
        _propertiesTabPanel.SuspendLayout();
        ResizeButtons();
        _propertiesTabPanel.ResumeLayout();
            
        GC.KeepAlive(this);
    }
        
    private void ResizeButtons()
    {
        if (_tabButtons.Count == 0)
        {
            GC.KeepAlive(this);
            return;
        }
            
        // Read before the loop changes any visibility, so the checked tab is still known while the
        // others are hidden.
        int currentTabIndex = GetTabIndex();
            
        // 75 pixels at scale 1, 112 at scale 1.5.
        int opt_width = (int)(_scale * 75.0);

        bool visibilityChanged = false;
            
        // space available to the buttons
        int totalWidth = _propertiesTabPanel.Width - (int)Module1.ExtraTabsButtonWidth;
            
        // width that each button should take
        int buttonWidth = totalWidth/_tabButtons.Count;
            
        // How many buttons of opt_width can fit in the total available width
        int fittingCount = totalWidth/opt_width;
            
        // Example at scale 1: a totalWidth of 200 is below 225, so tabs from index 3 on are hidden
        // and, with three or more tabs, each gets 200/3 = 66.
        if (totalWidth < opt_width*3) // We must have a minimum of two tabs + the dropdown menu.
        {
            visibilityChanged = true;
            if (_tabButtons.Count >= 3)
                buttonWidth = totalWidth/3;
        }
        else if ( fittingCount < _tabButtons.Count)
        {
            // Example: a totalWidth of 300 with five tabs gives fittingCount 4 and buttonWidth 75;
            // fittingCount is at least 3 here, because narrower widths take the branch above.
            buttonWidth = totalWidth/fittingCount;
        }

        // Reposition all buttons and the dropdown menu.
        for (int i=0; i < _tabButtons.Count; ++i)
        {
            // Each tab starts one pixel left of the previous tab's right edge and is one pixel
            // wider than buttonWidth, so borders overlap; a tab's Location depends on the previous
            // tab's final Width, so both must be set in this same pass.
            if (i == 0)
                _tabButtons[i].Location = new Point(0, 0);
            else
                _tabButtons[i].Location = new Point(_tabButtons[i-1].Location.X + _tabButtons[i-1].Width - 1, 0);
                
            // Size of the last tab and dropdown menu locations
            if (i == _tabButtons.Count - 1) 
            {   
                // Starts 2 pixels inside the tab space and is 2 pixels wider than its width
                // constant, so its right edge lands exactly at the panel width.
                _extraTabsButton.Location = new Point(totalWidth-2, 0);
                _extraTabsButton.Width = (int)Module1.ExtraTabsButtonWidth + 2;
                    
                if (_tabButtons.Count > 1)
                {
                    // The last tab stretches to totalWidth; in the five-tab example it sits at 299
                    // and gets width 1 before it is hidden below.
                    int w = totalWidth - _tabButtons[i].Location.X;
                    _tabButtons[i].Width = w;
                }
                else
                {
                    _tabButtons[i].Width = totalWidth + 1;
                }
            }
            else // Size for all other cases
            {
                _tabButtons[i].Width = buttonWidth + 1; 
            }
                
            if ( visibilityChanged && i >= 3 )
            {
                _tabButtons[i].Visible = false;
                // A checked tab that would be hidden takes index 2's place instead, stretched to
                // totalWidth, and tab 2 is hidden, so the same number of tabs stays visible.
                if ( currentTabIndex == i) // Force non-pinned tabs to show if they are selected when switching.
                {
                    _tabButtons[i].Visible = true;
                    _tabButtons[i].Location = _tabButtons[2].Location;
                        
                    // stretch tab to hide beyond the dropdown menu width
                    int w = totalWidth - _tabButtons[i].Location.X;
                    _tabButtons[i].Width = w;
                    // Move the preceding on as well to keep the number of items consistent.
                    _tabButtons[2].Visible = false; // second position can be 'Pinned' and isn't affected by changing the visibility.
                }
            }
            else if( fittingCount < _tabButtons.Count && i >= fittingCount && i >= 3)
            {
                _tabButtons[i].Visible = false;
                // Same swap at the fit limit: in the five-tab example, a checked tab 4 moves to
                // 225 with width 75 and tab 3 is hidden.
                if (currentTabIndex == i) // Force non-pinned tabs to show if they are selected when switching.
                {
                    _tabButtons[i].Visible = true;
                    _tabButtons[i].Location = _tabButtons[fittingCount-1].Location;
                    // stretch tab to hide beyond the dropdown menu width
                    int w = totalWidth - _tabButtons[i].Location.X;
                    _tabButtons[i].Width = w;
                    // Move the preceding on as well to keep the number of items consistent.
                    _tabButtons[fittingCount-1].Visible = false;
                }
            }
            else
            {
                _tabButtons[i].Visible = true;
                // The last fitting tab fills up to the dropdown: tab 3 at 225 gets 300 - 225 = 75.
                if (i >= 3 && i == fittingCount-1)
                {
                    int w = totalWidth - _tabButtons[i].Location.X;
                    _tabButtons[i].Width = w;
                }
            }
        }
        GC.KeepAlive(this);
    }
        
    private void OnClick(object sender, EventArgs e)
    {
        if (sender is RadMenuItem item)
        {
            // If no tab's tag matches the item's tag, index ends at the tab count and SetTabIndex
            // ignores it.
            int index = 0;
            foreach (var button in _tabButtons)
            {
                string tabTag = (string)item.Tag;
                if ((string)button.Tag == tabTag)
                {
                    break;
                }
                ++index;
            }

            SetTabIndex(index);
        }
    }
        
    private void OnResizeColumn(object sender, ColumnWidthChangingEventArgs args)
    {
        ResizeGrid();
    }

    private void ResizeGrid()
    {
        var size = _propertiesGrid.TableElement.VScrollBar.Size;
        int scrollBarWidth = size.Width;
            
        // We can't use this Width property here since it is always the size when the properties panel was opened.
        int width = _propertiesGrid.Width - scrollBarWidth;
        if (_propertiesGrid.EnableGrouping)
        {
            width += -20;
        }

        var columns = _propertiesGrid.Columns;

        double columnsWidth = width;

        // Do not let the first column width exceed 95% of the available space.
        if (columns[0].Width > columnsWidth*0.95)
        {
            // Clamps to 95% in DPI-independent units and rounds up by one: a width of 400 at scale
            // 1 gives 1 - (int)(-380) = 381.
            columns[0].Width = 1 - (int)((columnsWidth*-0.95)/((columns[0]).DpiScale.Width));
        }
        // Do not let the first column width drop below 5% of the available space.
        else if( columns[0].Width < columnsWidth*0.05)
        {
            // Same for the 5% floor: a width of 400 gives 1 - (int)(-20) = 21.
            columns[0].Width = 1 - (int)((columnsWidth*-0.05)/((columns[0]).DpiScale.Width));
        }

        var columns1 = _propertiesGrid.Columns;
        int remainingWidth = width - columns1[0].Width;
        // Column 1 takes what column 0 leaves, plus one: a width of 400 with column 0 at 120 gives
        // 281. The hidden grouping column gets no share.
        columns[1].Width = (int)((double)remainingWidth/((columns[1]).DpiScale.Width)) + 1;
        GC.KeepAlive(this);

    }

    private void SetDefaultGridState()
    {
        _propertiesGrid.Rows.Clear();

        EnableGrouping(false);

        int columnCount = 3;
        List<string> values = new List<string>(columnCount);
        for (int i = columnCount; i > 0; --i)
        {
            values.Add(DefaultCellValue);
        }

        for (int j = 10; j > 0; --j)
        {
            _propertiesGrid.Rows.Add(CreateRow(values));
        }
        SizeGrid();
    }
        
    private bool UseDefaultGrouping(int level)
    {
        // Returns false only when this level groups by the hidden grouping column (matched
        // case-insensitively), which is when Fill's numeric keys are in use.
        var group = _propertiesGrid.GroupDescriptors[level];
        for (int i = 0; i < group.GroupNames.Count; ++i)
        {
            if (group.GroupNames[i].PropertyName.Equals(GroupingColumn, StringComparison.InvariantCultureIgnoreCase))
            {
                GC.KeepAlive(this);
                return false;
            }
        }
        return true;
    }
        
    private void OnGroupSummaryEvaluate(object sender, GroupSummaryEvaluationEventArgs e)
    {
        if (!UseDefaultGrouping(e.Group.Level))
        {
            string defaultValue = DefaultCellValue;
            // Rows that Fill gave no group carry the blank key and keep the default header; any
            // other key shows the name stored for its id, so key 0 shows the first group name Fill
            // met.
            if (e.Group.Key != defaultValue)
            {
                int index = Convert.ToInt32(e.Group.Key);
                e.FormatString = _groupsIdName[index];
                GC.KeepAlive(this);
                return;
            }
        }
        GC.KeepAlive(this);
    }
        
    private void OnCustomGrouping(object sender, GridViewCustomGroupingEventArgs e)
    {
        if (UseDefaultGrouping(e.Level))
        {
            // Handled set to false leaves levels that aren't grouped by the hidden column to the
            // grid's own grouping.
            e.Handled = false;
            GC.KeepAlive(this);
            return;
        }
            
        // The group key is the id text Fill put in the hidden column, so rows with the same group
        // name share a key.
        e.GroupKey = e.Row.Cells[GroupingColumn].Value.ToString();
        GC.KeepAlive(this);
    }
        
    private void OnGroupExpanding(object sender, GroupExpandingEventArgs e)
    {
        e.Cancel = true;
        GC.KeepAlive(this);
    }

    private void EnableGrouping(bool enable)
    {
        // Handlers are removed first and added back only when enabling, so repeated calls never
        // subscribe them twice; removing a handler that isn't subscribed does nothing.
        _propertiesGrid.GroupSummaryEvaluate -= OnGroupSummaryEvaluate;
        _propertiesGrid.CustomGrouping -= OnCustomGrouping;

        _propertiesGrid.EnableGrouping = enable;
        _propertiesGrid.EnableCustomGrouping = enable;
        _propertiesGrid.ShowGroupedColumns = enable;
        _propertiesGrid.AutoGenerateHierarchy = enable;
        _propertiesGrid.GroupDescriptors.Expression = enable ? GroupingColumn : "";

        if (enable)
        {
            _propertiesGrid.CustomGrouping += OnCustomGrouping;
            _propertiesGrid.GroupSummaryEvaluate += OnGroupSummaryEvaluate;
        }
        GC.KeepAlive(this);
    }
        
    private RadToggleButton CreateTab(string name, string tag, string tooltip)
    {
            
        // get tab size and create button
        int h;
        double a = _propertiesTabPanel.Height;
        // Height is the panel height divided by the scale: 30 pixels at scale 1.5 gives 20.
        h = (int)(a / this._scale);
            
        var button = new RadToggleButton
        {
            Height = h,
            TabStop = false,
            AllowShowFocusCues = false,
            ThemeName = "Windows8",
            Text = name,
            Tag = tag,
            Font = new Font(DefaultFontFamily, 8.25f, FontStyle.Regular)
        };
        button.ButtonElement.ToolTipText = tooltip;
        GC.KeepAlive(this);
        return button;
    }
        
    private GridViewDataRowInfo CreateRow(List<string> values)
    {
        // Cells are filled by position, so values map to Name, Value and the grouping column in
        // that order; fewer values leave the later cells unset.
        var row = new GridViewDataRowInfo(_propertiesGrid.MasterView);
        row.Height = 20;
        for (int i = 0; i < values.Count; ++i)
        {
            row.Cells[i].Value = values[i];
        }
        GC.KeepAlive(this);
        return row;
    }
        
    private RadMenuItem CreateDropdownMenuItem(string name, string tag)
    {
        var item = new RadMenuItem
        {
            Text = name,
            Tag = tag
        };
        item.Click += OnClick;
        GC.KeepAlive(this);
        return item;
    }
}

public partial class PropertiesView
{
    /// <summary>Wraps the host's properties panel: its name panel (given a title label), tab panel, grid (name, value and the hidden group column) and menu.</summary>
    public PropertiesView(RadGridView grid, RadPanel namePanel, System.Windows.Forms.Panel tabPanel, List<RadToggleButton> tabButtons, RadDropDownButton extraTabsButton, ContextMenuStrip menu, float scale)
    {
        _propertiesGrid = grid;
        _propertiesNamePanel = namePanel;
        _propertiesTabPanel = tabPanel;
        _tabButtons = tabButtons;
        _extraTabsButton = extraTabsButton;
        _propertiesPopupMenu = menu;
        _scale = scale;
        _groupsIds = new List<int>();
        _groupsIdName = new Dictionary<int, string>();
        if (namePanel.Controls.Count == 0)
            namePanel.Controls.Add(new Label { Dock = DockStyle.Fill });
        // Columns are created only for an empty grid; the third stays hidden and holds the group
        // ids.
        if (grid.Columns.Count == 0)
        {
            grid.Columns.Add("Name");
            grid.Columns.Add("Value");
            grid.Columns.Add(GroupingColumn);
            grid.Columns[GroupingColumn].IsVisible = false;
        }
        grid.GroupExpanding += OnGroupExpanding;
        tabPanel.SizeChanged += OnSizeChanged;
    }

    /// <summary>
    /// Adds a tab button after the others, with its item in the extra tabs button's menu; the tab
    /// panel holds the extra tabs button at its right end.
    /// </summary>
    public void AddTab(string name, string tag, string tooltip)
    {
        RadToggleButton button = CreateTab(name, tag, tooltip);
        _tabButtons.Add(button);
        _extraTabsButton.Items.Add(CreateDropdownMenuItem(name, tag));
        _propertiesTabPanel.Controls.Add(button);
        // Added again after every tab, because ClearTabs empties the panel's controls.
        _propertiesTabPanel.Controls.Add(_extraTabsButton);
        _extraTabsButton.Visible = true;
        ResizeButtons();
        GC.KeepAlive(this);
    }

    /// <summary>Shows the rows (name, value, group) of the pressed tab, grouped by their group ("" : none).</summary>
    public void Fill(List<string[]> rows)
    {
        _propertiesGrid.Rows.Clear();
        _groupsIds.Clear();
        _groupsIdName.Clear();
        foreach (string[] row in rows)
        {
            // Example: groups A, B, A get ids 0, 1, 0; ids always run 0..Count-1, so Count - 1 is
            // the id just added.
            if (row[2].Length > 0 && !_groupsIdName.ContainsValue(row[2]))
            {
                _groupsIds.Add(_groupsIds.Count);
                _groupsIdName[_groupsIds.Count - 1] = row[2];
            }
            // Rows with an empty group get the blank key, which OnGroupSummaryEvaluate leaves
            // unnamed.
            string key = row[2].Length > 0 ? _groupsIdName.First(g => g.Value == row[2]).Key.ToString() : DefaultCellValue;
            _propertiesGrid.Rows.Add(CreateRow(new List<string> { row[0], row[1], key }));
        }
        EnableGrouping(_groupsIds.Count > 0);
        SizeGrid();
    }

    /// <summary>With the tabs cleared no tab is pressed, and no tab is left over for the extra tabs button.</summary>
    private void SetDefaultTabsState()
    {
        _tabButtons?.Clear();
        if (_extraTabsButton != null)
        {
            _extraTabsButton.Items.Clear();
            _extraTabsButton.Visible = false;
        }
    }
}
