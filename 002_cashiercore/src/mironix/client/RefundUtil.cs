/*
 * Runs a refund in the background and follows it to a final state, reporting progress through
 * static events. Refund builds the request and sends it through HttpClient.DoPost. If the reply
 * shows the refund accepted but not final, Refund calls RefundPolling on the same background
 * thread. RefundPolling queries every two seconds for up to twenty seconds and passes a final
 * success to doRefundSuccess, which raises hideRefundForm and may speak the amount. Failures at
 * each stage are logged and shown through refundMessage.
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
    public class RefundUtil
    {
        public static event RefundMessage refundMessage;
        /// <summary>
        /// The int is a display code passed through unchanged; this file sends 2, 3 and 5. Handlers
        /// run on whichever thread raises the message, which is mostly a thread-pool thread.
        /// </summary>
        public delegate void RefundMessage(String msg, int type);

        public static void showrefundMsg(String msg, int type)
        {
            refundMessage?.Invoke(msg, type);
        }

        /// <summary>
        /// Raised by doRefundSuccess, which RefundPolling calls on status 11, and carries the
        /// mapped query reply.
        /// </summary>
        public static event HideRefundForm hideRefundForm;

        public delegate void HideRefundForm(ReturnSuccess success);

        /// <summary>
        /// Returns as soon as the task is queued; the outcome arrives only through the two events.
        /// </summary>
        public static void Refund(String refundAmt, String oriReqMsgId)
        {
            showrefundMsg("退款申请中", 3);
            Task.Factory.StartNew(() =>
            {
                try
                {
                    var param = RequestHelp.refundParam();
                    param.refund_amount = Common.MONEYTOFEN(refundAmt.Trim());
                    param.mironix_order_id = oriReqMsgId;
                    var result = HttpClient.DoPost<RefundResult>(MethodPath.ORDER_REFUND, param);
                    // The envelope code is checked before the business result code, and each
                    // failure ends the task with its own message.
                    if (!result.isRespSuccess)
                    {
                        Logger.Default.Warn("[退款异常]", result);
                        showrefundMsg(String.Format("退款失败{0}", result.resp_msg), 2);
                        return;
                    }
                    if (!result.isResultSuccess)
                    {
                        Logger.Default.Warn("[退款异常]", result);
                        showrefundMsg(String.Format("退款失败{0},{1}", result.error_code, result.error_msg), 2);
                        return;
                    }
                    // Status 10 or 11 starts polling, 12 shows the gateway's error text, and
                    // anything else is reported as a failure with its code and message.
                    if (result.status.Equals("10") || result.status.Equals("11"))
                    {
                        showrefundMsg("申请成功，状态查询中", 3);
                        RefundPolling(result);
                    }
                    else if (result.status.Equals("12"))
                    {
                        showrefundMsg(result.error_msg, 2);
                    }
                    else
                    {
                        showrefundMsg(String.Format("退款失败{0},{1}", result.error_code, result.error_msg), 2);
                    }
                }
                catch (WebException ex)
                {
                    Logger.Default.Error("[退款网络异常]", ex);
                    showrefundMsg("网络异常：" + ex.Message, 2);
                }
                catch (Exception ex)
                {
                    Logger.Default.Error("[退款发生异常]", ex);
                    showrefundMsg("退款异常：" + ex.Message, 2);
                }
            }).ContinueWith(t =>
            {
                // Reached only when something escapes the inner catches, such as a handler that
                // throws while a message is being shown; t.Exception is an AggregateException
                // wrapping it.
                var ex = t.Exception;
                Logger.Default.Error("[异步退款异常]", ex);
                showrefundMsg("退款异常：" + ex.Message, 2);
            }, TaskContinuationOptions.OnlyOnFaulted);
        }

        public static void RefundPolling(RefundResult refundResult)
        {
            int timeout = 20000;
            int start = Environment.TickCount;
            while (true)
            {
                // TickCount is in milliseconds. The subtraction still gives the elapsed time
                // across a TickCount wraparound as long as int arithmetic is unchecked.
                if (Environment.TickCount - start > timeout)
                {
                    showrefundMsg("查询超时,请和消费者确认退款结果", 5);
                    return;
                }
                try
                {
                    var queryParam = RequestHelp.refundQueryParam();
                    queryParam.mironix_order_id = refundResult.mironix_order_id.ToString();
                    queryParam.mironix_refund_id = refundResult.mironix_refund_id.ToString();
                    var queryResult = HttpClient.DoPost<RefundQueryResult>(MethodPath.ORDER_QUERY_REFUND, queryParam);
                    Logger.Default.Info(String.Format("[退款结果查询]：{0}", JsonConvert.SerializeObject(queryResult)));
                    if (!queryResult.isRespSuccess)
                    {
                        showrefundMsg("查询失败," + queryResult.resp_msg, 5);
                        break;
                    }
                    if (!queryResult.isResultSuccess)
                    {
                        showrefundMsg("查询失败," + queryResult.error_msg, 5);
                        break;
                    }
                    // Status 11 is final success and 12 is final failure; any other status falls
                    // through to another query after the sleep.
                    if (queryResult.status.Equals("11"))
                    {
                        doRefundSuccess(queryResult);
                        break;
                    }
                    if (queryResult.status.Equals("12"))
                    {
                        showrefundMsg("退款失败," + queryResult.error_msg, 5);
                        break;
                    }
                }
                catch (WebException ex)
                {
                    // Network errors are only logged, so the loop retries until the timeout.
                    Logger.Default.Error("[退款状态查询发生网络异常]", ex);
                }
                catch (Exception ex)
                {
                    Logger.Default.Error("[退款结果查询异常]", ex);
                    showrefundMsg("查询异常,请和消费者确认支付结果", 2);
                    break;
                }
                // With a 20000 ms limit and 2000 ms pauses, about ten queries are made, and fewer
                // when requests are slow.
                Thread.Sleep(2000);
            }
        }

        public static void doRefundSuccess(RefundQueryResult queryResult)
        {
            ReturnSuccess success = BeanUtils.Mapper<ReturnSuccess, RefundQueryResult>(queryResult);
            hideRefundForm?.Invoke(success);
            // Speech runs on its own task, so the calling thread does not wait on SpeakRefund.
            Task.Factory.StartNew(() =>
            {
                if (Config.setting.IsVoice)
                {
                    SpeakHelper.SpeakRefund(String.Format("成功退款{0}元", Common.MONEY(success.refund_amount)));
                }
            });
        }
    }
}
