using cashier_common.util;
using cashier_core.payment.core;
using cashier_core.util;
using cashier_core.util.core;

namespace cashier_plug.yunclient
{
    /// <summary>
    /// Entry point for the IoT platform's open API: one signed JSON POST per call.
    /// </summary>
    public class HttpClient
    {
        /// <summary>
        /// The open API gateway, used when Config.yunPrint.ApiUrl is empty.
        /// </summary>
        public const string HOST = "https://openapi.alipay.com";
        private const string PATH = "gateway.do";
        public static object lockOjb = new object();

        /// <summary>
        /// Posts the protocol parameters of apiMethod with their RSA signature and maps the reply to T.
        /// </summary>
        public static T DoPost<T>(string apiMethod, IParam param) where T : new()
        {
            lock (lockOjb)
            {
                RequestSettings requestSettings = new RequestSettings();
                requestSettings.Host = string.IsNullOrEmpty(Config.yunPrint.ApiUrl) ? HOST : Config.yunPrint.ApiUrl;
                requestSettings.Path = PATH;
                requestSettings.HttpMethod = HttpMethod.POST;
                requestSettings.RequestParams = DataObjectConverter.ObjectToDic(param);
                requestSettings.RequestParams[requestSettings.GetSignKey()] = requestSettings.GetSign();
                return HttpRequestUtil.GetResponseJsonObject<T>(requestSettings);
            }
        }
    }
}
