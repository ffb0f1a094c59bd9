/*
 * Adds inst_no, trace_no and merchant_no to the BaseParam fields for a terminal-creation request.
 */
using cashier_core.util;
using cashier_core.util.core;

namespace cashier_core.mironix.client.Params
{
    public class TerminalCreateParam : BaseParam
    {
        [HttpParamTag("inst_no")]
        public string InstNo { get; set; }
        [HttpParamTag("trace_no")]
        public string TraceNo { get; set; }
        [HttpParamTag("merchant_no")]
        public string MerchantNo { get; set; }
    }
}
