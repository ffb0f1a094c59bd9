using System.ComponentModel;

namespace cashier_common.util
{
    /// <summary>
    /// 打印机类型
    /// </summary>
    public enum PrintType
    {
        /// <summary>
        /// 不进行打印操作
        /// </summary>
        [Description("无")]
        Default,
        /// <summary>
        /// 使用打印机驱动进行通讯
        /// </summary>
        [Description("驱动打印")]
        DrivePrint,
        /// <summary>
        /// 通过并口方式进行通讯
        /// </summary>
        [Description("并口打印")]
        LPTPrint,
        /// <summary>
        /// 通过串口方式进行通讯
        /// </summary>
        [Description("串口打印")]
        ComPrint,
        /// <summary>
        /// 通过USB方式进行通讯
        /// </summary>
        [Description("USB打印")]
        USBPrint,
        /// <summary>
        /// 通过网络方式进行通讯
        /// </summary>
        [Description("网络打印")]
        NetPrint

    }
}
