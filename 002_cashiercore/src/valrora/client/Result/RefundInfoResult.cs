using System;

namespace cashier_core.valrora.client.Result
{
    /// <summary>
    /// 退款回复
    /// </summary>
    public class RefundInfoResult
    {
        /// <summary>
        /// 微信/支付宝/其他
        /// </summary>
        public string wayName { get; set; }
        /// <summary>
        /// 代收/代付
        /// </summary>
        public string ifCode { get; set; }
        /// <summary>
        /// 支付单号
        /// </summary>
        public string payOrderId { get; set; }
        /// <summary>
        /// 机构编号
        /// </summary>
        public string isvNo { get; set; }
        /// <summary>
        /// 订单创建时间
        /// </summary>
        public string createdAt { get; set; }
        /// <summary>
        /// 支付金额
        /// </summary>
        public Int32 payAmount { get; set; }
        /// <summary>
        /// 应用Id
        /// </summary>
        public string appId { get; set; }
        /// <summary>
        /// 退款成功时间
        /// </summary>
        public string successTime { get; set; }
        /// <summary>
        /// Unlike refundAmount below, state and payAmount are Int32, so absent keys read as 0,
        /// which is also the order-generated state code.
        /// </summary>
        public string currency { get; set; }
        public Int32 state { get; set; }
        public string stateName { get; set; }
        /// <summary>
        /// 渠道代付订单号
        /// </summary>
        public string channelPayOrderNo { get; set; }
        /// <summary>
        /// Merchant number. Under the same name, it is also sent in BaseParam.mchNo.
        /// </summary>
        public string mchNo { get; set; }
        /// <summary>
        /// 退款金额， 实际退款金额依据渠道应答金额为准。
        /// 单位：分
        /// </summary>
        public string refundAmount { get; set; }
        /// <summary>
        /// Timestamps are kept as unparsed strings, so sorting by them is textual, not
        /// chronological, unless parsed first.
        /// </summary>
        public string updatedAt { get; set; }
        public string refundReason { get; set; }
        /// <summary>
        /// 商户名称
        /// </summary>
        public string mchName { get; set; }
        public string wayCode { get; set; }
        /// <summary>
        /// 订单失效时间
        /// </summary>
        public string expiredTime { get; set; }
        /// <summary>
        /// Gateway refund id. RefundQueryParam can look a refund up by this or by mchRefundNo.
        /// </summary>
        public string refundOrderId { get; set; }
        public Int32 mchType { get; set; }
        public string clientIp { get; set; }
        public string mchRefundNo { get; set; }

    }
}
