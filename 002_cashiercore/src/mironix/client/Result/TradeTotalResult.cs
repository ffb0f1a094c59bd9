/*
 * Reply model of counts and sums over a query window: overall pay and refund figures, then a count
 * and a sum for each of the groups named wx, ali, uni and best. Every figure is a string bound by
 * Newtonsoft.Json, so totals must be parsed before arithmetic. A key missing from the reply leaves
 * its property null, not zero.
 */
namespace cashier_core.mironix.client.Result
{
    public class TradeTotalResult : BaseResult
    {
        [Newtonsoft.Json.JsonProperty("result_code")]
        public string ResultCode
        {
            get;
            set;
        }
        /// <summary>
        /// Count and sum come as separate strings; an average or check needs both parsed first.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("pay_count")]
        public string PayCount
        {
            get;
            set;
        }
        [Newtonsoft.Json.JsonProperty("pay_sum")]
        public string PaySum
        {
            get;
            set;
        }
        [Newtonsoft.Json.JsonProperty("refund_count")]
        public string RefundCount
        {
            get;
            set;
        }
        [Newtonsoft.Json.JsonProperty("refund_sum")]
        public string RefundSum
        {
            get;
            set;
        }
        /// <summary>
        /// The per-group pairs follow the same count and sum pattern; whether they add up to the
        /// overall totals is not enforced here.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("wx_count")]
        public string WxCount
        {
            get;
            set;
        }
        [Newtonsoft.Json.JsonProperty("wx_sum")]
        public string WxSum
        {
            get;
            set;
        }
        [Newtonsoft.Json.JsonProperty("ali_count")]
        public string AliCount
        {
            get;
            set;
        }
        [Newtonsoft.Json.JsonProperty("ali_sum")]
        public string AliSum
        {
            get;
            set;
        }
        [Newtonsoft.Json.JsonProperty("uni_count")]
        public string UniCount
        {
            get;
            set;
        }
        [Newtonsoft.Json.JsonProperty("uni_sum")]
        public string UniSum
        {
            get;
            set;
        }
        [Newtonsoft.Json.JsonProperty("best_count")]
        public string BestCount
        {
            get;
            set;
        }
        [Newtonsoft.Json.JsonProperty("best_sum")]
        public string BestSum
        {
            get;
            set;
        }
    }
}
