/*
 * Holds totals for one payment way type: amount and count for all, paid and refunded orders, a
 * decimal round value, the way type and its display name.
 */
namespace cashier_core.merchant.result
{
    public class CountResult
    {
        public int allAmount { get; set; }

        public int allCount { get; set; }

        public int payAmount { get; set; }

        public int payCount { get; set; }

        public int refundAmount { get; set; }

        public int refundCount { get; set; }

        public decimal round { get; set; }

        public string wayType { get; set; }

        public string wayTypeName { get; set; }
    }
}
