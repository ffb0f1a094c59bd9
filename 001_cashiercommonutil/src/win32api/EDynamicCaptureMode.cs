using System;

namespace cashier_common.util.win32api
{
    /// <summary>
    /// 动态捕获模式
    /// </summary>
    [Serializable()]
    [Flags]
    public enum EDynamicCaptureMode
    {
        /// <summary>
        /// 经典模式
        /// 占用CPU资源少，不支持透明窗体。
        /// </summary>
        Classic = 1,
        /// <summary>
        /// DWM增强捕获模式
        /// 占用CPU资源略大，可以捕获网格下层窗体，而不受其他窗体遮挡，支持透明窗体。
        /// 注意：win7 64位以上系统可使用，否则将无法处理相应操作 。
        /// </summary>
        Enhanced = 2
    }
}
