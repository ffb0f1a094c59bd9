using Newtonsoft.Json;

namespace cashier_core.valrora.client.Result
{
    /// <summary>
    /// Immediate reply to a refund request. state uses the same 0-4 codes as RefundStatus ordinals.
    /// </summary>
    public class RefundResult
    {
        /// <summary>
        ///  退款订单ID
        /// </summary>
        [JsonProperty("refundOrderId")]
        public string refundOrderId { get; set; }
        /// <summary>
        /// 商户退款单号
        /// </summary>
        [JsonProperty("mchRefundNo")]
        public string mchRefundNo { get; set; }
        /// <summary>
        /// 退款状态:
        /// 0-订单生成,
        /// 1-退款中,
        /// 2-退款成功,
        /// 3-退款失败,
        /// 4-退款关闭',
        /// </summary>
        [JsonProperty("state")]
        public string state { get; set; }
        /// <summary>
        /// 渠道返回订单号
        /// </summary>
        [JsonProperty("channelOrderNo")]
        public string channelOrderNo { get; set; }
        /// <summary>
        /// 错误码
        /// </summary>
        [JsonProperty("errCode")]
        public string errCode { get; set; }
        /// <summary>
        /// 错误码描述
        /// </summary>
        [JsonProperty("errMsg")]
        public string errMsg { get; set; }
    }
}
