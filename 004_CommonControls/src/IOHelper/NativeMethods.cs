/*
 * Declares Win32 imports for shortening file paths and positioning windows. ToShortPathName fills
 * a 256-character buffer through GetShortPathName and returns whatever text the buffer holds
 * afterwards.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;

namespace CommonControls.IOHelper
{
    public static class NativeMethods
    {
        [DllImport("kernel32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        static extern uint GetShortPathName(
               [MarshalAs(UnmanagedType.LPTStr)] string lpszLongPath,
               [MarshalAs(UnmanagedType.LPTStr)] StringBuilder lpszShortPath,
               uint cchBuffer);

        [DllImport("user32.dll")]
        public static extern int SetWindowPos(IntPtr hwnd, IntPtr hWndInsertAfter, int x, int y,
                                              int cx, int cy, int wFlags);

        public const int SWP_HIDEWINDOW = 0x0080;

        public static string ToShortPathName(string longName)
        {
            // The StringBuilder capacity and the length given to the API are the same 256
            // characters, so the short path must fit in that many characters including its
            // terminating null.
            uint shortNameMax = 256;
            StringBuilder stringBuilder = new StringBuilder((int)shortNameMax);
            GetShortPathName(longName, stringBuilder, shortNameMax);
            return stringBuilder.ToString();
        }
    }
}
