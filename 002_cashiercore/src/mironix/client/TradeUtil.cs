/*
 * Runs a barcode payment in the background and follows it to a final state, reporting progress
 * through static events. Pay checks the scanned code and sends the charge through
 * HttpClient.DoPost. It then finishes at once, reports a failure, or hands off to PayPolling on
 * the same background thread. PayPolling queries the order until it gets a final status, an error
 * or the configured timeout. doPaySuccess maps whichever reply reported success to PaySuccess,
 * raises hideForm and may announce the amount.
 */
using cashier_common.client.Util;
using cashier_common.util;
using cashier_core.mironix.client.Params;
using cashier_core.mironix.client.Result;
using cashier_core.mironix.client.Util;
using cashier_core.mironix.client.model;
using Newtonsoft.Json;
using System;
using System.Net;
using System.Threading;
using System.Threading.Tasks;

namespace cashier_core.mironix.client
{
    public class TradeUtil
    {
        public static event PayMessage payMessage;
        /// <summary>
        /// The int is a display code passed through unchanged; this file sends 2, 3 and 5. Handlers
        /// run on the thread that raises the message, usually a thread-pool thread.
        /// </summary>
        public delegate void PayMessage(String msg, int type);
        public static void showPayMsg(String msg, int type)
        {
            payMessage?.Invoke(msg, type);
        }
        public static event HideForm hideForm;
        public delegate void HideForm(PaySuccess success);

        /// <summary>
        /// Returns once the task is queued; results come back only through payMessage and hideForm.
        /// </summary>
        public static void Pay(String code, String fee)
        {
            showPayMsg("扫描成功，正在支付...", 3);
            Task.Factory.StartNew(() =>
            {
                // This check runs outside the try, so a null code or a throw from ValidateCode is
                // reported only by the OnlyOnFaulted continuation below.
                if (Common.ValidateCode(code.Trim()) == PayType.None)
                {
                    showPayMsg("请扫描或输入正确的付款码", 2);
                    return;
                }
                try
                {
                    var param = RequestHelp.payParam();
                    param.auth_code = code.Trim();
                    // RequestHelp.MONEY turns yuan text into cents, so "0.5" gives "50"; bad text
                    // throws and lands in the generic catch.
                    param.amount = RequestHelp.MONEY(fee.Trim());
                    var result = HttpClient.DoPost<PayResult>(MethodPath.BAR_CODE_PAY, param);
                    if (!result.isRespSuccess)
                    {
                        Logger.Default.Warn("[支付异常]", result);
                        showPayMsg(String.Format("支付失败{0}", result.resp_msg), 2);
                        return;
                    }
                    if (!result.isResultSuccess)
                    {
                        Logger.Default.Warn("[支付异常]", result);
                        showPayMsg(String.Format("支付失败{0},{1}", result.error_code, result.error_msg), 2);
                        return;
                    }
                    // Status 2 succeeds at once from the pay reply, 8 shows the gateway's error
                    // text, 0 starts polling, and anything else is a failure.
                    if (result.status.Equals("2"))
                    {
                        doPaySuccess(null, result);
                    }
                    else if (result.status.Equals("8"))
                    {
                        showPayMsg(result.error_msg, 2);
                    }
                    else if (result.status.Equals("0"))
                    {
                        PayPolling(result, param);
                    }
                    else
                    {
                        showPayMsg(String.Format("支付失败{0},{1}", result.error_code, result.error_msg), 2);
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
                var ex = t.Exception;
                showPayMsg("支付异常：" + ex.Message, 2);
                Logger.Default.Error("[支付异常]", ex);
            }, TaskContinuationOptions.OnlyOnFaulted);
        }

        public static void PayPolling(PayResult result, PayParam payParam)
        {
            showPayMsg("请等待顾客输入密码", 3);
            int timeout = 30000;
            // PayWait is in seconds and replaces the 30000 ms default only when positive; for
            // example, 45 gives 45000 ms.
            if (Config.setting.PayWait > 0)
            {
                timeout = Config.setting.PayWait * 1000;
            }
            int start = Environment.TickCount;
            while (true)
            {
                if (Environment.TickCount - start > timeout)
                {
                    showPayMsg("支付超时,请和消费者确认支付结果", 2);
                    return;
                }
                try
                {
                    var queryParam = RequestHelp.payQueryParam();
                    queryParam.mironix_order_id = result.mironix_order_id;
                    var queryResult = HttpClient.DoPost<PayQueryResult>(MethodPath.ORDER_QUERY, queryParam);
                    Logger.Default.Info(String.Format("[支付结果查询]：{0}", JsonConvert.SerializeObject(queryResult)));
                    // When the envelope code fails, nothing is shown and the loop does not break,
                    // so it keeps querying until a later reply or the timeout.
                    if (queryResult.isRespSuccess)
                    {
                        if (!queryResult.isResultSuccess)
                        {
                            showPayMsg(String.Format("{0}:{1}", queryResult.error_code, queryResult.error_msg), 5);
                            break;
                        }
                        if (queryResult.status.Equals("2"))
                        {
                            doPaySuccess(queryResult, null);
                            break;
                        }
                        if (queryResult.status.Equals("8"))
                        {
                            showPayMsg(queryResult.error_msg, 2);
                            break;
                        }
                        // Status 0 is the only one that keeps polling; any unlisted status stops
                        // with its error code and message.
                        if (!queryResult.status.Equals("0"))
                        {
                            showPayMsg(String.Format("{0}:{1}", queryResult.error_code, queryResult.error_msg), 5);
                            break;
                        }
                    }
                }
                catch (WebException ex)
                {
                    // Network errors are only logged, and the query is retried after the usual
                    // pause.
                    Logger.Default.Error("[支付状态查询发生网络异常]", ex);
                }
                catch (Exception ex)
                {
                    Logger.Default.Error("[支付结果查询异常]", ex);
                    showPayMsg("支付异常,请和消费者确认支付结果", 2);
                    break;
                }
                // QueryInterval is passed to Thread.Sleep, so it is read as milliseconds.
                Thread.Sleep(Config.setting.QueryInterval);
            }
        }

        /// <summary>
        /// Callers pass one non-null reply. If both were given, the PayResult mapping would be
        /// kept, since it is assigned last.
        /// </summary>
        public static void doPaySuccess(PayQueryResult queryResult, PayResult result)
        {
            PaySuccess success = null;
            if (queryResult != null)
            {
                success = BeanUtils.Mapper<PaySuccess, PayQueryResult>(queryResult);
            }
            if (result != null)
            {
                success = BeanUtils.Mapper<PaySuccess, PayResult>(result);
            }
            // hideForm gets the result before speech starts. The speech runs on a separate task,
            // so this method returns without waiting for it.
            hideForm?.Invoke(success);
            Task.Factory.StartNew(() =>
            {
                if (Config.setting.IsVoice)
                {
                    SpeakHelper.Speak(String.Format("成功收款{0}元", Common.MONEY(success.settlement_amount)), (int)cashier_common.client.Model.VoiceType.Payment, Common.MONEY(success.settlement_amount));
                }
            });
        }
    }
}
