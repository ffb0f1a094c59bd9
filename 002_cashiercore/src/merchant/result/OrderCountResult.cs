/*
 * Maps a response envelope whose data is typed as OrderCountInfoResult, so the statistics
 * deserialize together with the envelope in one step, unlike BaseResult's untyped data. isSuccess
 * again means code equals "0".
 */
using Newtonsoft.Json;

namespace cashier_core.merchant.result
{
    public class OrderCountResult
    {
        [JsonProperty("code")]
        public string code { get; set; }

        [JsonProperty("msg")]
        public string msg { get; set; }

        [JsonProperty("data")]
        public OrderCountInfoResult data { get; set; }

        public static string success = "0";
        public bool isSuccess
        {
            get
            {
                return this.code == success;
            }
            // The setter discards its value, so isSuccess is always derived from code.
            set
            {

            }
        }
    }
}
