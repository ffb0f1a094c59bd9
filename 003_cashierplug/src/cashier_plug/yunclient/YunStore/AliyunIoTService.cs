/*
 * Keeps one MQTT connection to the IoT platform alive for cloud printing and turns pushed messages
 * into print events. GetIotDevice checks the print configuration, starts PrintService, arms a
 * 10-second check timer and runs MqttInit on its own thread, which connects and hooks the receive
 * handler. Every received message refreshes a shared timestamp and counter. HeartbeatCheck, run by
 * the timer, publishes a heartbeat after 300 seconds of silence and reconnects through
 * StartMqttThread if nothing arrives by a later tick, giving up after ten launches. Non-heartbeat
 * payloads pass through DispatchMessage to AppEventHub.
 */
using cashier_common.util;
using cashier_plug.yunclient.EventBus.messages;
using cashier_plug.yunclient.EventBus;
using cashier_plug.yunclient.Response;
using cashier_plug.yunclient.Util;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Text;
using System.Timers;
using uPLibrary.Networking.M2Mqtt;
using System.Threading;
using uPLibrary.Networking.M2Mqtt.Exceptions;
using cashier_plug.yunclient.Printer;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;
using cashier_plug.yunclient.Result;

namespace cashier_plug.yunclient.YunStore
{
    /// <summary>
    /// Used as a process-wide singleton through GetInstance; the timer thread, the MQTT receive
    /// thread and Start/Stop callers all share the fields below.
    /// </summary>
    public class AliyunIoTService
    {

        /// <summary>
        /// Thread running MqttInit; replaced on every restart after CloseMqttThread has
        /// disconnected and aborted the previous one.
        /// </summary>
        private Thread _threadMqtt;
        private System.Timers.Timer _timer; //Mqtt心跳包定时器
        private MqttClient _mqttClinet;
        
        private const string SlsCategory = "消息推送 | 物联网平台";
        /// <summary>
        /// DateTime.Now in milliseconds at the last received message, connection start or
        /// reconnect; HeartbeatCheck measures silence from it.
        /// </summary>
        private long _lastTimetamp;
        /// <summary>
        /// In seconds; multiplied by 1000 to compare with millisecond timestamps, so 300 means five
        /// minutes of silence before a heartbeat.
        /// </summary>
        private const long MAX_HEARTBEAT_INTERVAL=300;
        /// <summary>
        /// Timer period in seconds, so a heartbeat without reply leads to a reconnect about 10 s
        /// after it was sent.
        /// </summary>
        private const long HEARTBEAT_CHECK_INTERVAL=10;
        /// <summary>
        /// Set once a heartbeat is published, cleared when traffic arrives within the interval or a
        /// reconnect starts; volatile because two threads write it.
        /// </summary>
        private volatile bool _waitingHeartbeatReply;

        public static AliyunIoTService GetInstance()
        {
            return InstanceHelper<AliyunIoTService>.Instance;
        }

        /// <summary>
        /// Counts StartMqttThread launches; received messages do not reset it, only StartCheckTimer
        /// and reaching MQTT_RESTART_TIMES do.
        /// </summary>
        private int _restartTimes;
        private const long MQTT_RESTART_TIMES = 10;
        private const string Id = "bad";
        /// <summary>
        /// Starts at 2 and drops by one per heartbeat sent; every received message or reconnect
        /// puts it back to 2, so any other value means a heartbeat went out after the last message.
        /// </summary>
        private volatile int _noResponseRemains = 2;

        public void Start()
        {
            GetIotDevice();
        }

        /// <summary>
        /// Tears down the thread before the timer; PrintService is left running.
        /// </summary>
        public void Stop()
        {
            CloseMqttThread();

            _timer?.Stop();
            _timer?.Close();
            Logger.Default.Info("关闭Mqtt网络监测");
        }

        /// <summary>
        /// Sent as the heartbeat payload and also used by the receive handler to recognise the
        /// reply, which is then not dispatched as an order.
        /// </summary>
        private const string HeartBeat = "msg=heartbeat^timestamp=";

        private void HeartbeatCheck()
        {
            // Example: connected at t=0 with no traffic, the tick near t=300 s publishes a
            // heartbeat and sets the flag; with no reply, the next tick about 10 s later still
            // sees 300 s of silence, flag set and counter 1, and reconnects.
            long timestamp = DateTime.Now.Ticks / TimeSpan.TicksPerMillisecond;
            long lastTimestamp = _lastTimetamp;
            bool needReconnect = false;
            try
            {
                // Publishing does not update _lastTimetamp, so every later tick lands here until a
                // message arrives or a reconnect resets it.
                if (timestamp - lastTimestamp >= MAX_HEARTBEAT_INTERVAL * 1000)
                {
                    if (_waitingHeartbeatReply) 
                    {
                        if (_noResponseRemains != 2)//避免前几条未置true消息
                        {
                           needReconnect = true; //需要重连
                        }
                    }
                    else
                    {

                        // With no client or a disconnected one nothing is sent, yet counter and
                        // flag still advance, so a dead connection is restarted on the next tick.
                        if (_mqttClinet != null && _mqttClinet.IsConnected)
                        {
                           string topic = "";


                            Logger.Default.Info("发送心跳包信息...");
                            _mqttClinet.Publish(topic, Encoding.UTF8.GetBytes(HeartBeat));
                        }
                        // Interlocked because the receive thread may set the field back to 2 at
                        // the same moment.
                        Interlocked.Decrement(ref _noResponseRemains);
                        _waitingHeartbeatReply = true;
                    }

                }
                else
                {
                    // Traffic within the interval proves the connection alive, so a pending
                    // heartbeat counts as answered.
                    _waitingHeartbeatReply = false;
                }
            }
            catch (Exception e)
            {
                Logger.Default.Error("【HeartbeatCheck】", e);
                // Any failure while checking or publishing is treated as a dead connection.
                needReconnect = true; //需要重连
            }

            if (needReconnect)
            {
                // Reset before restarting so the new connection gets a full 300 s before its first
                // heartbeat and the old flag cannot force another immediate reconnect.
                _waitingHeartbeatReply = false;
                _lastTimetamp = DateTime.Now.Ticks / TimeSpan.TicksPerMillisecond;
                _noResponseRemains = 2;

                Logger.Default.Info("MQTT连接心跳检测异常，尝试重连...");
                Logger.Default.Info($"当前重连次数{_restartTimes}次");
                StartMqttThread();

            }
        }
        /// <summary>
        /// Mqtt心跳包监测
        /// </summary>
        private void StartCheckTimer()
        {
            // Closing an existing timer first keeps a repeated GetIotDevice from running two check
            // loops.
            _timer?.Stop();
            _timer?.Close();
            // Must run before StartMqttThread increments this counter, so a fresh start always
            // gets all ten attempts.
            _restartTimes = 0;
            // the connection starts now, so the first heartbeat is due MAX_HEARTBEAT_INTERVAL from here
            _lastTimetamp = DateTime.Now.Ticks / TimeSpan.TicksPerMillisecond;
            _timer = new System.Timers.Timer(HEARTBEAT_CHECK_INTERVAL * 1000);
            // Elapsed fires on a thread-pool thread, so HeartbeatCheck runs alongside the MQTT
            // receive handler.
            _timer.Elapsed += (o, e) => { HeartbeatCheck(); };
            _timer.Start();
            Logger.Default.Info("开启Mqtt心跳包监测");
        }
        
        /// <summary>
        /// 检查阿里云消息，开启MQTT
        /// </summary>
        public void GetIotDevice()
        {
            // Both flags are required; otherwise the print service is stopped and neither timer
            // nor MQTT starts.
            if (!Config.yunPrint.CloudPrint || !Config.yunPrint.IsRegister)
            {
                Logger.Default.Error("未开启云打印！");
                PrintService.Instance.Stop();
                return;
            }

            if (string.IsNullOrEmpty(Config.yunPrint.ClientId)||string.IsNullOrEmpty(Config.yunPrint.MqttUrl))
            {
                Logger.Default.Error("mqtt参数为空！");
                PrintService.Instance.Stop();
                return;
            }


            // Started before the timer and MQTT thread, so it is already running when messages can
            // first arrive.
            PrintService.Instance.Start();

            StartCheckTimer();
            StartMqttThread();
        }
        private readonly string MqttClientId = "${clientId}|securemode=3,signmethod=hmacsha1|";

        //开启mqtt线程
        private void StartMqttThread()
        {
            // The old client and thread are torn down before the limit check, so hitting the limit
            // leaves no connection open.
            CloseMqttThread();
            // Example: the launch from GetIotDevice makes the count 1; after nine reconnects it is
            // 10, and the next attempt stops the timer and gives up until GetIotDevice runs again.
            if (_restartTimes >= MQTT_RESTART_TIMES)
            {
                Logger.Default.Info("连续重启MQTT失败，关闭心跳包定时");
                _restartTimes = 0;
                _timer?.Stop();
                _timer?.Close();
                return;
            }
            _restartTimes++;
            _threadMqtt = new Thread(MqttInit);
            _threadMqtt.Start();
        }

        //关闭mqtt接收
        private void CloseMqttThread()
        {
            
            try
            {
                // Disconnect comes before the abort; a socket already closed surfaces as
                // MqttCommunicationException below.
                _mqttClinet?.Disconnect();
                if (_threadMqtt != null)
                {
                    _threadMqtt.Abort();

                    // Waits in 1 ms steps until the thread has stopped or been aborted; MqttInit
                    // returns soon after Connect, so the loop usually ends at once.
                    while (_threadMqtt.ThreadState!= ThreadState.Stopped)
                    {
                        if (_threadMqtt.ThreadState == ThreadState.Aborted)
                        {
                            break;
                        }
                        Thread.Sleep(1);
                    }
                    _threadMqtt = null;
                    Logger.Default.Info("关闭Mqtt接收其他通道订单");
                }
            }
            catch (Exception e)
            {
                if (e is MqttCommunicationException)
                {
                    Logger.Default.Error("CloseMqtt--Mqtt的Socket连接已断开");
                }
                else
                {
                    Logger.Default.Error("CloseMqtt", e);
                }
            }
        }

        //Mqtt初始化
        public void MqttInit()
        {
           
            // Runs on _threadMqtt: builds a new client, hooks its events and connects; on failure
            // it logs and calls MqttToRedis, leaving retries to HeartbeatCheck.
            try
            {
                if (Config.yunPrint== null)
                {
                    Logger.Default.Info("Mqtt初始化失败--未获取到账号IOT设备信息");
                    this.Stop();
                    return;
                }
                

                string host = Config.yunPrint.MqttUrl;//设置阿里云物联网服务的MQTT Endpoint
                string clientId = Config.yunPrint.ClientId;
                // In M2Mqtt's constructor the second argument is the broker port, taken here from
                // Endpoint.
                _mqttClinet = new MqttClient(host,Config.yunPrint.Endpoint, false, MqttSslProtocols.None, RemoteCertificateValidationCallback, LocalCertificateSelectionCallback);


                // Runs on the client's receive thread; every message, heartbeat or order, counts
                // as proof of life.
                _mqttClinet.MqttMsgPublishReceived += (sender, e) =>
                {
                    _lastTimetamp = DateTime.Now.Ticks / TimeSpan.TicksPerMillisecond;
                    _noResponseRemains = 2;
                    var message = Encoding.UTF8.GetString(e.Message);
                    if (!string.IsNullOrEmpty(message)&&message.StartsWith(HeartBeat))
                    {
                        Logger.Default.Info("接收到心跳包消息");
                        return;
                    }
                   
                    Logger.Default.Info("消息推送 | 物联网平台 | 订单消息", "Event=ReceiveOrderPush^ProductKey=" + Config.yunPrint.DeviceId + "^Topic=" + e.Topic
                                                     + $"^DupFlag={e.DupFlag}^QosLevel={e.QosLevel}"
                                                     + $"^Retain={e.Retain}^Message={message}");
                    DispatchMessage(message);
                };

                //断开服务器监听事件
                _mqttClinet.ConnectionClosed += (sender, args) =>
                {
                    Logger.Default.Info("【ConnectionClosed】MQTT连接关闭");
                };

                //订阅Topic消息事件
                _mqttClinet.MqttMsgSubscribed += (sender, e) => { Logger.Default.Info("订阅Topic成功：" + e.MessageId); };

                string userName = Config.yunPrint.UserName;
                string password = Config.yunPrint.Password;

                int ret = -1;
                // Connect asks for a clean session with a 30-second keep-alive and returns the
                // CONNACK code, 0 meaning accepted; a non-zero code is only logged here.
                try
                {
                    //连接服务磁阿里云物联网服务平台
                    ret = _mqttClinet.Connect(clientId, userName, password, true, 30);

                    Logger.Default.Info($"MQTT-Connect结果(0->连接成功): {ret}");

                    Logger.Default.Info(SlsCategory, "Event=Connected^ProductKey=" + Config.yunPrint.DeviceId + "^ClientId=" + clientId
                                                     + $"^DeviceName={Config.yunPrint.DeviceName}^Connect={ret}"
                                                     + $"^Success={ret == 0}");
                }
                catch (Exception e)
                {
                    Logger.Default.Info("消息推送 | 物联网平台 | 连接异常", "Event=ConnectFailed^ProductKey=" + Config.yunPrint.DeviceId + "^ClientId=" + clientId
                                                                                              + $"^DeviceName={Config.yunPrint.DeviceName}^Connect={ret}"
                                                                                              + $"^Success={ret == 0}" + "^Error=" + e.Message, e);


                    Logger.Default.Error("MQTT-Connect Failed.", e);

                    // The check timer keeps running after a failed connect: with no traffic, the
                    // tick after 300 s finds the client disconnected and the next tick restarts
                    // the thread.
                    MqttToRedis();
                    return;
                }
            }
            catch (Exception e)
            {
                // Socket errors get an extra structured log entry; both paths end in MqttToRedis.
                if (e is System.Net.Sockets.SocketException)
                {
                    Logger.Default.Error("AliyunIoTService-MqttInit--初始化异常", e);

                    Logger.Default.Info("消息推送 | 物联网平台 | 初始化异常", "Event=SubscribeFailed^ProductKey=" + Config.yunPrint.DeviceId + "^DeviceName=" + Config.yunPrint.DeviceName + "^Error=" + e.Message, e);
                }
                else
                {
                    Logger.Default.Error("IoT-MQTT 初始化失败", e);
                }


                MqttToRedis();
            }
        }

        //分发订单
        private void DispatchMessage(string message)
        {
            try
            {
                Logger.Default.Info("接收Mqtt数据:" + message);

                // The payload is parsed twice: first only templateType, then the full shape it
                // selects.
                MqttBaseInfo baseInfo = JsonConvert.DeserializeObject<MqttBaseInfo>(message);
                PrintEntity pe = new PrintEntity();
                pe.IsMake = false;
                pe.IsPrintMerchantUnion = false;
                pe.templateType = baseInfo.templateType;
                // Only an exact PAY match takes the payment shape; any other or missing
                // templateType is read as MqttOrderInfo.
                if (baseInfo.templateType == TemplateType.PAY.ToString())
                {
                    MqttPayOrderInfo mqttPayOrderInfo = JsonConvert.DeserializeObject<MqttPayOrderInfo>(message);
                    pe.mqttPayOrderInfo = mqttPayOrderInfo;
                    pe.outBizNo = mqttPayOrderInfo.outBizNo;
                }
                else
                {
                    MqttOrderInfo mqttOrderInfo = JsonConvert.DeserializeObject<MqttOrderInfo>(message);
                    pe.mqttOrderInfo = mqttOrderInfo;
                    pe.outBizNo = mqttOrderInfo.outBizNo;
                }

                AppEventHub.Dispatch(new YunPrintOrderEventMessage(this, pe), true);
            }
            catch (Exception e)
            {
                // Malformed JSON or a null payload throws above, so the message is logged and
                // dropped without an event.
                Logger.Default.Error("DispatchMessage", e);
            }
        }

        public void MqttToRedis()
        {
           
        }

        public void RedisThread()
        {
           
        }

        public void RedisInit()
        {
           
        }



        #region 通道门店线上校验
        public void UnPrintOther()
        {
           
        }

        public void PrintOther()
        {
            
        }

        private void PrintChannelTicket(string message)
        {

        }

        #endregion




        #region 证书验证
        // The following method is invoked by the RemoteCertificateValidationDelegate.
        public static bool RemoteCertificateValidationCallback(object sender,
            X509Certificate certificate,
            X509Chain chain,
            SslPolicyErrors sslPolicyErrors)
        {
            // Accepts the server certificate only when no SSL policy errors were reported.
            return sslPolicyErrors == SslPolicyErrors.None;
        }

        public static X509Certificate LocalCertificateSelectionCallback(object sender,
            string targetHost,
            X509CertificateCollection localCertificates,
            X509Certificate remoteCertificate,
            string[] acceptableIssuers)
        {
            // Returning null presents no client certificate.
            return null;
        }

        #endregion
    }
}
