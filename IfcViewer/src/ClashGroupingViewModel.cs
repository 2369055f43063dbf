/*
 * Builds and handles the clash grouping property dropdown. Each time the view's region is
 * activated, it loads the native property items through Module1 from the cache and type-property
 * map pointers, converts them to managed items and builds a menu with the current property
 * preselected. A menu click looks the clicked index up again in a fresh load, stores the chosen
 * property as the clash setting and updates the property-set label. Callers set the pointers and
 * PropertyClashSetting before activation, because the menu build reads the setting's names
 * directly.
 */
using System.Windows.Forms;
using IfcViewer;
using Zoom.UI.Components;

internal sealed unsafe partial class ClashGroupingViewModel : IManagedClashGroupingView
{
    private readonly PropertiesDropdownButtonAdapter _dropdownButton;

    private Zoom.TypePropertyMap* _typePropertyMap;

    private DropdownCache* _dropdownCache;

    private ManagedPropertyAttributes _propertyAttributes;

    private readonly IGuiClashGroupingView _view;

    public ClashGroupingViewModel(IGuiClashGroupingView view)
    {
        _typePropertyMap = null;
        _dropdownCache = null;
        _propertyAttributes = null;
        _view = view;
        // The adapter is tagged with DropdownItemTypeClash (3), which marks this dropdown as the
        // clash grouping one.
        _dropdownButton = new PropertiesDropdownButtonAdapter(_view.GetPropertyDropdown(), DropdownItemTypeClash);

        // The menu is rebuilt on every activation, so items from a changed cache or map appear the
        // next time the region opens.
        _view.ActivatableRegionChangedEvent += OnActivatableRegionChanged;
    }

    public void Activate()
    {
        CreateDropdownItems(_dropdownButton, OnRadMenuItemClicked);
    }

    public void Deactivate()
    {
    }

    public ManagedPropertyAttributes PropertyClashSetting
    {
        get
        {
            return _propertyAttributes;
        }
        set
        {
            _propertyAttributes = value;
        }
    }

    public Zoom.TypePropertyMap* TypePropertyMapPtr
    {
        get
        {
            return _typePropertyMap;
        }
        set
        {
            _typePropertyMap = value;
        }
    }

    public DropdownCache* DropdownCachePtr
    {
        get
        {
            return _dropdownCache;
        }
        set
        {
            _dropdownCache = value;
        }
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

    private void OnRadMenuItemClicked(object sender, System.EventArgs e)
    {
        OnRadMenuItemClicked(_dropdownButton, sender, e);
    }

    private void CreateDropdownItems(PropertiesDropdownButtonAdapter propertiesDropdownButton, System.EventHandler eventHandler)
    {
        // The wait cursor is cleared in the finally block, so it is reset even when loading or
        // conversion throws.
        Application.UseWaitCursor = true;

        try
        {
            // Old items are cleared first, so repeated activations don't stack duplicate menus.
            propertiesDropdownButton.Clear();

            Zoom.PropertyDropdownItem* currentDropdownItem = GetPropertyDropdownItem(_propertyAttributes);

            // The items are loaded again here, separately from the lookup above, with the same
            // arguments, so both work on the same cache state.
            IPropertyDropdownItem[] propertyDropdownInterfaceList = ManagedPropertiesDropdownConverter.Convert(Module1.LoadDropdownItems(_dropdownCache, 0, _typePropertyMap, true));

            // When no current property is found, -1 is passed as the index, so no item starts
            // selected.
            var currentSelectedItemIndex = currentDropdownItem != null ? Module1.GetDropdownItemIndex((Zoom.IPropertyDropdownItem*)currentDropdownItem) : -1;

            ManagedRadDropdownMenu controlsRadDropDownMenu = ManagedRadItemCollectionGenerator.Generate(propertyDropdownInterfaceList, eventHandler, _propertyAttributes.PropertyName, _propertyAttributes.PropertySetName, currentSelectedItemIndex);

            propertiesDropdownButton.SetDropdownMenu(controlsRadDropDownMenu);

            // Attribute-type properties have no property set, so the label is blanked for them;
            // any other type shows its set name.
            if (_propertyAttributes.PropertyType == PropertyType.Attribute)
            {
                SetPropertyLabel("");
            }
            else
            {
                SetPropertyLabel(_propertyAttributes.PropertySetName);
            }
        }
        finally
        {
            Application.UseWaitCursor = false;
        }
    }
}

internal sealed unsafe partial class ClashGroupingViewModel
{
    /// <summary>
    /// The tag of the clash grouping's property dropdown (the settings' tooltip dropdowns are 0 to
    /// 2); the bridge kept it on IGuiClashGroupingView, where C# on .NET Framework allows no constants.
    /// </summary>
    private const int DropdownItemTypeClash = 3;

    /// <summary>
    /// Returns null for null attributes; otherwise it searches a fresh load for the entry whose set
    /// name and property name match.
    /// </summary>
    private Zoom.PropertyDropdownItem* GetPropertyDropdownItem(ManagedPropertyAttributes attributes)
    {
        if (attributes == null)
            return null;
        return ManagedPropertiesDropdownConverter.Find(
            Module1.LoadDropdownItems(_dropdownCache, 0, _typePropertyMap, true), attributes.PropertySetName, attributes.PropertyName);
    }

    /// <summary>The clicked property becomes the clash grouping property.</summary>
    private void OnRadMenuItemClicked(PropertiesDropdownButtonAdapter dropdownButton, object sender, System.EventArgs e)
    {
        var menuItem = sender as Telerik.WinControls.UI.RadMenuItem;
        // Only menu items whose Tag holds an int index are handled; any other sender is ignored.
        if (menuItem == null || !(menuItem.Tag is int index))
            return;
        // The items are reloaded and matched on Index; entries that aren't
        // ManagedPropertyDropdownItem are skipped, and the first match wins.
        foreach (IPropertyDropdownItem node in ManagedPropertiesDropdownConverter.Convert(
            Module1.LoadDropdownItems(_dropdownCache, 0, _typePropertyMap, true)))
        {
            if (node is ManagedPropertyDropdownItem property && property.Index == index)
            {
                // The stored setting is replaced with a new object instead of being edited, and
                // the native property type is cast to the managed enum.
                _propertyAttributes = new ManagedPropertyAttributes(property.PropertySetName, property.PropertyName, (PropertyType)property.PropertyType);
                dropdownButton.SelectedItem = menuItem;
                SetPropertyLabel(_propertyAttributes.PropertyType == PropertyType.Attribute ? "" : _propertyAttributes.PropertySetName);
                break;
            }
        }
    }

    private void SetPropertyLabel(string text)
    {
        _view.GetPropertySetLabel().Text = text;
    }
}
