/*
 * Holds one page of refunds, with the same paging fields as OrderListResult but with
 * RefundInfoResult items in records.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace cashier_core.merchant.result
{
    public class RefundListResult
    {
        [JsonProperty("total")]
        public int total { get; set; }

        [JsonProperty("current")]
        public int current { get; set; }

        [JsonProperty("hasNext")]
        public bool hasNext { get; set; }

        [JsonProperty("records")]
        public List<RefundInfoResult> records { get; set; }
    }
}
