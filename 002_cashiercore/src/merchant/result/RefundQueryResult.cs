/*
 * Holds the outcome of one refund query: refund, pay and merchant identifiers, amounts, currency,
 * state, channel order number, error fields, extra data and timestamps. No JsonProperty attributes
 * are used, so JSON keys are matched to property names, and every field, amounts included, is a
 * string.
 */
namespace cashier_core.merchant.result
{
    public class RefundQueryResult
    {
      

        public string refundOrderId { get; set; }

        public string payOrderId { get; set; }

        public string mchNo { get; set; }

        public string appId { get; set; }

        public string mchRefundNo { get; set; }

        public string payAmount { get; set; }

        public string refundAmount { get; set; }

        public string currency { get; set; }

        public string state { get; set; }

        public string channelOrderNo { get; set; }

        public string errCode { get; set; }

        public string errMsg { get; set; }

        public string extraParam { get; set; }

        public string createdAt { get; set; }

        public string successTime { get; set; }


    }
}
