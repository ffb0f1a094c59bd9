/*
 * Reply model bound by Newtonsoft.Json to the keys result_code, merchant_no, terminal_id,
 * terminal_trace, terminal_time and access_token. The C# names are PascalCase while JsonProperty
 * keeps the snake_case wire keys. access_token also appears in both terminal results.
 */
namespace cashier_core.mironix.client.Result
{
    public class PaySignResult : BaseResult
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
        [Newtonsoft.Json.JsonProperty("terminal_id")]
        public string TerminalId
        {
            get;
            set;
        }
        [Newtonsoft.Json.JsonProperty("terminal_trace")]
        public string TerminalTrace
        {
            get;
            set;
        }
        [Newtonsoft.Json.JsonProperty("terminal_time")]
        public string TerminalTime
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
