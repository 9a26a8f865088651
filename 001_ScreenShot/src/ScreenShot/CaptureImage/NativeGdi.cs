using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace ScreenShot.CaptureImage
{
    /// <summary>
    /// The Windows screen and device-context calls, and the clipboard copy of a screen area.
    /// </summary>
    internal static class NativeGdi
    {
        internal enum RasterOperation
        {
            SRCCOPY = 0x00CC0020
        }

        /// <summary>
        /// A screen area to copy.
        /// </summary>
        internal struct CapturedImage
        {
            internal Rectangle Bounds;

            internal CapturedImage(Rectangle bounds)
            {
                Bounds = bounds;
            }
        }

        [DllImport("user32.dll")]
        internal static extern IntPtr GetDesktopWindow();

        [DllImport("user32.dll")]
        internal static extern IntPtr GetDC(IntPtr hWnd);

        [DllImport("user32.dll")]
        internal static extern int ReleaseDC(IntPtr hWnd, IntPtr hDC);

        [DllImport("gdi32.dll")]
        internal static extern bool BitBlt(IntPtr hdcDest, int xDest, int yDest, int width, int height, IntPtr hdcSource, int xSource, int ySource, RasterOperation rop);

        /// <summary>
        /// Puts a bitmap of the screen area on the clipboard.
        /// </summary>
        internal static void CopyToClipboard(ref CapturedImage image)
        {
            Rectangle r = image.Bounds;
            Clipboard.SetImage(CaptureImageTool.captureScreen(r.X, r.Y, r.Width, r.Height));
        }
    }
}
