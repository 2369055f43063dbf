/*
 * Tree node element that stretches vertically but not horizontally, uses the status content
 * element as its content, and takes its theme styles from the standard node element.
 */
using System.Windows.Forms;
using Telerik.WinControls.UI;

internal class StatusTreeNodeElement : TreeNodeElement
{
    protected override void InitializeFields()
    {
        base.InitializeFields();
        this.StretchHorizontally = false;
        this.StretchVertically = true;
    }

    protected override TreeNodeContentElement CreateContentElement()
    {
        return new StatusTreeNodeContentElement();
    }

    protected override System.Type ThemeEffectiveType => typeof(TreeNodeElement);
}
