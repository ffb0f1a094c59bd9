/*
 * Builds the identifiers, amounts, timestamps and pre-filled request objects for payments, refunds
 * and their queries. Each builder copies the merchant and app ids, plus the store id for payments,
 * from Config.terminal. Each also sets version 1.0 and MD5 as the sign type. Amounts, order
 * references and the signature are left for the caller to fill.
 */
using cashier_common.util;
using cashier_core.merchant.param;
using System;

namespace cashier_core.merchant.util
{
    /// <summary>
    /// 常用构造方法
    /// </summary>
    public class RequestHelp
    {
        public const string ORDER_NO_PREFIX = "CLJP";
        public const string REFUND_ORDER_NO_PREFIX = "CLJR";

        /// <summary>
        /// 生成uuid
        /// </summary>
        /// <returns></returns>
        public static string UUID()
        {
            // The N format gives 32 hex digits without hyphens.
            return Guid.NewGuid().ToString("N");
        }

        /// <summary>
        /// 时间构造
        /// </summary>
        /// <returns></returns>
        public static string TIME()
        {
            return DateTime.Now.ToString("yyyyMMddHHmmss");
        }

        /// <summary>
        /// A single shared instance, so numbers created in quick succession do not come from
        /// freshly seeded generators.
        /// </summary>
        private static readonly Random random = new Random();

        /// <summary>
        /// 构造支付订单号
        /// </summary>
        /// <returns></returns>
        public static string PayOrderNo()
        {
            // The number is the prefix, a 14-digit local time and a suffix from 0 to 998 with no
            // padding, so its length is 19 to 21 characters. Two orders in the same second differ
            // only by that random suffix.
            return string.Format("{0}{1}{2}", ORDER_NO_PREFIX, DateTime.Now.ToString("yyyyMMddHHmmss"), random.Next(999));
        }
        /// <summary>
        /// 构造退款订单号
        /// </summary>
        /// <returns></returns>
        public static string RefundOrderNo()
        {
            return string.Format("{0}{1}{2}", REFUND_ORDER_NO_PREFIX, DateTime.Now.ToString("yyyyMMddHHmmss"), random.Next(999));
        }

        /// <summary>
        /// 构造支付金额
        /// </summary>
        /// <param name="money"></param>
        /// <returns></returns>
        public static string MONEY(string money)
        {
            try
            {
                decimal m = decimal.Parse(money.Trim());
                // Converts yuan to integer cents: 12.34 gives 1234. Convert.ToInt32 rounds half to
                // even, so 0.125 gives 12 and 0.135 gives 14. A null, non-numeric or overflowing
                // value becomes the exception below, which carries the input text.
                return Convert.ToInt32(m * 100).ToString();
            }
            catch
            {
                throw new Exception("金额错误：" + money);
            }
        }


        /// <summary>
        /// 获取时间戳
        /// </summary>
        /// <returns></returns>
        public static string GetTimeStamp()
        {
            // Whole seconds since the Unix epoch, rounded to the nearest by Convert.ToInt64. It is
            // taken from UTC, so the local time zone has no effect.
            return Convert.ToInt64((DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, 0)).TotalSeconds).ToString();
        }

        /// <summary>
        /// 构造下单参数
        /// </summary>
        /// <returns></returns>
        public static PayParam payParam()
        {
            // amount is not set here and must be filled before the request is sent. The order
            // number is fresh on every call.
            PayParam payParam = new PayParam();
            payParam.mchNo = Config.terminal.mchNo;
            payParam.appId = Config.terminal.appId;
            payParam.storeId = Config.terminal.storeId;
            payParam.mchOrderNo = PayOrderNo();
            payParam.wayCode = "AUTO_BAR";
            payParam.currency = "cny";
            payParam.subject = Common.getSubject();
            payParam.body = Common.getBody();
            payParam.reqTime = GetTimeStamp();
            payParam.version = "1.0";
            payParam.signType = "MD5";
            return payParam;
        }

        public static PayQueryParam payQueryParam()
        {
            PayQueryParam query = new PayQueryParam();
            query.mchNo = Config.terminal.mchNo;
            query.appId = Config.terminal.appId;
            query.reqTime = GetTimeStamp();
            query.version = "1.0";
            query.signType = "MD5";
            return query;
        }

        /// <summary>
        /// 构造退款参数
        /// </summary>
        /// <returns></returns>
        public static RefundParam refundParam()
        {
            // The refund number gets a new CLJR-prefixed value. payOrderId, mchOrderNo and
            // refundAmount stay empty for the caller to fill.
            RefundParam refund = new RefundParam();
            refund.mchNo = Config.terminal.mchNo;
            refund.appId = Config.terminal.appId;
            refund.mchRefundNo = RefundOrderNo();
            refund.refundReason = "pc_plugin";
            refund.reqTime = GetTimeStamp();
            refund.currency = "cny";
            refund.version = "1.0";
            refund.signType = "MD5";
            return refund;
        }

        public static RefundQueryParam refundQueryParam()
        {
            RefundQueryParam query = new RefundQueryParam();
            query.mchNo = Config.terminal.mchNo;
            query.appId = Config.terminal.appId;
            query.reqTime = GetTimeStamp();
            query.version = "1.0";
            query.signType = "MD5";
            return query;
        }
    }
}
