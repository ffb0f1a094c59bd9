using cashier_core.util;
using cashier_core.util.core;

namespace cashier_core.valrora.client.Params
{
    /// <summary>
    /// Paged order query. The page values are strings, e.g. pageNumber "1" and pageSize "500" at
    /// most.
    /// </summary>
    public class OrderListParam: BaseParam, IParam
    {
        /// <summary>
        /// 页码  必填
        /// </summary>
        [HttpParamTag("pageNumber")]
        public string pageNumber { get; set; }
        /// <summary>
        /// 每页记录(不能超过500)
        /// </summary>
        [HttpParamTag("pageSize")]
        public string pageSize { get; set; }

        /// <summary>
        /// "查询日期范围 1-昨日 2-今日 3-最近一周 4-最近一个月 5-本月 6-上个月"
        /// </summary>
        [HttpParamTag("queryDateRange")]
        public string queryDateRange { get; set; }
        /// <summary>
        /// 支付状态
        /// </summary>
        [HttpParamTag("state")]
        public int state { get; set; }
    }
}
