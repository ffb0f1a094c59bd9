/*
 * Holds the request fields that describe one terminal device (serial number, current software
 * version, trace number, brand and model) on top of the base fields. Each property's HttpParamTag
 * gives the snake_case name it is sent under.
 */
using cashier_core.util.core;

namespace cashier_core.mironix.client.Params
{
    public class ActivateParam : BaseParam
    {
        /// <summary>
        /// 终端序列号
        /// </summary>
        [HttpParamTag("serial_num")]
        public string SerialNum { get; set; }
        /// <summary>
        /// 当前终端软件版本
        /// </summary>
        [HttpParamTag("current_version")]
        public string CurrentVersion { get; set; }
        /// <summary>
        /// 终端流水号
        /// </summary>
        [HttpParamTag("trace_no")]
        public string TraceNo { get; set; }
        /// <summary>
        /// 品牌
        /// </summary>
        [HttpParamTag("brand")]
        public string Brand { get; set; }
        /// <summary>
        /// 型号
        /// </summary>
        [HttpParamTag("model")]
        public string Model { get; set; }
    }
}
