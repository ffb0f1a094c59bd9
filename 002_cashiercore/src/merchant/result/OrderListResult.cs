/*
 * Holds one page of orders: the total, the current page, whether another page follows, and the
 * OrderInfoResult records. records stays null if the JSON omits it.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace cashier_core.merchant.result
{
    public class OrderListResult
    {
        [JsonProperty("total")]
        public int total { get; set; }

        [JsonProperty("current")]
        public int current { get; set; }

        [JsonProperty("hasNext")]
        public bool hasNext { get; set; }

        [JsonProperty("records")]
        public List<OrderInfoResult> records { get; set; }
    }
}
