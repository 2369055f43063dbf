using System.Windows.Forms;
using IfcViewer;
using Zoom.UI.Components;

internal sealed unsafe partial class ClashGroupingViewModel : IManagedClashGroupingView
{
    private readonly PropertiesDropdownButtonAdapter _dropdownButton;

    /// <summary>
    /// Raw pointers in native memory; this class never allocates or frees them, so whoever sets
    /// them must keep them alive while the view model uses them.
    /// </summary>
    private Zoom.TypePropertyMap* _typePropertyMap;

    private DropdownCache* _dropdownCache;

    private ManagedPropertyAttributes _propertyAttributes;

    private readonly IGuiClashGroupingView _view;

    /// <summary>
    /// The pointers and attributes start null, so PropertyClashSetting, TypePropertyMapPtr and
    /// DropdownCachePtr must be set before the region is first activated, or CreateDropdownItems
    /// will dereference null.
    /// </summary>
    public ClashGroupingViewModel(IGuiClashGroupingView view)
    {
        _typePropertyMap = null;
        _dropdownCache = null;
        _propertyAttributes = null;
        _view = view;
        _dropdownButton = new PropertiesDropdownButtonAdapter(_view.GetPropertyDropdown(), IfcViewer.IGuiClashGroupingView.DropdownItemTypeClash);

        _view.ActivatableRegionChangedEvent += OnActivatableRegionChanged;
    }

    public void Activate()
    {
        // The menu is rebuilt on every activation, so it reflects the current map, cache and
        // setting.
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
        // The wait cursor is reset in finally, so a failure while building the menu does not leave
        // it on.
        Application.UseWaitCursor = true;

        try
        {
            propertiesDropdownButton.Clear();

            Zoom.PropertyDropdownItem* currentDropdownItem = GetPropertyDropdownItem(_propertyAttributes);

            IPropertyDropdownItem[] propertyDropdownInterfaceList = ManagedPropertiesDropdownConverter.Convert(Module1.LoadDropdownItems(_dropdownCache, 0, _typePropertyMap, true));

            // -1 means no item is marked as selected in the menu.
            var currentSelectedItemIndex = currentDropdownItem != null ? Module1.GetDropdownItemIndex((Zoom.IPropertyDropdownItem*)currentDropdownItem) : -1;

            ManagedRadDropdownMenu controlsRadDropDownMenu = ManagedRadItemCollectionGenerator.Generate(propertyDropdownInterfaceList, eventHandler, _propertyAttributes.PropertyName, _propertyAttributes.PropertySetName, currentSelectedItemIndex);

            propertiesDropdownButton.SetDropdownMenu(controlsRadDropDownMenu);

            // Attributes belong to no property set, so their label is empty.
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
