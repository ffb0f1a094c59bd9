using System;
using System.Drawing;
using System.IO;
using Newtonsoft.Json;
using cashier_common.util.win32api;

namespace cashier_common.util
{
    /// <summary>
    /// The program's configuration: settings, cloud printing and the terminal, each a JSON file
    /// in the config folder beside the program, loaded at first use. A missing file gives the
    /// defaults of a fresh install.
    /// </summary>
    public static class Config
    {
        /// <summary>
        /// Where the Led display's amount comes from (setting.MoneySyncType).
        /// </summary>
        public enum SyncMoneyType
        {
            /// <summary>不同步</summary>
            None = 0,
            /// <summary>窗口取数</summary>
            Winform = 1,
            /// <summary>虚拟串口</summary>
            VirtualPort = 2,
            /// <summary>进程取数</summary>
            ProcessPort = 3,
            /// <summary>图像识别</summary>
            Ocr = 4,
            /// <summary>串口监听</summary>
            MonitorPort = 5
        }

        private const string SettingFile = "setting.json";
        private const string YunPrintFile = "yunPrint.json";
        private const string TerminalFile = "terminal.json";

        /// <summary>
        /// 系统设置
        /// </summary>
        public static SettingInfo setting;

        /// <summary>
        /// 云打印设置
        /// </summary>
        public static YunPrintInfo yunPrint;

        /// <summary>
        /// 终端信息
        /// </summary>
        public static OemInfo terminal;

        static Config()
        {
            Load();
        }

        /// <summary>
        /// The config folder beside the program.
        /// </summary>
        public static string ConfigPath
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "config"); }
        }

        /// <summary>
        /// Reads the three files again; a missing or unreadable file gives the defaults.
        /// </summary>
        public static void Load()
        {
            setting = Read<SettingInfo>(SettingFile);
            yunPrint = Read<YunPrintInfo>(YunPrintFile);
            terminal = Read<OemInfo>(TerminalFile);
        }

        /// <summary>
        /// Saves the settings (Config.setting) or the cloud printing settings (Config.yunPrint).
        /// </summary>
        public static void Save(object obj)
        {
            if (obj is SettingInfo)
            {
                Write(SettingFile, obj);
            }
            else if (obj is YunPrintInfo)
            {
                Write(YunPrintFile, obj);
            }
            else if (obj is OemInfo)
            {
                Write(TerminalFile, obj);
            }
        }

        /// <summary>
        /// Saves the terminal (Config.terminal).
        /// </summary>
        public static void SaveT(OemInfo info)
        {
            Write(TerminalFile, info);
        }

        /// <summary>
        /// Keeps the window chosen for amount capture in setting.winConfigStr: the mode by
        /// setting.WinType (2 follows the window, else the fixed point), the capture mode by
        /// setting.WinMode (2 enhanced), the point and the window with its parents.
        /// </summary>
        public static void SetCaptureInfo(Point location, WindowSelectorInfoList info)
        {
            setting.winConfigStr = JsonConvert.SerializeObject(new
            {
                Mode = setting.WinType == 2 ? EIntelligenceMode.Dynamic : EIntelligenceMode.Static,
                DynamicCaptureMode = setting.WinMode == 2 ? EDynamicCaptureMode.Enhanced : EDynamicCaptureMode.Classic,
                StaticCursorPoint = location,
                DynamicWindowInfo = info
            });
        }

        private static T Read<T>(string name) where T : new()
        {
            string file = Path.Combine(ConfigPath, name);
            try
            {
                if (File.Exists(file))
                {
                    T value = JsonConvert.DeserializeObject<T>(File.ReadAllText(file));
                    if (value != null) return value;
                }
            }
            catch (Exception ex)
            {
                Logger.Default.Error("[读取配置异常]" + file, ex);
            }
            return new T();
        }

        private static void Write(string name, object obj)
        {
            try
            {
                Directory.CreateDirectory(ConfigPath);
                File.WriteAllText(Path.Combine(ConfigPath, name), JsonConvert.SerializeObject(obj, Formatting.Indented));
            }
            catch (Exception ex)
            {
                Logger.Default.Error("[保存配置异常]" + name, ex);
            }
        }
    }
}
