namespace ScreenShot.CaptureImage
{
    /// <summary>
    /// The drawing tool chosen on the toolbar; None while no tool is chosen.
    /// </summary>
    internal enum DrawStyle
    {
        None,
        Rectangle,
        Ellipse,
        Arrow,
        Line,
        Text
    }

    /// <summary>
    /// Where the toolbar stands: below the selection (Bottom), above it (Top) or inside it at its
    /// bottom (BottomUp).
    /// </summary>
    internal enum DrawToolsDockStyle
    {
        None,
        Top,
        Bottom,
        BottomUp
    }
}

namespace ScreenShot.CaptureImage.ItemKind
{
    /// <summary>
    /// The kind of an annotation on the capture.
    /// </summary>
    internal enum ToolHandle
    {
        Rectangle,
        Ellipse,
        Arrow,
        Line,
        Text
    }
}

namespace ScreenShot.CaptureImage.SelectionHandles
{
    /// <summary>
    /// The part of the selection under the mouse: one of its eight handles, its inside
    /// (MoveRectangle), or none of them (None, also named Default).
    /// </summary>
    internal enum HandleKind
    {
        None,
        Default = None,
        TopLeft,
        TopMiddle,
        TopRight,
        MiddleLeft,
        MiddleRight,
        BottomLeft,
        BottomMiddle,
        BottomRight,
        MoveRectangle
    }
}
