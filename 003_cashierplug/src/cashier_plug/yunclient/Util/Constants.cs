using cashier_common.util;
using System.ComponentModel;

namespace cashier_plug.yunclient.Util
{
    /// <summary>
    /// 支付方式协议
    /// </summary>
    public enum PayWay {
        /// <summary>
        /// 微信
        /// </summary>
        [Display(Name ="WXZF")]
        [Description("微信")]
        WXZF,
        /// <summary>
        /// 支付宝
        /// </summary>
        [Display(Name = "ZFBZF")]
        [Description("支付宝")]
        ZFBZF,
        /// <summary>
        /// 银联二维码
        /// </summary>
        [Display(Name = "UPSMZF")]
        [Description("银联二维码")]
        UPSMZF,
        /// <summary>
        /// 数字货币
        /// </summary>
        [Display(Name = "DCPAY")]
        [Description("数字货币")]
        DCPAY,
    }
    /// <summary>
    /// 订单状态
    /// </summary>
    public enum Status {
        /// <summary>
        /// 支付成功
        /// </summary>
       
        [Description("支付成功")]
        ORDER_SUCCESS,
        /// <summary>
        /// 订单关闭
        /// </summary>
       
        [Description("订单关闭")]
        ORDER_CLOSED,
        /// <summary>
        /// 等待支付
        /// </summary>
       
        [Description("等待支付")]
        WAIT_PAY,
        /// <summary>
        /// 全部退款
        /// </summary>
       
        [Description("全部退款")]
        REFUND_SUCCESS,
        /// <summary>
        /// 部分退款
        /// </summary>
        
        [Description("部分退款")]
        REFUND_PART,
        /// <summary>
        /// 退款中
        /// </summary>
       
        [Description("退款中")]
        REFUND_INIT,
        /// <summary>
        /// 退款失败
        /// </summary>
       
        [Description("退款失败")]
        REFUND_FAIL,


    }
}
