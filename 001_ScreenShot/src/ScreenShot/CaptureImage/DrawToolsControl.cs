/*
 * Lays out nine equal buttons in one row, each to the right of those already added, and sizes the
 * control to fit them: 9 × 64 = 576 by 24 pixels. The five tool buttons only change the chosen
 * DrawStyle and raise DrawStyleChange. The other four only raise their own event, so the handler
 * of that event decides what Undo, Save, Exit and Finish do. DockStyle is only stored here.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ScreenShot.CaptureImage
{
    /// <summary>
    /// The toolbar under the selection: a button per drawing tool, then Undo, Save, Exit and
    /// Finish, which hands the capture to the host. A second click on the chosen tool unchooses it.
    /// </summary>
    internal class DrawToolsControl : UserControl
    {
        private const int ButtonWidth = 64;

        private const int ButtonHeight = 24;

        private DrawStyle drawStyle = DrawStyle.None;

        public event EventHandler ExitClick;

        public event EventHandler FinishClick;

        public event EventHandler SaveClick;

        public event EventHandler UndoClick;

        public event EventHandler DrawStyleChange;

        public DrawToolsControl()
        {
            AddButton("Rectangle", (s, e) => ChooseStyle(DrawStyle.Rectangle));
            AddButton("Ellipse", (s, e) => ChooseStyle(DrawStyle.Ellipse));
            AddButton("Arrow", (s, e) => ChooseStyle(DrawStyle.Arrow));
            AddButton("Line", (s, e) => ChooseStyle(DrawStyle.Line));
            AddButton("Text", (s, e) => ChooseStyle(DrawStyle.Text));
            AddButton("Undo", (s, e) => UndoClick?.Invoke(this, e));
            AddButton("Save", (s, e) => SaveClick?.Invoke(this, e));
            AddButton("Exit", (s, e) => ExitClick?.Invoke(this, e));
            AddButton("Finish", (s, e) => FinishClick?.Invoke(this, e));
            // This must follow every AddButton call, because Controls.Count then counts all nine
            // buttons.
            ClientSize = new Size(Controls.Count * ButtonWidth, ButtonHeight);
        }

        internal DrawStyle DrawStyle => drawStyle;

        internal DrawToolsDockStyle DockStyle { get; set; }

        private void AddButton(string text, EventHandler click)
        {
            Button button = new Button();
            button.Text = text;
            // Before the Add, Controls.Count is the new button's index. The fifth button (index 4)
            // therefore starts at x 4 × 64 = 256.
            button.SetBounds(Controls.Count * ButtonWidth, 0, ButtonWidth, ButtonHeight);
            button.Click += click;
            Controls.Add(button);
        }

        private void ChooseStyle(DrawStyle style)
        {
            // Clicking the chosen tool again gives None, and clicking another tool switches
            // straight to it. The event is raised either way, also when the result is None.
            drawStyle = drawStyle == style ? DrawStyle.None : style;
            DrawStyleChange?.Invoke(this, EventArgs.Empty);
        }
    }
}
