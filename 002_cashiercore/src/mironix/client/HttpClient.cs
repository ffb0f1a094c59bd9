/*
 * Sends one gateway request and parses its JSON reply into T; the pay, refund and query code in
 * these files all goes through DoPost.
 */
using System;
using cashier_core.mironix.client.Core;
using cashier_core.mironix.client.Params;
using cashier_core.mironix.client.Util;
using cashier_core.util;
using cashier_core.util.core;

namespace cashier_core.mironix.client
{
    public class HttpClient
    {
        /// <summary>
        /// Held for the whole send and parse, so DoPost calls from different threads run one at a
        /// time.
        /// </summary>
        public static object lockOjb = new object();
        /**
         * 用于 收款,退款,查询
         */
        public static T DoPost<T>(string methodPath, IParam param) where T : new()
        {
            lock (lockOjb)
            {
                    String host = MethodPath.HOST;
                    var settings = new RequestSettings() { Host = host, HttpMethod = HttpMethod.POST, Path = "/cgi-bin/lepos_pay_gateway.cgi" };
                    settings.SetRequestParamsObject(param, methodPath);
                    return HttpRequestUtil.GetResponseJsonObject<T>(settings);
            }
        }
    }
}
