/*
 * Adds inst_no, trace_no and terminal_id to the BaseParam fields; unlike TerminalCreateParam it
 * names a terminal by id, not a merchant number.
 */
using cashier_core.util;
using cashier_core.util.core;

namespace cashier_core.mironix.client.Params
{
    public class TerminalQueryParam : BaseParam
    {
        [HttpParamTag("inst_no")]
        public string InstNo { get; set; }

        [HttpParamTag("trace_no")]
        public string TraceNo { get; set; }
        
        [HttpParamTag("terminal_id")]
        public string TerminalId { get; set; }
    }
}
