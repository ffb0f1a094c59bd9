/*
 * Provides a lazily created per-type singleton and the JSON shapes of the print messages pushed
 * over MQTT. DispatchMessage first reads MqttBaseInfo to learn templateType, then deserializes the
 * same text into MqttPayOrderInfo or MqttOrderInfo, each with its own goods item type. Amounts and
 * quantities stay strings exactly as received.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;

namespace cashier_plug.yunclient.YunStore
{


    /// <summary>
    /// Static fields of a generic class are separate per T, so each type gets its own lock and
    /// instance.
    /// </summary>
    public class InstanceHelper<T>
    {
        private static readonly object _sync = new object();

        private static T _instance;

        public static T Instance
        {
            get
            {
                lock (_sync)
                {
                    // Activator may use a non-public parameterless constructor; under the lock
                    // only the first call creates the object and later calls return it.
                    _instance = _instance != null ? _instance : (T)System.Activator.CreateInstance(
                        typeof(T),
                        BindingFlags.Instance|BindingFlags.Public|BindingFlags.NonPublic,
                        null,
                        new object[0],
                        CultureInfo.InvariantCulture);
                    return _instance;
                }
            }
        }

        /// <summary>
        /// Replaces the stored instance on every call, even when one exists, so later Instance
        /// reads return the supplied object; supplier runs while the lock is held.
        /// </summary>
        public static T GetInstance(System.Func<T> supplier)
        {
            lock (_sync)
            {
                _instance = supplier();
                return _instance;
            }
        }
    }

    /// <summary>
    /// Used only to peek at templateType; Json.NET skips the payload's other properties.
    /// </summary>
    public class MqttBaseInfo
    {
        [JsonProperty(PropertyName = "templateType")] public string templateType { set; get; }
    }

    /// <summary>
    /// Shape for non-payment templates; keys absent from the message leave properties null, and
    /// amounts such as totalAmount must be parsed by consumers.
    /// </summary>
    public class MqttOrderInfo
    {
        [JsonProperty(PropertyName = "outBizNo")] public string outBizNo { set; get; }

        [JsonProperty(PropertyName = "templateType")] public string templateType { set; get; }

        [JsonProperty(PropertyName = "shopName")] public string shopName { set; get; }

        [JsonProperty(PropertyName = "userAddress")] public string userAddress { set; get; }

        [JsonProperty(PropertyName = "deliveryAmount")] public string deliveryAmount { set; get; }

        [JsonProperty(PropertyName = "packingAmount")] public string packingAmount { set; get; }

        [JsonProperty(PropertyName = "userName")] public string userName { set; get; }

        [JsonProperty(PropertyName = "userPhone")] public string userPhone { set; get; }

        [JsonProperty(PropertyName = "remark")] public string remark { set; get; }

        [JsonProperty(PropertyName = "redeemCode")] public string redeemCode { set; get; }

        [JsonProperty(PropertyName = "orderId")] public string orderId { set; get; }

        [JsonProperty(PropertyName = "createTime")] public string createTime { set; get; }

        [JsonProperty(PropertyName = "payTime")] public string payTime { set; get; }


        [JsonProperty(PropertyName = "totalAmount")]
        public string totalAmount { set; get; }

        [JsonProperty(PropertyName = "payDiscountAmount")]
        public string payDiscountAmount { set; get; }

        [JsonProperty(PropertyName = "payedAmount")]
        public string payedAmount { set; get; }

        [JsonProperty(PropertyName = "invoiceAmount")]
        public string invoiceAmount { set; get; }


        /// <summary>
        /// A missing goods key leaves the list null rather than empty.
        /// </summary>
        [JsonProperty(PropertyName = "goods")] public List<MqttGoodsInfo> goods { set; get; }
    }

    /// <summary>
    /// Item of MqttOrderInfo.goods; JsonProperty pins the wire names, so renaming a C# property
    /// does not change the JSON key.
    /// </summary>
    public class MqttGoodsInfo
    {
        [JsonProperty(PropertyName = "name")] public string name { set; get; }

        [JsonProperty(PropertyName = "quality")]
        public string quality { set; get; }

        [JsonProperty(PropertyName = "specDesc")]
        public string specDesc { set; get; }

        [JsonProperty(PropertyName = "price")] public string price { set; get; }

        [JsonProperty(PropertyName = "amount")]
        public string amount { set; get; }
    }


    /// <summary>
    /// Chosen when templateType equals TemplateType.PAY.ToString(); DispatchMessage copies its
    /// outBizNo onto the PrintEntity.
    /// </summary>
    public class MqttPayOrderInfo
    {
        [JsonProperty(PropertyName = "outBizNo")] public string outBizNo { set; get; }

        [JsonProperty(PropertyName = "refundableAmount")] public string refundableAmount { set; get; }

        [JsonProperty(PropertyName = "refundAmount")] public string refundAmount { set; get; }

        [JsonProperty(PropertyName = "transAmount")] public string transAmount { set; get; }

        [JsonProperty(PropertyName = "transTime")] public string transTime { set; get; }

        [JsonProperty(PropertyName = "merchName")] public string merchName { set; get; }

        [JsonProperty(PropertyName = "tradeNo")] public string tradeNo { set; get; }

        [JsonProperty(PropertyName = "isGoods")] public string isGoods { set; get; }

        [JsonProperty(PropertyName = "qrCode")] public string qrCode { set; get; }

        [JsonProperty(PropertyName = "orderId")] public string orderId { set; get; }

        [JsonProperty(PropertyName = "termNo")] public string termNo { set; get; }

        [JsonProperty(PropertyName = "title")] public string title { set; get; }

        [JsonProperty(PropertyName = "goods")] public List<MqttPayOrderGoodsInfo> goods { set; get; }
    }

    /// <summary>
    /// Item of MqttPayOrderInfo.goods, keyed productName and quantity instead of the order shape's
    /// name and quality.
    /// </summary>
    public class MqttPayOrderGoodsInfo
    {
        [JsonProperty(PropertyName = "productName")]
        public string productName { set; get; }

        [JsonProperty(PropertyName = "quantity")]
        public string quantity { set; get; }

        [JsonProperty(PropertyName = "price")] public string price { set; get; }
    }
}
