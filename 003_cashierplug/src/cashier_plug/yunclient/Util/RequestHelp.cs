using System;
using cashier_plug.yunclient.Params;
using Newtonsoft.Json;

namespace cashier_plug.yunclient.Util
{
    public class RequestHelp
    {
        /// <summary>
        /// The protocol parameters of an open API call of apiMethod with bizParam as its biz_content.
        /// </summary>
        public static BizApiProtocol getBizApiProtocol(string apiMethod, object bizParam)
        {
            return new BizApiProtocol
            {
                method = apiMethod,
                charset = "utf-8",
                sign_type = "RSA2",
                timestamp = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                version = "1.0",
                biz_content = JsonConvert.SerializeObject(bizParam)
            };
        }
    }
}
