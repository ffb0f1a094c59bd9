using System.ComponentModel;
using cashier_common.util;

namespace cashier_core.valrora.client.Util
{
    /// <summary>
    /// 状态
    /// </summary>
    public enum Status
    {

        /// <summary>
		/// 订单生成
		/// </summary>
        [Description("订单生成")]
        ORDERING,

        /// <summary>
        /// 支付中
        /// </summary>
        [Description("支付中")]
        USERPAYING,

        /// <summary>
        /// 支付成功
        /// </summary>
        [Description("支付成功")]
        SUCCESS,

        /// <summary>
        /// 支付失败
        /// </summary>
        [Description("支付失败")]
        FAIL,

        /// <summary>
        /// 已撤销
        /// </summary>
        [Description("已撤销")]
        CANCEL,

        /// <summary>
        /// 已退款
        /// </summary>
        [Description("已退款")]
        REFUND,

        /// <summary>
        /// 订单关闭
        /// </summary>
        [Description("订单关闭")]
        CLOSE,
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
