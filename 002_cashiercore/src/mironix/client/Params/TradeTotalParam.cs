/*
 * Request fields for a query bounded by begin_time and end_time and filtered by merchant, pay
 * version, service, terminal, trace number, pay type and out_trade_no. It carries the same nine
 * filters as QueryTradeParam but no PageSize or PageNum. All values are strings, so time formats
 * must already match what the server reads.
 */
using cashier_core.util;
using cashier_core.util.core;

namespace cashier_core.mironix.client.Params
{
    public class TradeTotalParam : BaseParam
    {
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


        [HttpParamTag("pay_type")]
        public string PayType { get; set; }

        [HttpParamTag("out_trade_no")]
        public string OutTradeNo { get; set; }
    }
}
