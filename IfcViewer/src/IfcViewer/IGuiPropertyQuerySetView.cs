/*
 * Exposes a name-and-description form with its text boxes, labels, and save and cancel buttons for
 * callers to drive.
 */
namespace IfcViewer
{
    using System.Windows.Forms;

    public interface IGuiPropertyQuerySetView
    {
        Form GetForm();

        TextBox GetTextBoxName();

        TextBox GetTextBoxDescription();

        Label GetLabelName();

        Label GetLabelDescription();

        Button GetButtonSave();

        Button GetButtonCancel();
    }
}
