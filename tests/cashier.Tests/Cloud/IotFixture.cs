/*
 * Serves as a shared xUnit class fixture that runs the stub IoT platform as a child process and
 * listens as a network receipt printer, both on loopback. The constructor picks free ports, writes
 * the public key the platform checks signatures with, starts the process and waits for its first
 * line. It then starts background threads that collect the process output and everything sent to
 * the printer port. Tests point Config at it with UseNewDevice, drive it over HTTP with Push and
 * PrintStatus, and poll the collected text through Printed, Logged and WaitFor. Dispose kills the
 * process and stops the printer listener.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using cashier_common.util;
using Newtonsoft.Json.Linq;

namespace cashier.Tests.Cloud
{
    /// <summary>
    /// Starts stubs/iot (its exe, as the README starts it) on free loopback ports, checking
    /// signatures with the public half of Key, and a network receipt printer on a loopback port.
    /// </summary>
    public sealed class IotFixture : IDisposable
    {
        public readonly RSACryptoServiceProvider Key = new RSACryptoServiceProvider(2048);
        public readonly string Url;
        public readonly int MqttPort;
        private readonly int printerPort;
        private readonly Process process;
        private readonly string keyFile = Path.GetTempFileName();
        private readonly StringBuilder output = new StringBuilder();
        private readonly StringBuilder printed = new StringBuilder();
        private readonly TcpListener printer = new TcpListener(IPAddress.Loopback, 0);

        public IotFixture()
        {
            // Binding to port 0 lets the OS choose free ports. The listeners are stopped again so
            // the iot process can bind those ports itself.
            var http = new TcpListener(IPAddress.Loopback, 0);
            var mqtt = new TcpListener(IPAddress.Loopback, 0);
            http.Start();
            mqtt.Start();
            Url = "http://127.0.0.1:" + ((IPEndPoint)http.LocalEndpoint).Port;
            MqttPort = ((IPEndPoint)mqtt.LocalEndpoint).Port;
            http.Stop();
            mqtt.Stop();
            // Only the public half goes to the file, while the private half stays in Key for
            // UseNewDevice to sign with.
            File.WriteAllText(keyFile, Key.ToXmlString(false));

            string exe = Path.Combine(Path.GetDirectoryName(new Uri(typeof(IotFixture).Assembly.CodeBase).LocalPath), "iot.exe");
            bool mono = Type.GetType("Mono.Runtime") != null;
            string args = "--http " + Url.Split(':')[2] + " --mqtt " + MqttPort + " --key \"" + keyFile + "\"";
            // Under Mono the exe is passed as an argument to the mono runtime; otherwise it is
            // started directly.
            var info = new ProcessStartInfo(mono ? "mono" : exe, (mono ? "\"" + exe + "\" " : "") + args)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
                StandardOutputEncoding = Encoding.UTF8,
            };
            process = Process.Start(info);
            // Blocks until the process writes its first line or closes stdout. Anything other than
            // the "iot platform" line counts as a failed start, and the process's stderr is
            // appended to the exception message.
            string line = process.StandardOutput.ReadLine();
            if (line == null || !line.StartsWith("iot platform"))
            {
                throw new InvalidOperationException("iot did not start: " + line + process.StandardError.ReadToEnd());
            }
            // Keeps reading stdout after the first line so Logged can search it. The code locks
            // output because tests read it from their own threads.
            new Thread(() =>
            {
                string l;
                while ((l = process.StandardOutput.ReadLine()) != null) lock (output) output.AppendLine(l);
            }) { IsBackground = true }.Start();
            // Stderr is drained so the child never blocks on a full pipe.
            new Thread(() => process.StandardError.ReadToEnd()) { IsBackground = true }.Start();

            printer.Start();
            printerPort = ((IPEndPoint)printer.LocalEndpoint).Port;
            // Takes one connection at a time and reads it until the client closes. It then appends
            // the raw bytes decoded as GB18030, command bytes included, so Printed matches
            // substrings of that mix.
            new Thread(() =>
            {
                while (true)
                {
                    using (var client = printer.AcceptTcpClient())
                    using (var stream = client.GetStream())
                    using (var bytes = new MemoryStream())
                    {
                        stream.CopyTo(bytes);
                        lock (printed) printed.Append(Encoding.GetEncoding(54936).GetString(bytes.ToArray()));
                    }
                }
            }) { IsBackground = true }.Start();
        }

        /// <summary>
        /// Config.yunPrint as a fresh, unregistered terminal with cloud printing on, signing with
        /// Key against this platform, and the ticket printer on the loopback port.
        /// </summary>
        public string UseNewDevice()
        {
            var y = Config.yunPrint;
            y.ApiUrl = Url;
            y.PrivateKey = Key.ToXmlString(true);
            // "CLJ" plus 15 upper-case hex digits from a new Guid makes an 18-character device id.
            y.DeviceId = "CLJ" + Guid.NewGuid().ToString("N").Substring(0, 15).ToUpper();
            y.DeviceBrand = "CLJ";
            y.DeviceType = "PRINTER";
            y.CloudPrint = true;
            y.IsRegister = false;
            y.IsSubscribe = false;
            // Cleared so that nothing from an earlier test's registration remains in the shared
            // Config.
            y.ClientId = y.UserName = y.Password = y.MqttUrl = "";
            y.PosPrintNum = 1;
            y.PrintPageType = "58";
            Config.setting.PrintType = 5;
            // The cashier's printer settings point at the loopback listener started in the
            // constructor.
            Config.setting.Printer = "127.0.0.1";
            Config.setting.PrintPort = printerPort.ToString();
            Config.setting.IsVoice = false;
            Config.setting.Proxy = false;
            return y.DeviceId;
        }

        /// <summary>Pushes an order message to the device as the platform does; returns its outBizNo.</summary>
        public string Push(string deviceId, string json)
        {
            using (var web = new WebClient { Encoding = Encoding.UTF8 })
            {
                // The platform's reply to /push is JSON that carries the outBizNo it gave the
                // order.
                return (string)JObject.Parse(web.UploadString(Url + "/push?deviceId=" + deviceId, json))["outBizNo"];
            }
        }

        /// <summary>The print status the platform holds for the order.</summary>
        public string PrintStatus(string outBizNo)
        {
            using (var web = new WebClient { Encoding = Encoding.UTF8 })
            {
                // Returns the status of the first record with that outBizNo, or null while the
                // platform holds none.
                return JArray.Parse(web.DownloadString(Url + "/records")).Where(r => (string)r["outBizNo"] == outBizNo).Select(r => (string)r["printStatus"]).FirstOrDefault();
            }
        }

        public bool Printed(string text)
        {
            // The lock guards against the printer thread, which appends while tests search.
            lock (printed) return printed.ToString().Contains(text);
        }

        public bool Logged(string text)
        {
            lock (output) return output.ToString().Contains(text);
        }

        public static bool WaitFor(Func<bool> condition, int seconds = 15)
        {
            // Polls every 100 ms until the deadline, 15 seconds by default. It then checks once
            // more, so a condition that turns true at the last moment still passes.
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (DateTime.Now < end)
            {
                if (condition()) return true;
                Thread.Sleep(100);
            }
            return condition();
        }

        public void Dispose()
        {
            try
            {
                // Kill throws InvalidOperationException when the process has already exited. That
                // case is ignored so the printer listener and key file are still cleaned up.
                process.Kill();
            }
            catch (InvalidOperationException)
            {
            }
            printer.Stop();
            File.Delete(keyFile);
        }
    }
}
