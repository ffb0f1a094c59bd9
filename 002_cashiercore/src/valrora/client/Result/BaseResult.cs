/*
 * Every gateway reply is first parsed into this envelope. data stays untyped, and callers convert
 * its string form into the specific result class.
 */
using Newtonsoft.Json;
using System;

namespace cashier_core.valrora.client.Result
{
    [Serializable]
  public  class BaseResult
    {
        public static string success = "0";
       
        [JsonProperty("code")]
        public string code { set; get; }
        [JsonProperty("msg")]
        public string msg { set; get; }
        [JsonProperty("sign")]
        public string sign { set; get; }
        [JsonProperty("data")]
        public object data { set; get; }

        /// <summary>
        /// True only when code equals the static success value "0". The empty setter ignores
        /// assignments, including any coming from JSON.
        /// </summary>
        public bool isSuccess
        {
            get { return code == success; }
            set { }

        }
    }
}
