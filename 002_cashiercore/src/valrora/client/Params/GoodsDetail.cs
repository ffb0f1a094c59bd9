using cashier_core.util;
using cashier_core.util.core;

namespace cashier_core.valrora.client.Params
{
    /// <summary>
    /// Line item. Its tags are snake_case, unlike the camelCase request fields.
    /// </summary>
    public class GoodsDetail
    {
        /// <summary>
        /// 商品编号 商户自定义编号
        /// </summary>
        [HttpParamTag("goods_id")]
        public string goodsId { get; set; }
        /// <summary>
        /// 商品名称 商户自定义名称
        /// </summary>
        [HttpParamTag("goods_name")]
        public string goodsName { get; set; }
        /// <summary>
        /// 商品数量
        /// </summary>
        [HttpParamTag("quantity")]
        public int quantity { get; set; }
        /// <summary>
        /// 价格  单位 分
        /// </summary>
        [HttpParamTag("price")]
        public string price { get; set; }
    }
}
