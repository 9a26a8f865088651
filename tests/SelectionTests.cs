/*
 * Tests for the capture form: a drag selects an area, handles resize it, a press inside moves it,
 * and a right click clears it. Each test drives the form through the pointer helpers of
 * FormTestBase and then reads the selection, handles, cursor and toolbar placement. A separate
 * test checks that a cursor built from a picture puts its click point at the centre of the icon.
 */
using System.Drawing;
using System.Windows.Forms;
using ScreenShot.CaptureImage;
using ScreenShot.CaptureImage.SelectionHandles;
using App.Cursors;
using Xunit;

public class SelectionTests : FormTestBase
{
    [Fact]
    public void DragSelectsAreaAndShowsToolbarBelow()
    {
        Drag(200, 150, 400, 300);

        Assert.Equal(new Rectangle(200, 150, 200, 150), form.SelectionRect);
        Assert.True(form.IsDrawing);
        Assert.True(Toolbar.Visible);
        Assert.Equal(DrawToolsDockStyle.Bottom, Toolbar.DockStyle);
        // The toolbar right-aligns with the selection's right edge, 400 − width − 2, and sits 2
        // pixels below its bottom, 300 + 2 = 302.
        Assert.Equal(new Point(400 - Toolbar.Width - 2, 302), Toolbar.Location);
    }

    [Fact]
    public void HandleResizesAndInsideMovesSelection()
    {
        Drag(200, 150, 400, 300);

        // Hovering first sets the active handle and cursor that the following drag then uses.
        Move(400, 300);
        Assert.Equal(HandleKind.BottomRight, form.ActiveHandle);
        Assert.Equal(Cursors.SizeNWSE, form.Cursor);
        Drag(400, 300, 450, 350);
        // Dragging the bottom-right corner by (50, 50) grows 200×150 to 250×200 and leaves the
        // top-left at (200, 150).
        Assert.Equal(new Rectangle(200, 150, 250, 200), form.SelectionRect);

        Move(300, 200);
        Assert.Equal(Cursors.SizeAll, form.Cursor);
        Drag(300, 200, 310, 220);
        // A press inside the selection moves it by the drag offset (10, 20) and keeps the size:
        // (200, 150) becomes (210, 170).
        Assert.Equal(new Rectangle(210, 170, 250, 200), form.SelectionRect);
        // The toolbar follows the move: new bottom 170 + 200 = 370, plus 2 gives 372.
        Assert.Equal(372, Toolbar.Top);
    }

    [Fact]
    public void ReversedDragIsNormalisedAndClickSelectsOnePixel()
    {
        Drag(400, 300, 200, 150);
        Assert.Equal(new Rectangle(200, 150, 200, 150), form.SelectionRect);

        // The right click clears the earlier selection so the next drag starts a new one.
        Up(10, 10, MouseButtons.Right);
        Drag(50, 60, 50, 60);
        // A press and release on one point still gives a 1×1 selection, not an empty one.
        Assert.Equal(new Rectangle(50, 60, 1, 1), form.SelectionRect);
    }

    [Fact]
    public void ReversedSelectionResizesFromItsDrawnCorners()
    {
        Drag(400, 300, 200, 150);

        // After the reversed drag is normalised, (400, 300) is the bottom-right corner, so the
        // drag grows the selection like a forward one.
        Move(400, 300);
        Drag(400, 300, 450, 350);
        Assert.Equal(new Rectangle(200, 150, 250, 200), form.SelectionRect);
    }

    [Fact]
    public void HandlesSitOnCornersAndEdgeMiddles()
    {
        Drag(200, 150, 400, 300);

        Assert.Equal(8, form.HandleRects.Count);
        // Each handle is 5×5 and centred on its point with an offset of 2: 200 − 2 = 198 and 150 −
        // 2 = 148.
        Assert.Equal(new Rectangle(198, 148, 5, 5), form.HandleRects[HandleKind.TopLeft]);
        Assert.Equal(new Rectangle(298, 148, 5, 5), form.HandleRects[HandleKind.TopMiddle]);
        // The middle handles sit at the edge midpoints: 150 + 150/2 = 225, minus 2 gives 223.
        Assert.Equal(new Rectangle(398, 223, 5, 5), form.HandleRects[HandleKind.MiddleRight]);
        Assert.Equal(new Rectangle(198, 298, 5, 5), form.HandleRects[HandleKind.BottomLeft]);
    }

    [Fact]
    public void ToolbarGoesAboveWithoutRoomBelowAndInsideWithoutEither()
    {
        int bottom = form.ClientSize.Height;
        Drag(100, bottom - 100, 700, bottom - 5);
        Assert.Equal(DrawToolsDockStyle.Top, Toolbar.DockStyle);
        // With no room below, the toolbar goes above the selection: its top is the selection top
        // minus its height minus 2.
        Assert.Equal(bottom - 100 - Toolbar.Height - 2, Toolbar.Top);

        Up(10, 10, MouseButtons.Right);
        // This selection spans from 5 to bottom − 5, so there is no room above or below, and the
        // toolbar sits inside, just over the selection's bottom.
        Drag(700, bottom - 5, 100, 5);
        Assert.Equal(DrawToolsDockStyle.BottomUp, Toolbar.DockStyle);
        Assert.Equal(bottom - 5 - Toolbar.Height - 2, Toolbar.Top);
    }

    [Fact]
    public void PressOutsideSelectionLeavesItAndToolbarAlone()
    {
        Drag(200, 150, 400, 300);

        // Pressing, moving and releasing outside the selection must not start a new selection or
        // hide the toolbar.
        Move(600, 500);
        Down(600, 500);
        Assert.True(Toolbar.Visible);
        Move(650, 550);
        Up(650, 550);
        Assert.Equal(new Rectangle(200, 150, 200, 150), form.SelectionRect);
    }

    [Fact]
    public void EdgeDraggedPastOppositeEdgeKeepsFollowing()
    {
        Drag(200, 150, 400, 300);

        Move(200, 225);
        Assert.Equal(Cursors.SizeWE, form.Cursor);
        Down(200, 225);
        Move(450, 225);
        Move(500, 225);
        Up(500, 225);
        // The left edge passes the right edge at 400, so the rectangle flips and runs from 400 to
        // 500.
        Assert.Equal(new Rectangle(400, 150, 100, 150), form.SelectionRect);
    }

    [Fact]
    public void RightClickClearsSelectionAndStaysOpen()
    {
        Drag(200, 150, 400, 300);
        Click("Rectangle");
        Drag(250, 200, 300, 250);

        // The right click must drop both the selection and any shapes drawn with the Rectangle
        // tool, without closing the form.
        Up(250, 200, MouseButtons.Right);

        Assert.True(form.SelectionRect.IsEmpty);
        Assert.False(Toolbar.Visible);
        Assert.Empty(form.ActiveShapes.GetShapes());
        Assert.True(form.Visible);
    }
}

[Collection("Screen")]
public class CursorFactoryTests
{
    [Fact]
    public void PictureCursorClicksAtItsClickPoint()
    {
        Bitmap picture = new Bitmap(32, 32);
        picture.SetPixel(4, 6, Color.Red);
        // The true argument lets Activator use a non-public constructor.
        CursorFactory factory = (CursorFactory)System.Activator.CreateInstance(typeof(CursorFactory), true);

        // A cursor from an icon handle clicks at the icon's centre: the click point must be drawn there.
        Bitmap icon = Icon.FromHandle(factory.BuildCursorFromBitmap(picture, new Point(4, 6)).Handle).ToBitmap();
        Assert.Equal(Color.Red.ToArgb(), icon.GetPixel(icon.Width / 2, icon.Height / 2).ToArgb());
    }
}
