namespace cashier_core.util.core
{
    /// <summary>
    /// Constants shared by the HTTP clients.
    /// </summary>
    public class NetUtilConstants
    {
        /// <summary>
        /// User-Agent sent with GET requests.
        /// </summary>
        public const string UserAgent = "Mozilla/5.0 (Windows NT 10.0; Win64; x64) cashier_plug";
    }
}
