/*
 * Wraps GET calls through HttpClient.DoGet that return a response envelope. On success the data is
 * converted into a typed result; otherwise the method returns null. activation builds its path
 * from an activation code, while the list and count methods take a path the caller has already
 * built. queryOrderCount requests OrderCountResult, whose data is already typed, so it skips the
 * second conversion.
 */
using System;
using System.Text;
using cashier_core.valrora.client.Util;
using cashier_core.valrora.client.Core;
using cashier_common.util;
using Newtonsoft.Json;
using cashier_core.util.core;
namespace cashier_core.valrora.client
{
    public class QueryUtil
    {
        public static Result.TerminalInfoResult activation(string activationCode)
        {
            string api = string.Format("/api/anon/cashier/mchTerminals/{0}", activationCode);
            Result.BaseResult response = HttpClient.DoGet<Result.BaseResult>(api, null);
            if (response.isSuccess)
            {

                // data is object-typed, so ToString writes it back to JSON text, which is then
                // parsed into the terminal result.
                return JsonObjectConverter<Result.TerminalInfoResult>.Instance.Convert(response.data.ToString());
            }

            return null;
        }

        /// <summary>
        /// param is the path that DoGet appends to its host; nothing is added to it here.
        /// </summary>
        public static Result.OrderListResult queryOrderList(string param)
        {
            Result.BaseResult response = HttpClient.DoGet<Result.BaseResult>(param, null);
            if (response.isSuccess)
            {

                return JsonObjectConverter<Result.OrderListResult>.Instance.Convert(response.data.ToString());
            }

            return null;
        }

        public static Result.RefundListResult queryRefundList(string param)
        {
            Result.BaseResult response = HttpClient.DoGet<Result.BaseResult>(param, null);
            if (response.isSuccess)
            {

                return JsonObjectConverter<Result.RefundListResult>.Instance.Convert(response.data.ToString());
            }

            return null;
        }

        public static Result.OrderCountInfoResult queryOrderCount(string param)
        {
            var response = HttpClient.DoGet<Result.OrderCountResult>(param, null);

            if (response.isSuccess)
            {
                return response.data;
            }

            return null;
        }
    }
}
