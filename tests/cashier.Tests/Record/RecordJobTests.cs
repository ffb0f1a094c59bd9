/*
 * Exercises the records window through FormObject and the UI-thread helpers of ProgramUi, over
 * orders paid on the fixture's record terminal. xUnit builds the class once per test, so the
 * constructor reapplies settings and starts the program each time. The static alipayOrderId makes
 * the payments and the refund happen only for the first test. Each test opens the window on a tab,
 * waits for labels or grid rows to reach the expected values, and hides the window again at the
 * end.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using cashier.Tests.Core;
using cashier_common.util;
using cashier_core.payment;
using cashier_plug.form;
using cashier_plug.ucontrol;
using cashier_plug.util;
using CCWin.SkinControl;
using Xunit;
using static cashier.Tests.Start.ProgramUi;

namespace cashier.Tests.Record
{
    /// <summary>
    /// The records window (summary, order list, refund list) as FormObject opens it in the running
    /// program, over payments made through cashier_core.payment and a refund made through the refund
    /// window, on stubs/gateway.
    /// </summary>
    [Collection("Config")]
    public class RecordJobTests : IClassFixture<GatewayFixture>
    {
        private const string WeChat = "134567890123456789", Alipay = "284567890123456789";
        /// <summary>
        /// Set once the seed orders exist. The refund list test also searches by it.
        /// </summary>
        private static string alipayOrderId;

        public RecordJobTests(GatewayFixture gateway)
        {
            gateway.UseTerminal("record");
            Config.terminal.mchName = "测试商户";
            // Success notices and automatic pay and refund tickets are off, and RefundPwd is
            // cleared, so the refund window takes a submission without a password.
            Config.setting.ShowSuccess = false;
            Config.setting.IsPrintPayTicket = false;
            Config.setting.IsPrintRefundTicket = false;
            Config.setting.PrintNum = 1;
            Config.terminal.RefundPwd = null;
            Start.ProgramUi.Start();
            if (alipayOrderId != null) return;
            // Eleven WeChat payments of 1..11 yuan, an Alipay one of 30 with 10 refunded, and a
            // refused Alipay one of 6000.
            for (int i = 1; i <= 11; i++) Pay(WeChat, i + ".00");
            alipayOrderId = Pay(Alipay, "30.00");
            // This 6000.00 Alipay payment is refused and counts only as a failed payment.
            Pay(Alipay, "6000.00");
            Refund(alipayOrderId, "10.00");
        }

        private static string Pay(string code, string yuan)
        {
            string orderId = null;
            var done = new ManualResetEventSlim();
            // Only the payment number is kept, since the refund and the filters here need nothing
            // else.
            TradeUtil.HideForm hide = o => { orderId = o.payOrderId; done.Set(); };
            TradeUtil.PayMessage show = (msg, type) => { if (type == 2 || type == 5) done.Set(); };
            TradeUtil.hideForm += hide;
            TradeUtil.payMessage += show;
            try
            {
                GatewayFixture.NextOrderSecond();
                TradeUtil.Pay(code, yuan);
                Assert.True(done.Wait(TimeSpan.FromSeconds(40)), "payment did not end");
                return orderId;
            }
            finally
            {
                TradeUtil.hideForm -= hide;
                TradeUtil.payMessage -= show;
            }
        }

        /// <summary>
        /// Refunds through the refund window as an order row's refund link opens it.
        /// </summary>
        private static void Refund(string payOrderId, string yuan)
        {
            FormObject.ShowRefund(payOrderId);
            var form = Ui(() => FormObject.refund);
            // The submit button becomes visible once the refund window has found the order.
            Assert.True(WaitFor(() => Field<SkinButton>(form, "btnSubmit").Visible), "order not found");
            Ui(() =>
            {
                Field<SkinTextBox>(form, "txtRefundFee").SkinTxt.Text = yuan;
                Field<SkinButton>(form, "btnSubmit").PerformClick();
            });
            // The window hides when the refund is done. If it does not, lblMsg's text becomes the
            // failure message.
            Assert.True(WaitFor(() => !form.Visible, 40), Ui(() => Field<Label>(form, "lblMsg").Text));
        }

        /// <summary>
        /// Opens the window on the tab as the Led menu does; setup runs on the hidden window first.
        /// </summary>
        private static MainRecord Open(int tab, Action<MainRecord> setup = null)
        {
            var form = Ui(() => FormObject.mainRecord);
            Ui(() =>
            {
                // Setup and tab selection happen while the window is hidden, so the figures loaded
                // when ShowMainRecord shows it already use the chosen filter and tab.
                form.Hide();
                setup?.Invoke(form);
                Field<TabControl>(form, "skintab").SelectedIndex = tab;
            });
            FormObject.ShowMainRecord();
            return form;
        }

        private static void Key(MainRecord form, Keys key)
        {
            Ui(() =>
            {
                var msg = new Message();
                // ProcessCmdKey is not public, so it is called through reflection with an empty
                // Message; only the key value matters here.
                typeof(MainRecord).GetMethod("ProcessCmdKey", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { msg, key });
            });
        }

        private static string Text(MainRecord form, string label)
        {
            return Ui(() => Field<Label>(form, label).Text);
        }

        /// <summary>The bytes a text prints as (GB18030), read as the loopback printer keeps them.</summary>
        private static string OnPaper(string text)
        {
            // Encodes the text with code page 54936, then reads those bytes back with code page
            // 28591, the form in which printed output is compared here.
            return Encoding.GetEncoding(28591).GetString(Encoding.GetEncoding(54936).GetBytes(text));
        }

        [Fact]
        public void SummaryShowsTodaysFiguresPrintsThemAndKeyBTakesYesterday()
        {
            var form = Open(0);
            // The figures load after the window opens, so the test waits. The 13 attempts are 11
            // WeChat payments, the paid Alipay one and the refused one.
            Assert.True(WaitFor(() => Field<Label>(form, "lblAllPayCount").Text == "13"), Text(form, "lblAllPayCount"));
            // In yuan: 66 + 30 + 6000 = 6096 attempted and 12 paid for 66 + 30 = 96. One failed at
            // 6000.00 and one refund of 10.00, so 96 - 10 = 86.
            Assert.Equal(new[] { "6096.00", "12", "96.00", "1", "6000.00", "1", "10.00", "86.00" },
                new[] { "lblAllPayAmount", "lblPayCount", "lblPayAmount", "lblFailPayCount", "lblFailPayAmount", "lblRefundCount", "lblRefundAmount", "lblMchFeeAmount" }.Select(l => Text(form, l)));
            // WeChat: 1 + 2 + ... + 11 = 66 over 11 payments, none refunded. Alipay: two attempts
            // for 6030, one paid for 30 and refunded 10, and one success in two attempts gives
            // 50%.
            Assert.Equal(new[] { "11/66.00", "11/66.00", "0/0.00", "2/6030.00", "1/30.00", "1/10.00", "50%" },
                new[] { "lblWxTotal", "lblWxSuccess", "lblWxRefund", "lblAlipayTotal", "lblAlipaySuccess", "lblAlipayRefund", "lblAlipayRound" }.Select(l => Text(form, l)));

            // Emptying the captured output first means the check after F6 sees only the summary
            // that F6 printed.
            TakePrinted();
            Key(form, Keys.F6);
            Assert.True(PrintedContains("66.00"));

            Key(form, Keys.B);
            // Key B moves the range to yesterday, when nothing was paid, so the count falls to 0
            // and the begin date is yesterday.
            Assert.True(WaitFor(() => Field<Label>(form, "lblAllPayCount").Text == "0"));
            Assert.Equal(DateTime.Today.AddDays(-1), Ui(() => Field<DateTimePicker>(form, "dtTotalBegin").Value));
            Ui(() => form.Hide());
        }

        [Fact]
        public void OrderListFiltersByWayPagesByArrowAndReprintsARow()
        {
            var form = Open(1, f => Field<ComboBox>(f, "ddlPayType").SelectedValue = "WECHAT");
            var grid = Ui(() => Field<DataGridView>(form, "dgvPayOrder"));
            var pager = Ui(() => Field<PagerControl>(form, "pagerOrder"));
            // There are 11 WeChat payments, and the first page shows 10 of them.
            Assert.True(WaitFor(() => pager.RecordCount == 11 && grid.Rows.Count == 10), Ui(() => pager.RecordCount + "/" + grid.Rows.Count));
            // Newest first, so the top row is the last payment of 11.00.
            Assert.Equal("11.00", Ui(() => grid.Rows[0].Cells["amountYuan"].Value));

            Key(form, Keys.Right);
            // The right arrow moves to page 2, which holds only the first payment of 1.00.
            Assert.True(WaitFor(() => pager.PageIndex == 2 && grid.Rows.Count == 1 && (string)grid.Rows[0].Cells["amountYuan"].Value == "1.00"));
            Assert.Equal("打印", Ui(() => grid.Rows[0].Cells["print"].FormattedValue));
            string orderId = Ui(() => (string)grid.Rows[0].Cells["payOrderId"].Value);

            TakePrinted();
            Ui(() => typeof(MainRecord).GetMethod("dgvPayOrder_CellContentClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(form, new object[] { grid, new DataGridViewCellEventArgs(grid.Columns["print"].Index, 0) }));
            var paper = new StringBuilder();
            // The reprint reaches the printer in pieces over time, so output is collected every
            // 100 ms, up to 200 times (20 seconds), until the order number shows up.
            for (int i = 0; i < 200 && !paper.ToString().Contains(orderId); i++)
            {
                paper.Append(TakePrinted());
                Thread.Sleep(100);
            }
            Assert.Contains(orderId, paper.ToString());
            // The merchant name with the suffix is compared in its encoded form through OnPaper.
            Assert.Contains(OnPaper("测试商户(补打)"), paper.ToString());
            Ui(() => form.Hide());
        }

        [Fact]
        public void RefundListFindsTheRefundByItsPaymentNumberAndFiltersByState()
        {
            var form = Open(2, f =>
            {
                Field<TextBox>(f, "txtRefundOrderNo").Text = alipayOrderId;
                // Index 0 of the state list still shows the successful refund; the SelectedValue
                // "3" set below shows none.
                Field<ComboBox>(f, "ddlRefundState").SelectedIndex = 0;
            });
            var grid = Ui(() => Field<DataGridView>(form, "dgvRefundOrder"));
            var pager = Ui(() => Field<PagerControl>(form, "pagerRefund"));
            Assert.True(WaitFor(() => pager.RecordCount == 1 && grid.Rows.Count == 1));
            Assert.Equal(new object[] { "支付宝支付", "退款成功", "10.00" },
                Ui(() => new[] { "dataGridViewTextBoxColumn1", "dataGridViewTextBoxColumn2", "dataGridViewTextBoxColumn4" }.Select(c => grid.Rows[0].Cells[c].Value).ToArray()));

            Ui(() => Field<ComboBox>(form, "ddlRefundState").SelectedValue = "3");
            Assert.True(WaitFor(() => pager.RecordCount == 0 && grid.Rows.Count == 0));
            Ui(() => form.Hide());
        }
    }
}
