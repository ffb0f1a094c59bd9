/*
 * Models one order row from a merchant-side listing, bound by Newtonsoft.Json. Amounts arrive as
 * several separate strings (amountStr, fOrderAmount, fRefundAmount, buyerPayAmount,
 * discontAmount), with status and time fields as text too. It does not derive from
 * BaseMerChantResult, so it has no success flag of its own.
 */
namespace cashier_core.mironix.client.merchant
{
    public class OrderInfoResult
    {
        [Newtonsoft.Json.JsonProperty("transId")]
        public string transId { get; set; }

        [Newtonsoft.Json.JsonProperty("amountStr")]
        public string amountStr { get; set; }

        [Newtonsoft.Json.JsonProperty("statusStr")]
        public string statusStr { get; set; }

        [Newtonsoft.Json.JsonProperty("payType")]
        public string payType { get; set; }

        [Newtonsoft.Json.JsonProperty("transTime")]
        public string transTime { get; set; }

        [Newtonsoft.Json.JsonProperty("sourceType")]
        public string sourceType { get; set; }

        [Newtonsoft.Json.JsonProperty("fStatus")]
        public string fStatus { get; set; }
        [Newtonsoft.Json.JsonProperty("FT0Flag")]
        public string FT0Flag { get; set; }
        [Newtonsoft.Json.JsonProperty("fCreateTime")]
        public string fCreateTime { get; set; }

        [Newtonsoft.Json.JsonProperty("FUserName")]
        public string FUserName { get; set; }
        [Newtonsoft.Json.JsonProperty("fOrderId")]
        public string fOrderId { get; set; }

        [Newtonsoft.Json.JsonProperty("fOrderAmount")]
        public string fOrderAmount { get; set; }

        [Newtonsoft.Json.JsonProperty("fChannelId")]
        public string fChannelId { get; set; }

        [Newtonsoft.Json.JsonProperty("fRefundAmount")]
        public string fRefundAmount { get; set; }

        [Newtonsoft.Json.JsonProperty("buyerPayAmount")]
        public string buyerPayAmount { get; set; }

        /// <summary>
        /// JsonProperty binds the exact key discontAmount, so the attribute text must stay in step
        /// with the JSON key.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("discontAmount")]
        public string discontAmount { get; set; }
    }
}
