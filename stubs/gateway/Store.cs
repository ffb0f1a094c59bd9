// Stand-in for the payment platform's data: the terminals it was given at start, and the pay
// orders and refunds made through its gateway, kept in memory.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace gateway
{
    /// <summary>
    /// One terminal as the terminals file gives it; secret is the plain appSecret it signs with.
    /// </summary>
    public class Terminal
    {
        public string code { get; set; }
        public string mchNo { get; set; }
        public string appId { get; set; }
        public string storeId { get; set; }
        public string secret { get; set; }
        public string mchName { get; set; }
        public string storeName { get; set; }
        public string appName { get; set; }
    }

    /// <summary>
    /// A pay order; amounts in fen, times in Unix seconds.
    /// </summary>
    public class PayOrder
    {
        public Terminal terminal;
        public string payOrderId, mchOrderNo, channelOrderNo, wayCode, subject, body, currency, errCode, errMsg;
        public int amount, refundAmount, refundTimes, state, queries;
        public long createdAt, successTime;
        public string invoiceUuid;
    }

    /// <summary>
    /// A refund of part or all of a pay order.
    /// </summary>
    public class RefundOrder
    {
        public PayOrder order;
        public string refundOrderId, mchRefundNo, refundReason;
        public int refundAmount, state;
        public long createdAt, successTime;
    }

    /// <summary>
    /// Terminals, orders and refunds, with the channel rule for payment codes.
    /// </summary>
    public class Store
    {
        public readonly List<Terminal> Terminals;
        public readonly List<PayOrder> Orders = new List<PayOrder>();
        public readonly List<RefundOrder> Refunds = new List<RefundOrder>();
        private long sequence;

        public Store(IEnumerable<Terminal> terminals)
        {
            Terminals = terminals.ToList();
        }

        /// <summary>
        /// A new number: prefix, the time to the second and a running count.
        /// </summary>
        public string NextNo(string prefix)
        {
            sequence++;
            return prefix + DateTime.Now.ToString("yyyyMMddHHmmss") + sequence.ToString("D6");
        }

        public static long Now()
        {
            return DateTimeOffset.UtcNow.ToUnixTimeSeconds();
        }

        /// <summary>
        /// Channels by the way they number their payment codes: WeChat 18 digits from 10-15,
        /// Alipay 16-24 digits from 25-30, UnionPay 19 digits from 62, QQ 18 digits from 91,
        /// JD 18 digits from 18; anything else is not a payment code (null).
        /// </summary>
        public static string WayCodeOf(string authCode)
        {
            if (authCode == null) return null;
            if (Regex.IsMatch(authCode, "^1[0-5][0-9]{16}$")) return "WX_BAR";
            if (Regex.IsMatch(authCode, "^(2[5-9]|30)[0-9]{14,22}$")) return "ALI_BAR";
            if (Regex.IsMatch(authCode, "^62[0-9]{17}$")) return "YSF_BAR";
            if (Regex.IsMatch(authCode, "^91[0-9]{16}$")) return "QQ_BAR";
            if (Regex.IsMatch(authCode, "^18[0-9]{16}$")) return "JD_BAR";
            return null;
        }

        /// <summary>
        /// The way type of a way code as the merchant API groups them: WECHAT, ALIPAY, YSFPAY or OTHER.
        /// </summary>
        public static string WayTypeOf(string wayCode)
        {
            if (wayCode == null) return "OTHER";
            if (wayCode.StartsWith("WX_")) return "WECHAT";
            if (wayCode.StartsWith("ALI_")) return "ALIPAY";
            if (wayCode.StartsWith("YSF_")) return "YSFPAY";
            return "OTHER";
        }

        public PayOrder FindOrder(Terminal terminal, string payOrderId, string mchOrderNo, string channelOrderNo)
        {
            return Orders.FirstOrDefault(o => o.terminal == terminal &&
                ((!string.IsNullOrEmpty(payOrderId) && o.payOrderId == payOrderId) ||
                 (!string.IsNullOrEmpty(mchOrderNo) && o.mchOrderNo == mchOrderNo) ||
                 (!string.IsNullOrEmpty(channelOrderNo) && o.channelOrderNo == channelOrderNo)));
        }
    }
}
