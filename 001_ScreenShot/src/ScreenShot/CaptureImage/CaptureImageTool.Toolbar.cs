/*
 * Partial form code that places the drawing toolbar and its color selector around the capture
 * selection, shows and hides them, prepares the text input box, turns a finished mouse gesture
 * into a shape record in ActiveShapes, and copies screen regions to the clipboard. PositionToolbar
 * writes drawTools.DockStyle, and PositionColorSelector reads it, so the toolbar must be placed
 * before the selector. BeginDrag and ConfigureTextBox do nothing unless startPoint lies inside
 * SelectionRect. On load the form exits when another process with the same name is running.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using App.Cursors;
using App.Text;

namespace ScreenShot.CaptureImage
{
    public partial class CaptureImageTool : Form
    {
        #region Set Toolbar Position
        /// <summary>
        /// Places the color selector at the proper spot next to the drawing tool bar based on how the tool bar is docked.
        /// </summary>
        private void PositionColorSelector()
        {
            int x = 0;
            int y = 0;
            Rectangle rectToolbar = drawTools.Bounds;

            DrawToolsDockStyle dockStyle = drawTools.DockStyle;
            // Top and BottomUp both put the selector above the toolbar and Bottom puts it below;
            // any other dock style leaves x and y at 0, so the selector shows at the form's
            // top-left corner.
            if (dockStyle == DrawToolsDockStyle.Top || dockStyle == DrawToolsDockStyle.BottomUp)
            {
                // Put the color selector above the toolbar
                x = rectToolbar.X;
                // Leaves a 2-pixel gap, e.g. toolbar Y 100 and selector height 30 give y = 68.
                y = rectToolbar.Y - colorSelector.Height - 2;
            }
            else if (dockStyle == DrawToolsDockStyle.Bottom)
            {
                // Put the color selector below the toolbar
                x = rectToolbar.X;
                y = rectToolbar.Bottom + 2;
            }

            colorSelector.Location = new Point(x, y);
            colorSelector.Visible = true;
        }
        /// <summary>
        /// Positions the toolbar below the capture rectangle if there is room,
        /// otherwise above it, otherwise inside it at the bottom.
        /// </summary>
        private void PositionToolbar()
        {
            System.Drawing.Rectangle r = SelectionRect;
            Rectangle rectClient = this.ClientRectangle;

            // Aligns the toolbar's right edge 2 pixels inside the selection's right edge, e.g.
            // Right 500 and width 200 give x = 298.
            int x = r.Right - this.drawTools.Width - 2;
            int y = 0;
            DrawToolsDockStyle dockStyle = DrawToolsDockStyle.None;

            // First, try to fit it below
            bool bfit = (r.Bottom + drawTools.Height + 2) <= rectClient.Bottom;

            // Below is tried first, e.g. selection bottom 700, toolbar height 30 and client bottom
            // 720 give 732 > 720, so it does not fit and the top is tried next.
            if (bfit)
            {
                y = r.Bottom + 2;
                dockStyle = DrawToolsDockStyle.Bottom;
            }
            else if (r.Y - this.drawTools.Height - 2 >= rectClient.Top)
            {
                y = r.Y - this.drawTools.Height - 2;
                dockStyle = DrawToolsDockStyle.Top;
            }
            else
            {
                // Not enough room on top or bottom, place it
                // inside at the bottom.
                y = r.Bottom - this.drawTools.Height - 2;
                // BottomUp makes PositionColorSelector put the selector above the toolbar, which
                // here lies inside the selection.
                dockStyle = DrawToolsDockStyle.BottomUp;
            }

            // PositionColorSelector relies on this dock style, so it must be set before that
            // method runs.
            drawTools.DockStyle = dockStyle;
            drawTools.Location = new Point(x, y);
            drawTools.Visible = true;
        }
        #endregion

        #region Show,Hide Toolbar
        /// <summary>
        /// Hides the toolbar and the color selector.
        /// </summary>
        private void HideToolbar()
        {
            this.drawTools.Visible = false;
            // Refresh repaints now so the hidden toolbar does not linger on screen.
            this.drawTools.Refresh();
            HideColorSelector();
        }
        /// <summary>
        /// Hides the color selector if it is shown.
        /// </summary>
        private void HideColorSelector()
        {
            // Skips the hide and repaint when the selector is already hidden.
            if (!colorSelector.Visible)
                return;

            this.colorSelector.Visible = false;
            this.colorSelector.Refresh();
        }
        #endregion

        #region TextBox Methods
        private void ConfigureTextBox()
        {
            Rectangle selection = SelectionRect;
            if (!selection.Contains(startPoint))
                return;

            // The box spans startPoint to dragOrigin; Inflate(-1, -1) then shrinks it by 1 pixel
            // on every side, 2 in total on each axis.
            Rectangle rect = ClampRectangle(Rectangle.FromLTRB(startPoint.X, startPoint.Y, dragOrigin.X, dragOrigin.Y));

            rect.Inflate(-1, -1);
            textInput.Bounds = rect;
            textInput.Text = "";
            textInput.ForeColor = SelectedColor;
            textInput.Font = new Font(this.textInput.Font.FontFamily, FontSize);
            textInput.Visible = true;
            textInput.Focus();
        }
        private void ClearTextBox()
        {
            textInput.Visible = false;
            textInput.Text = string.Empty;
        }
        #endregion

        #region Dragging
        private void BeginDrag(Point point)
        {
            Rectangle rect = SelectionRect;  // Capture area rectangle

            if (!rect.Contains(startPoint))
                return;

            Color color = SelectedColor;

            switch (CurrentDrawStyle)
            {
                case DrawStyle.Arrow:
                    ActiveShapes.AddRecord(ItemKind.ToolHandle.Arrow, color, new Point[] { startPoint, point });
                    break;
                case DrawStyle.Line:
                    // A line needs at least two collected points; with fewer nothing is recorded
                    // and LinePoints is kept.
                    if (LinePoints.Count < 2)
                        return;

                    ActiveShapes.AddRecord(ItemKind.ToolHandle.Line, color, LinePoints.ToArray());
                    // Cleared so the next line starts from an empty point list.
                    LinePoints.Clear();
                    break;
                case DrawStyle.Text:
                    // The text box is sized from dragOrigin, while the recorded annotation below
                    // uses point and starts with empty text and the form's Font.
                    this.ConfigureTextBox();

                    Rectangle rectPaint = ClampRectangle(Rectangle.FromLTRB(startPoint.X, startPoint.Y, point.X, point.Y));
                    TextAnnotation note = new TextAnnotation(string.Empty, this.Font, rectPaint);
                    ActiveShapes.AddRecord(ItemKind.ToolHandle.Text, color, note);
                    break;
                case DrawStyle.Ellipse:
                    ActiveShapes.AddRecord(ItemKind.ToolHandle.Ellipse, color, ClampRectangle(Rectangle.FromLTRB(startPoint.X, startPoint.Y, point.X, point.Y)));
                    break;
                case DrawStyle.Rectangle:
                    ActiveShapes.AddRecord(ItemKind.ToolHandle.Rectangle, color, ClampRectangle(Rectangle.FromLTRB(startPoint.X, startPoint.Y, point.X, point.Y)));
                    break;
                default:
                    // Other draw styles add no record.
                    return;
            }
        }
        private void CopyToClipboard(bool bWholeClient)
        {
            Rectangle rect = Rectangle.Empty;

            // True copies the whole client area, false only the selection.
            if (bWholeClient)
                rect = this.ClientRectangle;
            else
                rect = SelectionRect;

            NativeGdi.CapturedImage area = new NativeGdi.CapturedImage(rect);

            NativeGdi.CopyToClipboard(ref area);
        }
        #endregion

        #region Load
        private void OnFormLoad(object sender, EventArgs e)
        {
            Process currentProcess = Process.GetCurrentProcess();
            string processName = currentProcess.ProcessName;
            currentProcess.Dispose();
            Process[] processlist = Process.GetProcessesByName(processName);
            // The current process is among those found, so more than one match means another
            // instance is running; each Process object is disposed to release its handle.
            bool alreadyRunning = processlist.Length > 1;
            foreach (Process process in processlist)
                process.Dispose();

            // Only one instance may run at a time
            if (alreadyRunning)
                ExitApplication(GetExitCode());

            // The cursors are loaded only after the single-instance check.
            SelectCursor = (Cursor)CursorFactory.CursorResource2096;
            DrawCursor = (Cursor)CursorFactory.CursorResource2158;
        }
        #endregion

        #region Dispose(释放资源)
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Managed components are released only on an explicit dispose; the base class is
                // called in both cases.
                if (components != null)
                    DisposeObject(components);
            }

            base.Dispose(disposing);
        }
        #endregion
    }

}
