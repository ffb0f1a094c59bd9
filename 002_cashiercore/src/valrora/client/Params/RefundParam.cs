using cashier_core.util;
using cashier_core.util.core;

namespace cashier_core.valrora.client.Params
{
    /// <summary>
    /// Refund request. refundAmount is in fen as text, e.g. a 3-yuan refund is "300".
    /// </summary>
    public class RefundParam: BaseParam, IParam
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
        /// 商户退款单号
        /// </summary>
        [HttpParamTag("mchRefundNo")]
        public string mchRefundNo { get; set; }
        /// <summary>
        /// 退款金额， 实际退款金额依据渠道应答金额为准。
        /// 单位：分
        /// </summary>
        [HttpParamTag("refundAmount")]
        public string refundAmount { get; set; }
        /// <summary>
        /// 货币代码， 目前统一人民币
        /// </summary>
        [HttpParamTag("currency")]
        public string currency { get; set; }
        /// <summary>
        /// 退款原因
        /// </summary>
        [HttpParamTag("refundReason")]
        public string refundReason { get; set; }
    }
}
