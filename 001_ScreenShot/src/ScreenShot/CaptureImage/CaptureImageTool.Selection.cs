/*
 * Captures the screen into bitmaps and keeps a rectangular selection on the form that the user can
 * draw, resize by one of eight handle squares, or drag as a whole. A drag builds rawSelectionRect
 * from startPoint and the pointer, and its width or height may be negative. ClampRectangle turns
 * that into the positive SelectionRect used for painting, hit-testing and handle layout.
 * BuildHandleRects derives the handle squares from SelectionRect, UpdateHoverCursor picks
 * ActiveHandle from those squares, and ResizeOrMoveSelection then acts on that ActiveHandle.
 * ResetSelection clears this shared state together with the toolbar, text input and shapes.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace ScreenShot.CaptureImage
{
    /// <summary>
    /// 截图保存为图片
    /// </summary>
    public partial class CaptureImageTool : Form
    {
        #region 方法

        /// <summary>
        /// 按系统DPI截取屏幕图像
        /// </summary>
        /// <returns></returns>
        private Image CreateDpiScaledImage()
        {
            float dpi = GetSystemDpi();
            Size realSize = new Size();
            // Converts logical bounds to physical pixels: at 144 DPI the ratio is 1.5, so a
            // 1920x1080 form becomes a 2880x1620 bitmap.
            float ratio = dpi / 96f;
            Rectangle r = this.Bounds;
            realSize.Width = (int)(r.Size.Width * ratio);
            realSize.Height = (int)(r.Size.Height * ratio);
            Bitmap bImage = new Bitmap(realSize.Width, realSize.Height, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
            // Only records the DPI in the bitmap's metadata; the pixel count is set by realSize
            // above.
            bImage.SetResolution(dpi, dpi);
            Graphics g = Graphics.FromImage(bImage);
            // Copies from screen origin (0,0), not from the form's location, over the scaled size.
            g.CopyFromScreen(0, 0, 0, 0, realSize);
            g.Dispose();
            return bImage;
        }

        /// <summary>
        /// 截取窗体区域图像
        /// </summary>
        /// <returns></returns>
        private Image CaptureFormBounds()
        {
            Rectangle r = this.Bounds;
            Bitmap bImage = new Bitmap(r.Width, r.Height, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
            Graphics g = Graphics.FromImage(bImage);
            // While the HDC is held the Graphics object must not be used, so it is released at the
            // end before Dispose.
            IntPtr hdcDst = g.GetHdc();

            IntPtr hWnd = NativeGdi.GetDesktopWindow();
            //获取屏幕图像的绘图图面 
            IntPtr hdcSource = NativeGdi.GetDC(hWnd);
            // The desktop source offset is (0,0), so this copies the top-left area of the desktop
            // at the form's size, wherever the form sits.
            NativeGdi.BitBlt(hdcDst, 0, 0, this.Width, this.Height, hdcSource, 0, 0, NativeGdi.RasterOperation.SRCCOPY);
            NativeGdi.ReleaseDC(hWnd, hdcSource);
            g.ReleaseHdc(hdcDst);
            g.Dispose();

            //返回截屏图像 
            return bImage;
        }
        #endregion

        #region  截图区域
        /// <summary>
        /// 截图区域
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <returns></returns>
        public static Bitmap captureScreen(int x, int y, int width, int height)
        {
            Bitmap bitmap = new Bitmap(width, height);
            Graphics graphics = Graphics.FromImage(bitmap);
            try
            {
                // Screen point (x,y) lands at the bitmap's origin, and the bitmap's size sets how
                // much is copied.
                graphics.CopyFromScreen(new System.Drawing.Point(x, y), new System.Drawing.Point(0, 0), bitmap.Size);
                graphics.Flush();
            }
            finally
            {
                if (graphics != null)
                    graphics.Dispose();
            }
            return bitmap;
        }

        public static Bitmap GetDestopImage2()
        {
            // Uses the primary screen's bounds only, so other monitors are not included.
            Rectangle rect = System.Windows.Forms.Screen.PrimaryScreen.Bounds;
            System.Drawing.Size size = rect.Size;
            return CaptureImageTool.captureScreen(0, 0, size.Width, size.Height);
        }
        #endregion
        #region 绘制选择区域
        /// <summary>
        /// 根据起点与当前点计算选择区域
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        private Rectangle UpdateSelectionRect(Point e)
        {
            // The raw rectangle keeps its sign: start (100,100) with pointer (40,60) gives X=100,
            // Y=100, Width=-60, Height=-40, which records the corner the drag is anchored to.
            rawSelectionRect = Rectangle.FromLTRB(startPoint.X, startPoint.Y, e.X, e.Y);
            // For the example above this returns X=40, Y=60, Width=60, Height=40.
            return ClampRectangle(rawSelectionRect);
        }

        /// <summary>
        /// 获取正确的矩形 当长度或高度为负数时
        /// </summary>
        /// <param name="rectangle"></param>
        /// <returns></returns>
        private Rectangle ClampRectangle(Rectangle rectangle)
        {
            Rectangle returnRectangle = new Rectangle();
            if (rectangle.Width >= 0)
            {
                returnRectangle.X = rectangle.X;
            }
            else
            {
                // With a negative width, Right (X + Width) is the true left edge.
                returnRectangle.X = rectangle.Right;
            }
            if (rectangle.Height >= 0)
            {
                returnRectangle.Y = rectangle.Y;
            }
            else
            {
                returnRectangle.Y = rectangle.Bottom;
            }
            // A click with no movement gives 1x1 rather than an empty rectangle.
            returnRectangle.Width = Math.Max(1, Math.Abs(rectangle.Width));
            returnRectangle.Height = Math.Max(1, Math.Abs(rectangle.Height));
            return returnRectangle;
        }

        /// <summary>
        /// 锚点位置
        /// </summary>
        private void BuildHandleRects()
        {
            // Each handle is a 5x5 square centred on a corner or edge midpoint, hence the -2
            // offsets.
            Rectangle rect = SelectionRect;
            int xStart = rect.X;
            // Integer division: a width of 7 puts the middle at X+3.
            int middleXStart = xStart + rect.Width / 2;
            int middleYStart = rect.Y + rect.Height / 2;
            var anchors = HandleRects;
            // Cleared first so each rebuild replaces the previous eight entries instead of adding
            // to them.
            anchors.Clear();

            anchors.Add(SelectionHandles.HandleKind.TopLeft, new Rectangle(xStart - 2, rect.Y - 2, 5, 5));

            anchors.Add(SelectionHandles.HandleKind.TopRight, new Rectangle(rect.Right - 2, rect.Y - 2, 5, 5));

            anchors.Add(SelectionHandles.HandleKind.BottomLeft, new Rectangle(xStart - 2, rect.Bottom - 2, 5, 5));

            anchors.Add(SelectionHandles.HandleKind.BottomRight, new Rectangle(rect.Right - 2, rect.Bottom - 2, 5, 5));

            anchors.Add(SelectionHandles.HandleKind.TopMiddle, new Rectangle(middleXStart - 2, rect.Y - 2, 5, 5));

            anchors.Add(SelectionHandles.HandleKind.BottomMiddle, new Rectangle(middleXStart - 2, rect.Bottom - 2, 5, 5));

            anchors.Add(SelectionHandles.HandleKind.MiddleLeft, new Rectangle(xStart - 2, middleYStart - 2, 5, 5));

            anchors.Add(SelectionHandles.HandleKind.MiddleRight, new Rectangle(rect.Right - 2, middleYStart - 2, 5, 5));
        }

        /// <summary>
        /// 设置指针样式、当前锚点
        /// </summary>
        /// <param name="e"></param>
        private void UpdateHoverCursor(Point e)
        {
            ActiveHandle = SelectionHandles.HandleKind.Default;
            // The first handle in enumeration order that contains the point wins, which matters
            // when squares overlap on a very small selection.
            foreach (SelectionHandles.HandleKind position in HandleRects.Keys)
            {
                Rectangle anchorRect = HandleRects[position];
                if (anchorRect.Contains(e))
                {
                    ActiveHandle = position;
                    break;
                }
            }
            // Handles take priority over the interior; the inside means move only when no handle
            // was hit.
            if (ActiveHandle == SelectionHandles.HandleKind.Default)
            {
                Rectangle rect = SelectionRect;
                if (rect.Contains(e))
                {
                    ActiveHandle = SelectionHandles.HandleKind.MoveRectangle;
                }
            }

            switch (ActiveHandle)
            {
                case SelectionHandles.HandleKind.TopLeft:
                case SelectionHandles.HandleKind.BottomRight:
                    this.Cursor = Cursors.SizeNWSE;
                    break;
                case SelectionHandles.HandleKind.TopRight:
                case SelectionHandles.HandleKind.BottomLeft:
                    this.Cursor = Cursors.SizeNESW;
                    break;
                case SelectionHandles.HandleKind.MiddleLeft:
                case SelectionHandles.HandleKind.MiddleRight:
                    this.Cursor = Cursors.SizeWE;
                    break;
                case SelectionHandles.HandleKind.TopMiddle:
                case SelectionHandles.HandleKind.BottomMiddle:
                    this.Cursor = Cursors.SizeNS;
                    break;
                case SelectionHandles.HandleKind.MoveRectangle:
                    this.Cursor = Cursors.SizeAll;
                    break;
                default:
                    // Outside both the handles and the selection, the normal selection cursor is
                    // shown.
                    this.Cursor = SelectCursor;
                    break;
            }
        }

        /// <summary>
        /// 移动后的矩形
        /// </summary>
        /// <param name="e"></param>
        private void ResizeOrMoveSelection(Point e)
        {
            // Works on the raw rectangle, not the clamped one, so dragging an edge past the
            // opposite edge makes the size negative instead of jumping.
            Rectangle moveRectangle = rawSelectionRect;
            int startX = moveRectangle.Left;
            int startY = moveRectangle.Top;
            int endX = moveRectangle.Right;
            int endY = moveRectangle.Bottom;
            bool moved = false;
            // Default matches no case, so the rectangle is rebuilt from its own unchanged edges.
            switch (ActiveHandle)
            {
                case SelectionHandles.HandleKind.TopMiddle:
                    startY = e.Y;
                    break;
                case SelectionHandles.HandleKind.BottomMiddle:
                    endY = e.Y;
                    break;
                case SelectionHandles.HandleKind.MiddleLeft:
                    startX = e.X;
                    break;
                case SelectionHandles.HandleKind.MiddleRight:
                    endX = e.X;
                    break;
                case SelectionHandles.HandleKind.TopLeft:
                    startX = e.X;
                    startY = e.Y;
                    break;
                case SelectionHandles.HandleKind.TopRight:
                    endX = e.X;
                    startY = e.Y;
                    break;
                case SelectionHandles.HandleKind.BottomLeft:
                    startX = e.X;
                    endY = e.Y;
                    break;
                case SelectionHandles.HandleKind.BottomRight:
                    endX = e.X;
                    endY = e.Y;
                    break;
                case SelectionHandles.HandleKind.MoveRectangle:
                    // Offsets by the change since the last pointer position: startPoint (50,50)
                    // and pointer (55,48) move the rectangle by (5,-2).
                    moveRectangle.Offset(e.X - startPoint.X, e.Y - startPoint.Y);
                    moved = true;
                    break;
            }
            // For a handle the rectangle is rebuilt from its edited edges: raw X=10, Width=100
            // with MiddleRight at x=5 gives Width=-5, which clamps to X=5, Width=5.
            if (!moved)
            {
                moveRectangle.X = startX;
                moveRectangle.Y = startY;
                moveRectangle.Width = endX - startX;
                moveRectangle.Height = endY - startY;
            }
            // startPoint now serves as the previous pointer position, so each call moves the
            // rectangle by a small step.
            startPoint = e;
            rawSelectionRect = moveRectangle;
            // The raw rectangle is stored unclamped for the next call, and the clamped form is
            // what gets painted and hit-tested.
            SelectionRect = ClampRectangle(moveRectangle);
        }

        /// <summary>
        /// 重置选择区域
        /// </summary>
        private void ResetSelection()
        {
            // Both rectangles become zero-sized, so the selection has no area to hit-test.
            rawSelectionRect = Rectangle.Empty;
            SelectionRect = Rectangle.Empty;
            ActiveHandle = SelectionHandles.HandleKind.Default;
            HideToolbar();
            // The text box is cleared only when it is showing.
            if (textInput.Visible)
            {
                ClearTextBox();
            }
            ClearState(ActiveShapes);
            // Requests a repaint so the cleared selection disappears from the screen.
            this.Invalidate();
        }
        #endregion
    }
}
