using System.Drawing;

namespace ScreenShot.CaptureImage
{
    /// <summary>
    /// The colours of the selection: its translucent fill while it is drawn, its border and its
    /// handles.
    /// </summary>
    public class CaptureImageToolColorTable
    {
        public Color BackColorNormal => Color.FromArgb(0, 174, 255);

        public Color BorderColor => Color.FromArgb(0, 174, 255);

        public Color CornerMarkerColor => Color.FromArgb(0, 174, 255);
    }
}
