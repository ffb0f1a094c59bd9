using cashier_plug.yunclient.YunStore;

namespace cashier_plug.yunclient.Printer
{
    /// <summary>
    /// An online order ticket to print: a PAY order in mqttPayOrderInfo, a take-out or
    /// self-pickup order in mqttOrderInfo.
    /// </summary>
    public class PrintEntity
    {
        /// <summary>补打</summary>
        public bool IsMake { get; set; }

        /// <summary>More than one copy: the copies after the first are the merchant's.</summary>
        public bool IsPrintMerchantUnion { get; set; }

        /// <summary>TemplateType name: PAY, TAKE_OUT or SINCE_MENTIONING.</summary>
        public string templateType { get; set; }

        /// <summary>The PAY order.</summary>
        public MqttPayOrderInfo mqttPayOrderInfo { get; set; }

        /// <summary>The take-out or self-pickup order.</summary>
        public MqttOrderInfo mqttOrderInfo { get; set; }

        /// <summary>The platform's number of the print record.</summary>
        public string outBizNo { get; set; }
    }
}
