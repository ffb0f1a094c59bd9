/*
 * One page of order records, with the overall total, the current page number and whether another
 * page follows.
 */
using System.Collections.Generic;

namespace cashier_core.payment.result
{
    public class OrderListResult
    {
        [Newtonsoft.Json.JsonProperty("total")]
        public int total { get; set; }

        [Newtonsoft.Json.JsonProperty("current")]
        public int current { get; set; }

        [Newtonsoft.Json.JsonProperty("hasNext")]
        public bool hasNext { get; set; }

        [Newtonsoft.Json.JsonProperty("records")]
        public List<OrderInfoResult> records { get; set; }
    }
}
