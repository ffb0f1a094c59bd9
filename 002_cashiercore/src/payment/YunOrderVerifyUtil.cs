/*
 * Checks a redeem code with one GET request built from terminal and print-device settings. Verify
 * returns true on success and otherwise throws; it never returns false.
 */
using System;
using System.Net;
using cashier_core.payment.core;
using cashier_core.payment;
using cashier_core.payment.util;
using cashier_core.payment.result;
using cashier_common.util;

namespace cashier_core.payment
{
    public class YunOrderVerifyUtil
    {
        //重复核销
        private const string ERROR_VERIFY = "USED_REDEEM_CODE";
        public static bool Verify(string redeemCode)
        {
            try
            {
                // Placeholders are filled in this order: merchant number, app id, redeem code,
                // device id, device brand.
                var baseRes = HttpClient.DoGet<BaseResult>(string.Format(MethodPath.REDEEM_CODE_VERIFY, Config.terminal.mchNo, Config.terminal.appId, redeemCode, Config.yunPrint.DeviceId, Config.yunPrint.DeviceBrand), null);
                if (!baseRes.isSuccess)
                {
                    Logger.Default.Warn("[核销异常]", baseRes);
                    // This throw is caught by the general handler below, which logs it again and
                    // rethrows with the same text, or an empty message when msg is null.
                    throw new Exception(baseRes.msg == null ? "" : baseRes.msg);
                }

                return true;
            }
            catch (WebException ex)
            {
                Logger.Default.Error("[核销网络异常]", ex);
                // Network errors replace the original message with a fixed one.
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
