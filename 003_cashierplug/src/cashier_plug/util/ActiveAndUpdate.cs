/*
 * Loads optional branding images from the pic folder next to the executable: a PNG for each
 * PicType becomes a control's stretched background, and logo.ico becomes a form's icon. A missing
 * file leaves the control or form as it was, and any load error is only logged.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using cashier_common.util;

namespace cashier_plug.util
{
    /// <summary>
    /// 品牌图片: 程序目录下 pic 文件夹中按 PicType 命名的图片 (如 pic\CashierLogo.png, pic\logo.ico)
    /// </summary>
    public static class ActiveAndUpdate
    {
        private static string PicPath(string file)
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "pic", file);
        }

        /// <summary>
        /// 把该类型的图片设为控件背景; 没有图片时保持原样
        /// </summary>
        public static void LoadPic(PicType type, Control control)
        {
            try
            {
                // The enum member name becomes the file name, so PicType.CashierLogo looks for
                // pic\CashierLogo.png.
                string path = PicPath(type + ".png");
                if (!File.Exists(path))
                {
                    return;
                }
                // All the bytes are read up front, so the image file itself is closed once
                // ReadAllBytes returns.
                using (var stream = new MemoryStream(File.ReadAllBytes(path)))
                {
                    control.BackgroundImage = new Bitmap(stream);
                }
                // Reached only after an image was set; when there is no file, the control's
                // existing layout stays.
                control.BackgroundImageLayout = ImageLayout.Stretch;
            }
            catch (Exception ex)
            {
                Logger.Default.Error("[加载图片异常]", ex);
            }
        }

        /// <summary>
        /// 设置窗体图标 (pic\logo.ico)
        /// </summary>
        public static void changeIco(Form form)
        {
            try
            {
                string path = PicPath(PicType.logo + ".ico");
                if (File.Exists(path))
                {
                    form.Icon = new Icon(path);
                }
            }
            catch (Exception ex)
            {
                Logger.Default.Error("[加载图标异常]", ex);
            }
        }
    }
}
