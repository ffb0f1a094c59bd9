/*
 * Reply model for a refund lookup, deserialized by Newtonsoft.Json with JsonProperty naming each
 * JSON key. It names the order by third_order_id and the refund by both refund ids, and reports
 * refund_amount beside total_amount with settlement and discount parts. All values are strings.
 * Compared with RefundResult it lacks mironix_order_id and order_balance and adds refund_time.
 */
namespace cashier_core.mironix.client.Result
{
    public class RefundQueryResult : BaseResult
    {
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
        /// Raw status text; this class defines no values for it.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("status")]
        public string status
        {
            get;
            set;
        }
        /// <summary>
        /// Text, like total_amount; no check here keeps it at or below the total.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("refund_amount")]
        public string refund_amount
        {
            get;
            set;
        }
        /// <summary>
        /// The merchant refund id is the caller's own key for the refund; the mironix refund id is
        /// the gateway's key for the same refund.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("merchant_refund_id")]
        public string merchant_refund_id
        {
            get;
            set;
        }
        [Newtonsoft.Json.JsonProperty("mironix_refund_id")]
        public string mironix_refund_id
        {
            get;
            set;
        }
        [Newtonsoft.Json.JsonProperty("total_amount")]
        public string total_amount
        {
            get;
            set;
        }
        [Newtonsoft.Json.JsonProperty("refund_time")]
        public string refund_time
        {
            get;
            set;
        }
        [Newtonsoft.Json.JsonProperty("settlement_refund_amount")]
        public string settlement_refund_amount
        {
            get;
            set;
        }
        [Newtonsoft.Json.JsonProperty("discount_refund_amount")]
        public string discount_refund_amount
        {
            get;
            set;
        }
        /// <summary>
        /// A string, so detail sent as a JSON object or array would not bind here.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("refund_detail")]
        public string refund_detail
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
    }
}
