/*
 * Signs API requests and wraps the cloud printing device calls. RequestSettings builds the
 * signature from every request parameter except sign and sign_type: keys are lower-cased and
 * sorted, then joined as key=value pairs with &, RSA-signed through RsaUtil and URL-encoded. Each
 * YunPrintUtil method fills a parameter object from Config.yunPrint and posts it to one
 * alipay.planet.ecoiot.openapi method through RequestHelp and HttpClient. It then parses the
 * response into a result type, throws on a result that is not successful, and on success stores
 * what it got in Config.yunPrint and saves it. DeviceRegister must succeed before the others,
 * which check the IsRegister flag it sets and VirtualLogout clears.
 */
using cashier_plug.yunclient.EventBus;
using cashier_plug.yunclient.EventBus.messages;
using cashier_plug.yunclient.Printer;
using cashier_plug.yunclient.Response;
using cashier_plug.yunclient.Result;
using cashier_plug.yunclient.Util;
using cashier_plug.yunclient.YunStore;
using cashier_plug.yunclient.Params;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Text;
using cashier_common.util;
using cashier_core.util;
using cashier_plug.util;

namespace cashier_plug.yunclient
{
    public class RequestSettings : Core.HttpRequestSettings
    {
        /// <summary>
        /// Names the parameter that carries the signature; GetSign leaves it out of the signed
        /// text.
        /// </summary>
        public override string GetSignKey()
        {
            return "sign";
        }

        private static int ComparisonKeyValuePair(KeyValuePair<string, string> l, KeyValuePair<string, string> r)
        {
            // string.CompareTo compares by the current culture, not ordinally, so key order
            // follows culture rules.
            return l.Key.CompareTo(r.Key);
        }

        public override string GetSign()
        {
            // Values are added as they are, not encoded; only the final signature is URL-encoded.
            List<KeyValuePair<string, string>> rawpostDatalist = new List<KeyValuePair<string, string>>();
            foreach (KeyValuePair<string, string> requestParam in this.RequestParams)
            {
                if (requestParam.Key == "sign" || requestParam.Key == "sign_type")
                {
                    continue;
                }
                // Keys are lower-cased: App_Id and biz_content sign as "app_id=…&biz_content=…".
                // Two keys differing only in case both stay, and List.Sort is unstable, so their
                // relative order is not fixed.
                rawpostDatalist.Add(new KeyValuePair<string, string>(requestParam.Key.ToLower(), requestParam.Value));
            }

            rawpostDatalist.Sort(ComparisonKeyValuePair);
            StringBuilder signBuilder = new StringBuilder();
            foreach (var param in rawpostDatalist)
            {
                signBuilder.Append(param.Key).Append("=").Append(param.Value).Append("&");
            }
            // Drops the trailing &. With no parameters left, the builder is empty and Remove(-1,
            // 1) throws ArgumentOutOfRangeException.
            signBuilder.Remove(signBuilder.Length - 1, 1);
            

            // The finished string is signed as a whole; the sign parameter itself never enters it.
            return EncodeUtil.OAuthUrlEncode(RsaUtil.sign(signBuilder.ToString()));
        }

        public RequestSettings()
        {
        }
    }
    
    public class YunPrintUtil
    {

        public static YunPrintUtil GetInstance()
        {
            // Every caller shares the one instance held by InstanceHelper.
            return InstanceHelper<YunPrintUtil>.Instance;
        }

        //设备注册(查询)
        public void DeviceRegister()
        {
            DeviceRegisterParam biz = new DeviceRegisterParam();
            biz.deviceId = Config.yunPrint.DeviceId;
            biz.pid = Config.yunPrint.Pid;
            biz.deviceType = Config.yunPrint.DeviceType;
            biz.deviceBrand = Config.yunPrint.DeviceBrand;

            var request = RequestHelp.getBizApiProtocol("alipay.planet.ecoiot.openapi.device.register", biz);
            // The API method name is passed to both the request builder and DoPost.
            BizApiResult bizApiResult = HttpClient.DoPost<BizApiResult>("alipay.planet.ecoiot.openapi.device.register", request);
            Logger.Default.Info("DeviceRegister >> 虚拟终端注册 result = " + JsonConvert.SerializeObject(bizApiResult));
            // The raw response is turned back into text and parsed into the result type for this
            // call.
            DeviceRegisterResult response = Core.JsonObjectConverter<DeviceRegisterResult>.Instance.Convert(bizApiResult.response.ToString());
            if (!response.success)
            {
                Logger.Default.Error("DeviceRegister 设备注册异常", response);
                // The exception message carries sub_code, msg and sub_msg, so the caller can show
                // the API's reason.
                throw new Exception("设备注册异常,["+response.sub_code+"]"+response.msg+","+response.sub_msg);
            }
            else
            {
                // These are the MQTT connection details the later steps use. They are kept in
                // Config.yunPrint and written out by the Save below.
                Config.yunPrint.IsRegister = true;
                Config.yunPrint.ClientId = response.clientId;
                Config.yunPrint.IotDeviceId = response.deviceId;
                Config.yunPrint.DeviceName = response.deviceName;
                // The endpoint arrives as text and becomes the integer port.
                Config.yunPrint.Endpoint = Convert.ToInt32(response.endpoint);
                Config.yunPrint.MqttUrl = response.mqttUrl;
                Config.yunPrint.Password = response.password;
                Config.yunPrint.UserName = response.userName;
                Config.Save(Config.yunPrint);
            }
        }

        //物联网设备消息订阅
        public void TopicSubscribe()
        {
            if (!Config.yunPrint.IsRegister)
            {
                // Thrown before any request is sent; the same guard opens every call except
                // DeviceRegister and GetDeviceId.
                throw new Exception("虚拟终端未注册");
            }
            DeviceTopicSubsrcribeParam biz = new DeviceTopicSubsrcribeParam();
            biz.deviceId = Config.yunPrint.DeviceId;

            var request = RequestHelp.getBizApiProtocol("alipay.planet.ecoiot.openapi.topic.subscribe", biz);
            BizApiResult bizApiResult = HttpClient.DoPost<BizApiResult>("alipay.planet.ecoiot.openapi.topic.subscribe", request);
            Logger.Default.Info("TopicSubscribe >> 虚拟终端订阅 result = " + JsonConvert.SerializeObject(bizApiResult));
            DeviceTopicSubsrcribeResult response = Core.JsonObjectConverter<DeviceTopicSubsrcribeResult>.Instance.Convert(bizApiResult.response.ToString());
            if (!response.success)
            {
                Logger.Default.Error("DeviceRegister 虚拟终端订阅异常", response);
                throw new Exception("虚拟终端订阅异常," + "[" + response.sub_code + "]" + response.msg + "," + response.sub_msg);
            }
            else
            {
                // Only the flag is stored; this call returns nothing else to keep.
                Config.yunPrint.IsSubscribe = true;
                Config.Save(Config.yunPrint);
            }
        }

        //虚拟终端logout
        public void VirtualLogout()
        {
            if (!Config.yunPrint.IsRegister)
            {
                throw new Exception("虚拟终端未注册");
            }
            DeviceVirtualLogoutParam biz = new DeviceVirtualLogoutParam();
            biz.deviceId = Config.yunPrint.DeviceId;
            biz.pid = Config.yunPrint.Pid;
            biz.deviceBrand = Config.yunPrint.DeviceBrand;

            var request = RequestHelp.getBizApiProtocol("alipay.planet.ecoiot.openapi.device.delete", biz);
            BizApiResult bizApiResult = HttpClient.DoPost<BizApiResult>("alipay.planet.ecoiot.openapi.device.delete", request);
            Logger.Default.Info("VirtualLogout >> 虚拟终端注销 result = " + JsonConvert.SerializeObject(bizApiResult));
            DeviceVirtualLogoutResult response = Core.JsonObjectConverter<DeviceVirtualLogoutResult>.Instance.Convert(bizApiResult.response.ToString());
            if (!response.success)
            {
                Logger.Default.Error("VirtualLogout 虚拟终端注销异常", response);
                throw new Exception("虚拟终端注销异常," + "[" + response.sub_code + "]" + response.msg + "," + response.sub_msg);
            }
            else
            {
                // Resets every connection field to the unregistered defaults, with Endpoint back
                // to 1883, the standard MQTT port. DeviceId and TemplateId are kept, so
                // registering again uses the same device id.
                Config.yunPrint.IsRegister = false;
                Config.yunPrint.IsSubscribe = false;
                Config.yunPrint.ClientId = "";
                Config.yunPrint.IotDeviceId = "";
                Config.yunPrint.DeviceName = "";
                Config.yunPrint.Endpoint = 1883;
                Config.yunPrint.MqttUrl = "";
                Config.yunPrint.Password = "";
                Config.yunPrint.UserName = "";
                Config.Save(Config.yunPrint);
            }
        }

        //模板信息查询
        public void TemplateQuery()
        {
            if (!Config.yunPrint.IsRegister)
            {
                throw new Exception("虚拟终端未注册");
            }
            TemplateQueryParam biz = new TemplateQueryParam();
            biz.deviceBrand = Config.yunPrint.DeviceBrand;

            var request = RequestHelp.getBizApiProtocol("alipay.planet.ecoiot.openapi.template.query", biz);
            BizApiResult bizApiResult = HttpClient.DoPost<BizApiResult>("alipay.planet.ecoiot.openapi.template.query", request);
            Logger.Default.Info("TemplateQuery >> 模板信息查询 result = " + JsonConvert.SerializeObject(bizApiResult));
            TemplateQueryResult response = Core.JsonObjectConverter<TemplateQueryResult>.Instance.Convert(bizApiResult.response.ToString());
            if (!response.success)
            {
                Logger.Default.Error("TemplateQuery 模板信息查询异常", response);
                throw new Exception("模板信息查询异常," + "[" + response.sub_code + "]" + response.msg + "," + response.sub_msg);
            }
            else
            {
                // The template id stays in config for later use.
                Config.yunPrint.TemplateId = response.templateId;
                Config.Save(Config.yunPrint);
            }
        }

        //虚拟终端打印记录状态查询
        public void RecordQuery()
        {
            if (!Config.yunPrint.IsRegister)
            {
                throw new Exception("虚拟终端未注册");
            }
            StatusQueryParam biz = new StatusQueryParam();
            biz.deviceId = Config.yunPrint.DeviceId;
            biz.pid = Config.yunPrint.Pid;

            var request = RequestHelp.getBizApiProtocol("alipay.planet.ecoiot.openapi.record.query", biz);
            BizApiResult bizApiResult = HttpClient.DoPost<BizApiResult>("alipay.planet.ecoiot.openapi.record.query", request);
            Logger.Default.Info("RecordQuery >> 虚拟终端打印记录状态查询 result = " + JsonConvert.SerializeObject(bizApiResult));
            // Only success is checked; nothing from the result is stored.
            StatusQueryResult response = Core.JsonObjectConverter<StatusQueryResult>.Instance.Convert(bizApiResult.response.ToString());
            if (!response.success)
            {
                Logger.Default.Error("RecordQuery 虚拟终端打印记录状态查询异常", response);
                throw new Exception("虚拟终端打印记录状态查询异常," + "[" + response.sub_code + "]" + response.msg + "," + response.sub_msg);
            }
        }

        //虚拟终端打印记录状态修改
        public void StatusChange(string outBizNo)
        {
            if (!Config.yunPrint.IsRegister)
            {
                throw new Exception("虚拟终端未注册");
            }
            StatusChangeParam biz = new StatusChangeParam();
            biz.outBizNo = outBizNo;
            biz.pid = Config.yunPrint.Pid;
            // Every record passed in is always marked SUCCESS.
            biz.printStatus = "SUCCESS";

            var request = RequestHelp.getBizApiProtocol("alipay.planet.ecoiot.openapi.status.change", biz);
            BizApiResult bizApiResult = HttpClient.DoPost<BizApiResult>("alipay.planet.ecoiot.openapi.status.change", request);
            Logger.Default.Info("StatusChange >> 虚拟终端打印记录状态修改 result = " + JsonConvert.SerializeObject(bizApiResult));
            StatusChangeResult response = Core.JsonObjectConverter<StatusChangeResult>.Instance.Convert(bizApiResult.response.ToString());
            if (!response.success)
            {
                Logger.Default.Error("StatusChange 虚拟终端打印记录状态修改异常", response);
                throw new Exception("虚拟终端打印记录状态修改异常," + "[" + response.sub_code + "]" + response.msg + "," + response.sub_msg);
            }
        }

        //获取设备ID
        public string GetDeviceId()
        {
            // Once set, the id is returned unchanged, so it stays stable across calls and restarts
            // once saved.
            if (!string.IsNullOrEmpty(Config.yunPrint.DeviceId))
            {
                return Config.yunPrint.DeviceId;
            }
            var SysID =  ComputerUniqueHelper.GetSystemId(); //获取系统ID
            var CupID = ComputerUniqueHelper.GetCpuID();
            var DiskID = ComputerUniqueHelper.GetDiskID();
            // The three hardware ids are joined with no separator before hashing.
            var str = string.Format("{0}{1}{2}", SysID, CupID, DiskID);
            // The id is the prefix plus the first 15 characters of the MD5 string, upper-cased.
            var deviceId = "CLJ"+Md5Util.GetMD5Hash(str).Substring(0, 15).ToUpper();

            // The id is set in memory only. It reaches disk when a later Config.Save writes
            // Config.yunPrint, such as the one in DeviceRegister.
            Config.yunPrint.DeviceId = deviceId;
            return deviceId;
        }
    }
}
