/*
 * Maps the reply to a payment request: pay and merchant order numbers, the order state, the pay
 * data and its type, error fields and an untyped bizRes.
 */
using Newtonsoft.Json;

namespace cashier_core.merchant.result
{
    /// <summary>
    /// 支付返回结果
    /// </summary>
    public class PayResult  
    {
        [JsonProperty("payOrderId")]
        public string payOrderId { get; set; }

        [JsonProperty("mchOrderNo")]
        public string mchOrderNo { get; set; }

        [JsonProperty("orderState")]
        public string orderState { get; set; }

        [JsonProperty("payDataType")]
        public string payDataType { get; set; }

        [JsonProperty("payData")]
        public string payData { get; set; }

        [JsonProperty("errCode")]
        public string errCode { get; set; }

        [JsonProperty("errMsg")]
        public string errMsg { get; set; }

        /// <summary>
        /// Being typed as object, a JSON object here becomes a JObject that callers must convert
        /// themselves.
        /// </summary>
        [JsonProperty("bizRes")]
        public object bizRes { get; set; }

    }
}
