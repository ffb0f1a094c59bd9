using System.ComponentModel;
using cashier_common.util;

namespace cashier_core.mironix.client.Util
{
    /// <summary>
    /// 状态
    /// </summary>
    public enum Status
    {
        /// <summary>
		/// 支付中
		/// </summary>
        [Description("支付中")]
        USERPAYING = 0,
        /// <summary>
        /// 支付成功
        /// </summary>
        [Description("支付成功")]
        SUCCESS = 2,

        /// <summary>
        /// 订单关闭
        /// </summary>
        [Description("订单关闭")]
        CLOSE = 6,
        
        /// <summary>
        /// 支付失败
        /// </summary>
        [Description("支付失败")]
        FAIL = 8,

        /// <summary>
        /// 退款中
        /// </summary>
        [Description("退款中")]
        REFUNDING = 10,

        /// <summary>
        /// 退款成功
        /// </summary>
        [Description("退款成功")]
        REFUND_SUCCESS = 11,

        /// <summary>
        /// 退款失败
        /// </summary>
        [Description("退款失败")]
        REFUND_FAIL = 12,
    }

    /// <summary>
    /// 支付方式
    /// </summary>
    public enum PayWay
    {
        /// <summary>
        /// 微信支付方式
        /// </summary>
        [Display(Name = "WXZF")]
        [Description("微信")]
        WXZF,

        /// <summary>
        /// 支付宝支付方式
        /// </summary>
        [Display(Name = "ZFBZF")]
        [Description("支付宝")]
        ZFBZF,

        /// <summary>
        /// 银联二维码支付方式
        /// </summary>
        [Display(Name = "UPSMZF")]
        [Description("银联二维码")]
        UPSMZF,

        /// <summary>
        /// 数字货币支付方式
        /// </summary>
        [Display(Name = "DCPAY")]
        [Description("数字货币")]
        DCPAY,
    }

    
}
