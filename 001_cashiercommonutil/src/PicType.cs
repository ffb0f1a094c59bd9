/*
 * Enumerates picture kinds, each tagged with a Chinese Description text label.
 */
using System.ComponentModel;

namespace cashier_common.util
{
    public enum PicType
    {
        [Description("激活界面")]
        activate,
        /// <summary>
        /// The led member carries the floating-window label.
        /// </summary>
        [Description("浮窗")]
        led,
        [Description("图标")]
        logo,
        [Description("设置页面")]
        setting,
        [Description("收银浮窗标志")]
        CashierLogo,
        [Description("功能设置页面标志")]
        gn
    }
}
