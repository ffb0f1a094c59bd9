/*
 * Checks a redeem code by formatting MethodPath.REDEEM_CODE_VERIFY with the merchant number, app
 * id, the code, and the Config.yunPrint device id and brand, then calling HttpClient.DoGet. It
 * returns true only on a success code. Every failure surfaces as a plain Exception whose message
 * is meant for display.
 */
using cashier_common.util;
using cashier_core.valrora.client.Util;
using cashier_core.util;
using System;

namespace cashier_core.valrora.client
{
    public class YunOrderVerifyUtil
    {
        private const String ERROR_VERIFY = "USED_REDEEM_CODE";
        public static bool Verify(string redeemCode)
        {
            try
            {
                var api = string.Format(MethodPath.REDEEM_CODE_VERIFY,
                    Config.terminal.mchNo,
                    Config.terminal.appId,
                    redeemCode,
                    Config.yunPrint.DeviceId, Config.yunPrint.DeviceBrand);
                var response = HttpClient.DoGet<Result.BaseResult>(api, null);
                if (!response.isSuccess)
                {
                    Logger.Default.Warn("[核销异常]",response);
                    // A null msg becomes an empty message. This exception is caught by the general
                    // handler below, logged again and rethrown with the same message.
                    throw new Exception(response.msg == null ? "" : response.msg);
                }
                return true;
            }
            catch (System.Net.WebException we)
            {
                Logger.Default.Error("[核销网络异常]", we);
                // Network failures are replaced with a fixed message, so the original exception
                // survives only in the log.
                throw new Exception("网络异常请稍后再试");
            }
            catch (Exception ex)
            {
                Logger.Default.Error("[核销发生异常]", ex);
                throw new Exception(ex.Message);
            }
        }
    }
}
