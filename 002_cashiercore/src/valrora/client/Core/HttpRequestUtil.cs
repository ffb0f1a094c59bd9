/*
 * Sends one HttpRequestSettings over HttpWebRequest and returns the response text, optionally
 * converted into an object. GetResponseJsonObject calls GetResponseAsString, which picks DoPost
 * for POST and DoGet for anything else. Both set process-wide ServicePointManager options, apply
 * the configured proxy, send the request and pass the response to the private
 * ReadStringFromResponse, which decompresses gzip bodies. Network failures during fetching reach
 * the static autoCS event before they are rethrown.
 */
using cashier_common.util;
using cashier_core.util;
using cashier_core.util.core;
using Newtonsoft.Json;
using System;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Text;

namespace cashier_core.valrora.client.Core
{
    public class HttpRequestUtil
    {
        public delegate void AutoChangeSercer(WebException ex);

        /// <summary>
        /// This static event is shared by every caller; subscribers receive each WebException from
        /// GetResponseJsonObject before it propagates.
        /// </summary>
        public static event AutoChangeSercer autoCS;


        public static T GetResponseJsonObject<T>(HttpRequestSettings param)
            where T : new()
        {
            try
            {
                string result = GetResponseAsString(param);
                return JsonObjectConverter<T>.Instance.Convert(result);
            }
            catch (WebException ex)
            {
               // Only a WebException triggers the event; conversion errors and other exceptions
               // pass straight to the caller.
               if( autoCS!=null)autoCS(ex);
                throw ex;
            }
        }

        public static string ReadStringFromResponse(HttpRequestSettings param)
        {

            return GetResponseAsString(param);
        }

        /// <summary>
        /// Every method other than POST goes through DoGet.
        /// </summary>
        public static string GetResponseAsString(HttpRequestSettings param)
        {
            string result = string.Empty;
            if (param.HttpMethod == HttpMethod.POST)
            {
                result = DoPost(param);
            }
            else
            {
                result = DoGet(param);
            }
            return result;
        }

        private static string DoGet(HttpRequestSettings param)
        {

            HttpWebRequest httpRequest = null;
            WebResponse response = null;
            try
            {
                // Both settings are static on ServicePointManager, so each call overwrites them
                // for the whole process. The callback accepts a certificate only when there are no
                // SSL policy errors.
                ServicePointManager.DefaultConnectionLimit = 200;

                ServicePointManager.ServerCertificateValidationCallback = (object obj, X509Certificate certificate, X509Chain chain, SslPolicyErrors errors) => errors == SslPolicyErrors.None;
                httpRequest = WebRequest.Create(param.Host) as HttpWebRequest;
                httpRequest.Method = param.HttpMethod.ToString();
                // When the proxy switch is on, traffic goes through an HTTP proxy built from
                // ProxyIp and ProxyPort, which is bypassed for local addresses and sends default
                // credentials.
                if (Config.setting.Proxy)
                {
                    WebProxy proxy = new WebProxy();
                    proxy.Address = new Uri(string.Format("http://{0}:{1}",Config.setting.ProxyIp,Config.setting.ProxyPort));
                    httpRequest.UseDefaultCredentials = true;
                    proxy.BypassProxyOnLocal = true;
                    httpRequest.Proxy = proxy;
                }

                // Each call uses a fresh connection and gives up after 15 seconds. Gzip is
                // requested here and decoded in ReadStringFromResponse.
                httpRequest.KeepAlive = false;
                httpRequest.Timeout = 15000;
                httpRequest.Headers.Add("Accept-Encoding", "gzip");
            
                httpRequest.UserAgent = NetUtilConstants.UserAgent;
               
                httpRequest.Headers.Add("x-request-id", "YOUR_REQUEST_ID");
                response = httpRequest.GetResponse();
                return ReadStringFromResponse(response);
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                // The finally block always closes the response and aborts the request, whether the
                // read succeeded or threw.
                if (response != null)
                {
                    response.Close();
                }
                if (httpRequest != null)
                {
                    httpRequest.Abort();
                }
                httpRequest = null;
                response = null;
            }
        }

        private static string DoPost(HttpRequestSettings param)
        {

            HttpWebRequest httpRequest = null;
            WebResponse response = null;
            try
            {
                ServicePointManager.DefaultConnectionLimit = 200;

                ServicePointManager.ServerCertificateValidationCallback = (object obj, X509Certificate certificate, X509Chain chain, SslPolicyErrors errors) => errors == SslPolicyErrors.None;


                // For POST, GetURL adds no query string, so all parameters travel in the JSON
                // body.
                httpRequest = WebRequest.Create(param.GetURL()) as HttpWebRequest;
                // The proxy is cleared first, so the request goes direct unless the configured
                // proxy below replaces it.
                httpRequest.Proxy = null;
                httpRequest.Method = "POST";
                httpRequest.ContentType = "application/json;charset=utf-8";
                httpRequest.KeepAlive = false;
                httpRequest.Timeout = 15000;
                if (Config.setting.Proxy)
                {
                    WebProxy proxy = new WebProxy();
                    proxy.Address = new Uri(string.Format("http://{0}:{1}", Config.setting.ProxyIp, Config.setting.ProxyPort));
                    httpRequest.UseDefaultCredentials = true;
                    proxy.BypassProxyOnLocal = true;
                    httpRequest.Proxy = proxy;
                }
                // The writer's default UTF-8 encoding matches the charset in ContentType.
                // Disposing the writer closes the request stream, which must happen before
                // GetResponse.
                using (var streamWriter = new StreamWriter(httpRequest.GetRequestStream()))
                {
                    streamWriter.Write(param.GetPostData());
                }
                response = httpRequest.GetResponse();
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
                if (httpRequest != null)
                {
                    httpRequest.Abort();
                }
                httpRequest = null;
                response = null;
            }
        }
    /// <summary>
    /// The header must equal "gzip" exactly; any other value, or a missing header, reads the body
    /// as plain text. GZipStream leaves the response stream open, and the caller's finally closes
    /// the response.
    /// </summary>
    private static string ReadStringFromResponse(WebResponse response)
        {
            var header = response.Headers["Content-Encoding"];
            bool isGzip = false;
            if (header != null)
            {
                isGzip = header == "gzip";
            }
        if (isGzip)
            {
                using (var reader = new StreamReader(new GZipStream(response.GetResponseStream(),
                    CompressionMode.Decompress, true)))
                {
                    return reader.ReadToEnd();
                }
            }
            else
            {
                using (var reader = new StreamReader((response.GetResponseStream())))
                {
                    return reader.ReadToEnd();
                }
            }
        }


    }
}
