/*
 * Performs payment HTTP calls with HttpWebRequest. GetResponseJsonObject fetches the reply text
 * through GetResponseAsString, which routes POST to DoPost and every other method to DoGet, then
 * parses the text into T. Both senders apply the process-wide ServicePointManager settings, an
 * optional proxy from Config.setting and a 15 second timeout. Both read the body through
 * ReadStringFromResponse, which undoes gzip. Subscribers to autoCS are told of every WebException
 * before it is rethrown.
 */
using cashier_common.util;
using cashier_core.util.core;
using System;
using System.IO;
using System.IO.Compression;
using System.Net;

namespace cashier_core.payment.core
{
    public class HttpRequestUtil
    {
        public delegate void AutoChangeSercer(Exception e);

        /// <summary>
        /// Raised only for WebException. JSON conversion failures and other exceptions pass without
        /// raising it.
        /// </summary>
        public static event AutoChangeSercer autoCS;

        /// <summary>
        /// 向服务器发送请求
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="param"></param>
        /// <returns></returns>
        public static T GetResponseJsonObject<T>(HttpRequestSettings param) where T : new()
        {
            try
            {
                //返回值
                string responseString = GetResponseAsString(param);
                //转换返回值
                return JsonObjectConverter<T>.Instance.Convert(responseString);
            }
            catch (WebException ex)
            {
                autoCS?.Invoke(ex);
                throw ex;
            }
        }

        public static string ReadStringFromResponse(HttpRequestSettings param)
        {
            // A public alias for GetResponseAsString that returns the raw text. It overloads the
            // private ReadStringFromResponse, which takes a WebResponse instead.
            return GetResponseAsString(param);
        }

        /// <summary>
        /// 向服务器发送请求
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public static string GetResponseAsString(HttpRequestSettings param)
        {
            string responseString = string.Empty;
            // Any method other than POST goes through DoGet.
            if (param.HttpMethod == HttpMethod.POST)
            {
                responseString = DoPost(param);
            }
            else
            {
                responseString = DoGet(param);
            }
            return responseString;
        }

        private static string DoGet(HttpRequestSettings param)
        {
            HttpWebRequest request = null;
            WebResponse response = null;

            try
            {
                // These ServicePointManager settings are global and apply to every later request
                // in the process. The callback accepts a certificate only when validation reported
                // no policy errors.
                ServicePointManager.DefaultConnectionLimit = 200;
                ServicePointManager.ServerCertificateValidationCallback = ((object obj, System.Security.Cryptography.X509Certificates.X509Certificate certificate, System.Security.Cryptography.X509Certificates.X509Chain chain, System.Net.Security.SslPolicyErrors errors) => errors == System.Net.Security.SslPolicyErrors.None);
                // For GET, GetURL appends the encoded query string, so all parameters travel in
                // the URL.
                request = WebRequest.Create(param.GetURL()) as HttpWebRequest;
                request.Method = param.HttpMethod.ToString();
                if (Config.setting.Proxy)
                {
                    WebProxy proxyObject = new WebProxy();
                    // The proxy address is always built with the http scheme from the configured
                    // IP and port. Local addresses bypass it, and the request sends the default
                    // credentials.
                    proxyObject.Address = new Uri(string.Format("http://{0}:{1}", Config.setting.ProxyIp, Config.setting.ProxyPort));
                    request.UseDefaultCredentials = true;
                    proxyObject.BypassProxyOnLocal = true;
                    request.Proxy = proxyObject;
                }
                request.KeepAlive = false;
                // Timeout is in milliseconds, so 15000 gives 15 seconds.
                request.Timeout = 15000;
                // Asking for gzip means ReadStringFromResponse must decompress the body when the
                // server sends it compressed.
                request.Headers.Add("Accept-Encoding", "gzip");
                request.UserAgent = NetUtilConstants.UserAgent;
                request.Headers.Add("x-request-id", "G@F&8KeDuy9N*WO0");
                response = request.GetResponse();
                return ReadStringFromResponse(response);
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                // Runs even after an exception: the response is closed and the request aborted on
                // every call, and KeepAlive is off, so no connection is reused.
                if (response != null)
                {
                    response.Close();
                }

                if (request != null)
                {
                    request.Abort();
                }
                request = null;
                response = null;
            }
        }

        private static string DoPost(HttpRequestSettings param)
        {
            HttpWebRequest request = null;
            WebResponse response = null;

            try
            {
                ServicePointManager.DefaultConnectionLimit = 200;
                ServicePointManager.ServerCertificateValidationCallback = ((object obj, System.Security.Cryptography.X509Certificates.X509Certificate certificate, System.Security.Cryptography.X509Certificates.X509Chain chain, System.Net.Security.SslPolicyErrors errors) => errors == System.Net.Security.SslPolicyErrors.None);

                // For POST, GetURL adds no query string, and the parameters travel in the JSON
                // body instead.
                request = WebRequest.Create(param.GetURL()) as HttpWebRequest;
                // Clearing the proxy first means no system default proxy is used unless the
                // configured one is set below.
                request.Proxy = null;
                request.Method = "POST";
                request.ContentType = "application/json;charset=utf-8";
                request.KeepAlive = false;
                request.Timeout = 15000;
                if (Config.setting.Proxy)
                {
                    WebProxy proxyObject = new WebProxy();
                    proxyObject.Address = new Uri(string.Format("http://{0}:{1}", Config.setting.ProxyIp, Config.setting.ProxyPort));
                    request.UseDefaultCredentials = true;
                    proxyObject.BypassProxyOnLocal = true;
                    request.Proxy = proxyObject;
                }

                using (StreamWriter streamWriter = new StreamWriter(request.GetRequestStream()))
                {
                    // Disposing the writer closes the request stream, and that must happen before
                    // GetResponse is called.
                    streamWriter.Write(param.GetPostData());
                }

                response = request.GetResponse();

                return ReadStringFromResponse(response);
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                if (response != null)
                {
                    response.Close();
                }

                if (request != null)
                {
                    request.Abort();
                }
                request = null;
                response = null;
            }
        }

        private static string ReadStringFromResponse(WebResponse response)
        {
            string content_encoding = response.Headers["Content-Encoding"];
            var isgzip = false;
            if (content_encoding != null)
            {
                // Only the exact lowercase value gzip triggers decompression. Any other encoding
                // value is read as plain text.
                isgzip = content_encoding == "gzip";

            }

            string responseString;
            if (isgzip)
            {
                // GZipStream is opened with leaveOpen set to true. The response stream itself is
                // released by Close in the caller's finally block.
                using (StreamReader streamReader = new StreamReader(new GZipStream(response.GetResponseStream(), CompressionMode.Decompress, true)))
                {
                    responseString = streamReader.ReadToEnd();
                }
            }
            else
            {
                // StreamReader reads UTF-8 unless the body starts with a byte order mark.
                using (StreamReader streamReader = new StreamReader(response.GetResponseStream()))
                {
                    responseString = streamReader.ReadToEnd();
                }
            }
            return responseString;
        }
    }
}
