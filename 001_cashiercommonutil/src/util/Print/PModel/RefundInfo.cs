namespace cashier_common.util.Print.PModel
{
    /// <summary>
    /// A finished refund as the refund window and the refund ticket show it. Filled from the
    /// gateway's RefundQueryResult by BeanUtils.Mapper; amounts are in yuan, the times are display
    /// text.
    /// </summary>
    public class RefundInfo
    {
        /// <summary>退款订单号</summary>
        public string refundOrderId { get; set; }
        /// <summary>支付订单号</summary>
        public string payOrderId { get; set; }
        /// <summary>商户号</summary>
        public string mchNo { get; set; }
        /// <summary>应用ID</summary>
        public string appId { get; set; }
        /// <summary>商户退款单号</summary>
        public string mchRefundNo { get; set; }
        /// <summary>支付方式代码</summary>
        public string wayCode { get; set; }
        /// <summary>支付方式名称</summary>
        public string wayName { get; set; }
        /// <summary>支付金额（元）</summary>
        public string payAmount { get; set; }
        /// <summary>退款金额（元）</summary>
        public string refundAmount { get; set; }
        /// <summary>货币代码</summary>
        public string currency { get; set; }
        /// <summary>退款状态</summary>
        public string state { get; set; }
        /// <summary>退款状态名称</summary>
        public string stateName { get; set; }
        /// <summary>渠道订单号</summary>
        public string channelOrderNo { get; set; }
        /// <summary>渠道错误码</summary>
        public string errCode { get; set; }
        /// <summary>渠道错误描述</summary>
        public string errMsg { get; set; }
        /// <summary>扩展参数</summary>
        public string extraParam { get; set; }
        /// <summary>创建时间</summary>
        public string createdAt { get; set; }
        /// <summary>退款成功时间</summary>
        public string successTime { get; set; }
    }
}
