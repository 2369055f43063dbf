/*
 * Exposes the manager form and its controls (command buttons, import and export items, an option
 * dropdown and the query tree) so outside code can read and handle them.
 */
namespace IfcViewer
{
    using System.Windows.Forms;
    using Telerik.WinControls.UI;

    public interface IGuiPropertyQueryManagerView
    {
        Button GetDuplicateButton();

        Button GetEditButton();

        Button GetAddButton();

        Button GetRemoveButton();

        RadButtonItem GetImportButton();

        RadButtonItem GetExportButton();

        CommandBarDropDownButton GetOptionButton();

        RadTreeView GetTreeView();

        Form GetForm();
    }
}
