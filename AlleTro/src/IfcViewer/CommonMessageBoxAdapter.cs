/*
 * Shows a ManagedCommonMessageBox as a standard WinForms message box titled with the product name.
 * An empty request returns Cancel without showing anything.
 */
using System.Windows.Forms;

namespace IfcViewer
{
    public class CommonMessageBoxAdapter : IManagedMessageBoxAdapter
    {

        public ManagedCommonDialogResult ShowMessage(ManagedCommonMessageBox managedCommonMessageBox)
        {
            if (managedCommonMessageBox.isEmpty())
                return ManagedCommonDialogResult.Cancel;

            string messageText = managedCommonMessageBox.message;
            MessageBoxButtons buttons = managedCommonMessageBox.button;
            MessageBoxIcon icon = managedCommonMessageBox.icon;

            // The cast through int assumes each ManagedCommonDialogResult value has the same
            // number as the matching DialogResult.
            return (ManagedCommonDialogResult)(int)MessageBox.Show(messageText, Application.ProductName, buttons, icon);
        }
    }
}
