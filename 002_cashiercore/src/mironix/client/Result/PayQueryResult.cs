/*
 * Reply model for a payment status query. It adds order, payer, channel and amount fields to the
 * BaseResult envelope, and every field is a string exactly as sent.
 */
using System;

using Newtonsoft.Json;

namespace cashier_core.mironix.client.Result
{
    public class PayQueryResult : BaseResult
    {
        [JsonProperty("merchant_id")]
        public String merchant_id { get; set; }
        [JsonProperty("sub_merchant_id")]
        public String sub_merchant_id { get; set; }
        [JsonProperty("third_order_id")]
        public String third_order_id { get; set; }
        /// <summary>
        /// TradeUtil.PayPolling branches on this value: 2 ends in success, 8 shows error_msg and
        /// stops, 0 means query again, and any other value stops with the error code and message.
        /// </summary>
        [JsonProperty("status")]
        public String status { get; set; }
        [JsonProperty("mironix_order_id")]
        public String mironix_order_id { get; set; }
        [JsonProperty("pay_way")]
        public String pay_way { get; set; }
        [JsonProperty("pay_time")]
        public String pay_time { get; set; }
        [JsonProperty("bank_type")]
        public String bank_type { get; set; }
        [JsonProperty("openid")]
        public String openid { get; set; }
        [JsonProperty("out_transaction_id")]
        public String out_transaction_id { get; set; }
        [JsonProperty("sub_openid")]
        public String sub_openid { get; set; }
        [JsonProperty("attach")]
        public String attach { get; set; }
        [JsonProperty("trade_type")]
        public String trade_type { get; set; }
        [JsonProperty("channel_order_id")]
        public String channel_order_id { get; set; }
        [JsonProperty("channel_datetime")]
        public String channel_datetime { get; set; }
        [JsonProperty("coupon")]
        public String coupon { get; set; }
        /// <summary>
        /// When a query reports success, the reply is mapped to PaySuccess, and the voice message
        /// reads PaySuccess.settlement_amount through Common.MONEY.
        /// </summary>
        [JsonProperty("settlement_amount")]
        public String settlement_amount { get; set; }
        /// <summary>
        /// Amount fields such as this one, settlement_amount and buyer_pay_amount are strings, so
        /// any arithmetic needs parsing first.
        /// </summary>
        [JsonProperty("discount_amount")]
        public String discount_amount { get; set; }
        [JsonProperty("promotion_detail")]
        public String promotion_detail { get; set; }
        [JsonProperty("active_flag")]
        public String active_flag { get; set; }
        [JsonProperty("buyer_pay_amount")]
        public String buyer_pay_amount { get; set; }
        [JsonProperty("cost_time")]
        public String cost_time { get; set; }
        [JsonProperty("channel_flag")]
        public String channel_flag { get; set; }
        [JsonProperty("refund_amount")]
        public String refund_amount { get; set; }
        [JsonProperty("simple_url_flag")]
        public String simple_url_flag { get; set; }
        [JsonProperty("device_info")]
        public String device_info { get; set; }
        [JsonProperty("store_id")]
        public String store_id { get; set; }
        [JsonProperty("interm_state")]
        public String interm_state { get; set; }
        [JsonProperty("hb_fq_num")]
        public String hb_fq_num { get; set; }
        [JsonProperty("alipay_infos")]
        public String alipay_infos { get; set; }
    }
}
