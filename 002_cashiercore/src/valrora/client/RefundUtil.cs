/*
 * Runs a refund for an earlier payment on a background task and reports progress through static
 * events. Refund stores the payment in payInfo, posts a refund request and, when the gateway
 * accepts it, hands the result to RefundPolling. RefundPolling queries the refund state every two
 * seconds for up to twenty seconds. A finished refund goes to doRefundSuccess, which builds a
 * RefundInfo from the query and payInfo and raises hideRefundForm.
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
using System.Threading;
using System.Threading.Tasks;
using cashier_common.client.Util;

namespace cashier_core.valrora.client
{
    /// <summary>
    /// 退款工具
    /// </summary>
    public class RefundUtil
    {
        /// <summary>
        /// Set by Refund and read by doRefundSuccess for the way code, so doRefundSuccess depends
        /// on Refund having run first. A second refund started in the meantime replaces the value.
        /// </summary>
        private static PayQueryResult payInfo;
        public delegate void RefundMessage(string msg, int type);
        public static event RefundMessage refundMessage;
        /// <summary>
        /// Raises refundMessage only when there is a subscriber. Handlers run on whichever thread
        /// calls this, usually the background task.
        /// </summary>
        public static void showrefundMsg(string msg, int type)
        {
            if(refundMessage != null)
            {
                refundMessage(msg, type);
            }
        }
      
        public delegate void HideRefundForm(RefundInfo refund);
        public static event HideRefundForm hideRefundForm;

        /// <summary>
        /// Returns at once because the request and the polling run on a Task, so callers learn the
        /// outcome only from the events.
        /// </summary>
        public static void Refund(string refundAmt, string oriReqMsgId, PayQueryResult payQueryResult)
        {
            showrefundMsg("退款申请中", 3);
            payInfo = payQueryResult;
            Task.Factory.StartNew(() =>
            {
                try
                {
                    RefundParam refundParam = RequestHelp.refundParam();
                    refundParam.payOrderId = oriReqMsgId;
                    // The trimmed refundAmt is converted with Common.MONEYTOFEN; a conversion
                    // error lands in the generic catch below.
                    refundParam.refundAmount = Common.MONEYTOFEN(refundAmt.Trim());
                    BaseResult baseResult = HttpClient.DoPost<BaseResult>(MethodPath.ORDER_REFUND, refundParam);
                    // A rejected request ends here with the gateway's code and message, and data
                    // is read only after success.
                    if (!baseResult.isSuccess)
                    {
                        Logger.Default.Warn("[退款异常]", baseResult);
                        showrefundMsg(string.Format("退款失败{0},{1}", baseResult.code, baseResult.msg), 2);
                        return;
                    }
                    RefundResult result =JsonObjectConverter<RefundResult>.Instance.Convert(
                        baseResult.data.ToString());
                    // States "0", "1" and "2" all start polling, while "3", "6" and any other
                    // value are reported as failure with errCode and errMsg. A null state throws
                    // and is reported by the generic catch.
                    if (result.state.Equals("1")
                    || result.state.Equals("0")
                        || result.state.Equals("2"))
                    {
                        showrefundMsg("申请成功，状态查询中", 3);
                        RefundPolling(result);
                    }
                    else if (result.state.Equals("3") || result.state.Equals("6")
                        )
                    {
                        showrefundMsg(string.Format("退款失败{0},{1}", result.errCode, result.errMsg), 2);
                    }
                    else
                    {
                        showrefundMsg(string.Format("退款失败{0},{1}", result.errCode, result.errMsg), 2);
                    }
                }
                catch (System.Net.WebException ex)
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
                // The body catches its own exceptions, so this continuation runs only when one
                // escapes them, for example when a refundMessage handler throws inside a catch
                // block.
                AggregateException ex = t.Exception;
                Logger.Default.Error("[异步退款异常]", ex);
                showrefundMsg("退款异常：" + ex.Message, 2);
            }, TaskContinuationOptions.OnlyOnFaulted);
           
           
        }

     

        /// <summary>
        /// Blocks the calling thread. It ends on success, on a final state, on a rejected query, on
        /// a non-network exception or on timeout; a WebException is logged and the loop retries
        /// after the sleep.
        /// </summary>
        public static void RefundPolling(RefundResult refundResult)
        {
            int timeout = 20 * 1000;           
            int start = System.Environment.TickCount;
            while (true)
            {
                // The timeout is checked before each query, so a query can start just under 20
                // seconds after polling began and its response can arrive later. Subtracting
                // TickCount values as int keeps working across its wrap-around.
                if ((System.Environment.TickCount - start) > timeout)
                {
                    showrefundMsg("查询超时,请和消费者确认退款结果", 5);
                    break;
                }                             
                try
                {
                    RefundQueryParam refundQueryParam = RequestHelp.refundQueryParam();
                    refundQueryParam.refundOrderId = refundResult.refundOrderId.ToString();
                    BaseResult queryResult = HttpClient.DoPost<BaseResult>(MethodPath.ORDER_QUERY_REFUND, refundQueryParam);
                    Logger.Default.Info(string.Format("[退款结果查询]：{0}", JsonConvert.SerializeObject(queryResult)));
                    if(queryResult.isSuccess)
                    {
                        RefundQueryResult refundQueryResult = JsonObjectConverter<RefundQueryResult>.Instance.Convert(
                            queryResult.data.ToString());
                        if(refundQueryResult.state.Equals("2"))
                        {
                            doRefundSuccess(refundQueryResult);
                            break;
                        }
                        else if (refundQueryResult.state.Equals("3") || refundQueryResult.state.Equals("4"))
                        {
                            showrefundMsg("退款失败," + refundQueryResult.errMsg, 5);
                            break;
                        }else if(Config.setting.SkipRefundCheck==1 &&
                            refundQueryResult.state.Equals("1"))
                        {
                            refundQueryResult.state = "2";
                            refundQueryResult.successTime = RandomStringUtil.GetTimeStamp();
                            doRefundSuccess(refundQueryResult);
                            break;
                        }
                    }
                    else
                    {
                        // Unlike a network error, a rejected query stops polling.
                        showrefundMsg("查询失败," + queryResult.msg, 5);
                        break;
                    }
                       
                }
                catch (System.Net.WebException ex)
                {
                    Logger.Default.Error("[退款状态查询发生网络异常]", ex);
                }
                catch (Exception ex)
                {
                    Logger.Default.Error("[退款结果查询异常]", ex);
                    // Any other exception, including a parse failure inside doRefundSuccess, ends
                    // polling with this message.
                    showrefundMsg("查询异常,请和消费者确认支付结果", 2);  
                    break;
                }
                Thread.Sleep(2000);//休眠2秒
            }
        }
        public static void doRefundSuccess(RefundQueryResult queryResult)
        {
            // Fields are copied from the query result by BeanUtils.Mapper, and the display fields
            // below then overwrite them.
            RefundInfo refund = BeanUtils.Mapper<RefundInfo, RefundQueryResult>(queryResult);
            refund.wayCode = payInfo.wayCode;
            // createdAt and successTime must be numeric strings; long.Parse throws on null or
            // text, and RefundPolling catches and reports that.
            refund.createdAt = Common.UnixTimeToString(long.Parse(queryResult.createdAt));
            refund.wayName = Common.payWayName(refund.wayCode);
            refund.successTime = Common.UnixTimeToString(long.Parse(queryResult.successTime));
            refund.payAmount = Common.MONEY(queryResult.payAmount);
            refund.refundAmount = Common.MONEY(queryResult.refundAmount);
            refund.stateName = Common.GetRefundOrderStatus(queryResult.state);
            // hideRefundForm is raised on the polling thread before the voice task starts.
            if (hideRefundForm != null)
            {
                hideRefundForm(refund);
            }
            //播报语音
            Task.Factory.StartNew(() =>
            {
                // The announcement runs on its own task so speech does not hold up the caller, and
                // it is skipped unless IsVoice is on.
                if (Config.setting.IsVoice)
                {
                    SpeakHelper.SpeakRefund(string.Format("成功退款{0}元", refund.refundAmount));
                }
            });
        }
    }
   
}
