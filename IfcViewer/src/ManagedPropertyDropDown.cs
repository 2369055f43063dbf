/*
 * Wraps property dropdown entries from the native side in three managed types, a separator, a
 * single property and a group of properties, all behind IPropertyDropdownItem. Each type can be
 * built from plain values or from a native pointer. The pointer constructors copy every value into
 * fields at once, so the managed object no longer needs the native entry. Callers tell the kinds
 * apart through PropertyDropdownItemType, not by type checks.
 */
using System;

internal sealed class ManagedPropertyDropdownSeparator : IPropertyDropdownItem
{
    /// <summary>
    /// Indent depth of the separator within the dropdown; the only state a separator carries.
    /// </summary>
    private int _level;

    public ManagedPropertyDropdownSeparator(int level)
    {
        _level = level;
    }

    /// <summary>
    /// Reads only the level from the native separator, through its IPropertyDropdownItem view,
    /// because a separator has no index or name.
    /// </summary>
    public unsafe ManagedPropertyDropdownSeparator(
      Zoom.PropertyDropdownSeparator* propertyDropdownItem)
    {
        _level = (int) Zoom.IPropertyDropdownItem.get_Level((Zoom.IPropertyDropdownItem*) propertyDropdownItem);
    }

    /// <summary>
    /// A separator has no position among the selectable entries, so it reports -1 instead of a real
    /// index.
    /// </summary>
    public int Index
    {
        get
        {
            return -1;
        }
    }

    public int Level
    {
        get
        {
            return _level;
        }
    }

    /// <summary>
    /// Empty rather than null, so code that shows or compares names can treat every entry the same
    /// way.
    /// </summary>
    public string Name
    {
        get
        {
            return string.Empty;
        }
    }

    public PropertyDropdownItemTypeManaged PropertyDropdownItemType
    {
        get
        {
            return PropertyDropdownItemTypeManaged.Separator;
        }
    }
}

internal sealed class ManagedPropertyDropdownItem : IPropertyDropdownItem
{
    /// <summary>
    /// Position of the property as reported by the native entry; -1 is not used here, unlike the
    /// separator.
    /// </summary>
    private int _index;
    private int _level;
    private string _propertyName;
    private string _propertySetName;
    /// <summary>
    /// Kept as the managed enum; the pointer constructor casts the native value to it.
    /// </summary>
    private PropertyTypeManaged _propertyType;

    public ManagedPropertyDropdownItem(
      int propertyIndex,
      int level,
      string propertyName,
      string propertySetName,
      PropertyTypeManaged propertyType)
    {
        _index = propertyIndex;
        _level = level;
        _propertyName = propertyName;
        _propertySetName = propertySetName;
        _propertyType = propertyType;
    }

    /// <summary>
    /// Copies the native item's position, level, names and type, so later reads do not touch the
    /// native item.
    /// </summary>
    public unsafe ManagedPropertyDropdownItem(Zoom.PropertyDropdownItem* propertyDropdownItem)
    {
        var item = (Zoom.IPropertyDropdownItem*) propertyDropdownItem;
        _index = Zoom.PropertiesDropdownGroup.get_Index(item);
        _level = (int) Zoom.IPropertyDropdownItem.get_Level(item);
        _propertyName = Module1.WStringToManagedString(Zoom.PropertyDropdownItem.get_PropertyName(item));
        _propertySetName = Module1.WStringToManagedString(Zoom.PropertyDropdownItem.get_PropertySetName(item));
        // The cast keeps the numeric value, so each member of PropertyTypeManaged must have the
        // same number as the matching native type.
        _propertyType = (PropertyTypeManaged) Zoom.PropertyDropdownItem.get_PropertyType(item);
        GC.KeepAlive(this);
    }

    public int Index
    {
        get
        {
            return _index;
        }
        private set
        {
            _index = value;
        }
    }

    public int Level
    {
        get
        {
            return _level;
        }
        private set
        {
            _level = value;
        }
    }

    public string Name
    {
        get
        {
            return _propertyName;
        }
        private set
        {
            _propertyName = value;
        }
    }

    /// <summary>
    /// Same value as Name; both read _propertyName.
    /// </summary>
    public string PropertyName
    {
        get
        {
            return Name;
        }
    }

    public string PropertySetName
    {
        get
        {
            return _propertySetName;
        }
    }

    public PropertyTypeManaged PropertyType
    {
        get
        {
            return _propertyType;
        }
    }

    public PropertyDropdownItemTypeManaged PropertyDropdownItemType
    {
        get
        {
            return PropertyDropdownItemTypeManaged.PropertyItem;
        }
    }
}

/// <summary>
/// A heading in the dropdown that groups the property entries below it, with its own index and
/// level.
/// </summary>
internal sealed class ManagedPropertiesDropdownGroup : IPropertyDropdownItem
{
    private int _index;
    private int _level;
    private string _name;

    public ManagedPropertiesDropdownGroup(int index, int level, string groupName)
    {
        _index = index;
        _level = level;
        _name = groupName;
    }

    public unsafe ManagedPropertiesDropdownGroup(
      Zoom.PropertiesDropdownGroup* propertiesDropdownGroup)
    {
        // The name, level and index are read from the native group before any field is set.
        var str = Module1.WStringToManagedString(Zoom.PropertiesDropdownGroup.get_GroupName((Zoom.IPropertyDropdownItem*) propertiesDropdownGroup));
        var num = (int) Zoom.IPropertyDropdownItem.get_Level((Zoom.IPropertyDropdownItem*) propertiesDropdownGroup);
        _index = Zoom.PropertiesDropdownGroup.get_Index((Zoom.IPropertyDropdownItem*) propertiesDropdownGroup);
        _level = num;
        _name = str;
        GC.KeepAlive(this);
    }

    public int Index
    {
        get
        {
            return _index;
        }
        private set
        {
            _index = value;
        }
    }

    public int Level
    {
        get
        {
            return _level;
        }
    }

    public string Name
    {
        get
        {
            return _name;
        }
        private set
        {
            _name = value;
        }
    }

    public PropertyDropdownItemTypeManaged PropertyDropdownItemType
    {
        get
        {
            return PropertyDropdownItemTypeManaged.PropertiesGroup;
        }
    }
}
