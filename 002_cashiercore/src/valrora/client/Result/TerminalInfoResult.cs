/*
 * Terminal description: its identity, owning store and merchant, address and coordinates, and
 * channel binding settings. Every member is a string except channelBindInfo, which is typed object
 * so any JSON shape fits.
 */
namespace cashier_core.valrora.client.Result
{
    /// <summary>
    /// There are no JsonProperty attributes, so JSON keys bind directly to these property names.
    /// </summary>
    public class TerminalInfoResult
    {
        /// <summary>
        /// 默认终端1
        /// </summary>
        public string defaultFlag { get; set; }
        /// <summary>
        /// 代理商编号(收费机构)
        /// </summary>
        public string agentNo { get; set; }
        /// <summary>
        /// 省市区名称(逗号分隔)
        /// </summary>
        public string areacodeNames { get; set; }
        /// <summary>
        /// 经度
        /// </summary>
        public string lng { get; set; }
        /// <summary>
        /// 服务商商户名称
        /// </summary>
        public string mchName { get; set; }
        /// <summary>
        /// 终端编号
        /// </summary>
        public string trmNo { get; set; }
        /// <summary>
        /// 终端类型
        /// </summary>
        public string trmType { get; set; }
        /// <summary>
        /// storeId is a string here, whereas OrderInfoResult holds it as Int32.
        /// </summary>
        public string storeId { get; set; }
        /// <summary>
        /// 区域码(逗号分隔)
        /// </summary>
        public string areacode { get; set; }
        /// <summary>
        /// 支付渠道参数配置
        /// </summary>
        public object channelBindInfo { get; set; }
        /// <summary>
        /// createdAt and updatedAt stay raw strings, and no date parsing happens in this class.
        /// </summary>
        public string createdAt { get; set; }
        public string trmId { get; set; }
        public string appId { get; set; }
        public string detailAddress { get; set; }
        public string storeName { get; set; }
        public string trmName { get; set; }
        public string appSecret { get; set; }
        /// <summary>
        /// state is kept as text, unlike the numeric state in OrderInfoResult.
        /// </summary>
        public string state { get; set; }
        public string mchNo { get; set; }
        /// <summary>
        /// 纬度
        /// </summary>
        public string lat { get; set; }
        public string updatedAt { get; set; }
    }
}
