// Stand-in for Telerik UI for WinForms (not served by any registry): plain WinForms work only.
// The localization provider of the colour dialog and the items control whose selected item the
// entity query editor reads when a drop-down menu item is selected.
namespace Telerik.WinControls.Localization
{
    /// <summary>The texts of a control set, from the provider the program makes current.</summary>
    public abstract class LocalizationProvider<T> where T : LocalizationProvider<T>
    {
        /// <summary>The provider asked for texts; a program replaces it with its own translations.</summary>
        public static T CurrentProvider { get; set; }

        /// <summary>The text for an id; with no translation it is the id itself.</summary>
        public virtual string GetLocalizedString(string id) => id;
    }
}

namespace Telerik.WinControls.UI
{
    /// <summary>The colour dialog's texts.</summary>
    public class ColorDialogLocalizationProvider : Telerik.WinControls.Localization.LocalizationProvider<ColorDialogLocalizationProvider> { }

    /// <summary>The items of a drop-down menu with the one the user selected.</summary>
    public class RadItemsControlImpl
    {
        private readonly RadItem _selectedItem;

        public RadItemsControlImpl(RadItemCollection items, RadItem selectedItem)
        {
            Items = items;
            _selectedItem = selectedItem;
        }

        public RadItemCollection Items { get; }

        public RadItem GetSelectedItem() => _selectedItem;
    }
}
