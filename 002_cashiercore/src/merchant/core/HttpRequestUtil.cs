/*
 * Sends an HTTP request described by an HttpRequestSettings and returns the body either as text or
 * as an object converted from JSON. GetResponseJsonObject calls GetResponseAsString, which hands
 * POST to DoPost and every other method to DoGet. Both build an HttpWebRequest with a 15-second
 * timeout, keep-alive off, an appSecret header decrypted from configuration and an optional proxy
 * from Config.setting. Both then pass the response to ReadStringFromResponse, which unzips gzip
 * bodies. Both also reassign the process-wide ServicePointManager connection limit and certificate
 * callback before creating the request. Only calls through GetResponseJsonObject report a
 * WebException to autoCS subscribers before rethrowing it.
 */
using cashier_common.util;
using cashier_core.util;
using cashier_core.util.core;
using Newtonsoft.Json;
using System;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.IO;
using System.Net.Security;

namespace cashier_core.merchant.core
{
    public class HttpRequestUtil
    {
        /// <summary>
        /// Raised with the WebException when GetResponseJsonObject fails at the network level; code
        /// that calls GetResponseAsString directly never raises it. Subscribers run before the
        /// rethrow, so a handler that throws replaces the original exception.
        /// </summary>
        public static event AutoChangeSercer autoCS;
        /// <summary>
        /// T needs a parameterless constructor. Only WebException is intercepted; errors from JSON
        /// conversion or any other exception pass through untouched.
        /// </summary>
        public static T GetResponseJsonObject<T>(HttpRequestSettings param) where T : new()
        {
            try
            {
                string resultJSON = GetResponseAsString(param);

                return JsonObjectConverter<T>.Instance.Convert(resultJSON);
            }catch(WebException we)
            {
                // The null-conditional call makes having no subscriber harmless, and the exception
                // is rethrown in either case.
                autoCS?.Invoke(we);
                throw we;
            }
        }


        /// <summary>
        /// 根据请求参数发起请求并返回JSON字符串
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public static string GetResponseAsString(HttpRequestSettings param)
        {
            string result = string.Empty;

            // Any method other than POST is sent as a GET built from GetURL, so POST data is
            // only written for POST.
            if (param.HttpMethod == HttpMethod.POST)
            {
                result = DoPost(param);
            } else
            {
                result = DoGet(param);
            }

            return result;
        }

       

        /// <summary>
        /// Sends the request to param.GetURL() using param.HttpMethod as the verb, so any non-POST
        /// method ends up here with no body written.
        /// </summary>
        private static string DoGet(HttpRequestSettings param)
        {
            HttpWebRequest request = null;
            WebResponse httpResponse = null;
            try
            {
                // These ServicePointManager settings are static and apply to every request in the
                // process, not just this one. The callback accepts a server certificate only when
                // the platform reported no SSL policy errors.
                ServicePointManager.DefaultConnectionLimit = 200;
                ServicePointManager.ServerCertificateValidationCallback = (object obj, X509Certificate certificate, X509Chain chain, SslPolicyErrors errors) => {
                    return errors == SslPolicyErrors.None;
                };

                //初始化request请求
                request = WebRequest.Create(param.GetURL()) as HttpWebRequest;

                request.Method = param.HttpMethod.ToString();

                // When proxying is on, the proxy address is formed as http plus the configured IP
                // and port. Default credentials are sent, and local addresses skip the proxy.
                if (Config.setting.Proxy)
                {
                    WebProxy proxy = new WebProxy();                          //定义一个网关对象
                    proxy.Address = new Uri(string.Format("http://{0}:{1}", Config.setting.ProxyIp, Config.setting.ProxyPort));           //网关服务器端口:端口 或是使用域名代理单不能使用http://域名代理
                    request.UseDefaultCredentials = true;
                    proxy.BypassProxyOnLocal = true;
                    request.Proxy = proxy;
                }

                request.KeepAlive = false;
                request.Timeout = 15 * 1000;//15秒超时
                // Advertising gzip is why ReadStringFromResponse must handle compressed bodies;
                // DoPost adds neither this header nor a UserAgent.
                request.Headers.Add("Accept-Encoding", "gzip");
                request.UserAgent = NetUtilConstants.UserAgent;
                request.ContentType = "application/x-www-form-urlencoded;charset=utf-8";
                // The header value is decrypted from the terminal configuration on every request
                // rather than cached.
                request.Headers.Add("appSecret", Common.DecryptDES(Config.terminal.headAppSecret));
                httpResponse = request.GetResponse();

                return ReadStringFromResponse(httpResponse);
            }
            catch (Exception)
            {
                // A bare throw rethrows the exception unchanged with its stack, so
                // GetResponseJsonObject can still catch a WebException.
                throw;
            }
            finally
            {
                // Runs whether the call returned or threw: the response is closed if one arrived,
                // and the request is aborted.
                if (httpResponse != null)
                {
                    httpResponse.Close();
                }

                if (request != null)
                {
                    request.Abort();
                }

                request = null;
                httpResponse = null;
            }
        }

        /// <summary>
        /// Writes param.GetPostData() as a form-urlencoded body to param.GetURL(). It shares the
        /// timeout, keep-alive, appSecret and proxy handling of DoGet.
        /// </summary>
        private static string DoPost(HttpRequestSettings param)
        {
            HttpWebRequest request = null;
            WebResponse httpResponse = null;

            try
            {
                ServicePointManager.DefaultConnectionLimit = 200;
                ServicePointManager.ServerCertificateValidationCallback = (object obj, X509Certificate certificate, X509Chain chain, SslPolicyErrors errors) => {
                    return errors == SslPolicyErrors.None;
                };

                //初始化base request请求
                request = WebRequest.Create(param.GetURL()) as HttpWebRequest;

                

                // Clearing the proxy first means a direct connection unless Config.setting.Proxy
                // installs one below.
                request.Proxy = null;
                request.Method = "POST";
                request.ContentType = "application/x-www-form-urlencoded;charset=utf-8";
                request.KeepAlive = false;
                request.Timeout = 15 * 1000;//15秒超时

                request.Headers.Add("appSecret", Common.DecryptDES(Config.terminal.headAppSecret));


                if (Config.setting.Proxy)
                {
                    WebProxy proxy = new WebProxy();                          //定义一个网关对象
                    proxy.Address = new Uri(string.Format("http://{0}:{1}", Config.setting.ProxyIp, Config.setting.ProxyPort));           //网关服务器端口:端口 或是使用域名代理单不能使用http://域名代理
                    request.UseDefaultCredentials = true;
                    proxy.BypassProxyOnLocal = true;
                    request.Proxy = proxy;
                }


                // The writer must be disposed before GetResponse so the request stream is closed
                // and the body is complete. StreamWriter writes UTF-8 by default, which matches
                // the charset in the content type.
                using (var sw = new StreamWriter(request.GetRequestStream()))
                {
                    sw.Write(param.GetPostData());
                }


                httpResponse = request.GetResponse();

                return ReadStringFromResponse(httpResponse);
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                if (httpResponse != null)
                {
                    httpResponse.Close();
                }

                if (request != null)
                {
                    request.Abort();
                }

                request = null;
                httpResponse = null;
            }
        }

        /// <summary>
        /// Decompresses only when Content-Encoding is exactly "gzip"; a missing header or any other
        /// value, including different casing, is read as plain text. StreamReader decodes as UTF-8
        /// unless a byte order mark says otherwise.
        /// </summary>
        private static string ReadStringFromResponse(WebResponse response)
        {
            string contentEncoding = response.Headers["Content-Encoding"];

            bool gzip = false;
            if (contentEncoding != null)
            {
                gzip = contentEncoding == "gzip";

            }

            if (gzip)
            {
                // Passing true for leaveOpen keeps the response stream open when the reader is
                // disposed; the finally blocks in DoGet and DoPost close the response.
                using (StreamReader sr = new StreamReader(new System.IO.Compression.GZipStream(response.GetResponseStream(), System.IO.Compression.CompressionMode.Decompress, true)))
                {
                    return sr.ReadToEnd();
                }
            }
            else
            {
                using (var sr = new StreamReader(response.GetResponseStream()))
                {
                    return sr.ReadToEnd();
                }
            }
        }
    }
}
