using System;
using System.Runtime.InteropServices;

namespace ScreenShot.CaptureImage
{
    /// <summary>
    /// The data of a WM_COPYDATA message: a number, and a text passed as an ANSI string of cbData
    /// bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct COPYDATASTRUCT
    {
        public IntPtr dwData;

        public int cbData;

        [MarshalAs(UnmanagedType.LPStr)]
        public string lpData;
    }
}
