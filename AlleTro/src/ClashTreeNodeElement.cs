/*
 * Tree node element that puts a ClashTreeNodeContentElement in as its content and forwards status
 * icon and status text updates to it. It stretches vertically but not horizontally.
 */
using System;
using System.Drawing;
using Telerik.WinControls;
using Telerik.WinControls.Elements;
using Telerik.WinControls.Layouts;
using Telerik.WinControls.Primitives;
using Telerik.WinControls.UI;

namespace AlleTro
{
    public class ClashTreeNodeElement : TreeNodeElement
    {
        protected override void InitializeFields()
        {
            base.InitializeFields();
            this.StretchHorizontally = false;
            this.StretchVertically = true;
        }
        protected override TreeNodeContentElement CreateContentElement()
        {
            // The base node element calls this to build its content, so every node gets the status
            // children.
            return new ClashTreeNodeContentElement();
        }
        protected override Type ThemeEffectiveType
        {
            get { return typeof(TreeNodeElement); }
        }

        public void SetStatusIcon(Image image)
        {
            // The cast yields null for any other content type, and the update is then skipped.
            ClashTreeNodeContentElement contentElement = this.ContentElement as ClashTreeNodeContentElement;
            if (contentElement != null)
            {
                contentElement.SetStatusIcon(image);
            }
        }

        public void SetStatusText(System.String text)
        {
            ClashTreeNodeContentElement contentElement = this.ContentElement as ClashTreeNodeContentElement;
            if (contentElement != null)
            {
                contentElement.SetStatusText(text);
            }
        }
    }
}
