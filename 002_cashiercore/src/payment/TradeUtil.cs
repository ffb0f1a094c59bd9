/*
 * Takes a scanned payment code and an amount, submits a barcode payment on a background task, and
 * polls the order until it is paid, fails or times out. Pay builds the request, may attach coupon
 * item codes from Common.singleMarketList, and then either finishes at once through doPaySuccess
 * or hands off to PayPolling on the same task. The static isPayPolling flag keeps the polling loop
 * alive: Pay clears it at the start and doPaySuccess clears it on success. Status text reaches the
 * UI through payMessage and the finished Order through hideForm, both raised on the worker thread.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using cashier_core.payment.core;
using cashier_core.payment.param;
using cashier_core.payment.result;
using cashier_core.payment.util;
using cashier_core.util;
using cashier_core.util.core;
using cashier_common.util;
using cashier_common.util.Print.PModel;
using cashier_common.client.Model;
using cashier_common.client.Util;

namespace cashier_core.payment
{
    public class TradeUtil
    {
        /// <summary>
        /// Raised from doPaySuccess with the Order filled in for display.
        /// </summary>
        public delegate void HideForm(Order order);
        public static event HideForm hideForm;

        /// <summary>
        /// Carries all status text. In this file type 3 is progress, 2 is most failures and
        /// timeouts, and 5 is failures reported while polling.
        /// </summary>
        public delegate void PayMessage(String msg, int type);
        public static event PayMessage payMessage;
        /// <summary>
        /// Shared by every call. PayPolling loops only while it is true, so clearing it ends a
        /// running loop at its next check.
        /// </summary>
        public static bool isPayPolling = false;

        public static void showPayMsg(string msg, int type)
        {
            if (payMessage != null)
            {
                payMessage(msg, type);
            }
        }

        public static void Pay(string code, string fee)
        {
            // Cleared before the new payment starts, so a loop from an earlier payment that checks
            // the flag before it is set again will exit.
            isPayPolling = false;
            showPayMsg("扫描成功，正在支付...", 3);
            Task.Factory.StartNew(() =>
            {
                // Runs outside the try block, so a null code faults the task and the continuation
                // below reports it. A NOT_FOUND code type stops here with a prompt to rescan.
                if (Common.ValidateCode(code.Trim()).Equals(PayType.NOT_FOUND))
                {
                    showPayMsg("请扫描或输入正确的付款码", 2);
                    return;
                }
                try
                {
                    PayParam payParam = RequestHelp.payParam();
                    // The trimmed auth code is sent to the channel as a one-field JSON object.
                    payParam.channelExtra = "{\"authCode\":\"" + code.Trim() + "\"}";
                    // The fee is converted from yuan to fen. Bad input throws into the general
                    // catch.
                    payParam.amount = RequestHelp.MONEY(fee.Trim());
                    
                    if (Config.setting.couponVerification && Common.singleMarketList.Count > 0)//单品核销
                    {
                        List<GoodsDetail> goodsDetailList = new List<GoodsDetail>();
                        foreach (string itemCode in Common.singleMarketList)
                        {
                            if (!string.IsNullOrEmpty(itemCode))
                            {
                                string markNo = itemCode.Trim().Replace(" ", "");
                                // Example: with couponCodeLenght 12, " 1234 5678 9012 " becomes
                                // 123456789012 and is kept as a one-unit item, while "1234" is
                                // dropped.
                                if (markNo.Length>= Config.setting.couponCodeLenght)//最低长度核销
                                {
                                    //构建商品明细
                                    GoodsDetail detail = new GoodsDetail
                                    {
                                        goodsId = markNo,
                                        quantity = 1,
                                        price = "999999",
                                        goodsName = "卡券核销商品"
                                    };
                                    goodsDetailList.Add(detail);
                                }
                            }

                        }
                        if (goodsDetailList.Count > 0)
                        {
                            var setting = new Newtonsoft.Json.JsonSerializerSettings
                            {
                                NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore
                            };
                            // Serialized without null fields, then line breaks and spaces are
                            // stripped, which also removes any spaces inside values. If no entry
                            // qualifies, channelBizData stays unset.
                            payParam.channelBizData = Newtonsoft.Json.JsonConvert.SerializeObject(goodsDetailList, Newtonsoft.Json.Formatting.Indented, setting).Replace("\r\n", "").Replace(" ", "");
                        }
                       
                    }

                    var baseRes = HttpClient.DoPost<BaseResult>(MethodPath.BAR_CODE_PAY, payParam);
                    Logger.Default.Info(string.Format("[支付结果]：{0}", Newtonsoft.Json.JsonConvert.SerializeObject(baseRes)));
                    if (!baseRes.isSuccess)
                    {
                        Logger.Default.Warn("[支付异常]", baseRes);
                        showPayMsg(string.Format("支付失败{0},{1}", baseRes.code, baseRes.msg), 2);
                        return;
                    }
                    var result = JsonObjectConverter<PayResult>.Instance.Convert(baseRes.data.ToString());
                    // State 2 with payOrderInfo finishes at once. State 2 without it, or state 1,
                    // starts polling. State 3 shows errMsg, and any other state shows the code and
                    // message.
                    if (result.orderState.Equals("2"))
                    {
                        if (result.payOrderInfo != null)
                        {
                            var payRes = JsonObjectConverter<PayQueryResult>.Instance.Convert(result.payOrderInfo.ToString());
                            doPaySuccess(payRes);
                        }
                        else
                        {
                            isPayPolling = true;
                            PayPolling(result, payParam);
                        }
                    }
                    else if (result.orderState.Equals("3"))
                    {
                        showPayMsg(result.errMsg, 2);
                    }
                    else if (result.orderState.Equals("1"))
                    {
                        isPayPolling = true;
                        PayPolling(result, payParam);
                    }
                    else
                    {
                        showPayMsg(string.Format("支付失败{0},{1}", result.errCode, result.errMsg), 2);
                    }

                }
                catch (WebException ex)
                {
                    Logger.Default.Error("[支付网络异常]", ex);
                    showPayMsg("网络异常：" + ex.Message, 2);
                }
                catch (Exception ex)
                {
                    showPayMsg("支付异常：" + ex.Message, 2);
                    Logger.Default.Error("[支付发生异常]", ex);
                }
            }).ContinueWith(t =>
            {
                // Runs only when an exception escapes the lambda, such as Trim on a null code
                // above or a payMessage handler that throws.
                var e = t.Exception;
                showPayMsg("支付异常：" + e.Message, 2);
                Logger.Default.Error("[支付异常]", e);
            }, TaskContinuationOptions.OnlyOnFaulted);
        }


        /// <summary>
        /// Blocks the task thread, querying the order until it succeeds or fails, the wait runs
        /// out, or isPayPolling is cleared.
        /// </summary>
        public static void PayPolling(PayResult result, PayParam payParam)
        {
            showPayMsg("请等待顾客输入密码", 3);

            // The default wait is 30 seconds. A positive PayWait replaces it in seconds, so
            // PayWait 45 gives 45000 ms.
            int timeout = 1000 * 30;
            if (Config.setting.PayWait > 0)
            {
                timeout = Config.setting.PayWait * 1000;
            }
            int startTick = Environment.TickCount;
            while (isPayPolling)
            {
                if (Environment.TickCount - startTick > timeout)
                {
                    showPayMsg("支付超时,请和消费者确认支付结果", 2);
                    return;
                }
                try
                {
                    var queryParam = RequestHelp.payQueryParam();
                    queryParam.payOrderId = result.payOrderId;
                    var returnData = HttpClient.DoPost<BaseResult>(MethodPath.ORDER_QUERY, queryParam);
                    Logger.Default.Info(string.Format("[支付结果查询]：{0}", Newtonsoft.Json.JsonConvert.SerializeObject(returnData)));

                    // A response that is not successful is neither reported nor ends the loop; the
                    // loop waits and queries again until the timeout.
                    if (returnData.isSuccess)
                    {
                        var payRes = JsonObjectConverter<PayQueryResult>.Instance.Convert(returnData.data.ToString());
                        // Only state 1 keeps polling. State 2 succeeds, and 3 or any other state
                        // shows errCode:errMsg and stops.
                        if (payRes.state.Equals("2"))
                        {
                            doPaySuccess(payRes);
                            break;
                        }
                        else if (payRes.state.Equals("3"))
                        {
                            showPayMsg(string.Format("{0}:{1}", payRes.errCode, payRes.errMsg), 5);
                            break;
                        }
                        else if (!payRes.state.Equals("1"))
                        {
                            showPayMsg(string.Format("{0}:{1}", payRes.errCode, payRes.errMsg), 5);
                            break;
                        }
                    }
                }
                catch (WebException ex)
                {
                    // Network errors are only logged, so the loop retries. Any other exception,
                    // including a parse error in doPaySuccess, is reported and stops the loop.
                    Logger.Default.Error("[支付状态查询发生网络异常]", ex);
                }
                catch (Exception ex)
                {
                    Logger.Default.Error("[支付结果查询异常]", ex);
                    showPayMsg("支付异常,请和消费者确认支付结果", 2);
                    break;
                }
                // QueryInterval goes to Thread.Sleep, so it is in milliseconds. A value of 0 only
                // yields before the next query.
                Thread.Sleep(Config.setting.QueryInterval);
            }
        }
        /// <summary>
        /// 支付成功后处理
        /// </summary>

        public static void doPaySuccess(PayQueryResult queryResult)
        {
            // Clearing the flag first stops any loop still running. Clearing singleMarketList
            // keeps this payment's coupon codes out of the next one.
            isPayPolling = false;
            Common.singleMarketList.Clear();
            Order order = BeanUtils.Mapper<Order, PayQueryResult>(queryResult);
            order.wayName = Common.payWayName(queryResult.wayCode);
            // createdAt and successTime must be numeric Unix times, or long.Parse throws.
            order.createdAt = Common.UnixTimeToString(long.Parse(queryResult.createdAt));
            order.successTime = Common.UnixTimeToString(long.Parse(queryResult.successTime));
            order.amount = Common.MONEY(queryResult.amount);
            order.stateName = Common.GetPayStatus(queryResult.state);
            // Handlers run synchronously on the worker thread, before speech starts.
            if (hideForm != null)
            {
                hideForm(order);
            }
            // Speech runs on its own task, so it does not block the thread that reported success.
            Task.Factory.StartNew(() =>
            {
                if (Config.setting.IsVoice)
                {
                    SpeakHelper.Speak(string.Format("成功收款{0}元", order.amount), (int)VoiceType.Payment, order.amount);
                }
            });
        }
    }
}
