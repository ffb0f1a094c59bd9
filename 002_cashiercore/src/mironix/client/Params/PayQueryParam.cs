using cashier_core.util;
using cashier_core.util.core;

namespace cashier_core.mironix.client.Params
{
    /// <summary>
    /// Order query: either the merchant order id or the mironix order id identifies the order.
    /// </summary>
    public class PayQueryParam : BaseParam
    {
        [HttpParamTag("third_order_id")]
        public string third_order_id
        {
            get; set;
        }
        [HttpParamTag("mironix_order_id")]
        public string mironix_order_id
        {
            get; set;
        }
    }
}
