/*
 * Reply model for terminal creation bound by Newtonsoft.Json: result_code, merchant_no,
 * store_code, terminal_id and access_token. TerminalQueryResult carries the same five plus
 * merchant, store and terminal names.
 */
namespace cashier_core.mironix.client.Result
{
    public class TerminalCreateResult : BaseResult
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
        [Newtonsoft.Json.JsonProperty("store_code")]
        public string StoreCode
        {
            get;
            set;
        }
        [Newtonsoft.Json.JsonProperty("terminal_id")]
        public string TerminalId
        {
            get;
            set;
        }
        [Newtonsoft.Json.JsonProperty("access_token")]
        public string AccessToken
        {
            get;
            set;
        }
    }
}
