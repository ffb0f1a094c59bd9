/*
 * Holds one order record as listed in OrderListResult.records. It carries identifiers, way and
 * channel details, timestamps as strings, state codes with display names, refund and division
 * fields, and notification settings. Money comes in two forms: amount, refundAmount and
 * mchFeeAmount are ints, while amountYuan is a string. storeId is an int here even though the
 * parameter classes send storeId as a string.
 */
namespace cashier_core.merchant.result
{
    public class OrderInfoResult
    {
        public string ifCode { get; set; }

        public string payOrderId { get; set; }

        public string wayName { get; set; }

        public string mchOrderNo { get; set; }

        public string subject { get; set; }

        public string channelOrderNo { get; set; }

        public string body { get; set; }

        public  int refundTimes { get; set; }

        public string createdAt { get; set; }

        public string appId { get; set; }

        public string successTime { get; set; }

        public string currency { get; set; }

        public int divisionState { get; set; }

        /// <summary>
        /// state is numeric here, while PayQueryResult.state is a string, so code moving between
        /// the two must convert.
        /// </summary>
        public int state { get; set; }

        public string stateName { get; set; }
        public string refundStateName { get; set; }

        public string returnUrl { get; set; }

        public string mchNo { get; set; }

        public int refundAmount { get; set; }

        public string updatedAt { get; set; }

        public int mchFeeAmount { get; set; }

        public int refundState { get; set; }

        public int amount { get; set; }

        public string amountYuan { get; set; }

        public string mchName { get; set; }

        public string wayCode { get; set; }

        public string wayCodeType { get; set; }

        public int storeId { get; set; }

        public string expiredTime { get; set; }

        public string mchFeeRate { get; set; }

        public int notifyState { get; set; }

        public int mchType { get; set; }

        public string clientIp { get; set; }

        public string channelUser { get; set; }

        public string notifyUrl { get; set; }

        public int divisionMode { get; set; }

        public string deviceType { get; set; }
     }
}
