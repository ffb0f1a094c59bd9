/*
 * Enumerates the receipt template kinds, each with its display text in a Description attribute.
 */
using System.ComponentModel;

namespace cashier_plug.yunclient.YunStore
{
    public enum TemplateType
    {
        [Description("⽀付⼩票")]
        PAY,
        [Description("外卖⼩票")]
        TAKE_OUT,
        [Description("⾃提⼩票")]
        SINCE_MENTIONING
    }
}
