/*
 * Reply shapes for refund calls, bound from JSON by Newtonsoft. RefundListResult is one page of
 * refund records. RefundResult carries a subset of RefundQueryResult's fields. RefundQueryResult
 * has no JsonProperty attributes, so its properties bind by name, matched case-insensitively, and
 * renaming one changes which JSON field it reads. State and amount values arrive as strings in
 * both single-refund types, so callers compare them as text or parse them first.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace cashier_core.payment.result
{
    /// <summary>
    /// The JsonProperty names equal the property names, so a C# property can be renamed without
    /// breaking binding as long as the attribute stays. A field missing from the JSON leaves its
    /// default, which is 0 or false.
    /// </summary>
    public class RefundListResult
    {
        /// <summary>
        /// 总数
        /// </summary>
        /// <returns></returns>
        [JsonProperty(propertyName: "total")]
        public int total { get; set; }

        /// <summary>
        /// 当前是第几页数据，上翻/下翻 携带参数
        /// </summary>
        [JsonProperty(propertyName: "current")]
        public int current { get; set; }
        /// <summary>
        /// 是否有下一页数据
        /// </summary>
        /// <returns></returns>
        [JsonProperty(propertyName: "hasNext")]
        public bool hasNext { get; set; }
        /// <summary>
        /// Left null when the reply has no records field, and an empty list for an empty array, so
        /// callers should check for both before iterating. Use hasNext, not a comparison of total
        /// with the list size, to decide whether to request another page.
        /// </summary>
        [JsonProperty(propertyName: "records")]
        public List<RefundInfoResult> records { get; set; }
    }

    /// <summary>
    /// 退款返回结果实体类
    /// </summary>
    public class RefundQueryResult
    {
        /// <summary>
        /// 退款单号
        /// </summary>
        public string refundOrderId { get; set; }
        /// <summary>
        /// 支付订单号
        /// </summary>
        public string payOrderId { get; set; }

        /// <summary>
        /// 商户号
        /// </summary>
        public string mchNo { get; set; }

        /// <summary>
        /// 商户应用ID
        /// </summary>
        public string appId { get; set; }

        /// <summary>
        /// 商户退款单号
        /// </summary>
        public string mchRefundNo { get; set; }
        
        /// <summary>
        /// 支付金额
        /// </summary>
        public string payAmount { get; set; }

        /// <summary>
        /// 退款金额
        /// </summary>
        public string refundAmount { get; set; }

        /// <summary>
        /// 币种代码
        /// </summary>
        public string currency { get; set; }

        /// <summary>
        /// 退款单状态，0-订单生成，1-退款中，2-退款成功，3-退款失败
        /// </summary>
        public string state { get; set; }
        /// <summary>
        /// 渠道订单号
        /// </summary>
        public string channelOrderNo { get; set; }
        /// <summary>
        /// 错误代码
        /// </summary>
        public string errCode { get; set; }

        /// <summary>
        /// 错误代码描述
        /// </summary>
        public string errMsg { get; set; }

        /// <summary>
        /// 特定渠道发起时额外参数
        /// </summary>
        public string extraParam { get; set; }

        /// <summary>
        /// 创建时间，10位时间戳
        /// </summary>
        public string createdAt { get; set; }

        /// <summary>
        /// 退款成功时间，10位时间戳
        /// </summary>
        public string successTime { get; set; }


    }
    /// <summary>
    /// 退款返回实体类
    /// </summary>
    public class RefundResult
    {
        /// <summary>
        /// 退款单号
        /// </summary>
        [JsonProperty(propertyName: "refundOrderId")]
        public string refundOrderId { get; set; }
        /// <summary>
        /// 商户退款单号
        /// </summary>
        [JsonProperty(propertyName: "mchRefundNo")]
        public string mchRefundNo { get; set; }

        /// <summary>
        /// 退款单状态，0-订单生成，1-退款中，2-退款成功，3-退款失败
        /// </summary>
        [JsonProperty(propertyName: "state")]
        public string state { get; set; }
        /// <summary>
        /// 渠道订单号
        /// </summary>
        [JsonProperty(propertyName: "channelOrderNo")]
        public string channelOrderNo { get; set; }
        /// <summary>
        /// 错误代码
        /// </summary>
        [JsonProperty(propertyName: "errCode")]
        public string errCode { get; set; }

        /// <summary>
        /// 错误代码描述
        /// </summary>
        [JsonProperty(propertyName: "errMsg")]
        public string errMsg { get; set; }
    }
}
