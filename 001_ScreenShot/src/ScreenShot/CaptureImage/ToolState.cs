using System.Collections.Generic;
using System.Drawing;

namespace ScreenShot.CaptureImage.CaptureSupport
{
    /// <summary>
    /// The annotations drawn on the capture, oldest first.
    /// </summary>
    internal class ToolState
    {
        private readonly List<DrawObject> shapes = new List<DrawObject>();

        internal List<DrawObject> GetShapes() => shapes;

        /// <summary>
        /// The number of annotations.
        /// </summary>
        internal int GetCount() => shapes.Count;

        /// <summary>
        /// Removes the newest annotation; false when there is none.
        /// </summary>
        internal bool RemoveNewest()
        {
            if (shapes.Count == 0)
                return false;
            shapes.RemoveAt(shapes.Count - 1);
            return true;
        }

        /// <summary>
        /// Removes every annotation.
        /// </summary>
        internal void Clear() => shapes.Clear();

        /// <summary>
        /// Adds an annotation: a Point[] for Arrow and Line, a Rectangle for Rectangle and Ellipse,
        /// a TextAnnotation for Text.
        /// </summary>
        internal void AddRecord(ItemKind.ToolHandle kind, Color color, object item) => shapes.Add(new DrawObject(kind, color, item));
    }
}
