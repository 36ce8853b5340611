using System.Drawing;
using System.Drawing.Drawing2D;

namespace Common.Extensions
{
    public static class GraphicsExtensions
    {
        /// <summary>
        /// Draws the outline of a rectangle whose corners are quarter ellipses of the given radii.
        /// Like DrawRectangle, the outline is kept on the pixels inside the rectangle.
        /// </summary>
        public static void DrawRoundedRectangle(this Graphics graphics, Pen pen, Rectangle rectangle, int xRadius, int yRadius)
        {
            var outline = new Rectangle(rectangle.X, rectangle.Y, rectangle.Width - 1, rectangle.Height - 1);
            using (var path = CreateRoundedRectanglePath(outline, xRadius, yRadius))
            {
                graphics.DrawPath(pen, path);
            }
        }

        /// <summary>
        /// Fills the left part (0 to 1) of the rounded rectangle, e.g. 0.25 fills its left quarter.
        /// </summary>
        public static void FillRoundedRectangleLeftPart(this Graphics graphics, Brush brush, Rectangle rectangle, int xRadius, int yRadius, float part)
        {
            using (var path = CreateRoundedRectanglePath(rectangle, xRadius, yRadius))
            {
                var state = graphics.Save();
                graphics.SetClip(new RectangleF(rectangle.X, rectangle.Y, rectangle.Width * part, rectangle.Height), CombineMode.Intersect);
                graphics.FillPath(brush, path);
                graphics.Restore(state);
            }
        }

        private static GraphicsPath CreateRoundedRectanglePath(Rectangle rectangle, int xRadius, int yRadius)
        {
            int width = xRadius * 2;
            int height = yRadius * 2;

            var path = new GraphicsPath();
            path.AddArc(rectangle.X, rectangle.Y, width, height, 180, 90);
            path.AddArc(rectangle.Right - width, rectangle.Y, width, height, 270, 90);
            path.AddArc(rectangle.Right - width, rectangle.Bottom - height, width, height, 0, 90);
            path.AddArc(rectangle.X, rectangle.Bottom - height, width, height, 90, 90);
            path.CloseFigure();

            return path;
        }
    }
}
