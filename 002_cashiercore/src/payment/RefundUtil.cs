/*
 * Sends a refund request on a background task, then polls the refund's status until it succeeds,
 * fails or times out. Refund stores the original payment in a static field and posts the refund.
 * If the refund is accepted, Refund calls RefundPolling on the same task. A successful poll goes
 * to doRefundSuccess, which builds a RefundInfo, raises hideRefundForm and may speak the amount.
 * Progress and errors reach the UI only through the refundMessage event, with a numeric type per
 * message, and both events fire on the worker thread rather than the caller's.
 */
using System;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using cashier_core.payment.core;
using cashier_core.payment.param;
using cashier_core.payment.result;
using cashier_core.payment.util;
using cashier_core.payment;
using cashier_core.util;
using cashier_core.util.core;
using cashier_common.util;
using cashier_common.client.Util;
using cashier_common.util.Print.PModel;

namespace cashier_core.payment
{
    public class RefundUtil
    {
        /// <summary>
        /// Raised once per completed refund, with the RefundInfo that doRefundSuccess has filled
        /// for display.
        /// </summary>
        public delegate void HideRefundForm(RefundInfo refund);
        public static event HideRefundForm hideRefundForm;

        /// <summary>
        /// Carries every status text from this class. In this file type 3 marks in-progress
        /// notices, 2 marks most failures and 5 marks outcomes and timeouts reported while polling.
        /// </summary>
        public delegate void RefundMessage(String msg, int type);
        public static event RefundMessage refundMessage;

        //支付受理响应包
        private static PayQueryResult payInfo;

        /// <summary>
        /// Checks the event for null, so messages are silently dropped when nobody has subscribed.
        /// </summary>
        public static void showrefundMsg(string msg, int type)
        {
            if (refundMessage != null)
            {
                refundMessage(msg, type);
            }
        }

        public static void Refund(string refundAmt, string oriReqMsgId, PayQueryResult payQueryResult)
        {
            showrefundMsg("退款申请中", 3);
            // Stored because doRefundSuccess later reads wayCode from it. A second Refund started
            // before the first finishes replaces it.
            payInfo = payQueryResult;
            // Everything after the first message runs on a thread-pool task, so Refund returns at
            // once and results arrive only through events.
            Task.Factory.StartNew(() =>
            {
                try
                {
                    RefundParam refundParam = RequestHelp.refundParam();
                    refundParam.payOrderId = oriReqMsgId;
                    // A null refundAmt throws inside Trim here, and the general catch below
                    // reports it.
                    refundParam.refundAmount = Common.MONEYTOFEN(refundAmt.Trim());
                    var baseRes = HttpClient.DoPost<BaseResult>(MethodPath.ORDER_REFUND, refundParam);
                    if (!baseRes.isSuccess)
                    {
                        Logger.Default.Warn("[退款异常]", baseRes);
                        showrefundMsg(string.Format("退款失败{0},{1}", baseRes.code, baseRes.msg), 2);
                        return;
                    }
                    var result = JsonObjectConverter<RefundResult>.Instance.Convert(baseRes.data.ToString());
                    // States 0, 1 and 2 count as accepted and switch to polling on this same task.
                    // Every other state, including 3 and 6, is shown as a failure with the channel
                    // error code and text.
                    if (result.state.Equals("1") || result.state.Equals("0") || result.state.Equals("2"))
                    {
                        showrefundMsg("申请成功，状态查询中", 3);
                        RefundPolling(result);
                    }
                    else if (result.state.Equals("3") || result.state.Equals("6"))
                    {
                        showrefundMsg(string.Format("退款失败{0},{1}", result.errCode, result.errMsg), 2);
                    }
                    else
                    {
                        showrefundMsg(string.Format("退款失败{0},{1}", result.errCode, result.errMsg), 2);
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
                // Runs only if an exception escapes the try/catch, for example one thrown by a
                // refundMessage handler. t.Exception is the AggregateException that wraps it.
                var e = t.Exception;
                Logger.Default.Error("[异步退款异常]", e);
                showrefundMsg("退款异常：" + e.Message, 2);
            }, TaskContinuationOptions.OnlyOnFaulted);
        }

        /// <summary>
        /// Blocks the calling thread, querying the refund every 2 seconds for up to 20 seconds
        /// measured with Environment.TickCount, so at most about ten queries are made.
        /// </summary>
        public static void RefundPolling(RefundResult refundResult)
        {
            int timeout = 1000 * 20;
            int startTick = Environment.TickCount;
            while (true)
            {
                if (Environment.TickCount - startTick > timeout)
                {
                    showrefundMsg("查询超时,请和消费者确认退款结果", 5);
                    return;
                }
                try
                {
                    var queryParam = RequestHelp.refundQueryParam();
                    // The refund order id comes from the response to the refund request.
                    queryParam.refundOrderId = refundResult.refundOrderId.ToString();
                    var baseRes = HttpClient.DoPost<BaseResult>(MethodPath.ORDER_QUERY_REFUND, queryParam);
                    Logger.Default.Info(string.Format("[退款结果查询]：{0}", Newtonsoft.Json.JsonConvert.SerializeObject(baseRes)));
                    // A rejected query response ends polling at once with its msg, instead of
                    // retrying.
                    if (baseRes.isSuccess)
                    {
                        var result = JsonObjectConverter<RefundQueryResult>.Instance.Convert(baseRes.data.ToString());
                        // State 2 is success and 3 or 4 is failure. Any other state waits 2
                        // seconds and queries again.
                        if (result.state.Equals("2"))
                        {
                            doRefundSuccess(result);
                            break;
                        }
                        else if (result.state.Equals("3") || result.state.Equals("4"))
                        {
                            showrefundMsg("退款失败," + result.errMsg, 5);
                            break;
                        }
                        else if (Config.setting.SkipRefundCheck == 1 && result.state.Equals("1"))
                        {//退款调试
                            // When SkipRefundCheck is 1, a refund still in state 1 is treated as
                            // succeeded, with state and successTime filled in locally.
                            result.state = "2";
                            result.successTime = RandomStringUtil.GetTimeStamp();
                            doRefundSuccess(result);
                            break;
                        }
                    }
                    else
                    {
                        showrefundMsg("查询失败," + baseRes.msg, 5);
                        break;
                    }
                }
                catch (WebException ex)
                {
                    // Network errors are only logged, so the loop keeps trying until the timeout.
                    // Any other exception reports and stops polling.
                    Logger.Default.Error("[退款状态查询发生网络异常]", ex);
                }
                catch (Exception ex)
                {
                    Logger.Default.Error("[退款结果查询异常]", ex);
                    showrefundMsg("查询异常,请和消费者确认支付结果", 2);
                    break;
                }
                Thread.Sleep(2000);
            }
        }
        /// <summary>
        /// 退款成功后处理
        /// </summary>

        public static void doRefundSuccess(RefundQueryResult queryResult)
        {
            // Needs an earlier Refund call, because wayCode comes from the static payInfo.
            // createdAt and successTime must be numeric Unix times, or long.Parse throws.
            RefundInfo refund = BeanUtils.Mapper<RefundInfo, RefundQueryResult>(queryResult);
            refund.wayCode = payInfo.wayCode;
            refund.createdAt = Common.UnixTimeToString(long.Parse(queryResult.createdAt));
            refund.wayName = Common.payWayName(refund.wayCode);
            refund.successTime = Common.UnixTimeToString(long.Parse(queryResult.successTime));
            refund.payAmount = Common.MONEY(queryResult.payAmount);
            refund.refundAmount = Common.MONEY(queryResult.refundAmount);
            refund.stateName = Common.GetRefundOrderStatus(queryResult.state);
            // Handlers run synchronously on the polling thread, before the speech task starts.
            if (hideRefundForm != null)
            {
                hideRefundForm(refund);
            }

            // Speech runs on its own task, so speaking does not block the thread that finished
            // polling.
            Task.Factory.StartNew(() =>
            {
                if (Config.setting.IsVoice)
                {
                    SpeakHelper.SpeakRefund(string.Format("成功退款{0}元", refund.refundAmount));
                }
            });
        }
    }
}
