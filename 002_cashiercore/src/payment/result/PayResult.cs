/*
 * Response to the unified barcode order. Pay branches on orderState, uses payOrderId for polling,
 * and shows errCode and errMsg on failure.
 */
using System;

namespace cashier_core.payment.result
{
    public class PayResult
    {
        [Newtonsoft.Json.JsonProperty("payOrderId")]
        public String payOrderId { get; set; }
        [Newtonsoft.Json.JsonProperty("mchOrderNo")]
        public String mchOrderNo { get; set; }
        [Newtonsoft.Json.JsonProperty("orderState")]
        public String orderState { get; set; }

        [Newtonsoft.Json.JsonProperty("payDataType")]
        public String payDataType { get; set; }

        [Newtonsoft.Json.JsonProperty("payData")]
        public String payData { get; set; }
        [Newtonsoft.Json.JsonProperty("errCode")]
        public String errCode { get; set; }
        [Newtonsoft.Json.JsonProperty("errMsg")]
        public String errMsg { get; set; }

        /// <summary>
        /// Stored as an object and parsed again into PayQueryResult from its ToString text. When it
        /// is null, Pay polls even if orderState is 2.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("payOrderInfo")]
        public object payOrderInfo { get; set; }
    }
}
