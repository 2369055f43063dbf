/*
 * Wraps a Telerik dropdown button so that it tracks one selected menu item. It keeps the button
 * text, the first menu entry's text and the checked marks of the item and its parent menus in
 * step.
 */
using Telerik.WinControls.UI;

namespace Zoom.UI.Components;

internal class PropertiesDropdownButtonAdapter
{
    private RadMenuItem _selectedRadItem;
    private readonly RadDropDownButton _radDropDownButton;

    public PropertiesDropdownButtonAdapter(RadDropDownButton radDropDownButton, object tag) : this(radDropDownButton)
    {
        _radDropDownButton.Tag = tag;
    }

    public PropertiesDropdownButtonAdapter(RadDropDownButton radDropDownButton)
    {
        _radDropDownButton = radDropDownButton;
        // Placeholder selection labelled None, so the first SelectedItem assignment has an item to
        // uncheck.
        _selectedRadItem = new RadMenuItem("None", -1);
        _radDropDownButton.DropDownButtonElement.DropDownMenu.AnimationEnabled = false;
    }

    public void Clear()
    {
        _radDropDownButton.DropDownButtonElement.Items.Clear();
    }

    public void SetDropdownMenu(ManagedRadDropdownMenu radItemCollection)
    {
        // The selection is set before the items are added; after Clear the item count is 0, so the
        // setter skips the first-entry text update.
        SelectedItem = radItemCollection.SelectedItem;
        _radDropDownButton.DropDownButtonElement.Items.AddRange(radItemCollection.Items);
    }

    public object Tag
    {
        get => _radDropDownButton.Tag;
        set => _radDropDownButton.Tag = value;
    }

    public RadMenuItem SelectedItem
    {
        get => _selectedRadItem;
        set
        {
            SetIsChecked(_selectedRadItem, false);

            _selectedRadItem = value;
            _radDropDownButton.Text = value.Text;

            if (_radDropDownButton.DropDownButtonElement.Items.Count > 0)
            {
                _radDropDownButton.DropDownButtonElement.Items.First.Text = _selectedRadItem.Text;
            }

            SetIsChecked(value, true);
        }
    }

    public RadDropDownButton RadDropDownButton => _radDropDownButton;

    private static void SetIsChecked(RadMenuItem radMenuItem, bool isChecked)
    {
        radMenuItem.IsChecked = isChecked;
        RadMenuItem parent = radMenuItem.HierarchyParent as RadMenuItem;
        if (parent is null)
        {
            return;
        }

        // Walks up the menu hierarchy, so an item inside a submenu checks or unchecks that submenu
        // too, up to the first parent that is not a RadMenuItem.
        do
        {
            parent.IsChecked = isChecked;
            parent = parent.HierarchyParent as RadMenuItem;
        } while (parent is not null);
    }
}
