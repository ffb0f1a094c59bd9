/*
 * Adds a refund order id and a merchant refund number to BaseParam for a refund query, using fully
 * qualified HttpParamTag attributes.
 */
namespace cashier_core.merchant.param
{
    public class RefundQueryParam:BaseParam
    {
        [cashier_core.util.core.HttpParamTag("refundOrderId")]
        public string refundOrderId { get; set; }

        [cashier_core.util.core.HttpParamTag("mchRefundNo")]
        public string mchRefundNo { get; set; }
    }
}
