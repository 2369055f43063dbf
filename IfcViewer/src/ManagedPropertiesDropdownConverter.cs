/// <summary>
/// Holds no state or behaviour of its own.
/// </summary>
internal class ManagedPropertiesDropdownConverter
{
  public ManagedPropertiesDropdownConverter()
  {
  }

  /// <summary>
  /// The managed items for a native vector of dropdown item pointers, in order: each native item
  /// is visited as the kind it is (property, group or separator).
  /// </summary>
  public static unsafe IPropertyDropdownItem[] Convert(std.NativePropertyVector* items)
  {
    if (items == null)
      return new IPropertyDropdownItem[0];
    long** vector = (long**) items;
    long count = vector[1] - vector[0];
    var result = new IPropertyDropdownItem[count];
    var visitor = new PropertyDropdownConverterVisitorNet(result);
    for (long i = 0; i < count; i++)
      Zoom.IPropertyDropdownItem.Accept((Zoom.IPropertyDropdownItem*) vector[0][i], visitor);
    return result;
  }

  /// <summary>The native property item with this property set and name, or null.</summary>
  public static unsafe Zoom.PropertyDropdownItem* Find(std.NativePropertyVector* items, string propertySetName, string propertyName)
  {
    if (items == null)
      return null;
    long** vector = (long**) items;
    for (long* item = vector[0]; item < vector[1]; item++)
    {
      var candidate = (Zoom.IPropertyDropdownItem*) *item;
      if (Zoom.IPropertyDropdownItem.IsProperty(candidate)
          && Module1.WStringToManagedString(Zoom.PropertyDropdownItem.get_PropertyName(candidate)) == propertyName
          && Module1.WStringToManagedString(Zoom.PropertyDropdownItem.get_PropertySetName(candidate)) == propertySetName)
        return (Zoom.PropertyDropdownItem*) candidate;
    }
    return null;
  }
}
