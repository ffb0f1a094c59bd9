using System;
using System.Drawing;

namespace cashier_common.util.Extension
{
    /// <summary>
    /// 通用扩展
    /// </summary>
    public static class GenericUtil
    {
        /// <summary>
        /// Runs the action; an exception goes to onError, or to the log when there is none.
        /// </summary>
        public static void SafeRun(this object target, Action action, Action<Exception> onError = null)
        {
            try
            {
                action();
            }
            catch (Exception ex)
            {
                if (onError != null)
                {
                    onError(ex);
                }
                else
                {
                    Logger.Default.Error("[" + (target == null ? "SafeRun" : target.GetType().Name) + "]", ex);
                }
            }
        }
    }

    /// <summary>
    /// 绘图工具
    /// </summary>
    public static class GraphicsUtil
    {
        /// <summary>
        /// Screen scaling: the screen's DPI over 96 (1.0, 1.25, 1.5...).
        /// </summary>
        public static float GetDpiRatio()
        {
            using (Graphics g = Graphics.FromHwnd(IntPtr.Zero))
            {
                return g.DpiX / 96f;
            }
        }
    }
}
