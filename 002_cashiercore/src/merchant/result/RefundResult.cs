/*
 * Maps the reply to a refund request: the platform refund order id, the merchant refund number,
 * the state as a string, the channel order number, and any error code and message.
 */
using Newtonsoft.Json;

namespace cashier_core.merchant.result
{
    /// <summary>
    /// 退款返回结果
    /// </summary>
    public class RefundResult 
    {
        [JsonProperty("refundOrderId")]
        public string refundOrderId { get; set; }

        [JsonProperty("mchRefundNo")]
        public string mchRefundNo { get; set; }

        [JsonProperty("state")]
        public string state { get; set; }

        [JsonProperty("channelOrderNo")]
        public string channelOrderNo { get; set; }

        [JsonProperty("errCode")]
        public string errCode { get; set; }

        [JsonProperty("errMsg")]
        public string errMsg { get; set; }
    }
}
