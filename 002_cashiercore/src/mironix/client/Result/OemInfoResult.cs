using Newtonsoft.Json;
using System;

namespace cashier_core.mironix.client.Result
{
    /// <summary>
    /// Nested under ActivateResult.OemInfo. The property names differ from the JSON names, so the
    /// attributes do the binding.
    /// </summary>
    public class OemInfoResult
    {
        [JsonProperty("index_logo_url")]
        public String indexLogoUrl { get; set; }
        [JsonProperty("desk_logo_url")]
        public String deskLogoUrl { get; set; }
        [JsonProperty("suspension_logo_url")]
        public String suspensionLogoUrl { get; set; }
        [JsonProperty("copyright")]
        public String copyright { get; set; }
        [JsonProperty("customerservicephone")]
        public String customerservicephone { get; set; }
    }
}
