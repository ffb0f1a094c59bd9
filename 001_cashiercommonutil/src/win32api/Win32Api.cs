using System;
using System.Runtime.InteropServices;

namespace cashier_common.util.win32api
{
    /// <summary>
    /// user32 calls for dragging, topmost windows and the foreground window.
    /// </summary>
    public static class Win32Api
    {
        /// <summary>SetWindowPos: keep the size</summary>
        public const int SWP_NOSIZE = 0x0001;
        /// <summary>SetWindowPos: keep the position</summary>
        public const int SWP_NOMOVE = 0x0002;
        /// <summary>SetWindowPos: do not activate</summary>
        public const int SWP_NOACTIVATE = 0x0010;

        /// <summary>Releases the mouse capture (before a drag by WM_SYSCOMMAND).</summary>
        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();

        /// <summary>Sends a message with integer parameters.</summary>
        [DllImport("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int msg, int wParam, int lParam);

        /// <summary>Sets a window's position, size and Z order (insertAfter -1: topmost).</summary>
        [DllImport("user32.dll")]
        public static extern bool SetWindowPos(IntPtr hWnd, int hWndInsertAfter, int x, int y, int cx, int cy, int uFlags);

        /// <summary>Sets a window's position, size and Z order.</summary>
        [DllImport("user32.dll")]
        public static extern bool SetWindowPos(IntPtr hWnd, IntPtr hWndInsertAfter, int x, int y, int cx, int cy, int uFlags);

        /// <summary>The foreground window.</summary>
        [DllImport("user32.dll")]
        public static extern IntPtr GetForegroundWindow();

        /// <summary>Brings a window to the foreground.</summary>
        [DllImport("user32.dll")]
        public static extern bool SetForegroundWindow(IntPtr hWnd);
    }
}
