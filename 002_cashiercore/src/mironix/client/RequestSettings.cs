/*
 * Builds the request signature. Every parameter except sign has its key lower-cased, the pairs are
 * sorted by key and joined as key=value pairs with the merchant key appended last, and the result
 * is MD5-hashed and upper-cased.
 */
using System;
using System.Collections.Generic;
using System.Text;
using cashier_common.util;
using cashier_core.mironix.client.Core;
using cashier_core.util;

namespace cashier_core.mironix.client
{
    public class RequestSettings : HttpRequestSettings
    {
        /// <summary>
        /// String.CompareTo is culture-sensitive, not ordinal, so the sort order follows the
        /// current culture's rules.
        /// </summary>
        private static int ComparisonKeyValuePair(KeyValuePair<String, String> l, KeyValuePair<String, String> r)
        {
            return l.Key.CompareTo(r.Key);
        }

        public override String GetSignKey()
        {
            return "sign";
        }

        public override String GetSign()
        {
            var list = new List<KeyValuePair<String, String>>();
            var sign = string.Empty;

            foreach (var requestParam in RequestParams)
            {
                if (requestParam.Key == "sign")
                {
                    sign = requestParam.Value;
                }
                else
                {
                    list.Add(new KeyValuePair<String, String>(requestParam.Key.ToLower(), requestParam.Value));
                }
            }
            list.Sort(ComparisonKeyValuePair);
            // Added after sorting, so key is always the final pair. For example, {B:2, a:1} with
            // merchant key K signs "a=1&b=2&key=K", because the loop below leaves a trailing &
            // that is then removed.
            list.Add(new KeyValuePair<String, String>("key", Config.terminal.merchant_key));
            var sb = new StringBuilder();
            foreach (var k in list) 
            {
                sb.Append(k.Key).Append("=").Append(k.Value).Append("&");
            }
            sb.Remove(sb.Length - 1, 1);
            return Md5Util.GetMD5Hash(sb.ToString()).ToUpper();
        }
    }
}
