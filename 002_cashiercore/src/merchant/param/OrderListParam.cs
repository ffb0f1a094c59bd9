/*
 * Carries the filters and paging for an order list query: store, page number and size, date range,
 * state, pay order id and way code type. It neither extends BaseParam nor implements IParam, so it
 * carries no signing fields.
 */
using cashier_core.util.core;

namespace cashier_core.merchant.param
{
    public class OrderListParam
    {
        [HttpParamTag("storeId")]
        public string storeId { get; set; }

        [HttpParamTag("pageNumber")]
        public int pageNumber { get; set; }

        [HttpParamTag("pageSize")]
        public int pageSize { get; set; }

        [HttpParamTag("queryDateRange")]
        public string queryDateRange { get; set; }

        [HttpParamTag("state")]
        public string state { get; set; }

        [HttpParamTag("payOrderId")]
        public string payOrderId { get; set; }

        [HttpParamTag("wayCodeType")]
        public string wayCodeType { get; set; }

    }
}
