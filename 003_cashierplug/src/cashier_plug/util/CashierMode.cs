/*
 * Lists the ways the cashier amount can be synced. The numbers match the stored sync setting, so
 * they must stay stable, and each Description is the text shown for selection.
 */
using System.ComponentModel;

namespace cashier_plug.util
{
    /// <summary>
    /// 金额同步方式, 与 Config.SyncMoneyType 同值 (Config.setting.MoneySyncType)
    /// </summary>
    public enum CashierMode
    {
        [Description("不同步")]
        None = 0,
        [Description("窗口识别")]
        Winform = 1,
        [Description("虚拟串口")]
        VirtualPort = 2,
        [Description("进程监控")]
        ProcessPort = 3,
        [Description("图像识别")]
        Ocr = 4,
        [Description("串口监控")]
        MonitorPort = 5
    }
}
