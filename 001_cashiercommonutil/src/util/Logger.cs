using System;
using System.IO;
using System.Linq;
using Newtonsoft.Json;

namespace cashier_common.util
{
    /// <summary>
    /// Writes the program's log: one file a day (log/yyyy-MM-dd.log beside the program).
    /// A message with {0} placeholders is formatted with its arguments; otherwise the arguments
    /// (exceptions, result objects) are written after it.
    /// </summary>
    public class Logger
    {
        private static readonly Logger _default = new Logger();
        private readonly object _lock = new object();

        /// <summary>
        /// The program's logger.
        /// </summary>
        public static Logger Default
        {
            get { return _default; }
        }

        /// <summary>
        /// Logs an information message.
        /// </summary>
        public void Info(string msg, params object[] args)
        {
            Write("INFO", msg, args);
        }

        /// <summary>
        /// Logs a warning.
        /// </summary>
        public void Warn(string msg, params object[] args)
        {
            Write("WARN", msg, args);
        }

        /// <summary>
        /// Logs an error.
        /// </summary>
        public void Error(string msg, params object[] args)
        {
            Write("ERROR", msg, args);
        }

        private void Write(string level, string msg, object[] args)
        {
            string text = msg ?? string.Empty;
            if (args != null && args.Length > 0)
            {
                if (text.Contains("{0"))
                {
                    try
                    {
                        text = string.Format(text, args);
                    }
                    catch (FormatException)
                    {
                        text += " " + string.Join(" ", args.Select(Describe));
                    }
                }
                else
                {
                    text += " " + string.Join(" ", args.Select(Describe));
                }
            }
            string line = string.Format("{0:yyyy-MM-dd HH:mm:ss.fff} [{1}] {2}{3}", DateTime.Now, level, text, Environment.NewLine);
            try
            {
                string dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "log");
                lock (_lock)
                {
                    Directory.CreateDirectory(dir);
                    File.AppendAllText(Path.Combine(dir, DateTime.Now.ToString("yyyy-MM-dd") + ".log"), line);
                }
            }
            catch (Exception)
            {
                // A log that cannot be written must not stop the program.
            }
        }

        private static string Describe(object arg)
        {
            if (arg == null) return "null";
            if (arg is Exception || arg is string || arg.GetType().IsPrimitive || arg is decimal || arg is Enum) return arg.ToString();
            try
            {
                return JsonConvert.SerializeObject(arg);
            }
            catch (Exception)
            {
                return arg.ToString();
            }
        }
    }
}
