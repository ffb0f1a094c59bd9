/*
 * Request fields for a refund against an earlier order, named by third_order_id or
 * mironix_order_id, together with the caller's own merchant_refund_id, the refund amount, a
 * notify_url, attach, source type and operator name. merchant_refund_id is also a field of
 * RefundQueryParam, so the same value lets a later query find this refund.
 */
using cashier_core.util.core;

namespace cashier_core.mironix.client.Params
{
    public class RefundParam : BaseParam
    {
        [HttpParamTag("third_order_id")]
        public string third_order_id
        {
            get; set;
        }
        [HttpParamTag("mironix_order_id")]
        public string mironix_order_id
        {
            get; set;
        }
        [HttpParamTag("merchant_refund_id")]
        public string merchant_refund_id
        {
            get; set;
        }
        [HttpParamTag("attach")]
        public string attach
        {
            get; set;
        }
        /// <summary>
        /// Text like PayParam.amount; no parsing or comparison with the order total happens in this
        /// class.
        /// </summary>
        [HttpParamTag("refund_amount")]
        public string refund_amount
        {
            get; set;
        }
        [HttpParamTag("notify_url")]
        public string notify_url
        {
            get; set;
        }
        /// <summary>
        /// 来源类型
        /// </summary>
        [HttpParamTag("source_type")]
        public string source_type
        {
            get; set;
        }
        /// <summary>
        /// 操作员名称
        /// </summary>
        [HttpParamTag("user_name")]
        public string user_name
        {
            get; set;
        }
    }
}
