/*
 * The constructor drags a 200-by-150 selection from (200, 150) to (400, 300) before each test. The
 * tests then choose tools through the toolbar and draw through the form's mouse handlers. They
 * check the annotations recorded in ActiveShapes, what CaptureScreen paints into Image, the order
 * in which Undo removes things, and what reaches the clipboard. Annotation points are in form
 * coordinates, while capture pixels are offset by the selection's corner.
 */
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.Threading.Tasks;
using System.Windows.Forms;
using App.Text;
using ScreenShot.CaptureImage;
using ScreenShot.CaptureImage.ItemKind;
using Xunit;

public class AnnotationTests : FormTestBase
{
    public AnnotationTests()
    {
        Drag(200, 150, 400, 300);
    }

    private int Count => form.ActiveShapes.GetShapes().Count;

    /// <summary>
    /// Accepts any strongly blue colour, not only exactly Color.Blue.
    /// </summary>
    private static bool IsBlue(Color c) => c.B > 200 && c.R < 80 && c.G < 80;

    [Fact]
    public void ShapeIsRecordedAndPaintedIntoCapture()
    {
        Click("Rectangle");
        // Choosing a drawing tool shows the colour selector.
        Assert.True(Part<ColorSelector>().Visible);
        Pick(Color.Blue);
        Drag(250, 200, 300, 250);

        Assert.Equal(1, Count);
        Assert.Equal(ToolHandle.Rectangle, form.ActiveShapes.GetShapes()[0].GetKind());
        Private("CaptureScreen");
        Bitmap capture = (Bitmap)form.Image;
        Assert.Equal(new Size(200, 150), capture.Size);
        // The rectangle's left edge is at form x 250, which is 250 − 200 = 50 in the capture, and
        // it runs from y 200 − 150 = 50 to 100, so (50, 75) lies on it. (75, 75) is inside the
        // rectangle, where nothing is drawn.
        Assert.True(IsBlue(capture.GetPixel(50, 75)));
        Assert.False(IsBlue(capture.GetPixel(75, 75)));
    }

    [Fact]
    public void TypedNoteIsCommittedWholeInItsColourAndSize()
    {
        Click("Text");
        PickFontSize(24);
        Drag(220, 170, 390, 290);
        TextBox box = Part<TextBox>();
        Assert.True(box.Visible);
        foreach (char c in "hello world")
        {
            box.AppendText(c.ToString());
            if (c == ' ')
            {
                // A colour chosen while the note is typed is the note's colour.
                Pick(Color.Blue);
                Assert.True(box.Visible);
            }
        }

        // A new press commits the note: the box hides and the typed text becomes one annotation.
        Down(300, 200);

        TextAnnotation note = (TextAnnotation)form.ActiveShapes.GetShapes()[0].GetItem();
        Assert.False(box.Visible);
        Assert.Equal("hello world", note.Text);
        Assert.Equal(24, note.Font.Size);
        Private("CaptureScreen");
        Bitmap capture = (Bitmap)form.Image;
        // The note's box began at (220, 170), which is (20, 20) in the capture, so blue text is
        // looked for from there.
        Assert.Contains(Enumerable.Range(20, 100), x => Enumerable.Range(20, 40).Any(y => IsBlue(capture.GetPixel(x, y))));
    }

    [Fact]
    public void UndoRemovesNewestAnnotationThenSelection()
    {
        Click("Rectangle");
        Drag(250, 200, 300, 250);
        Drag(310, 200, 350, 250);

        Click("Undo");
        // The newer rectangle goes first, and the older one stays with its bounds from (250, 200)
        // to (300, 250).
        Assert.Equal(new Rectangle(250, 200, 50, 50), form.ActiveShapes.GetShapes().Single().GetItem());
        Click("Undo");
        Assert.Equal(0, Count);
        // With no annotations left, the next Undo empties the selection itself.
        Assert.False(form.SelectionRect.IsEmpty);
        Click("Undo");
        Assert.True(form.SelectionRect.IsEmpty);
    }

    [Fact]
    public void NothingIsDrawnFromOutsideTheSelectionNorFromAnEmptyNote()
    {
        Click("Rectangle");
        // The press at (500, 500) is outside the selection, so nothing is recorded even though the
        // drag ends inside it.
        Drag(500, 500, 300, 250);
        Assert.Equal(0, Count);

        Click("Text");
        Drag(220, 170, 390, 290);
        // A note committed with no text typed records nothing.
        Down(300, 200);
        Assert.Equal(0, Count);
    }

    [Fact]
    public void LineNeedsTwoPointsAndFollowsTheDrag()
    {
        Click("Line");
        Down(250, 200);
        // A press and a release at the same point make no line.
        Up(250, 200);
        Assert.Equal(0, Count);

        Down(260, 210);
        Move(280, 260);
        Move(300, 220);
        Up(300, 220);
        Point[] path = (Point[])form.ActiveShapes.GetShapes().Single().GetItem();
        // The path must end with the press point and the two moved points, so the release at the
        // last move's point adds no further point.
        Assert.Equal(new[] { new Point(260, 210), new Point(280, 260), new Point(300, 220) }, path.Skip(path.Length - 3));
    }

    /// <summary>
    /// Mono's Clipboard.GetImage gives null for its own image, and Mono offers it to other X clients
    /// as the target BITMAP, the serialized Bitmap: xclip reads it while this process answers.
    /// </summary>
    private static Size ClipboardImageSize()
    {
        Process xclip = Process.Start(new ProcessStartInfo("xclip", "-selection clipboard -t BITMAP -o") { UseShellExecute = false, RedirectStandardOutput = true });
        MemoryStream data = new MemoryStream();
        Task copy = xclip.StandardOutput.BaseStream.CopyToAsync(data);
        Stopwatch waited = Stopwatch.StartNew();
        // The message loop is pumped while waiting, since this process must answer xclip's
        // request. It stops waiting after 10 seconds.
        while (!copy.IsCompleted && waited.ElapsedMilliseconds < 10000)
        {
            Application.DoEvents();
        }
        data.Position = 0;
        return ((Image)new BinaryFormatter().Deserialize(data)).Size;
    }

    [Fact]
    public void DrawingPressCopiesSelectionAndReleaseCopiesWindow()
    {
        Click("Ellipse");
        Down(250, 200);
        // On the press, the clipboard holds the 200-by-150 selection; after the release it holds
        // the whole client area.
        Assert.Equal(new Size(200, 150), ClipboardImageSize());
        Move(300, 250);
        Up(300, 250);
        Assert.Equal(form.ClientSize, ClipboardImageSize());
    }
}
