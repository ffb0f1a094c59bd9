using System.Security.Cryptography;
using System.Text;

namespace cashier_core.util
{
    /// <summary>
    /// MD5 digests for request signatures.
    /// </summary>
    public class Md5Util
    {
        /// <summary>
        /// Lower-case hex MD5 of the UTF-8 bytes of str.
        /// </summary>
        public static string GetMD5Hash(string str)
        {
            using (MD5 md5 = MD5.Create())
            {
                byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(str));
                var sb = new StringBuilder();
                foreach (byte b in hash)
                {
                    sb.Append(b.ToString("x2"));
                }
                return sb.ToString();
            }
        }
    }
}
