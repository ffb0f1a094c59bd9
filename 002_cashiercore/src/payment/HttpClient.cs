using cashier_common.util;
using cashier_core.payment.core;
using cashier_core.payment.util;
using cashier_core.util.core;

namespace cashier_core.payment
{
    /// <summary>
    /// Entry point for payment gateway calls. Parameters are signed by RequestSettings; POST and
    /// GET share one lock, so only one request is in flight at a time.
    /// </summary>
    public class HttpClient
    {
        public static object lockOjb = new object();

        /// <summary>
        /// Signed JSON POST of param to methodPath on the gateway, Config.terminal.payUrl or
        /// MethodPath.HOST when that is empty.
        /// </summary>
        public static T DoPost<T>(string methodPath, IParam param) where T : new()
        {
            lock (lockOjb)
            {
                string host = string.IsNullOrEmpty(Config.terminal.payUrl) ? MethodPath.HOST : Config.terminal.payUrl;
                RequestSettings requestSettings = new RequestSettings
                {
                    Host = host,
                    HttpMethod = HttpMethod.POST,
                    Path = methodPath
                };
                requestSettings.SetRequestParamsObject(param, methodPath);
                return HttpRequestUtil.GetResponseJsonObject<T>(requestSettings);
            }
        }

        /// <summary>
        /// GET of methodPath on MethodPath.MERCHANT_HOST, the host of the paths after it in
        /// MethodPath; param, when given, goes signed into the query string.
        /// </summary>
        public static T DoGet<T>(string methodPath, IParam param) where T : new()
        {
            lock (lockOjb)
            {
                RequestSettings requestSettings = new RequestSettings
                {
                    Host = MethodPath.MERCHANT_HOST,
                    HttpMethod = HttpMethod.GET,
                    Path = methodPath
                };
                requestSettings.SetRequestParamsObject(param, methodPath);
                return HttpRequestUtil.GetResponseJsonObject<T>(requestSettings);
            }
        }
    }
}
