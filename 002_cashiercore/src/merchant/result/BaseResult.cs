/*
 * Maps the common response envelope: code, msg, sign and an untyped data payload that callers
 * convert further. isSuccess is true only when code equals "0".
 */
using Newtonsoft.Json;
using System;

namespace cashier_core.merchant.result
{
    [Serializable]
    public class BaseResult
    {
        /// <summary>
        /// success is a mutable static field, so changing it changes isSuccess for every instance.
        /// </summary>
        public static string success = "0";

        [JsonProperty("code")]
        public string code { get; set; }

        [JsonProperty("msg")]
        public string msg { get; set; }

        [JsonProperty("sign")]
        public string sign { get; set; }
        [JsonProperty("data")]
        public object data { get; set; }

        public bool isSuccess
        {
            get
            {
                return this.code == success;
            }
            // The setter ignores its value, so isSuccess always reflects code, even after
            // deserialization.
            set
            {

            }
        }
    }
}
