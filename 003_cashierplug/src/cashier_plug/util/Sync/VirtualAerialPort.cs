using cashier_common.util;
using System;
using System.IO.Ports;
using System.Text;

namespace cashier_plug.util.Sync
{
    /// <summary>
    /// Virtual serial port source: the POS writes its customer-display data to Config.setting.InPort
    /// (one end of a virtual port pair); the bytes are passed on to Config.setting.OutPort (the
    /// customer display) and raised as text.
    /// </summary>
    public static class VirtualAerialPort
    {
        /// <summary>
        /// Raised with each chunk of data read from the in port.
        /// </summary>
        public static event Action<string> virtualHandler;

        private static readonly object Sync = new object();
        // Customer-display protocols are single-byte; Latin-1 keeps every byte as one char.
        private static readonly Encoding Latin1 = Encoding.GetEncoding(28591);
        private static SerialPort _inPort;
        private static SerialPort _outPort;

        /// <summary>
        /// Opens the in port (and the out port when one is set) and starts passing data on.
        /// </summary>
        public static void StartMonitor()
        {
            lock (Sync)
            {
                StopMonitor();
                if (string.IsNullOrEmpty(Config.setting.InPort))
                {
                    return;
                }
                try
                {
                    _inPort = new SerialPort(Config.setting.InPort);
                    _inPort.DataReceived += InPort_DataReceived;
                    _inPort.Open();
                    if (!string.IsNullOrEmpty(Config.setting.OutPort))
                    {
                        _outPort = new SerialPort(Config.setting.OutPort);
                        _outPort.Open();
                    }
                }
                catch (Exception ex)
                {
                    Logger.Default.Error("[虚拟串口打开异常]", ex);
                }
            }
        }

        /// <summary>
        /// Closes both ports.
        /// </summary>
        public static void StopMonitor()
        {
            lock (Sync)
            {
                Close(ref _inPort);
                Close(ref _outPort);
            }
        }

        private static void InPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            try
            {
                var port = (SerialPort)sender;
                int count = port.BytesToRead;
                if (count <= 0)
                {
                    return;
                }
                var buffer = new byte[count];
                count = port.Read(buffer, 0, count);
                var outPort = _outPort;
                if (outPort != null && outPort.IsOpen)
                {
                    outPort.Write(buffer, 0, count);
                }
                virtualHandler?.Invoke(Latin1.GetString(buffer, 0, count));
            }
            catch (Exception ex)
            {
                Logger.Default.Error("[虚拟串口读取异常]", ex);
            }
        }

        private static void Close(ref SerialPort port)
        {
            if (port == null)
            {
                return;
            }
            try
            {
                port.DataReceived -= InPort_DataReceived;
                if (port.IsOpen)
                {
                    port.Close();
                }
                port.Dispose();
            }
            catch (Exception ex)
            {
                Logger.Default.Error("[虚拟串口关闭异常]", ex);
            }
            port = null;
        }
    }
}
