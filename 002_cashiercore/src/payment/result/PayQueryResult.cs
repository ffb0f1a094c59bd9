/*
 * Describes one payment order, as returned by the query endpoint or embedded in the unified-order
 * response's payOrderInfo, read by Newtonsoft using the JsonProperty names. TradeUtil compares
 * state as text and keeps polling while it is "1". doPaySuccess maps the object into an Order and
 * parses createdAt and successTime with long.Parse, so on success both must hold numeric Unix
 * times. RefundUtil keeps the instance for the original payment and reads only its wayCode when a
 * refund completes. Amounts and times are strings here, so numeric conversion happens in the
 * callers.
 */
using System;

namespace cashier_core.payment.result
{
    /// <summary>
    /// 票据打印更具这个来
    /// </summary>
    public class PayQueryResult
    {
        /// <summary>
        /// Has no JsonProperty attribute. Newtonsoft still fills it by property name when the
        /// payload has such a field, and doPaySuccess sets the Order's own wayName instead of
        /// reading this one.
        /// </summary>
        public string wayName { get; set; }
        /// <summary>
        /// Like wayName, this has no attribute. doPaySuccess sets the Order's stateName from state
        /// instead of using this value.
        /// </summary>
        public string stateName { get; set; }

        /// <summary>
        /// 支付订单号
        /// </summary>
        [Newtonsoft.Json.JsonProperty("payOrderId")]
        public String payOrderId { get; set; }

        /// <summary>
        /// 商户号
        /// </summary>
        [Newtonsoft.Json.JsonProperty("mchNo")]
        public String mchNo { get; set; }

        /// <summary>
        /// 系统应用ID
        /// </summary>
        [Newtonsoft.Json.JsonProperty("appId")]
        public String appId { get; set; }

        /// <summary>
        /// 商户订单号
        /// </summary>
        [Newtonsoft.Json.JsonProperty("mchOrderNo")]
        public String mchOrderNo { get; set; }

        /// <summary>
        /// 支付接口代码
        /// </summary>
        [Newtonsoft.Json.JsonProperty("ifCode")]
        public String ifCode { get; set; }

        /// <summary>
        /// 支付方式织
        /// </summary>
        [Newtonsoft.Json.JsonProperty("wayCode")]
        public String wayCode { get; set; }

        /// <summary>
        /// 支付金额,单位分
        /// </summary>
        [Newtonsoft.Json.JsonProperty("amount")]
        public String amount { get; set; }

        /// <summary>
        /// 货币代码,比如：cny
        /// </summary>
        [Newtonsoft.Json.JsonProperty("currency")]
        public String currency { get; set; }

        /// <summary>
        /// 支付状态,0-订单生成,1-支付中,2-支付成功,3-支付失败,4已撤销,5已退款,6订单关闭
        /// </summary>
        [Newtonsoft.Json.JsonProperty("state")]
        public String state { get; set; }

        /// <summary>
        /// 客户端IP
        /// </summary>
        [Newtonsoft.Json.JsonProperty("clientIp")]
        public String clientIp { get; set; }

        /// <summary>
        /// 商品标题
        /// </summary>
        [Newtonsoft.Json.JsonProperty("subject")]
        public String subject { get; set; }

        /// <summary>
        /// 商品描述信息
        /// </summary>
        [Newtonsoft.Json.JsonProperty("body")]
        public String body { get; set; }

        /// <summary>
        /// 渠道订单号
        /// </summary>
        [Newtonsoft.Json.JsonProperty("channelOrderNo")]
        public String channelOrderNo { get; set; }

        /// <summary>
        /// 渠道支付错误码
        /// </summary>
        [Newtonsoft.Json.JsonProperty("errCode")]
        public String errCode { get; set; }

        /// <summary>
        /// 渠道支付错误描述
        /// </summary>
        [Newtonsoft.Json.JsonProperty("errMsg")]
        public String errMsg { get; set; }

        /// <summary>
        /// 商户扩展参数
        /// </summary>
        [Newtonsoft.Json.JsonProperty("extParam")]
        public String extParam { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        [Newtonsoft.Json.JsonProperty("createdAt")]
        public String createdAt { get; set; }

        /// <summary>
        /// 订单支付成功时间
        /// </summary>
        [Newtonsoft.Json.JsonProperty("successTime")]
        public String successTime { get; set; }
    }
}
