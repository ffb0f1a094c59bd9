/*
 * Sends requests through HttpRequestUtil.GetResponseJsonObject while holding a single static lock,
 * so at most one request from this class runs at a time across all threads. DoPost builds
 * RequestSettings from a fixed host, the method path and the parameter object. DoGet builds its
 * URL by appending methodPath to a different fixed host.
 */
using cashier_core.valrora.client.Core;
using cashier_core.valrora.client.Params;
using cashier_core.valrora.client.Util;
using cashier_core.util;
using cashier_core.util.core;
using Newtonsoft.Json.Linq;
namespace cashier_core.valrora.client
{
    public class HttpClient
    {
        /// <summary>
        /// The lock object is public and static, so any other code that locks on it also waits
        /// behind the request in flight.
        /// </summary>
        public static object lockOjb = new object();
        /// <summary>
        /// 基础方法 - POST[application/json>application/x-www-form-urlencoded]
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="methodPath"></param>
        /// <param name="param"></param>
        /// <returns></returns>
        public static T DoPost<T>(string methodPath, IParam param) where T : new()
        {
            // A slow request here blocks every other DoPost and DoGet caller until it completes or
            // times out.
            lock (lockOjb)
            {
                var host = "https://pay.example";

                RequestSettings requestSettings = new RequestSettings();
                requestSettings.Host = host;
                requestSettings.HttpMethod = HttpMethod.POST;
                requestSettings.Path = methodPath;
                requestSettings.SetRequestParamsObject(param, methodPath);

                return HttpRequestUtil.GetResponseJsonObject<T>(requestSettings);
            }


        }

        public static T DoGet<T>(string methodPath, IParam param) where T : new()
        {
            lock (lockOjb)
            {
                // The method path is appended directly to the host, so it must begin with a slash
                // and already contain any values the server needs.
                var host = "https://merchantgw.example" + methodPath;

                return HttpRequestUtil.GetResponseJsonObject<T>(
                    new RequestSettings() { Host = host, HttpMethod = HttpMethod.GET }
                    );

            }


          


        }
    }
}
