namespace cashier_common.util
{
    /// <summary>
    /// The cloud printing settings and the IoT device it is registered as (Config.yunPrint,
    /// config/yunPrint.json).
    /// </summary>
    public class YunPrintInfo
    {
        /// <summary>启用云打印</summary>
        public bool CloudPrint { get; set; }
        /// <summary>设备已注册</summary>
        public bool IsRegister { get; set; }
        /// <summary>已订阅</summary>
        public bool IsSubscribe { get; set; }
        /// <summary>设备ID</summary>
        public string DeviceId { get; set; } = "";
        /// <summary>设备名称</summary>
        public string DeviceName { get; set; } = "";
        /// <summary>设备类型</summary>
        public string DeviceType { get; set; } = "";
        /// <summary>设备品牌</summary>
        public string DeviceBrand { get; set; } = "";
        /// <summary>产品ID</summary>
        public string Pid { get; set; } = "";
        /// <summary>IoT平台设备ID</summary>
        public string IotDeviceId { get; set; } = "";
        /// <summary>MQTT客户端ID</summary>
        public string ClientId { get; set; } = "";
        /// <summary>MQTT地址</summary>
        public string MqttUrl { get; set; } = "";
        /// <summary>MQTT端口</summary>
        public int Endpoint { get; set; } = 1883;
        /// <summary>MQTT用户名</summary>
        public string UserName { get; set; } = "";
        /// <summary>MQTT密码</summary>
        public string Password { get; set; } = "";
        /// <summary>打印模板ID</summary>
        public string TemplateId { get; set; } = "";
        /// <summary>打印份数</summary>
        public int PosPrintNum { get; set; } = 1;
        /// <summary>纸宽（58/80）</summary>
        public string PrintPageType { get; set; } = "58";
        /// <summary>紧凑排版</summary>
        public bool ShowCompactLayout { get; set; }
        /// <summary>左边距</summary>
        public int LeftMargin { get; set; } = 0;
        /// <summary>票尾空行</summary>
        public int PrintEmpty { get; set; } = 3;
        /// <summary>字号</summary>
        public int FontSize { get; set; } = 9;
        /// <summary>纸高（0 自动）</summary>
        public int Height { get; set; } = 0;
        /// <summary>打印二维码</summary>
        public bool ShowQRCode { get; set; }
        /// <summary>打印条码</summary>
        public bool ShowBarCode { get; set; }
        /// <summary>二维码标题</summary>
        public string QrCodeTitle { get; set; } = "";
        /// <summary>开放平台网关地址（空则用平台的地址）</summary>
        public string ApiUrl { get; set; } = "";
        /// <summary>开放平台签名私钥（RSAKeyValue XML）</summary>
        public string PrivateKey { get; set; } = "";
    }
}
