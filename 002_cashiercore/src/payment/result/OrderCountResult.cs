/*
 * Response envelope for order statistics, typed so data deserializes straight into
 * OrderCountInfoResult. isSuccess is true only for code "0", and its setter ignores values.
 */
namespace cashier_core.payment.result
{
    public class OrderCountResult
    {
        [Newtonsoft.Json.JsonProperty("code")]
        public string code { get; set; }
        [Newtonsoft.Json.JsonProperty("msg")]
        public string msg { get; set; }
        [Newtonsoft.Json.JsonProperty("data")]
        public OrderCountInfoResult data { get; set; }

        public static string success = "0";

        public bool isSuccess
        {
            get
            {
                return code == success;
            }
            set
            {

            }
        }
    }
}
