// Stands in for the IoT platform of cloud printing (open API gateway, MQTT broker, order push),
// all on 127.0.0.1.
//   mono iot.exe [--http 8700] [--mqtt 1883] [--key key.xml]
//   --key (or --public-key): the RSA key (.NET XML) whose public half checks the signatures; a
//   missing file gets a new key pair, whose private XML is what Config.yunPrint.PrivateKey holds.
//   No --key: signatures are not checked.
//   POST http://127.0.0.1:8700/gateway.do        open API: JSON with method, biz_content, sign...
//   POST http://127.0.0.1:8700/push?deviceId=ID  body: an order message (JSON) pushed to the device
//   GET  http://127.0.0.1:8700/records           the print records as JSON
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace iot
{
    public static class Program
    {
        private static Platform _platform;
        private static RSACryptoServiceProvider _publicKey;

        public static int Main(string[] args)
        {
            int httpPort = 8700, mqttPort = 1883;
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                if (args[i] == "--http") httpPort = int.Parse(args[i + 1]);
                else if (args[i] == "--mqtt") mqttPort = int.Parse(args[i + 1]);
                else if (args[i] == "--key" || args[i] == "--public-key")
                {
                    _publicKey = new RSACryptoServiceProvider(2048);
                    if (File.Exists(args[i + 1]))
                    {
                        _publicKey.FromXmlString(File.ReadAllText(args[i + 1]));
                    }
                    else
                    {
                        File.WriteAllText(args[i + 1], _publicKey.ToXmlString(true));
                    }
                }
            }
            _platform = new Platform(mqttPort);
            new Broker(_platform, mqttPort).Start();
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + httpPort + "/");
            listener.Start();
            Console.WriteLine("iot platform: open API http://127.0.0.1:{0}/gateway.do, MQTT 127.0.0.1:{1}, signatures {2}",
                httpPort, mqttPort, _publicKey == null ? "not checked (no --key)" : "checked");
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                ThreadPool.QueueUserWorkItem(o => Handle(context));
            }
        }

        private static void Handle(HttpListenerContext context)
        {
            int status = 200;
            JToken reply;
            try
            {
                string body;
                using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                {
                    body = reader.ReadToEnd();
                }
                string path = context.Request.Url.AbsolutePath;
                if (path == "/records")
                {
                    reply = JArray.FromObject(_platform.Records());
                }
                else if (path == "/push")
                {
                    try
                    {
                        reply = JObject.FromObject(_platform.Push(context.Request.QueryString["deviceId"], body));
                    }
                    catch (BizException e)
                    {
                        status = 400;
                        reply = e.ToResponse();
                    }
                }
                else
                {
                    reply = new JObject { ["response"] = OpenApi(JObject.Parse(body)) };
                }
            }
            catch (Exception e)
            {
                status = 400;
                reply = new JObject { ["error"] = e.Message };
            }
            byte[] bytes = Encoding.UTF8.GetBytes(reply.ToString(Formatting.None));
            context.Response.StatusCode = status;
            context.Response.ContentType = "application/json;charset=utf-8";
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        /// <summary>
        /// One open API call: the request's parameters, signed as the client signs them, name the
        /// method and carry its biz_content.
        /// </summary>
        private static JObject OpenApi(JObject request)
        {
            var parameters = request.Properties().ToDictionary(p => p.Name, p => (string)p.Value);
            try
            {
                if (_publicKey != null && !Verify(parameters))
                {
                    throw new BizException("40002", "isv.invalid-signature", "验签出错");
                }
                string method, biz;
                parameters.TryGetValue("method", out method);
                parameters.TryGetValue("biz_content", out biz);
                return _platform.Call(method, JObject.Parse(string.IsNullOrEmpty(biz) ? "{}" : biz));
            }
            catch (BizException e)
            {
                Console.WriteLine("refused {0}: {1}", parameters.ContainsKey("method") ? parameters["method"] : "", e.Message);
                return e.ToResponse();
            }
        }

        /// <summary>
        /// SHA256withRSA over "key=value" pairs of every parameter but sign and sign_type, keys in
        /// lower case and in order, joined by "&amp;"; sign is URL-encoded base64.
        /// </summary>
        private static bool Verify(Dictionary<string, string> parameters)
        {
            string sign;
            if (!parameters.TryGetValue("sign", out sign) || string.IsNullOrEmpty(sign)) return false;
            string content = string.Join("&", parameters
                .Where(p => p.Key != "sign" && p.Key != "sign_type")
                .Select(p => new KeyValuePair<string, string>(p.Key.ToLower(), p.Value))
                .OrderBy(p => p.Key, StringComparer.Ordinal)
                .Select(p => p.Key + "=" + p.Value));
            try
            {
                return _publicKey.VerifyData(Encoding.UTF8.GetBytes(content), CryptoConfig.MapNameToOID("SHA256"),
                    Convert.FromBase64String(Uri.UnescapeDataString(sign)));
            }
            catch (FormatException)
            {
                return false;
            }
        }
    }
}
