/*
 * Reply model for a terminal lookup, bound by Newtonsoft.Json through JsonProperty. It returns the
 * codes found in TerminalCreateResult plus merchant_name, store_name and terminal_name. All values
 * are strings, and absent keys leave null.
 */
namespace cashier_core.mironix.client.Result
{
    public class TerminalQueryResult : BaseResult
    {

        [Newtonsoft.Json.JsonProperty("result_code")]
        public string ResultCode
        {
            get;
            set;
        }
        [Newtonsoft.Json.JsonProperty("merchant_no")]
        public string MerchantNo
        {
            get;
            set;
        }
        [Newtonsoft.Json.JsonProperty("merchant_name")]
        public string MerchantName
        {
            get;
            set;
        }
        [Newtonsoft.Json.JsonProperty("store_code")]
        public string StoreCode
        {
            get;
            set;
        }
        [Newtonsoft.Json.JsonProperty("store_name")]
        public string StoreName
        {
            get;
            set;
        }
        /// <summary>
        /// The same terminal_id that TerminalQueryParam sends and that TerminalCreateResult
        /// returns.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("terminal_id")]
        public string TerminalId
        {
            get;
            set;
        }
        [Newtonsoft.Json.JsonProperty("terminal_name")]
        public string TerminalName
        {
            get;
            set;
        }
        /// <summary>
        /// Returned by both terminal calls and by PaySignResult; this class stores it as plain
        /// text.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("access_token")]
        public string AccessToken
        {
            get;
            set;
        }
    }
}
