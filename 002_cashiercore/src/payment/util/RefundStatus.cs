using System.ComponentModel;

namespace cashier_core.payment.util
{
    /// <summary>
    /// Ordinals 0-4 follow declaration order, so inserting a member shifts every later value.
    /// </summary>
    public enum RefundStatus
    {
        /// <summary>
        /// 订单生成
        /// </summary>
        [Description("订单生成")]
        ORDERING,
        /// <summary>
        /// 退款中
        /// </summary>
        [Description("退款中")]
        REFUNDING,
        /// <summary>
        /// 退款成功
        /// </summary>
        [Description("退款成功")]
        SUCCESS,
        /// <summary>
        /// 退款失败
        /// </summary>
        [Description("退款失败")]
        FAIL,
        /// <summary>
        /// 退款关闭
        /// </summary>
        [Description("退款关闭")]
        CLOSE,

    }
}
