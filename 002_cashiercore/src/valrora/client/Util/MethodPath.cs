/*
 * Gateway host names and API paths, used as the host and path of HttpRequestSettings. Every path
 * starts with "/", so GetApiURL adds no extra slash. Several entries are string.Format templates
 * that already carry a query string.
 */
namespace cashier_core.valrora.client.Util
{
    /// <summary>
    /// All members are const strings, so their values are compiled into callers. ORDER_LIST and
    /// REFUND_LIST take eight format arguments, with {6} and {7} forming the customDateTime range;
    /// ORDER_TOTAL takes six, REDEEM_CODE_VERIFY five and REG one. string.Format inserts them
    /// without URL encoding.
    /// </summary>
    public class MethodPath
    {
        /// <summary>
        /// 域名
        /// </summary>
        public const string HOST = "https://pay.gateway.example";
        /// <summary>
        /// 条码支付
        /// </summary>
        public const string BAR_CODE_PAY = "/api/pay/unifiedOrder";
        /// <summary>
        /// 订单查询
        /// </summary>
        public const string ORDER_QUERY = "/api/pay/query";
        /// <summary>
        /// 退款申请
        /// </summary>
        public const string ORDER_REFUND = "/api/refund/refundOrder";
        /// <summary>
        /// 退款查询
        /// </summary>
        public const string ORDER_QUERY_REFUND = "/api/refund/query";
        /// <summary>
        /// 域名
        /// </summary>
        public const string MERCHANT_HOST = "https://merchantgw.gateway.example";
        /// <summary>
        /// 支付订单列表
        /// </summary>
        public const string ORDER_LIST = "/api/anon/cashier/payOrder/list?mchNo={0}&appId={1}&storeId={2}&state={3}&pageNumber={4}&pageSize={5}&queryDateRange=customDateTime_{6}_{7}";
        /// <summary>
        /// 退款订单列表
        /// </summary>
        public const string REFUND_LIST = "/api/anon/cashier/refundOrder/list?mchNo={0}&appId={1}&storeId={2}&state={3}&pageNumber={4}&pageSize={5}&queryDateRange=customDateTime_{6}_{7}";
        /// <summary>
        /// 订单统计
        /// </summary>
        public const string ORDER_TOTAL = "/api/anon/cashier/payOrder/count?mchNo={0}&appId={1}&storeId={2}&state={3}&queryDateRange=customDateTime_{4}_{5}";

        /// <summary>
        /// 设备获取mchNo,appId 
        /// </summary>
        public const string  REG = "/api/anon/cashier/mchTerminals/{0}";

        /// <summary>
        /// 卡券核销验证
        /// </summary>
        public const string REDEEM_CODE_VERIFY = "/api/anon/cashier/redeem/verify?mchNo={0}&appId={1}&redeemCode={2}&deviceSn={3}&supplierId={4}";
    }
}
