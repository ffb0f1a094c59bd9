using System;

namespace cashier_plug.util.Sync
{
    /// <summary>
    /// Screenshot amount source; the Led display listens to its event.
    /// </summary>
    public static class JTAmount
    {
        /// <summary>
        /// Raised with each amount read from a screenshot.
        /// </summary>
        public static event Action<decimal> jtDisHandler;
    }
}
