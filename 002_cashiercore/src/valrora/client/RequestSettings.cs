/*
 * Gives request settings the gateway's MD5 signature. GetSignKey names the "sign" field, which
 * makes HttpRequestSettings.SetRequestParamsObject call GetSign and store the result.
 */
using cashier_common.util;
using cashier_core.valrora.client.Core;
using cashier_core.util;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace cashier_core.valrora.client
{
    public class RequestSettings : HttpRequestSettings
    {
        private static int ComparisonKeyValuePair(KeyValuePair<string, string> l, KeyValuePair<string, string> r)
        {
            return l.Key.CompareTo(r.Key);
        }
        public override string GetSignKey()
        {
            return "sign";
        }

        public override string GetSign()
        {
            List<KeyValuePair<string, string>> keyValuePairs = new List<KeyValuePair<string, string>>();
            foreach (KeyValuePair<string, string> kv in RequestParams)
            {
                if (kv.Key == "sign")
                {
                    continue;
                }
                keyValuePairs.Add(new KeyValuePair<string, string>(kv.Key, kv.Value));
            }
            // Example: params {b=2, a=1, sign=x} give "a=1&b=2&key=" followed by the decrypted
            // appSecret, which is then hashed and upper-cased. Keys are sorted with the
            // culture-sensitive string.CompareTo, and an existing sign is left out. "key" is
            // appended after sorting, so it always comes last.
            keyValuePairs.Sort(ComparisonKeyValuePair);
            //拼接String
            keyValuePairs.Add(new KeyValuePair<string, string>("key", Common.DecryptDES(Config.terminal.appSecret)));
            StringBuilder sbString = new StringBuilder();
            foreach (KeyValuePair<string, string> kv in keyValuePairs)
            {
                sbString.Append(kv.Key).Append("=").Append(kv.Value).Append("&");
            }
            // The list always holds at least the key pair, so there is always a trailing '&' to
            // remove.
            sbString.Remove(sbString.Length - 1, 1);

            return Md5Util.GetMD5Hash(sbString.ToString()).ToUpper();

        }
    }
}
