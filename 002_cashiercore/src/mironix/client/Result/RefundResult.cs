/*
 * Reply model for a refund request, bound by Newtonsoft.Json through JsonProperty. It echoes the
 * order ids (third_order_id and mironix_order_id), the refund ids and the amounts, and adds
 * order_balance. Every value is a string, and a key absent from the reply leaves its property
 * null.
 */
namespace cashier_core.mironix.client.Result
{
    public class RefundResult : BaseResult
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
        /// <summary>
        /// refund_amount, total_amount and order_balance are separate strings; this class does no
        /// arithmetic between them.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("refund_amount")]
        public string refund_amount
        {
            get;
            set;
        }
        /// <summary>
        /// The caller's own key from RefundParam, usable again in RefundQueryParam to look this
        /// refund up.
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
        [Newtonsoft.Json.JsonProperty("order_balance")]
        public string order_balance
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
        /// Kept as raw text; any structure inside must be parsed by the caller.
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
