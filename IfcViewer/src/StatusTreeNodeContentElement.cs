/*
 * Displays a tree node's text on the left and a status image and status text on the right,
 * replacing the base content element's own text drawing. Synchronize turns base text drawing off
 * and copies the node's text and image index into this element. Setting StatusText measures the
 * new status text and widens the right margin of the main text by that amount, so the two do not
 * overlap. Theme styles are those of the standard content element.
 */
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.Primitives;
using Telerik.WinControls.UI;

internal class StatusTreeNodeContentElement : TreeNodeContentElement
{
    private TreeNodeElement _treeNodeElement;
    private LightVisualElement _textElement;
    private RadLabelElement _statusImageElement;
    private LightVisualElement _statusTextElement;

    protected override void CreateChildElements()
    {
        base.CreateChildElements();

        this.ShouldHandleMouseInput = false;

        _textElement = new LightVisualElement
        {
            ShouldHandleMouseInput = false,
            Margin = new Padding(0, 0, 0, 0),
            Padding = new Padding(0, 0, 0, 0),
            TextAlignment = ContentAlignment.TopLeft,
            Visibility = ElementVisibility.Visible,
            StretchHorizontally = true,
            AutoEllipsis = true
        };
        this.Children.Add(_textElement);

        _statusImageElement = new RadLabelElement
        {
            ShouldHandleMouseInput = false,
            Margin = new Padding(0, 0, 0, 0),
            Alignment = ContentAlignment.TopRight,
            ImageAlignment = ContentAlignment.TopRight,
            Text = string.Empty,
            BackColor = Color.Transparent,
            StretchHorizontally = true,
            StretchVertically = true,
            Visibility = ElementVisibility.Visible
        };
        this.Children.Add(_statusImageElement);

        _statusTextElement = new LightVisualElement
        {
            ShouldHandleMouseInput = false,
            Margin = new Padding(0, 0, 0, 0),
            Padding = new Padding(0, 0, 0, 0),
            Alignment = ContentAlignment.TopRight,
            TextAlignment = ContentAlignment.TopRight,
            Visibility = ElementVisibility.Visible,
            StretchHorizontally = false,
            Image = null,
            TextImageRelation = TextImageRelation.TextAboveImage
        };
        this.Children.Add(_statusTextElement);
    }

    /// <summary>
    /// Returning the base type lets theme styles written for the standard content element apply to
    /// this subclass.
    /// </summary>
    protected override System.Type ThemeEffectiveType => typeof(TreeNodeContentElement);

    protected override void InitializeFields()
    {
        base.InitializeFields();
        this.StretchHorizontally = true;
    }

    public override void Synchronize()
    {
        base.Synchronize();
        // Turning off the base text drawing stops the node text from being painted a second time,
        // since _textElement already shows it.
        this.DrawText = false;
        _treeNodeElement = this.NodeElement;
        this._textElement.Text = this._treeNodeElement.Data.Text;
        this.ImageIndex = _treeNodeElement.ImageIndex;
    }

    public virtual Image StatusIcon
    {
        get => this._statusImageElement.Image;
        set => _statusImageElement.Image = value;
    }

    public virtual string StatusText
    {
        get => _statusTextElement.Text;
        set 
        { 
            _statusTextElement.Text = value;
            // Measuring with unlimited space gives the text's natural width. For example, a status
            // text measured at 40 pixels sets a right margin of 42 on the main text, and
            // AutoEllipsis then cuts the main text off before it reaches the status text.
            _statusTextElement.Measure(new SizeF(float.PositiveInfinity, float.PositiveInfinity));
            _textElement.Margin = new Padding(0,0, (int)(_statusTextElement.DesiredSize.Width + 2),0);
        }
    }
}
