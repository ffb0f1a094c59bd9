/*
 * Carries paging and filters for a refund list query: store, page number and size, refund order
 * id, pay order id, state and date range. Like OrderListParam, it stands alone without BaseParam
 * and so includes no signing fields.
 */
using cashier_core.util.core;

namespace cashier_core.merchant.param
{
    public class RefundOrderListParam
    {
        [HttpParamTag("storeId")]
        public string storeId { get; set; }

        [HttpParamTag("pageNumber")]
        public int pageNumber { get; set; }

        [HttpParamTag("pageSize")]
        public int pageSize { get; set; }

        [HttpParamTag("refundOrderId")]
        public string refundOrderId { get; set; }

        [HttpParamTag("payOrderId")]
        public string payOrderId { get; set; }

        [HttpParamTag("state")]
        public string state { get; set; }

        [HttpParamTag("queryDateRange")]
        public string queryDateRange { get; set; }
    }
}
