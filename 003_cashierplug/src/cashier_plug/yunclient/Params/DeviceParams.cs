/*
 * Plain holders for the parameters of the IoT platform's device, template and print-record
 * methods. Unlike BizApiProtocol they carry no HttpParamTag attributes, so they suit biz_content
 * rather than the protocol fields. Json.NET, which getBizApiProtocol uses to fill biz_content,
 * writes each property under its own name, so renaming one changes the key that is sent.
 */
namespace cashier_plug.yunclient.Params
{
    /// <summary>设备注册(查询)参数</summary>
    public class DeviceRegisterParam
    {
        /// <summary>
        /// Json.NET writes unset properties as JSON null by default, so leaving one empty still
        /// sends its key.
        /// </summary>
        public string deviceId { get; set; }
        public string pid { get; set; }
        public string deviceType { get; set; }
        public string deviceBrand { get; set; }
    }

    /// <summary>设备消息订阅参数</summary>
    public class DeviceTopicSubsrcribeParam
    {
        public string deviceId { get; set; }
    }

    /// <summary>虚拟终端注销参数</summary>
    public class DeviceVirtualLogoutParam
    {
        public string deviceId { get; set; }
        public string pid { get; set; }
        public string deviceBrand { get; set; }
    }

    /// <summary>模板信息查询参数</summary>
    public class TemplateQueryParam
    {
        public string deviceBrand { get; set; }
    }

    /// <summary>打印记录状态查询参数</summary>
    public class StatusQueryParam
    {
        public string deviceId { get; set; }
        public string pid { get; set; }
    }

    /// <summary>打印记录状态修改参数</summary>
    public class StatusChangeParam
    {
        public string outBizNo { get; set; }
        public string pid { get; set; }
        public string printStatus { get; set; }
    }
}
