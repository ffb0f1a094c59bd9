/*
 * Holds refund outcome fields named as in RefundQueryResult, the only refund result here with
 * refund_time, plus pay_way, which neither refund result carries.
 */
namespace cashier_core.mironix.client.model
{
    public class ReturnSuccess
    {
        public string pay_way { get; set; }

        public string refund_amount { get; set; }

        public string merchant_refund_id { get; set; }

        public string mironix_refund_id { get; set; }

        public string total_amount { get; set; }

        public string settlement_refund_amount { get; set; }

        public string discount_refund_amount { get; set; }
        public string refund_time { get; set; }
    }
}
