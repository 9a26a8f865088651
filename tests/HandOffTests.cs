/*
 * Starts the built program as a separate process and drives it with xdotool to check its two
 * hand-offs. Save writes the selection to a file the user names, and a double-click hands the
 * capture to a host window as a message naming a JPEG file in the Images folder. The last test
 * instead calls SendCaptureData on the in-process form, first with no window of the configured
 * title and then with a missing image folder.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using ScreenShot.Code;
using Xunit;

public class HandOffTests : FormTestBase
{
    [Theory]
    [InlineData("png", new byte[] { 0x89, 0x50, 0x4E, 0x47 })]
    [InlineData("jpg", new byte[] { 0xFF, 0xD8 })]
    [InlineData("shot", new byte[] { 0x42, 0x4D })]
    public void SaveWritesSelectionInFormatOfExtension(string extension, byte[] magic)
    {
        // Only the separately started program should be on screen, so this class's own form is
        // hidden first.
        form.Hide();
        string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + "." + extension);
        using (Process app = RunningProgram.Start("mono", "ScreenShot.exe"))
        {
            RunningProgram.Select();
            RunningProgram.DrawRectangle();
            // Keys sent before the dialog shows are lost.
            RunningProgram.Xdo("mousemove 438 514 click 1 search --sync --onlyvisible --name ^Save.As$");
            RunningProgram.Xdo("sleep 1 type --delay 20 " + file);
            RunningProgram.Xdo("key Return");
            Assert.True(RunningProgram.Ends(app));
        }
        // Each case gives the bytes the file must start with, so the format follows the typed
        // extension.
        Assert.Equal(magic, File.ReadAllBytes(file).Take(magic.Length));
        using (Image image = Image.FromFile(file))
        {
            // The selection from (200, 150) to (600, 500) is 400 by 350 pixels.
            Assert.Equal(new Size(400, 350), image.Size);
        }
        File.Delete(file);
    }

    [Fact]
    public void DoubleClickHandsCaptureToHostWindow()
    {
        form.Hide();
        ProcessStartInfo hostWindow = new ProcessStartInfo("bash", "stubs/host-window \"Chat Host\"") { WorkingDirectory = RunningProgram.Root, UseShellExecute = false, RedirectStandardOutput = true };
        using (Process host = Process.Start(hostWindow))
        using (Process app = RunningProgram.Start("mono", "ScreenShot.exe"))
        {
            Task<string> message = host.StandardOutput.ReadLineAsync();
            RunningProgram.Select();
            RunningProgram.Xdo("mousemove 450 400 sleep 0.2 mousemove 451 401 sleep 0.2 click --repeat 2 --delay 100 1");
            Assert.True(RunningProgram.Ends(app));
            Assert.True(message.Wait(5000));
            host.Kill();
            // The host's first output line must be "100 Image:" followed by eight lowercase hex
            // digits and an underscore.
            Assert.Matches("^100 Image:[0-9a-f]{8}_$", message.Result);
            // The name after that prefix is a file in the Images folder beside ScreenShot.exe.
            string file = Path.Combine(RunningProgram.Folder, "Images", message.Result.Substring("100 Image:".Length));
            using (Image image = Image.FromFile(file))
            {
                Assert.Equal(ImageFormat.Jpeg, image.RawFormat);
                Assert.Equal(new Size(400, 350), image.Size);
            }
            File.Delete(file);
        }
    }

    [Fact]
    public void WithoutHostWindowImageStaysSavedAndWithoutFolderNothingIsSaved()
    {
        string log = Path.Combine(Application.StartupPath, "Exceptions.log");
        // This records the log's length now; the same length afterwards means nothing was logged.
        long logged = File.Exists(log) ? new FileInfo(log).Length : 0;
        string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(folder);
        Config.ImagePath = folder;
        Config.HostAppTitle = "no window has this title";
        Drag(200, 150, 400, 300);
        // CaptureScreen fills the form's Image, which SendCaptureData then saves.
        Private("CaptureScreen");

        Private("SendCaptureData");
        // With no window of that title the image is still saved under an eight-hex-digit name, and
        // no exception is logged.
        Assert.Matches("^[0-9a-f]{8}_$", Path.GetFileName(Directory.GetFiles(folder).Single()));
        Assert.Equal(logged, File.Exists(log) ? new FileInfo(log).Length : 0);

        Config.ImagePath = Path.Combine(folder, "missing");
        Private("SendCaptureData");
        // With a missing folder, SendCaptureData neither creates it nor writes a file anywhere in
        // the parent folder.
        Assert.False(Directory.Exists(Config.ImagePath));
        Assert.Single(Directory.GetFiles(folder));
        Directory.Delete(folder, true);
    }
}
