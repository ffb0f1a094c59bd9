/*
 * Signs outgoing requests for HttpRequestSettings: it names the signature parameter "sign" and
 * builds an uppercase MD5 over the other request parameters plus the terminal secret.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using cashier_core.payment.core;
using cashier_core.payment.util;
using cashier_common.util;
using cashier_core.util;

namespace cashier_core.payment
{
    public class RequestSettings : HttpRequestSettings
    {
        private static int ComparisonKeyValuePair(KeyValuePair<string, string> l, KeyValuePair<string, string> r)
        {
            // String.CompareTo is culture-sensitive, so the key order follows the current
            // culture's rules.
            return l.Key.CompareTo(r.Key);
        }

        public override string GetSignKey()
        {
            return "sign";
        }

        /// <summary>
        /// Example: parameters mchNo=m2, appId=a1 and sign=x give "appId=a1&amp;mchNo=m2&amp;key="
        /// followed by the decrypted appSecret, and that string is hashed. The key pair is added
        /// after sorting, so it always comes last.
        /// </summary>
        public override string GetSign()
        {
            List<KeyValuePair<string, string>> list = new List<KeyValuePair<string, string>>();
            // The sign pair is left out of the signature.
            foreach (var pair in RequestParams)
            {
                if (pair.Key == "sign")
                {
                    continue;
                }
                list.Add(new KeyValuePair<string, string>(pair.Key, pair.Value));
            }
            list.Sort(ComparisonKeyValuePair);

            list.Add(new KeyValuePair<string, string>("key", Common.DecryptDES(Config.terminal.appSecret)));
            var sb = new StringBuilder();
            foreach (var pair in list)
            {
                sb.Append(pair.Key).Append("=").Append(pair.Value).Append("&");
            }
            // Drops the trailing "&". The list always holds at least the key pair, so it is never
            // empty here.
            sb.Remove(sb.Length - 1, 1);
            return Md5Util.GetMD5Hash(sb.ToString()).ToUpper();
        }
    }
}
