/*
 * Calls the merchant server's terminal endpoints and unwraps their BaseResult envelope, turning
 * the data field into its string form and parsing it again into a typed result. Every call fills a
 * MethodPath template through merchantApiUrl and goes out through HttpClient. The two activation
 * calls throw on an unsuccessful reply, while the list and total queries return null.
 * CheckValidity builds on activationQuery and sets Config.terminal.Validity to false once it finds
 * the terminal stopped, rebound or expired.
 */
using cashier_common.util;
using cashier_core.merchant.result;
using cashier_core.merchant.util;
using cashier_core.util.core;
using System;

namespace cashier_core.merchant
{
    /// <summary>
    /// 插件调用api接口
    /// </summary>
    public class MerchantApiUtil
    {
        /// <summary>
        /// 商户接口拼接
        /// </summary>
        /// <param name="url"></param>
        /// <param name="code"></param>
        /// <returns></returns>
        private static string merchantApiUrl(string url, string code)
        {
            // An explicit code wins over the stored terminal code. For example, ACTIVATION with
            // code ABC gives /api/anon/cashier/pluginActive/ABC. With neither code present the
            // method throws before any request is sent.
            if (!string.IsNullOrEmpty(code))
            {
                return string.Format(url, code);
            }
            else if (!string.IsNullOrEmpty(Config.terminal.code))
            {
                return string.Format(url, Config.terminal.code);
            }
            throw new Exception("未激活！！！");
        }

        /// <summary>
        /// 激活
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public static TerminalInfoResult activation(string code)
        {
            var response = HttpClient.DoPost<BaseResult>(merchantApiUrl(MethodPath.ACTIVATION, code), null);
            // On success the data field's string form is parsed a second time into
            // TerminalInfoResult. An unsuccessful reply throws an exception carrying the server's
            // msg.
            if (response.isSuccess)
            {
                return JsonObjectConverter<TerminalInfoResult>.Instance.Convert(response.data.ToString());
            }
            else if (!response.isSuccess)
            {
                throw new Exception(response.msg);
            }
            return null;
        }

        /// <summary>
        /// 激活信息查询
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public static TerminalInfoResult activationQuery(string code)
        {
            var response = HttpClient.DoGet<BaseResult>(merchantApiUrl(MethodPath.CODE_QUERY, code), null);
            if (response.isSuccess)
            {
                return JsonObjectConverter<TerminalInfoResult>.Instance.Convert(response.data.ToString());
            }
            else if (!response.isSuccess)
            {
                throw new Exception(response.msg);
            }
            return null;
        }

        /// <summary>
        /// 查询订单列表
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public static OrderListResult queryOrderList(string param)
        {
            // param is appended raw after the filled path, so it must already carry its own
            // leading ? and its encoding, as ORDER_TOTAL_PARAM does. The stored terminal code is
            // always used here because null is passed as the code.
            var response = HttpClient.DoGet<BaseResult>(merchantApiUrl(MethodPath.ORDER_LIST, null) + param, null);
            if (response.isSuccess)
            {
                return JsonObjectConverter<OrderListResult>.Instance.Convert(response.data.ToString());
            }

            // A failed reply gives null rather than an exception, so callers must check for null.
            return null;
        }

        public static RefundListResult queryRefundList(string param)
        {
            var response = HttpClient.DoGet<BaseResult>(merchantApiUrl(MethodPath.REFUND_LIST, null) + param, null);
            if (response.isSuccess)
            {
                return JsonObjectConverter<RefundListResult>.Instance.Convert(response.data.ToString());
            }

            return null;
        }

        /// <summary>
        /// 当日数据
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public static OrderCountInfoResult queryOrderCount(string param)
        {
            // OrderCountResult already types its data, so no second JSON conversion happens. The
            // path used is TOTAL_NEW.
            var response = HttpClient.DoGet<OrderCountResult>(merchantApiUrl(MethodPath.TOTAL_NEW, null) + param, null);
            if (response.isSuccess)
            {
                return response.data;
            }
            return null;
        }

        public static InvoiceResult getInvoiceUrl(string orderId)
        {
            try
            {
                // The order id, not the terminal code, fills the INVOICE template. An empty id
                // falls back to the terminal code.
                var response = HttpClient.DoGet<BaseResult>(merchantApiUrl(MethodPath.INVOICE, orderId), null);
                if (response.isSuccess)
                {
                    return JsonObjectConverter<InvoiceResult>.Instance.Convert(response.data.ToString());
                }
            } catch (Exception e)
            {
                // Any failure, including network errors and a missing terminal code, is logged
                // here and ends in a null result.
                Logger.Default.Info("[开票异常]", e);
            }
            return null;
        }

        /// <summary>
        /// 检查终端过期时间
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public static bool CheckValidity(string code)
        {
            if (string.IsNullOrEmpty(code))
            {
                return true;
            }
            /// 检查是否已经失效，失效不再请求
            if (!Config.terminal.Validity)
            {
                // Once the flag is false it stays false in Config.terminal, and later calls return
                // at once without contacting the server.
                return false;
            }
            try
            {
                var terminalInfo = activationQuery(code);
                if (terminalInfo != null)
                {
                    Logger.Default.Info("激活状态 >> " + terminalInfo.state);
                    // 校验是否已停用
                    if (terminalInfo.state == 0)
                    {
                        Config.terminal.Validity = false;
                        return false;
                    }
                    // 校验本地配置与服务器配置是否一致
                    if (!terminalInfo.cdKey.Equals(Config.terminal.code) || !terminalInfo.appId.Equals(Config.terminal.appId) || !terminalInfo.mchNo.Equals(Config.terminal.mchNo) || !terminalInfo.storeId.Equals(Config.terminal.storeId))
                    {
                        // Reached when any of the four ids differs from the local config under
                        // case-sensitive Equals. One difference marks the terminal invalid. A null
                        // id in the reply throws instead, and the catch below then reports the
                        // terminal valid.
                        Logger.Default.Info(string.Format("绑定商户不一致 >> code：{0} appId：{1} mchNo：{2} storeId：{3}", terminalInfo.cdKey, terminalInfo.appId, terminalInfo.mchNo, terminalInfo.storeId));
                        Config.terminal.Validity = false;
                        return false;
                    }
                    Logger.Default.Info("过期时间 >> " + terminalInfo.expiredTime);
                    // 0 表示永不过期
                    if (terminalInfo.expiredTime.Equals("0"))
                    {
                        return true;
                    }
                    DateTime endDate = DateTime.Now.Date;
                    // Convert.ToDateTime parses with the current culture. A date-only value parses
                    // to midnight, and endDate is also midnight, so the terminal stays valid
                    // through the whole expiry day and fails from the next day on.
                    DateTime expiredTime = Convert.ToDateTime(terminalInfo.expiredTime);
                    if (endDate > expiredTime)
                    {
                        Config.terminal.Validity = false;
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                // Network errors, failure replies thrown by activationQuery and unparsable dates
                // all end here and leave the terminal reported valid. A null terminalInfo also
                // falls through to true.
                Logger.Default.Info("[过期时间校验异常]", ex);
            }
            return true;
        }
    }
}
