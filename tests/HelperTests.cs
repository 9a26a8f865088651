/*
 * Checks three helpers outside the form. CheckData converts a value of any type to bool, long,
 * int, double, decimal or string. LogHelper appends entries to a log beside the exe and keeps that
 * log under a size limit. captureScreen and GetDestopImage2 are read against a lime window placed
 * on screen. All three classes join the Screen collection, so none runs alongside another test
 * that shows a window.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ScreenShot.CaptureImage;
using ScreenShot.Code;
using Xunit;

[Collection("Screen")]
public class CheckDataTests
{
    [Fact]
    public void ValuesOfTheirOwnTypeAreKept()
    {
        // A value already of the target type comes back unchanged.
        Assert.True(CheckData.Check_Bool(true));
        Assert.False(CheckData.Check_Bool(false));
        Assert.Equal(5L, CheckData.Check_Long(5L));
        Assert.Equal(7, CheckData.Check_Int(7));
        Assert.Equal(1.5, CheckData.Check_Double(1.5));
        Assert.Equal(2.5m, CheckData.Check_Decimal(2.5m));
        Assert.Equal("x", CheckData.Check_String("x"));
    }

    [Fact]
    public void TextFormsAreRead()
    {
        // The text "1" and "True" give true, while "0" gives false.
        Assert.True(CheckData.Check_Bool("1"));
        Assert.False(CheckData.Check_Bool("0"));
        Assert.True(CheckData.Check_Bool("True"));
        Assert.Equal(42L, CheckData.Check_Long("42"));
        // An int boxed as object is also read by Check_Long.
        Assert.Equal(42L, CheckData.Check_Long(42));
        Assert.Equal(42, CheckData.Check_Int("42"));
        Assert.Equal(42d, CheckData.Check_Double("42"));
        Assert.Equal(42m, CheckData.Check_Decimal("42"));
        // Check_String turns a number into its text.
        Assert.Equal("12", CheckData.Check_String(12));
    }

    [Fact]
    public void NullEmptyOrUnreadableGivesZeroFalseOrEmpty()
    {
        // Null, empty text and text that is not a number each give the type's zero or false,
        // without throwing.
        foreach (object bad in new object[] { null, "", "x" })
        {
            Assert.False(CheckData.Check_Bool(bad));
            Assert.Equal(0L, CheckData.Check_Long(bad));
            Assert.Equal(0, CheckData.Check_Int(bad));
            Assert.Equal(0d, CheckData.Check_Double(bad));
            Assert.Equal(0m, CheckData.Check_Decimal(bad));
        }
        Assert.Equal("", CheckData.Check_String(null));
        Assert.Equal("", CheckData.Check_String(""));
    }
}

[Collection("Screen")]
public class LogHelperTests
{
    [Fact]
    public void EntriesAreAppendedBesideTheExe()
    {
        string path = Path.Combine(Application.StartupPath, "Exceptions.log");
        // Earlier entries are counted first, since the log beside the exe outlives each test and
        // other tests add to it.
        int entries = File.Exists(path) ? File.ReadAllLines(path).Count(l => l.StartsWith("Log Entry : ")) : 0;

        LogHelper.Log("first");
        LogHelper.Log("second");

        string[] lines = File.ReadAllLines(path);
        // Each Log call adds exactly one line starting with "Log Entry : ".
        Assert.Equal(entries + 2, lines.Count(l => l.StartsWith("Log Entry : ")));
        // The entry's format lines are hidden strings 306 and 316, which the stand-in gives as their ids.
        Assert.Equal(new[] { "306", "316" }, lines.Skip(lines.Length - 2));
    }

    [Fact]
    public void FileIsDeletedOnlyPastFiveMiB()
    {
        string file = Guid.NewGuid().ToString("N") + ".log";
        string path = Path.Combine(Application.StartupPath, file);

        // Exactly 5 MiB is not past the limit, so the next Log only appends.
        File.WriteAllBytes(path, new byte[5 * 1024 * 1024]);
        LogHelper.Log("kept", file);
        // The file is kept and grows by the new entry.
        Assert.True(new FileInfo(path).Length > 5 * 1024 * 1024);

        LogHelper.Log("deleted before this one", file);
        // Now past 5 MiB, the file is deleted before the entry is written, so it holds only that
        // entry.
        Assert.True(new FileInfo(path).Length < 1024);
        File.Delete(path);
    }
}

[Collection("Screen")]
public class ScreenCaptureTests
{
    [Fact]
    public void CapturesReturnTheScreenArea()
    {
        // A borderless window at (100, 100), 200 by 100, covers screen x 100 to 299 and y 100 to
        // 199.
        using (Form lime = new Form { BackColor = Color.Lime, FormBorderStyle = FormBorderStyle.None, StartPosition = FormStartPosition.Manual, Bounds = new Rectangle(100, 100, 200, 100) })
        {
            lime.Show();
            // Messages are pumped for about a second so the window is painted before the screen is
            // read.
            for (int i = 0; i < 20; i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(50);
            }

            Bitmap area = CaptureImageTool.captureScreen(120, 130, 50, 40);
            Assert.Equal(new Size(50, 40), area.Size);
            // The area from (120, 130), 50 by 40, lies inside the window, so its corners (0, 0)
            // and (49, 39), which are screen (120, 130) and (169, 169), are lime.
            Assert.Equal(Color.Lime.ToArgb(), area.GetPixel(0, 0).ToArgb());
            Assert.Equal(Color.Lime.ToArgb(), area.GetPixel(49, 39).ToArgb());

            Bitmap desktop = CaptureImageTool.GetDestopImage2();
            Assert.Equal(Screen.PrimaryScreen.Bounds.Size, desktop.Size);
            // The window's last pixel (299, 199) is lime and the next one diagonally, (300, 200),
            // is not, so the desktop image uses screen coordinates with no offset.
            Assert.Equal(Color.Lime.ToArgb(), desktop.GetPixel(299, 199).ToArgb());
            Assert.NotEqual(Color.Lime.ToArgb(), desktop.GetPixel(300, 200).ToArgb());
        }
    }
}
