/// <summary>
/// Fills the caller's array in visit order. Each Visit overload wraps the native item in the
/// matching managed type, stores it at the next slot and advances the index.
/// ManagedPropertiesDropdownConverter.Convert sizes the array to the native item count, so each
/// slot is written once. Visiting more items than there are slots throws IndexOutOfRangeException.
/// </summary>
internal sealed class PropertyDropdownConverterVisitorNet
{
  private int index;
  private IPropertyDropdownItem[] _items;

  public PropertyDropdownConverterVisitorNet(
    IPropertyDropdownItem[] propertyDropdownItems)
  {
    this.index = 0;
    this._items = propertyDropdownItems;
  }

  public unsafe void Visit(Zoom.PropertyDropdownItem* propertyDropdownItem)
  {
    ManagedPropertyDropdownItem managedItem = new ManagedPropertyDropdownItem(propertyDropdownItem);
    this._items[this.index] = (IPropertyDropdownItem) managedItem;
    this.index = this.index + 1;
  }

  public unsafe void Visit(Zoom.PropertiesDropdownGroup* propertyDropdownItem)
  {
    ManagedPropertiesDropdownGroup propertiesDropdownGroup = new ManagedPropertiesDropdownGroup(propertyDropdownItem);
    this._items[this.index] = (IPropertyDropdownItem) propertiesDropdownGroup;
    this.index = this.index + 1;
  }

  public unsafe void Visit(Zoom.PropertyDropdownSeparator* propertyDropdownItem)
  {
    ManagedPropertyDropdownSeparator dropdownSeparator = new ManagedPropertyDropdownSeparator(propertyDropdownItem);
    this._items[this.index] = (IPropertyDropdownItem) dropdownSeparator;
    this.index = this.index + 1;
  }
}
