/*
 * One page of order records from a list query: total is the overall count, current the page
 * number, hasNext whether another page follows, and records holds this page's orders as
 * OrderInfoResult items.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace cashier_core.valrora.client.Result
{
    public class OrderListResult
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
        /// 订单记录
        /// </summary>
        [JsonProperty("records")]
        public List<OrderInfoResult> records { get; set; }
    }
}
