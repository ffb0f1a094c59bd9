/*
 * Builds the identifiers, timestamps, amounts and prefilled parameter objects shared by payment
 * and refund requests. The four factory methods copy merchant and app ids from Config.terminal,
 * stamp reqTime, and set a fixed version and sign type. Order-specific fields are left for callers
 * to fill.
 */
using cashier_common.util;
using cashier_core.valrora.client.Params;
using System;

namespace cashier_core.valrora.client.Util
{
    public class RequestHelp
    {
        public const string ORDER_NO_PREFIX = "CLJP";
        public const string REFUND_ORDER_NO_PREFIX = "CLJR";

        /// <summary>
        /// 生成请求ID
        /// </summary>
        public static string UUID()
        {
            return Guid.NewGuid().ToString("N");
        }
        /// <summary>
        /// 生成请求时间
        /// </summary>
        public static string TIME()
        {
            // Local time as fourteen digits, from the year down to the second.
            return DateTime.Now.ToString("yyyyMMddHHmmss");
        }
        /// <summary>
        /// A single generator is shared by both kinds of order number.
        /// </summary>
        private static readonly Random random = new Random();

        /// <summary>
        /// 生成订单号
        /// </summary>
        public static string PayOrderNo()
        {
            // Prefix, then local time to the second, then random.Next(999), a number from 0 to 998
            // without padding. Lengths therefore vary, and numbers made in the same second differ
            // only by that suffix.
            return string.Format("{0}{1}{2}", ORDER_NO_PREFIX,DateTime.Now.ToString("yyyyMMddHHmmss"), random.Next(999));
        }
        /// <summary>
        /// 生成退款订单号
        /// </summary>
        public static string RefundOrderNo()
        {
            return string.Format("{0}{1}{2}", REFUND_ORDER_NO_PREFIX, DateTime.Now.ToString("yyyyMMddHHmmss"), random.Next(999));
        }


        /// <summary>
        /// 金额转化
        /// </summary>
        public static string MONEY(string m)
        {
            try
            {
                // Parses with the current culture and multiplies by 100. Convert.ToInt32 rounds
                // halves to even, so "12.34" gives "1234" and "0.005" gives "0". Null, bad text or
                // a result beyond Int32 all become the same exception, which names the input.
                decimal money = decimal.Parse(m.Trim());
                return Convert.ToInt32(money * 100).ToString();
            }catch{
                throw new Exception("金额错误：" + m);
            }
        }
        public static string GetTimeStamp()
        {
            // Whole seconds since the Unix epoch in UTC; Convert.ToInt64 rounds the fractional
            // part to the nearest second.
            return Convert.ToInt64((DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, 0)).TotalSeconds).ToString();
        }

        public static PayParam payParam()
        {
            // Each call creates a new order number and reqTime. storeId, subject and body are set
            // only for payments.
            return new PayParam
            {
                mchNo = Config.terminal.mchNo,
                appId = Config.terminal.appId,
                storeId = Config.terminal.storeId,
                mchOrderNo = PayOrderNo(),
                wayCode = "AUTO_BAR",
                currency = "cny",
                subject = Common.getSubject(),
                body = Common.getBody(),
                reqTime = GetTimeStamp(),
                version = "1.0",
                signType = "MD5",
            };
        }
        public static PayQueryParam payQueryParam()
        {
            return new PayQueryParam
            {
                mchNo = Config.terminal.mchNo,
                appId = Config.terminal.appId,
                reqTime = GetTimeStamp(),
                version = "1.0",
                signType = "MD5"
            };
        }
        public static RefundParam refundParam()
        {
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
