using cashier_common.util;
using System;
using System.Text;

namespace cashier_plug.util.Sync.Monitor
{
    /// <summary>
    /// Serial port monitor for Windows XP, on the serial monitoring COM control (hhdspmcLib, registered
    /// by spmc0.exe): watches what the POS writes to a COM port and publishes it.
    /// </summary>
    public static class PortMonitor
    {
        /// <summary>
        /// Handler shape for the data written to the port.
        /// </summary>
        public delegate void MonDataHandler(DateTime time, string data);

        /// <summary>
        /// Raised with each chunk written to the monitored port.
        /// </summary>
        public static event MonDataHandler PublishMonData;

        // The monitoring session of the control; its OnWrite event has the hhdspmcLib delegate's shape.
        private const string MonitoringProgId = "hhdspmc.Monitoring";
        private static readonly object Sync = new object();
        // Customer-display protocols are single-byte; Latin-1 keeps every byte as one char.
        private static readonly Encoding Latin1 = Encoding.GetEncoding(28591);
        private static dynamic _monitoring;
        private static hhdspmcLib._IMonitoringEvents_OnWriteEventHandler _onWrite;

        /// <summary>
        /// Starts monitoring the port (a COM port name); a running monitor is stopped first.
        /// </summary>
        public static void StartMonitor(string port)
        {
            lock (Sync)
            {
                StopMonitor();
                if (string.IsNullOrEmpty(port))
                {
                    return;
                }
                try
                {
                    var type = Type.GetTypeFromProgID(MonitoringProgId, false);
                    if (type == null)
                    {
                        Logger.Default.Error("[串口监控组件未注册]{0}", MonitoringProgId);
                        return;
                    }
                    _monitoring = Activator.CreateInstance(type);
                    _onWrite = OnWrite;
                    _monitoring.OnWrite += _onWrite;
                    _monitoring.Start(port);
                }
                catch (Exception ex)
                {
                    Logger.Default.Error("[串口监控启动异常]", ex);
                    _monitoring = null;
                }
            }
        }

        /// <summary>
        /// Stops monitoring.
        /// </summary>
        public static void StopMonitor()
        {
            lock (Sync)
            {
                if (_monitoring == null)
                {
                    return;
                }
                try
                {
                    _monitoring.OnWrite -= _onWrite;
                    _monitoring.Stop();
                    System.Runtime.InteropServices.Marshal.FinalReleaseComObject(_monitoring);
                }
                catch (Exception ex)
                {
                    Logger.Default.Error("[串口监控停止异常]", ex);
                }
                _monitoring = null;
            }
        }

        /// <summary>
        /// The control hands the written bytes as an untyped array.
        /// </summary>
        private static void OnWrite(DateTime time, Array array)
        {
            try
            {
                var bytes = new byte[array.Length];
                int i = 0;
                foreach (var item in array)
                {
                    bytes[i++] = Convert.ToByte(item);
                }
                PublishMonData?.Invoke(time, Latin1.GetString(bytes));
            }
            catch (Exception ex)
            {
                Logger.Default.Error("[串口监控数据异常]", ex);
            }
        }
    }
}
