/*
 * Gives callers the clash grouping view's property dropdown button and property-set label.
 */
namespace IfcViewer
{
    using System.Windows.Forms;
    using Telerik.WinControls.UI;

    public interface IGuiClashGroupingView : INotifyActivatableRegionChanged
    {
        RadDropDownButton GetPropertyDropdown();

        Label GetPropertySetLabel();
    }
}
