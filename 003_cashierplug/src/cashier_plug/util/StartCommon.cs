/*
 * Manages the program's shortcuts and its lifecycle. SetStart makes or removes a shortcut in the
 * user's Startup folder according to Config.setting.AutoStart, and JwShortcut puts one on the
 * desktop; both go through CreateShortcut, which drives the WScript.Shell COM object late-bound.
 * Restart and Logout both log, save Config.setting, then end the process.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using cashier_common.util;
using IWshRuntimeLibrary;

namespace cashier_plug.util
{
    /// <summary>
    /// 开机启动, 快捷方式, 重启和退出
    /// </summary>
    public static class StartCommon
    {
        /// <summary>
        /// 开机启动的快捷方式带上此参数, 启动时按 Config.setting.DelayedStart 秒延迟
        /// </summary>
        public const string AutoStartArg = "-autostart";

        private static string ShortcutName
        {
            // The shortcut is named after the executable, so app.exe gives app.lnk; SetStart
            // therefore deletes the same file it created.
            get { return Path.GetFileNameWithoutExtension(Application.ExecutablePath) + ".lnk"; }
        }

        /// <summary>
        /// 按 Config.setting.AutoStart 在"启动"文件夹中建立或删除快捷方式
        /// </summary>
        public static void SetStart()
        {
            try
            {
                string link = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Startup), ShortcutName);
                if (Config.setting.AutoStart)
                {
                    // Only the startup shortcut carries AutoStartArg; the desktop shortcut passes
                    // empty arguments.
                    CreateShortcut(link, AutoStartArg);
                }
                else if (System.IO.File.Exists(link))
                {
                    // Deleting only when the file exists makes turning AutoStart off harmless when
                    // no shortcut was ever made.
                    System.IO.File.Delete(link);
                }
            }
            catch (Exception ex)
            {
                // Failures are logged, not thrown, so a settings change still completes.
                Logger.Default.Error("[设置开机启动异常]", ex);
            }
        }

        /// <summary>
        /// 在桌面建立程序的快捷方式
        /// </summary>
        public static void JwShortcut()
        {
            try
            {
                CreateShortcut(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory), ShortcutName), "");
            }
            catch (Exception ex)
            {
                Logger.Default.Error("[创建快捷方式异常]", ex);
            }
        }

        /// <summary>
        /// 通过 Windows Script Host (WScript.Shell) 建立指向本程序的快捷方式
        /// </summary>
        private static void CreateShortcut(string link, string arguments)
        {
            // With throwOnError set to true, an unregistered WScript.Shell throws here, and the
            // callers catch and log it.
            Type shellType = Type.GetTypeFromProgID("WScript.Shell", true);
            object shell = Activator.CreateInstance(shellType);
            // InvokeMember calls CreateShortcut late-bound on the COM object; the returned object
            // is cast to the IWshRuntimeLibrary interface.
            IWshShortcut shortcut = (IWshShortcut)shellType.InvokeMember("CreateShortcut", BindingFlags.InvokeMethod, null, shell, new object[] { link });
            shortcut.TargetPath = Application.ExecutablePath;
            shortcut.Arguments = arguments;
            // The base directory is used as the working directory so relative paths resolve as
            // they do when the program starts from its own folder.
            shortcut.WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory;
            shortcut.Description = Path.GetFileNameWithoutExtension(Application.ExecutablePath);
            shortcut.Save();
        }

        /// <summary>
        /// 重启程序
        /// </summary>
        public static void Restart()
        {
            try
            {
                Logger.Default.Info("[重启程序]");
                // Saving before the restart lets the new instance read the current settings.
                Config.Save(Config.setting);
                Application.Restart();
                // Environment.Exit ends this process at once, even while foreground threads are
                // still running.
                Environment.Exit(0);
            }
            catch (Exception ex)
            {
                Logger.Default.Error("[重启程序异常]", ex);
            }
        }

        /// <summary>
        /// 退出程序
        /// </summary>
        public static void Logout()
        {
            Logger.Default.Info("[退出程序]");
            Config.Save(Config.setting);
            Application.Exit();
            // Application.Exit only closes the message loops, so Environment.Exit is needed to
            // make sure the process ends.
            Environment.Exit(0);
        }
    }
}
