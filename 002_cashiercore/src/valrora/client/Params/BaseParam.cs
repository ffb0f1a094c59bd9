using cashier_core.util;
using cashier_core.util.core;

namespace cashier_core.valrora.client.Params
{
    /// <summary>
    /// Common fields shared by every request. The sign key "sign" equals ClinetConstants.Sign, so
    /// both must change together.
    /// </summary>
    public class BaseParam : IParam
    {
        /// <summary>
        /// 商户号
        /// </summary>
        [HttpParamTag("mchNo")]
        public string mchNo { get; set; }

        /// <summary>
        /// 应用Id
        /// </summary>
        [HttpParamTag("appId")]
        public string appId { get; set; }
        /// <summary>
        /// 请求时间
        /// </summary>
        [HttpParamTag("reqTime")]
        public string reqTime { get; set; }
        /// <summary>
        /// 支付版本
        /// </summary>
        [HttpParamTag("version")]
        public string version { get; set; }
        /// <summary>
        /// 签名
        /// </summary>
        [HttpParamTag("sign")]
        public string sign { get; set; }
        /// <summary>
        /// 签名方式
        /// </summary>
        [HttpParamTag("signType")]
        public string signType { get; set; }
    }
}
