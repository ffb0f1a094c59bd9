// Stands in for spmc7 (the serial port monitor driver library, spmc7.Monitor.PortMonitor): instead of
// watching what a program writes to a COM port through the driver, it reads what is written to the
// named port, here a file or pseudo-terminal path, and publishes each chunk it reads.
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

namespace spmc7.Monitor
{
    /// <summary>
    /// Watches the data written to one port and publishes it.
    /// </summary>
    public static class PortMonitor
    {
        /// <summary>
        /// Handler shape for the data seen on the port.
        /// </summary>
        public delegate void MonDataHandler(DateTime time, string data);

        /// <summary>
        /// Raised on the monitor thread with each chunk of data written to the port.
        /// </summary>
        public static event MonDataHandler PublishMonData;

        private static readonly object Sync = new object();
        private static volatile object _current;

        /// <summary>
        /// Starts watching the port (a device, pseudo-terminal or file path). A running watch is stopped first.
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
                var token = new object();
                _current = token;
                new Thread(() => Watch(port, token)) { IsBackground = true, Name = "spmc7:" + port }.Start();
            }
        }

        /// <summary>
        /// Stops watching.
        /// </summary>
        public static void StopMonitor()
        {
            lock (Sync)
            {
                // A reader blocked on a quiet port ends after its next read: it publishes nothing more.
                _current = null;
            }
        }

        private static void Watch(string port, object token)
        {
            var buffer = new byte[4096];
            // A customer display speaks a single-byte protocol; Latin-1 keeps every byte as one char.
            var encoding = Encoding.GetEncoding(28591);
            while (_current == token)
            {
                try
                {
                    using (var stream = new FileStream(port, FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 1, FileOptions.None))
                    {
                        // A regular file is followed from its end, like a port that is opened mid-stream.
                        if (stream.CanSeek)
                        {
                            stream.Seek(0, SeekOrigin.End);
                        }
                        while (_current == token)
                        {
                            if (!stream.CanSeek && !Readable(stream, 200))
                            {
                                continue;
                            }
                            if (_current != token)
                            {
                                break;
                            }
                            int read = stream.CanSeek ? ReadAvailable(stream, buffer) : stream.Read(buffer, 0, buffer.Length);
                            if (read > 0 && _current == token)
                            {
                                PublishMonData?.Invoke(DateTime.Now, encoding.GetString(buffer, 0, read));
                            }
                            else if (!stream.CanSeek)
                            {
                                break;
                            }
                        }
                    }
                }
                catch (Exception ex) when (!(ex is ThreadAbortException))
                {
                    Console.Error.WriteLine("spmc7: " + port + ": " + ex.Message);
                }
                if (_current == token)
                {
                    Thread.Sleep(200);
                }
            }
        }

        [StructLayout(LayoutKind.Sequential)]
        private struct PollFd
        {
            public int fd;
            public short events;
            public short revents;
        }

        [DllImport("libc", SetLastError = true)]
        private static extern int poll([In, Out] PollFd[] fds, uint nfds, int timeout);

        /// <summary>
        /// Waits up to the timeout for data on a device, so a stopped reader ends without taking the next data.
        /// </summary>
        private static bool Readable(FileStream stream, int timeout)
        {
            var fds = new[] { new PollFd { fd = stream.SafeFileHandle.DangerousGetHandle().ToInt32(), events = 1 /*POLLIN*/ } };
            return poll(fds, 1, timeout) > 0;
        }

        private static int ReadAvailable(FileStream stream, byte[] buffer)
        {
            int read = stream.Read(buffer, 0, buffer.Length);
            if (read == 0)
            {
                Thread.Sleep(50);
            }
            return read;
        }
    }
}
