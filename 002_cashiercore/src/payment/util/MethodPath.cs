/*
 * Endpoint path and host constants for the payment classes. Paths are passed to HttpClient without
 * a host. Several are string.Format templates whose numbered placeholders callers fill in order.
 * The list and count templates take merchant number, app id, store id and state, then page number
 * and size where present, and last the two bounds of the custom date range.
 */
namespace cashier_core.payment.util
{
    /// <summary>
    /// 方法地址的枚举
    /// </summary>
    public  class MethodPath
    {
        /// <summary>
        /// 域名
        /// </summary>
        public const string HOST = "https://pay.valrora.com";

        /// <summary>
        /// 支付/取消支付-请求的下单接口(被扫支付)
        /// </summary>
        public const string BAR_CODE_PAY = "/api/pay/unifiedOrder";

        /// <summary>
        /// 支付/取消支付-查询订单状态
        /// </summary>
        public const string ORDER_QUERY = "/api/pay/query";

        /// <summary>
        /// 退款/取消退款-提交退款
        /// </summary>
        public const string ORDER_REFUND = "/api/refund/refundOrder";

        /// <summary>
        /// 退款/取消退款-退款查询
        /// </summary>
        public const string ORDER_QUERY_REFUND = "/api/refund/query";

        /// <summary>
        /// Second host kept beside HOST. The list, count, registration and redeem paths below share
        /// the /api/anon/cashier prefix, unlike the /api/pay and /api/refund paths above.
        /// </summary>
        public const string MERCHANT_HOST = "https://merchantgw.valrora.com";

        /// <summary>
        /// 获取订单列表接口地址
        /// </summary>
        public const string ORDER_LIST = "/api/anon/cashier/payOrder/list?mchNo={0}&appId={1}&storeId={2}&state={3}&pageNumber={4}&pageSize={5}&queryDateRange=customDateTime_{6}_{7}";

        /// <summary>
        /// 获取退款列表接口地址
        /// </summary>
        public const string REFUND_LIST = "/api/anon/cashier/refundOrder/list?mchNo={0}&appId={1}&storeId={2}&state={3}&pageNumber={4}&pageSize={5}&queryDateRange=customDateTime_{6}_{7}";

        /// <summary>
        /// 获取订单统计接口地址
        /// </summary>
        public const string ORDER_TOTAL = "/api/anon/cashier/payOrder/count?mchNo={0}&appId={1}&storeId={2}&state={3}&queryDateRange=customDateTime_{4}_{5}";


        /// <summary>
        /// 终端设备号注册接口地址
        /// </summary>
        public const string REG = "/api/anon/cashier/mchTerminals/{0}";

        /// <summary>
        /// 线上核销码地址
        /// </summary>
        public const string REDEEM_CODE_VERIFY = "/api/anon/cashier/redeem/verify?mchNo={0}&appId={1}&redeemCode={2}&deviceSn={3}&supplierId={4}";
    }
}
