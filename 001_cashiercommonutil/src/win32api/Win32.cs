using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Text;

namespace cashier_common.util.win32api
{
    /// <summary>
    /// user32 and gdi32 calls for window text, screen capture and the key messages the windows
    /// send each other.
    /// </summary>
    public static class Win32
    {
        /// <summary>
        /// 获取窗口文本
        /// </summary>
        public const int WM_GETTEXT = 0x000D;
        /// <summary>
        /// BitBlt: copy the source rectangle
        /// </summary>
        public const int SRCCOPY = 0x00CC0020;
        /// <summary>
        /// BitBlt: include layered windows
        /// </summary>
        public const int CAPTUREBLT = 0x40000000;

        /// <summary>
        /// The lParam of the key messages (1989, 0x7C5): a flag and the key name.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct My_lParam
        {
            /// <summary>标志</summary>
            public int flag;
            /// <summary>键名</summary>
            [MarshalAs(UnmanagedType.LPStr)]
            public string keyName;
        }

        /// <summary>
        /// A window rectangle in screen coordinates.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct Rect
        {
            /// <summary>左</summary>
            public int left;
            /// <summary>上</summary>
            public int top;
            /// <summary>右</summary>
            public int right;
            /// <summary>下</summary>
            public int bottom;
        }

        /// <summary>
        /// A window: its handle, title and class.
        /// </summary>
        public struct WinInfo
        {
            /// <summary>窗口句柄</summary>
            public IntPtr hWnd;
            /// <summary>窗口标题</summary>
            public string szWindowName;
            /// <summary>窗口类名</summary>
            public string szClassName;
        }

        /// <summary>Sends a message whose lParam is a My_lParam.</summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern int SendMessage(IntPtr hWnd, int msg, int wParam, ref My_lParam lParam);

        /// <summary>Sends a message whose lParam is a text buffer (WM_GETTEXT).</summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, StringBuilder lParam);

        /// <summary>The window's rectangle.</summary>
        [DllImport("user32.dll")]
        public static extern bool GetWindowRect(IntPtr hWnd, ref Rect lpRect);

        /// <summary>The device context of the whole window.</summary>
        [DllImport("user32.dll")]
        public static extern IntPtr GetWindowDC(IntPtr hWnd);

        /// <summary>The device context of the window's client area.</summary>
        [DllImport("user32.dll")]
        public static extern IntPtr GetDC(IntPtr hWnd);

        /// <summary>Releases a device context.</summary>
        [DllImport("user32.dll")]
        public static extern int ReleaseDC(IntPtr hWnd, IntPtr hDC);

        /// <summary>The desktop window.</summary>
        [DllImport("user32.dll")]
        public static extern IntPtr GetDesktopWindow();

        /// <summary>A system metric (0 screen width, 1 screen height).</summary>
        [DllImport("user32.dll")]
        public static extern int GetSystemMetrics(int nIndex);

        /// <summary>Marks a rectangle of the window for repainting.</summary>
        [DllImport("user32.dll")]
        public static extern bool InvalidateRect(IntPtr hWnd, IntPtr lpRect, int bErase);

        /// <summary>Repaints the window now.</summary>
        [DllImport("user32.dll")]
        public static extern bool UpdateWindow(IntPtr hWnd);

        /// <summary>Redraws the window and its frame.</summary>
        [DllImport("user32.dll")]
        public static extern bool RedrawWindow(IntPtr hWnd, IntPtr lprcUpdate, IntPtr hrgnUpdate, int flags);

        /// <summary>The thread and process of a window.</summary>
        [DllImport("user32.dll")]
        public static extern int GetWindowThreadProcessId(IntPtr hWnd, out int lpdwProcessId);

        /// <summary>A memory device context compatible with hdc.</summary>
        [DllImport("gdi32.dll")]
        public static extern IntPtr CreateCompatibleDC(IntPtr hdc);

        /// <summary>A bitmap compatible with hdc.</summary>
        [DllImport("gdi32.dll")]
        public static extern IntPtr CreateCompatibleBitmap(IntPtr hdc, int nWidth, int nHeight);

        /// <summary>Selects an object into a device context.</summary>
        [DllImport("gdi32.dll")]
        public static extern IntPtr SelectObject(IntPtr hdc, IntPtr hgdiobj);

        /// <summary>Copies pixels between device contexts.</summary>
        [DllImport("gdi32.dll")]
        public static extern bool BitBlt(IntPtr hdcDest, int nXDest, int nYDest, int nWidth, int nHeight, IntPtr hdcSrc, int nXSrc, int nYSrc, int dwRop);

        /// <summary>Deletes a device context.</summary>
        [DllImport("gdi32.dll")]
        public static extern bool DeleteDC(IntPtr hdc);

        /// <summary>Deletes a GDI object.</summary>
        [DllImport("gdi32.dll")]
        public static extern bool DeleteObject(IntPtr hObject);

        /// <summary>
        /// The name of the process that owns the window, or "" when it cannot be found.
        /// </summary>
        public static string GetProcessName(IntPtr hWnd)
        {
            try
            {
                int processId;
                GetWindowThreadProcessId(hWnd, out processId);
                return Process.GetProcessById(processId).ProcessName;
            }
            catch (Exception ex)
            {
                Logger.Default.Error("[获取进程名异常]", ex);
                return string.Empty;
            }
        }
    }
}
