/*
 * Replaces the default content of a RadTreeView node with three children: the node's text on the
 * left, and a status icon and a status text at the top right. Synchronize copies the node's text
 * and image index and turns off the built-in text drawing, so only the child paints the label.
 * SetStatusText also narrows the text area, so a long label ends in an ellipsis before it reaches
 * the status text.
 */
using System;
using System.Drawing;
using Telerik.WinControls;
using Telerik.WinControls.Elements;
using Telerik.WinControls.Layouts;
using Telerik.WinControls.UI;

namespace AlleTro
{
    public class ClashTreeNodeContentElement : TreeNodeContentElement
    {

        /// <summary>
        /// Set from NodeElement on every Synchronize, before its data is read.
        /// </summary>
        private TreeNodeElement treenodeElement;
        private LightVisualElement textElement;
        private RadLabelElement statusImage;
        private LightVisualElement statusText;

        /// <summary>
        /// The base children are created first. The three new ones get zero margins, so their
        /// placement comes from alignment and from the margin that SetStatusText sets.
        /// </summary>
        protected override void CreateChildElements()
        {
            base.CreateChildElements();
            this.textElement = new LightVisualElement();
            this.textElement.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.textElement.Padding = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.textElement.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.textElement.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            this.textElement.StretchHorizontally = true;
            this.textElement.AutoEllipsis = true;
            this.Children.Add(this.textElement);

            this.statusImage = new RadLabelElement();
            this.statusImage.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.statusImage.Alignment = System.Drawing.ContentAlignment.TopRight;
            this.statusImage.ImageAlignment = System.Drawing.ContentAlignment.TopRight;
            this.statusImage.Text = "";
            this.statusImage.BackColor = Color.Transparent;
            // Mouse input passes through this label, so a click on the icon reaches the node
            // beneath it.
            this.statusImage.ShouldHandleMouseInput = false;
            this.statusImage.StretchHorizontally = true;
            this.statusImage.StretchVertically = true;
            this.statusImage.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            this.Children.Add(this.statusImage);

            this.statusText = new LightVisualElement();
            this.statusText.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.statusText.Padding = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.statusText.Alignment = System.Drawing.ContentAlignment.TopRight;
            this.statusText.TextAlignment = System.Drawing.ContentAlignment.TopRight;
            this.statusText.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // Not stretched, so its measured width is just the width of its text, which
            // SetStatusText relies on.
            this.statusText.StretchHorizontally = false;
            this.statusText.Image = null;
            this.statusText.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.statusText.Text = "";
            this.Children.Add(this.statusText);
        }

        /// <summary>
        /// Themes then style this subclass like a plain TreeNodeContentElement.
        /// </summary>
        protected override Type ThemeEffectiveType
        {
            get { return typeof(TreeNodeContentElement); }
        }
        protected override void InitializeFields()
        {
            base.InitializeFields();
            this.StretchHorizontally = true;
        }
        public override void Synchronize()
        {
            base.Synchronize();
            // Without this, the base would also draw the node text, and the label would appear
            // twice.
            this.DrawText = false;

            this.treenodeElement = this.NodeElement;

            this.textElement.Text = this.treenodeElement.Data.Text;
            this.ImageIndex = this.treenodeElement.ImageIndex;
        }
        public void SetStatusIcon(Image image)
        {
            this.statusImage.Image = image;
        }

        public void SetStatusText(String text)
        {
            this.statusText.Text = text;
            this.statusText.Measure(new SizeF(float.PositiveInfinity, float.PositiveInfinity));
            // The label's right margin reserves the status width plus 2. A measured width of 37.6
            // gives (int)39.6 = 39 pixels, and the margin is never less than 2.
            this.textElement.Margin = new System.Windows.Forms.Padding(0, 0, (int)(this.statusText.DesiredSize.Width + 2), 0);
        }
    }
}
