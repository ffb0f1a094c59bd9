/*
 * Describes one goods line. Unlike the other parameter classes, its HttpParamTag keys are
 * snake_case, such as goods_id, and quantity is an int.
 */
using cashier_core.util.core;

namespace cashier_core.merchant.param
{
    public class GoodsDetail
    {
        [HttpParamTag("goods_id")]
        public string goodsId { get; set; }

        [HttpParamTag("goods_name")]
        public string goodsName { get; set; }

        [HttpParamTag("quantity")]
        public int quantity { get; set; }

        [HttpParamTag("price")]
        public string price { get; set; }


    }
}
