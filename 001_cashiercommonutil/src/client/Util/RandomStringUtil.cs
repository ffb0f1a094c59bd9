using System;

namespace cashier_common.client.Util
{
    /// <summary>
    /// Request strings: time stamps.
    /// </summary>
    public static class RandomStringUtil
    {
        /// <summary>
        /// The present time as 10-digit Unix seconds, the form the gateway gives its times in.
        /// </summary>
        public static string GetTimeStamp()
        {
            return DateTimeOffset.UtcNow.ToUnixTimeSeconds().ToString();
        }
    }
}
