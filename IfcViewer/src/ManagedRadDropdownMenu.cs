/*
 * Holds a menu's item collection and the chosen item, which starts as null.
 */
using Telerik.WinControls;
using Telerik.WinControls.UI;

public sealed class ManagedRadDropdownMenu
{
  public RadItemCollection Items;
  public RadMenuItem SelectedItem;

  public ManagedRadDropdownMenu()
  {
    Items = new RadItemCollection();
    SelectedItem = null;
  }
}
