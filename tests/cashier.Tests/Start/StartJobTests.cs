using System;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using cashier.Tests.Core;
using cashier_common.util;
using cashier_plug.form;
using cashier_plug.util;
using CCWin.SkinControl;
using Xunit;
using static cashier.Tests.Start.ProgramUi;

namespace cashier.Tests.Start
{
    /// <summary>
    /// The payment, top-up, refund, shift and activation jobs through the windows as FormObject
    /// opens them, in the running program, against stubs/gateway and a loopback printer.
    /// </summary>
    [Collection("Config")]
    public class StartJobTests : IClassFixture<GatewayFixture>
    {
        private const string WeChat = "134567890123456789", Alipay = "284567890123456789";

        public StartJobTests(GatewayFixture gateway)
        {
            gateway.UseTerminal("pay");
            Config.terminal.mchName = "测试商户";
            Config.terminal.trmName = "收银1号";
            Config.terminal.RefundPwd = null;
            var s = Config.setting;
            s.PayIsFocus = true;
            s.ShowSuccess = true;
            s.ShowSuccessClose = 3;
            s.IsPrintPayTicket = true;
            s.IsPrintRefundTicket = true;
            s.Invoice = false;
            s.AutoPressKey = true;
            s.ScanAutoPay = false;
            s.MoneySyncType = 0;
            s.PrintNum = 1;
            ProgramUi.Start();
        }

        /// <summary>
        /// Puts the amount on the Led, opens the payment window as the Led click (or the top-up
        /// hotkey) does, types the code and confirms.
        /// </summary>
        private static CashierFocus PayAtWindow(decimal amount, string code, string payCode = null)
        {
            Ui(() => FormObject.led.ClearMoneyThread(amount));
            if (payCode == null) FormObject.ShowPaying(); else FormObject.ShowPaying(payCode);
            var form = Ui(() => FormObject.payingFocus);
            Ui(() =>
            {
                Field<SkinTextBox>(form, "txtCode").SkinTxt.Text = code;
                Field<SkinButton>(form, "btnSubmit").PerformClick();
            });
            return form;
        }

        private static string PaidOrder(CashierFocus form)
        {
            Assert.True(WaitFor(() => !form.Visible), Ui(() => Field<Label>(form, "lblMsg").Text));
            Assert.True(WaitFor(() => Main.lastPte != null && !Main.lastPte.IsMake));
            return Main.lastPte.order.payOrderId;
        }

        private static Refund LookUp(string orderNo)
        {
            var form = Ui(() => FormObject.refund);
            // Refunds that other tests make through RefundUtil reach this window too and lock its
            // inputs; hiding it resets them, as after a refund of its own.
            Ui(() => { form.Show(); form.Hide(); });
            FormObject.ShowRefund(null);
            Ui(() =>
            {
                var box = Field<SkinTextBox>(form, "txtOrderSN");
                box.SkinTxt.Text = orderNo;
                form.GetType().GetMethod("txtOrderSNKeyPress", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(form, new object[] { box.SkinTxt, new KeyPressEventArgs('\r') });
            });
            Assert.True(WaitFor(() => Field<SkinButton>(form, "btnSubmit").Visible), "order not found");
            return form;
        }

        [Fact]
        public void PaymentTakesTheLedAmountPrintsTheTicketAndClears()
        {
            Main.lastPte = null;
            var form = PayAtWindow(12.50m, WeChat);
            string orderNo = PaidOrder(form);
            Assert.True(WaitFor(() => OpenForm(f => f.Name == "SuccessNotice" && f.Controls["lblAmount"].Text == "¥12.50") != null));
            Assert.Equal("0.00", Ui(() => FormObject.led.lblMoney.Text));
            Assert.True(WaitFor(() => OpenForm(f => f.Name == "SuccessNotice") == null, 8), "notice stays");
            Assert.True(PrintedContains(orderNo));
        }

        [Fact]
        public void MemberTopUpReplaysTheMemberMacro()
        {
            Main.lastPte = null;
            var form = PayAtWindow(8.00m, Alipay, "MemberRecharge");
            PaidOrder(form);
            Assert.True(WaitFor(() => Log().Contains("[自动入账]未设置按键:MemberRecharge")));
        }

        [Fact]
        public void RefusedCodeShowsItsMessageAndTheWindowStays()
        {
            var form = PayAtWindow(5.00m, "999999999");
            Assert.True(WaitFor(() => Field<Label>(form, "lblMsg").Text.Contains("请扫描或输入正确的付款码")));
            Assert.True(Ui(() => form.Visible));
            Ui(() => form.Hide());
        }

        [Fact]
        public void RefundByVoucherNumberPrintsTheRefundTicket()
        {
            string orderNo = PaidOrder(PayAtWindow(20.00m, WeChat));
            TakePrinted();
            var form = LookUp(orderNo);
            Ui(() => Field<SkinButton>(form, "btnSubmit").PerformClick());
            Assert.True(WaitFor(() => !form.Visible), Ui(() => Field<Label>(form, "lblMsg").Text));
            Assert.True(WaitFor(() => OpenForm(f => f.Name == "SuccessNotice" && f.Controls["lblAmount"].Text == "¥20.00") != null));
            Assert.True(PrintedContains(orderNo));
        }

        [Fact]
        public void WrongRefundPasswordIsRefused()
        {
            string orderNo = PaidOrder(PayAtWindow(6.00m, WeChat));
            Config.terminal.RefundPwd = "1234";
            var form = LookUp(orderNo);
            Ui(() =>
            {
                Field<SkinTextBox>(form, "txtRefundPwd").SkinTxt.Text = "0000";
                Field<SkinButton>(form, "btnSubmit").PerformClick();
            });
            Assert.True(WaitFor(() => Field<Label>(form, "lblMsg").Text.Contains("退款密码错误")));
            Assert.True(Ui(() => form.Visible));
            Ui(() => form.Hide());
            Config.terminal.RefundPwd = null;
        }

        [Fact]
        public void ShiftHandoverShowsThePeriodPrintsAndMovesTheStart()
        {
            Thread.Sleep(1100);
            string start = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            Config.setting.ChangeShiftsStartTime = start;
            PaidOrder(PayAtWindow(3.00m, WeChat));
            PaidOrder(PayAtWindow(4.00m, Alipay));
            TakePrinted();
            FormObject.ShowClassKnot();
            var form = Ui(() => FormObject.classKnot);
            Assert.True(WaitFor(() => Field<Label>(form, "lblWxNum").Text != ""));
            Assert.Equal("2 笔", Ui(() => Field<Label>(form, "lblPayNum").Text));
            Assert.Equal("7.00 元", Ui(() => Field<Label>(form, "lblPayMoney").Text));
            Assert.Equal("1 笔", Ui(() => Field<Label>(form, "lblWxNum").Text));
            Thread.Sleep(1000);
            Ui(() => Field<Button>(form, "btnOne").PerformClick());
            Assert.True(WaitFor(() => !form.Visible));
            Assert.True(string.CompareOrdinal(Config.setting.ChangeShiftsStartTime, start) > 0);
            Assert.True(PrintedContains("7.00"));
        }

        [Fact]
        public void ActivationShowsTheServersRefusal()
        {
            Ui(() => FormObject.main.BeginInvoke(new Action(FormObject.ShowActivate)));
            Assert.True(WaitFor(() => OpenForm(f => f is FrmActivate) != null));
            var form = (FrmActivate)Ui(() => OpenForm(f => f is FrmActivate));
            Ui(() =>
            {
                Field<TextBox>(form, "txtCode").Text = "NEWCODE";
                Field<Button>(form, "btnActive").PerformClick();
            });
            Assert.True(WaitFor(() => Field<Label>(form, "lblMsg").Text.Contains("激活码无效")));
            // Its × ends the dialog, so the windows it disabled answer again.
            Ui(() => typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(Field<SkinPictureBox>(form, "pic_close"), new object[] { EventArgs.Empty }));
            Assert.True(WaitFor(() => OpenForm(f => f is FrmActivate) == null && FormObject.led.Enabled));
            Assert.Equal("T-pay", Config.terminal.code);
        }

        [Fact]
        public void ExpiredTerminalGetsTheActivationDialogInsteadOfPayment()
        {
            Config.terminal.Validity = false;
            try
            {
                Ui(() => FormObject.main.BeginInvoke(new Action(FormObject.ShowPaying)));
                Assert.True(WaitFor(() => OpenForm(f => f is FrmActivate) != null));
                Assert.False(Ui(() => FormObject.payingFocus != null && FormObject.payingFocus.Visible));
                Ui(() => OpenForm(f => f is FrmActivate).Close());
            }
            finally
            {
                Config.terminal.Validity = true;
            }
        }
    }
}
