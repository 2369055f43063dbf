/*
 * Builds a dropdown menu from a flat list of property items. The first entry is a checked header
 * with the selected property, followed by a separator. Groups become top-level entries, and each
 * deeper-level item or separator goes under the most recent group. An item is checked when it
 * matches the selection by index, or by name when no index is given. If nothing matched but names
 * were given, a checked fallback entry is added.
 */
using System;
using Telerik.WinControls;
using Telerik.WinControls.UI;

internal sealed class ManagedRadItemCollectionGenerator
{
  public static ManagedRadDropdownMenu Generate(
    IPropertyDropdownItem[] items,
    EventHandler eventHandler,
    string selectedPropertyName,
    string selectedPropertySetName,
    int selectedIndex)
  {
    // Holds the menu index of the last group, or -1. Indices 0 and 1 always hold the header and
    // separator, so "parentIndex > 0" means "inside a group".
    int groupIndex = -1;
    bool hasCheckedItem = false;
    ManagedRadDropdownMenu menu = new ManagedRadDropdownMenu();
    RadMenuItem selectedHeaderItem = new RadMenuItem();
    selectedHeaderItem.Text = selectedPropertyName;
    selectedHeaderItem.Tag = selectedIndex;
    selectedHeaderItem.IsChecked = true;
    menu.Items.Add((RadItem) selectedHeaderItem);
    menu.Items.Add((RadItem) new RadMenuSeparatorItem());
    for (int propertyIndex = 0; propertyIndex < items.Length; ++propertyIndex)
    {
      IPropertyDropdownItem node = items[propertyIndex];
      // A level-0 entry ends the current group. For example, group G is added at index 2 and P
      // (level 1) goes under G; a later Q (level 0) resets this to -1 and goes to the top level.
      int parentIndex = node.Level > 0 ? groupIndex : -1;
      groupIndex = parentIndex;
      switch (node.PropertyDropdownItemType)
      {
        case PropertyDropdownItemTypeManaged.Item:
          RadMenuItem menuItem = new RadMenuItem();
          menuItem.Text = node.Name;
          menuItem.Tag = node.Index;
          menuItem.Click += eventHandler;
          // Clicking toggles the check only when an index identifies the selection.
          menuItem.CheckOnClick = selectedIndex >= 0;
          if (parentIndex > 0)
          {
            RadMenuItem groupItem = (RadMenuItem) menu.Items[parentIndex];
            bool isChecked;
            if (selectedIndex >= 0)
              isChecked = node.Index == selectedIndex;
            else
              isChecked = menuItem.Text == selectedPropertyName && groupItem.Text == selectedPropertySetName;
            menuItem.IsChecked = isChecked;
            groupItem.Items.Add((RadItem) menuItem);
            // A group shows as checked when any of its items is checked.
            groupItem.IsChecked = groupItem.IsChecked | menuItem.IsChecked;
          }
          else
          {
            bool isChecked;
            if (selectedIndex >= 0)
              isChecked = node.Index == selectedIndex;
            else
              isChecked = menuItem.Text == selectedPropertyName;
            menuItem.IsChecked = isChecked;
            menu.Items.Add((RadItem) menuItem);
          }
          hasCheckedItem = menuItem.IsChecked | hasCheckedItem;
          // When several items are checked, the last one becomes SelectedItem.
          if (menuItem.IsChecked)
            menu.SelectedItem = menuItem;
          break;
        case PropertyDropdownItemTypeManaged.Separator:
          if (parentIndex > 0)
          {
            ((RadMenuItem) menu.Items[parentIndex]).Items.Add((RadItem) new RadMenuSeparatorItem());
            break;
          }
          menu.Items.Add((RadItem) new RadMenuSeparatorItem());
          break;
        case PropertyDropdownItemTypeManaged.PropertiesGroup:
          RadMenuItem groupMenuItem = new RadMenuItem();
          groupMenuItem.Text = node.Name;
          groupMenuItem.Tag = node.Index;
          groupMenuItem.IsChecked = false;
          // Add returns the new entry's index, which later group members look up.
          groupIndex = menu.Items.Add((RadItem) groupMenuItem);
          break;
      }
    }
    // The selection was not among the items, so the named selection is shown anyway and stays
    // clickable.
    if (!hasCheckedItem)
    {
      // With both names given, a property-set entry holding the property is appended after a
      // separator.
      if (selectedPropertySetName != string.Empty && selectedPropertyName != string.Empty)
      {
        RadMenuItem propertySetItem = new RadMenuItem();
        propertySetItem.Text = selectedPropertySetName;
        propertySetItem.IsChecked = true;
        RadMenuItem propertyItem = new RadMenuItem();
        propertyItem.Text = selectedPropertyName;
        propertyItem.Tag = selectedIndex;
        propertyItem.Click += eventHandler;
        propertyItem.IsChecked = true;
        propertySetItem.Items.Add((RadItem) propertyItem);
        menu.Items.Add((RadItem) new RadMenuSeparatorItem());
        menu.Items.Add((RadItem) propertySetItem);
        menu.SelectedItem = propertyItem;
      }
      else if (selectedPropertyName != string.Empty)
      {
        RadMenuItem propertyItem = new RadMenuItem();
        propertyItem.Text = selectedPropertyName;
        propertyItem.Tag = selectedIndex;
        propertyItem.Click += eventHandler;
        propertyItem.IsChecked = true;
        menu.Items.Insert(0, (RadItem) propertyItem);
        menu.Items.Insert(1, (RadItem) new RadMenuSeparatorItem());
        menu.SelectedItem = propertyItem;
      }
    }
    return menu;
  }

  public ManagedRadItemCollectionGenerator()
  {
  }
}
