/*
 * A Telerik RadButton with all four corners rounded at radius 5 and a two-colour fill:
 * backgroundColor normally, and hoverColor while the pointer is over the button.
 */
using System;
using Telerik.WinControls.UI;
using Telerik.WinControls.Primitives;
using Telerik.WinControls;

public class RoundRadButton : RadButton
{
    public System.Drawing.Color backgroundColor;

    public System.Drawing.Color hoverColor;

    public RoundRadButton()
    {
        
    }

    /// <summary>
    /// Reporting the base RadButton's class name lets theme styling meant for RadButton apply to
    /// this subclass.
    /// </summary>
    public override string ThemeClassName
    {
        get
        {
            return typeof(RadButton).FullName;
        }
    }

    protected override void OnLoad(System.Drawing.Size desiredSize)
    {
        RoundRectShape roundedShape = new RoundRectShape();
        roundedShape.BottomLeftRounded = true;
        roundedShape.BottomRightRounded = true;
        roundedShape.TopLeftRounded = true;
        roundedShape.TopRightRounded = true;
        roundedShape.Radius = 5;
        this.ButtonElement.Shape = roundedShape;
        base.OnLoad(desiredSize);
        
        this.MouseEnter += mouseEnter;
        this.MouseLeave += mouseLeave;
        // The colour fields are read when the control loads and on each mouse enter and leave, so
        // set them before loading; a later change shows only at the next mouse enter or leave.
        this.ButtonElement.ButtonFillElement.BackColor = backgroundColor;        
    }

    private void mouseEnter(object sender, EventArgs e)
    {
        this.ButtonElement.ButtonFillElement.BackColor = hoverColor;
    }

    private void mouseLeave(object sender, EventArgs e)
    {
        this.ButtonElement.ButtonFillElement.BackColor = backgroundColor;
    }
}
