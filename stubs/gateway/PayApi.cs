// Stand-in for the payment platform's signed payment gateway (/api/pay/unifiedOrder,
// /api/pay/query, /api/refund/refundOrder, /api/refund/query) as cashier_core.payment calls it.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json.Linq;

namespace gateway
{
    /// <summary>
    /// Checks each request's MD5 signature, then pays, queries and refunds orders in the store.
    /// Outcome of a payment by its amount: up to 1000 yuan succeeds at once; above that the
    /// customer must enter a password (state 1, success after the second query); above 5000
    /// yuan the channel refuses it for want of balance (state 3).
    /// </summary>
    public class PayApi
    {
        public const int PasswordAbove = 100000;
        public const int FailAbove = 500000;
        private readonly Store store;

        public PayApi(Store store)
        {
            this.store = store;
        }

        public JObject Handle(string path, string body)
        {
            var p = new Dictionary<string, string>();
            try
            {
                foreach (var property in JObject.Parse(body).Properties())
                {
                    if (property.Value.Type != JTokenType.Null)
                    {
                        p[property.Name] = property.Value.ToString();
                    }
                }
            }
            catch (Exception)
            {
                return Envelope.Error("1000", "请求体不是JSON对象");
            }
            Terminal terminal = store.Terminals.FirstOrDefault(t => t.mchNo == Get(p, "mchNo") && t.appId == Get(p, "appId"));
            if (terminal == null)
            {
                return Envelope.Error("1001", "商户号或应用ID不存在");
            }
            if (!string.Equals(Sign(p, terminal.secret), Get(p, "sign"), StringComparison.Ordinal))
            {
                return Envelope.Error("1002", "签名验证失败");
            }
            switch (path)
            {
                case "/api/pay/unifiedOrder": return UnifiedOrder(terminal, p);
                case "/api/pay/query": return Query(terminal, p);
                case "/api/refund/refundOrder": return RefundOrder(terminal, p);
                case "/api/refund/query": return RefundQuery(terminal, p);
                default: return Envelope.Error("404", "接口不存在：" + path);
            }
        }

        /// <summary>
        /// Every pair but sign, sorted by key (ordinal), joined as k=v with &amp;, then
        /// &amp;key=secret; upper-case hex MD5 of its UTF-8 bytes.
        /// </summary>
        public static string Sign(Dictionary<string, string> p, string secret)
        {
            var pairs = p.Where(kv => kv.Key != "sign").OrderBy(kv => kv.Key, StringComparer.Ordinal)
                .Select(kv => kv.Key + "=" + kv.Value).ToList();
            pairs.Add("key=" + secret);
            using (MD5 md5 = MD5.Create())
            {
                byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(string.Join("&", pairs)));
                return string.Concat(hash.Select(b => b.ToString("X2")));
            }
        }

        private static string Get(Dictionary<string, string> p, string key)
        {
            string value;
            return p.TryGetValue(key, out value) ? value : null;
        }

        private JObject UnifiedOrder(Terminal terminal, Dictionary<string, string> p)
        {
            int amount;
            if (!int.TryParse(Get(p, "amount"), out amount) || amount <= 0)
            {
                return Envelope.Error("1010", "支付金额有误");
            }
            string mchOrderNo = Get(p, "mchOrderNo");
            if (string.IsNullOrEmpty(mchOrderNo))
            {
                return Envelope.Error("1011", "商户订单号不能为空");
            }
            if (store.Orders.Any(o => o.terminal == terminal && o.mchOrderNo == mchOrderNo))
            {
                return Envelope.Error("1012", "商户订单号重复：" + mchOrderNo);
            }
            string authCode = null;
            try
            {
                authCode = (string)JObject.Parse(Get(p, "channelExtra") ?? "{}")["authCode"];
            }
            catch (Exception)
            {
            }
            string wayCode = Store.WayCodeOf(authCode);
            if (wayCode == null)
            {
                return Envelope.Error("1013", "付款码无效，无法识别支付渠道");
            }
            var order = new PayOrder
            {
                terminal = terminal,
                payOrderId = store.NextNo("P"),
                mchOrderNo = mchOrderNo,
                channelOrderNo = store.NextNo("42"),
                wayCode = wayCode,
                amount = amount,
                currency = Get(p, "currency") ?? "cny",
                subject = Get(p, "subject"),
                body = Get(p, "body"),
                createdAt = Store.Now(),
            };
            // Here the outcome depends only on the amount in fen, since 100000 fen is 1000 yuan:
            // 80000 succeeds at once, 150000 waits in state 1, and 600000 fails in state 3 with
            // NOTENOUGH. A real gateway's outcome comes from the channel and the customer, not
            // from fixed amount thresholds.
            if (amount > FailAbove)
            {
                order.state = 3;
                order.errCode = "NOTENOUGH";
                order.errMsg = "用户余额不足";
            }
            else if (amount > PasswordAbove)
            {
                order.state = 1;
            }
            else
            {
                order.state = 2;
                order.successTime = order.createdAt;
            }
            store.Orders.Add(order);
            return Envelope.Ok(new
            {
                payOrderId = order.payOrderId,
                mchOrderNo = order.mchOrderNo,
                orderState = order.state.ToString(),
                errCode = order.errCode,
                errMsg = order.errMsg,
                payOrderInfo = order.state == 2 ? QueryResult(order) : null,
            });
        }

        private JObject Query(Terminal terminal, Dictionary<string, string> p)
        {
            PayOrder order = store.FindOrder(terminal, Get(p, "payOrderId"), Get(p, "mchOrderNo"), Get(p, "channelOrderNo"));
            if (order == null)
            {
                return Envelope.Error("1020", "订单不存在");
            }
            // The customer enters the password while the cashier polls.
            if (order.state == 1 && ++order.queries >= 2)
            {
                // The count rises only while the order is in state 1. The first poll therefore
                // still answers 1 and the second answers 2, with no customer input behind it,
                // unlike a real channel.
                order.state = 2;
                order.successTime = Store.Now();
            }
            return Envelope.Ok(QueryResult(order));
        }

        private static JObject QueryResult(PayOrder order)
        {
            return JObject.FromObject(new
            {
                payOrderId = order.payOrderId,
                mchNo = order.terminal.mchNo,
                appId = order.terminal.appId,
                mchOrderNo = order.mchOrderNo,
                ifCode = order.wayCode.Split('_')[0].ToLower() + "pay",
                wayCode = order.wayCode,
                amount = order.amount.ToString(),
                currency = order.currency,
                state = order.state.ToString(),
                clientIp = "127.0.0.1",
                subject = order.subject,
                body = order.body,
                channelOrderNo = order.channelOrderNo,
                errCode = order.errCode,
                errMsg = order.errMsg,
                createdAt = order.createdAt.ToString(),
                successTime = order.successTime > 0 ? order.successTime.ToString() : null,
            });
        }

        private JObject RefundOrder(Terminal terminal, Dictionary<string, string> p)
        {
            PayOrder order = store.FindOrder(terminal, Get(p, "payOrderId"), Get(p, "mchOrderNo"), null);
            if (order == null)
            {
                return Envelope.Error("1030", "订单不存在");
            }
            string mchRefundNo = Get(p, "mchRefundNo");
            if (string.IsNullOrEmpty(mchRefundNo) || store.Refunds.Any(r => r.order.terminal == terminal && r.mchRefundNo == mchRefundNo))
            {
                return Envelope.Error("1031", "商户退款单号为空或重复");
            }
            if (order.state == 5)
            {
                return Envelope.Error("1032", "订单已全额退款");
            }
            if (order.state != 2)
            {
                return Envelope.Error("1033", "订单未支付成功，不能退款");
            }
            int refundAmount;
            if (!int.TryParse(Get(p, "refundAmount"), out refundAmount) || refundAmount <= 0)
            {
                return Envelope.Error("1034", "退款金额有误");
            }
            int left = order.amount - order.refundAmount;
            if (refundAmount > left)
            {
                return Envelope.Error("1035", string.Format("退款金额超过可退金额{0:0.00}元", left / 100m));
            }
            var refund = new RefundOrder
            {
                order = order,
                refundOrderId = store.NextNo("R"),
                mchRefundNo = mchRefundNo,
                refundReason = Get(p, "refundReason"),
                refundAmount = refundAmount,
                state = 2,
                createdAt = Store.Now(),
            };
            // In this stub every accepted refund is created in state 2 and succeeds at once, with
            // no pending step on the channel's side.
            refund.successTime = refund.createdAt;
            store.Refunds.Add(refund);
            order.refundAmount += refundAmount;
            order.refundTimes++;
            if (order.refundAmount == order.amount)
            {
                order.state = 5;
            }
            return Envelope.Ok(new
            {
                refundOrderId = refund.refundOrderId,
                mchRefundNo = refund.mchRefundNo,
                payOrderId = order.payOrderId,
                state = refund.state.ToString(),
                channelOrderNo = order.channelOrderNo,
            });
        }

        private JObject RefundQuery(Terminal terminal, Dictionary<string, string> p)
        {
            string refundOrderId = Get(p, "refundOrderId"), mchRefundNo = Get(p, "mchRefundNo");
            RefundOrder refund = store.Refunds.FirstOrDefault(r => r.order.terminal == terminal &&
                ((!string.IsNullOrEmpty(refundOrderId) && r.refundOrderId == refundOrderId) ||
                 (!string.IsNullOrEmpty(mchRefundNo) && r.mchRefundNo == mchRefundNo)));
            if (refund == null)
            {
                return Envelope.Error("1040", "退款单不存在");
            }
            return Envelope.Ok(new
            {
                refundOrderId = refund.refundOrderId,
                payOrderId = refund.order.payOrderId,
                mchNo = terminal.mchNo,
                appId = terminal.appId,
                mchRefundNo = refund.mchRefundNo,
                payAmount = refund.order.amount.ToString(),
                refundAmount = refund.refundAmount.ToString(),
                currency = refund.order.currency,
                state = refund.state.ToString(),
                channelOrderNo = refund.order.channelOrderNo,
                createdAt = refund.createdAt.ToString(),
                successTime = refund.successTime.ToString(),
            });
        }
    }
}
