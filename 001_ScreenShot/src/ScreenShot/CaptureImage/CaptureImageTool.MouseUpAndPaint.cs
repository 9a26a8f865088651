/*
 * Finishes mouse gestures on the capture form and paints it. The first left release fixes the
 * selection and shows the toolbar. Later left releases either end an annotation drag or commit a
 * handle resize. A right release clears the selection, or ends the process when there is none.
 * Finishing, by left double-click or OnFinishClick, captures the screen, saves it to the image
 * folder and notifies a host window through WM_COPYDATA. Painting draws the selection, its
 * handles, saved annotations and the live tool preview, and clears IsDrawing once the selection is
 * empty.
 */
namespace ScreenShot.CaptureImage
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using System.Drawing.Imaging;
	using System.IO;
	using System.Text;
	using System.Windows.Forms;

	public partial class CaptureImageTool : Form
	{
		/// <summary>
		/// 处理MouseUp事件
		/// </summary>
		/// <param name="e">事件参数</param>
		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);

			if (e.Button == MouseButtons.Left)
			{
				// Before a selection exists, this release ends the selecting drag: the rectangle
				// is fixed and the form enters drawing mode with the toolbar placed beside it. An
				// empty result keeps the form in selecting mode.
				if (!this.IsDrawing)
				{
					this.SelectionRect = this.UpdateSelectionRect(e.Location);
					Rectangle rectangle = this.SelectionRect;
					if (!rectangle.IsEmpty)
					{
						// Like the end of a resize below, this keeps the normalised rectangle, so
						// that a later resize starts from the drawn edges.
						this.rawSelectionRect = rectangle;
						this.IsDrawing = true;
						this.PositionToolbar();
					}
				}
				else
				{
					// dragOrigin is the end point that OnPaint hands to DrawToolPreview.
					this.dragOrigin = e.Location;
					this.Invalidate();
					// With a drawing tool chosen, the release ends an annotation drag. Otherwise,
					// a release after dragging a handle makes the resized rectangle the base for
					// later resizes and moves the toolbar to match.
					if (this.CurrentDrawStyle != DrawStyle.None)
					{
						this.CopyToClipboard(true);
						this.BeginDrag(e.Location);
					}
					else if (this.ActiveHandle != SelectionHandles.HandleKind.None)
					{
						this.rawSelectionRect = this.SelectionRect;
						this.PositionToolbar();
						this.ActiveHandle = SelectionHandles.HandleKind.None;
					}
				}
				// Both branches clear the press state so the next press starts fresh;
				// DrawToolPreview draws nothing while isMouseDown is false.
				this.isMouseDown = false;
				this.startPoint = Point.Empty;
				return;
			}

			if (e.Button != MouseButtons.Right)
			{
				return;
			}

			// A right release with no selection ends the whole process, not just the form.
			if (!this.IsDrawing)
			{
				Environment.Exit(Environment.ExitCode);
				return;
			}

			// With a selection, the right release discards it along with the toolbar, any open
			// text box and all annotations, and restores the selection cursor; the next paint sees
			// the empty rectangle and clears IsDrawing.
			this.ActiveHandle = SelectionHandles.HandleKind.None;
			this.HideToolbar();
			if (this.textInput.Visible)
			{
				this.ClearTextBox();
			}
			ClearState(this.ActiveShapes);
			this.SelectionRect = Rectangle.Empty;
			this.Invalidate();
			this.Cursor = this.SelectCursor;
		}


		/// <summary>
		/// 处理MouseDoubleClick事件
		/// </summary>
		/// <param name="e">事件参数</param>
		protected override void OnMouseDoubleClick(MouseEventArgs e)
		{
			base.OnMouseDoubleClick(e);

			if (e.Button == MouseButtons.Left)
			{
				// In drawing mode a left double-click captures, hands off and exits; without a
				// selection it only resets.
				if (this.IsDrawing)
				{
					this.CaptureScreen();
					this.SendCaptureData();
					Environment.Exit(Environment.ExitCode);
				}
				else
				{
					this.ResetSelection();
				}
			}
			else if (e.Button == MouseButtons.Right)
			{
				Environment.Exit(Environment.ExitCode);
			}
		}

		/// <summary>
		/// Does nothing unless the host name, the host title and an existing image folder are all
		/// set.
		/// </summary>
		private void SendCaptureData()
		{
			try
			{
				if (string.IsNullOrEmpty(GetHostAppName())
					|| string.IsNullOrEmpty(GetHostAppTitle())
					|| string.IsNullOrEmpty(GetImagePath())
					|| !Directory.Exists(GetImagePath()))
				{
					return;
				}

				// The name is the first eight characters of a new GUID plus an underscore, such as
				// "3f2a9c1b_", and the file is written under exactly that name in JPEG format.
				string imageName = Guid.NewGuid().ToString().Substring(0, 8) + "_";
				string fileName = Path.Combine(GetImagePath(), imageName);
				this.Image.Save(fileName, ImageFormat.Jpeg);

				// The host window is looked up by title; a result of 0 means it was not found, so
				// the image stays on disk and no message is sent.
				int windowHandle = FindWindow(null, GetHostAppTitle());
				if (windowHandle != 0)
				{
					// Bytes are counted in the system default encoding, and cbData adds one for
					// the terminating null: "Image:3f2a9c1b_" is 15 bytes, so cbData is 16.
					byte[] bytes = Encoding.Default.GetBytes("Image:" + imageName);
					COPYDATASTRUCT copy = new COPYDATASTRUCT();
					copy.dwData = (IntPtr)100;
					copy.lpData = "Image:" + imageName;
					copy.cbData = bytes.Length + 1;
					SendMessage(windowHandle, WM_COPYDATA, 0, ref copy);
				}
			}
			catch (Exception exception)
			{
				// A failure while saving or messaging is logged rather than thrown.
				LogMessage("打开识别设计器失败。" + exception.ToString());
			}
		}

		private void OnFinishClick(object sender, EventArgs e)
		{
			// Unlike a double-click, this exits even without a selection and only skips the
			// capture.
			if (this.IsDrawing)
			{
				this.CaptureScreen();
				this.SendCaptureData();
			}
			Environment.Exit(Environment.ExitCode);
		}

		/// <summary>
		/// 处理OnPaint事件
		/// </summary>
		/// <param name="e">事件参数</param>
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);

			// An empty selection ends drawing mode here, which is how a right-click clear returns
			// the form to selecting.
			if (this.SelectionRect == Rectangle.Empty)
			{
				this.IsDrawing = false;
			}

			Graphics graphics = e.Graphics;
			graphics.SmoothingMode = SmoothingMode.AntiAlias;

			Rectangle selectRectangle = this.SelectionRect;
			// A rectangle with zero width or height has nothing to draw.
			if (selectRectangle.Width == 0 || selectRectangle.Height == 0)
			{
				return;
			}

			CaptureImageToolColorTable captureImageToolColorTable = this.ColorTable;
			// The translucent fill (alpha 90 over the normal back colour) and the size label
			// appear only while the button is held during selecting or handle resizing, not during
			// annotation drags.
			if (this.isMouseDown
				&& (!this.IsDrawing || this.ActiveHandle != SelectionHandles.HandleKind.None))
			{
				Brush brush = new SolidBrush(Color.FromArgb(90, captureImageToolColorTable.BackColorNormal));
				try
				{
					graphics.FillRectangle(brush, selectRectangle);
				}
				finally
				{
					if (brush != null) brush.Dispose();
				}
				this.DrawSizeLabel(graphics, selectRectangle);
			}

			Pen p = new Pen(captureImageToolColorTable.BorderColor);
			try
			{
				graphics.DrawRectangle(p, selectRectangle);
				Brush b = new SolidBrush(captureImageToolColorTable.CornerMarkerColor);
				try
				{
					foreach (Rectangle r in this.HandleRects.Values)
					{
						graphics.FillRectangle(b, r);
					}
				}
				finally
				{
					if (b != null) b.Dispose();
				}
			}
			finally
			{
				if (p != null) p.Dispose();
			}

			// Annotations and the preview are painted after the border and handles, so they appear
			// on top.
			this.DrawAnnotations(graphics);

			if (this.CurrentDrawStyle != DrawStyle.None)
			{
				this.DrawToolPreview(graphics, this.dragOrigin);
			}
		}

		/// <summary>
		/// 处理Closing事件
		/// </summary>
		/// <param name="e">事件参数</param>
		protected override void OnClosing(CancelEventArgs e)
		{
			base.OnClosing(e);
			if (this.handleRects != null)
			{
				this.handleRects.Clear();
				this.handleRects = null;
			}
			if (this.activeShapes != null)
			{
				ClearState(this.activeShapes);
				this.activeShapes = null;
			}
			if (this.linePoints != null)
			{
				this.linePoints.Clear();
				this.linePoints = null;
			}
			this.selectCursor = null;
			this.drawCursor = null;
		}

		private void DrawSizeLabel(Graphics graphics, Rectangle rectangle)
		{
			string text = string.Format((string)GetResourceString(510), rectangle.Width, rectangle.Height);
			Size size = TextRenderer.MeasureText(text, headingFont);
			Rectangle bounds = this.ClientRectangle;

			int x;
			// The label flips left when it would pass the right edge minus 3: with the rectangle
			// at X=1000, a label 80 wide and Right=1024, 1080 > 1021, so x = 941.
			if (rectangle.X + size.Width > bounds.Right - 3)
			{
				x = bounds.Right - size.Width - 3;
			}
			else
			{
				x = rectangle.X + 2;
			}

			int y;
			// The label sits above the rectangle unless it would rise past the top plus 3, and
			// then moves inside: with Y=10 and height 20, 10-20 < 3, so y = 12.
			if (rectangle.Y - size.Height < bounds.Y + 3)
			{
				y = rectangle.Y + 2;
			}
			else
			{
				y = rectangle.Y - size.Height - 2;
			}

			Rectangle labelRectangle = new Rectangle(x, y, size.Width, size.Height);
			graphics.FillRectangle(GetLabelBackBrush(), labelRectangle);
			TextRenderer.DrawText(graphics, text, headingFont, labelRectangle, GetLabelForeColor());
		}

		private static Brush GetLabelBackBrush() => Brushes.Black;

		private static Color GetLabelForeColor() => Color.White;

		/// <summary>
		/// Paints the annotations, oldest first.
		/// </summary>
		private void DrawAnnotations(Graphics graphics)
		{
			foreach (DrawObject shape in this.ActiveShapes.GetShapes())
			{
				shape.Draw(graphics);
			}
		}

		/// <summary>
		/// While a drawing drag that started inside the selection goes on, paints the shape it
		/// would record, from startPoint to point; the Text tool shows its box as a rectangle.
		/// </summary>
		private void DrawToolPreview(Graphics graphics, Point point)
		{
			// Nothing shows unless the button is held and the drag began inside the selection.
			if (!this.isMouseDown || !this.SelectionRect.Contains(this.startPoint))
			{
				return;
			}
			// The box spans startPoint to point in either direction and goes through
			// ClampRectangle; the arrow uses the raw points instead.
			Rectangle rectangle = ClampRectangle(Rectangle.FromLTRB(this.startPoint.X, this.startPoint.Y, point.X, point.Y));
			switch (this.CurrentDrawStyle)
			{
				case DrawStyle.Arrow:
					new DrawObject(ItemKind.ToolHandle.Arrow, this.SelectedColor, new Point[] { this.startPoint, point }).Draw(graphics);
					break;
				case DrawStyle.Line:
					// A line is previewed only once at least two points have been collected.
					if (this.LinePoints.Count > 1)
					{
						new DrawObject(ItemKind.ToolHandle.Line, this.SelectedColor, this.LinePoints.ToArray()).Draw(graphics);
					}
					break;
				case DrawStyle.Ellipse:
					new DrawObject(ItemKind.ToolHandle.Ellipse, this.SelectedColor, rectangle).Draw(graphics);
					break;
				case DrawStyle.Rectangle:
				case DrawStyle.Text:
					new DrawObject(ItemKind.ToolHandle.Rectangle, this.SelectedColor, rectangle).Draw(graphics);
					break;
			}
		}
	}
}
