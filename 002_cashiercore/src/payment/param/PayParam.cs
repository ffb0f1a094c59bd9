using cashier_core.util.core;

namespace cashier_core.payment.param
{
    //支付参数实体类
    public class PayParam : BaseParam
    {
        /// <summary>
        /// 商户订单号
        /// </summary>
        [HttpParamTag("mchOrderNo")]
        public string mchOrderNo { get; set; }

        /// <summary>
        /// 支付方式
        /// </summary>
        [HttpParamTag("wayCode")]
        public string wayCode { get; set; }

        /// <summary>
        /// 支付金额
        /// </summary>
        [HttpParamTag("amount")]
        public string amount { get; set; }

        /// <summary>
        /// 币种代码
        /// </summary>
        [HttpParamTag("currency")]
        public string currency { get; set; }

        /// <summary>
        /// 商品标题
        /// </summary>
        [HttpParamTag("subject")]
        public string subject { get; set; }

        /// <summary>
        /// 商品描述
        /// </summary>
        [HttpParamTag("body")]
        public string body { get; set; }

        /// <summary>
        /// 门店号
        /// </summary>
        [HttpParamTag("storeId")]
        public string storeId { get; set; }

        /// <summary>
        /// 特定渠道发起时额外参数
        /// </summary>
        [HttpParamTag("channelExtra")]
        public string channelExtra { get; set; }

        /// <summary>
        /// 渠道请求参数
        /// </summary>
        [HttpParamTag("channelBizData")]
        public string channelBizData { get; set; }

        /// <summary>
        /// 设备号
        /// </summary>
        [HttpParamTag("deviceInfo")]
        public string deviceInfo { get; set; }
    }
}
