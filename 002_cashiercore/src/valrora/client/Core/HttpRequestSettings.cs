/*
 * Holds the pieces of one gateway call (host, path, HTTP method and a string-to-string parameter
 * map) and turns them into a URL, a JSON body or a key=value string. Subclasses supply signing
 * through GetSignKey and GetSign. SetRequestParamsObject relies on them: it fills the map from a
 * parameter object, signs that map, then rebuilds it so the signature is included. The base
 * signing methods return empty strings, so a plain instance never signs.
 */
using cashier_core.valrora.client.Params;
using cashier_core.util;
using cashier_core.util.core;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Text;

namespace cashier_core.valrora.client.Core
{
    public class HttpRequestSettings
    {
        private string host = string.Empty;
        private string path = string.Empty;
        private HttpMethod httpMethod;

        private Dictionary<string, string> requestParams = new Dictionary<string, string>();
       

        public virtual string GetSignKey()
        {
            return string.Empty;
        }
        public virtual string GetSign()
        {

            return string.Empty;
        }
        /// <summary>
        /// Joins host and path and inserts a slash only when neither side has one; for example,
        /// host "h" and path "api/x" give "h/api/x".
        /// </summary>
        public string GetApiURL()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(host);
            if (!host.EndsWith("/") && !path.StartsWith("/"))
            {
                sb.Append("/");
            }
            sb.Append(path);
            return sb.ToString();


        }
        public string GetURL()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(GetApiURL());

            // Query parameters are appended only for GET with a non-empty map. Each key and value
            // goes through EncodeUtil.OAuthUrlEncode and the pairs are joined with '&', so a POST
            // URL is the bare API URL.
            if (this.httpMethod == HttpMethod.GET && this.requestParams.Count != 0)
            {
                sb.Append("?");

                int index = 0;
                foreach (KeyValuePair<string, string> pair in this.requestParams)
                {
                    if (index != 0)
                    {
                        sb.Append("&");
                    }
                    sb.Append(string.Format("{0}={1}", EncodeUtil.OAuthUrlEncode(pair.Key), EncodeUtil.OAuthUrlEncode(pair.Value)));
                    index++;
                }
            }

            return sb.ToString();
        }

        public string GetPostData()
        {
            return JsonConvert.SerializeObject(RequestParams);
        }
        /// <summary>
        /// Lower-cases every key and joins the pairs as key=value&amp;... with the final '&amp;'
        /// dropped. Values are not encoded, and an empty map gives an empty string.
        /// </summary>
        public string GetPostDataServer()
        {
            List<KeyValuePair<string, string>> lst = new List<KeyValuePair<string, string>>();
            foreach (KeyValuePair<string, string> pair in this.RequestParams)
            {
                lst.Add(new KeyValuePair<string, string>(pair.Key.ToLower(), pair.Value));

            }
            StringBuilder sb = new StringBuilder();
            foreach (KeyValuePair<string, string> pair in lst)
            {
                sb.Append(pair.Key).Append("=").Append(pair.Value).Append("&");

            }
            if (sb.Length > 0) sb.Remove(sb.Length - 1, 1);
            return sb.ToString();
        }

        public void SetRequestParamsObject(object requestParam, string methodPath)
        {
            if (requestParam != null)
            {

                // The map must be filled before GetSign runs, because RequestSettings.GetSign
                // reads RequestParams rather than the object. When a sign key exists, the object
                // must be a BaseParam or the cast throws.
                this.RequestParams = DataObjectConverter.ObjectToDic(requestParam);
                if (!string.IsNullOrEmpty(GetSignKey()))
                {
                    ((BaseParam)requestParam).sign = GetSign();
                }
                // The map is rebuilt after the sign field is set, so the map, and therefore the
                // JSON body, carries the signature.
                this.RequestParams = DataObjectConverter.ObjectToDic(requestParam);
            }
        }

        /// <summary>
        /// Fills the map without signing. A null object leaves the previous map in place.
        /// </summary>
        public void SetRequestParamsObjectMerchant(object requestParam)
        {
            if (requestParam != null)
            {
                this.RequestParams = DataObjectConverter.ObjectToDic(requestParam);
            }
        }




        public string Host
        {
            get { return host; }
            set { this.host = value; }
        }

        public string Path
        {
            get { return path; }
            set { this.path = value; }
        }




        public HttpMethod HttpMethod
        {
            get { return this.httpMethod; }
            set { this.httpMethod = value; }
        }

        public Dictionary<string, string> RequestParams
        {
            get { return this.requestParams; }
            set { this.requestParams = value; }
        }

    

    }
}
