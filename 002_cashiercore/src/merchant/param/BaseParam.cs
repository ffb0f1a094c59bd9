/*
 * Holds the common merchant, app, request time, version and signature fields that PayParam,
 * PayQueryParam, RefundParam and RefundQueryParam inherit. Each field is tagged with a key equal
 * to its property name.
 */
using cashier_core.util;
using cashier_core.util.core;

namespace cashier_core.merchant.param
{
    public class BaseParam : IParam
    {
        [HttpParamTag("mchNo")]
        public string mchNo { get; set; }

        [HttpParamTag("appId")]
        public string appId { get; set; }

        [HttpParamTag("reqTime")]
        public string reqTime { get; set; }

        [HttpParamTag("version")]
        public string version { get; set; }

        [HttpParamTag("sign")]
        public string sign { get; set; }

        [HttpParamTag("signType")]
        public string signType { get; set; }
    }
}
