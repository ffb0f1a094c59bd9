namespace cashier_plug.yunclient.Result
{
    /// <summary>
    /// What every open API method answers: success, or the error code and message.
    /// </summary>
    public class BaseResult
    {
        public bool success { get; set; }
        public string msg { get; set; }
        public string sub_code { get; set; }
        public string sub_msg { get; set; }
    }

    /// <summary>设备注册结果: the device's MQTT endpoint and credentials</summary>
    public class DeviceRegisterResult : BaseResult
    {
        public string clientId { get; set; }
        public string deviceId { get; set; }
        public string deviceName { get; set; }
        public string endpoint { get; set; }
        public string mqttUrl { get; set; }
        public string password { get; set; }
        public string userName { get; set; }
    }

    /// <summary>设备消息订阅结果</summary>
    public class DeviceTopicSubsrcribeResult : BaseResult
    {
    }

    /// <summary>虚拟终端注销结果</summary>
    public class DeviceVirtualLogoutResult : BaseResult
    {
    }

    /// <summary>模板信息查询结果</summary>
    public class TemplateQueryResult : BaseResult
    {
        public string templateId { get; set; }
    }

    /// <summary>打印记录状态查询结果</summary>
    public class StatusQueryResult : BaseResult
    {
    }

    /// <summary>打印记录状态修改结果</summary>
    public class StatusChangeResult : BaseResult
    {
    }
}
