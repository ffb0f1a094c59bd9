using System;
using System.Collections.Generic;

namespace cashier_plug.util.sync.cap
{
    /// <summary>
    /// An amount read by the window capture.
    /// </summary>
    public class CapturedAmountEventArgs : EventArgs
    {
        /// <summary>
        /// The amount.
        /// </summary>
        public decimal CapturedValue { get; set; }
    }

    /// <summary>
    /// The text read from one window.
    /// </summary>
    public class CapturedTextResult
    {
        /// <summary>
        /// The window's text, empty when nothing was read.
        /// </summary>
        public string CapturedText { get; set; } = "";
    }

    /// <summary>
    /// A window whose text holds the amount searched for.
    /// </summary>
    public class WindowSearchItem
    {
        /// <summary>
        /// The window.
        /// </summary>
        public cashier_common.util.win32api.Win32.WinInfo WinInfo { get; set; }

        /// <summary>
        /// Its text.
        /// </summary>
        public string WindowContent { get; set; } = "";

        /// <summary>
        /// Its handle.
        /// </summary>
        public IntPtr WindowHandle { get; set; }
    }

    /// <summary>
    /// The windows found by a search for an amount.
    /// </summary>
    public class WindowSearchResult
    {
        /// <summary>
        /// The windows found.
        /// </summary>
        public List<WindowSearchItem> List { get; } = new List<WindowSearchItem>();
    }
}
