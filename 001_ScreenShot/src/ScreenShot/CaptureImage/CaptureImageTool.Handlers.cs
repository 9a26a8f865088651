/*
 * Runs the full-screen capture overlay: it reads the system DPI, builds the form, and reacts to
 * the tool bar, the colour selector and the text box. InitializeComponent makes the form
 * borderless over the primary screen, sets its background from CreateDpiScaledImage and subscribes
 * the handlers. On save, CaptureScreen draws the background and the annotations onto a form-sized
 * bitmap and copies only SelectionRect into the image field before the file is written. Undo
 * removes the newest shape and, once none remain, the selection itself.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.Web.UI;
using System.Drawing.Drawing2D;
using ScreenShot;
using App.Text;

namespace ScreenShot.CaptureImage
{
    public partial class CaptureImageTool : Form
    {
        /// <summary>
        /// Starts at 96 and reads LogPixels under Control Panel\Desktop; WindowMetrics AppliedDPI
        /// is tried only when the Desktop key cannot be opened. If Desktop opens but has no
        /// LogPixels, the result stays 96. Any exception, such as a value that does not convert to
        /// a number, also gives 96.
        /// </summary>
        private float GetSystemDpi()
        {
            float dpiScaling = 96.0f;
            try
            {
                Microsoft.Win32.RegistryKey currentUser = Microsoft.Win32.Registry.CurrentUser;
                using (Microsoft.Win32.RegistryKey desktop = currentUser.OpenSubKey("Control Panel\\Desktop"))
                {
                    if (desktop != null)
                    {
                        object dpiStringValue = desktop.GetValue("LogPixels");

                        if (dpiStringValue != null)
                            dpiScaling = Convert.ToSingle(dpiStringValue.ToString());
                    }
                    else
                    {
                        using (Microsoft.Win32.RegistryKey windowMetrics = currentUser.OpenSubKey("Control Panel\\Desktop\\WindowMetrics"))
                        {
                            if (windowMetrics != null)
                            {
                                object dpiStringValue = windowMetrics.GetValue("AppliedDPI");

                                if (dpiStringValue != null)
                                    dpiScaling = Convert.ToSingle(dpiStringValue.ToString());
                            }
                        }
                    }
                }
            }
            catch
            {
                dpiScaling = 96.0f;
            }

            return dpiScaling;
        }

        private void CaptureScreen()
        {
            // The bitmap matches the form size, which InitializeComponent sets to the primary
            // screen bounds. Drawing the background first and the annotations over it puts the
            // user's drawings into the saved pixels.
            using (Bitmap tmpImage = new Bitmap(Width, Height, PixelFormat.Format32bppArgb))
            using (Graphics g = Graphics.FromImage(tmpImage))
            {
                //设置质量  
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                g.SmoothingMode = SmoothingMode.AntiAlias;
                g.DrawImage(BackgroundImage, Point.Empty);
                DrawAnnotations(g);
                g.Flush();

                // Only the selection is copied, to the new bitmap's origin; a selection at
                // (100,50) of size 200x150 gives a 200x150 image of exactly those pixels. im is
                // not disposed here because it is kept in the image field.
                Rectangle imageRect = SelectionRect;
                Bitmap im = new Bitmap(imageRect.Width, imageRect.Height,
                           PixelFormat.Format32bppArgb);

                Graphics imGraphics = Graphics.FromImage(im);
                imGraphics.DrawImage(tmpImage, 0, 0, SelectionRect,
                       GraphicsUnit.Pixel);
                imGraphics.Flush();
                imGraphics.Dispose();
                // image is replaced on every save, and the earlier bitmap is not disposed
                // here.
                this.image = im;
            }
        }
        #region 界面事件处理
        private void OnSaveImageClick(object sender, EventArgs e)
        {
            // Nothing is saved unless IsDrawing is true, and a cancelled dialog returns before any
            // capture is made.
            if (!IsDrawing)
                return;
            if (saveDialog.ShowDialog() != DialogResult.OK)
                return;
            CaptureScreen();
            string filename = saveDialog.FileName;
            // Extension from the last dot: "shot.PNG" gives index 4, so the substring from 5 of
            // length 3 is "PNG", lowercased to "png". Without a dot the index is -1 and the whole
            // name is used. Any extension not listed is saved as Bmp.
            int index = filename.LastIndexOf('.');
            string ext = filename.Substring(index + 1, filename.Length - index - 1);
            ext = ext.ToLower();
            ImageFormat format = ImageFormat.Bmp;
            if ((ext == "jpg") || (ext == "jpeg"))
                format = ImageFormat.Jpeg;
            else if ((ext == "bmp"))
                format = ImageFormat.Bmp;
            else if ((ext == "png"))
                format = ImageFormat.Png;
            Image.Save(saveDialog.FileName, format);
            // A successful save also closes the application.
            ExitApplication(GetExitCode());
        }

        private void OnColorChanged(object sender, EventArgs e)
        {
            // The colour is applied live only to a visible text box in Text mode.
            if (CurrentDrawStyle == DrawStyle.Text && textInput.Visible)
            {
                textInput.ForeColor = SelectedColor;
            }
        }

        private void OnDrawStyleChanged(object sender, EventArgs e)
        {
            DrawStyle style = CurrentDrawStyle;
            // Shape and text tools show the matching selector options and clear ActiveHandle, so
            // selection handles stop reacting while drawing; None hides the selector.
            switch (style)
            {
                case DrawStyle.None:
                    HideColorSelector();
                    break;
                case DrawStyle.Ellipse:
                case DrawStyle.Arrow:
                case DrawStyle.Line:
                case DrawStyle.Rectangle:
                    colorSelector.ShowPenStyle();
                    PositionColorSelector();
                    if (ActiveHandle != SelectionHandles.HandleKind.None)
                        ActiveHandle = SelectionHandles.HandleKind.None;
                    break;
                case DrawStyle.Text:
                    colorSelector.ShowFontStyle();
                    PositionColorSelector();
                    if (ActiveHandle != SelectionHandles.HandleKind.None)
                        ActiveHandle = SelectionHandles.HandleKind.None;
                    break;
            }
        }

        private void OnUndoClick(object sender, EventArgs e)
        {
            // Undo works newest first: shapes are removed one at a time, and only when none remain
            // is the selection reset.
            if (GetItemCount(ActiveShapes) > 0)
            {
                RemoveNewest(ActiveShapes);
                Invalidate();
            }
            else if (IsDrawing)
            {
                ResetSelection();
                Invalidate();
            }
        }

        private void OnDrawToolsVisibleChanged(object sender, EventArgs e)
        {
        }

        private void OnExitClick(object sender, EventArgs e)
        {
            ExitApplication(GetExitCode());
        }

        private void ProcessPendingItems(object sender, EventArgs e)
        {
            if (IsDrawing)
            {
                ResetSelection();
            }
        }

        private void OnTextBoxLeave(object sender, EventArgs e)
        {
            if (!textInput.Visible)
                return;
            // Text, font and colour are read before ClearTextBox runs, so the annotation gets what
            // was typed.
            string text = textInput.Text;
            Font font = textInput.Font;
            Color color = textInput.ForeColor;
            ClearTextBox();
            if (GetItemCount(ActiveShapes) > 0)
            {
                // Only the newest shape is checked, and it is completed only if it is a Text item
                // not yet ready; empty text removes it.
                DrawObject lastObject = ActiveShapes.GetShapes()[GetItemCount(ActiveShapes) - 1];
                if (GetCurrentTool(lastObject) == ItemKind.ToolHandle.Text)
                {
                    TextAnnotation annotation = GetCurrentItem(lastObject) as TextAnnotation;
                    if (!IsReady(annotation))
                    {
                        // Empty input does not create an annotation; the pending text object is
                        // removed instead.
                        if (string.IsNullOrEmpty(text))
                        {
                            RemoveNewest(ActiveShapes);
                        }
                        else
                        {
                            SetColor(lastObject, color);
                            SetFont(annotation, font);
                            SetText(annotation, text);
                            SetEnabled(annotation, true);
                        }
                    }
                }
            }
            Invalidate();
        }
        #endregion
        #region 初始化界面
        /// <summary>
        /// User painting with optimized double buffering redraws the screenshot and its overlays
        /// without flicker. The tool bar, selector and text box start hidden until a selection
        /// exists.
        /// </summary>
        private void InitializeComponent()
        {
            SetStyle(ControlStyles.UserPaint |
                   ControlStyles.AllPaintingInWmPaint |
                   ControlStyles.OptimizedDoubleBuffer, true);
            drawTools.Visible = false;
            colorSelector.Visible = false;
            textInput.Visible = false;
            DoubleBuffered = true;
            ShowInTaskbar = false;
            // Escape reaches OnKeyDown wherever the focus is, also once the text box that had it is hidden.
            KeyPreview = true;
            this.FormBorderStyle = FormBorderStyle.None;
            MinimumSize = Size;
            StartPosition = FormStartPosition.Manual;
            Bounds = Screen.PrimaryScreen.Bounds;
            BackgroundImage = CreateDpiScaledImage();
            Cursor = SelectCursor;
            textInput.Leave += new EventHandler(OnTextBoxLeave);
            this.colorSelector.SelctedPenChange += new EventHandler(OnColorChanged);
            drawTools.ExitClick += new EventHandler(OnExitClick);
            drawTools.FinishClick += new EventHandler(OnFinishClick);
            drawTools.SaveClick += new EventHandler(OnSaveImageClick);
            drawTools.UndoClick += new EventHandler(OnUndoClick);
            drawTools.DrawStyleChange += new EventHandler(OnDrawStyleChanged);
            drawTools.VisibleChanged += new EventHandler(OnDrawToolsVisibleChanged);
        }
        #endregion
    }
}
