/*
 * Runs the cashier's windows end to end: the LED, payment, refund, shift and activation windows
 * are driven through FormObject on the UI thread. The gateway fixture answers on terminal "pay",
 * and printed output and the log are read back through ProgramUi helpers. The constructor runs
 * before every test and resets the settings the windows read, so each test starts with tickets and
 * success notices on, the notice closing after 3, and no refund password. A payment's number is
 * taken from Main.lastPte once the print entity for that payment has been set.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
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
            // PayIsFocus makes ShowPaying open the CashierFocus window that PayAtWindow fills in;
            // the tests build CashierNoFocus themselves for the other path.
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
            // The window takes its amount from the LED, so the amount is shown there before the
            // window opens.
            Ui(() => FormObject.led.ShowMoney(amount));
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
            // The payment window hides on success; if it stays open, its lblMsg text becomes the
            // failure message.
            Assert.True(WaitFor(() => !form.Visible), Ui(() => Field<Label>(form, "lblMsg").Text));
            // Tests that read lastPte set it to null first, so a value left by an earlier payment
            // or reprint is not taken for this one.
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
                // The handler is not public, so a carriage-return key press is sent to it through
                // reflection, as if Enter were pressed in the number box.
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
            // After a payment the LED is cleared to 0.00.
            Assert.Equal("0.00", Ui(() => FormObject.led.lblMoney.Text));
            // ShowSuccessClose is 3, so the notice has to close by itself within the 8 second
            // wait.
            Assert.True(WaitFor(() => OpenForm(f => f.Name == "SuccessNotice") == null, 8), "notice stays");
            Assert.True(PrintedContains(orderNo));
        }

        [Fact]
        public void MemberTopUpReplaysTheMemberMacro()
        {
            Main.lastPte = null;
            var form = PayAtWindow(8.00m, Alipay, "MemberRecharge");
            PaidOrder(form);
            // No key macro is set for MemberRecharge, so the replay only logs that no keys are set
            // for it.
            Assert.True(WaitFor(() => Log().Contains("[自动入账]未设置按键:MemberRecharge")));

            // A top-up closed before paying leaves the next payment an ordinary one.
            Ui(() => FormObject.led.ShowMoney(0m));
            FormObject.ShowPaying("MemberRecharge");
            Ui(() => FormObject.payingFocus.Hide());
            // The counts are taken before the next payment, so the asserts below measure only what
            // that payment adds.
            int replays = Regex.Matches(Log(), "自动入账").Count, topUps = Regex.Matches(Log(), "MemberRecharge").Count;
            PaidOrder(PayAtWindow(6.00m, WeChat));
            Assert.True(WaitFor(() => Regex.Matches(Log(), "自动入账").Count > replays));
            // The replay happened, but with no MemberRecharge mention: the closed top-up did not
            // carry over.
            Assert.Equal(topUps, Regex.Matches(Log(), "MemberRecharge").Count);

            // The window the program opens instead when PayIsFocus is off clears it the same way.
            IntPtr handle = FormObject.payingNoFocusHandle;
            var noFocus = Ui(() =>
            {
                FormObject.led.ShowMoney(0m);
                var f = new CashierNoFocus();
                f.Show();
                // DoPay with MemberRecharge while hidden sets up a top-up that is then dropped by
                // hiding, as with the focus window above.
                f.DoPay("MemberRecharge");
                f.Hide();
                return f;
            });
            try
            {
                replays = Regex.Matches(Log(), "自动入账").Count;
                Ui(() =>
                {
                    FormObject.led.ShowMoney(5.00m);
                    noFocus.Show();
                    noFocus.DoPay(WeChat);
                    Field<SkinButton>(noFocus, "btnSubmit").PerformClick();
                });
                Assert.True(WaitFor(() => Regex.Matches(Log(), "自动入账").Count > replays), Ui(() => Field<Label>(noFocus, "lblMsg").Text));
                Assert.Equal(topUps, Regex.Matches(Log(), "MemberRecharge").Count);
            }
            finally
            {
                Ui(() => noFocus.Close());
                FormObject.payingNoFocusHandle = handle;
            }
        }

        /// <summary>
        /// The on-screen keypad types the amount with no warning while it is valid, and its
        /// backspace takes out only the selected text.
        /// </summary>
        [Fact]
        public void KeypadTypesTheAmountAndBackspaceTakesOutTheSelection()
        {
            Ui(() => FormObject.led.ShowMoney(0m));
            FormObject.ShowPaying();
            KeypadOn(Ui(() => FormObject.payingFocus));
            // The window the program opens instead when PayIsFocus is off takes the keys the same way.
            IntPtr handle = FormObject.payingNoFocusHandle;
            var noFocus = Ui(() => { var f = new CashierNoFocus(); f.Show(); f.DoPay(); return f; });
            try
            {
                KeypadOn(noFocus);
            }
            finally
            {
                Ui(() => noFocus.Close());
                FormObject.payingNoFocusHandle = handle;
            }
        }

        private static void KeypadOn(Form form)
        {
            var money = Ui(() => Field<SkinTextBox>(form, "txtMoney").SkinTxt);
            Ui(() => money.Focus());
            // D1, D2, D1 type 121 into the focused amount box.
            foreach (string key in new[] { "D1", "D2", "D1" })
            {
                Keypad(form, key);
            }
            Assert.Equal("121", Ui(() => money.Text));
            Assert.False(Ui(() => Field<Label>(form, "lblMsg").Visible));
            // Select(2, 1) selects only the last character, so Back leaves 12.
            Ui(() => money.Select(2, 1));
            Keypad(form, "Back");
            Assert.Equal("12", Ui(() => money.Text));
            Ui(() => form.Hide());
        }

        /// <summary>
        /// A keypad key as its buttons send it: message 1989 with the key's name.
        /// </summary>
        private static void Keypad(Form form, string key)
        {
            // The keypad's lParam is a marshalled My_lParam in unmanaged memory, built here and
            // passed with message 1989 straight to WndProc.
            IntPtr lParam = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(cashier_common.util.win32api.Win32.My_lParam)));
            try
            {
                Marshal.StructureToPtr(new cashier_common.util.win32api.Win32.My_lParam { flag = 1, keyName = key }, lParam, false);
                Ui(() => form.GetType().GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(form, new object[] { Message.Create(form.Handle, 1989, IntPtr.Zero, lParam) }));
            }
            finally
            {
                // DestroyStructure frees what StructureToPtr allocated for the struct's fields
                // before FreeHGlobal frees the block itself.
                Marshal.DestroyStructure(lParam, typeof(cashier_common.util.win32api.Win32.My_lParam));
                Marshal.FreeHGlobal(lParam);
            }
        }

        [Fact]
        public void RefusedCodeShowsItsMessageAndTheWindowStays()
        {
            var form = PayAtWindow(5.00m, "999999999");
            // A refused code leaves the window open with the gateway's message.
            Assert.True(WaitFor(() => Field<Label>(form, "lblMsg").Text.Contains("请扫描或输入正确的付款码")));
            Assert.True(Ui(() => form.Visible));
            Ui(() => form.Hide());
        }

        [Fact]
        public void RefundByVoucherNumberPrintsTheRefundTicket()
        {
            string orderNo = PaidOrder(PayAtWindow(20.00m, WeChat));
            // Output from the payment's own ticket is discarded, so the check below must find the
            // number on the refund ticket.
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
            // With a refund password set, a wrong password stops the refund in the window. It is
            // reset to null at the end, and the constructor clears it for every test as well.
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
            // Start times have second resolution. The pause keeps orders paid earlier in the same
            // second out of this shift.
            Thread.Sleep(1100);
            string start = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            Config.setting.ChangeShiftsStartTime = start;
            PaidOrder(PayAtWindow(3.00m, WeChat));
            PaidOrder(PayAtWindow(4.00m, Alipay));
            TakePrinted();
            FormObject.ShowClassKnot();
            var form = Ui(() => FormObject.classKnot);
            Assert.True(WaitFor(() => Field<Label>(form, "lblWxNum").Text != ""));
            // The shift holds exactly the two payments of 3.00 and 4.00: 2 in total for 7.00, one
            // of them WeChat.
            Assert.Equal("2 笔", Ui(() => Field<Label>(form, "lblPayNum").Text));
            Assert.Equal("7.00 元", Ui(() => Field<Label>(form, "lblPayMoney").Text));
            Assert.Equal("1 笔", Ui(() => Field<Label>(form, "lblWxNum").Text));
            // The pause makes the new start time written on confirming fall in a later second than
            // start.
            Thread.Sleep(1000);
            Ui(() => Field<Button>(form, "btnOne").PerformClick());
            Assert.True(WaitFor(() => !form.Visible));
            // Both times are yyyy-MM-dd HH:mm:ss strings, so an ordinal comparison orders them by
            // time.
            Assert.True(string.CompareOrdinal(Config.setting.ChangeShiftsStartTime, start) > 0);
            Assert.True(PrintedContains("7.00"));
        }

        [Fact]
        public void ActivationShowsTheServersRefusal()
        {
            // BeginInvoke queues the dialog on the main window's thread, so the Ui call returns
            // while the dialog is open.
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
            // The refused activation leaves the terminal's code unchanged.
            Assert.Equal("T-pay", Config.terminal.code);
        }

        [Fact]
        public void ExpiredTerminalGetsTheActivationDialogInsteadOfPayment()
        {
            // With Validity false, ShowPaying is expected to open the activation dialog instead of
            // the payment window. Validity is put back in finally for the other tests.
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
