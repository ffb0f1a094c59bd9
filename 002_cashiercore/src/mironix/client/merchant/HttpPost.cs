/*
 * Sends merchant-side requests to one fixed host and turns the JSON reply into a typed result.
 * DoPost<T> builds a RequestSettings with that host, the given path and the GET method, fills it
 * from the IParam, and passes it to GetResponseJsonObject. That method fetches the body with DoGet
 * and converts it through JsonObjectConverter<T>. DoGet asks for gzip, and ReadStringFromResponse
 * unpacks the body when the reply says it is gzip. Calls through DoPost<T> share one static lock,
 * so only one of them runs at a time in the process.
 */
using cashier_common.util;
using cashier_core.mironix.client.Core;
using cashier_core.util;
using cashier_core.util.core;
using System;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Text;

namespace cashier_core.mironix.client.merchant
{
    public class HttpPost
    {
        /// <summary>
        /// Shared by every DoPost&lt;T&gt; call; a slow request holds up all other callers until it
        /// returns or times out.
        /// </summary>
        public static object lockMOjb = new object();

        /// <summary>
        /// T needs a parameterless constructor because GetResponseJsonObject requires one.
        /// methodPath becomes the settings' Path under the fixed host.
        /// </summary>
        public static T DoPost<T>(string methodPath, IParam param) where T : new()
        {
            lock (lockMOjb)
            {
                string host = "https://syt.leshuazf.com/";
                RequestSettings settings = new RequestSettings()
                {
                    Host = host,
                    HttpMethod = HttpMethod.GET,
                    Path = methodPath
                };
                // Parameters are attached here, before GetResponseJsonObject asks the settings for
                // the URL.
                settings.SetRequestParamsObjectMerchant(param);
                return GetResponseJsonObject<T>(settings);
            }
        }

        /// <summary>
        /// Public, so it can also be called outside the lock with any settings object. WebException
        /// from GetResponse, raised for timeouts and error statuses, reaches the caller.
        /// </summary>
        public static T GetResponseJsonObject<T>(HttpRequestSettings param) where T : new()
        {
            try
            {
                string response = DoGet(param);
                // Handling of an empty body or of JSON that does not fit T is left to
                // JsonObjectConverter.
                return JsonObjectConverter<T>.Instance.Convert(response);
            }
            catch (WebException ex)
            {
                throw ex;
            }
        }

        private static string DoPost(HttpRequestSettings param)
        {
            HttpWebRequest request = null;

            WebResponse response = null;

            try
            {
                ServicePointManager.DefaultConnectionLimit = 200;
                ServicePointManager.ServerCertificateValidationCallback = delegate (object obj, X509Certificate certificate, X509Chain chain, SslPolicyErrors errors) { return errors == SslPolicyErrors.None; };
                request = WebRequest.Create(param.GetURL()) as HttpWebRequest;
                request.Proxy = null;
                request.Method = "POST";
                request.ContentType = "application/json;charset=utf-8";
                request.KeepAlive = false;
                request.Timeout = 15000;


                if (Config.setting.Proxy)
                {
                    System.Net.WebProxy myWebProxy = new System.Net.WebProxy();
                    myWebProxy.Address = new System.Uri(string.Format("http://{0}:{1}", Config.setting.ProxyIp, Config.setting.ProxyPort));
                    request.UseDefaultCredentials = true;
                    myWebProxy.BypassProxyOnLocal = true;
                    request.Proxy = myWebProxy;
                }


                using (StreamWriter writer = new StreamWriter(request.GetRequestStream()))
                {
                    writer.Write(param.GetPostData());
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
                if (response != null) response.Close();
                if (request != null) request.Abort();
                request = null;
                response = null;
            }
        }
        /// <summary>
        /// Builds a new request for each call with keep-alive off, a 15000 ms (15 second) timeout
        /// and gzip accepted, and returns the whole body as text.
        /// </summary>
        private static string DoGet(HttpRequestSettings param)
        {
            HttpWebRequest request = null;
            WebResponse response = null;
            try
            {
                string url = param.GetURL();               
                // Both ServicePointManager settings are process-wide, so they apply to every other
                // HttpWebRequest in the application too. The callback accepts a server certificate
                // only when SslPolicyErrors is None.
                ServicePointManager.DefaultConnectionLimit = 200;
                ServicePointManager.ServerCertificateValidationCallback = delegate (object obj, X509Certificate certificate, X509Chain chain, SslPolicyErrors errors) { return errors == SslPolicyErrors.None; };
                request = WebRequest.Create(url) as HttpWebRequest;
                // The method text comes from the settings, so DoPost<T> setting GET makes this a
                // GET request.
                request.Method = param.HttpMethod.ToString();
                request.KeepAlive = false;
                request.Timeout = 15000;
                // Pairs with ReadStringFromResponse, which unpacks the body when the reply
                // declares gzip.
                request.Headers.Add("Accept-Encoding", "gzip");
                request.UserAgent = NetUtilConstants.UserAgent;
                request.ContentType = "application/x-www-form-urlencoded";                 
                // GetResponse throws WebException on a timeout or an error status; the finally
                // block still runs.
                response = request.GetResponse();
                return ReadStringFromResponse(response);
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                // Runs on success too, but only after the body has been read fully into a string,
                // so the returned text no longer needs the stream.
                if (response != null) response.Close();
                if (request != null) request.Abort();
                request = null;
                response = null;
            }
        }
        /// <summary>
        /// Picks gzip or plain reading from the Content-Encoding header alone; a missing header
        /// means plain.
        /// </summary>
        private static string ReadStringFromResponse(WebResponse response)
        {
            string encoding = response.Headers["Content-Encoding"];
            bool gzip = false;
            if (encoding != null)
            {
                // Exact, case-sensitive match: "gzip" decompresses, while "GZIP" or "gzip,
                // deflate" take the plain branch.
                gzip = encoding.ToString() == "gzip";
            }
            if (gzip)
            {
                // leaveOpen is true, so disposing the reader leaves the response stream open until
                // DoGet's finally block closes the response.
                using (var reader = new StreamReader(
                       new GZipStream(response.GetResponseStream(), CompressionMode.Decompress, true)))
                {
                    return reader.ReadToEnd();
                }
            }
            else
            {
                // StreamReader reads UTF-8 unless a byte order mark says otherwise, in both
                // branches.
                using (var reader = new StreamReader(response.GetResponseStream()))
                {
                    return reader.ReadToEnd();
                }
            }
        }
    }
}
