/*
 * Parameter types for payment requests. BaseParam holds the fields every signed request shares,
 * including sign. SetRequestParamsObject fills sign after converting the other fields, and its
 * cast means any object signed there must derive from BaseParam.
 */
using cashier_core.util;
using cashier_core.util.core;

namespace cashier_core.payment.param
{
    //公共参数实体类
    public class BaseParam : IParam
    {
        /// <summary>
        /// 商户号
        /// 
        /// </summary>
        [HttpParamTag("mchNo")]
        public string mchNo { get; set; }

        /// <summary>
        /// 应用ID
        /// 
        /// </summary>
        [HttpParamTag("appId")]
        public string appId { get; set; }

        /// <summary>
        /// 请求时间
        /// 
        /// </summary>
        [HttpParamTag("reqTime")]
        public string reqTime { get; set; }

        /// <summary>
        /// 版本
        /// 
        /// </summary>
        [HttpParamTag("version")]
        public string version { get; set; }

        /// <summary>
        /// 签名
        /// 
        /// </summary>
        [HttpParamTag("sign")]
        public string sign { get; set; }
        /// <summary>
        /// 签名类型
        /// 
        /// </summary>
        [HttpParamTag("signType")]
        public string signType { get; set; }
    }

    /// <summary>
    /// GoodsDetail does not derive from BaseParam, so it cannot go through the signing path on its
    /// own. Its tags use snake_case names, and price is a string while quantity is an int.
    /// </summary>
    public class GoodsDetail
    {
        /// <summary>
        /// 菜品编号
        /// </summary>
        [HttpParamTag("goods_id")]
        public string goodsId { get; set; }

        /// <summary>
        /// 菜品名称
        /// </summary>
        [HttpParamTag("goods_name")]
        public string goodsName { get; set; }
        
        /// <summary>
        /// 数量
        /// </summary>
        [HttpParamTag("quantity")]
        public int quantity { get; set; }

        /// <summary>
        /// 单价，单位为分
        /// </summary>
        [HttpParamTag("price")]
        public string price { get; set; }
    }
}
