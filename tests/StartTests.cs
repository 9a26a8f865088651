/*
 * Startup tests check that the form covers the primary screen with a borderless window and a
 * background the size of the form. Other tests run the built program as separate processes: one
 * drives it with pointer and key commands and expects Escape to end it, and one expects a second
 * copy to exit at once while the first keeps running.
 */
using System.Drawing;
using System.Windows.Forms;
using ScreenShot.Code;
using Xunit;

public class StartTests : FormTestBase
{
    [Fact]
    public void StartCoversScreenWithFrozenDesktop()
    {
        Assert.Equal("Chat Host", Config.HostAppTitle);
        Assert.Equal("Images", Config.ImagePath);
        Assert.Equal(Screen.PrimaryScreen.Bounds, form.Bounds);
        Assert.Equal(FormBorderStyle.None, form.FormBorderStyle);
        Assert.Equal(form.Size, form.BackgroundImage.Size);
    }

    [Fact]
    public void EscapeEndsTheProgramAlsoAfterANote()
    {
        // The test form is hidden so that the commands reach the started program's window.
        form.Hide();
        using (System.Diagnostics.Process app = RunningProgram.Start("mono", "ScreenShot.exe"))
        {
            RunningProgram.Select();
            // Clicks at (310, 514), drags from (250, 420) to (450, 480), then types "note".
            RunningProgram.Xdo("mousemove 310 514 click 1 sleep 0.3 mousemove 250 420 mousedown 1 mousemove 450 480 mouseup 1 sleep 0.3 type note");
            RunningProgram.Xdo("mousemove 550 300 click 1 sleep 0.3 key Escape");
            Assert.True(RunningProgram.Ends(app));
        }
    }

    [Fact]
    public void SecondCopyEndsAtOnce()
    {
        form.Hide();
        using (System.Diagnostics.Process first = RunningProgram.Start(System.IO.Path.Combine(RunningProgram.Folder, "ScreenShot"), "ScreenShot.exe"))
        using (System.Diagnostics.Process second = RunningProgram.Start(System.IO.Path.Combine(RunningProgram.Folder, "ScreenShot"), "ScreenShot.exe"))
        {
            try
            {
                // The second copy is expected to have exited already, while the first still runs.
                Assert.True(second.HasExited);
                Assert.False(first.HasExited);
            }
            finally
            {
                // Kill runs in finally so the first copy never outlives the test, even when an
                // assertion fails.
                first.Kill();
            }
        }
    }
}
