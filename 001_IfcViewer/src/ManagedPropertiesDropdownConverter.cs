/// <summary>
/// Holds no state or behaviour of its own.
/// </summary>
internal class ManagedPropertiesDropdownConverter
{
  public ManagedPropertiesDropdownConverter()
  {
  }
}
