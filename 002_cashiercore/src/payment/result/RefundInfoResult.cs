namespace cashier_core.payment.result
{
    /// <summary>
    /// Refund list row; payAmount is int while refundAmount is a string.
    /// </summary>
    public class RefundInfoResult
    {
 /// <summary>
 /// 支付行为
 /// </summary>
        public string wayName { get; set; }
        /// <summary>
        /// 支付接口代码
        /// </summary>
        public string ifCode { get; set; }

        /// <summary>
        /// 支付订单号
        /// </summary>
        public string payOrderId { get; set; }
        /// <summary>
        /// Deserialised with the gateway's own name and not used in this code.
        /// </summary>
        public string isvNo { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        public string createdAt { get; set; }

        /// <summary>
        /// 支付金额
        /// </summary>
        public int payAmount { get; set; }

        /// <summary>
        /// 系统应用ID
        /// </summary>
        public string appId { get; set; }

        /// <summary>
        /// 退款成功时间，未成功时为null
        /// </summary>
        public string successTime { get; set; }

        /// <summary>
        /// 货币类型
        /// </summary>
        public string currency { get; set; }

        /// <summary>
        /// 订单状态
        /// </summary>
        public int state { get; set; }

        /// <summary>
        /// 退款状态
        /// </summary>
        public string stateName { get; set; }

        /// <summary>
        /// 渠道支付订单号
        /// </summary>
        public string channelPayOrderNo { get; set; }

        /// <summary>
        /// 商户号
        /// </summary>
        public string mchNo { get; set; }

        /// <summary>
        /// 退款金额
        /// </summary>
        public string refundAmount { get; set; }

        /// <summary>
        /// 订单更新时间
        /// </summary>
        public string updatedAt { get; set; }

        /// <summary>
        /// 商户退款原因
        /// </summary>
        public string refundReason { get; set; }


        public string mchName { get; set; }


        /// <summary>
        /// 支付方式
        /// </summary>
        public string wayCode { get; set; }

        /// <summary>
        /// 退款失效时间
        /// </summary>
        public string expiredTime { get; set; }

        /// <summary>
        /// 退款订单号
        /// </summary>
        public string refundOrderId { get; set; }

        /// <summary>
        /// 商户类型
        /// </summary>
        public int mchType { get; set; }

        /// <summary>
        /// 客户端IP
        /// </summary>
        public string clientIp { get; set; }

        /// <summary>
        /// 商户订单号
        /// </summary>
        public string mchRefundNo { get; set; }
    }
}
