using System;

namespace cashier_plug.util.Sync
{
    /// <summary>
    /// Window-text amount source; the Led display listens to its event.
    /// </summary>
    public static class WindowDis
    {
        /// <summary>
        /// Raised with each amount read from a window.
        /// </summary>
        public static event Action<decimal> windowDisHandler;
    }
}
