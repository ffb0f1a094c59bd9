using cashier_core.util.core;

namespace cashier_plug.yunclient.Params
{
    /// <summary>
    /// The common parameters of an open API request; the method's own parameters travel as JSON in biz_content.
    /// </summary>
    public class BizApiProtocol : IParam
    {
        /// <summary>接口名称</summary>
        [HttpParamTag("method")]
        public string method { get; set; }

        /// <summary>编码</summary>
        [HttpParamTag("charset")]
        public string charset { get; set; }

        /// <summary>签名类型</summary>
        [HttpParamTag("sign_type")]
        public string sign_type { get; set; }

        /// <summary>请求时间</summary>
        [HttpParamTag("timestamp")]
        public string timestamp { get; set; }

        /// <summary>版本</summary>
        [HttpParamTag("version")]
        public string version { get; set; }

        /// <summary>业务参数(JSON)</summary>
        [HttpParamTag("biz_content")]
        public string biz_content { get; set; }
    }
}
