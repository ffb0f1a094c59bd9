/*
 * Holds one refund record as listed in RefundListResult.records. It carries way and interface
 * codes, pay and refund identifiers, merchant and app details, timestamps as strings, and the
 * state with its display name. payAmount is an int while refundAmount is a string, so the two
 * amounts need separate handling when compared or summed.
 */
namespace cashier_core.merchant.result
{
    public class RefundInfoResult
    {
        public string wayName { get; set; }

        public string ifCode { get; set; }

        public string payOrderId { get; set; }

        public string isvNo { get; set; }

        public string createdAt { get; set; }

        public int payAmount { get; set; }

        public string appId { get; set; }

        public string successTime { get; set; }

        public string currency { get; set; }

        public int state { get; set; }

        public string stateName { get; set; }

        public string channelPayOrderNo { get; set; }

        public string mchNo { get; set; }

        public string refundAmount { get; set; }



        public string updatedAt { get; set; }

        public string refundReason { get; set; }

        public string mchName { get; set; }

        public string wayCode { get; set; }

        public string wayCodeType { get; set; }

        public string expiredTime { get; set; }

        public string refundOrderId { get; set; }

        public int mchType { get; set; }

        public string clientIp { get; set; }

        public string mchRefundNo { get; set; }



    }
}
