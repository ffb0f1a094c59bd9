using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Threading;
using cashier_common.util;
using Microsoft.Win32.SafeHandles;

namespace cashier_plug.util
{
    /// <summary>
    /// Sends ESC/POS bytes to the ticket printer that Config.setting chooses by PrintType: a
    /// Windows printer driver (raw spooling), LPT, COM, USB or a network printer.
    /// </summary>
    public class PrintControls
    {
        /// <summary>
        /// 单例
        /// </summary>
        public static readonly PrintControls Instance = new PrintControls();

        private readonly object _lock = new object();

        /// <summary>
        /// Names of the USB printers found by PrintHelp.GetUsbPrintDevices.
        /// </summary>
        public List<string> usbPrintList = new List<string>();

        private Dictionary<string, string> _usbDevicePaths = new Dictionary<string, string>();

        /// <summary>
        /// Keeps the USB printers found: name → device path.
        /// </summary>
        internal void SetUsbDevices(Dictionary<string, string> devices)
        {
            _usbDevicePaths = devices;
            usbPrintList = devices.Keys.ToList();
        }

        /// <summary>
        /// Device path of the USB printer of that name, empty when it was not found.
        /// </summary>
        public string GetUsbPrintDevicePath(string name)
        {
            string path;
            return name != null && _usbDevicePaths.TryGetValue(name, out path) ? path : string.Empty;
        }

        /// <summary>
        /// Sends the bytes to the configured printer; a failure is logged.
        /// </summary>
        public void ESCPOSPrintLine(byte[] bytes)
        {
            try
            {
                lock (_lock)
                {
                    switch ((PrintType)Config.setting.PrintType)
                    {
                        case PrintType.DrivePrint:
                            RawPrint(Config.setting.Printer, bytes);
                            break;
                        case PrintType.LPTPrint:
                            WriteDevice(Config.setting.Printer, bytes);
                            break;
                        case PrintType.ComPrint:
                            using (var port = new SerialPort(Config.setting.Printer, Convert.ToInt32(Config.setting.BaudRate)))
                            {
                                port.WriteTimeout = 5000;
                                port.Open();
                                port.Write(bytes, 0, bytes.Length);
                                while (port.BytesToWrite > 0) Thread.Sleep(10);
                            }
                            break;
                        case PrintType.USBPrint:
                            WriteDevice(Config.setting.UsbPrinterDevicePath, bytes);
                            break;
                        case PrintType.NetPrint:
                            int portNo;
                            if (!int.TryParse(Config.setting.PrintPort, out portNo)) portNo = 9100;
                            using (var client = new TcpClient())
                            {
                                if (!client.ConnectAsync(Config.setting.Printer, portNo).Wait(5000))
                                {
                                    throw new TimeoutException("打印机连接超时 " + Config.setting.Printer + ":" + portNo);
                                }
                                client.GetStream().Write(bytes, 0, bytes.Length);
                                client.Client.Shutdown(SocketShutdown.Send);
                            }
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Default.Error("[PrintControls-ESCPOSPrintLine]", ex);
            }
        }

        /// <summary>
        /// Writes to a port or device path (LPT1, a USB printer's device path).
        /// </summary>
        private static void WriteDevice(string path, byte[] bytes)
        {
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                // FileStream refuses device names such as LPT1, so the handle comes from CreateFile.
                var handle = CreateFile(path, GENERIC_WRITE, 0, IntPtr.Zero, OPEN_EXISTING, 0, IntPtr.Zero);
                if (handle.IsInvalid) throw new Win32Exception(Marshal.GetLastWin32Error(), path);
                using (var stream = new FileStream(handle, FileAccess.Write))
                {
                    stream.Write(bytes, 0, bytes.Length);
                }
                return;
            }
            using (var stream = new FileStream(path, FileMode.Open, FileAccess.Write))
            {
                stream.Write(bytes, 0, bytes.Length);
            }
        }

        /// <summary>
        /// Hands the bytes unchanged to the Windows spooler of the named printer (data type RAW).
        /// </summary>
        private static void RawPrint(string printerName, byte[] bytes)
        {
            IntPtr printer;
            if (!OpenPrinter(printerName, out printer, IntPtr.Zero)) throw new Win32Exception(Marshal.GetLastWin32Error(), printerName);
            try
            {
                if (!StartDocPrinter(printer, 1, new DOCINFO { pDocName = "ticket", pDataType = "RAW" })) throw new Win32Exception(Marshal.GetLastWin32Error());
                try
                {
                    int written;
                    StartPagePrinter(printer);
                    if (!WritePrinter(printer, bytes, bytes.Length, out written)) throw new Win32Exception(Marshal.GetLastWin32Error());
                    EndPagePrinter(printer);
                }
                finally
                {
                    EndDocPrinter(printer);
                }
            }
            finally
            {
                ClosePrinter(printer);
            }
        }

        private const uint GENERIC_WRITE = 0x40000000;
        private const uint OPEN_EXISTING = 3;

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        private class DOCINFO
        {
            public string pDocName;
            public string pOutputFile;
            public string pDataType;
        }

        [DllImport("kernel32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern SafeFileHandle CreateFile(string fileName, uint access, uint share, IntPtr security, uint creation, uint flags, IntPtr template);

        [DllImport("winspool.drv", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern bool OpenPrinter(string printerName, out IntPtr printer, IntPtr defaults);

        [DllImport("winspool.drv", SetLastError = true)]
        private static extern bool ClosePrinter(IntPtr printer);

        [DllImport("winspool.drv", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern bool StartDocPrinter(IntPtr printer, int level, [In] DOCINFO docInfo);

        [DllImport("winspool.drv", SetLastError = true)]
        private static extern bool EndDocPrinter(IntPtr printer);

        [DllImport("winspool.drv", SetLastError = true)]
        private static extern bool StartPagePrinter(IntPtr printer);

        [DllImport("winspool.drv", SetLastError = true)]
        private static extern bool EndPagePrinter(IntPtr printer);

        [DllImport("winspool.drv", SetLastError = true)]
        private static extern bool WritePrinter(IntPtr printer, byte[] bytes, int count, out int written);
    }
}
