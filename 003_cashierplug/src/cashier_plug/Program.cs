using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using cashier_common.util;
using cashier_plug.form;
using cashier_plug.util;

namespace cashier_plug
{
    static class Program
    {
        /// <summary>
        /// 程序入口: 读取配置, 创建隐藏的主窗口并运行消息循环
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.ThreadException += (s, e) => Logger.Default.Error("[界面线程异常]", e.Exception);
            AppDomain.CurrentDomain.UnhandledException += (s, e) => Logger.Default.Error("[未处理异常]", e.ExceptionObject);
            try
            {
                Logger.Default.Info("[程序启动]");
                // 读取配置 (首次使用时从 config 文件夹加载)
                var setting = Config.setting;
                if (args.Contains(StartCommon.AutoStartArg) && setting.DelayedStart > 0)
                {
                    Thread.Sleep(setting.DelayedStart * 1000);
                }
                // 主窗口不显示: 只创建句柄, 消息循环不绑定窗体, 由 Application.Exit 结束
                var main = new form.Main();
                main.Start();
                // Mono raises a timer tick's exception out of the message loop rather than through
                // Application.ThreadException: log it the same way and go on with the loop.
                while (true)
                {
                    try
                    {
                        Application.Run();
                        break;
                    }
                    catch (Exception ex)
                    {
                        Logger.Default.Error("[界面线程异常]", ex);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Default.Error("[程序启动异常]", ex);
            }
        }
    }
}
