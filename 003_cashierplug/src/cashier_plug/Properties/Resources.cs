using System.Collections.Generic;
using System.Drawing;

namespace cashier_plug.Properties
{
    /// <summary>
    /// 程序的图片资源. 原图不在仓库中, 每张都是同尺寸的空白占位图.
    /// </summary>
    internal static class Resources
    {
        private static readonly Dictionary<string, Bitmap> cache = new Dictionary<string, Bitmap>();

        private static Bitmap Blank(string name, int width, int height)
        {
            lock (cache)
            {
                Bitmap bitmap;
                if (!cache.TryGetValue(name, out bitmap))
                {
                    bitmap = new Bitmap(width, height);
                    cache[name] = bitmap;
                }
                return bitmap;
            }
        }

        internal static Bitmap Warning { get { return Blank("Warning", 24, 24); } }
        internal static Bitmap Information { get { return Blank("Information", 24, 24); } }
        internal static Bitmap Backspace { get { return Blank("Backspace", 48, 32); } }
        internal static Bitmap alipay_48 { get { return Blank("alipay_48", 48, 48); } }
        internal static Bitmap wx_48 { get { return Blank("wx_48", 48, 48); } }
        internal static Bitmap union_48 { get { return Blank("union_48", 48, 48); } }
        internal static Bitmap other_48 { get { return Blank("other_48", 48, 48); } }
        internal static Bitmap config { get { return Blank("config", 16, 16); } }
        internal static Bitmap restart { get { return Blank("restart", 16, 16); } }
        internal static Bitmap exit { get { return Blank("exit", 16, 16); } }
        internal static Bitmap 对账查款 { get { return Blank("对账查款", 16, 16); } }
        internal static Bitmap 交班结算 { get { return Blank("交班结算", 16, 16); } }
        internal static Bitmap 确认退款 { get { return Blank("确认退款", 16, 16); } }
    }
}
