/*
 * Renderer that draws tool strip arrows as filled triangles and item check marks at sizes derived
 * from IconHelper.GetSmallIconSize(), with 16 as the unscaled reference. Arrows are built around
 * the centre of the arrow rectangle. For items without an image of their own, the check image is
 * painted into an enlarged rectangle; items with an image fall back to the base renderer.
 */
using System.Drawing;
using System.Windows.Forms;

namespace AlleTro
{
    /// <summary>
    /// This class will override the default (non)scaling of the dropdown arrow of a ToolStripMenuItem.
    /// Normally, it just draws the "<","V"or ">" characters based on system font size. This will NOT scale with Windows scaling level.
    /// This class overrides that and will draw a shape which will scale.
    /// </summary>
    internal class ToolStripRendererScalingEnabled : ToolStripProfessionalRenderer
    {
        protected override void OnRenderArrow(ToolStripArrowRenderEventArgs e)
        {
            Rectangle rectangle = e.ArrowRectangle;
            using (Brush brush = new SolidBrush(e.ArrowColor))
            {
                Point point = new Point(rectangle.Left + rectangle.Width / 2, rectangle.Top + rectangle.Height / 2);
                Point[] trianglePoints;
                // x and y are 2 pixels at a small icon size of 16 and grow in proportion: 24 gives
                // 3 and 32 gives 4. The cast truncates, so 20 gives 2.
                int x = (int)(2 * (IconHelper.GetSmallIconSize() / 16f));
                int y = (int)(2 * (IconHelper.GetSmallIconSize() / 16f));

                switch (e.Direction)
                {
                    case ArrowDirection.Up:
                        trianglePoints = new Point[] {
                        new Point(point.X - x, point.Y + 1),
                        new Point(point.X + x + 1, point.Y + 1),
                        new Point(point.X, point.Y - y),
                    };
                        break;
                    case ArrowDirection.Left:
                        trianglePoints = new Point[] {
                        new Point(point.X + x, point.Y - 2 * y),
                        new Point(point.X + x, point.Y + 2 * y),
                        new Point(point.X - x, point.Y),
                    };
                        break;
                    // For a right arrow at size 16 around the centre (10, 10), the points are (8,
                    // 6), (8, 14) and (12, 10), 2x wide and 4y tall. Up and down arrows are 2x+1
                    // wide and y+1 tall.
                    case ArrowDirection.Right:
                        trianglePoints = new Point[] {
                        new Point(point.X - x, point.Y - 2 * y),
                        new Point(point.X - x, point.Y + 2 * y),
                        new Point(point.X + x, point.Y),
                    };
                        break;
                    case ArrowDirection.Down:
                    // Any direction other than the three above is drawn as a down arrow.
                    default:
                        trianglePoints = new Point[] {
                        new Point(point.X - x, point.Y - 1),
                        new Point(point.X + x + 1, point.Y - 1),
                        new Point(point.X, point.Y + y),
                    };
                        break;
                }

                e.Graphics.FillPolygon(brush, trianglePoints);
            }
        }
        protected override void OnRenderItemCheck(ToolStripItemImageRenderEventArgs e)
        {
            // Items with their own image keep the default drawing, but the base renderer gets a
            // null image in their place.
            if (e.Item.Image == null)
            {
                OnRenderItemCheckDraw(e);
            }
            else
            {
                //if the item has an image, use the default implementation
                base.OnRenderItemCheck(new ToolStripItemImageRenderEventArgs(e.Graphics, e.Item, null, e.ImageRectangle));
            }
        }

        private void OnRenderItemCheckDraw(ToolStripItemImageRenderEventArgs e)
        {
            Rectangle imageRectangle = e.ImageRectangle;
            Image image = e.Image;
            float scale = (float)(IconHelper.GetSmallIconSize() / 16f);
            // Only the size is scaled and the location stays, so the rectangle grows right and
            // down. At size 24, a 16 by 16 rectangle becomes 24 by 24.
            imageRectangle.Size = new Size((int)(imageRectangle.Size.Width * scale), (int)(imageRectangle.Size.Height * scale));

            // Nothing is drawn if there is no image, or if the rectangle's size and location are
            // all zero.
            if (imageRectangle != Rectangle.Empty && image != null)
            {
                bool disposeImage = false;
                if (!e.Item.Enabled)
                {
                    // Disabled items get a greyed copy, which is disposed after drawing; the
                    // event's own image is never disposed here.
                    image = ToolStripProfessionalRenderer.CreateDisabledImage(image);
                    disposeImage = true;
                }

                // The base renderer paints its part in the enlarged rectangle without any image.
                // The image is then drawn over it, scaled from its full size.
                base.OnRenderItemCheck(new ToolStripItemImageRenderEventArgs(e.Graphics, e.Item, null, imageRectangle));
                e.Graphics.DrawImage(image, imageRectangle, new Rectangle(Point.Empty, image.Size), GraphicsUnit.Pixel);

                if (disposeImage) image.Dispose();
            }
        }
    }
}
