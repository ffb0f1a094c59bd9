// Stands in for a network receipt printer (ESC/POS over TCP, port 9100) on 127.0.0.1: each
// connection is one ticket, written as text to standard output and appended to a file.
// Start: mono printer.exe [port, 9100 by default] [file, tickets.txt by default]
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace printer
{
    /// <summary>
    /// The printer: listens on 127.0.0.1 and prints what each connection sends.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Runs until killed.
        /// </summary>
        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 9100;
            string file = Path.GetFullPath(args.Length > 1 ? args[1] : "tickets.txt");
            Console.OutputEncoding = new UTF8Encoding(false);
            var listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine("receipt printer on 127.0.0.1:{0}, tickets also to {1}", port, file);
            while (true)
            {
                using (var client = listener.AcceptTcpClient())
                {
                    client.ReceiveTimeout = 5000;
                    var received = new MemoryStream();
                    try
                    {
                        client.GetStream().CopyTo(received);
                    }
                    catch (IOException)
                    {
                        // The sender stopped without closing: print what came.
                    }
                    byte[] bytes = received.ToArray();
                    string ticket = string.Format("==== ticket {0:yyyy-MM-dd HH:mm:ss}, {1} bytes ====\n{2}\n", DateTime.Now, bytes.Length, TicketText.Decode(bytes));
                    Console.Write(ticket);
                    File.AppendAllText(file, ticket, new UTF8Encoding(false));
                }
            }
        }
    }
}
