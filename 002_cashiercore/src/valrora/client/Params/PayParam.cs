using cashier_core.util;
using cashier_core.util.core;

namespace cashier_core.valrora.client.Params
{
    /// <summary>
    /// Create-payment request. amount is in fen as text, e.g. 12.34 yuan is sent as "1234".
    /// </summary>
    public class PayParam : BaseParam, IParam
    {
        /// <summary>
        /// 支付订单号（商户自定义）
        /// </summary>
        [HttpParamTag("mchOrderNo")]
        public string mchOrderNo { get; set; }

        /// <summary>
        /// 1 wx支付宝 网关 银联网关
        /// 支付方式代码 01-微信  02-支付宝
        /// </summary>
        [HttpParamTag("wayCode")]
        public string wayCode { get; set; }
        /// <summary>
        /// 支付金额， 单位分
        /// </summary>
        [HttpParamTag("amount")]
        public string amount { get; set; }

        /// <summary>
        /// 货币代码，目前rmb 单位“分”
        /// </summary>
        [HttpParamTag("currency")]
        public string currency { get; set; }
        /// <summary>
        /// 商品标题
        /// </summary>
        [HttpParamTag("subject")]
        public string subject { get; set; }
        /// <summary>
        /// 商品描述信息
        /// </summary>
        [HttpParamTag("body")]
        public string body { get; set; }
        /// <summary>
        /// 门店ID 当wayCode为 alipay_native 或 wxpay_native且该商户对应渠道存在多个门店
        /// 时此参数为必填项。
        /// </summary>
        [HttpParamTag("storeId")]
        public string storeId { get; set; }
        /// <summary>
        /// 渠道扩展参数 详见接入文档要求
        /// </summary>
        [HttpParamTag("channelExtra")]
        public string channelExtra { get; set; }
        /// <summary>
        /// 渠道特定参数(按需用)
        /// 支付宝条码支付：
        /// {
        ///	"discountable_amount": 0,
        ///	"undiscountable_amount": 0,
        ///	"goods_detail": [],
        ///	"limit_pay": "no_credit",
        ///	"enable_pay_channels": "pcredit"
        ///}
        ///条码支付字段参数说明：
        ///discountable_amount:可打折付款金额，不能与undiscountable_amount同时为空；
        ///undiscountable_amount:不可打折付款金额，不能与discountable_amount同时为空；
        ///goods_detail: 订单明细列表（同上格式）
        ///enable_pay_channels：取值参见可选付款方式字段；不允许用户使用的渠道类型。
        ///微信条码支付
        ///{"auth_code":"","goods_detail":[],"detail":"","deviceInfo":""}
        ///auth_code：授权码，必填
        ///goods_detail：赔偿数组
        ///detail:语音说明
        ///deviceInfo: 设备信息
        ///微信公众号
        ///
        ///{"userNo":"xxx"}//微信openId 
        ///{"userNo":"xxx", “payMethod”:”no_credit”}
        ///{"userNo":"xxx", “payMethod”:”no_credit”,”the_deposit”:”300-6-1”}
        ///userNo：必填用户编号
        ///payMethod：支付方式
        ///no_credit：无积分
        ///the_deposit：定金
        ///300-6-1:使用优惠券编号，商户id：单笔金额：优惠券面额(单位分)
        /// </summary>
        [HttpParamTag("channelBizData")]
        public string channelBizData { get; set; }
    }
}
