/*
 * Holds one text item with its font, rectangle and enabled flag as plain get/set properties, with
 * no checks on the values.
 */
using System.Drawing;

namespace App.Text
{
	internal class TextAnnotation
	{
		private string text;

		private Font font;

		private Rectangle bounds;

		/// <summary>
		/// False by default, including after the three-argument constructor, which does not set it.
		/// </summary>
		private bool isEnabled;

		/// <summary>
		/// Leaves text and font null and bounds an empty rectangle until the properties are set.
		/// </summary>
		public TextAnnotation()
		{
		}

		public TextAnnotation(string text, Font font, Rectangle bounds)
		{
			this.text = text;
			this.font = font;
			this.bounds = bounds;
		}

		public string Text
		{
			get
			{
				return text;
			}
			set
			{
				text = value;
			}
		}

		public Font Font
		{
			get
			{
				return font;
			}
			set
			{
				font = value;
			}
		}

		public Rectangle Bounds
		{
			get
			{
				return bounds;
			}
			set
			{
				bounds = value;
			}
		}

		public bool IsEnabled
		{
			get
			{
				return isEnabled;
			}
			set
			{
				isEnabled = value;
			}
		}
	}
}
