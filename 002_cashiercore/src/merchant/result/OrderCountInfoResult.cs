/*
 * Holds order statistics between dtBegin and dtEnd: fee, failed, total, paid and refund amounts
 * and counts. It adds a CountResult breakdown under WECHAT, ALIPAY, YSFPAY and OTHER. Amounts are
 * ints, unlike the decimal CountResult.round.
 */
namespace cashier_core.merchant.result
{
    public class OrderCountInfoResult
    {
        public int mchFeeAmount { get; set; }

        public int failPayCount { get; set; }

        public int failPayAmount { get; set; }

        public int allPayAmount { get; set; }

        public int allPayCount { get; set; }

        public int payAmount { get; set; }

        public int payCount { get; set; }

        public int refundAmount { get; set; }

        public int refundCount { get; set; }

        public CountResult WECHAT { get; set; }

        public CountResult ALIPAY { get; set; }

        public CountResult YSFPAY { get; set; }

        public CountResult OTHER { get; set; }

        public string dtBegin { get; set; }

        public string dtEnd { get; set; }
    }
}
