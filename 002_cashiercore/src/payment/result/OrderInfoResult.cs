namespace cashier_core.payment.result
{
    /// <summary>
    /// One row of the order list. Unlike PayQueryResult, state and amounts here are typed as int.
    /// </summary>
    public class OrderInfoResult
    {
        /// <summary>
        /// 支付参数
        /// </summary>
        public string ifCode { get; set; }
        /// <summary>
        /// 支付订单号
        /// </summary>
        public string payOrderId { get; set; }

        /// <summary>
        /// Filled locally from wayCode and not sent by the gateway.
        /// </summary>
        public string wayName { get; set; }

        /// <summary>
        /// 商户订单号
        /// </summary>
        public string mchOrderNo { get; set; }

        /// <summary>
        /// 商品标题
        /// </summary>
        public string subject { get; set; }
        /// <summary>
        /// 渠道订单号
        /// </summary>
        public string channelOrderNo { get; set; }

        /// <summary>
        /// 商品描述信息
        /// </summary>
        public string body { get; set; }

        /// <summary>
        /// 退款次数
        /// </summary>
        public int refundTimes { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        public string createdAt { get; set; }

        /// <summary>
        /// 系统应用ID
        /// </summary>
        public string appId { get; set; }

        /// <summary>
        /// 订单支付成功时间
        /// </summary>
        public string successTime { get; set; }

        /// <summary>
        /// 货币类型
        /// </summary>
        public string currency { get; set; }


        /// <summary>
        /// 订单分账状态
        /// </summary>
        public int divisionState { get; set; }

        /// <summary>
        /// 订单状态
        /// </summary>
        public int state { get; set; }

        /// <summary>
        /// 支付状态
        /// </summary>
        public string stateName { get; set; }
        /// <summary>
        /// 退款状态
        /// </summary>
        public string refundStateName { get; set; }

        /// <summary>
        /// 跳转地址
        /// </summary>
        public string returnUrl { get; set; }

        /// <summary>
        /// 商户号
        /// </summary>
        public string mchNo { get; set; }

        /// <summary>
        /// 退款金额
        /// </summary>
        public int refundAmount { get; set; }

        /// <summary>
        /// 订单更新时间
        /// </summary>
        public string updatedAt { get; set; }

        /// <summary>
        /// 手续费金额，单位分
        /// </summary>
        public int mchFeeAmount { get; set; }

        /// <summary>
        /// 退款状态,-1-全部退款中,0-未发生实际退款,1-部分退款中,2-全额退款中
        /// </summary>
        public int refundState { get; set; }

        /// <summary>
        /// 支付金额
        /// </summary>
        public string amount { get; set; }

        public string mchName { get; set; }
        /// <summary>
        /// 支付方式
        /// </summary>
        public string wayCode { get; set; }

        /// <summary>
        /// 门店ID
        /// </summary>
        public int storeId { get; set; }

        /// <summary>
        /// 订单超时时间
        /// </summary>
        public string expiredTime { get; set; }

        /// <summary>
        /// 手续费费率快照
        /// </summary>
        public string mchFeeRate { get; set; }

        /// <summary>
        /// 商户通知状态
        /// </summary>
        public int notifyState { get; set; }

        /// <summary>
        /// 商户类型
        /// </summary>
        public int mchType { get; set; }

        /// <summary>
        /// 客户端IP
        /// </summary>
        public string clientIp { get; set; }

        /// <summary>
        /// 渠道用户ID
        /// </summary>
        public string channelUser { get; set; }

        /// <summary>
        /// 商户通知地址
        /// </summary>
        public string notifyUrl { get; set; }

        /// <summary>
        /// 订单分账模式：0-系统自动分账， 1-商户手动分账
        /// </summary>
        public int divisionMode { get; set; }

    }
}
