using System.Collections.Generic;
using System.Drawing;
using hqkMyj21WJYfI9YLSr;

namespace ScreenShot.CaptureImage.CaptureSupport
{
    /// <summary>
    /// The annotations drawn on the capture, oldest first.
    /// </summary>
    internal class IToolState
    {
        private readonly List<DrawObject> shapes = new List<DrawObject>();

        internal List<DrawObject> GetShapes() => shapes;

        /// <summary>
        /// The number of annotations.
        /// </summary>
        internal int JamBnxKQu5() => shapes.Count;

        /// <summary>
        /// Removes the newest annotation; false when there is none.
        /// </summary>
        internal bool dB7BaP0Vdn()
        {
            if (shapes.Count == 0)
                return false;
            shapes.RemoveAt(shapes.Count - 1);
            return true;
        }

        /// <summary>
        /// Removes every annotation.
        /// </summary>
        internal void KdaB7NvR4a() => shapes.Clear();

        /// <summary>
        /// Adds an annotation: a Point[] for Arrow and Line, a Rectangle for Rectangle and Ellipse,
        /// a TextAnnotation for Text.
        /// </summary>
        internal void AddRecord(ItemKind.ToolHandle kind, Color color, object item) => shapes.Add(new DrawObject(kind, color, item));
    }
}
