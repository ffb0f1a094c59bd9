using System.ComponentModel.DataAnnotations;

namespace cashier_common.util
{
    /// <summary>
    /// Each status carries a two-digit code in its Display name, and that code is the value
    /// exchanged with the service. The declaration order differs from the code order, so ERROR has
    /// the underlying value 3 but the code "00".
    /// </summary>
    public enum PayStatus
    {
        [Display(Name = "01")]
        SUCCESS,
        [Display(Name = "02")]
        FAIL,
        [Display(Name = "03")]
        ING,
        [Display(Name = "00")]
        ERROR
    }

    /// <summary>
    /// Each channel carries a three-digit service code in its Display name. NONE has no numeric
    /// code. AuTo uses "000", which leaves channel detection to the service.
    /// </summary>
    public enum PayType
    {
        /// <summary>
        /// 未知支付类型
        /// </summary>
        [Display(Name = "未知")]
        NONE,
        /// <summary>
        /// 未识别的付款码 (the same as NONE)
        /// </summary>
        NOT_FOUND = NONE,
        /// <summary>
        /// 未知支付类型 (the same as NONE)
        /// </summary>
        None = NONE,
        /// <summary>
        /// 微信
        /// </summary>
        [Display(Name = "010")]
        WXPay,
        /// <summary>
        /// 支付宝
        /// </summary>
        [Display(Name = "020")]
        AliPay,
        /// <summary>
        /// QQ钱包
        /// </summary>
        [Display(Name = "060")]
        QQPay,
        /// <summary>
        /// 京东钱包
        /// </summary>
        [Display(Name = "080")]
        JDPay,
        /// <summary>
        /// 口碑
        /// </summary>
        [Display(Name = "090")]
        KouBeiPay,
        /// <summary>
        /// 翼支付
        /// </summary>
        [Display(Name = "100")]
        YiPay,
        /// <summary>
        /// 银联闪付
        /// </summary>
        [Display(Name = "110")]
        UnionPay,
        /// <summary>
        /// 自动识别
        /// </summary>
        [Display(Name = "000")]
        AuTo,
    }
}
