/*
 * Order statistics carried in OrderCountResult.data: overall totals, failure and refund counts and
 * amounts, the same figures split by payment way, and the dtBegin and dtEnd range bounds as text.
 * Every count and amount is an int.
 */
namespace cashier_core.payment.result
{
    public class OrderCountInfoResult
    {
        public int mchFeeAmount { get; set; }
        public int failPayAmount { get; set; }

        public int failPayCount { get; set; }
        public int refundCount { get; set; }
        public int allPayAmount { get; set; }
        public int allPayCount { get; set; }
        public int payAmount { get; set; }
        public int payCount { get; set; }
        public int refundAmount { get; set; }
        public int aliRefundCount { get; set; }
        public int aliRefundAmount { get; set; }
        public int wxRefundCount { get; set; }
        public int wxRefundAmount { get; set; }
        public int aliCount { get; set; }
        public int aliAmount { get; set; }
        public int wxCount { get; set; }
        public int wxAmount { get; set; }
        public int ysfCount { get; set; }
        public int ysfmount { get; set; }
        public int unpCount { get; set; }
        public int unpAmount { get; set; }
        public string dtBegin { get; set; }
        public string dtEnd { get; set; }
    }
}
