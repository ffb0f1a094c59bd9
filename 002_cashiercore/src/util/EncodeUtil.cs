using System.Text;

namespace cashier_core.util
{
    /// <summary>
    /// URL encoding for request parameters.
    /// </summary>
    public class EncodeUtil
    {
        private const string UnreservedChars = "abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789-_.~";

        /// <summary>
        /// Percent-encodes every UTF-8 byte except the unreserved characters (RFC 3986), with
        /// upper-case hex digits; null gives an empty string.
        /// </summary>
        public static string OAuthUrlEncode(string value)
        {
            var sb = new StringBuilder();
            if (value == null)
            {
                return string.Empty;
            }
            foreach (byte b in Encoding.UTF8.GetBytes(value))
            {
                if (b < 128 && UnreservedChars.IndexOf((char)b) >= 0)
                {
                    sb.Append((char)b);
                }
                else
                {
                    sb.Append('%').Append(b.ToString("X2"));
                }
            }
            return sb.ToString();
        }
    }
}
