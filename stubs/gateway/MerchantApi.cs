// Stand-in for the payment platform's merchant API (/api/anon/...) as cashier_core.merchant
// calls it: order and refund lists, statistics per channel, invoice links, and the terminal
// activation and expiry check, a licence server that here always refuses.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace gateway
{
    /// <summary>
    /// Answers the merchant API from the store. Amounts are fen except the *Yuan texts and the
    /// refund rows' refundAmount, which are yuan; list times are local "yyyy-MM-dd HH:mm:ss".
    /// </summary>
    public class MerchantApi
    {
        private static readonly string[] WayTypes = { "WECHAT", "ALIPAY", "YSFPAY", "OTHER" };
        private static readonly Dictionary<string, string> WayTypeNames = new Dictionary<string, string>
        {
            { "WECHAT", "微信" }, { "ALIPAY", "支付宝" }, { "YSFPAY", "银联" }, { "OTHER", "其他" }
        };
        private static readonly Dictionary<string, string> WayNames = new Dictionary<string, string>
        {
            { "WX_BAR", "微信支付" }, { "ALI_BAR", "支付宝支付" }, { "YSF_BAR", "银联支付" }, { "QQ_BAR", "QQ钱包" }, { "JD_BAR", "京东支付" }
        };
        private static readonly string[] PayStateNames = { "订单生成", "支付中", "支付成功", "支付失败", "已撤销", "已退款", "订单关闭" };
        private static readonly string[] RefundStateNames = { "订单生成", "退款中", "退款成功", "退款失败", "退款关闭" };

        private readonly Store store;
        private readonly string baseUrl;

        public MerchantApi(Store store, string baseUrl)
        {
            this.store = store;
            this.baseUrl = baseUrl;
        }

        public JObject Handle(string path, NameValueCollection query)
        {
            string[] parts = path.Trim('/').Split('/');
            string last = Uri.UnescapeDataString(parts[parts.Length - 1]);
            if (path.StartsWith("/api/anon/invoice/payment/"))
            {
                return Invoice(last);
            }
            string method = parts.Length > 1 ? parts[parts.Length - 2] : "";
            if (method == "pluginActive" || method == "plugin")
            {
                // Licence server: activation and expiry checks are never granted here.
                return Envelope.Error("2001", "激活码无效，终端未授权");
            }
            Terminal terminal = store.Terminals.FirstOrDefault(t => t.code == last);
            if (terminal == null)
            {
                return Envelope.Error("2002", "终端不存在：" + last);
            }
            if (!string.IsNullOrEmpty(query["storeId"]) && query["storeId"] != terminal.storeId)
            {
                return Envelope.Error("2003", "门店不属于该终端");
            }
            long begin, end;
            DateRange(query["queryDateRange"], out begin, out end);
            switch (method)
            {
                case "payList": return PayList(terminal, query, begin, end);
                case "refundList": return RefundList(terminal, query, begin, end);
                case "staticticsNew": return Statistics(terminal, begin, end);
                default: return Envelope.Error("404", "接口不存在：" + path);
            }
        }

        /// <summary>
        /// customDateTime_&lt;begin&gt;_&lt;end&gt; in local time; no range means all time.
        /// </summary>
        private static void DateRange(string range, out long begin, out long end)
        {
            begin = long.MinValue;
            end = long.MaxValue;
            if (range == null || !range.StartsWith("customDateTime_"))
            {
                return;
            }
            string[] dates = range.Substring("customDateTime_".Length).Split('_');
            begin = Unix(dates[0]);
            end = Unix(dates[1]);
        }

        private static long Unix(string localTime)
        {
            DateTime time = DateTime.ParseExact(localTime.Trim(), "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture, DateTimeStyles.AssumeLocal);
            return new DateTimeOffset(time).ToUnixTimeSeconds();
        }

        private static string Local(long unix)
        {
            return unix > 0 ? DateTimeOffset.FromUnixTimeSeconds(unix).LocalDateTime.ToString("yyyy-MM-dd HH:mm:ss") : null;
        }

        private static string Yuan(int fen)
        {
            return (fen / 100m).ToString("0.00", CultureInfo.InvariantCulture);
        }

        private static int Int(string value, int fallback)
        {
            int i;
            return int.TryParse(value, out i) && i > 0 ? i : fallback;
        }

        /// <summary>
        /// One page of items, newest first, with total, current and hasNext.
        /// </summary>
        private static JObject Page<T>(List<T> items, NameValueCollection query, Func<T, object> row)
        {
            int pageNumber = Int(query["pageNumber"], 1), pageSize = Int(query["pageSize"], 10);
            items.Reverse();
            return Envelope.Ok(new
            {
                total = items.Count,
                current = pageNumber,
                hasNext = pageNumber * pageSize < items.Count,
                records = items.Skip((pageNumber - 1) * pageSize).Take(pageSize).Select(row).ToList(),
            });
        }

        private JObject PayList(Terminal terminal, NameValueCollection query, long begin, long end)
        {
            string state = query["state"], no = query["payOrderId"], wayType = query["wayCodeType"];
            var orders = store.Orders.Where(o => o.terminal == terminal && o.createdAt >= begin && o.createdAt <= end
                && (string.IsNullOrEmpty(state) || o.state.ToString() == state)
                && (string.IsNullOrEmpty(no) || o.payOrderId == no || o.mchOrderNo == no || o.channelOrderNo == no)
                && (string.IsNullOrEmpty(wayType) || Store.WayTypeOf(o.wayCode) == wayType)).ToList();
            return Page(orders, query, o => new
            {
                payOrderId = o.payOrderId,
                mchOrderNo = o.mchOrderNo,
                channelOrderNo = o.channelOrderNo,
                mchNo = terminal.mchNo,
                mchName = terminal.mchName,
                appId = terminal.appId,
                storeId = int.Parse(terminal.storeId),
                wayCode = o.wayCode,
                wayCodeType = Store.WayTypeOf(o.wayCode),
                wayName = WayNames[o.wayCode],
                amount = o.amount,
                amountYuan = Yuan(o.amount),
                currency = o.currency,
                state = o.state,
                stateName = PayStateNames[o.state],
                refundState = o.refundAmount == 0 ? 0 : o.refundAmount < o.amount ? 1 : 2,
                refundStateName = o.refundAmount == 0 ? "未退款" : o.refundAmount < o.amount ? "部分退款" : "全额退款",
                refundAmount = o.refundAmount,
                refundTimes = o.refundTimes,
                subject = o.subject,
                body = o.body,
                createdAt = Local(o.createdAt),
                successTime = Local(o.successTime),
            });
        }

        private JObject RefundList(Terminal terminal, NameValueCollection query, long begin, long end)
        {
            string state = query["state"], payOrderId = query["payOrderId"], refundOrderId = query["refundOrderId"];
            var refunds = store.Refunds.Where(r => r.order.terminal == terminal && r.createdAt >= begin && r.createdAt <= end
                && (string.IsNullOrEmpty(state) || r.state.ToString() == state)
                && ((string.IsNullOrEmpty(payOrderId) && string.IsNullOrEmpty(refundOrderId))
                    || r.order.payOrderId == payOrderId || r.refundOrderId == refundOrderId || r.mchRefundNo == refundOrderId)).ToList();
            return Page(refunds, query, r => new
            {
                refundOrderId = r.refundOrderId,
                payOrderId = r.order.payOrderId,
                mchRefundNo = r.mchRefundNo,
                channelPayOrderNo = r.order.channelOrderNo,
                mchNo = terminal.mchNo,
                mchName = terminal.mchName,
                appId = terminal.appId,
                wayCode = r.order.wayCode,
                wayCodeType = Store.WayTypeOf(r.order.wayCode),
                wayName = WayNames[r.order.wayCode],
                payAmount = r.order.amount,
                refundAmount = Yuan(r.refundAmount),
                currency = r.order.currency,
                state = r.state,
                stateName = RefundStateNames[r.state],
                refundReason = r.refundReason,
                createdAt = Local(r.createdAt),
                successTime = Local(r.successTime),
            });
        }

        /// <summary>
        /// Over the orders created in the range: all of them, the paid ones (success or since
        /// refunded), the failed ones, and the successful refunds made in the range; in total and
        /// per way type. mchFeeAmount is what was paid less what was refunded; round is the paid
        /// share of all orders in percent.
        /// </summary>
        private JObject Statistics(Terminal terminal, long begin, long end)
        {
            var orders = store.Orders.Where(o => o.terminal == terminal && o.createdAt >= begin && o.createdAt <= end).ToList();
            var refunds = store.Refunds.Where(r => r.order.terminal == terminal && r.state == 2 && r.createdAt >= begin && r.createdAt <= end).ToList();
            var paid = orders.Where(o => o.state == 2 || o.state == 5).ToList();
            var failed = orders.Where(o => o.state == 3).ToList();
            int payAmount = paid.Sum(o => o.amount), refundAmount = refunds.Sum(r => r.refundAmount);
            var data = new JObject
            {
                ["allPayCount"] = orders.Count,
                ["allPayAmount"] = orders.Sum(o => o.amount),
                ["payCount"] = paid.Count,
                ["payAmount"] = payAmount,
                ["failPayCount"] = failed.Count,
                ["failPayAmount"] = failed.Sum(o => o.amount),
                ["refundCount"] = refunds.Count,
                ["refundAmount"] = refundAmount,
                ["mchFeeAmount"] = payAmount - refundAmount,
                ["dtBegin"] = begin == long.MinValue ? null : Local(begin),
                ["dtEnd"] = end == long.MaxValue ? null : Local(end),
            };
            foreach (string wayType in WayTypes)
            {
                var all = orders.Where(o => Store.WayTypeOf(o.wayCode) == wayType).ToList();
                var wayPaid = paid.Where(o => Store.WayTypeOf(o.wayCode) == wayType).ToList();
                var wayRefunds = refunds.Where(r => Store.WayTypeOf(r.order.wayCode) == wayType).ToList();
                data[wayType] = JObject.FromObject(new
                {
                    allCount = all.Count,
                    allAmount = all.Sum(o => o.amount),
                    payCount = wayPaid.Count,
                    payAmount = wayPaid.Sum(o => o.amount),
                    refundCount = wayRefunds.Count,
                    refundAmount = wayRefunds.Sum(r => r.refundAmount),
                    round = all.Count == 0 ? 0m : Math.Round(wayPaid.Count * 100m / all.Count, 2),
                    wayType = wayType,
                    wayTypeName = WayTypeNames[wayType],
                });
            }
            return Envelope.Ok(data);
        }

        /// <summary>
        /// The invoice link of a paid order.
        /// </summary>
        private JObject Invoice(string payOrderId)
        {
            PayOrder order = store.Orders.FirstOrDefault(o => o.payOrderId == payOrderId);
            if (order == null)
            {
                return Envelope.Error("2010", "订单不存在");
            }
            if (order.state != 2 && order.state != 5)
            {
                return Envelope.Error("2011", "订单未支付成功，不能开票");
            }
            if (order.invoiceUuid == null)
            {
                order.invoiceUuid = Guid.NewGuid().ToString("N");
            }
            return Envelope.Ok(new { uuid = order.invoiceUuid, url = baseUrl + "/invoice/" + order.invoiceUuid });
        }
    }
}
