/*
 * Builds Windows Forms cursors in two ways: by loading a cursor file through the user32
 * LoadCursorFromFile call, or by drawing a bitmap onto a transparent canvas twice its size and
 * turning that canvas into an icon handle. The static constructor loads four cursors when the type
 * is first used. It passes each number to GetResourceById and hands the result to
 * LoadCursorResource. Any exception there therefore appears as a type-initialization error on
 * first use. Small object-typed helpers wrap each System.Drawing call used on the bitmap path.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace App.Cursors
{
	internal class CursorFactory
	{
		/// <summary>
		/// Set once by the static constructor. Like the other three fields, it is typed object but
		/// holds the Cursor returned by LoadCursorFile.
		/// </summary>
		public static readonly object CursorResource1984;

		public static readonly object CursorResource2040;

		public static readonly object CursorResource2096;

		public static readonly object CursorResource2158;

		/// <summary>
		/// Win32 LoadCursorFromFile returns a cursor handle, or zero when the file cannot be
		/// loaded.
		/// </summary>
		[DllImport("user32.dll", EntryPoint = "LoadCursorFromFile")]
		private static extern IntPtr LoadCursorFromFile(string fileName);

		[DllImport("user32.dll", EntryPoint = "DestroyCursor")]
		private static extern uint DestroyCursor(IntPtr cursorHandle);

		/// <summary>
		/// The private constructor means instances can be created only from inside this class.
		/// </summary>
		private CursorFactory()
		{
		}

		public Cursor BuildCursorFromBitmap(Bitmap bitmap, Point hotSpot)
		{
			int hotSpotX = hotSpot.X;
			int hotSpotY = hotSpot.Y;
			// The canvas is sized so the picture's click point lands at its centre: width 2*w.
			// Example: a 32x32 picture with click point (4,6) gives a 64x64 canvas, and drawing at
			// (28,26) puts the click point at (32,32).
			Bitmap canvas = new Bitmap(GetImageWidth(bitmap) * 2, GetImageHeight(bitmap) * 2, PixelFormat.Format32bppArgb);
			try
			{
				// The Graphics is disposed in the inner finally even if drawing throws, and the
				// canvas is disposed in the outer finally.
				Graphics graphics = (Graphics)CreateGraphics(canvas);
				try
				{
					// Clearing with alpha 0 leaves every pixel outside the drawn picture
					// transparent in the finished cursor.
					ClearGraphics(graphics, MakeArgbColor(0, 0, 0, 0));
					// The offset goes negative when the click point lies outside the picture. For
					// example, x 40 on a 32-wide picture draws at -8, so part of the picture falls
					// off the canvas.
					DrawImageOnGraphics(graphics, bitmap, GetImageWidth(bitmap) - hotSpotX, GetImageHeight(bitmap) - hotSpotY, GetImageWidth(bitmap), GetImageHeight(bitmap));
					FlushGraphics(graphics);
				}
				finally
				{
					if (graphics != null)
					{
						DisposeObject(graphics);
					}
				}
				// The icon handle is taken from the canvas before the outer finally disposes it,
				// and the Cursor is built from that handle.
				return new Cursor(GetBitmapIcon(canvas));
			}
			finally
			{
				if (canvas != null)
				{
					DisposeObject(canvas);
				}
			}
		}

		/// <summary>
		/// The argument is cast to string, so anything else throws InvalidCastException.
		/// </summary>
		public static Cursor LoadCursorFile(object fileName)
		{
			IntPtr handle = LoadCursorFromFile((string)fileName);
			return new Cursor(handle);
		}

		/// <summary>
		/// The numbers are passed through unchanged, and each resource result must be a string for
		/// the cast in LoadCursorFile to succeed.
		/// </summary>
		static CursorFactory()
		{
			CursorResource1984 = LoadCursorResource(GetResourceById(1984));
			CursorResource2040 = LoadCursorResource(GetResourceById(2040));
			CursorResource2096 = LoadCursorResource(GetResourceById(2096));
			CursorResource2158 = LoadCursorResource(GetResourceById(2158));
		}

		internal static int GetImageWidth(object image)
		{
			return ((Image)image).Width;
		}

		internal static int GetImageHeight(object image)
		{
			return ((Image)image).Height;
		}

		internal static object CreateGraphics(object image)
		{
			return Graphics.FromImage((Image)image);
		}

		internal static Color MakeArgbColor(int alpha, int red, int green, int blue)
		{
			return Color.FromArgb(alpha, red, green, blue);
		}

		internal static void ClearGraphics(object graphics, Color color)
		{
			((Graphics)graphics).Clear(color);
		}

		internal static void DrawImageOnGraphics(object graphics, object image, int x, int y, int width, int height)
		{
			((Graphics)graphics).DrawImage((Image)image, x, y, width, height);
		}

		internal static void FlushGraphics(object graphics)
		{
			((Graphics)graphics).Flush();
		}

		internal static void DisposeObject(object disposable)
		{
			((IDisposable)disposable).Dispose();
		}

		internal static IntPtr GetBitmapIcon(object bitmap)
		{
			return ((Bitmap)bitmap).GetHicon();
		}

		internal static object GetResourceById(int id)
		{
			return kvmO8p7bnb3sbKwenA.ResourceLoader.HRdI7txZOk(id);
		}

		internal static object LoadCursorResource(object fileName)
		{
			return LoadCursorFile(fileName);
		}
	}
}
