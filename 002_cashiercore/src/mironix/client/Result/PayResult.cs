/*
 * Reply model for a payment, filled by Newtonsoft.Json, where each JsonProperty binds one JSON key
 * to its property. Every field is a string, amounts and times included, so callers parse them
 * themselves; a key missing from the reply leaves its property null. The order can be matched to
 * the request by third_order_id and to the gateway by mironix_order_id. PaySuccess holds six of
 * these fields under the same names.
 */
namespace cashier_core.mironix.client.Result
{
    /// <summary>
    /// Adds the payment fields to BaseResult.
    /// </summary>
    public class PayResult : BaseResult
    {
        [Newtonsoft.Json.JsonProperty("iss_addn_data")]
        public string iss_addn_data
        {
            get;
            set;
        }
        [Newtonsoft.Json.JsonProperty("merchant_id")]
        public string merchant_id
        {
            get;
            set;
        }
        [Newtonsoft.Json.JsonProperty("sub_merchant_id")]
        public string sub_merchant_id
        {
            get;
            set;
        }
        [Newtonsoft.Json.JsonProperty("third_order_id")]
        public string third_order_id
        {
            get;
            set;
        }
        /// <summary>
        /// The status values are not defined in this class; callers compare the raw text.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("status")]
        public string status
        {
            get;
            set;
        }
        [Newtonsoft.Json.JsonProperty("mironix_order_id")]
        public string mironix_order_id
        {
            get;
            set;
        }
        [Newtonsoft.Json.JsonProperty("pay_way")]
        public string pay_way
        {
            get;
            set;
        }
        [Newtonsoft.Json.JsonProperty("pay_time")]
        public string pay_time
        {
            get;
            set;
        }
        [Newtonsoft.Json.JsonProperty("bank_type")]
        public string bank_type
        {
            get;
            set;
        }
        [Newtonsoft.Json.JsonProperty("openid")]
        public string openid
        {
            get;
            set;
        }
        [Newtonsoft.Json.JsonProperty("out_transaction_id")]
        public string out_transaction_id
        {
            get;
            set;
        }
        [Newtonsoft.Json.JsonProperty("sub_openid")]
        public string sub_openid
        {
            get;
            set;
        }
        [Newtonsoft.Json.JsonProperty("attach")]
        public string attach
        {
            get;
            set;
        }
        [Newtonsoft.Json.JsonProperty("trade_type")]
        public string trade_type
        {
            get;
            set;
        }
        [Newtonsoft.Json.JsonProperty("channel_order_id")]
        public string channel_order_id
        {
            get;
            set;
        }
        [Newtonsoft.Json.JsonProperty("channel_datetime")]
        public string channel_datetime
        {
            get;
            set;
        }
        [Newtonsoft.Json.JsonProperty("coupon")]
        public string coupon
        {
            get;
            set;
        }
        /// <summary>
        /// settlement_amount, discount_amount and buyer_pay_amount are separate strings; nothing
        /// here ties them together arithmetically.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("settlement_amount")]
        public string settlement_amount
        {
            get;
            set;
        }
        [Newtonsoft.Json.JsonProperty("discount_amount")]
        public string discount_amount
        {
            get;
            set;
        }
        /// <summary>
        /// Declared as a string, so Json.NET expects a JSON string under this key and raises an
        /// error if the key holds an object or array instead.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("promotion_detail")]
        public string promotion_detail
        {
            get;
            set;
        }
        [Newtonsoft.Json.JsonProperty("active_flag")]
        public string active_flag
        {
            get;
            set;
        }
        [Newtonsoft.Json.JsonProperty("buyer_pay_amount")]
        public string buyer_pay_amount
        {
            get;
            set;
        }
        [Newtonsoft.Json.JsonProperty("cost_time")]
        public string cost_time
        {
            get;
            set;
        }
        [Newtonsoft.Json.JsonProperty("channel_flag")]
        public string channel_flag
        {
            get;
            set;
        }
        /// <summary>
        /// channel_code and alipay_infos have no JsonProperty, so Json.NET binds them by property
        /// name, matching case-insensitively.
        /// </summary>
        public string channel_code { get; set; }
        public string alipay_infos { get; set; }
    }
}
