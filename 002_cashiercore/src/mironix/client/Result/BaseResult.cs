/*
 * Common reply envelope: a transport-level code and message, a business result code and error, and
 * the reply's sign and nonce.
 */
using System;

using Newtonsoft.Json;

namespace cashier_core.mironix.client.Result
{
    [Serializable]
    public class BaseResult
    {
        public static string success = "0";
        [JsonProperty("resp_code")]
        public string resp_code { get; set; }
        [JsonProperty("resp_msg")]
        public string resp_msg { get; set; }
        [JsonProperty("result_code")]
        public string result_code { get; set; }
        [JsonProperty("error_code")]
        public string error_code { get; set; }
        [JsonProperty("error_msg")]
        public string error_msg { get; set; }
        [JsonProperty("sign")]
        public string sign { get; set; }
        [JsonProperty("nonce_str")]
        public string nonce_str { get; set; }

        /// <summary>
        /// Computed from the codes, so a null or missing code counts as failure. The empty setters
        /// discard any assigned value, and both flags still appear when the object is serialized
        /// for logging.
        /// </summary>
        public bool isRespSuccess { get { return resp_code == success; } set { } }
        public bool isResultSuccess { get { return result_code == success; } set { } }
    }
}
