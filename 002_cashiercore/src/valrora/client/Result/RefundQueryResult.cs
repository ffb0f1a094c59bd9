namespace cashier_core.valrora.client.Result
{
    /// <summary>
    /// Refund query result. Every field is a string, including the amounts, so e.g. payAmount
    /// "1000" and refundAmount "300" must be parsed before summing.
    /// </summary>
    public class RefundQueryResult
    {
        public string refundOrderId { get; set; }
        public string payOrderId { get; set; }
        public string mchNo { get; set; }
        public string appId { get; set; }
        public string mchRefundNo { get; set; }
        /// <summary>
        /// In fen, as text, matching refundAmount's unit.
        /// </summary>
        public string payAmount { get; set; }
        /// <summary>
        /// 退款金额， 实际退款金额依据渠道应答金额为准。
        ///  单位：分
        /// </summary>
        public string refundAmount { get; set; }
        /// <summary>
        /// Currency code as returned, passed through unchanged.
        /// </summary>
        public string currency { get; set; }
        /// <summary>
        /// '退款状态,
        ///  0-订单生成,
        ///  1-退款中,
        ///  2-退款成功,
        ///  3-退款失败,
        ///  4-退款关闭',
        /// </summary>
        public string state { get; set; }
        /// <summary>
        /// Channel-side order number, which can be null while the refund is still pending.
        /// </summary>
        public string channelOrderNo { get; set; }
        /// <summary>
        /// 渠道错误码
        /// </summary>
        public string errCode { get; set; }
        /// <summary>
        /// 渠道返回错误描述
        /// </summary>
        public string errMsg { get; set; }
        /// <summary>
        /// 特定渠道发起额外参数
        /// </summary>
        public string extraParam { get; set; }
        /// <summary>
        /// Creation time as an unparsed string.
        /// </summary>
        public string createdAt { get; set; }
        /// <summary>
        /// 退款成功时间
        /// </summary>
        public string successTime { get; set; }
    }
}
