/*
 * Drives cashier_core's payment, refund, list, count, invoice and activation calls against the
 * gateway fixture and checks what they return. Pay and Refund subscribe to the static events the
 * windows would use and start the job. They then block on a ManualResetEventSlim until a result or
 * an ending message arrives, and unsubscribe. Each test first selects its own terminal on the
 * fixture, so totals and lists hold only that test's orders.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using cashier_common.util;
using cashier_common.util.Print.PModel;
using cashier_core.merchant;
using cashier_core.merchant.param;
using cashier_core.payment;
using cashier_core.payment.result;
using cashier_core.payment.util;
using cashier_core.util;
using cashier_core.util.core;
using Xunit;

namespace cashier.Tests.Core
{
    /// <summary>
    /// The pay, refund, list, count, invoice and activation jobs through cashier_core against
    /// stubs/gateway, each on its own terminal.
    /// </summary>
    [Collection("Config")]
    public class GatewayJobTests : IClassFixture<GatewayFixture>
    {
        /// <summary>
        /// Payment codes sent as a customer's code would be; the asserts below tie WeChat to one
        /// way name and Alipay to another, UnionPay to YSFPAY and JD to OTHER.
        /// </summary>
        private const string WeChat = "134567890123456789", Alipay = "284567890123456789", UnionPay = "6234567890123456789", JD = "184567890123456789";
        private readonly GatewayFixture gateway;

        public GatewayJobTests(GatewayFixture gateway)
        {
            this.gateway = gateway;
        }

        /// <summary>
        /// Pays as the payment window does, returning the Order hideForm gave (or null) and every
        /// message shown, once the job has ended with an order or an error message.
        /// </summary>
        private static Order Pay(string code, string yuan, List<string> messages = null)
        {
            Order order = null;
            var done = new ManualResetEventSlim();
            TradeUtil.HideForm hide = o => { order = o; done.Set(); };
            TradeUtil.PayMessage show = (msg, type) =>
            {
                messages?.Add(type + ":" + msg);
                // Types 2 and 5 end the job without an order, so they also release the wait. Other
                // types, such as 3 while the job is still polling, are only recorded.
                if (type == 2 || type == 5) done.Set();
            };
            // The events are static, so the handlers are added for this call only and removed in
            // finally; a handler left behind would keep setting a finished call's event and
            // overwriting its order.
            TradeUtil.hideForm += hide;
            TradeUtil.payMessage += show;
            try
            {
                GatewayFixture.NextOrderSecond();
                TradeUtil.Pay(code, yuan);
                // The 40 second limit has to cover the polling path, where the order arrives some
                // time after the code is sent.
                Assert.True(done.Wait(TimeSpan.FromSeconds(40)), "payment did not end");
                Thread.Sleep(100);
                return order;
            }
            finally
            {
                TradeUtil.hideForm -= hide;
                TradeUtil.payMessage -= show;
            }
        }

        /// <summary>
        /// Looks the order up and refunds it as the refund window does; returns the RefundInfo
        /// hideRefundForm gave (or null) and the last message.
        /// </summary>
        private static RefundInfo Refund(string payOrderId, string yuan, out string message)
        {
            // RefundUtil.Refund needs a PayQueryResult, so the order is first fetched through
            // /api/pay/query as the refund window does. A failed lookup stops the test with the
            // server's msg.
            var param = RequestHelp.payQueryParam();
            param.payOrderId = payOrderId;
            var baseResult = cashier_core.payment.HttpClient.DoPost<BaseResult>("/api/pay/query", param);
            Assert.True(baseResult.isSuccess, baseResult.msg);
            var payQueryResult = JsonObjectConverter<PayQueryResult>.Instance.Convert(baseResult.data.ToString());

            RefundInfo refund = null;
            string last = null;
            var done = new ManualResetEventSlim();
            RefundUtil.HideRefundForm hide = r => { refund = r; done.Set(); };
            RefundUtil.RefundMessage show = (msg, type) =>
            {
                // Only the most recent message is kept whatever its type; the refusal text
                // asserted in the refund test is read from here.
                last = msg;
                if (type == 2 || type == 5) done.Set();
            };
            RefundUtil.hideRefundForm += hide;
            RefundUtil.refundMessage += show;
            try
            {
                GatewayFixture.NextOrderSecond();
                RefundUtil.Refund(yuan, payQueryResult.payOrderId, payQueryResult);
                Assert.True(done.Wait(TimeSpan.FromSeconds(30)), "refund did not end");
                message = last;
                return refund;
            }
            finally
            {
                RefundUtil.hideRefundForm -= hide;
                RefundUtil.refundMessage -= show;
            }
        }

        private static string Query(object param)
        {
            // Builds the query string the list endpoints take. Each pair from ObjectToDic whose
            // value is not null or empty becomes key=value with the value URL-encoded, and the
            // pairs are joined with & after a leading ?. For example, a storeId of S1 and a
            // pageSize of 2 give ?storeId=S1&pageSize=2, with the pairs in the order ObjectToDic
            // yields them.
            return "?" + string.Join("&", DataObjectConverter.ObjectToDic(param).Where(p => !string.IsNullOrEmpty(p.Value)).Select(p => p.Key + "=" + EncodeUtil.OAuthUrlEncode(p.Value)));
        }

        [Fact]
        public void Pay_ReachesHideFormWithTheOrder_AtOnceOrThroughPolling_AndRefusesAnUnknownCode()
        {
            gateway.UseTerminal("pay");

            Order order = Pay(WeChat, "12.50");
            Assert.NotNull(order);
            Assert.Equal("12.50", order.amount);
            Assert.Equal("微信", order.wayName);
            Assert.Equal("支付成功", order.stateName);
            Assert.Matches(@"^\d{4}-\d\d-\d\d \d\d:\d\d:\d\d$", order.successTime);

            var messages = new List<string>();
            // This Alipay payment of 1500.00 is answered by polling: the recorded type 3 message
            // shows the job waited before hideForm gave the order.
            order = Pay(Alipay, "1500.00", messages);
            Assert.NotNull(order);
            Assert.Contains("3:请等待顾客输入密码", messages);
            Assert.Equal("1500.00", order.amount);
            Assert.Equal("支付宝", order.wayName);

            messages.Clear();
            // An unknown code gets a type 2 message and no order, and no order is kept for it: the
            // terminal's list still totals only the two payments above.
            Assert.Null(Pay("12345", "1.00", messages));
            Assert.Contains("2:请扫描或输入正确的付款码", messages);
            Assert.Equal(2, MerchantApiUtil.queryOrderList("").total);
        }

        [Fact]
        public void Refund_PartThenTheRest_AndRefusesMoreThanIsLeft()
        {
            gateway.UseTerminal("refund");
            Order order = Pay(WeChat, "20.00");
            string message;

            // A partial refund of 5.00 from 20.00; payAmount still reports the full 20.00 paid.
            RefundInfo refund = Refund(order.payOrderId, "5.00", out message);
            Assert.NotNull(refund);
            Assert.Equal("5.00", refund.refundAmount);
            Assert.Equal("20.00", refund.payAmount);
            Assert.Equal("退款成功", refund.stateName);

            // After 5.00 is refunded only 15.00 is left, so 15.01 is refused: no RefundInfo comes
            // back, and the message names the 15.00 still refundable.
            Assert.Null(Refund(order.payOrderId, "15.01", out message));
            Assert.Equal("退款失败1035,退款金额超过可退金额15.00元", message);

            refund = Refund(order.payOrderId, "15.00", out message);
            Assert.Equal("15.00", refund.refundAmount);
            // Once the whole 20.00 is refunded, the terminal's single order reports state 5.
            Assert.Equal(5, MerchantApiUtil.queryOrderList("").records.Single().state);
        }

        [Fact]
        public void QueryOrderCount_GivesPaidFailedAndRefundedFiguresPerChannel()
        {
            gateway.UseTerminal("count");
            Pay(WeChat, "12.50");
            Order alipay = Pay(Alipay, "30.00");
            Pay(UnionPay, "8.00");
            Pay(JD, "5.00");
            var messages = new List<string>();
            Assert.Null(Pay(Alipay, "6000.00", messages));
            Assert.Contains("2:用户余额不足", messages);
            string message;
            Assert.NotNull(Refund(alipay.payOrderId, "10.00", out message));

            // As the shift window asks for it.
            string format = "yyyy-MM-dd HH:mm:ss";
            // A window from one hour before to one hour after now takes in all the payments made
            // just above.
            var count = MerchantApiUtil.queryOrderCount(string.Format("?mchNo={0}&appId={1}&storeId={2}&queryDateRange=customDateTime_{3}_{4}",
                Config.terminal.mchNo, Config.terminal.appId, Config.terminal.storeId, DateTime.Now.AddHours(-1).ToString(format), DateTime.Now.AddHours(1).ToString(format)));

            // Amounts are in cents. There were five attempts: four paid (1250 + 3000 + 800 + 500 =
            // 5550) and one refused at 600000, so allPayAmount is 605550. The one refund of 1000
            // leaves 5550 - 1000 = 4550 as mchFeeAmount.
            Assert.Equal(new[] { 5, 605550, 4, 5550, 1, 600000, 1, 1000, 4550 },
                new[] { count.allPayCount, count.allPayAmount, count.payCount, count.payAmount, count.failPayCount, count.failPayAmount, count.refundCount, count.refundAmount, count.mchFeeAmount });
            Assert.Equal(new[] { 1, 1250, 0 }, new[] { count.WECHAT.payCount, count.WECHAT.payAmount, count.WECHAT.refundAmount });
            Assert.Equal(new[] { 2, 1, 3000, 1, 1000 }, new[] { count.ALIPAY.allCount, count.ALIPAY.payCount, count.ALIPAY.payAmount, count.ALIPAY.refundCount, count.ALIPAY.refundAmount });
            // Alipay had two attempts and one was paid, which gives the round figure of 50.
            Assert.Equal(50m, count.ALIPAY.round);
            Assert.Equal(800, count.YSFPAY.payAmount);
            Assert.Equal(500, count.OTHER.payAmount);

            string past = string.Format("?queryDateRange=customDateTime_{0}_{1}", DateTime.Now.AddDays(-2).ToString(format), DateTime.Now.AddDays(-1).ToString(format));
            // A window that ended a day ago holds none of the payments just made.
            Assert.Equal(0, MerchantApiUtil.queryOrderCount(past).allPayCount);
        }

        [Fact]
        public void QueryOrderListAndRefundList_PageAndFilter()
        {
            gateway.UseTerminal("list");
            Order first = Pay(WeChat, "1.00");
            Pay(WeChat, "2.00");
            Order third = Pay(Alipay, "3.00");
            string message;
            Refund(first.payOrderId, "0.40", out message);

            // Three orders in pages of two: page 1 has two records and hasNext, and page 2 has one
            // record and no next.
            var page1 = MerchantApiUtil.queryOrderList(Query(new OrderListParam { storeId = Config.terminal.storeId, pageNumber = 1, pageSize = 2 }));
            var page2 = MerchantApiUtil.queryOrderList(Query(new OrderListParam { storeId = Config.terminal.storeId, pageNumber = 2, pageSize = 2 }));
            Assert.Equal(new object[] { 3, true, 2, 1, false }, new object[] { page1.total, page1.hasNext, page1.records.Count, page2.records.Count, page2.hasNext });
            // The first payment is the one left on page 2, so the list puts the newest orders
            // first.
            Assert.Equal(first.payOrderId, page2.records[0].payOrderId);

            var wechat = MerchantApiUtil.queryOrderList(Query(new OrderListParam { pageNumber = 1, pageSize = 10, wayCodeType = "WECHAT" }));
            Assert.Equal(2, wechat.total);
            // The payOrderId filter given the merchant order number still finds that order.
            var byNumber = MerchantApiUtil.queryOrderList(Query(new OrderListParam { pageNumber = 1, pageSize = 10, payOrderId = third.mchOrderNo }));
            Assert.Equal("3.00", byNumber.records.Single().amountYuan);
            string format = "yyyy-MM-dd HH:mm:ss";
            var yesterday = MerchantApiUtil.queryOrderList(Query(new OrderListParam
            {
                pageNumber = 1, pageSize = 10, state = "2",
                queryDateRange = string.Format("customDateTime_{0}_{1}", DateTime.Now.AddDays(-2).ToString(format), DateTime.Now.AddDays(-1).ToString(format))
            }));
            // A paid-state filter over a window ending yesterday finds nothing.
            Assert.Equal(0, yesterday.total);

            // Filtering the refund list by the payment number finds the single 0.40 refund; the
            // third order was never refunded, so its total is 0.
            var refunds = MerchantApiUtil.queryRefundList(Query(new RefundOrderListParam { pageNumber = 1, pageSize = 10, payOrderId = first.payOrderId, refundOrderId = first.payOrderId }));
            Assert.Equal("0.40", refunds.records.Single().refundAmount);
            Assert.Equal(0, MerchantApiUtil.queryRefundList(Query(new RefundOrderListParam { pageNumber = 1, pageSize = 10, payOrderId = third.payOrderId })).total);
        }

        [Fact]
        public void GetInvoiceUrl_ReturnsThePaidOrdersUrl()
        {
            gateway.UseTerminal("invoice");
            Order order = Pay(UnionPay, "9.90");

            var invoice = MerchantApiUtil.getInvoiceUrl(order.payOrderId);

            Assert.StartsWith(gateway.Url + "/invoice/", invoice.url);
            // An unknown order number yields null rather than an exception.
            Assert.Null(MerchantApiUtil.getInvoiceUrl("P-none"));
        }

        [Fact]
        public void Activation_IsRefusedWithTheServersMessage()
        {
            gateway.UseTerminal("pay");

            // The refusal comes back as a plain Exception whose Message is the server's text.
            var ex = Assert.Throws<Exception>(() => MerchantApiUtil.activation("T-pay"));

            Assert.Equal("激活码无效，终端未授权", ex.Message);
        }
    }
}
