/*
 * Adds the pay order id and merchant order number to BaseParam's fields for a payment query.
 */
using cashier_core.util.core;

namespace cashier_core.merchant.param
{
    public class PayQueryParam : BaseParam
    {
        [HttpParamTag("payOrderId")]
        public string payOrderId { get; set; }

        [HttpParamTag("mchOrderNo")]
        public string mchOrderNo { get; set; } 
    }
}
