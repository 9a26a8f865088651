using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ScreenShot.CaptureImage;
using ScreenShot.Code;
using Xunit;

// Everything that shows a window on the one X display runs in this collection, one test at a time.
[CollectionDefinition("Screen", DisableParallelization = true)]
public class ScreenCollection
{
}

/// <summary>
/// The capture form as Program starts it (Config read, then the form shown), driven through its
/// own mouse handlers.
/// </summary>
[Collection("Screen")]
public abstract class FormTestBase : IDisposable
{
    protected readonly CaptureImageTool form;

    protected FormTestBase()
    {
        new Config();
        form = new CaptureImageTool();
        form.Show();
        Application.DoEvents();
    }

    public void Dispose() => form.Dispose();

    protected void Handle(string handler, EventArgs e)
    {
        typeof(Form).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { e.GetType() }, null).Invoke(form, new object[] { e });
        // The message loop paints between two inputs, as it does for a user.
        Application.DoEvents();
    }

    protected void Down(int x, int y, MouseButtons button = MouseButtons.Left) => Handle("OnMouseDown", new MouseEventArgs(button, 1, x, y, 0));

    protected void Move(int x, int y) => Handle("OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, x, y, 0));

    protected void Up(int x, int y, MouseButtons button = MouseButtons.Left) => Handle("OnMouseUp", new MouseEventArgs(button, 1, x, y, 0));

    protected void Drag(int x1, int y1, int x2, int y2)
    {
        Down(x1, y1);
        Move((x1 + x2) / 2, (y1 + y2) / 2);
        Move(x2, y2);
        Up(x2, y2);
    }

    protected void Private(string method) => typeof(CaptureImageTool).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, null);

    internal T Part<T>() where T : Control => form.Controls.OfType<T>().Single();

    internal DrawToolsControl Toolbar => Part<DrawToolsControl>();

    protected void Click(string toolbarButton) => Toolbar.Controls.OfType<Button>().Single(b => b.Text == toolbarButton).PerformClick();

    // The colour selector's buttons take no focus, so PerformClick passes them by: a click raises OnClick.
    private void Choose(Func<Button, bool> button) => typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic)
        .Invoke(Part<ColorSelector>().Controls.OfType<Button>().Single(button), new object[] { EventArgs.Empty });

    protected void Pick(Color color) => Choose(b => b.BackColor == color);

    protected void PickFontSize(int size) => Choose(b => b.Text == size.ToString());
}

/// <summary>
/// Runs ScreenShot from its build folder as a user does, for the jobs that end the process, and
/// drives it with xdotool.
/// </summary>
internal static class RunningProgram
{
    internal static readonly string Root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", ".."));

    internal static readonly string Folder = Path.Combine(Root, "001_ScreenShot", "bin", new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory).Parent.Name, "net48");

    internal static Process Start(string file, string arguments)
    {
        ProcessStartInfo info = new ProcessStartInfo(file, arguments) { WorkingDirectory = Folder, UseShellExecute = false };
        Process process = Process.Start(info);
        System.Threading.Thread.Sleep(4000);
        return process;
    }

    /// <summary>
    /// Whether the program ends within 10 s; one that does not is stopped.
    /// </summary>
    internal static bool Ends(Process program)
    {
        bool ended = program.WaitForExit(10000);
        if (!ended)
        {
            program.Kill();
        }
        return ended;
    }

    internal static void Xdo(string arguments)
    {
        Process.Start(new ProcessStartInfo("timeout", "60 xdotool " + arguments) { UseShellExecute = false }).WaitForExit();
        System.Threading.Thread.Sleep(300);
    }

    /// <summary>
    /// Selects (200,150)-(600,500); the toolbar then stands below it at x 22, y 502, 64 pixels a button.
    /// Each step waits for the toolbar to show, as a click sent on a busy machine before then is lost.
    /// </summary>
    internal static void Select() => Xdo("mousemove 200 150 mousedown 1 mousemove 400 300 mousemove 600 500 mouseup 1 search --sync --onlyvisible --name ^Finish$");

    /// <summary>
    /// Draws a rectangle; the press inside the selection hides the toolbar until the release.
    /// </summary>
    internal static void DrawRectangle() => Xdo("mousemove 54 514 click 1 sleep 0.3 mousemove 250 200 mousedown 1 mousemove 300 250 mousemove 350 300 mouseup 1 sleep 1 search --sync --onlyvisible --name ^Finish$");
}
