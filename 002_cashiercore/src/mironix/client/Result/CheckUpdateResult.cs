/*
 * Reply model for an update check: the latest version, its download address, change notes and
 * whether the update is required.
 */
using System;

using Newtonsoft.Json;

namespace cashier_core.mironix.client.Result
{
    public class CheckUpdateResult : BaseResult
    {
        [JsonProperty("result_code")]
        public string ResultCode { get; set; }
        [JsonProperty("version")]
        public string Version { get; set; }
        [JsonProperty("downloadurl")]
        public string DownloadUrl { get; set; }
        [JsonProperty("changelog")]
        public string ChangeLog { get; set; }
        /// <summary>
        /// Kept as a string, exactly as sent.
        /// </summary>
        [JsonProperty("must_update")]
        public string MustUpdate { get; set; }
    }
}
