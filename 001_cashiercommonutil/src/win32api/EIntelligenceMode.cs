using System;

namespace cashier_common.util.win32api
{
    /// <summary>
    /// 工作模式
    /// </summary>
    [Serializable()]
    [Flags]
    public enum EIntelligenceMode
    {
        /// <summary>
        /// 静态模式
        /// 手动控制动态捕获。
        /// </summary>
        Static = 0,
        /// <summary>
        /// 动态模式
        /// 能够根据运行程序获得动态捕获。
        /// </summary>
        Dynamic = 1,
    }
}
