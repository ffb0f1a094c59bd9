/*
 * Merchant request settings that switch signing on. GetSignKey names the sign field, so
 * SetRequestParamsObject in the base class calls GetSign. GetSign builds an uppercase MD5 over the
 * sorted parameters followed by the decrypted app secret.
 */
using cashier_common.util;
using cashier_core.util;
using System;
using System.Collections.Generic;
using System.Text;

namespace cashier_core.merchant
{
    public class RequestSettings : core.HttpRequestSettings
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
            List<KeyValuePair<string, string>> requestList = new List<KeyValuePair<string, string>>();
            foreach (KeyValuePair<string, string> param in this.RequestParams)
            {
                if (param.Key != this.GetSignKey())
                {
                    requestList.Add(new KeyValuePair<string, string>(param.Key, param.Value));
                }
            }
            // Sorting uses string.CompareTo, which is culture-sensitive. The key entry is added
            // after sorting so it always comes last, for example a=1&b=2&key=...
            requestList.Sort(ComparisonKeyValuePair);
            requestList.Add(new KeyValuePair<string, string>("key", Common.DecryptDES(Config.terminal.appSecret)));

            StringBuilder sb = new StringBuilder();
            foreach (var param in requestList)
            {
                sb.Append(param.Key).Append("=").Append(param.Value).Append("&");
            }
            // This Remove is always valid because the key entry guarantees at least one trailing &
            // to drop.
            sb.Remove(sb.Length - 1, 1);
            return cashier_core.util.Md5Util.GetMD5Hash(sb.ToString()).ToUpper();
        }

    }
}
