using System;
using System.Windows.Forms;
using ScreenShot.CaptureImage;
using ScreenShot.Code;

namespace ScreenShot
{
    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            // Config's constructor loads Config.xml into the shared settings.
            new Config();
            Application.Run(new CaptureImageTool());
        }
    }
}
