/*
 * Queries one payment by its platform order id and returns the details only when the payment
 * succeeded. The parameters come from RequestHelp.payQueryParam. The full envelope from
 * HttpClient.DoPost is logged, and its data is converted into PayQueryResult.
 */
using cashier_common.util;
using cashier_core.valrora.client.Params;
using cashier_core.valrora.client.Result;
using cashier_core.valrora.client.Util;
using OrderState = cashier_core.valrora.client.Util.Status;
using cashier_core.util.core;
using System;
using System.Text;
using Newtonsoft.Json;
using cashier_core.valrora.client.Core;
using cashier_core.util;

namespace cashier_core.valrora.client
{
    public class OrderQueryUtil
    {
        public static PayQueryResult getOrderInfo(string payOrderId)
        {
            PayQueryParam queryParam = RequestHelp.payQueryParam();

            queryParam.payOrderId = payOrderId;

            BaseResult response = HttpClient.DoPost<BaseResult>(MethodPath.ORDER_QUERY, queryParam);
            Logger.Default.Info(string.Format("[支付结果查询]：{0}",JsonConvert.SerializeObject(response)));
            if (response.isSuccess)
            {
               // data is untyped, so it is turned back into JSON text and parsed again into the
               // typed result.
               PayQueryResult result = JsonObjectConverter<PayQueryResult>.Instance.Convert(response.data.ToString());
                // state is a string, so the SUCCESS value is cast to int and then made text before
                // comparing.
                if (result.state.Equals(((int)OrderState.SUCCESS).ToString()))
                {
                    return result;
                }
            }

            // null is returned both for a failed envelope and for a payment in any state other
            // than SUCCESS.
            return null;
        }
    }
}
