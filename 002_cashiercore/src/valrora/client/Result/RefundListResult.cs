/*
 * One page of refund records from a list query: total gives the overall count, current the page
 * number, hasNext whether another page follows, and records this page's refunds as
 * RefundInfoResult items.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace cashier_core.valrora.client.Result
{
    public class RefundListResult
    {
        /// <summary>
        /// 总条数
        /// </summary>
        [JsonProperty("total")]
        public int total { get; set; }
        /// <summary>
        ///  当前页码
        /// </summary>
        [JsonProperty("current")]
        public int current { get; set; }
        /// <summary>
        /// 是否还有下一页
        /// </summary>
        [JsonProperty("hasNext")]
        public bool hasNext { get; set; }
        /// <summary>
        /// 退款订单
        /// </summary>
        [JsonProperty("records")]
        public List<RefundInfoResult> records { get; set; }
    }
}
