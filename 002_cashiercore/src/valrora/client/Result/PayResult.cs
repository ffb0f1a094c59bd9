using Newtonsoft.Json;

namespace cashier_core.valrora.client.Result
{
    /// <summary>
    /// 响应示例
    /// </summary>
    /*
{
    "data": {
        "payOrderId": "xxxxxx",
        "mchOrderNo": "xxxxxx",
        "orderState": "1",
        "payDataType": "codeImgUrl",
        "payData": "http://pay.example/pay",
        "errCode": "xxx",
        "errMsg": "xxx"
    },
    "msg": "xxx",
    "code": "xxx"
}
    */
    public class PayResult
    {
        /// <summary>
        /// 支付订单Id
        /// </summary>
        [JsonProperty("payOrderId")]
        public string payOrderId { get; set; }

        /// <summary>
        /// 商户订单id
        /// </summary>
        [JsonProperty("mchOrderNo")]
        public string mchOrderNo { get; set; }
        /// <summary>
        /// 支付状态，0-订单生成, 1-支付中, 2-支付成功, 3-支付失败, 4-已撤销, 5-已退款, 6-订单关闭
        /// </summary>
        [JsonProperty("orderState")]
        public string orderState { get; set; }
        /// <summary>
        /// 支付参数类型:
        /// codeImgUrl：条码编码ImgUrl地址（商
        /// 户展示到卡面，供收款员扫描此条码）；
        /// urlLink：URL链接地址；
        /// codeUrl：二维码编码URL地址（需转成
        /// 二维码）；
        /// payParams（扩展参数）；
        /// orderState=3 时payDataType有值,枚举如
        /// 下：
        /// codeImgUrl：条码编码ImgUrl地址（商
        /// 户展示到卡面，供收款员扫描此条码）；
        /// urlLink：URL链接地址；
        /// codeUrl：二维码编码URL地址（需转成
        /// 二维码）；
        /// payParams（扩展参数）；
        /// 
        /// ali_semi:当被扫时传入任意具体条码内
        /// 容均返回此类型[SEMI
        /// -ALIPAY]；
        /// DISACC:支付宝特殊到
        /// 账信息（催收机构专用）；url/text；
        /// h5:wx_h5 微信URL链接地址
        /// ，对于非公众号H5支付时
        /// payData 值为{mweb_url}；
        /// mp:wx_mp 微信扩展参数：准备付款参
        /// 数完整信息;
        /// wap:aliipay_wap 支付宝跳转H5支付功
        /// 能,二维码编码URL地址；
        /// qr:codeUrl 二维码编码URL地址
        /// 支付宝二维码
        /// （需转成二维码）   wxgzh 微信公众号支付
        /// </summary>
        [JsonProperty("payDataType")]
        public string payDataType { get; set; }
        /// <summary>
        /// 支付数据包， 当orderState=3且payDataType为payParams 或 null时返回。 应用端直接使用此数据包调起支付即可。 WXA:微信小程序 字段内容:<br/>
        /// 微信小程序唤起 ：{"appId":"xxx". "timeStamp":"xxx","nonceStr":"xxx","package":"prepay id=xxx","signType":"MD5","paySign":"xxx" }<br/>
        /// 微信公众号唤起JSAPi支付：{"appId":"xxx","timeStamp": "xxx"，"nonceStr":"xxx","package":"prepay id=xxx","signType":"MD5","paySign":"xxx"}<br/>

        ///<br/> 微信公众号类型全局ID、域名信息：{"jsApiId":"xxx","jsapiDomain":"www.pay.example"}
        /// </summary>
        [JsonProperty("payData")]
        public string payData { get; set; }
        /// <summary>
        /// 调起支付失败错误码
        /// </summary>
        [JsonProperty("errCode")]
        public string errCode { get; set; }
        /// <summary>
        /// 调起支付失败错误描述
        /// </summary>
        [JsonProperty("errMsg")]
        public string errMsg { get; set; }
        /// <summary>
        /// <br/>原生态刷卡支付返回信息
        /// 
        /// wxpay_jsapi：
        /// jsapi示例：
        /// {
        /// "transaction_id": "xxxxxx",
        /// "buyer_user_id": "xxxxxx"
        /// }
        /// wxpay_app:
        /// app示例：
        /// {
        /// "prepay_id": "xxxxxx"
        /// }
        /// jsapi和app：  
        /// {"errCode":"SYSTEMERROR","errMsg":"xxxxxx"}
        /// 
        /// wxpay_native:
        /// native示例：
        /// {
        /// "code_url": "xxxxxx"
        /// }
        /// 
        /// wxpay_wap:
        /// wap示例：
        /// {
        /// "payUrl": "xxxxxx"
        /// }
        /// 
        /// ips_jsapi:
        /// 江苏跨境JSAPI示例：
        /// {
        /// "pay_type": "XNYL","payurl":"httpsxxxxxx"
        /// }
        /// 银联科技JSAPI示例：
        /// {
        /// "apppayId": "xxxxxx"
        /// }
        /// 
        /// ips_wap:
        /// 江苏跨境WAP示例：
        /// {
        /// "pay_type": "WX_H5","payurl":"httpsxxxxxx"
        /// }
        /// 银联科技WAP示例：
        /// {
        /// "apppayId": "xxxxxx"
        /// }
        /// alipay_jsapi:支付宝场景下的扩展字段:
        /// JSAPI示例：
        /// {
        /// "buyer_user_id": "xxxxxx"
        /// }
        /// 
        /// alipay_native/alipay_wap : 
        /// 构建支付闯入的url：
        /// 支付宝二维码使用：
        /// 
        /// https://qr.alipay.com/xxxxxx
        /// </summary>
        [JsonProperty("bizRes")]
        public object bizRes { get; set; }
    }
}
