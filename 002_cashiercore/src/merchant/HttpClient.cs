/*
 * Sends merchant-server requests for MerchantApiUtil. Each method builds a RequestSettings that
 * holds only the host, the HTTP method and the path. HttpRequestUtil.GetResponseJsonObject then
 * performs the call and parses the JSON reply into T. Both methods run under one static lock.
 */
using cashier_common.util;
using cashier_core.merchant.core;
using cashier_core.util;
using cashier_core.util.core;

namespace cashier_core.merchant
{
    public class HttpClient
    {
        /// <summary>
        /// The lock is held for the full network round trip, so at most one merchant request is in
        /// flight at a time across the process.
        /// </summary>
        public static object lockOjb = new object();
        public static T DoPost<T>(string methodPath, IParam param) where T : new()
        {
            lock (lockOjb)
            {
                // A null or empty mchUrl falls back to the built-in host, which is the same value
                // as MethodPath.MERCHANT_HOST.
                string mchUrl = string.IsNullOrEmpty(Config.terminal.mchUrl) ? "https://mch.paygate.example" : Config.terminal.mchUrl;
                T response = HttpRequestUtil.GetResponseJsonObject<T>(new RequestSettings
                {
                    Host = mchUrl,
                    HttpMethod = HttpMethod.POST,
                    Path = methodPath
                });
                return response;
            }
        }

        public static T DoGet<T>(string methodPath, IParam param) where T : new()
        {
            lock (lockOjb)
            {
                string mchUrl = string.IsNullOrEmpty(Config.terminal.mchUrl) ? "https://mch.paygate.example" : Config.terminal.mchUrl;
                T response = HttpRequestUtil.GetResponseJsonObject<T>(new RequestSettings
                {
                    Host = mchUrl,
                    HttpMethod = HttpMethod.GET,
                    Path = methodPath
                });
                return response;
            }
        }
    }
}
