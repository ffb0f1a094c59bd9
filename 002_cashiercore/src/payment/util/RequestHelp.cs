/*
 * Builds the parameter objects for pay, pay-query, refund and refund-query requests. Each takes
 * merchant and app values from Config.terminal, a fresh timestamp, version "1.0" and sign type
 * "MD5". Callers then set per-request fields such as payOrderId, amount or refundOrderId before
 * posting. The class also makes order numbers from a prefix, the local time and a random suffix,
 * and converts yuan text to fen.
 */
using System;
using cashier_core.payment.param;
using cashier_common.util;

namespace cashier_core.payment.util
{
    /// <summary>
    /// 开发者发起请求时主要工具类
    /// </summary>
    public  class RequestHelp
    {
        /// <summary>
        /// 订单号前缀
        /// </summary>
        public const string ORDER_NO_PREFIX = "VALRITRA";

        /// <summary>
        /// 退款订单号前缀
        /// </summary>
        public const string REFUND_ORDER_NO_PREFIX = "VELROVO";

        /// <summary>
        /// Returns 32 lowercase hex digits without hyphens, from the "N" format.
        /// </summary>
        public static String UUID() {
            return Guid.NewGuid().ToString("N");
        }

        /// <summary>
        /// Local time with one-second resolution, as 14 digits.
        /// </summary>
        public static String TIME() {
            return DateTime.Now.ToString("yyyyMMddHHmmss");
        }

        /// <summary>
        /// One generator shared by both order-number builders.
        /// </summary>
        private static readonly Random random = new Random();

        /// <summary>
        ///  订单号
        /// </summary>
        public static string PayOrderNo() {
            // The suffix is 0 to 998 from the one generator below, and not padded, so the number
            // length varies.
            return string.Format("{0}{1}{2}", ORDER_NO_PREFIX, DateTime.Now.ToString("yyyyMMddHHmmss"), random.Next(999));
        }

        /// <summary>
        /// 退款订单号
        /// </summary>
        public static string RefundOrderNo() {
            // Built the same way as PayOrderNo, but with the refund prefix and drawing from the
            // same generator.
            return string.Format("{0}{1}{2}", REFUND_ORDER_NO_PREFIX, DateTime.Now.ToString("yyyyMMddHHmmss"), random.Next(999));
        }

        /// <summary>
        /// 金额转换 例:10元转换为1000
        /// </summary>
        /// <param name="m">元</param>
        public static string MONEY(string m) {
            // Yuan to fen. Unparsable input, or a value above about 21,474,836.47 yuan (past
            // Int32), throws with the amount in the message.
            try
            {
                // decimal.Parse uses the current culture's decimal separator.
                decimal price = decimal.Parse(m.Trim());
                // Convert.ToInt32 rounds to the nearest integer, with ties to even: "12.34" gives
                // 1234, "0.005" gives 0 and "0.015" gives 2.
                return Convert.ToInt32(price * 100).ToString();
            }
            catch
            {
                // Any failure here, including a null m, is replaced by this exception.
                throw new Exception("金额错误：" + m);
            }
        }

        public static String GetTimeStamp()
        {
            // Whole seconds since the Unix epoch in UTC. Convert.ToInt64 rounds the value rather
            // than truncating it.
            TimeSpan ts = DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, 0);
            return Convert.ToInt64(ts.TotalSeconds).ToString();
        }

        public static PayParam payParam()
        {
            PayParam payParam = new PayParam();
            payParam.mchNo = Config.terminal.mchNo;
            payParam.appId = Config.terminal.appId;
            payParam.storeId = Config.terminal.storeId;
            // Each call makes a new merchant order number, so every payParam is a separate order.
            payParam.mchOrderNo = PayOrderNo();
            payParam.wayCode = "AUTO_BAR";
            payParam.currency = "cny";
            payParam.subject = Common.getSubject();
            payParam.body = Common.getBody();
            payParam.reqTime = GetTimeStamp();
            payParam.version = "1.0";
            payParam.signType = "MD5";
            // deviceInfo is a JSON string put together by concatenation from the terminal code and
            // provider.
            payParam.deviceInfo = "{\"deviceType\":\"cash_plugin\",\"deviceNo\":\"" + Config.terminal.code + "\",\"provider\":\"" + Config.terminal.provider + "\"}";
            return payParam;
        }

        public static PayQueryParam payQueryParam()
        {
            // payOrderId is left for the caller to set.
            return new PayQueryParam
            {
                mchNo = Config.terminal.mchNo,
                appId = Config.terminal.appId,
                reqTime = GetTimeStamp(),
                version = "1.0",
                signType = "MD5",
            };
        }

        public static RefundParam refundParam()
        {
            // mchRefundNo is generated here. payOrderId and refundAmount are left for the caller.
            return new RefundParam
            {
                mchNo = Config.terminal.mchNo,
                appId = Config.terminal.appId,
                mchRefundNo = RefundOrderNo(),
                refundReason = "pc_plugin",
                reqTime = GetTimeStamp(),
                currency = "cny",
                version = "1.0",
                signType = "MD5",
            };
        }

        public static RefundQueryParam refundQueryParam()
        {
            // refundOrderId is left for the caller to set.
            return new RefundQueryParam
            {
                mchNo = Config.terminal.mchNo,
                appId = Config.terminal.appId,
                reqTime = GetTimeStamp(),
                version = "1.0",
                signType = "MD5",
            };
        }
    }

}
