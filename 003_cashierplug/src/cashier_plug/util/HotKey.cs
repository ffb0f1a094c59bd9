using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace cashier_plug.util
{
    /// <summary>
    /// 系统热键
    /// </summary>
    public static class HotKey
    {
        /// <summary>
        /// 热键的修饰键
        /// </summary>
        [Flags]
        public enum KeyModifiers
        {
            None = 0,
            Alt = 1,
            Ctrl = 2,
            Shift = 4,
            WindowsKey = 8
        }

        /// <summary>
        /// 注册热键, 按下时窗口收到 WM_HOTKEY(0x312), wParam 为 id
        /// </summary>
        [DllImport("user32.dll", SetLastError = true)]
        public static extern bool RegisterHotKey(IntPtr hWnd, int id, KeyModifiers fsModifiers, Keys vk);

        /// <summary>
        /// 注销热键
        /// </summary>
        [DllImport("user32.dll", SetLastError = true)]
        public static extern bool UnregisterHotKey(IntPtr hWnd, int id);
    }
}
