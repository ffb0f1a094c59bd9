/*
 * Reply model for terminal activation. It carries merchant, store and terminal identity, an access
 * token and branding details, with JSON field names taken from the JsonProperty attributes.
 */
using Newtonsoft.Json;

namespace cashier_core.mironix.client.Result
{
    public class ActivateResult : BaseResult
    {
        [JsonProperty("result_code")]
        public string ResultCode { get; set; }
        [JsonProperty("merchant_no")]
        public string MerchantNo { get; set; }
        [JsonProperty("merchant_name")]
        public string MerchantName { get; set; }
        [JsonProperty("store_code")]
        public string StoreCode { get; set; }
        [JsonProperty("store_name")]
        public string StoreName { get; set; }
        [JsonProperty("terminal_no")]
        public string TerminalId { get; set; }
        [JsonProperty("access_token")]
        public string AccessToken { get; set; }
        [JsonProperty("is_oem")]
        public string IsOem { get; set; }
        /// <summary>
        /// A nested object read into OemInfoResult; IsOem above is kept as the raw string that was
        /// sent.
        /// </summary>
        [JsonProperty("oem_info")]
        public OemInfoResult OemInfo { get; set; }
    }
}
