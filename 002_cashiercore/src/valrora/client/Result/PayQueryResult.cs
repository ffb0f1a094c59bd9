using Newtonsoft.Json;

namespace cashier_core.valrora.client.Result
{
    /// <summary>
    /// Result of a payment query. state is a string code, e.g. "2" for success, and is compared as
    /// text, not as a number.
    /// </summary>
    public class PayQueryResult
    {
        /// <summary>
        /// These two have no JsonProperty attribute and bind by property name, unlike the fields
        /// below.
        /// </summary>
        public string wayName { get; set; }
        public string stateName { get; set; }
        /// <summary>
        /// 支付订单号
        /// </summary>
        [JsonProperty("payOrderId")]
        public string payOrderId { get; set; }

        /// <summary>
        /// 商户号
        /// </summary>
        [JsonProperty("mchNo")]
        public string mchNo { get; set; }
        /// <summary>
        /// 应用Id
        /// </summary>
        [JsonProperty("appId")]
        public string appId { get; set; }
        /// <summary>
        /// 商户订单号
        /// </summary>
        [JsonProperty("mchOrderNo")]
        public string mchOrderNo { get; set; }
        /// <summary>
        /// 支付接口代码
        /// </summary>
        [JsonProperty("ifCode")]
        public string ifCode { get; set; }
        /// <summary>
        /// 支付方式代码
        /// </summary>
        [JsonProperty("wayCode")]
        public string wayCode { get; set; }

        /// <summary>
        /// 金额
        /// </summary>
        [JsonProperty("amount")]
        public string amount { get; set; }

        /// <summary>
        /// 货币代码
        /// </summary>
        [JsonProperty("currency")]
        public string currency { get; set; }

        /// <summary>
        /// 支付状态 1:支付中 2-支付成功
        /// </summary>
        [JsonProperty("state")]
        public string state { get; set; }

        /// <summary>
        /// 客户端Ip
        /// </summary>
        [JsonProperty("clientIp")]
        public string clientIp { get; set; }
        /// <summary>
        /// 商品标题
        /// </summary>
        [JsonProperty("subject")]
        public string subject { get; set; }
        /// <summary>
        /// 商品描述
        /// </summary>
        [JsonProperty("body")]
        public string body { get; set; }
        /// <summary>
        /// 渠道订单号
        /// </summary>
        [JsonProperty("channelOrderNo")]
        public string channelOrderNo { get; set; }
        /// <summary>
        /// 渠道错误码
        /// </summary>
        [JsonProperty("errCode")]
        public string errCode { get; set; }
        /// <summary>
        /// 渠道 错误描述
        /// </summary>
        [JsonProperty("errMsg")]
        public string errMsg { get; set; }
        /// <summary>
        /// 特定渠道发起二维码参数
        /// </summary>
        [JsonProperty("extParam")]
        public string extParam { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        [JsonProperty("createdAt")]
        public string createdAt { get; set; }
        /// <summary>
        /// 渠道支付成功时间
        /// </summary>
        [JsonProperty("successTime")]
        public string successTime { get; set; }
    }
}
