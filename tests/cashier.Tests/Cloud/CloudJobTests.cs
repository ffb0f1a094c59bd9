/*
 * Drives the cashier's cloud printing end to end against the IotFixture platform process and its
 * loopback printer. Each test starts from a freshly filled Config.yunPrint for a new device, then
 * registers and subscribes it. It then pushes an order through the platform and polls both the
 * bytes the printer received and the platform's print records. Config is global static state, so
 * the constructor saves the current yunPrint and setting and swaps in fresh or copied ones, and
 * Dispose puts the saved ones back. The Config collection keeps xUnit from running these tests in
 * parallel with others in that collection.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using cashier_common.util;
using cashier_plug.form;
using cashier_plug.yunclient;
using cashier_plug.yunclient.EventBus;
using cashier_plug.yunclient.EventBus.messages;
using cashier_plug.yunclient.YunStore;
using Newtonsoft.Json.Linq;
using uPLibrary.Networking.M2Mqtt;
using Xunit;
using static cashier.Tests.Cloud.IotFixture;

namespace cashier.Tests.Cloud
{
    /// <summary>
    /// Cloud printing through yunclient as Setting and the Led call it, against stubs/iot and a
    /// loopback ticket printer.
    /// </summary>
    [Collection("Config")]
    public class CloudJobTests : IClassFixture<IotFixture>, IDisposable
    {
        private readonly IotFixture iot;
        private readonly string deviceId;
        /// <summary>
        /// Field initializers run before the constructor body, so this holds the value from before
        /// the swap, which Dispose restores.
        /// </summary>
        private readonly YunPrintInfo yunPrint = Config.yunPrint;
        private readonly SettingInfo setting = Config.setting;

        public CloudJobTests(IotFixture iot)
        {
            this.iot = iot;
            Config.yunPrint = new YunPrintInfo();
            // A JSON round trip gives a separate copy, so UseNewDevice can change the printer
            // settings without touching the saved setting object.
            Config.setting = JObject.FromObject(setting).ToObject<SettingInfo>();
            // Each test gets a new random device id, and Push sends that test's orders to it.
            deviceId = iot.UseNewDevice();
        }

        /// <summary>The other tests get their settings back.</summary>
        public void Dispose()
        {
            Config.yunPrint = yunPrint;
            Config.setting = setting;
        }

        /// <summary>
        /// The register and subscribe buttons, then the Led's subscription to online orders.
        /// </summary>
        private static Led Bind()
        {
            // Registration fills ClientId, UserName, Password and MqttUrl in Config.yunPrint, as
            // the first test checks. This happens before the MQTT service starts and the topic is
            // subscribed.
            YunPrintUtil.GetInstance().DeviceRegister();
            AliyunIoTService.GetInstance().Start();
            YunPrintUtil.GetInstance().TopicSubscribe();
            var led = new Led();
            // The caller must call UnSubscribe on this Led before the test ends.
            led.InitInternalServices();
            return led;
        }

        private static MqttClient Mqtt()
        {
            // Reads the service's private _mqttClinet field by reflection. It can be null before
            // the service has made its client, which is why the wait in
            // Unbind_ClearsCredentials_AndStopsMqtt checks for null first.
            return (MqttClient)typeof(AliyunIoTService).GetField("_mqttClinet", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .GetValue(AliyunIoTService.GetInstance());
        }

        [Fact]
        public void RegisterThenSubscribe_StoresDeviceAndMqttCredentials()
        {
            YunPrintUtil.GetInstance().DeviceRegister();
            YunPrintUtil.GetInstance().TopicSubscribe();

            var y = Config.yunPrint;
            Assert.True(y.IsRegister);
            Assert.True(y.IsSubscribe);
            Assert.Equal("127.0.0.1", y.MqttUrl);
            Assert.Equal(iot.MqttPort, y.Endpoint);
            Assert.All(new[] { y.ClientId, y.IotDeviceId, y.DeviceName, y.UserName, y.Password }, v => Assert.False(string.IsNullOrEmpty(v)));
            // The credentials must also be written to yunPrint.json under Config.ConfigPath, not
            // only held in memory.
            var saved = JObject.Parse(File.ReadAllText(Path.Combine(Config.ConfigPath, "yunPrint.json")));
            Assert.Equal(y.Password, (string)saved["Password"]);
            Assert.True((bool)saved["IsSubscribe"]);
        }

        [Fact]
        public void PushedPayOrder_ReachesSubscribers_PrintsItsTicket_AndIsMarkedPrinted()
        {
            Led led = Bind();
            YunPrintOrderEventMessage received = null;
            // The subscription is disposed when the using block ends, so this handler does not
            // catch messages from later tests. The handler sets received on another thread, and
            // the test reads it through WaitFor.
            using (AppEventHub.Subscribe<YunPrintOrderEventMessage>(m => received = m))
            {
                string outBizNo = iot.Push(deviceId, "{\"templateType\":\"PAY\",\"transAmount\":\"12.50\",\"transTime\":\"2026-12-15 09:47:33\",\"merchName\":\"云测试商户\",\"orderId\":\"PAY2026121501\",\"title\":\"支付宝支付\",\"goods\":[{\"price\":\"6.25\",\"productName\":\"可乐\",\"quantity\":2}]}");

                Assert.True(WaitFor(() => received != null), "no message");
                Assert.Equal(outBizNo, received.printEntity.outBizNo);
                Assert.Equal("12.50", received.printEntity.mqttPayOrderInfo.transAmount);
                // The test looks for ticket text in everything the fixture's loopback printer has
                // received.
                Assert.True(WaitFor(() => iot.Printed("交易金额：12.50元")), "no ticket");
                Assert.True(iot.Printed("PAY2026121501") && iot.Printed("云测试商户"));
                // The platform's record for this outBizNo must turn SUCCESS once the terminal
                // reports the print back.
                Assert.True(WaitFor(() => iot.PrintStatus(outBizNo) == "SUCCESS"), "not marked printed");
            }
            led.UnSubscribe();
        }

        [Fact]
        public void PushedTakeOutOrder_PrintsItsTicket()
        {
            Led led = Bind();
            string outBizNo = iot.Push(deviceId, "{\"templateType\":\"TAKE_OUT\",\"payedAmount\":\"30.5\",\"orderId\":\"TO2026121502\",\"shopName\":\"炸鸡店\",\"goods\":[{\"specDesc\":\"份\",\"amount\":\"10\",\"price\":\"10\",\"name\":\"炸鸡腿\",\"quality\":\"1\"}],\"remark\":\"辣\",\"userName\":\"张三\",\"userAddress\":\"无锡市\",\"deliveryAmount\":\"0.5\"}");

            Assert.True(WaitFor(() => iot.Printed("TO2026121502")), "no ticket");
            Assert.True(iot.Printed("炸鸡腿(份)") && iot.Printed("实付金额：30.5元") && iot.Printed("配送地址：无锡市"));
            Assert.True(WaitFor(() => iot.PrintStatus(outBizNo) == "SUCCESS"), "not marked printed");
            led.UnSubscribe();
        }

        [Fact]
        public void Unbind_ClearsCredentials_AndStopsMqtt()
        {
            Led led = Bind();
            string clientId = Config.yunPrint.ClientId;
            // Waits for a live connection first, so the disconnect checked below comes from this
            // logout and stop.
            Assert.True(WaitFor(() => Mqtt() != null && Mqtt().IsConnected), "MQTT not connected");

            YunPrintUtil.GetInstance().VirtualLogout();
            AliyunIoTService.GetInstance().Stop();
            led.UnSubscribe();

            var y = Config.yunPrint;
            Assert.False(y.IsRegister);
            Assert.False(y.IsSubscribe);
            Assert.All(new[] { y.ClientId, y.IotDeviceId, y.UserName, y.Password, y.MqttUrl }, v => Assert.Equal("", v));
            Assert.False(Mqtt().IsConnected);
            // The platform process writes the disconnect to its stdout, which the fixture collects
            // for Logged.
            Assert.True(WaitFor(() => iot.Logged("client " + clientId + " disconnected")));
        }

        [Fact]
        public void Register_SignedWithAnotherKey_IsRefused()
        {
            // A fresh 1024-bit key whose public half the platform does not hold, so the request
            // signature cannot verify.
            Config.yunPrint.PrivateKey = new RSACryptoServiceProvider(1024).ToXmlString(true);

            // Registration must throw with the platform's error code and leave Config.yunPrint
            // unregistered, with no ClientId.
            var e = Assert.Throws<Exception>(() => YunPrintUtil.GetInstance().DeviceRegister());
            Assert.Contains("isv.invalid-signature", e.Message);
            Assert.False(Config.yunPrint.IsRegister);
            Assert.Equal("", Config.yunPrint.ClientId);
        }
    }
}
