/*
 * Drives three tooltip property dropdowns in the settings dialog and passes dialog display and
 * saving on to the host view. Each dropdown adapter carries a tag 0, 1 or 2 that indexes the
 * shared tooltip property list, so that list needs at least three entries before Activate runs.
 * When the view reports its region activated, Activate rebuilds every dropdown from the dropdown
 * cache and property map pointers. A click on a menu item writes the chosen property back into the
 * list at that dropdown's tag and marks the item selected.
 */
using System;
using System.Collections.Generic;
using Zoom;
using Zoom.UI.Components;

internal sealed partial class SettingsViewModel : IManagedSettingsView
{
    private readonly PropertiesDropdownButtonAdapter _dropdownButton1;
    private readonly PropertiesDropdownButtonAdapter _dropdownButton2;
    private readonly PropertiesDropdownButtonAdapter _dropdownButton3;
    /// <summary>
    /// Passed to each LoadDropdownItems call, both when dropdowns are built and when an item is
    /// clicked; it is set through TypePropertyMapPtr.
    /// </summary>
    private unsafe Zoom.TypePropertyMap* _typePropertyMap;
    private unsafe DropdownCache* _dropdownCache;
    private List<ManagedPropertyIdentifier> _tooltipProperties;
    private readonly IfcViewer.IHost.IGuiSettingsView _view;

    public SettingsViewModel(IfcViewer.IHost.IGuiSettingsView view)
    {
        _view = view;
        _tooltipProperties = new List<ManagedPropertyIdentifier>();

        // The second argument becomes the button's Tag, which CreateDropdownItems and
        // OnRadMenuItemClicked use as the index into _tooltipProperties.
        _dropdownButton1 = new PropertiesDropdownButtonAdapter(_view.GetTooltipDropdown1(), 0);
        _dropdownButton2 = new PropertiesDropdownButtonAdapter(_view.GetTooltipDropdown2(), 1);
        _dropdownButton3 = new PropertiesDropdownButtonAdapter(_view.GetTooltipDropdown3(), 2);

        // Deactivation does nothing, so the items from the last activation stay in the dropdowns.
        _view.ActivatableRegionChangedEvent += OnActivatableRegionChanged;
    }

    public IfcViewer.ManagedDialogReturnValue Show(IfcViewer.ManagedSettingsTab tab)
    {
        return _view.ShowDialog(tab);
    }

    public void SaveSettings()
    {
        _view.SaveSettings();
    }

    public void Activate()
    {
        // Each dropdown gets its own click handler so that a click is routed back to the adapter
        // that owns the menu.
        EventHandler dropdownButton1 = OnRadMenuItemClicked_1;
        CreateDropdownItems(_dropdownButton1, dropdownButton1);
        EventHandler dropdownButton2 = OnRadMenuItemClicked_2;
        CreateDropdownItems(_dropdownButton2, dropdownButton2);
        EventHandler dropdownButton3 = OnRadMenuItemClicked_3;
        CreateDropdownItems(_dropdownButton3, dropdownButton3);
    }

    public void Deactivate()
    {
    }

    public List<ManagedPropertyIdentifier> TooltipProperties
    {
        get => _tooltipProperties;
        set => _tooltipProperties = value;
    }

    public unsafe Zoom.TypePropertyMap* TypePropertyMapPtr
    {
        get => _typePropertyMap;
        set => _typePropertyMap = value;
    }

    public unsafe DropdownCache* DropdownCachePtr
    {
        get => _dropdownCache;
        set => _dropdownCache = value;
    }

    private void OnActivatableRegionChanged(object sender, bool isActivated)
    {
        if (isActivated)
        {
            Activate();
        }
        else
        {
            Deactivate();
        }
    }

    private void OnRadMenuItemClicked_1(object sender, EventArgs e)
    {
        OnRadMenuItemClicked(_dropdownButton1, sender, e);
    }

    private void OnRadMenuItemClicked_2(object sender, EventArgs e)
    {
        OnRadMenuItemClicked(_dropdownButton2, sender, e);
    }

    private void OnRadMenuItemClicked_3(object sender, EventArgs e)
    {
        OnRadMenuItemClicked(_dropdownButton3, sender, e);
    }

    private unsafe void CreateDropdownItems(PropertiesDropdownButtonAdapter propertiesDropdownButton, EventHandler eventHandler)
    {
        // Reset in the finally block, so the wait cursor is cleared even when the tag check or a
        // lookup throws.
        System.Windows.Forms.Application.UseWaitCursor = true;
        try
        {
            int tag = (int)propertiesDropdownButton.Tag;
            // Only tags 0 to 2 index the tooltip property list, and the constructor assigns
            // exactly these.
            if (tag < 0 || tag > 2)
            {
                throw new InvalidOperationException("Invalid tooltip dropdown button tag!");
            }

            // Old items are removed before the rebuilt menu is added, so repeated activations
            // don't stack duplicate entries.
            propertiesDropdownButton.Clear();
            ManagedPropertyIdentifier property = _tooltipProperties[tag];
            Zoom.PropertyDropdownItem* propertyDropdownItem = GetPropertyDropdownItem(property);
            IPropertyDropdownItem[] nodes =
                ManagedPropertiesDropdownConverter.Convert(
                    Module1.LoadDropdownItems(_dropdownCache, 0, _typePropertyMap, true));
            // -1 means no entry is preselected, which happens when the stored property is not
            // found among the loaded items.
            int selectedIndex = ((propertyDropdownItem != null)
                ? Module1.GetIndex((Zoom.IPropertyDropdownItem*)propertyDropdownItem)
                : (-1));
            string propertySetName = property.PropertySetName;
            string propertyName = property.PropertyName;
            ManagedRadDropdownMenu item = ManagedRadItemCollectionGenerator.Generate(
                nodes, eventHandler, propertyName, propertySetName, selectedIndex);
            propertiesDropdownButton.SetDropdownMenu(item);
        }
        finally
        {
            System.Windows.Forms.Application.UseWaitCursor = false;
        }
    }
}

internal sealed partial class SettingsViewModel
{
    /// <summary>The dropdown item of a tooltip property, or null when the cache has none.</summary>
    private unsafe Zoom.PropertyDropdownItem* GetPropertyDropdownItem(ManagedPropertyIdentifier property)
    {
        if (property == null)
            return null;
        return ManagedPropertiesDropdownConverter.Find(
            Module1.LoadDropdownItems(_dropdownCache, 0, _typePropertyMap, true), property.PropertySetName, property.PropertyName);
    }

    /// <summary>The clicked property becomes the tooltip property of the dropdown's row and is shown as selected.</summary>
    private unsafe void OnRadMenuItemClicked(PropertiesDropdownButtonAdapter dropdownButton, object sender, EventArgs e)
    {
        var menuItem = sender as Telerik.WinControls.UI.RadMenuItem;
        // Menu items carry their dropdown index as an int Tag; a sender without one, or one that
        // is not a menu item, is ignored.
        if (menuItem == null || !(menuItem.Tag is int index))
            return;
        IPropertyDropdownItem[] nodes = ManagedPropertiesDropdownConverter.Convert(
            Module1.LoadDropdownItems(_dropdownCache, 0, _typePropertyMap, true));
        foreach (IPropertyDropdownItem node in nodes)
        {
            // Only the first node whose Index matches is used; the stored identifier is a new copy
            // of its set and property names, not the node itself.
            if (node is ManagedPropertyDropdownItem property && property.Index == index)
            {
                _tooltipProperties[(int)dropdownButton.Tag] = new ManagedPropertyIdentifier(property.PropertySetName, property.PropertyName);
                // Setting SelectedItem unchecks the previous item and checks this one along with
                // its parent submenus.
                dropdownButton.SelectedItem = menuItem;
                break;
            }
        }
    }
}
