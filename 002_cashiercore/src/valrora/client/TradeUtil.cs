/*
 * Takes a scanned payment code and an amount, charges them through the gateway on a background
 * task, and reports through static events. Pay builds a PayParam, optionally adds coupon codes as
 * goods details, and posts it. An order that finishes at once goes to doPaySuccess; a pending one
 * goes to PayPolling, which queries until the order ends, the timeout passes or isPayPolling is
 * cleared. doPaySuccess turns the query into an Order, raises hideForm and announces the amount.
 */
using cashier_common.util;
using cashier_common.util.Print.PModel;
using cashier_core.valrora.client.Params;
using cashier_core.valrora.client.Result;
using cashier_core.valrora.client.Util;
using cashier_core.util;
using cashier_core.util.core;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using cashier_common.client.Model;
using cashier_common.client.Util;

namespace cashier_core.valrora.client
{
    public class TradeUtil
    {
        /// <summary>
        /// Shared switch for the polling loop. Pay clears it at the start, so a loop still polling
        /// an earlier payment stops at its next check unless the flag has been set true again;
        /// doPaySuccess also clears it.
        /// </summary>
        public static bool isPayPolling = false;

        public delegate void PayMessage(string msg,int type);
        public static event PayMessage payMessage;
        /// <summary>
        /// Raises payMessage only when there is a subscriber. Handlers run on the calling thread,
        /// usually the background task.
        /// </summary>
        public static void showPayMsg(string msg, int type) {
            if(payMessage != null)
            {
                payMessage(msg, type);
            }
        }

  
       
        public delegate void HideForm(Order order);
        public static event HideForm hideForm;


  

        public static void Pay(string code, string fee)
        {
            isPayPolling = false;
            showPayMsg("扫描成功，正在支付...", 3);

            Task.Factory.StartNew(() =>
            {
                // The check runs inside the task, so an invalid code is reported asynchronously
                // and no request is sent.
                if (Common.ValidateCode(code.Trim()) == PayType.NOT_FOUND)
                {
                    showPayMsg("请扫描或输入正确的付款码", 2);
                    return;
                }
                try
                {
                    PayParam payParam = RequestHelp.payParam();
                    // The trimmed code is placed in channelExtra as the authCode field of a JSON
                    // string built by concatenation.
                    payParam.channelExtra = "{\"authCode\":\"" + code.Trim() + "\"}";
                    // RequestHelp.MONEY multiplies the amount by 100, so "12.34" becomes "1234".
                    // Bad input throws and is reported by the generic catch.
                    payParam.amount = RequestHelp.MONEY(fee.Trim());
                    if(Config.setting.couponVerification && Common.singleMarketList.Count>0)
                    {
                        List<GoodsDetail> goodsDetails = new List<GoodsDetail>();
                        foreach (string marketing in Common.singleMarketList)
                        {
                            if(!string.IsNullOrEmpty(marketing))
                            {
                                // All spaces are removed from the entry, so " 12 34 " becomes
                                // "1234", which is kept only if couponCodeLenght is at most 4.
                                // Each kept code becomes one goods item with quantity 1 and a
                                // fixed price text.
                                string markNo = marketing.Trim().Replace(" ", "");
                                if (markNo.Length >= Config.setting.couponCodeLenght)
                                {
                                    GoodsDetail goodsDetail = new GoodsDetail
                                    {
                                        goodsId = markNo,
                                        quantity = 1,
                                        price = "999999",
                                        goodsName = "卡券核销商品",
                                    };
                                    goodsDetails.Add(goodsDetail);
                                }
                            }
                        }
                        if(goodsDetails.Count>0)
                        {
                            JsonSerializerSettings settings = new JsonSerializerSettings();
                            settings.NullValueHandling = NullValueHandling.Ignore;
                            // The list is serialized indented with null fields left out, then
                            // stripped of line breaks and spaces to give compact JSON; spaces
                            // inside values are removed as well.
                            payParam.channelBizData =
                                JsonConvert.SerializeObject(goodsDetails, Formatting.Indented, settings)
                                .Replace("\r\n", "").Replace(" ", "");
                        }
                       
                    }
                    BaseResult baseResult = HttpClient.DoPost<BaseResult>(MethodPath.BAR_CODE_PAY, payParam);
                    Logger.Default.Info(string.Format("[支付结果]：{0}", JsonConvert.SerializeObject(baseResult)));
                    // A rejected request is reported with the gateway's code and message, and
                    // nothing else runs.
                    if (!baseResult.isSuccess)
                    {
                        Logger.Default.Warn("[支付异常]", baseResult);
                        showPayMsg(string.Format("支付失败{0},{1}", baseResult.code, baseResult.msg), 2);
                        return;
                    }
                    PayResult result = JsonObjectConverter<PayResult>.Instance.Convert(
                        baseResult.data.ToString());
                    // State "2" with bizRes goes straight to doPaySuccess, and without bizRes it
                    // is confirmed by polling. "3" shows errMsg, "1" polls, and any other value is
                    // a failure. A null orderState throws into the generic catch.
                    if (result.orderState.Equals("2"))
                    {
                        if(result.bizRes!=null)
                        {
                            doPaySuccess(JsonObjectConverter<PayQueryResult>.Instance.Convert(result.bizRes.ToString()));
                        }else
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
                catch(System.Net.WebException ex)
                {
                    Logger.Default.Error("[支付网络异常]", ex);
                    showPayMsg("网络异常：" + ex.Message, 2);
                }catch(Exception ex)
                {                    
                    showPayMsg("支付异常：" + ex.Message, 2);
                    Logger.Default.Error("[支付发生异常]", ex);
                }

            }).ContinueWith(t =>
            {
                // Runs only when an exception escapes the task's own catch blocks, for example
                // from a payMessage handler.
                AggregateException ex = t.Exception;
                showPayMsg("支付异常：" + ex.Message, 2);
                Logger.Default.Error("[支付异常]",ex);        
            }, TaskContinuationOptions.OnlyOnFaulted);
            


        }

      
        /// <summary>
        /// Blocks the calling thread, normally the task started by Pay. It ends without a message
        /// when isPayPolling turns false.
        /// </summary>
        public static void PayPolling(PayResult result, PayParam payParam)
        {
            showPayMsg("请等待顾客输入密码", 3);
            // The default of 30 seconds is replaced by PayWait seconds when PayWait is positive,
            // so PayWait 45 gives 45000 ms. The timeout is checked before each query.
            int timeout = 30 * 1000;
            if(Config.setting.PayWait>0)
            {
                timeout = Config.setting.PayWait * 1000;
            }
            int start = System.Environment.TickCount;
            while (isPayPolling)
            {
                if ((System.Environment.TickCount - start) > timeout)
                {
                    showPayMsg("支付超时,请和消费者确认支付结果", 2);                  
                    return;
                }
                try
                {
                    PayQueryParam payQueryParam = RequestHelp.payQueryParam();            
                    payQueryParam.payOrderId = result.payOrderId;
                    BaseResult queryResult = HttpClient.DoPost<BaseResult>(MethodPath.ORDER_QUERY, payQueryParam);
                    Logger.Default.Info(string.Format("[支付结果查询]：{0}", JsonConvert.SerializeObject(queryResult)));
                    // A rejected query is not final here; the loop keeps polling until the
                    // timeout.
                    if (queryResult.isSuccess)
                    {
                        PayQueryResult payQueryResult = JsonObjectConverter<PayQueryResult>.Instance.Convert(
                            queryResult.data.ToString());
                        // State "2" completes the payment and "1" keeps polling, while "3" or any
                        // other value shows errCode:errMsg and stops.
                        if (payQueryResult.state.Equals("2"))
                        {
                            doPaySuccess(payQueryResult);
                            break;
                        }
                        else if (payQueryResult.state.Equals("3"))
                        {
                            showPayMsg( string.Format("{0}:{1}", payQueryResult.errCode, payQueryResult.errMsg),5);
                            return;
                        }
                        else if (!payQueryResult.state.Equals("1"))
                        {
                            showPayMsg( string.Format("{0}:{1}", payQueryResult.errCode, payQueryResult.errMsg),5);
                            return;
                        }
                    }

                }
                catch (System.Net.WebException ex)
                {
                    // Network errors are only logged, so polling retries after the usual pause.
                    Logger.Default.Error("[支付状态查询发生网络异常]", ex);
                }catch(Exception ex)
                {                    
                    // Any other exception, including a parse failure inside doPaySuccess, stops
                    // polling with this message.
                    Logger.Default.Error("[支付结果查询异常]", ex);
                    showPayMsg("支付异常,请和消费者确认支付结果", 2);
                    break;
                }

                // QueryInterval is passed straight to Thread.Sleep, so it is in milliseconds.
                Thread.Sleep(Config.setting.QueryInterval);

            }
        }


        public static void doPaySuccess(PayQueryResult queryResult)
        {
            // Clearing the flag ends any other polling loop, and clearing singleMarketList keeps
            // used coupon codes out of the next payment.
            isPayPolling = false;
            Common.singleMarketList.Clear();
            Order order = BeanUtils.Mapper<Order, PayQueryResult>(queryResult);
            order.wayName = Common.payWayName(queryResult.wayCode);
            // createdAt and successTime must be numeric strings for long.Parse; anything else
            // throws to the caller.
            order.createdAt = Common.UnixTimeToString(long.Parse(queryResult.createdAt));
            order.successTime = Common.UnixTimeToString(long.Parse(queryResult.successTime));
            // The amount is reformatted by Common.MONEY, and that text is used both for display
            // and in the voice message.
            order.amount = Common.MONEY(queryResult.amount);
            order.stateName = Common.GetPayStatus(queryResult.state);
            if (hideForm != null)
            {
                hideForm(order);
            }
            //播报语音
            Task.Factory.StartNew(() =>
            {
                // Speech runs on its own task after hideForm, and only when IsVoice is on. The
                // voice type is passed as its int value.
                if (Config.setting.IsVoice)
                {
                    SpeakHelper.Speak(string.Format("成功收款{0}元", order.amount), (int)VoiceType.Payment, order.amount);
                }
            });
        }
    }
}
