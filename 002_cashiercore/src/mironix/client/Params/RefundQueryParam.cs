/*
 * Request fields for looking up a refund: the order is named by third_order_id or
 * mironix_order_id, and the refund by merchant_refund_id or mironix_refund_id, the same pair of
 * refund ids that RefundResult returns.
 */
using cashier_core.util;
using cashier_core.util.core;

namespace cashier_core.mironix.client.Params
{
    public class RefundQueryParam : BaseParam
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
        [HttpParamTag("merchant_refund_id")]
        public string merchant_refund_id
        {
            get; set;
        }
        [HttpParamTag("mironix_refund_id")]
        public string mironix_refund_id
        {
            get; set;
        }
    }
}
