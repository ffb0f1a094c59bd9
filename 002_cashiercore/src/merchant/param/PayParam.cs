/*
 * Adds payment order fields to the inherited BaseParam signing fields: merchant order number, way
 * code, amount, currency, subject, body, store and two channel extension strings. Amount is a
 * string, so its number format is set by whatever code fills it.
 */
using cashier_core.util.core;
using Newtonsoft.Json;

namespace cashier_core.merchant.param
{
    public class PayParam : BaseParam
    {
        [HttpParamTag("mchOrderNo")]
        public string mchOrderNo { get; set; }

        [HttpParamTag("wayCode")]
        public string wayCode { get; set; }

        [HttpParamTag("amount")]
        public string amount { get; set; }

        [HttpParamTag("currency")]
        public string currency { get; set; }

        [HttpParamTag("subject")]
        public string subject { get; set; }

        [HttpParamTag("body")]
        public string body { get; set; }

        [HttpParamTag("storeId")]
        public string storeId { get; set; }

        [HttpParamTag("channelExtra")]
        public string channelExtra { get; set; }

        [HttpParamTag("channelBizData")]
        public string channelBizData { get; set; }
    }
}
