/*
 * Adds refund fields to BaseParam. The pay order id and merchant order number point to a payment,
 * and the class adds a merchant refund number, a refund amount as a string, a currency and a
 * reason.
 */
using cashier_core.util.core;

namespace cashier_core.merchant.param
{
    public class RefundParam : BaseParam
    {
        [HttpParamTag("payOrderId")]
        public string payOrderId { get; set; }

        [HttpParamTag("mchOrderNo")]
        public string mchOrderNo { get; set; }

        [HttpParamTag("mchRefundNo")]
        public string mchRefundNo { get; set; }

        [HttpParamTag("refundAmount")]
        public string refundAmount { get; set; }

        [HttpParamTag("currency")]
        public string currency { get; set; }

        [HttpParamTag("refundReason")]
        public string refundReason { get; set; }
    }
}
