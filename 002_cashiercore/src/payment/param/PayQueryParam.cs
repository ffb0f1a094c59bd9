using cashier_core.util.core;

namespace cashier_core.payment.param
{
    //支付订单查询参数实体类
    public class PayQueryParam : BaseParam
    {
        /// <summary>
        /// 支付订单号
        /// 
        /// </summary>
        [HttpParamTag("payOrderId")]
        public string payOrderId { get; set; }
        /// <summary>
        /// 商户订单号
        /// 
        /// </summary>
        [HttpParamTag("mchOrderNo")]
        public string mchOrderNo { get; set; }
        /// <summary>
        /// 渠道订单号
        /// 
        /// </summary>
        [HttpParamTag("channelOrderNo")]
        public string channelOrderNo { get; set; }
    }

    /// <summary>
    /// 退款实体类
    /// </summary>
    public class RefundParam : BaseParam
    {
        /// <summary>
        /// 支付订单号
        /// 
        /// </summary>
        [HttpParamTag("payOrderId")]
        public string payOrderId { get; set; }

        /// <summary>
        /// 商户订单号
        /// 
        /// </summary>
        [HttpParamTag("mchOrderNo")]
        public string mchOrderNo { get; set; }

        /// <summary>
        /// 商户退款单号
        /// 
        /// </summary>
        [HttpParamTag("mchRefundNo")]
        public string mchRefundNo { get; set; }

        /// <summary>
        /// 退款金额
        /// 
        /// </summary>
        [HttpParamTag("refundAmount")]
        public string refundAmount { get; set; }

        /// <summary>
        /// 币种代码
        /// 
        /// </summary>
        [HttpParamTag("currency")]
        public string currency { get; set; }
        /// <summary>
        /// 退款原因
        /// 
        /// </summary>
        [HttpParamTag("refundReason")]
        public string refundReason { get; set; }
    }

    /// <summary>
    /// 退款列表查询实体类
    /// </summary>
    public class RefundQueryParam : BaseParam
    {
        /// <summary>
        /// 退款单号	
        /// 
        /// </summary>
        [HttpParamTag("refundOrderId")]
        public string refundOrderId { get; set; }

        /// <summary>
        /// 商户退款单号
        /// 
        /// </summary>
        [HttpParamTag("mchRefundNo")]
        public string mchRefundNo { get; set; }
    }
}
