/*
 * Common response envelope for the payment API. Callers check isSuccess, then parse data's
 * ToString text into a specific result type.
 */
using System;

namespace cashier_core.payment.result
{
    [Serializable]
    public class BaseResult
    {
        [Newtonsoft.Json.JsonProperty("code")]
        public String code { get; set; }

        [Newtonsoft.Json.JsonProperty("msg")]
        public String msg { get; set; }

        [Newtonsoft.Json.JsonProperty("sign")]
        public String sign { get; set; }

        [Newtonsoft.Json.JsonProperty("data")]
        public object data { get; set; }

        public static string success = "0";

        /// <summary>
        /// True only when code equals the static success value "0". The setter discards anything
        /// assigned.
        /// </summary>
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
