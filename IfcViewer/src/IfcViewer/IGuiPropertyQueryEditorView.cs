/*
 * Exposes the editor form, its save button, name text box and rules grid so callers can drive
 * them.
 */
namespace IfcViewer
{
    using System.Windows.Forms;
    using Telerik.WinControls.UI;

    public interface IGuiPropertyQueryEditorView
    {
        Form GetForm();

        Button GetSaveButton();

        TextBox GetPropertyQueryNameTextBox();

        RadGridView GetSmartRulesGridView();
    }
}
