/*
 * Reply model for a login. To BaseMerChantResult's status codes it adds creation and
 * password-change times, mobile, session_id, merchant_key, merchant names and id, user type, uin
 * and operator name. success comes from the base class and reflects error_code only. Keys mix
 * camelCase and snake_case, and each JsonProperty spells its key exactly.
 */
namespace cashier_core.mironix.client.merchant
{
    public class LoginResult : BaseMerChantResult
    {
        [Newtonsoft.Json.JsonProperty("create_time")]
        public string create_time { get; set; }

        [Newtonsoft.Json.JsonProperty("register_from")]
        public string register_from { get; set; }
        [Newtonsoft.Json.JsonProperty("mobile")]
        public string mobile { get; set; }

        [Newtonsoft.Json.JsonProperty("session_id")]
        public string session_id { get; set; }

        [Newtonsoft.Json.JsonProperty("merchant_key")]
        public string merchant_key { get; set; }

        [Newtonsoft.Json.JsonProperty("merchantName")]
        public string merchantName { get; set; }
        [Newtonsoft.Json.JsonProperty("merchantFullName")]
        public string merchantFullName { get; set; }

        [Newtonsoft.Json.JsonProperty("user_type")]
        public string user_type { get; set; }

        [Newtonsoft.Json.JsonProperty("merchantId")]
        public string merchantId { get; set; }

        [Newtonsoft.Json.JsonProperty("extra")]
        public string extra { get; set; }

        [Newtonsoft.Json.JsonProperty("passwd_last_modify_time")]
        public string passwd_last_modify_time { get; set; }

        [Newtonsoft.Json.JsonProperty("uin")]
        public string uin { get; set; }

        [Newtonsoft.Json.JsonProperty("operator_name")]
        public string operator_name { get; set; }
        /// <summary>
        /// Has no JsonProperty, so Json.NET binds it by its own name, matching case-insensitively.
        /// </summary>
        public string code { get; set; }
    }
}
