// Stands in for the IoT platform's MQTT broker (MQTT 3.1.1 over TCP on 127.0.0.1): it admits the
// registered devices by their client id, user name and password and delivers their order topic.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace iot
{
    /// <summary>Accepts MQTT connections.</summary>
    public class Broker
    {
        private readonly Platform _platform;
        private readonly TcpListener _listener;

        public Broker(Platform platform, int port)
        {
            _platform = platform;
            _listener = new TcpListener(IPAddress.Loopback, port);
        }

        public void Start()
        {
            _listener.Start();
            new Thread(() =>
            {
                while (true)
                {
                    TcpClient client = _listener.AcceptTcpClient();
                    var session = new BrokerSession(_platform, client);
                    new Thread(session.Run) { IsBackground = true }.Start();
                }
            }) { IsBackground = true }.Start();
        }
    }

    /// <summary>One client connection.</summary>
    public class BrokerSession
    {
        private readonly Platform _platform;
        private readonly TcpClient _client;
        private readonly NetworkStream _stream;
        private readonly object _writeLock = new object();

        public BrokerSession(Platform platform, TcpClient client)
        {
            _platform = platform;
            _client = client;
            _stream = client.GetStream();
        }

        public void Run()
        {
            bool accepted = false;
            string clientId = null;
            try
            {
                byte header;
                byte[] body = ReadPacket(out header);
                if (header >> 4 != 1) return;
                int p = 0;
                string protocol = ReadString(body, ref p);
                byte level = body[p++];
                byte flags = body[p++];
                int keepAlive = body[p] << 8 | body[p + 1];
                p += 2;
                if (protocol != "MQTT" || level != 4)
                {
                    Send(0x20, new byte[] { 0, 1 }); // unacceptable protocol version
                    return;
                }
                clientId = ReadString(body, ref p);
                // The will topic and message are read and dropped. An MQTT 3.1.1 broker publishes
                // the will when a client's connection ends without a DISCONNECT, but this stub
                // never sends it.
                if ((flags & 0x04) != 0)
                {
                    ReadString(body, ref p); // will topic
                    ReadString(body, ref p); // will message
                }
                string userName = (flags & 0x80) != 0 ? ReadString(body, ref p) : null;
                string password = (flags & 0x40) != 0 ? ReadString(body, ref p) : null;
                byte code = _platform.Connect(clientId, userName, password);
                Send(0x20, new byte[] { 0, code });
                if (code != 0)
                {
                    Console.WriteLine("connection refused ({0}) for client {1}", code, clientId);
                    return;
                }
                accepted = true;
                Console.WriteLine("client {0} connected", clientId);
                _platform.Connected(clientId, this);
                _client.ReceiveTimeout = keepAlive * 1500;
                while (true)
                {
                    body = ReadPacket(out header);
                    // Only the packet types below get a reply. Any other type, UNSUBSCRIBE
                    // included, is read and then ignored, although MQTT 3.1.1 requires the server
                    // to answer an UNSUBSCRIBE with an UNSUBACK.
                    switch (header >> 4)
                    {
                        case 3: // PUBLISH from the device: acknowledged, not routed
                            int qos = (header >> 1) & 3;
                            p = 0;
                            ReadString(body, ref p);
                            if (qos > 0) Send((byte)(qos == 1 ? 0x40 : 0x50), new[] { body[p], body[p + 1] });
                            break;
                        case 6: // PUBREL
                            Send(0x70, new[] { body[0], body[1] });
                            break;
                        case 8: // SUBSCRIBE: granted at QoS 0
                            p = 2;
                            var suback = new MemoryStream();
                            suback.WriteByte(body[0]);
                            suback.WriteByte(body[1]);
                            while (p < body.Length)
                            {
                                ReadString(body, ref p);
                                p++;
                                suback.WriteByte(0);
                            }
                            Send(0x90, suback.ToArray());
                            break;
                        case 12: // PINGREQ
                            Send(0xD0, new byte[0]);
                            break;
                        case 14: // DISCONNECT
                            return;
                    }
                }
            }
            catch (Exception)
            {
                // the connection ended
            }
            finally
            {
                Close();
                if (accepted)
                {
                    _platform.Disconnected(this);
                    Console.WriteLine("client {0} disconnected", clientId);
                }
            }
        }

        /// <summary>Sends a message at QoS 0; false when the connection is gone.</summary>
        public bool Publish(string topic, string message)
        {
            try
            {
                var body = new MemoryStream();
                byte[] t = Encoding.UTF8.GetBytes(topic);
                body.WriteByte((byte)(t.Length >> 8));
                body.WriteByte((byte)t.Length);
                body.Write(t, 0, t.Length);
                byte[] m = Encoding.UTF8.GetBytes(message);
                body.Write(m, 0, m.Length);
                Send(0x30, body.ToArray());
                return true;
            }
            catch (Exception)
            {
                Close();
                return false;
            }
        }

        public void Close()
        {
            _client.Close();
        }

        private void Send(byte header, byte[] body)
        {
            var packet = new MemoryStream();
            packet.WriteByte(header);
            int length = body.Length;
            do
            {
                byte digit = (byte)(length % 128);
                length /= 128;
                packet.WriteByte(length > 0 ? (byte)(digit | 0x80) : digit);
            } while (length > 0);
            packet.Write(body, 0, body.Length);
            lock (_writeLock)
            {
                _stream.Write(packet.ToArray(), 0, (int)packet.Length);
            }
        }

        private byte[] ReadPacket(out byte header)
        {
            header = ReadByte();
            int length = 0, multiplier = 1;
            byte digit;
            do
            {
                digit = ReadByte();
                length += (digit & 0x7F) * multiplier;
                multiplier *= 128;
            } while ((digit & 0x80) != 0);
            var body = new byte[length];
            int read = 0;
            while (read < length)
            {
                int n = _stream.Read(body, read, length - read);
                if (n <= 0) throw new IOException("connection closed");
                read += n;
            }
            return body;
        }

        private byte ReadByte()
        {
            int b = _stream.ReadByte();
            if (b < 0) throw new IOException("connection closed");
            return (byte)b;
        }

        private static string ReadString(byte[] body, ref int p)
        {
            int length = body[p] << 8 | body[p + 1];
            string s = Encoding.UTF8.GetString(body, p + 2, length);
            p += 2 + length;
            return s;
        }
    }
}
