/*
 * Builds request parameter objects holding the fields shared by every call of a kind, and supplies
 * identifiers, timestamps and amount conversion. Each builder fills merchant and user fields from
 * Config.terminal and adds a fresh nonce. Callers then add the per-request fields, such as the
 * auth code and amount for a payment, before passing the object to HttpClient.DoPost.
 */
using System;
using cashier_common.util;
using cashier_core.mironix.client.Params;
using cashier_core.mironix.client.Util;

namespace cashier_core.mironix.client.Util
{
    public class RequestHelp
    {
        public const String ORDER_NO_PREFIX = "CLJP";
        public const string REFUND_ORDER_NO_PREFIX = "CLJR";

        public static String UUID()
        {
            // Returns 32 lowercase hex digits without hyphens; used for every nonce_str and
            // TraceNo.
            return Guid.NewGuid().ToString("N");
        }

        public static String TIME()
        {
            // Local time as 14 digits with no separators.
            return DateTime.Now.ToString("yyyyMMddHHmmss");
        }

        /// <summary>
        /// One instance is shared by both order-number builders, so their suffixes come from one
        /// sequence.
        /// </summary>
        private static readonly Random random = new Random();

        /// <summary>
        /// Prefix, then the 14-digit local time, then an unpadded number from 0 to 998, so lengths
        /// run from 19 to 21 characters. Two numbers made in the same second differ only if their
        /// random suffixes do.
        /// </summary>
        public static String PayOrderNo()
        {
            return String.Format("{0}{1}{2}",
                ORDER_NO_PREFIX,
                DateTime.Now.ToString("yyyyMMddHHmmss"),
                random.Next(999));
        }

        public static String RefundOrderNo()
        {
            return String.Format("{0}{1}{2}",
                REFUND_ORDER_NO_PREFIX,
                DateTime.Now.ToString("yyyyMMddHHmmss"),
                random.Next(999));
        }

        /// <summary>
        /// Converts a yuan string to whole cents, so "12.34" gives "1234". Text that does not parse,
        /// null input, or a value too large for int throws. Half-cent fractions round to even, so
        /// "0.125" gives "12".
        /// </summary>
        public static String MONEY(String m)
        {
            try
            {
                decimal f = decimal.Parse(m.Trim());
                int money = Convert.ToInt32(f * 100);
                return money.ToString();
            }
            catch
            {
                // Any failure, including a null m, is replaced by a plain Exception naming the
                // input, so the original exception type is lost.
                throw new Exception("金额错误：" + m);
            }
        }

        /// <summary>
        /// Each call makes a new third_order_id, so every payment attempt carries its own merchant
        /// order number.
        /// </summary>
        public static PayParam payParam()
        {
            return new PayParam()
            {
                service = MethodPath.BAR_CODE_PAY,
                merchant_id = Config.terminal.merchantId,
                nonce_str = UUID(),
                third_order_id = PayOrderNo(),
                user_name = Config.terminal.uin,
                source_type = "pc_plugin"
            };
        }

        public static PayQueryParam payQueryParam()
        {
            return new PayQueryParam()
            {
                service = MethodPath.ORDER_QUERY,
                merchant_id = Config.terminal.merchantId,
                nonce_str = UUID()
            };
        }

        /// <summary>
        /// Each call makes a new merchant_refund_id; RefundUtil sets refund_amount and
        /// mironix_order_id afterwards.
        /// </summary>
        public static RefundParam refundParam()
        {
            return new RefundParam
            {
                service = MethodPath.ORDER_REFUND,
                merchant_id = Config.terminal.merchantId,
                nonce_str = UUID(),
                merchant_refund_id = RefundOrderNo(),
                user_name = Config.terminal.uin,
                source_type = "pc_plugin"
            };
        }

        public static RefundQueryParam refundQueryParam()
        {
            return new RefundQueryParam
            {
                service = MethodPath.ORDER_QUERY_REFUND,
                merchant_id = Config.terminal.merchantId,
                nonce_str = UUID()
            };
        }

        public static cashier_core.mironix.client.merchant.OrderListParam orderListParam()
        {
            // The terminal's merchant id fills both merchantId and loginMerchantId.
            return new cashier_core.mironix.client.merchant.OrderListParam()
            {
                merchantId = Config.terminal.merchantId,
                loginMerchantId = Config.terminal.merchantId,
                userName = Config.terminal.uin,
                jjbSessionId = Config.terminal.session_id,
                requestSource = "1"
            };
        }


        /// <summary>
        /// Uses fixed PayVer and ServiceId values with a fresh UUID as TraceNo; tradeTotalParam
        /// uses the same three values.
        /// </summary>
        public static QueryTradeParam queryTradeParam()
        {
            return new QueryTradeParam()
            {
                PayVer = "210",
                ServiceId = "022",
                TraceNo = UUID()
            };
        }

        public static TradeTotalParam tradeTotalParam()
        {
            return new TradeTotalParam
            {
                PayVer = "210",
                ServiceId = "022",
                TraceNo = UUID()
            };
        }
    }
}
