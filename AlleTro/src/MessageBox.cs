/*
 * Wraps MessageBox.Show, using the application's product name as the caption. ShowMessage and
 * ShowErrorMessage show an OK box, with a new top-most form as owner in every case except
 * ShowMessage with a null parent. Show copies a ManagedCommonMessageBox into the CommonMessageBox
 * struct and shows its message, buttons and icon.
 */
using System.Windows.Forms;
using IfcViewer;

namespace AlleTro
{
    public static class MessageBoxHelper
    {
        public static void ShowMessage(Form parent, string message)
        {
            // The parent only selects the branch; it is not itself used as the owner.
            if (parent != null)
                MessageBox.Show(
                    new Form { TopMost = true },
                    message,
                    Application.ProductName,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
            else
                MessageBox.Show(message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public static void ShowErrorMessage(string message)
        {
            MessageBox.Show(
                new Form { TopMost = true },
                message,
                Application.ProductName,
                MessageBoxButtons.OK,
                MessageBoxIcon.Error);
        }

        public static DialogResult Show(ManagedCommonMessageBox cMessageBox)
        {
            CommonMessageBox messageBox = new CommonMessageBox(cMessageBox);

            // An empty message shows nothing and returns DialogResult.None; a null message throws
            // at Length.
            if (messageBox.GetMessage().Length == 0) return DialogResult.None;

            return MessageBox.Show(messageBox.GetMessage(),
                      Application.ProductName,
                      messageBox.GetButtons(),
                      messageBox.GetIcon());
        }
    }

    /// <summary>
    /// Read-only copy of the message, buttons and icon taken from a ManagedCommonMessageBox.
    /// </summary>
    public struct CommonMessageBox
    {
        private readonly string message;
        private readonly MessageBoxButtons button;
        private readonly MessageBoxIcon icon;

        public CommonMessageBox(ManagedCommonMessageBox messageBox)
        {
            message = messageBox.message;
            button = messageBox.button;
            icon = messageBox.icon;
        }

        public string GetMessage()
        {
            return message;
        }
        public MessageBoxButtons GetButtons()
        {
            return button;
        }
        public MessageBoxIcon GetIcon()
        {
            return icon;
        }

    }

}
