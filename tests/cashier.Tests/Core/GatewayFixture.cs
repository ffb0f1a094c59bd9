using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using cashier_common.util;
using Newtonsoft.Json;

namespace cashier.Tests.Core
{
    /// <summary>
    /// Starts stubs/gateway (its exe, as the README starts it) on a free loopback port with one
    /// terminal per test, and points Config.terminal at it.
    /// </summary>
    public sealed class GatewayFixture : IDisposable
    {
        public const string Secret = "S3cret";
        public static readonly string[] Codes = { "pay", "refund", "count", "list", "invoice", "record" };
        private readonly Process process;
        private readonly string terminalsFile = Path.GetTempFileName();
        public readonly string Url;

        public GatewayFixture()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            Url = "http://127.0.0.1:" + port;

            var terminals = new object[Codes.Length];
            for (int i = 0; i < Codes.Length; i++)
            {
                terminals[i] = new { code = "T-" + Codes[i], mchNo = "M" + i, appId = "app" + i, storeId = (1000 + i).ToString(), secret = Secret, mchName = "测试商户", storeName = "一号店" };
            }
            File.WriteAllText(terminalsFile, JsonConvert.SerializeObject(terminals));

            string exe = Path.Combine(Path.GetDirectoryName(new Uri(typeof(GatewayFixture).Assembly.CodeBase).LocalPath), "gateway.exe");
            bool mono = Type.GetType("Mono.Runtime") != null;
            var info = new ProcessStartInfo(mono ? "mono" : exe, (mono ? "\"" + exe + "\" " : "") + port + " \"" + terminalsFile + "\"")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            };
            info.EnvironmentVariables["MONO_IOMAP"] = "all";
            process = Process.Start(info);
            string line = process.StandardOutput.ReadLine();
            if (line == null || !line.Contains("listening"))
            {
                throw new InvalidOperationException("gateway did not start: " + line + process.StandardError.ReadToEnd());
            }
            // Its log is drained so that a full pipe never blocks it.
            new Thread(() => process.StandardOutput.ReadToEnd()) { IsBackground = true }.Start();
            new Thread(() => process.StandardError.ReadToEnd()) { IsBackground = true }.Start();
        }

        private static string lastOrderSecond;

        /// <summary>
        /// The client numbers its orders and refunds by the second with a small random suffix, so payments made
        /// in a row within one second may share a number, which the gateway refuses as a repeat;
        /// a test that pays in a row waits here for the next second.
        /// </summary>
        public static void NextOrderSecond()
        {
            string now;
            while ((now = DateTime.Now.ToString("yyyyMMddHHmmss")) == lastOrderSecond)
            {
                Thread.Sleep(50);
            }
            lastOrderSecond = now;
        }

        /// <summary>
        /// Writes Config.terminal as activation would have left it, for the named terminal, and
        /// the settings the jobs read.
        /// </summary>
        public void UseTerminal(string name)
        {
            int i = Array.IndexOf(Codes, name);
            Config.terminal.payUrl = Url;
            Config.terminal.mchUrl = Url;
            Config.terminal.code = "T-" + name;
            Config.terminal.mchNo = "M" + i;
            Config.terminal.appId = "app" + i;
            Config.terminal.storeId = (1000 + i).ToString();
            Config.terminal.appSecret = EncryptDES(Secret);
            Config.setting.IsVoice = false;
            Config.setting.Proxy = false;
            Config.setting.couponVerification = false;
            Config.setting.PayWait = 30;
            Config.setting.QueryInterval = 200;
            Config.setting.SkipRefundCheck = 0;
        }

        /// <summary>
        /// The secret as the config keeps it: Base64 of DES-CBC with the config key as key and IV.
        /// </summary>
        public static string EncryptDES(string plain)
        {
            byte[] key = Encoding.ASCII.GetBytes((string)typeof(Common).GetField("DesKey", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null));
            using (var des = new DESCryptoServiceProvider())
            using (var encryptor = des.CreateEncryptor(key, key))
            {
                byte[] data = Encoding.UTF8.GetBytes(plain);
                return Convert.ToBase64String(encryptor.TransformFinalBlock(data, 0, data.Length));
            }
        }

        public void Dispose()
        {
            try
            {
                process.Kill();
            }
            catch (InvalidOperationException)
            {
            }
            File.Delete(terminalsFile);
        }
    }
}
