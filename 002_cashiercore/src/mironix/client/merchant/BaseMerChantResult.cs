/*
 * Base reply for merchant-side calls. It holds two status pairs, error_code with error_msg and
 * result_cde with result_msg, and turns each code into a bool by comparing it with SUCCESS_CODE.
 * LoginResult derives from it.
 */
using System;

namespace cashier_core.mironix.client.merchant
{
    [Serializable]
    public class  BaseMerChantResult
    {
        /// <summary>
        /// Public static and not readonly, so reassigning it changes what both flags accept for
        /// every instance.
        /// </summary>
        public static  string  SUCCESS_CODE = "0";
        [Newtonsoft.Json.JsonProperty("user_status")]
        public string user_status { get; set; }
        [Newtonsoft.Json.JsonProperty("error_code")]
        public string error_code { get; set; }
        [Newtonsoft.Json.JsonProperty("error_msg")]
        public string error_msg { get; set; }

        [Newtonsoft.Json.JsonProperty("result_cde")]
        public string result_cde { get; set; }

        [Newtonsoft.Json.JsonProperty("result_msg")]
        public string result_msg { get; set; }

        /// <summary>
        /// True only when error_code is exactly "0": "0" gives true, while null, "00" or "1" give
        /// false. The empty setter discards any value, so a success key in the JSON has no effect.
        /// </summary>
        public bool success { get {
                return error_code == SUCCESS_CODE;
            }
            set { }
        }

        /// <summary>
        /// Same exact-match test, applied to result_cde instead of error_code.
        /// </summary>
        public bool isListSuccess { get {
                return result_cde == SUCCESS_CODE;
            }
            set { }
        }
    }
}
