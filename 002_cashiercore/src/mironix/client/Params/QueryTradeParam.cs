/*
 * Request fields for a paged trade query bounded by begin_time and end_time and filtered by
 * merchant, terminal, trace number, pay type and out_trade_no. It has the same nine string filters
 * as TradeTotalParam plus PageSize and PageNum. Those two are ints, so they default to 0 when left
 * unset, while the string fields default to null.
 */
using cashier_core.util;
using cashier_core.util.core;

namespace cashier_core.mironix.client.Params
{
    public class QueryTradeParam : BaseParam
    {


        /// <summary>
        /// Plain text with no format check here, so the caller must supply the time layout the
        /// server reads.
        /// </summary>
        [HttpParamTag("begin_time")]
        public string BeginTime { get; set; }

        [HttpParamTag("end_time")]
        public string EndTime { get; set; }

        [HttpParamTag("merchant_no")]
        public string MerchantNo { get; set; }

        [HttpParamTag("pay_ver")]
        public string PayVer { get; set; }

        [HttpParamTag("service_id")]
        public string ServiceId { get; set; }

        [HttpParamTag("terminal_id")]
        public string TerminalId { get; set; }

        [HttpParamTag("trace_no")]
        public string TraceNo { get; set; }

        /// <summary>
        /// 页面条目
        /// </summary>
        [HttpParamTag("page_size")]
        public int PageSize { get; set; }

        /// <summary>
        /// 当前页数
        /// </summary>
        [HttpParamTag("page_num")]
        public int PageNum { get; set; }


        [HttpParamTag("pay_type")]
        public string PayType { get; set; }

        [HttpParamTag("out_trade_no")]
        public string OutTradeNo { get; set; }
    }
}
