using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ScreenShot.CaptureImage
{
    /// <summary>
    /// The colour of the next annotation, and in its font style also the font size of a text note.
    /// Its buttons take no focus, so an open text box stays open while they are clicked.
    /// </summary>
    internal class ColorSelector : UserControl
    {
        private const int ButtonSize = 24;

        private static readonly Color[] Colors = { Color.Red, Color.Yellow, Color.Lime, Color.Blue, Color.Black, Color.White };

        private static readonly int[] FontSizes = { 8, 10, 12, 14, 18, 24, 36 };

        private readonly List<Button> fontSizeButtons = new List<Button>();

        private Color selectedColor = Colors[0];

        private int fontSize = 12;

        public event EventHandler SelctedPenChange;

        public ColorSelector()
        {
            foreach (Color color in Colors)
            {
                AddButton(string.Empty, (s, e) =>
                {
                    selectedColor = color;
                    SelctedPenChange?.Invoke(this, e);
                }).BackColor = color;
            }
            foreach (int size in FontSizes)
            {
                fontSizeButtons.Add(AddButton(size.ToString(), (s, e) => fontSize = size));
            }
            ShowPenStyle();
        }

        internal Color SelectedColor => selectedColor;

        internal int FontSize => fontSize;

        internal void ShowPenStyle() => ShowFontSizes(false);

        internal void ShowFontStyle() => ShowFontSizes(true);

        private Button AddButton(string text, EventHandler click)
        {
            Button button = new ToolButton();
            button.Text = text;
            button.SetBounds(Controls.Count * ButtonSize, 0, ButtonSize, ButtonSize);
            button.Click += click;
            Controls.Add(button);
            return button;
        }

        private void ShowFontSizes(bool visible)
        {
            fontSizeButtons.ForEach(button => button.Visible = visible);
            ClientSize = new Size((Colors.Length + (visible ? FontSizes.Length : 0)) * ButtonSize, ButtonSize);
        }
    }

    /// <summary>
    /// A button that takes no focus.
    /// </summary>
    internal class ToolButton : Button
    {
        public ToolButton()
        {
            SetStyle(ControlStyles.Selectable, false);
        }
    }
}
