using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using cashier_common.util;
using cashier_plug.form;

namespace cashier.Tests.Start
{
    /// <summary>
    /// The program as Program.Main starts it (Main created and started, its message loop on an STA
    /// thread), once per test run; and a network receipt printer on a loopback port.
    /// </summary>
    public static class ProgramUi
    {
        private static Main main;
        private static readonly StringBuilder printed = new StringBuilder();

        /// <summary>
        /// Starts the program once, printing to a loopback printer; Config.terminal must be written first.
        /// </summary>
        public static void Start()
        {
            if (main != null)
            {
                return;
            }
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            Config.setting.PrintType = 5;
            Config.setting.Printer = "127.0.0.1";
            Config.setting.PrintPort = ((IPEndPoint)listener.LocalEndpoint).Port.ToString();
            new Thread(() =>
            {
                while (true)
                {
                    using (var client = listener.AcceptTcpClient())
                    using (var stream = client.GetStream())
                    {
                        var buffer = new byte[4096];
                        int n;
                        while ((n = stream.Read(buffer, 0, buffer.Length)) > 0)
                        {
                            lock (printed) printed.Append(Encoding.GetEncoding(28591).GetString(buffer, 0, n));
                        }
                    }
                }
            }) { IsBackground = true }.Start();

            var ready = new ManualResetEventSlim();
            var thread = new Thread(() =>
            {
                main = new Main();
                main.Start();
                ready.Set();
                while (true)
                {
                    try { Application.Run(); break; }
                    catch (Exception ex) { Logger.Default.Error("[界面线程异常]", ex); }
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            ready.Wait();
        }

        /// <summary>Runs on the UI thread.</summary>
        public static T Ui<T>(Func<T> func)
        {
            return (T)main.Invoke(func);
        }

        public static void Ui(Action action)
        {
            main.Invoke(action);
        }

        /// <summary>Waits until the condition, checked on the UI thread, holds.</summary>
        public static bool WaitFor(Func<bool> condition, int seconds = 20)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (DateTime.Now < end)
            {
                if (Ui(condition)) return true;
                Thread.Sleep(100);
            }
            return false;
        }

        /// <summary>What the printer has received (ASCII kept), and clears it.</summary>
        public static string TakePrinted()
        {
            lock (printed)
            {
                string text = printed.ToString();
                printed.Clear();
                return text;
            }
        }

        public static bool PrintedContains(string text, int seconds = 20)
        {
            var all = new StringBuilder();
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (DateTime.Now < end)
            {
                all.Append(TakePrinted());
                if (all.ToString().Contains(text)) return true;
                Thread.Sleep(100);
            }
            return false;
        }

        /// <summary>A private field of a window (its controls).</summary>
        public static T Field<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(form);
        }

        /// <summary>An open window of the type, or null.</summary>
        public static Form OpenForm(Func<Form, bool> match)
        {
            return Application.OpenForms.Cast<Form>().FirstOrDefault(match);
        }

        /// <summary>Today's log file text.</summary>
        public static string Log()
        {
            string dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "log");
            var file = new DirectoryInfo(dir).GetFiles().OrderBy(f => f.LastWriteTime).Last();
            using (var stream = new FileStream(file.FullName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (var reader = new StreamReader(stream))
            {
                return reader.ReadToEnd();
            }
        }
    }
}
