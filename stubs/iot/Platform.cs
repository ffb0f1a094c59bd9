// Stands in for the IoT platform of cloud printing: the devices registered through its open API,
// their server-side order topic subscriptions and the print records of the orders pushed to them.
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace iot
{
    /// <summary>A virtual print device registered on the platform.</summary>
    public class Device
    {
        public string deviceId, pid, deviceType, deviceBrand, iotDeviceId, clientId, userName, password, topic;
        public bool subscribed;
        public BrokerSession session;
        public readonly Queue<string> pending = new Queue<string>();
    }

    /// <summary>An order pushed to a device, waiting to be marked printed.</summary>
    public class PrintRecord
    {
        public string outBizNo, deviceId, templateType, printStatus;
    }

    /// <summary>
    /// The platform's state and its open API methods; every method answers the biz_content it is given.
    /// </summary>
    public class Platform
    {
        private readonly object _lock = new object();
        private readonly Dictionary<string, Device> _devices = new Dictionary<string, Device>();
        private readonly List<PrintRecord> _records = new List<PrintRecord>();
        private readonly int _mqttPort;

        public Platform(int mqttPort)
        {
            _mqttPort = mqttPort;
        }

        /// <summary>Runs an open API method; a failure is a BizException.</summary>
        public JObject Call(string method, JObject biz)
        {
            lock (_lock)
            {
                switch (method)
                {
                    case "alipay.planet.ecoiot.openapi.device.register": return Register(biz);
                    case "alipay.planet.ecoiot.openapi.topic.subscribe": return Subscribe(biz);
                    case "alipay.planet.ecoiot.openapi.device.delete": return Delete(biz);
                    case "alipay.planet.ecoiot.openapi.template.query": return TemplateQuery(biz);
                    case "alipay.planet.ecoiot.openapi.record.query": return RecordQuery(biz);
                    case "alipay.planet.ecoiot.openapi.status.change": return StatusChange(biz);
                    default: throw new BizException("40004", "INVALID_METHOD", "不存在的方法名: " + method);
                }
            }
        }

        private JObject Register(JObject biz)
        {
            string deviceId = Required(biz, "deviceId");
            Device d;
            if (!_devices.TryGetValue(deviceId, out d))
            {
                string brand = (string)biz["deviceBrand"];
                d = new Device
                {
                    deviceId = deviceId,
                    pid = (string)biz["pid"],
                    deviceType = (string)biz["deviceType"],
                    deviceBrand = brand,
                    iotDeviceId = "IOT" + Guid.NewGuid().ToString("N").Substring(0, 16).ToUpper(),
                    clientId = deviceId,
                    userName = deviceId + "&" + (string.IsNullOrEmpty(brand) ? "default" : brand),
                    password = Guid.NewGuid().ToString("N"),
                };
                d.topic = "/" + d.iotDeviceId + "/user/order";
                _devices[deviceId] = d;
                Console.WriteLine("device registered: {0} ({1})", deviceId, d.iotDeviceId);
            }
            var result = Success();
            result["clientId"] = d.clientId;
            result["deviceId"] = d.iotDeviceId;
            result["deviceName"] = d.deviceId;
            // The broker host is always the local host, and endpoint carries only the port given
            // at start. The real platform answers with its own broker's address.
            result["mqttUrl"] = "127.0.0.1";
            result["endpoint"] = _mqttPort.ToString();
            result["userName"] = d.userName;
            result["password"] = d.password;
            return result;
        }

        private JObject Subscribe(JObject biz)
        {
            Device d = Find(Required(biz, "deviceId"));
            d.subscribed = true;
            Console.WriteLine("device {0} subscribed to {1}", d.deviceId, d.topic);
            var result = Success();
            result["topic"] = d.topic;
            return result;
        }

        private JObject Delete(JObject biz)
        {
            Device d = Find(Required(biz, "deviceId"));
            _devices.Remove(d.deviceId);
            d.session?.Close();
            Console.WriteLine("device deleted: {0}", d.deviceId);
            return Success();
        }

        private JObject TemplateQuery(JObject biz)
        {
            string brand = Required(biz, "deviceBrand");
            if (!_devices.Values.Any(d => d.deviceBrand == brand))
            {
                throw new BizException("40004", "TEMPLATE_NOT_EXIST", "该品牌没有模板: " + brand);
            }
            var result = Success();
            result["templateId"] = "TPL" + Math.Abs(brand.GetHashCode() % 100000000).ToString("D8");
            return result;
        }

        private JObject RecordQuery(JObject biz)
        {
            Device d = Find(Required(biz, "deviceId"));
            var result = Success();
            result["records"] = JArray.FromObject(_records.Where(r => r.deviceId == d.deviceId));
            return result;
        }

        private JObject StatusChange(JObject biz)
        {
            string outBizNo = Required(biz, "outBizNo");
            string status = Required(biz, "printStatus");
            if (status != "SUCCESS" && status != "FAIL")
            {
                throw new BizException("40004", "INVALID_PARAMETER", "printStatus 只能是 SUCCESS 或 FAIL");
            }
            PrintRecord record = _records.FirstOrDefault(r => r.outBizNo == outBizNo);
            if (record == null)
            {
                throw new BizException("40004", "RECORD_NOT_EXIST", "打印记录不存在: " + outBizNo);
            }
            record.printStatus = status;
            Console.WriteLine("record {0} of {1}: {2}", outBizNo, record.deviceId, status);
            return Success();
        }

        /// <summary>
        /// Pushes an order message to a subscribed device as the platform does when an order is placed:
        /// records it, then delivers it now or when the device connects. Returns the record.
        /// </summary>
        public PrintRecord Push(string deviceId, string json)
        {
            JObject message = JObject.Parse(json);
            string templateType = (string)message["templateType"];
            if (templateType != "PAY" && templateType != "TAKE_OUT" && templateType != "SINCE_MENTIONING")
            {
                throw new BizException("40004", "INVALID_PARAMETER", "templateType 只能是 PAY、TAKE_OUT 或 SINCE_MENTIONING");
            }
            lock (_lock)
            {
                Device d = Find(deviceId);
                if (!d.subscribed)
                {
                    throw new BizException("40004", "TOPIC_NOT_SUBSCRIBED", "设备未订阅消息: " + deviceId);
                }
                if (string.IsNullOrEmpty((string)message["outBizNo"]))
                {
                    message["outBizNo"] = DateTime.Now.ToString("yyyyMMddHHmmss") + new Random().Next(100000, 999999);
                }
                var record = new PrintRecord { outBizNo = (string)message["outBizNo"], deviceId = deviceId, templateType = templateType, printStatus = "WAIT" };
                _records.Add(record);
                d.pending.Enqueue(message.ToString(Newtonsoft.Json.Formatting.None));
                Deliver(d);
                Console.WriteLine("order {0} ({1}) pushed to {2}", record.outBizNo, templateType, deviceId);
                return record;
            }
        }

        /// <summary>All print records, for the operator.</summary>
        public List<PrintRecord> Records()
        {
            lock (_lock)
            {
                return _records.ToList();
            }
        }

        /// <summary>
        /// Checks a CONNECT against the registered devices: 0 accepted, 2 unknown client id,
        /// 4 wrong user name or password.
        /// </summary>
        public byte Connect(string clientId, string userName, string password)
        {
            lock (_lock)
            {
                Device d = _devices.Values.FirstOrDefault(x => x.clientId == clientId);
                if (d == null) return 2;
                return d.userName == userName && d.password == password ? (byte)0 : (byte)4;
            }
        }

        /// <summary>
        /// After the CONNACK: the session replaces the device's earlier one and gets what waits for it.
        /// </summary>
        public void Connected(string clientId, BrokerSession session)
        {
            lock (_lock)
            {
                Device d = _devices.Values.FirstOrDefault(x => x.clientId == clientId);
                if (d == null)
                {
                    session.Close();
                    return;
                }
                BrokerSession old = d.session;
                d.session = session;
                old?.Close();
                Deliver(d);
            }
        }

        /// <summary>Forgets a session that ended.</summary>
        public void Disconnected(BrokerSession session)
        {
            lock (_lock)
            {
                foreach (Device d in _devices.Values.Where(x => x.session == session))
                {
                    d.session = null;
                }
            }
        }

        private void Deliver(Device d)
        {
            while (d.subscribed && d.session != null && d.pending.Count > 0)
            {
                if (!d.session.Publish(d.topic, d.pending.Peek()))
                {
                    return;
                }
                d.pending.Dequeue();
            }
        }

        private Device Find(string deviceId)
        {
            Device d;
            if (deviceId == null || !_devices.TryGetValue(deviceId, out d))
            {
                throw new BizException("40004", "DEVICE_NOT_EXIST", "设备不存在: " + deviceId);
            }
            return d;
        }

        private static string Required(JObject biz, string name)
        {
            string value = (string)biz[name];
            if (string.IsNullOrEmpty(value))
            {
                throw new BizException("40002", "MISSING_PARAMETER", "缺少参数: " + name);
            }
            return value;
        }

        private static JObject Success()
        {
            return new JObject { ["success"] = true, ["code"] = "10000", ["msg"] = "Success" };
        }
    }

    /// <summary>A refused call, answered with the platform's error fields.</summary>
    public class BizException : Exception
    {
        public readonly string code, subCode;

        public BizException(string code, string subCode, string subMsg) : base(subMsg)
        {
            this.code = code;
            this.subCode = subCode;
        }

        public JObject ToResponse()
        {
            return new JObject
            {
                ["success"] = false,
                ["code"] = code,
                ["msg"] = code == "40002" ? "Invalid Arguments" : "Business Failed",
                ["sub_code"] = subCode,
                ["sub_msg"] = Message
            };
        }
    }
}
