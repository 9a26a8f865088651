/*
 * Builds the capture form's child controls and context menu, and supplies small static wrappers
 * that the rest of the class can call instead of touching WinForms, drawing, file and environment
 * APIs directly. Each wrapper takes untyped object arguments and casts them to one concrete type
 * before a single call, so a wrong argument surfaces as an InvalidCastException at run time rather
 * than a compile error. The static constructor runs the library setup and then loads the shared
 * heading font and tooltip text through the integer-keyed resource lookup. The private CallBase
 * methods let the static Raise wrappers reach the Form base handlers from outside the instance.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Text;
using System.Windows.Forms;
using ScreenShot.Code;

namespace ScreenShot.CaptureImage
{
	public partial class CaptureImageTool : Form
	{
		/// <summary>
		/// Runs once before the type is first used. The setup call comes before both resource
		/// lookups, so any static field added here that reads a resource should follow it too. The
		/// font is 12-point bold, sized in points, with character set 0.
		/// </summary>
		static CaptureImageTool()
		{
			InitializeLibrary();
			headingFont = new Font((string)GetResourceString(1184), 12f, FontStyle.Bold, GraphicsUnit.Point, 0);
			toolTipText = (string)GetResourceString(1218);
		}

		/// <summary>
		/// Creates every component first, then suspends layout while setting properties, adds three
		/// controls and subscribes Load, and resumes layout once at the end. The ToolTip and
		/// ContextMenuStrip are created with the components container, so disposing that container
		/// disposes them.
		/// </summary>
		private void InitializeControls()
		{
			this.components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(CaptureImageTool));
			this.toolTip = new ToolTip(this.components);
			this.textInput = new TextBox();
			this.contextMenu = new ContextMenuStrip(this.components);
			this.selectMenuItem = new ToolStripMenuItem();
			this.saveMenuItem = new ToolStripMenuItem();
			this.separatorOne = new ToolStripSeparator();
			this.clearMenuItem = new ToolStripMenuItem();
			this.closeMenuItem = new ToolStripMenuItem();
			this.separatorTwo = new ToolStripSeparator();
			this.colorMenuItem = new ToolStripMenuItem();
			this.saveDialog = new SaveFileDialog();
			this.colorSelector = new ColorSelector();
			this.drawTools = new DrawToolsControl();
			// Suspending layout here, paired with the ResumeLayout calls below, avoids a layout
			// pass after each property change.
			this.contextMenu.SuspendLayout();
			base.SuspendLayout();
			this.textInput.BorderStyle = BorderStyle.None;
			// The same resource string serves as both the ApplyResources key and the control Name,
			// so the resource entries and the control name stay matched. The menu items and other
			// controls below follow this pattern.
			resources.ApplyResources(this.textInput, (string)GetResourceString(736));
			this.textInput.Name = (string)GetResourceString(736);
			this.contextMenu.ImageScalingSize = new Size(20, 20);
			// The array order is the display order: select, save, a separator, clear, close,
			// another separator, then color.
			this.contextMenu.Items.AddRange(new ToolStripItem[]
			{
				this.selectMenuItem,
				this.saveMenuItem,
				this.separatorOne,
				this.clearMenuItem,
				this.closeMenuItem,
				this.separatorTwo,
				this.colorMenuItem
			});
			this.contextMenu.Name = (string)GetResourceString(754);
			resources.ApplyResources(this.contextMenu, (string)GetResourceString(754));
			resources.ApplyResources(this.selectMenuItem, (string)GetResourceString(790));
			this.selectMenuItem.Name = (string)GetResourceString(790);
			this.saveMenuItem.Name = (string)GetResourceString(818);
			resources.ApplyResources(this.saveMenuItem, (string)GetResourceString(818));
			this.separatorOne.Name = (string)GetResourceString(854);
			resources.ApplyResources(this.separatorOne, (string)GetResourceString(854));
			resources.ApplyResources(this.clearMenuItem, (string)GetResourceString(896));
			this.clearMenuItem.Name = (string)GetResourceString(896);
			resources.ApplyResources(this.closeMenuItem, (string)GetResourceString(928));
			this.closeMenuItem.Name = (string)GetResourceString(928);
			this.separatorTwo.Name = (string)GetResourceString(956);
			resources.ApplyResources(this.separatorTwo, (string)GetResourceString(956));
			resources.ApplyResources(this.colorMenuItem, (string)GetResourceString(998));
			this.colorMenuItem.Name = (string)GetResourceString(998);
			// With the dialog's default AddExtension, this extension is appended when the user
			// types a name without one.
			this.saveDialog.DefaultExt = (string)GetResourceString(1026);
			resources.ApplyResources(this.saveDialog, (string)GetResourceString(1036));
			this.colorSelector.BorderStyle = BorderStyle.FixedSingle;
			resources.ApplyResources(this.colorSelector, (string)GetResourceString(1068));
			this.colorSelector.Name = (string)GetResourceString(1068);
			this.drawTools.BorderStyle = BorderStyle.FixedSingle;
			resources.ApplyResources(this.drawTools, (string)GetResourceString(1098));
			// Hidden after ApplyResources, so any Visible value coming from the resources is
			// overridden and the tool panel starts hidden.
			SetVisible(this.drawTools, false);
			this.drawTools.Name = (string)GetResourceString(1098);
			// Turning off auto-scaling keeps the resource-supplied positions and sizes unchanged
			// across DPI and font settings.
			base.AutoScaleMode = AutoScaleMode.None;
			resources.ApplyResources(this, (string)GetResourceString(1134));
			// Controls added earlier sit higher in the z-order, so the text box draws above the
			// color selector, and both draw above the tool panel.
			base.Controls.Add(this.textInput);
			base.Controls.Add(this.colorSelector);
			base.Controls.Add(this.drawTools);
			base.Name = (string)GetResourceString(1148);
			base.Load += new EventHandler(this.OnFormLoad);
			// ResumeLayout(false) skips an immediate pass; the single PerformLayout below lays
			// everything out once.
			this.contextMenu.ResumeLayout(false);
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		internal static void InitializeLibrary()
		{
			Bootstrapper.Bootstrapper.V8egTGXz7qe2F();
		}

		/// <summary>
		/// Throws InvalidCastException when e is not a Control; the other wrappers fail the same
		/// way on a mismatched type.
		/// </summary>
		internal static void SetVisible(object e, bool g) => ((Control)e).Visible = g;

		internal static object GetDefaultCursor()
		{
			return Cursors.Default;
		}

		internal static object GetCrossCursor()
		{
			return Cursors.Cross;
		}

		/// <summary>
		/// Constant results, usable wherever a fixed true or false is passed through a call.
		/// </summary>
		internal static bool IsEnabled() => true;

		internal static bool IsDisabled() => false;

		internal static void InvalidateControl(object e) => ((Control)e).Invalidate();

		internal static DrawStyle GetDrawStyle(object e) => ((DrawToolsControl)e).DrawStyle;

		internal static Color GetSelectedColor(object e) => ((ColorSelector)e).SelectedColor;

		internal static int GetFontSize(object e) => ((ColorSelector)e).FontSize;

		/// <summary>
		/// Casts e to this form and runs Form.OnLoad, which raises the Load event and so reaches
		/// the OnFormLoad handler subscribed in InitializeControls.
		/// </summary>
		internal static void RaiseLoad(object e, object g) => ((CaptureImageTool)e).CallBaseOnLoad((EventArgs)g);

		internal static void SetToolTipText(object e, object g, object o) => ((ToolTip)e).SetToolTip((Control)g, (string)o);

		internal static void RaiseMouseEnter(object e, object g) => ((CaptureImageTool)e).CallBaseOnMouseEnter((EventArgs)g);

		internal static void SetCursor(object e, object g) => ((Control)e).Cursor = (Cursor)g;

		internal static void RaiseMouseDown(object e, object g) => ((CaptureImageTool)e).CallBaseOnMouseDown((MouseEventArgs)g);

		internal static bool GetVisible(object e) => ((Control)e).Visible;

		internal static Point GetLocation(object e) => ((MouseEventArgs)e).Location;

		internal static MouseButtons GetButton(object e) => ((MouseEventArgs)e).Button;

		internal static object GetText(object e) => ((Control)e).Text;

		internal static object GetFont(object e) => ((Control)e).Font;

		internal static Color GetForeColor(object e) => ((Control)e).ForeColor;

		internal static int GetItemCount(object e) => ((CaptureSupport.ToolState)e).GetCount();

		internal static ItemKind.ToolHandle GetCurrentTool(object e) => ((DrawObject)e).GetKind();

		internal static object GetCurrentItem(object e) => ((DrawObject)e).GetItem();

		internal static bool IsReady(object e) => ((App.Text.TextAnnotation)e).IsEnabled;

		/// <summary>
		/// True for both null and the empty string.
		/// </summary>
		internal static bool IsNullOrEmptyString(object e)
		{
			return string.IsNullOrEmpty((string)e);
		}

		/// <summary>
		/// Passes through the bool that RemoveNewest returns.
		/// </summary>
		internal static bool RemoveNewest(object e) => ((CaptureSupport.ToolState)e).RemoveNewest();

		internal static void SetColor(object e, Color g) => ((DrawObject)e).SetColor(g);

		internal static void SetFont(object e, object g) => ((App.Text.TextAnnotation)e).Font = (Font)g;

		internal static void SetText(object e, object g) => ((App.Text.TextAnnotation)e).Text = (string)g;

		internal static void SetEnabled(object e, bool g) => ((App.Text.TextAnnotation)e).IsEnabled = g;

		internal static void RaiseMouseMove(object e, object g) => ((CaptureImageTool)e).CallBaseOnMouseMove((MouseEventArgs)g);

		internal static void RaiseKeyDown(object e, object g) => ((CaptureImageTool)e).CallBaseOnKeyDown((KeyEventArgs)g);

		internal static Keys GetKeyData(object e) => ((KeyEventArgs)e).KeyData;

		internal static int GetExitCode()
		{
			return Environment.ExitCode;
		}

		/// <summary>
		/// Ends the whole process with exit code e, not just this form.
		/// </summary>
		internal static void ExitApplication(int e)
		{
			Environment.Exit(e);
		}

		internal static void RaiseMouseUp(object e, object g) => ((CaptureImageTool)e).CallBaseOnMouseUp((MouseEventArgs)g);

		internal static void ClearState(object e) => ((CaptureSupport.ToolState)e).Clear();

		internal static void RaiseMouseDoubleClick(object e, object g) => ((CaptureImageTool)e).CallBaseOnMouseDoubleClick((MouseEventArgs)g);

		internal static string GetHostAppName()
		{
			return Config.HostAppName;
		}

		internal static string GetHostAppTitle()
		{
			return Config.HostAppTitle;
		}

		internal static string GetImagePath()
		{
			return Config.ImagePath;
		}

		internal static bool DirectoryExists(object e)
		{
			return Directory.Exists((string)e);
		}

		internal static Guid NewGuid()
		{
			return Guid.NewGuid();
		}

		/// <summary>
		/// Returns object, so every caller here casts the result to string.
		/// </summary>
		internal static object GetResourceString(int e)
		{
			return kvmO8p7bnb3sbKwenA.ResourceLoader.HRdI7txZOk(e);
		}

		/// <summary>
		/// Throws ArgumentOutOfRangeException when g is negative or g + o runs past the end of the
		/// string.
		/// </summary>
		internal static object Substring(object e, int g, int o) => ((string)e).Substring(g, o);

		/// <summary>
		/// string.Concat treats a null argument as empty, so ConcatStrings("a", null) gives "a".
		/// </summary>
		internal static object ConcatStrings(object e, object g)
		{
			return string.Concat((string)e, (string)g);
		}

		/// <summary>
		/// Path.Combine("dir", "x.jpg") gives "dir\x.jpg" on Windows; if g is rooted, g is returned
		/// alone.
		/// </summary>
		internal static object CombinePaths(object e, object g)
		{
			return Path.Combine((string)e, (string)g);
		}

		internal static object GetJpegFormat()
		{
			return ImageFormat.Jpeg;
		}

		/// <summary>
		/// Writes the image to path g in format o; paired with GetJpegFormat it produces a JPEG
		/// file.
		/// </summary>
		internal static void SaveImage(object e, object g, object o) => ((System.Drawing.Image)e).Save((string)g, (ImageFormat)o);

		/// <summary>
		/// Encoding.Default depends on the runtime: the system ANSI code page on .NET Framework and
		/// UTF-8 on .NET Core and later.
		/// </summary>
		internal static object GetDefaultEncoding()
		{
			return Encoding.Default;
		}

		internal static object GetBytes(object e, object g) => ((Encoding)e).GetBytes((string)g);

		internal static IntPtr ToIntPtr(int e)
		{
			return (IntPtr)e;
		}

		internal static void LogMessage(object e)
		{
			LogHelper.Log((string)e);
		}

		internal static void RaisePaint(object e, object g) => ((CaptureImageTool)e).CallBaseOnPaint((PaintEventArgs)g);

		/// <summary>
		/// Rectangle equality compares X, Y, Width and Height.
		/// </summary>
		internal static bool AreRectanglesEqual(Rectangle e, Rectangle g)
		{
			return e == g;
		}

		internal static object GetGraphics(object e) => ((PaintEventArgs)e).Graphics;

		internal static void SetSmoothingMode(object e, SmoothingMode g) => ((Graphics)e).SmoothingMode = g;

		internal static Color GetBackColorNormal(object e) => ((CaptureImageToolColorTable)e).BackColorNormal;

		/// <summary>
		/// Keeps g's RGB and replaces its alpha with e, which must be 0 to 255; for example, 128
		/// gives a roughly half-transparent fill for FillRectangle.
		/// </summary>
		internal static Color ColorFromArgb(int e, Color g)
		{
			return Color.FromArgb(e, g);
		}

		internal static void FillRectangle(object e, object g, Rectangle o) => ((Graphics)e).FillRectangle((Brush)g, o);

		internal static void DisposeObject(object e) => ((IDisposable)e).Dispose();

		internal static Color GetBorderColor(object e) => ((CaptureImageToolColorTable)e).BorderColor;

		/// <summary>
		/// Each CallBase method calls the Form base handler directly, skipping any override in this
		/// class, so a Raise wrapper that reaches it through an override does not recurse.
		/// </summary>
		private void CallBaseOnLoad(EventArgs e) => base.OnLoad(e);

		private void CallBaseOnMouseEnter(EventArgs e) => base.OnMouseEnter(e);

		private void CallBaseOnMouseDown(MouseEventArgs e) => base.OnMouseDown(e);

		private void CallBaseOnMouseMove(MouseEventArgs e) => base.OnMouseMove(e);

		private void CallBaseOnKeyDown(KeyEventArgs e) => base.OnKeyDown(e);

		private void CallBaseOnMouseUp(MouseEventArgs e) => base.OnMouseUp(e);

		private void CallBaseOnMouseDoubleClick(MouseEventArgs e) => base.OnMouseDoubleClick(e);

		private void CallBaseOnPaint(PaintEventArgs e) => base.OnPaint(e);
	}
}
