/*
 * Drives a properties panel built from a title label, a property grid, a strip of tab toggle
 * buttons and a context menu, all passed to the constructor and kept in fields. Fill and FillName
 * write the title, Fill also writes the grid rows, and SizeGrid then splits the column widths
 * according to the selected tab. The selected tab is the first toggle button whose state is On.
 * SetTabIndex, OnClick and OnSizeChanged lead to ResizeButtons, which lays out the strip and hides
 * tabs that don't fit.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.UI;
using Telerik.WinControls;
using Telerik.WinControls.Primitives;

#nullable disable
#pragma warning disable RS0016
public partial class ClashPropertiesView
{
  private string _activePropertyGuid;
  private RadGridView _propertiesGrid;
  private RadPanel _propertiesNamePanel;
  private Panel _propertiesTabPanel;
  private List<RadToggleButton> _tabButtons;
  private float _scale;
  private float _defaultFontSize;
  private ContextMenuStrip _contextMenuStrip;

  /// <summary>
  /// Converts the native UTF-8 name to a managed string and writes it to the name panel's first
  /// child, which the constructor guarantees exists.
  /// </summary>
  public unsafe void FillName(Utf8String* entityName)
  {
    var text1 = _propertiesNamePanel.Controls[0];
    var utF8StringToManagedString = Module1.UTF8StringToManagedString(entityName);
    text1.Text = utF8StringToManagedString;
    GC.KeepAlive(this);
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

  /// <summary>
  /// With a grid 500 wide and two columns, tab 1 gives 400 and 84, and any other tab gives 200 and
  /// 284, keeping 16 for the scrollbar.
  /// </summary>
  public void SizeGrid()
  {
    if (_propertiesGrid != null)
    {
      if (_propertiesGrid.ColumnCount == 2)
      {
        if (GetTabIndex() == 1)
          _propertiesGrid.Columns[0].Width = (int) (_propertiesGrid.Width * 0.8);
        else
          _propertiesGrid.Columns[0].Width = (int) (_propertiesGrid.Width * 0.4);
        _propertiesGrid.Columns[1].Width = _propertiesGrid.Width - 16 - _propertiesGrid.Columns[0].Width;
      }
      else if (_propertiesGrid.ColumnCount == 3)
      {
        GetTabIndex();
        // With a width of 400 and a 16-pixel scrollbar, column 0 gets 140 and columns 1 and 2 get
        // 122 each. Column 2 takes any odd pixel left over from the halving.
        _propertiesGrid.Columns[0].Width = (int) (_propertiesGrid.Width * 0.35);
        int barWidth = _propertiesGrid.TableElement.VScrollBar.Size.Width;
        _propertiesGrid.Columns[1].Width = (_propertiesGrid.Width - barWidth - _propertiesGrid.Columns[0].Width) / 2;
        _propertiesGrid.Columns[2].Width = _propertiesGrid.Width - barWidth - _propertiesGrid.Columns[0].Width - _propertiesGrid.Columns[1].Width;
      }
    }
    GC.KeepAlive(this);
  }

  /// <summary>
  /// Returns -1 when there are no buttons or none is On.
  /// </summary>
  public int GetTabIndex()
  {
    if (_tabButtons.Count > 0)
    {
      int index = 0;
      while (index < _tabButtons.Count)
      {
        if (_tabButtons[index].ToggleState == ToggleState.On)
        {
          GC.KeepAlive(this);
          return index;
        }
        ++index;
      }
    }
    return -1;
  }

  public void SetTabIndex(int tabIndex)
  {
    // Out-of-range indexes are ignored. Otherwise ResizeButtons runs so that a tab hidden for lack
    // of room becomes visible once it is selected.
    if (tabIndex <= -1 || tabIndex >= _tabButtons.Count)
      return;
    _tabButtons[tabIndex].ToggleState = ToggleState.On;
    ResizeButtons();
  }

  public int TabsCount()
  {
    int count = _tabButtons.Count;
    GC.KeepAlive(this);
    return count;
  }

  public void SuspendLayout()
  {
    IntPtr lParam = IntPtr.Zero;
    IntPtr wParam = IntPtr.Zero;
    IntPtr handle = _propertiesTabPanel.Handle;
    int msg = 11;
    Module1.SendMessage(handle, msg, wParam, lParam);
    GC.KeepAlive(this);
  }

  public bool IsActive()
  {
    // The panel counts as active when the grid's parent is itself placed inside another control.
    Control parent = _propertiesGrid.Parent.Parent;
    GC.KeepAlive(this);
    int num = parent == null ? 0 : 1;
    return num != 0;
  }

  public void SetContextMenuItem(int row, bool enabled)
  {
    ContextMenuStrip contextMenuStrip = _contextMenuStrip;
    // Rows at or past the item count, or a missing menu, are ignored. The flag sets Visible, not
    // Enabled.
    if ((contextMenuStrip != null ? (row < contextMenuStrip.Items.Count ? 1 : 0) : 0) != 0)
      _contextMenuStrip.Items[row].Visible = enabled;
    GC.KeepAlive(this);
  }

  public void ShowContextMenu(float x, float y)
  {
    ContextMenuStrip contextMenuStrip = _contextMenuStrip;
    if (contextMenuStrip != null)
      contextMenuStrip.Show((int) (double) x, (int) (double) y);
    GC.KeepAlive(this);
  }

  public unsafe void CopyValue(WideString* value)
  {
    // Passing true keeps the text on the clipboard after the application exits.
    Clipboard.SetDataObject(Module1.WStringToManagedString(value), true);
    GC.KeepAlive(this);
  }

  private void OnSizeChanged(object sender, EventArgs e)
  {
    _propertiesTabPanel.SuspendLayout();
    ResizeButtons();
    _propertiesTabPanel.ResumeLayout();
    GC.KeepAlive(this);
  }

  /// <summary>
  /// Buttons overlap by one pixel, because each starts at the previous button's right edge minus
  /// one and is one pixel wider. The last visible button stretches to the panel edge.
  /// </summary>
  private void ResizeButtons()
  {
    if (_tabButtons.Count <= 0)
      return;
    int tabIndex = GetTabIndex();
    bool narrow = false;
    int panelWidth = _propertiesTabPanel.Width;
    int buttonWidth = panelWidth / _tabButtons.Count;
    // Each tab needs at least 75 pixels. Below 225 only three tabs are shown, so fittingTabs is at
    // least 3 whenever it is used as a divisor.
    int fittingTabs = panelWidth / 75;
    if (panelWidth < 225)
    {
      narrow = true;
      if (_tabButtons.Count >= 3)
        buttonWidth = panelWidth / 3;
    }
    else
    {
      // For example, a width of 500 with 8 tabs gives fittingTabs 6 and a button width of 83
      // instead of 62.
      if (fittingTabs < _tabButtons.Count)
        buttonWidth = panelWidth / fittingTabs;
    }
    int index = 0;
    if (0 >= _tabButtons.Count)
      return;
    do
    {
      if (index == 0)
        _tabButtons[0].Location = new Point(0, 0);
      else
        _tabButtons[index].Location = new Point(_tabButtons[index - 1].Location.X + _tabButtons[index - 1].Width - 1, 0);
      if (index == _tabButtons.Count - 1)
      {
        if (_tabButtons.Count > 1)
        {
          Point location = _tabButtons[index].Location;
          _tabButtons[index].Width = panelWidth - location.X;
        }
        else
          _tabButtons[index].Width = panelWidth + 1;
      }
      else
        _tabButtons[index].Width = buttonWidth + 1;
      // In a narrow panel of 150 with 5 tabs and tab 4 selected, tabs 3 and 4 are hidden. Tab 4 is
      // then shown again in tab 2's place, widened to the panel edge, and tab 2 is hidden.
      if (narrow && index >= 3)
      {
        _tabButtons[index].Visible = false;
        if (tabIndex == index)
        {
          _tabButtons[index].Visible = true;
          _tabButtons[index].Location = _tabButtons[2].Location;
          _tabButtons[index].Width = panelWidth - _tabButtons[index].Location.X;
          _tabButtons[2].Visible = false;
        }
      }
      else if (fittingTabs < _tabButtons.Count && index >= fittingTabs && index >= 3)
      {
        _tabButtons[index].Visible = false;
        if (tabIndex == index)
        {
          _tabButtons[index].Visible = true;
          _tabButtons[index].Location = _tabButtons[fittingTabs - 1].Location;
          _tabButtons[index].Width = panelWidth - _tabButtons[index].Location.X;
          _tabButtons[fittingTabs - 1].Visible = false;
        }
      }
      else
      {
        _tabButtons[index].Visible = true;
        if (index >= 3)
        {
          if (index == fittingTabs - 1)
          {
            Point location = _tabButtons[index].Location;
            _tabButtons[index].Width = panelWidth - location.X;
          }
        }
      }
      ++index;
    }
    while (index < _tabButtons.Count);
    GC.KeepAlive(this);
  }

  private void OnClick(object sender, EventArgs e)
  {
    // The menu item's Tag must hold a boxed int tab index, or the cast throws.
    SetTabIndex((int) ((RadMenuItem) sender).Tag);
    GC.KeepAlive(this);
  }
}

public partial class ClashPropertiesView
{
    public ClashPropertiesView(RadGridView grid, RadPanel namePanel, Panel tabPanel, List<RadToggleButton> tabButtons, ContextMenuStrip menu, float scale)
    {
        _propertiesGrid = grid;
        _propertiesNamePanel = namePanel;
        _propertiesTabPanel = tabPanel;
        _tabButtons = tabButtons;
        _contextMenuStrip = menu;
        _scale = scale;
        // FillName and Fill write to Controls[0], so a filling label is added when the panel has
        // no children.
        if (namePanel.Controls.Count == 0)
            namePanel.Controls.Add(new Label { Dock = DockStyle.Fill });
        // A new grid gets two columns, so SizeGrid takes its two-column branch.
        if (grid.Columns.Count == 0)
        {
            grid.Columns.Add("Name");
            grid.Columns.Add("Value");
        }
    }

    /// <summary>Shows the title and one row per property (name, value).</summary>
    public void Fill(string title, List<string[]> rows)
    {
        _propertiesNamePanel.Controls[0].Text = title;
        _propertiesGrid.Rows.Clear();
        // Each row must have at least two entries; only the first two are shown.
        foreach (string[] row in rows)
            _propertiesGrid.Rows.Add(row[0], row[1]);
        SizeGrid();
    }

    private void SetDefaultTabsState()
    {
        _tabButtons?.Clear();
    }

    private void SetDefaultGridState()
    {
        _propertiesGrid.CurrentRow = null;
    }
}
