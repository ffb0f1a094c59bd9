/*
 * Relative endpoint paths of the merchant server. MerchantApiUtil.merchantApiUrl fills the {0}
 * placeholder with the terminal code or an order id.
 */
namespace cashier_core.merchant.util
{
    public class MethodPath
    {
        /// <summary>
        /// Same value as the fallback host in HttpClient.
        /// </summary>
        public const string MERCHANT_HOST = "https://mch.paygate.example";
        /// <summary>
        /// 插件激活
        /// </summary>
        public const string ACTIVATION = "/api/anon/cashier/pluginActive/{0}";
        /// <summary>
        /// 插件激活码信息查询
        /// </summary>
        public const string CODE_QUERY = "/api/anon/cashier/plugin/{0}";
        /// <summary>
        /// 订单查询
        /// </summary>
        public const string ORDER_LIST = "/api/anon/cashier/payList/{0}";

        /// <summary>
        ///退款单查询
        /// </summary>
        public const string REFUND_LIST = "/api/anon/cashier/refundList/{0}";

        /// <summary>
        /// 当天数据信息
        /// </summary>
        public const string TOTAL = "/api/anon/cashier/statictics/{0}";

        /// <summary>
        /// The path queryOrderCount calls.
        /// </summary>
        public const string TOTAL_NEW = "/api/anon/cashier/staticticsNew/{0}";

        /// <summary>
        /// Yields a range token such as customDateTime_A_B. ORDER_TOTAL_PARAM builds the same token
        /// from its {3} and {4} arguments.
        /// </summary>
        public const string QUERY_PARAM_DATE = "customDateTime_{0}_{1}";

        /// <summary>
        /// 订单统计
        /// </summary>
        public const string ORDER_TOTAL_PARAM = "?mchNo={0}&appId={1}&storeId={2}&queryDateRange=customDateTime_{3}_{4}";

        /// <summary>
        /// 对接开票
        /// </summary>
        public const string INVOICE = "/api/anon/invoice/payment/{0}";
    }
}
