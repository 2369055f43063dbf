/*
 * Exposes a separator and two menu items so callers can place them.
 */
namespace IfcViewer
{
    using System.Windows.Forms;

    public interface IGuiPropertyQueryMenuView
    {
        ToolStripSeparator GetSeparator();

        ToolStripMenuItem GetMenuItem();

        ToolStripMenuItem GetImportMenuItem();
    }
}
