/*
 * Describes a payment call: host, path, HTTP method and a string parameter map. The map is
 * rendered as a full URL, a GET query, a JSON body or a lowercase key=value string. This base
 * class signs nothing because GetSignKey returns empty. A subclass that returns a key makes
 * SetRequestParamsObject compute GetSign, store it in the BaseParam sign field and rebuild the
 * map. HttpRequestUtil reads GetURL and GetPostData when it sends.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Text;
using cashier_core.util;
using cashier_core.util.core;
using cashier_core.payment.param;

namespace cashier_core.payment.core
{
    public class HttpRequestSettings
    {
        /// <summary>
        /// Non-null by default because GetURL checks its Count. The RequestParams setter swaps in a
        /// whole new map.
        /// </summary>
        private Dictionary<string, string> requestParams = new Dictionary<string, string>();
        private string host = string.Empty;
        private string path = string.Empty;
        private HttpMethod httpMethod;

        /**
         * 获取秘钥KEY
         *      可以重写此方法，传入自定义的秘钥key
         * @return
         */
        public virtual string GetSignKey()
        {
            return string.Empty;
        }

        /**
         * 获取签名值
         *      在 GetSignKey 为空时无调用，默认返回空字符串
         *      可重写此方法，实现自定义签名方式
         * @return
         */
        public virtual string GetSign()
        {
            return string.Empty;
        }

        /// <summary>
        /// 获取接口的完整地址
        /// </summary>
        /// <returns></returns>
        public string GetApiURL()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(this.host);

            // One slash is inserted only when neither part supplies it. Host a with path b gives
            // a/b, but a/ with /b gives a//b.
            if (!this.host.EndsWith("/") && !this.path.StartsWith("/"))
            {
                sb.Append("/");
            }
            sb.Append(this.path);
            return sb.ToString();
        }

        public string GetURL()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(GetApiURL());

            // POST and other methods get the bare address. GET appends key=value pairs joined by
            // &, with each side passed through EncodeUtil.OAuthUrlEncode.
            if (this.HttpMethod == HttpMethod.GET && this.requestParams.Count > 0)
            {
                sb.Append("?");

                int index = 0;
                foreach (KeyValuePair<string, string> param in this.requestParams)
                {
                    if (index != 0)
                        sb.Append("&");

                    sb.Append(string.Format("{0}={1}", EncodeUtil.OAuthUrlEncode(param.Key), EncodeUtil.OAuthUrlEncode(param.Value)));

                    index++;
                }
            }
            return sb.ToString();
        }

        public string GetPostData()
        {
            // HttpRequestUtil.DoPost writes this JSON as the request body.
            return JsonConvert.SerializeObject(RequestParams);
        }

        public string GetPostDataServer()
        {
            var requestList = new List<KeyValuePair<string, string>>();
            foreach (KeyValuePair<string, string> param in this.RequestParams)
            {
                // Keys are lowercased and values go out unencoded, so an & or = inside a value is
                // not escaped.
                requestList.Add(new KeyValuePair<string, string>(param.Key.ToLower(), param.Value));
            }

            StringBuilder sb = new StringBuilder();
            foreach (var param in requestList)
            {
                sb.Append(param.Key).Append("=").Append(param.Value).Append("&");
            }
            // Skips Remove when there are no parameters and the builder is empty.
            if (sb.Length > 0) sb.Remove(sb.Length - 1, 1);
            return sb.ToString();
        }

        /**
         * 通过使用对象，设置requestParams
         */
        public void SetRequestParamsObject(object requestParam, string methodPath)
        {
            // The steps run as convert, sign, then convert again. The signature is computed from
            // the first map and written into the object, and only the second map carries it. When
            // signing is on, the cast requires a payment BaseParam. A null object keeps the
            // previous map.
            if (requestParam != null)
            {
                //首先转换为参数，供签名使用
                this.RequestParams = DataObjectConverter.ObjectToDic(requestParam);

                //设置签名
                if (!string.IsNullOrEmpty(GetSignKey()))
                {
                    ((BaseParam)requestParam).sign = this.GetSign();
                }

                //重新转换为参数
                this.RequestParams = DataObjectConverter.ObjectToDic(requestParam);
            }
        }

        //不需要签名
        public void SetRequestParamsObjectMerchant(object requestParam)
        {
            if (requestParam != null)
            {
                // A plain conversion that is never signed.
                this.RequestParams = DataObjectConverter.ObjectToDic(requestParam);
            }
        }

        public string Host
        {
            get { return this.host; }
            set { this.host = value; }
        }

        public string Path
        {
            get { return this.path; }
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
