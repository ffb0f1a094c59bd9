/*
 * Every request class in Params derives from BaseParam, so each request carries service,
 * merchant_id, nonce_str and sign beside its own fields.
 */
using cashier_core.util;
using cashier_core.util.core;

namespace cashier_core.mironix.client.Params
{
    public class BaseParam : IParam
    {
        [HttpParamTag("service")]
        public string service { get; set; }

        [HttpParamTag("merchant_id")]
        public string merchant_id { get; set; }

        [HttpParamTag("nonce_str")]
        public string nonce_str { get; set; }

        [HttpParamTag("sign")]
        public string sign { get; set; }
    }
}
