/*
 * Runs a form on which the user drags out a selection rectangle and then, once IsDrawing is set,
 * annotates inside it. A mouse press records startPoint and sets isMouseDown. Later moves either
 * grow the selection, extend the current shape (collecting points for freehand lines), or resize
 * and move the selection through the active handle. While the text box is visible, a press
 * finishes the pending text annotation instead of starting anything else. Escape exits the
 * application, and Win32 SendMessage and FindWindow are declared for WM_COPYDATA messaging.
 */
namespace ScreenShot.CaptureImage;

using App.Text;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

public partial class CaptureImageTool : Form
{
  private Image image;
  private CaptureImageToolColorTable? colorTable;
  private Cursor? selectCursor = (Cursor)GetDefaultCursor();
  private Cursor? drawCursor = (Cursor)GetCrossCursor();
  private Point startPoint;
  private Point dragOrigin;
  private bool isMouseDown;
  private Rectangle rawSelectionRect;
  private Rectangle drawRectangle;
  private Rectangle previousRect;
  private bool isDrawing;
  /// <summary>
  /// When this is not None, a press in drawing mode arms a resize or move of the selection.
  /// </summary>
  private SelectionHandles.HandleKind activeHandle;
  private Dictionary<SelectionHandles.HandleKind, Rectangle>? handleRects;
  private CaptureSupport.ToolState? activeShapes;
  /// <summary>
  /// Freehand line points in press-then-drag order; the capacity of 100 only preallocates and is
  /// not a limit.
  /// </summary>
  private List<Point>? linePoints;
  private static readonly Font headingFont;
  private static readonly string toolTipText;
  /// <summary>
  /// The Win32 message number for passing a COPYDATASTRUCT to another window through SendMessage.
  /// </summary>
  public const int WM_COPYDATA = 74;
  private IContainer components = null;
  private ToolTip toolTip;
  private DrawToolsControl drawTools;
  private SaveFileDialog saveDialog;
  private ColorSelector colorSelector;
  private TextBox textInput;
  private ContextMenuStrip contextMenu;
  private ToolStripMenuItem selectMenuItem;
  private ToolStripMenuItem saveMenuItem;
  private ToolStripSeparator separatorOne;
  private ToolStripMenuItem clearMenuItem;
  private ToolStripMenuItem closeMenuItem;
  private ToolStripSeparator separatorTwo;
  private ToolStripMenuItem colorMenuItem;
  
  public CaptureImageTool()
  {
    InitializeControls();
    InitializeComponent();
  }
  
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  [Browsable(false)]
  public CaptureImageToolColorTable ColorTable
  {
    get
    {
      if (colorTable == null)
      {
        colorTable = new CaptureImageToolColorTable();
      }
      return colorTable;
    }
  }
  
  public Image Image => image;
  
  public Cursor? SelectCursor
    {
      get => selectCursor;
      set => selectCursor = value;
    }
  
  public Cursor? DrawCursor
    {
      get => drawCursor;
      set => drawCursor = value;
    }
  
  internal bool IsDrawing
    {
      get => isDrawing;
      set => isDrawing = value;
    }
  
  internal Rectangle SelectionRect
  {
    get => drawRectangle;
    set
    {
      drawRectangle = value;
      // An empty rectangle is stored, but the handles are not rebuilt and nothing is repainted, so
      // HandleRects keeps the previous handle positions.
      if (drawRectangle.IsEmpty)
        return;
      BuildHandleRects();
      InvalidateControl(this);
    }
  }

  internal SelectionHandles.HandleKind ActiveHandle
    {
      get => activeHandle;
      set => activeHandle = value;
    }
  
  internal Dictionary<SelectionHandles.HandleKind, Rectangle> HandleRects
  {
    get
    {
      if (handleRects == null)
      {
        handleRects = new Dictionary<SelectionHandles.HandleKind, Rectangle>();
      }
      return handleRects;
    }
  }
  
  internal CaptureSupport.ToolState ActiveShapes
  {
    get
    {
      if (activeShapes == null)
      {
        activeShapes = new CaptureSupport.ToolState();
      }
      return activeShapes;
    }
  }
  
  private DrawStyle CurrentDrawStyle => GetDrawStyle(drawTools);
  
  private System.Drawing.Color SelectedColor => GetSelectedColor(colorSelector);
  
  private int FontSize => GetFontSize(colorSelector);
  
  private List<Point> LinePoints
  {
    get
    {
      if (linePoints == null)
      {
        linePoints = new List<Point>(100);
      }
      return linePoints;
    }
  }
  
  protected override void OnLoad(EventArgs e)
  {
    RaiseLoad(this, e);
    SetToolTipText(toolTip, this, toolTipText);
  }
  
  protected override void OnMouseEnter(EventArgs e)
  {
    RaiseMouseEnter(this, e);
    SetCursor(this, SelectCursor);
  }
  
  protected override void OnMouseDown(MouseEventArgs e)
  {
    RaiseMouseDown(this, e);

    if (GetVisible(textInput))
    {
      Rectangle rect = SelectionRect;
      // Any left click commits, and so does any button inside the selection; a right click outside
      // leaves the text box open and only repaints.
      bool commit = rect.Contains(GetLocation(e)) || GetButton(e) == MouseButtons.Left;
      if (commit)
      {
        string text = (string)GetText(textInput);
        Font font = (Font)GetFont(textInput);
        Color color = GetForeColor(textInput);
        ClearTextBox();

        // Only the newest shape is examined, and it is filled in only if it is a Text item whose
        // annotation is not yet ready.
        if (GetItemCount(ActiveShapes) > 0)
        {
          DrawObject lastShape = ActiveShapes.GetShapes()[GetItemCount(ActiveShapes) - 1];
          if (GetCurrentTool(lastShape) == ItemKind.ToolHandle.Text)
          {
            TextAnnotation annotation = GetCurrentItem(lastShape) as TextAnnotation;
            if (!IsReady(annotation))
            {
              // An empty note is not applied to the shape; the pending Text item is removed
              // instead.
              if (IsNullOrEmptyString(text))
              {
                RemoveNewest(ActiveShapes);
              }
              else
              {
                SetColor(lastShape, color);
                SetFont(annotation, font);
                SetText(annotation, text);
                SetEnabled(annotation, true);
              }
            }
          }
        }
      }
      // Whether or not it committed, the press is consumed here, so it never anchors a selection
      // or starts drawing.
      InvalidateControl(this);
      return;
    }

    if (GetButton(e) != MouseButtons.Left)
      return;

    // Before drawing mode, a left press anchors a new selection, and OnMouseMove grows it from
    // startPoint.
    if (!IsDrawing)
    {
      isMouseDown = true;
      startPoint = GetLocation(e);
      return;
    }

    // There is no return here, so if a draw style is also chosen and the press lands inside the
    // selection, drawing starts from the same point.
    if (ActiveHandle != SelectionHandles.HandleKind.None)
    {
      isMouseDown = true;
      startPoint = GetLocation(e);
      HideToolbar();
      InvalidateControl(this);
    }

    if (CurrentDrawStyle == DrawStyle.None)
      return;

    Rectangle selection = SelectionRect;
    // Presses outside the selection never start a shape.
    if (!selection.Contains(GetLocation(e)))
      return;

    isMouseDown = true;
    startPoint = GetLocation(e);
    if (CurrentDrawStyle == DrawStyle.Line)
    {
      // The press point becomes the first point of a freehand line, and each later move appends
      // one more.
      LinePoints.Add(startPoint);
    }
    CopyToClipboard(false);
  }
  
  protected override void OnMouseMove(MouseEventArgs e)
  {
    RaiseMouseMove(this, e);

    if (isMouseDown)
    {
      // Each move rebuilds the selection from startPoint to the pointer through the SelectionRect
      // setter, which also rebuilds the handles and repaints.
      if (!IsDrawing)
      {
        SelectionRect = UpdateSelectionRect(GetLocation(e));
        return;
      }

      // A chosen draw style takes precedence over an active handle while dragging.
      if (CurrentDrawStyle != DrawStyle.None)
      {
        dragOrigin = GetLocation(e);
        if (CurrentDrawStyle == DrawStyle.Line)
        {
          LinePoints.Add(dragOrigin);
        }
        InvalidateControl(this);
      }
      else if (ActiveHandle != SelectionHandles.HandleKind.None)
      {
        ResizeOrMoveSelection(GetLocation(e));
      }
      return;
    }

    if (!IsDrawing)
    {
      SetToolTipText(toolTip, this, toolTipText);
      return;
    }

    if (CurrentDrawStyle == DrawStyle.None)
    {
      // The hover cursor is updated only while no shapes have been drawn.
      if (GetItemCount(ActiveShapes) == 0)
      {
        UpdateHoverCursor(GetLocation(e));
      }
      return;
    }

    // Shows DrawCursor inside the selection, where a press can draw, and SelectCursor outside it.
    Rectangle selection = SelectionRect;
    if (selection.Contains(GetLocation(e)))
    {
      SetCursor(this, DrawCursor);
    }
    else
    {
      SetCursor(this, SelectCursor);
    }
  }
  
  protected override void OnKeyDown(KeyEventArgs e)
  {
    RaiseKeyDown(this, e);
    // Escape ends the whole application with the code from GetExitCode, not just this form.
    if (GetKeyData(e) == Keys.Escape)
    {
      ExitApplication(GetExitCode());
    }
  }
  
  /// <summary>
  /// The window handle is declared as int, and lParam is passed by reference so the structure
  /// reaches the receiving window with WM_COPYDATA.
  /// </summary>
  [DllImport("user32.dll", EntryPoint = "SendMessage")]
  public static extern int SendMessage(int hWnd, int Msg, int wParam, ref COPYDATASTRUCT lParam);
  
  /// <summary>
  /// Returns the handle as an int; a null class name matches a window by its title alone.
  /// </summary>
  [DllImport("user32.dll", EntryPoint = "FindWindow")]
  public static extern int FindWindow(string? lpClassName, string lpWindowName);
}
