/*
 * Polls the texts of one process's visible windows on a background thread and raises
 * processMonitorHandler when they change. ProcessMonitorStart stops any running watch, then gives
 * a new thread a fresh token object. The thread loops only while _current still holds that token,
 * so ProcessMonitorStop or a restart ends it by clearing or replacing the token instead of
 * aborting it. Start and stop both take the Sync lock, so they cannot interleave.
 */
using cashier_common.util;
using cashier_plug.util.sync.cap;
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;

namespace cashier_plug.util.Sync
{
    /// <summary>
    /// Process source: every half second reads the texts of the visible windows of the process named
    /// Config.setting.ProcessName and raises them when they change.
    /// </summary>
    public static class ProcessMonitor
    {
        /// <summary>
        /// Raised with the process's window texts each time they change.
        /// </summary>
        public static event Action<string> processMonitorHandler;

        private static readonly object Sync = new object();
        private static Thread _thread;
        /// <summary>
        /// The field is volatile so the polling thread sees the token change made by another
        /// thread.
        /// </summary>
        private static volatile object _current;

        /// <summary>
        /// Starts watching the configured process; a running watch is stopped first.
        /// </summary>
        public static void ProcessMonitorStart()
        {
            lock (Sync)
            {
                // Monitor locks are reentrant, so calling stop while already holding Sync does not
                // deadlock.
                ProcessMonitorStop();
                // A missing or empty ProcessName leaves no thread running.
                if (string.IsNullOrEmpty(Config.setting.ProcessName))
                {
                    return;
                }
                var token = new object();
                _current = token;
                // GetProcessesByName takes a name without an extension, so " pos.exe " is trimmed
                // and reduced to "pos".
                _thread = new Thread(() => Run(token, Path.GetFileNameWithoutExtension(Config.setting.ProcessName.Trim())))
                {
                    IsBackground = true,
                    Name = "ProcessMonitor"
                };
                _thread.Start();
            }
        }

        /// <summary>
        /// Stops watching.
        /// </summary>
        public static void ProcessMonitorStop()
        {
            lock (Sync)
            {
                _current = null;
                var thread = _thread;
                _thread = null;
                // If a handler calls stop from the polling thread itself, the join is skipped to
                // avoid waiting on itself. The join is capped at 1000 ms because a poll sleeps up
                // to 500 ms before it sees the cleared token.
                if (thread != null && thread != Thread.CurrentThread)
                {
                    thread.Join(1000);
                }
            }
        }

        private static void Run(object token, string processName)
        {
            string last = null;
            // The check compares identity, so an older thread exits on its next pass once a newer
            // start has replaced the token.
            while (_current == token)
            {
                try
                {
                    // The ids are cast to uint to compare with the pid that
                    // GetWindowThreadProcessId returns.
                    var ids = Process.GetProcessesByName(processName).Select(p => (uint)p.Id).ToList();
                    var sb = new StringBuilder();
                    if (ids.Count > 0)
                    {
                        User32.EnumWindows((hWnd, l) =>
                        {
                            uint pid;
                            User32.GetWindowThreadProcessId(hWnd, out pid);
                            if (ids.Contains(pid) && User32.IsWindowVisible(hWnd))
                            {
                                // Each matching window's text ends with a newline, so windows
                                // reading "A" and "B" give "A\nB\n".
                                sb.Append(User32.GetTexts(hWnd)).Append('\n');
                            }
                            return true;
                        }, IntPtr.Zero);
                    }
                    var text = sb.ToString();
                    // Empty text is never raised. Rechecking the token keeps a watch stopped
                    // during this pass from publishing stale text.
                    if (text.Length > 0 && text != last && _current == token)
                    {
                        processMonitorHandler?.Invoke(text);
                    }
                    // last is updated even when the text is empty, so the same text is raised
                    // again after the windows disappear and come back.
                    last = text;
                }
                catch (Exception ex)
                {
                    // Where user32 is absent (EntryPointNotFoundException, DllNotFoundException) the watch ends.
                    Logger.Default.Error("[进程监听异常]", ex);
                    if (ex is EntryPointNotFoundException || ex is DllNotFoundException)
                    {
                        return;
                    }
                }
                Thread.Sleep(500);
            }
        }
    }
}
