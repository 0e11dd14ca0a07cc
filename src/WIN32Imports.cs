/*
 * Exposes user32 calls to register a named window message and to post a message, with
 * HWND_BROADCAST as the handle for posting to all top-level windows.
 */
using System;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace COH2RGTBrowser
{
    public static class WIN32Imports
    {
        [DllImport("user32.dll")]
        public static extern int RegisterWindowMessage(string sMessage);

        [DllImport("user32.dll")]
        public static extern bool PostMessage(IntPtr hWindow, int nMessage, IntPtr wParam, IntPtr lParam);

        public static int HWND_BROADCAST = 0xffff;
    }
}
