/*
 * Response envelope for an order count: Json.NET fills code, msg and data, and isSuccess is
 * derived from code.
 */
using Newtonsoft.Json;

namespace cashier_core.valrora.client.Result
{
    public class OrderCountResult
    {
        [JsonProperty("code")]
        public string code { get; set; }
        // 如果成功 这消息一定为空
        [JsonProperty("msg")]
        public string msg { get; set; }
        /// <summary>
        /// 成功时有返回此信息
        /// </summary>
        [JsonProperty("data")]
        public OrderCountInfoResult data { get; set; }

        /// <summary>
        /// This field is static and writable, so reassigning it changes isSuccess for every
        /// instance.
        /// </summary>
        public static string success = "0";

        public bool isSuccess
        {
            get
            {
                return code == OrderCountResult.success;
            }
            set{}
        }
    }
}
