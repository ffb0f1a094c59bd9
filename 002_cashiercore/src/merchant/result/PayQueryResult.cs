/*
 * Holds the details of one payment query: merchant, app and order identifiers, interface and way
 * codes, amount, currency, state, client address, subject, body, error details, extension data and
 * timestamps. Every field is a string, including amount and state, so callers compare state as
 * text rather than as a number.
 */
namespace cashier_core.merchant.result
{
    public class PayQueryResult
    {

        /// <summary>
        /// wayName and stateName have no JsonProperty attribute, so Newtonsoft matches them by
        /// property name, falling back to a case-insensitive match.
        /// </summary>
        public string wayName { get; set; }
        public string stateName { get; set; }

        [Newtonsoft.Json.JsonProperty("payOrderId")]
        public string payOrderId { get; set; }

        [Newtonsoft.Json.JsonProperty("mchNo")]
        public string mchNo { get; set; }

        [Newtonsoft.Json.JsonProperty("appId")]
        public string appId { get; set; }

        [Newtonsoft.Json.JsonProperty("mchOrderNo")]
        public string mchOrderNo { get; set; }

        [Newtonsoft.Json.JsonProperty("ifCode")]
        public string ifCode { get; set; }

        [Newtonsoft.Json.JsonProperty("wayCode")]
        public string wayCode { get; set; }

        [Newtonsoft.Json.JsonProperty("amount")]
        public string amount { get; set; }

        [Newtonsoft.Json.JsonProperty("currency")]
        public string currency { get; set; }

        /// <summary>
        /// Because state is text, a numeric status has to be converted to a string before it can be
        /// compared with Equals.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("state")]
        public string state { get; set; }

        [Newtonsoft.Json.JsonProperty("clientIp")]
        public string clientIp { get; set; }

        [Newtonsoft.Json.JsonProperty("subject")]
        public string subject { get; set; }

        [Newtonsoft.Json.JsonProperty("body")]
        public string body { get; set; }

        [Newtonsoft.Json.JsonProperty("channelOrderNo")]
        public string channelOrderNo { get; set; }

        [Newtonsoft.Json.JsonProperty("errCode")]
        public string errCode { get; set; }

        [Newtonsoft.Json.JsonProperty("errMsg")]
        public string errMsg { get; set; }

        /// <summary>
        /// extParam is a string, so a nested JSON object under this key makes deserialization fail;
        /// the value must arrive already encoded as a string.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("extParam")]
        public string extParam { get; set; }

        [Newtonsoft.Json.JsonProperty("createdAt")]
        public string createdAt { get; set; }

        [Newtonsoft.Json.JsonProperty("successTime")]
        public string successTime { get; set; }

    }
}
