/*
 * Holds one annotation and paints it. The kind decides how the untyped item is cast and drawn, so
 * the item must be the type that kind expects. Draw makes a new 2-pixel pen in the current colour
 * on each call and disposes it. SetColor changes what later paints use and leaves the item as it
 * is.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using App.Text;
using ScreenShot.CaptureImage.ItemKind;

namespace ScreenShot.CaptureImage
{
    /// <summary>
    /// One annotation on the capture: its kind, its colour and what it is drawn from.
    /// </summary>
    internal class DrawObject
    {
        private readonly ToolHandle kind;

        /// <summary>
        /// This is not readonly because SetColor replaces it after creation; the kind and the item
        /// never change.
        /// </summary>
        private Color color;

        private readonly object item;

        internal DrawObject(ToolHandle kind, Color color, object item)
        {
            this.kind = kind;
            this.color = color;
            this.item = item;
        }

        internal ToolHandle GetKind() => kind;

        internal object GetItem() => item;

        internal void SetColor(Color color) => this.color = color;

        /// <summary>
        /// Paints the annotation; a text note is painted only once it is committed (IsEnabled).
        /// </summary>
        internal void Draw(Graphics graphics)
        {
            using (Pen pen = new Pen(color, 2))
            {
                switch (kind)
                {
                    case ToolHandle.Rectangle:
                        graphics.DrawRectangle(pen, (Rectangle)item);
                        break;
                    case ToolHandle.Ellipse:
                        graphics.DrawEllipse(pen, (Rectangle)item);
                        break;
                    case ToolHandle.Arrow:
                        // Only the first two points are used, and the arrow cap goes on the line's
                        // end, so ends[1] is the head. An array of fewer than two points throws
                        // here.
                        Point[] ends = (Point[])item;
                        pen.CustomEndCap = new AdjustableArrowCap(4, 4);
                        graphics.DrawLine(pen, ends[0], ends[1]);
                        break;
                    case ToolHandle.Line:
                        // DrawLines joins every point of the path in order and needs at least two
                        // of them.
                        graphics.DrawLines(pen, (Point[])item);
                        break;
                    case ToolHandle.Text:
                        TextAnnotation note = (TextAnnotation)item;
                        // A note that is not yet committed paints nothing.
                        if (note.IsEnabled)
                        {
                            using (Brush brush = new SolidBrush(color))
                                graphics.DrawString(note.Text, note.Font, brush, note.Bounds);
                        }
                        break;
                }
            }
        }
    }
}
