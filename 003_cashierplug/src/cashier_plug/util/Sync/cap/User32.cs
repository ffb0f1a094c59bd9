/*
 * Declares the user32 entry points and message values the capture code calls, and builds three
 * reads on them. GetText asks for the text length with a hang guard, then fetches the text with
 * WM_GETTEXT into a buffer of that size. GetTexts joins a window's text with the texts of the
 * windows under it. GetClass reads the class name into a fixed buffer.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace cashier_plug.util.sync.cap
{
    /// <summary>
    /// The user32 calls the amount sources use to find windows and read their text.
    /// </summary>
    internal static class User32
    {
        /// <summary>
        /// Win32 message numbers and flags, passed unchanged to SendMessage, SendMessageTimeout,
        /// GetAncestor and PrintWindow.
        /// </summary>
        internal const int WM_GETTEXT = 0x000D;
        internal const int WM_GETTEXTLENGTH = 0x000E;
        internal const uint GA_ROOT = 2;
        internal const uint PW_RENDERFULLCONTENT = 2;

        internal delegate bool EnumWindowsProc(IntPtr hWnd, IntPtr lParam);

        /// <summary>
        /// Sequential layout matches the native POINT, which WindowFromPoint takes by value.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        internal struct POINT
        {
            public int X;
            public int Y;
        }

        [DllImport("user32.dll")]
        internal static extern bool EnumWindows(EnumWindowsProc callback, IntPtr lParam);

        [DllImport("user32.dll")]
        internal static extern bool EnumChildWindows(IntPtr hWndParent, EnumWindowsProc callback, IntPtr lParam);

        [DllImport("user32.dll")]
        internal static extern uint GetWindowThreadProcessId(IntPtr hWnd, out uint processId);

        [DllImport("user32.dll")]
        internal static extern bool IsWindowVisible(IntPtr hWnd);

        [DllImport("user32.dll")]
        internal static extern bool IsWindow(IntPtr hWnd);

        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        internal static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, StringBuilder lParam);

        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        internal static extern IntPtr SendMessageTimeout(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam, uint flags, uint timeout, out IntPtr result);

        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        internal static extern int GetClassName(IntPtr hWnd, StringBuilder className, int maxCount);

        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        internal static extern int GetWindowText(IntPtr hWnd, StringBuilder text, int maxCount);

        [DllImport("user32.dll")]
        internal static extern IntPtr WindowFromPoint(POINT point);

        [DllImport("user32.dll")]
        internal static extern IntPtr GetAncestor(IntPtr hWnd, uint flags);

        [DllImport("user32.dll")]
        internal static extern bool GetCursorPos(out POINT point);

        [DllImport("user32.dll")]
        internal static extern IntPtr GetParent(IntPtr hWnd);

        [DllImport("user32.dll")]
        internal static extern bool PrintWindow(IntPtr hWnd, IntPtr hdcBlt, uint flags);

        [DllImport("user32.dll")]
        internal static extern short GetAsyncKeyState(int vKey);

        /// <summary>
        /// The text of a window or control, read with WM_GETTEXT (which also reaches other processes' edit boxes).
        /// </summary>
        internal static string GetText(IntPtr hWnd)
        {
            IntPtr length;
            // SMTO_ABORTIFHUNG with a 500 ms limit keeps a hung target window from blocking the
            // caller. A zero return means the call failed or timed out, and an empty string is
            // given.
            if (SendMessageTimeout(hWnd, WM_GETTEXTLENGTH, IntPtr.Zero, IntPtr.Zero, 2 /*SMTO_ABORTIFHUNG*/, 500, out length) == IntPtr.Zero)
            {
                return "";
            }
            // The buffer has one more slot than the length, for the terminating null. The length
            // is clamped at zero, so a window with no text gets a one-character buffer and yields
            // an empty string.
            var sb = new StringBuilder(Math.Max((int)length, 0) + 1);
            // WM_GETTEXT takes the buffer size in characters, including the terminator, as wParam.
            SendMessage(hWnd, WM_GETTEXT, new IntPtr(sb.Capacity), sb);
            return sb.ToString();
        }

        /// <summary>
        /// The class name of a window.
        /// </summary>
        internal static string GetClass(IntPtr hWnd)
        {
            // Class names longer than the buffer are cut to fit.
            var sb = new StringBuilder(256);
            GetClassName(hWnd, sb, sb.Capacity);
            return sb.ToString();
        }

        /// <summary>
        /// The window's text followed by the texts of all its child windows, one a line.
        /// </summary>
        internal static string GetTexts(IntPtr hWnd)
        {
            var sb = new StringBuilder(GetText(hWnd));
            // EnumChildWindows also visits children of children; returning true keeps it going.
            // Example: a parent with no text and one child reading 12.50 gives "\n12.50", with the
            // line break before the child's text.
            EnumChildWindows(hWnd, (child, l) =>
            {
                var text = GetText(child);
                if (!string.IsNullOrEmpty(text))
                {
                    sb.Append('\n').Append(text);
                }
                return true;
            }, IntPtr.Zero);
            return sb.ToString();
        }
    }
}
