using System;
using System.Drawing;
using System.Windows.Forms;

namespace ScreenShot.CaptureImage
{
    /// <summary>
    /// The colour of the next annotation, and in its font style also the font size of a text note.
    /// </summary>
    internal class ColorSelector : UserControl
    {
        private const int ButtonSize = 24;

        private static readonly Color[] Colors = { Color.Red, Color.Yellow, Color.Lime, Color.Blue, Color.Black, Color.White };

        private readonly ComboBox fontSizes = new ComboBox();

        private Color selectedColor = Colors[0];

        public event EventHandler SelctedPenChange;

        public ColorSelector()
        {
            foreach (Color color in Colors)
            {
                Button button = new Button();
                button.BackColor = color;
                button.SetBounds(Controls.Count * ButtonSize, 0, ButtonSize, ButtonSize);
                button.Click += (s, e) =>
                {
                    selectedColor = color;
                    SelctedPenChange?.Invoke(this, e);
                };
                Controls.Add(button);
            }
            fontSizes.DropDownStyle = ComboBoxStyle.DropDownList;
            fontSizes.Items.AddRange(new object[] { 8, 10, 12, 14, 18, 24, 36 });
            fontSizes.SelectedItem = 12;
            fontSizes.SetBounds(Colors.Length * ButtonSize + 2, 1, 52, ButtonSize);
            Controls.Add(fontSizes);
            ClientSize = new Size(Colors.Length * ButtonSize + 56, ButtonSize);
        }

        internal Color SelectedColor => selectedColor;

        internal int FontSize => (int)fontSizes.SelectedItem;

        internal void ShowPenStyle() => fontSizes.Visible = false;

        internal void ShowFontStyle() => fontSizes.Visible = true;
    }
}
