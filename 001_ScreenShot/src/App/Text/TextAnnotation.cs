using System.Drawing;
using System.Runtime.CompilerServices;

namespace App.Text
{
	/// <summary>
	/// A text note placed on a capture. The parameterless constructor leaves text and font null,
	/// bounds empty and the note off.
	/// </summary>
	internal class TextAnnotation
	{
		private string text;

		private Font font;

		private Rectangle bounds;

		private bool isEnabled;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TextAnnotation()
		{
		}

		/// <summary>
		/// The note starts disabled here too; IsEnabled must be set separately.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TextAnnotation(string text, Font font, Rectangle bounds)
		{
			this.text = text;
			// The font is stored by reference, not copied, so disposing it elsewhere affects this
			// note.
			this.font = font;
			this.bounds = bounds;
		}

		public string Text
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return text;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				text = value;
			}
		}

		public Font Font
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return font;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				font = value;
			}
		}

		public Rectangle Bounds
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return bounds;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				bounds = value;
			}
		}

		public bool IsEnabled
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return isEnabled;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				isEnabled = value;
			}
		}
	}
}
