/*
 * Request parameters for looking up a refund by platform refund order number or merchant refund
 * number, added to the common BaseParam fields.
 */
using cashier_core.util;
using cashier_core.util.core;

namespace cashier_core.valrora.client.Params
{
    public class RefundQueryParam: BaseParam, IParam
    {
        /// <summary>
        /// 退款订单号
        /// </summary>
        [HttpParamTag("refundOrderId")]
        public string refundOrderId { get; set; }

        /// <summary>
        /// 商户退款单号
        /// </summary>
        [HttpParamTag("mchRefundNo")]
        public string mchRefundNo { get; set; }
    }
}
