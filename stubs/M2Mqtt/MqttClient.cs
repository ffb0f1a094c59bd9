// Stands in for the M2Mqtt library's MqttClient: an MQTT 3.1.1 client over TCP with the members
// the cloud printing service calls (connect, publish at QoS 0, disconnect, received messages).
using System;
using System.IO;
using System.Net.Security;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using uPLibrary.Networking.M2Mqtt.Exceptions;
using uPLibrary.Networking.M2Mqtt.Messages;

namespace uPLibrary.Networking.M2Mqtt
{
    /// <summary>
    /// SSL/TLS versions; None for a plain TCP connection.
    /// </summary>
    public enum MqttSslProtocols
    {
        None,
        SSLv3,
        TLSv1_0,
        TLSv1_1,
        TLSv1_2
    }

    /// <summary>
    /// MQTT 3.1.1 client connected to one broker.
    /// </summary>
    public class MqttClient
    {
        /// <summary>Handler of a message received from the broker.</summary>
        public delegate void MqttMsgPublishEventHandler(object sender, MqttMsgPublishEventArgs e);

        /// <summary>Handler of a subscription acknowledged by the broker.</summary>
        public delegate void MqttMsgSubscribedEventHandler(object sender, MqttMsgSubscribedEventArgs e);

        /// <summary>Handler of the end of the connection.</summary>
        public delegate void ConnectionClosedEventHandler(object sender, EventArgs e);

        /// <summary>Raised for each PUBLISH the broker sends.</summary>
        public event MqttMsgPublishEventHandler MqttMsgPublishReceived;

        /// <summary>Raised for each SUBACK the broker sends.</summary>
        public event MqttMsgSubscribedEventHandler MqttMsgSubscribed;

        /// <summary>Raised once when the connection ends, by Disconnect or by the broker.</summary>
        public event ConnectionClosedEventHandler ConnectionClosed;

        private const int ConnectTimeout = 30000;
        private readonly string _host;
        private readonly int _port;
        private readonly bool _secure;
        private readonly RemoteCertificateValidationCallback _remoteCallback;
        private readonly LocalCertificateSelectionCallback _localCallback;
        private readonly object _writeLock = new object();
        private TcpClient _tcp;
        private Stream _stream;
        private Timer _keepAliveTimer;
        private int _messageId;
        private int _closed;

        /// <summary>
        /// A client for the broker at host:port; secure wraps the connection in TLS checked by the callbacks.
        /// </summary>
        public MqttClient(string brokerHostName, int brokerPort, bool secure, MqttSslProtocols sslProtocol,
            RemoteCertificateValidationCallback userCertificateValidationCallback,
            LocalCertificateSelectionCallback userCertificateSelectionCallback)
        {
            _host = brokerHostName;
            _port = brokerPort;
            _secure = secure;
            _remoteCallback = userCertificateValidationCallback;
            _localCallback = userCertificateSelectionCallback;
        }

        /// <summary>
        /// True between an accepted CONNECT and the end of the connection.
        /// </summary>
        public bool IsConnected { get; private set; }

        /// <summary>
        /// Opens the connection and sends CONNECT; returns the broker's return code (0 accepted).
        /// A refused connection is closed again.
        /// </summary>
        public byte Connect(string clientId, string username, string password, bool cleanSession, ushort keepAlivePeriod)
        {
            try
            {
                _tcp = new TcpClient();
                _tcp.Connect(_host, _port);
                _stream = _tcp.GetStream();
                if (_secure)
                {
                    var ssl = new SslStream(_stream, false, _remoteCallback, _localCallback);
                    // This stub ignores the sslProtocol argument and lets the platform choose the
                    // TLS version. M2Mqtt instead authenticates with the protocol the caller
                    // passed.
                    ssl.AuthenticateAsClient(_host);
                    _stream = ssl;
                }
                var body = new MemoryStream();
                WriteString(body, "MQTT");
                body.WriteByte(4);
                byte flags = (byte)(cleanSession ? 0x02 : 0);
                if (username != null) flags |= 0x80;
                if (password != null) flags |= 0x40;
                body.WriteByte(flags);
                body.WriteByte((byte)(keepAlivePeriod >> 8));
                body.WriteByte((byte)keepAlivePeriod);
                WriteString(body, clientId ?? "");
                if (username != null) WriteString(body, username);
                if (password != null) WriteString(body, password);
                Send(0x10, body.ToArray());

                _tcp.ReceiveTimeout = ConnectTimeout;
                byte header;
                byte[] connack = ReadPacket(out header);
                if (header >> 4 != 2 || connack.Length < 2)
                {
                    throw new MqttCommunicationException(new IOException("CONNACK expected"));
                }
                if (connack[1] != 0)
                {
                    _tcp.Close();
                    return connack[1];
                }
                _tcp.ReceiveTimeout = 0;
                IsConnected = true;
                new Thread(ReceiveLoop) { IsBackground = true, Name = "MqttReceive" }.Start();
                if (keepAlivePeriod > 0)
                {
                    // This stub sends PINGREQ on a fixed timer and never waits for PINGRESP.
                    // M2Mqtt pings only after an idle period and treats a missing PINGRESP as a
                    // lost connection.
                    _keepAliveTimer = new Timer(o => SafeSend(0xC0, new byte[0]), null, keepAlivePeriod * 1000, keepAlivePeriod * 1000);
                }
                return 0;
            }
            catch (MqttCommunicationException)
            {
                _tcp?.Close();
                throw;
            }
            catch (Exception e)
            {
                _tcp?.Close();
                throw new MqttCommunicationException(e);
            }
        }

        /// <summary>
        /// Publishes message on topic at QoS 0 (at most once), not retained; returns the message id.
        /// </summary>
        public ushort Publish(string topic, byte[] message)
        {
            if (!IsConnected)
            {
                throw new MqttCommunicationException(new IOException("not connected"));
            }
            var body = new MemoryStream();
            WriteString(body, topic);
            body.Write(message, 0, message.Length);
            Send(0x30, body.ToArray());
            return (ushort)Interlocked.Increment(ref _messageId);
        }

        /// <summary>
        /// Sends DISCONNECT and closes the connection.
        /// </summary>
        public void Disconnect()
        {
            SafeSend(0xE0, new byte[0]);
            Close();
        }

        private void ReceiveLoop()
        {
            try
            {
                while (true)
                {
                    byte header;
                    byte[] body = ReadPacket(out header);
                    int type = header >> 4;
                    if (type == 3)
                    {
                        OnPublish(header, body);
                    }
                    else if (type == 6)
                    {
                        Send(0x70, new[] { body[0], body[1] }); // PUBREL -> PUBCOMP
                    }
                    else if (type == 9)
                    {
                        MqttMsgSubscribed?.Invoke(this, new MqttMsgSubscribedEventArgs((ushort)(body[0] << 8 | body[1]), Slice(body, 2)));
                    }
                }
            }
            catch (Exception)
            {
                // the connection ended: closed here, by the broker, or by the network
            }
            Close();
        }

        private void OnPublish(byte header, byte[] body)
        {
            int qos = (header >> 1) & 3;
            int topicLength = body[0] << 8 | body[1];
            string topic = Encoding.UTF8.GetString(body, 2, topicLength);
            int offset = 2 + topicLength;
            if (qos > 0)
            {
                var id = new[] { body[offset], body[offset + 1] };
                offset += 2;
                Send((byte)(qos == 1 ? 0x40 : 0x50), id); // PUBACK or PUBREC
            }
            var args = new MqttMsgPublishEventArgs(topic, Slice(body, offset), (header & 0x08) != 0, (byte)qos, (header & 0x01) != 0);
            MqttMsgPublishReceived?.Invoke(this, args);
        }

        private void Close()
        {
            if (Interlocked.Exchange(ref _closed, 1) == 1)
            {
                return;
            }
            IsConnected = false;
            _keepAliveTimer?.Dispose();
            _tcp?.Close();
            ConnectionClosed?.Invoke(this, EventArgs.Empty);
        }

        private void SafeSend(byte header, byte[] body)
        {
            try
            {
                Send(header, body);
            }
            catch (Exception)
            {
                Close();
            }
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
                _stream.Flush();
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

        private static void WriteString(Stream s, string value)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(value);
            s.WriteByte((byte)(bytes.Length >> 8));
            s.WriteByte((byte)bytes.Length);
            s.Write(bytes, 0, bytes.Length);
        }

        private static byte[] Slice(byte[] source, int offset)
        {
            var result = new byte[source.Length - offset];
            Array.Copy(source, offset, result, 0, result.Length);
            return result;
        }
    }
}
