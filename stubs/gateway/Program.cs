// Stand-in for the payment platform's two servers that the program talks to: the signed payment
// gateway (/api/pay/*, /api/refund/*, used by cashier_core.payment) and the merchant API
// (/api/anon/*, used by cashier_core.merchant). One HttpListener on 127.0.0.1 serves both.
// Start: mono gateway.exe <port> <terminals.json>
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace gateway
{
    /// <summary>
    /// Reads the terminals, listens on 127.0.0.1:port and hands each request, one at a time, to
    /// the pay or merchant side. Every reply is HTTP 200 with the platform's {code,msg,data}
    /// envelope.
    /// </summary>
    public class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("usage: mono gateway.exe <port> <terminals.json>");
                return 2;
            }
            int port = int.Parse(args[0]);
            var store = new Store(JsonConvert.DeserializeObject<Terminal[]>(File.ReadAllText(args[1])));
            var pay = new PayApi(store);
            var merchant = new MerchantApi(store, "http://127.0.0.1:" + port);

            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            Console.WriteLine("gateway listening on http://127.0.0.1:{0}/ with {1} terminal(s)", port, store.Terminals.Count);
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                try
                {
                    Handle(context, pay, merchant);
                }
                catch (Exception ex)
                {
                    Console.Error.WriteLine(ex);
                }
            }
        }

        private static void Handle(HttpListenerContext context, PayApi pay, MerchantApi merchant)
        {
            HttpListenerRequest request = context.Request;
            string path = Regex.Replace(request.Url.AbsolutePath, "/+", "/");
            string body;
            using (var reader = new StreamReader(request.InputStream, Encoding.UTF8))
            {
                body = reader.ReadToEnd();
            }
            JObject reply;
            if (path.StartsWith("/api/pay/") || path.StartsWith("/api/refund/"))
            {
                reply = pay.Handle(path, body);
            }
            else if (path.StartsWith("/api/anon/"))
            {
                reply = merchant.Handle(path, request.QueryString);
            }
            else
            {
                reply = Envelope.Error("404", "接口不存在：" + path);
            }
            Console.WriteLine("{0} {1} -> {2} {3}", request.HttpMethod, request.Url.PathAndQuery, reply["code"], reply["msg"]);
            byte[] bytes = Encoding.UTF8.GetBytes(reply.ToString(Formatting.None));
            context.Response.StatusCode = 200;
            context.Response.ContentType = "application/json;charset=utf-8";
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }
    }

    /// <summary>
    /// The platform's reply envelope: code "0" is success, any other code carries msg.
    /// </summary>
    public static class Envelope
    {
        public static JObject Ok(object data)
        {
            return new JObject { ["code"] = "0", ["msg"] = "SUCCESS", ["data"] = data == null ? null : JToken.FromObject(data) };
        }

        public static JObject Error(string code, string msg)
        {
            return new JObject { ["code"] = code, ["msg"] = msg };
        }
    }
}
