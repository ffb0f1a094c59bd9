/*
 * Request parameters for looking up one payment order. Its three identifiers sit beside the
 * merchant, app, time, version and signature fields inherited from BaseParam, and HttpParamTag
 * binds each one to a wire name.
 */
using cashier_core.util;
using cashier_core.util.core;

namespace cashier_core.valrora.client.Params
{
    public class PayQueryParam: BaseParam, IParam
    {
        /// <summary>
        /// 支付订单号
        /// </summary>
        [HttpParamTag("payOrderId")]
        public string payOrderId { get; set; }
        /// <summary>
        /// 商户订单号
        /// </summary>
        [HttpParamTag("mchOrderNo")]
        public string mchOrderNo { get; set; }
        /// <summary>
        /// 渠道返回订单号
        /// </summary>
        [HttpParamTag("channelOrderNo")]
        public string channelOrderNo { get; set; }
    }
}
