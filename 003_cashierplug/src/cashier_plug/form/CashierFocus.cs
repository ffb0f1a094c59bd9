/*
 * Runs a small always-on-top payment window where a collection amount and a numeric payment code
 * are entered, checked and handed to TradeUtil.Pay. Input arrives through the DoPay overloads
 * (which read the amount from the LED form), through SetMoney and SetCode, through keystrokes
 * filtered by the KeyPress handlers, and through the on-screen keypad, whose clicks are sent back
 * to this window as message 1989 and applied in WndProc. The shared FormObject paying flag is set
 * by ExutePayAction and by message type 3; while it is 1, the DoPay variants, SetCode, SetMoney
 * and the keypad message return early. ShowMsg clears the flag for every type but 3, and each show
 * or hide of the form clears it too. SuccessHide, subscribed to TradeUtil in the constructor,
 * queues the receipt, optionally replays the payment to the main window, and hides the form, which
 * empties both boxes.
 */
using CCWin;
using CCWin.SkinControl;
using cashier_common.util;
using cashier_common.util.Print.PModel;
using cashier_common.util.win32api;
using cashier_core.merchant;
using cashier_core.merchant.result;
using cashier_core.payment;
using cashier_plug.util;
using cashier_plug.util.PrintModel;
using System;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace cashier_plug.form
{
    /// <summary>
    /// Inherits BaseForm, which supplies pic_close, pic_min and pic_size used here.
    /// </summary>
    public class CashierFocus : BaseForm
    {
        //是否是会员充值状态
        bool isMemberRecharge = false;
        private SkinTextBox txtMoney;
        private SkinTextBox txtCode;
        private SkinLabel skinLabel1;
        private SkinLabel skinLabel2;
        private SkinLabel skinLabel3;
        private SkinLabel skinLabel4;
        private cashier_plug.ucontrol.TableLayoutPanelUserControl tableLayoutPanel1;
        private SkinLabel lbl1;
        private SkinLabel lbl2;
        private SkinLabel lbl3;
        private SkinLabel lbl4;
        private SkinLabel lbl5;
        private SkinLabel lbl6;
        private SkinLabel lbl7;
        private SkinLabel lbl8;
        private SkinLabel lbl9;
        private SkinLabel lbldot;
        private SkinLabel lbl0;
        private SkinPictureBox picBackspace;
        private SkinButton btnSubmit;
        private Label lblMsg;
        /// <summary>
        /// Leading spaces put ShowMsg text to the right of the icon that lblMsg draws at its
        /// middle-left.
        /// </summary>
        private string msgHead = "       ";
        /// <summary>
        /// Created in the Load handler; runs only while the form is visible, since VisibleChanged
        /// starts and stops it.
        /// </summary>
        private Timer posTimer;

        /// <summary>
        /// Layout must exist before Setting resizes and places the form. The handlers are added to
        /// TradeUtil's delegates accessed through the type, and nothing here removes them.
        /// </summary>
        public CashierFocus()
        {
            InitializeComponent();
            pic_size();
            pic_close.BringToFront();
            Setting();
            TradeUtil.payMessage += new TradeUtil.PayMessage(ShowMsg);
            TradeUtil.hideForm += new TradeUtil.HideForm(SuccessHide);
            lblMsg.MouseDown += LblMsg_MouseDown;
        }
        /// <summary>
        /// Releases mouse capture and sends a fixed system message to this form's own handle when
        /// the message strip at the top is pressed.
        /// </summary>
        private void LblMsg_MouseDown(object sender, MouseEventArgs e)
        {
            Win32Api.ReleaseCapture();
            Win32Api.SendMessage(Handle, 0x112, 0xF012, 0);
        }

        /// <summary>
        /// Height 280 ends just above the keypad panel, which starts at y 281, so the keypad shows
        /// only when ShowKeyBoard gives the full 480.
        /// </summary>
        public void Setting()
        {
            if (Config.setting.ShowKeyBoard)
            {
                Height = 480;
            }
            else
            {
                Height = 280;
            }
            // A saved position is used only when both coordinates are nonzero; for example, PayX 0
            // with PayY 500 still centres the form.
            if (Config.setting.PayX != 0 && Config.setting.PayY != 0)
            {
                StartPosition = FormStartPosition.Manual;
                Location = new Point(Config.setting.PayX, Config.setting.PayY);
            }
            else
            {
                Common.screen_center(this);
            }
        }

        /// <summary>
        /// Shows a message and sets the input state for a numeric type; callers on worker threads
        /// are queued with BeginInvoke and return before the label changes.
        /// </summary>
        private void ShowMsg(string msg, int type)
        {
            try
            {
                if (InvokeRequired)
                {
                    BeginInvoke(new Action<string, int>(ShowMsg), new object[] { msg, type });
                }
                else
                {
                    lblMsg.Image = null;
                    lblMsg.Text = msgHead + msg;
                    lblMsg.Visible = true;
                    // The flag is cleared for every type first, so only type 3, which sets it back
                    // to 1, leaves a payment marked as running.
                    FormObject.setPayIng(0);
                    switch (type)
                    {
                        // Type 1 is the amount error: it re-enables input and puts the caret at
                        // the end of the amount box.
                        case 1:
                            lblMsg.Image = Properties.Resources.Warning;
                            lblMsg.ForeColor = Color.FromArgb(248, 64, 57);
                            EnableControls();
                            txtMoney.SkinTxt.Focus();
                            txtMoney.SkinTxt.SelectionStart = txtMoney.Text.Length; break;
                        // Types 2, 5 and 6 behave the same: red warning, input re-enabled, code
                        // box emptied and focused for a new scan.
                        case 2:
                            lblMsg.Image = Properties.Resources.Warning;
                            lblMsg.ForeColor = Color.FromArgb(248, 64, 57);
                            EnableControls();
                            txtCode.SkinTxt.Text = "";
                            txtCode.SkinTxt.Focus();
                            break;
                        // Type 3 is the in-progress state: blue info icon, paying flag set, and
                        // both boxes and the submit button disabled until a later message
                        // re-enables them.
                        case 3:
                            lblMsg.Image = Properties.Resources.Information;
                            lblMsg.ForeColor = Color.FromArgb(85, 143, 247);
                            FormObject.setPayIng(1);
                            DisableControls();
                            break;
                        // Type 4 is the prompt to press confirm: input stays editable and the
                        // amount box keeps focus.
                        case 4:
                            EnableControls();
                            lblMsg.Image = Properties.Resources.Information;
                            lblMsg.ForeColor = Color.FromArgb(85, 143, 247);
                            txtMoney.SkinTxt.Focus();
                            txtMoney.SkinTxt.SelectionStart = txtMoney.Text.Length;
                            break;
                        case 5:
                            lblMsg.Image = Properties.Resources.Warning;
                            lblMsg.ForeColor = Color.FromArgb(248, 64, 57);
                            EnableControls();
                            txtCode.SkinTxt.Text = "";
                            txtCode.SkinTxt.Focus();
                            break;
                        case 6:
                            lblMsg.Image = Properties.Resources.Warning;
                            lblMsg.ForeColor = Color.FromArgb(248, 64, 57);
                            EnableControls();
                            txtCode.SkinTxt.Text = "";
                            txtCode.SkinTxt.Focus();
                            break;
                    }
                }
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Queues the hide through BeginInvoke when called off the UI thread, as ShowMsg does.
        /// </summary>
        private void HideMsg()
        {
            try
            {
                if (InvokeRequired)
                {
                    BeginInvoke(new Action(HideMsg));
                }
                else
                {
                    lblMsg.Visible = false;
                }
            }
            catch (System.Exception)
            {
            }
        }
        /// <summary>
        /// Unlike ShowMsg, these marshal with Invoke, so a worker-thread caller waits until the
        /// controls have changed.
        /// </summary>
        private void DisableControls()
        {
            if (InvokeRequired)
            {
                Invoke(new Action(DisableControls));
                return;
            }
            txtMoney.Enabled = false;
            txtCode.Enabled = false;
            btnSubmit.Enabled = false;
        }

        private void EnableControls()
        {
            if (InvokeRequired)
            {
                Invoke(new Action(EnableControls));
                return;
            }
            txtMoney.Enabled = true;
            txtCode.Enabled = true;
            btnSubmit.Enabled = true;
        }

        /// <summary>
        /// With these bits the form stays off the taskbar and isn't activated when shown;
        /// ShowWithoutActivation below does the same for Show.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle &= (~0x00040000);  // Turn off WS_EX_APPWINDOW bit
                cp.ExStyle |= 0x00000080; // Turn on the WS_EX_TOOLWINDOW bit
                cp.ExStyle |= 0x08000000; /// WS_EX_NOACTIVATE  
                cp.ExStyle |= 0x02000000; // WS_EX_COMPOSITED
                return cp;
            }
        }
        /// <summary>
        /// Returning true keeps Show from taking focus from the foreground window; the Load
        /// handler's timer then handles focus.
        /// </summary>
        protected override bool ShowWithoutActivation
        {
            get { return true; }
        }

        /// <summary>
        /// 同步led的金额
        /// </summary>
        public decimal getLedMoeny()
        {
            // TryParse leaves 0 on failure, so empty or non-numeric LED text reads as no amount
            // and callers show the type 1 message.
            decimal moeny = 0;
            decimal.TryParse(FormObject.led.lblMoney.Text.Trim(), out moeny);
            return moeny;
        }

        /// <summary>
        /// 唤起
        /// </summary>
        public void DoPay()
        {
            try
            {
                if (InvokeRequired)
                {
                    Invoke(new Action(DoPay));
                    return;
                }
                // While a payment is running, a new trigger is dropped without a message.
                if (FormObject.getPaying() == 1)
                {
                    return;
                }
                decimal moeny = getLedMoeny();//同步
                if (moeny == decimal.Zero)
                {
                    ShowMsg("请输入收款金额", 1);
                    return;
                }

                // Fills the amount and validates, but never starts a payment; with an empty code
                // box, Check shows the type 2 prompt to scan.
                SetMoney(moeny);
                Check();
            }
            catch (System.Exception ex)
            {
                Logger.Default.Error("[显示收银界面发生异常]", ex);
            }
        }
        /// <summary>
        /// 扫码
        /// </summary>
        public void DoPay(string payCode)
        {
            try
            {
                if (InvokeRequired)
                {
                    Invoke(new Action<string>(DoPay), new object[] { payCode });
                    return;
                }
                if (FormObject.getPaying() == 1)
                {
                    return;
                }
                // This exact string is a command, not a code: it leaves the code box untouched and
                // routes to MemberRecharge.
                if (payCode == "MemberRecharge")
                {
                    MemberRecharge();
                    return;
                }

                // The code is written before the amount check, so it stays in the box even when
                // the LED amount is zero.
                SetCode(payCode);
                decimal moeny = getLedMoeny();//同步
                if (moeny == decimal.Zero)
                {
                    ShowMsg("请输入收款金额", 1);
                    return;
                }

                SetMoney(moeny);

                if (Check())
                {
                    // The flag is read again so an auto-pay is not started over one already
                    // running; without ScanAutoPay the cashier must press confirm.
                    if (Config.setting.ScanAutoPay && FormObject.getPaying() != 1)
                    {
                        ExutePayAction();
                    }
                    else
                    {
                        ShowMsg("请按确认键发起支付", 4);
                    }
                }
            }
            catch (System.Exception ex)
            {
                Logger.Default.Error("[扫码唤起发生异常]", ex);
            }
        }
        /// <summary>
        /// 会员储值
        /// </summary>
        private void MemberRecharge()
        {
            try
            {
                if (InvokeRequired)
                {
                    Invoke(new Action(MemberRecharge));
                    return;
                }
                if (FormObject.getPaying() == 1)
                {
                    return;
                }
                // isMemberRecharge is set before the amount check and is cleared in SuccessHide, or
                // when the window hides. Check still needs a code in the code box.
                isMemberRecharge = true;
                decimal moeny = getLedMoeny();//同步
                if (moeny == decimal.Zero)
                {
                    ShowMsg("请输入收款金额", 1);
                    return;
                }

                SetMoney(moeny);

                // Check passes only if a code is already in the code box, because this path never
                // sets one.
                if (Check())
                {
                    if (Config.setting.ScanAutoPay && FormObject.getPaying() != 1)
                    {
                        ExutePayAction();
                    }
                    else
                    {
                        ShowMsg("请按确认键发起支付", 4);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Default.Error("[充值唤起发生异常]", ex);
            }
        }

        /// <summary>
        /// 扫码的时候不需要设置金额
        /// </summary>
        public void DoPayKeepAmount(string payCode)
        {
            try
            {
                if (InvokeRequired)
                {
                    Invoke(new Action<string>(DoPayKeepAmount), new object[] { payCode });
                    return;
                }
                if (FormObject.getPaying() == 1)
                {
                    return;
                }

                // The amount box keeps what it holds, so Check validates the amount entered
                // earlier against the new code.
                SetCode(payCode);

                if (Check())
                {
                    if (Config.setting.ScanAutoPay && FormObject.getPaying() != 1)
                    {
                        ExutePayAction();
                    }
                    else
                    {
                        ShowMsg("请按确认键发起支付", 4);
                    }
                }
            }
            catch (System.Exception ex)
            {
                Logger.Default.Error("[扫码唤起发生异常]", ex);
            }
        }
        /// <summary>
        /// 设置付款码
        /// </summary>
        public void SetCode(string payCode)
        {
            try
            {
                if (InvokeRequired)
                {
                    Invoke(new Action<string>(SetCode), new object[] { payCode });
                    return;
                }
                if (FormObject.getPaying() == 1)
                {
                    return;
                }
                // A null payCode throws at Trim; the catch below logs it and the box is left
                // unchanged.
                txtCode.SkinTxt.Text = payCode.Trim();

            }
            catch (System.Exception ex)
            {
                Logger.Default.Error("[设置付款码]", ex);
            }
        }

        /// <summary>
        /// 设置收款金额
        /// </summary>
        public void SetMoney(decimal money)
        {
            try
            {
                if (InvokeRequired)
                {
                    Invoke(new Action<decimal>(SetMoney), new object[] { money });
                    return;
                }
                if (FormObject.getPaying() == 1)
                {
                    return;
                }
                Logger.Default.Info("SetMoney >> 本次同步金额：" + money.ToString("0.00"));

                // Always two decimals, so 12.5 becomes "12.50" and 8 becomes "8.00".
                txtMoney.SkinTxt.Text = money.ToString("0.00");

            }
            catch (System.Exception ex)
            {
                Logger.Default.Error("[设置收款金额]", ex);
            }
        }


        /// <summary>
        /// 校验金额和付款码
        /// </summary>
        /// <returns>true:正确</returns>
        public bool Check()
        {
            try
            {
                // Checks run in order: empty amount, amount that is zero or fails to parse, amount
                // above 999999.99, then empty code. Only the code failure uses type 2, which
                // clears and focuses the code box.
                string code = txtCode.Text.Trim();
                string moeny = txtMoney.Text.Trim();

                if (string.IsNullOrEmpty(moeny))
                {
                    ShowMsg("请输入收款金额", 1);
                    return false;
                }

                decimal moneyNum = 0;
                decimal.TryParse(moeny, out moneyNum);

                if (moneyNum == decimal.Zero)
                {
                    ShowMsg("请输入收款金额", 1);
                    return false;
                }
                // The largest accepted value is 999999.99; 1000000 shows the type 1 message and
                // returns false.
                if (moneyNum > 999999.99m)
                {
                    ShowMsg("收款金额必须小于999999.99", 1);
                    return false;
                }
                if (string.IsNullOrEmpty(code))
                {
                    ShowMsg("请输入或者扫描付款码", 2);
                    return false;
                }
                return true;
            }
            catch (System.Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// The flag is set before calling Pay, so triggers that arrive during the call return
        /// early. The form's state changes only when ShowMsg or SuccessHide runs.
        /// </summary>
        private void ExutePayAction()
        {
            FormObject.setPayIng(1);
            TradeUtil.Pay(txtCode.Text.Trim(), txtMoney.Text.Trim());
        }
        /// <summary>
        /// Runs on the UI thread. It finishes the payment in this order: success view, receipt
        /// task, optional replay, LED reset, then hide.
        /// </summary>
        private void SuccessHide(Order order)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<Order>(SuccessHide), new object[] { order });
                return;
            }
            if (Config.setting.ShowSuccess)
            {
                FormObject.main.ShowSuccess(order);
            }
            // Receipt work runs off the UI thread, so the invoice request below does not delay
            // hiding the form.
            Task.Factory.StartNew(() =>
            {
                //开启小票打印线程
                if (Config.setting.IsPrintPayTicket)
                {
                    PrintTicketEntity pte = new PrintTicketEntity();
                    pte.TicketType = TicketType.PaySuccessTicket;
                    pte.order = order;
                    pte.IsMake = false;
                    //获取发票链接
                    if (Config.setting.Invoice)
                    {
                        // A null result leaves invoiceUrl unset and the receipt is still queued.
                        InvoiceResult invoiceResult = MerchantApiUtil.getInvoiceUrl(order.payOrderId);
                        if (invoiceResult != null)
                        {
                            pte.invoiceUrl = invoiceResult.url;
                        }
                    }
                    // Stored before queuing so it can be printed again later.
                    Main.lastPte = pte;//记住最后一次打印
                    QueueThread.Instance().EnqueueTask(pte);//入打印队列
                }
            });

            if (Config.setting.AutoPressKey)
            {
                // This replays the paid amount and way code on the main window through AutoPay.
                // Read here: isMemberRecharge is cleared below before the task runs.
                string payCode = order.wayCode;
                if (isMemberRecharge)
                {
                    payCode = "MemberRecharge";
                }
                Task.Factory.StartNew(() =>
                {
                    //模拟输入支付中
                    FormObject.main.AutoPay(order.amount, payCode);
                });
            }
            // The LED is reset before hiding so the next DoPay does not pick up the amount just
            // paid.
            FormObject.led.ShowMoney(decimal.Zero);

            isMemberRecharge = false;//会员标识
            // Hiding fires VisibleChanged, which clears both boxes, resets the paying flag and
            // stops the timer.
            this.Hide();

        }

        /// <summary>
        /// Runs once on first show. It wires the keypad, publishes this handle and installs the key
        /// filters before the timer starts.
        /// </summary>
        private void CashierFocus_Load(object sender, EventArgs e)
        {
            TopMost = true;
            KeyBoardEvent();
            FormObject.payingFocusHandle = this.Handle;
            // The designer sets Multiline to true, so it is turned off here to keep each box on
            // one line.
            txtMoney.SkinTxt.Multiline = false;
            txtCode.SkinTxt.Multiline = false;
            txtMoney.SkinTxt.KeyPress += new KeyPressEventHandler(txtMoneyKeyPress);
            txtCode.SkinTxt.KeyPress += new KeyPressEventHandler(txtScanKeyPress);
            // Every 200 ms while visible, if payingNoFocusHandle is not the foreground window, it
            // is brought forward and this form is then activated and focused.
            posTimer = new Timer() { Interval = 200 };
            posTimer.Tick += (s, ex) =>
            {
                if (FormObject.payingNoFocusHandle != Win32Api.GetForegroundWindow())
                {
                    Win32Api.SetForegroundWindow(FormObject.payingNoFocusHandle);
                    Activate();
                    Focus();
                }
            };
            posTimer.Start();
        }
        #region   验证输入为数字开始
        /// <summary>
        /// 判断输入的格式是否符合要求
        /// </summary>
        /// <param name="str">输入的字符串</param>
        /// <returns>true:格式符合要求  false:格式错误</returns>
        public bool IsRight(string str)
        {
            // Splits on '.' and rejects more than one dot, a leading dot, more than six integer
            // digits (with a message), or more than two decimals. For example, "1234567" fails
            // with the message, "12.345" fails silently, and "123456.78" passes.
            string[] parts = str.Split(new char[] { '.' });

            //只能有一个小数点
            if (parts.Length > 2)
            {
                return false;
            }

            //不能直接以 . 开头
            if (str.StartsWith("."))
            {
                return false;
            }

            //当没有小数点时，只能有 6 位数字
            if (parts.Length == 1 && parts[0].Length > 6)
            {
                ShowMsg("小数位前只能有6位数字", 1);
                return false;
            }

            //当有小数点时，小数点前最多有 6 位数字
            if (parts.Length == 2 && parts[0].Length > 6)
            {
                ShowMsg("小数位前只能有6位数字", 1);
                return false;
            }

            if (parts.Length == 2 && parts[1].Length > 2)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Filters typed amount characters before the box accepts them. e.Handled = true drops the
        /// character.
        /// </summary>
        private void txtMoneyKeyPress(object sender, KeyPressEventArgs e)
        {
            string old = txtMoney.Text.Trim();
            string newStr = txtMoney.Text.Trim() + e.KeyChar.ToString();

            // Non-digit, non-control characters: '.' is allowed only if the text has no dot yet,
            // and everything else is dropped.
            if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar > 31)
            {
                if (e.KeyChar == '.')
                {
                    if (old.IndexOf('.') > -1)
                    {
                        e.Handled = true;
                        return;
                    }
                    return;
                }
                else
                {
                    e.Handled = true;
                    return;
                }
            }
            //退格键
            if (e.KeyChar <= 31)
            {
                // Control characters such as backspace always pass, so deleting is never blocked.
                e.Handled = false;
                return;
            }

            // With a dot already present, a digit is dropped once two decimals exist, whatever the
            // caret position; for example, "12.34" plus '5' is refused.
            if (old.IndexOf('.') > -1)
            {
                if (old.Substring(old.IndexOf('.') + 1).Length >= 2)
                {
                    e.Handled = true;
                    return;
                }
            }
            else
            {
                //判断当前输入的字符是否符合要求
                if (!IsRight(newStr))
                {
                    // Without a dot, IsRight limits the integer part; "123456" plus '7' is refused
                    // and the six-digit message appears.
                    e.Handled = true;
                    return;
                }
                e.Handled = false;
            }

        }

        /// <summary>
        /// Backspace and char 22, the paste control code, skip the check; any other character is
        /// kept only if the code box would then hold digits alone.
        /// </summary>
        private void txtScanKeyPress(object sender, KeyPressEventArgs e)
        {
            //退格键和粘贴
            if (e.KeyChar != (char)(Keys.Back) && e.KeyChar != (char)22)
            {
                if (!System.Text.RegularExpressions.Regex.IsMatch(txtCode.Text + e.KeyChar.ToString(), @"^\d*$"))
                {
                    e.Handled = true;
                }
            }
        }
        #endregion    验证输入为数字结束


        #region    数字键盘事件开始
        /// <summary>
        /// Each tagged keypad label or picture gets a click handler, so calling this twice would
        /// make every click enter its key twice.
        /// </summary>
        public void KeyBoardEvent()
        {
            foreach (Control ctrl in tableLayoutPanel1.Controls)
            {
                if (ctrl is SkinLabel)
                {
                    SkinLabel lab = ctrl as SkinLabel;
                    if (lab.Tag != null)
                    {
                        lab.Click += (s, ex) =>
                        {
                            Win32.My_lParam lp = new Win32.My_lParam();
                            lp.flag = 1;
                            // The Tag must be a Keys member name such as "D1", "Decimal" or
                            // "Back"; any other text throws from Enum.Parse on click.
                            lp.keyName = ((Keys)Enum.Parse(typeof(Keys), lab.Tag.ToString())).ToString();
                            Win32.SendMessage(this.Handle, 1989, 0, ref lp);
                        };
                    }
                }
                if (ctrl is SkinPictureBox)
                {
                    SkinPictureBox pic = ctrl as SkinPictureBox;
                    if (pic.Tag != null)
                    {
                        pic.Click += (s, ex) =>
                        {
                            Win32.My_lParam lp = new Win32.My_lParam();
                            lp.flag = 1;
                            lp.keyName = ((Keys)Enum.Parse(typeof(Keys), pic.Tag.ToString())).ToString();
                            Win32.SendMessage(this.Handle, 1989, 0, ref lp);
                        };
                    }
                }
            }
        }
        /// <summary>
        /// Message 1988 hides the form. Message 1989 carries a key name, from this keypad or from
        /// another sender, and edits whichever box applies.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)
            {
                //关闭窗体
                case 1988: Hide(); break;
                //数字键
                case 1989:
                    // Key messages are ignored while a payment is running.
                    if (FormObject.getPaying() != 1)
                    {
                        Win32.My_lParam lp = (Win32.My_lParam)m.GetLParam(typeof(Win32.My_lParam)); // 程序2发送消息中的消息
                        Keys key = ((Keys)Enum.Parse(typeof(Keys), lp.keyName.ToString()));
                        // Backspace removes the selected text, or else the last character, from
                        // the focused box; with neither box focused it does nothing.
                        if (key == Keys.Back)
                        {
                            //选中金额框
                            if (txtMoney.SkinTxt.Focused)
                            {
                                //无选中时
                                if (txtMoney.SkinTxt.SelectedText == "")
                                {
                                    string textstr = txtMoney.Text;
                                    if (textstr.Length > 0)
                                    {
                                        txtMoney.Text = textstr.Substring(0, textstr.Length - 1);
                                        txtMoney.SkinTxt.SelectionStart = txtMoney.Text.Length;
                                    }
                                }
                                else
                                {
                                    txtMoney.Text = txtMoney.Text.Remove(txtMoney.SkinTxt.SelectionStart, txtMoney.SkinTxt.SelectionLength);
                                }
                            }
                            //选中付款码框
                            if (txtCode.SkinTxt.Focused)
                            {
                                //无选中时
                                if (txtCode.SkinTxt.SelectedText == "")
                                {
                                    string textstr = txtCode.SkinTxt.Text;
                                    if (textstr.Length > 0)
                                    {
                                        txtCode.Text = textstr.Substring(0, textstr.Length - 1);
                                        txtCode.SkinTxt.SelectionStart = txtCode.Text.Length;
                                    }
                                }
                                else
                                {
                                    txtCode.Text = txtCode.Text.Remove(txtCode.SkinTxt.SelectionStart, txtCode.SkinTxt.SelectionLength);
                                }
                            }
                            break;
                        }
                        // If the code box has focus the key is appended, except '.', which codes
                        // never contain. Otherwise the key goes to the amount, even when the
                        // amount box itself isn't focused.
                        string keyText = Main.KeyCodeToStr(key);
                        //扫码枪
                        if (txtCode.SkinTxt.Focused)
                        {
                            if (keyText != ".")
                            {
                                txtCode.SkinTxt.Text = txtCode.SkinTxt.Text + keyText;
                                txtCode.SkinTxt.SelectionStart = txtCode.SkinTxt.Text.Length;
                            }
                            break;
                        }

                        //金额
                        string moenyinit = txtMoney.Text + keyText;

                        // The amount is built by appending to the current text, which bypasses the
                        // KeyPress filter; so the 999999.99 cap below sets the limit here, not
                        // IsRight.
                        decimal moenyDec = 0;
                        //只能正数
                        if (decimal.TryParse(moenyinit, out moenyDec))
                        {
                            // For example, "999999" plus "9" gives 9999999, which is refused with
                            // a message; a valid nonzero result hides any shown message.
                            if (moenyDec != decimal.Zero)
                            {
                                //最大接收金额
                                if (moenyDec > 999999.99m)
                                {
                                    ShowMsg("收款金额不超过999999.99", 1);
                                    break;
                                }
                                else
                                {
                                    HideMsg();
                                }
                            }
                        }
                        // A second dot, or a dot into an empty box, is ignored.
                        if (keyText == ".")
                        {
                            if (txtMoney.Text.Trim().IndexOf('.') > -1 || moenyinit.StartsWith("."))
                            {
                                break;
                            }
                        }
                        // A third decimal, such as "12.34" plus "5", is refused, and the type 2
                        // message clears and focuses the code box.
                        if (moenyinit.Trim().IndexOf('.') > -1)
                        {
                            if (moenyinit.Trim().Substring(moenyinit.Trim().IndexOf('.') + 1).Length > 2)
                            {
                                ShowMsg("请扫描付款码", 2);
                                break;
                            }
                        }
                        // Removes a leading dot still present in the built text.
                        if (moenyinit.Trim().Substring(0, 1) == ".")
                        {
                            moenyinit = moenyinit.Trim().Substring(1, moenyinit.Trim().Length - 1);
                        }
                        txtMoney.Text = moenyinit;
                        txtMoney.SkinTxt.SelectionStart = txtMoney.Text.Length;
                    }
                    break;
            }
            // Base processing runs for every message, including the two custom ones.
            base.WndProc(ref m);
        }
        #endregion    数字键盘事件结束

        /// <summary>
        /// 捕获键盘消息
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Escape on key-down hides the form, and the hide clears its state as VisibleChanged
            // does.
            int WM_KEYDOWN = 0x100;
            int WM_SYSKEYDOWN = 0x104;
            if ((msg.Msg == WM_KEYDOWN) || (msg.Msg == WM_SYSKEYDOWN))
            {
                switch (keyData)
                {
                    //键盘上的关闭
                    case Keys.Escape: this.Hide(); break;
                    default: break;
                }
            }
            // Always false, so every key, Escape included, still goes on to normal handling.
            return false;
        }
        /// <summary>
        /// Every close path (Escape, message 1988, the close picture and SuccessHide) passes
        /// through here, so each hide clears the boxes and the recharge mark.
        /// </summary>
        private void CashierFocus_VisibleChanged(object sender, EventArgs e)
        {
            try
            {
                // Reset on both show and hide, so a newly shown form never starts locked.
                FormObject.setPayIng(0);
                if (Visible)
                {
                    posTimer.Start();
                }
                else
                {
                    posTimer.Stop();
                    txtCode.SkinTxt.Text = "";
                    txtMoney.SkinTxt.Text = "";
                    isMemberRecharge = false;
                    // A moved position is saved to config only when the form hides, not on every
                    // move.
                    if (locationChange)
                    {
                        Config.setting.PayX = px;
                        Config.setting.PayY = py;
                        Config.Save(Config.setting);
                        locationChange = false;
                    }
                }
            }
            catch (System.Exception ex)
            {
                Logger.Default.Error("[显示或者隐藏收银台界面异常-CashierFocus]", ex);
            }
        }
        private void pic_close_Click(object sender, EventArgs e)
        {
            Hide();
        }
        /// <summary>
        /// Submit skips the paying-flag test; the controls disabled by type 3 are what stop a
        /// second press during payment.
        /// </summary>
        private void btnSubmit_Click(object sender, EventArgs e)
        {
            if (Check())
            {
                ExutePayAction();
            }
        }

        /// <summary>
        /// Pending position tracked by LocationChanged and written to config on hide.
        /// </summary>
        private bool locationChange = false;
        private int px = 0;
        private int py = 0;
        /// <summary>
        /// For example, with saved (100,200), moving to (150,200) records 150 and 200 and marks a
        /// change; moving back to (100,200) clears the mark.
        /// </summary>
        private void CashierFocus_LocationChanged(object sender, EventArgs e)
        {
            if (Location.X != Config.setting.PayX || Location.Y != Config.setting.PayY)
            {
                px = Location.X;
                py = Location.Y;
                locationChange = true;
            }
            else
            {
                locationChange = false;
            }
        }
        #region 窗体自动生成的代码
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Builds the controls. The keypad's Tags are the Keys names that KeyBoardEvent parses. The
        /// keypad sits at y 281, which Setting's 280 height hides. MaxLength is 10 for the amount
        /// and 30 for the code. AcceptButton makes Enter press submit.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            txtMoney = new SkinTextBox();
            skinLabel1 = new SkinLabel();
            txtCode = new SkinTextBox();
            skinLabel2 = new SkinLabel();
            skinLabel3 = new SkinLabel();
            skinLabel4 = new SkinLabel();
            tableLayoutPanel1 = new cashier_plug.ucontrol.TableLayoutPanelUserControl();
            lbl1 = new SkinLabel();
            lbl2 = new SkinLabel();
            lbl3 = new SkinLabel();
            lbl4 = new SkinLabel();
            lbl5 = new SkinLabel();
            lbl6 = new SkinLabel();
            lbl7 = new SkinLabel();
            lbl8 = new SkinLabel();
            lbl9 = new SkinLabel();
            lbldot = new SkinLabel();
            lbl0 = new SkinLabel();
            picBackspace = new SkinPictureBox();
            btnSubmit = new SkinButton();
            lblMsg = new Label();
            ((System.ComponentModel.ISupportInitialize)pic_min).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pic_close).BeginInit();
            txtMoney.SuspendLayout();
            txtCode.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)picBackspace).BeginInit();
            SuspendLayout();
            // 
            // pic_close
            // 
            pic_close.Click += pic_close_Click;
            // 
            // txtMoney
            // 
            txtMoney.BackColor = Color.Transparent;
            txtMoney.Controls.Add(skinLabel1);
            txtMoney.DownBack = null;
            txtMoney.Icon = null;
            txtMoney.IconIsButton = false;
            txtMoney.IconMouseState = CCWin.SkinClass.ControlState.Normal;
            txtMoney.IsPasswordChat = '\0';
            txtMoney.IsSystemPasswordChar = false;
            txtMoney.Lines = new string[0];
            txtMoney.Location = new Point(20, 51);
            txtMoney.Margin = new Padding(0);
            txtMoney.MaxLength = 10;
            txtMoney.MinimumSize = new Size(28, 28);
            txtMoney.MouseBack = null;
            txtMoney.MouseState = CCWin.SkinClass.ControlState.Normal;
            txtMoney.Multiline = true;
            txtMoney.Name = "txtMoney";
            txtMoney.NormlBack = null;
            txtMoney.Padding = new Padding(60, 6, 5, 5);
            txtMoney.ReadOnly = false;
            txtMoney.ScrollBars = ScrollBars.None;
            txtMoney.Size = new Size(310, 50);
            // 
            // 
            // 
            txtMoney.SkinTxt.BorderStyle = BorderStyle.None;
            txtMoney.SkinTxt.Dock = DockStyle.Fill;
            txtMoney.SkinTxt.Font = new Font("微软雅黑", 20F, FontStyle.Bold);
            txtMoney.SkinTxt.HideSelection = false;
            txtMoney.SkinTxt.Location = new Point(60, 6);
            txtMoney.SkinTxt.MaxLength = 10;
            txtMoney.SkinTxt.Multiline = true;
            txtMoney.SkinTxt.Name = "BaseText";
            txtMoney.SkinTxt.ShortcutsEnabled = false;
            txtMoney.SkinTxt.Size = new Size(245, 39);
            txtMoney.SkinTxt.TabIndex = 0;
            txtMoney.SkinTxt.TextAlign = HorizontalAlignment.Right;
            txtMoney.SkinTxt.WaterColor = Color.FromArgb(127, 127, 127);
            txtMoney.SkinTxt.WaterText = "";
            txtMoney.SkinTxt.WordWrap = false;
            txtMoney.TabIndex = 58;
            txtMoney.TextAlign = HorizontalAlignment.Right;
            txtMoney.WaterColor = Color.FromArgb(127, 127, 127);
            txtMoney.WaterText = "";
            txtMoney.WordWrap = false;
            // 
            // skinLabel1
            // 
            skinLabel1.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            skinLabel1.AutoSize = true;
            skinLabel1.BackColor = Color.Transparent;
            skinLabel1.BorderColor = Color.White;
            skinLabel1.Font = new Font("微软雅黑", 11F);
            skinLabel1.ForeColor = Color.FromArgb(102, 102, 102);
            skinLabel1.Location = new Point(8, 15);
            skinLabel1.Name = "skinLabel1";
            skinLabel1.Size = new Size(54, 20);
            skinLabel1.TabIndex = 60;
            skinLabel1.Text = "收款额";
            // 
            // txtCode
            // 
            txtCode.BackColor = Color.Transparent;
            txtCode.Controls.Add(skinLabel2);
            txtCode.DownBack = null;
            txtCode.Icon = null;
            txtCode.IconIsButton = false;
            txtCode.IconMouseState = CCWin.SkinClass.ControlState.Normal;
            txtCode.IsPasswordChat = '\0';
            txtCode.IsSystemPasswordChar = false;
            txtCode.Lines = new string[0];
            txtCode.Location = new Point(20, 133);
            txtCode.Margin = new Padding(0);
            txtCode.MaxLength = 30;
            txtCode.MinimumSize = new Size(28, 28);
            txtCode.MouseBack = null;
            txtCode.MouseState = CCWin.SkinClass.ControlState.Normal;
            txtCode.Multiline = true;
            txtCode.Name = "txtCode";
            txtCode.NormlBack = null;
            txtCode.Padding = new Padding(60, 12, 5, 5);
            txtCode.ReadOnly = false;
            txtCode.ScrollBars = ScrollBars.None;
            txtCode.Size = new Size(310, 50);
            // 
            // 
            // 
            txtCode.SkinTxt.BorderStyle = BorderStyle.None;
            txtCode.SkinTxt.Dock = DockStyle.Fill;
            txtCode.SkinTxt.Font = new Font("微软雅黑", 15F, FontStyle.Bold);
            txtCode.SkinTxt.Location = new Point(60, 12);
            txtCode.SkinTxt.MaxLength = 30;
            txtCode.SkinTxt.Multiline = true;
            txtCode.SkinTxt.Name = "BaseText";
            txtCode.SkinTxt.Size = new Size(245, 33);
            txtCode.SkinTxt.TabIndex = 0;
            txtCode.SkinTxt.WaterColor = Color.FromArgb(127, 127, 127);
            txtCode.SkinTxt.WaterText = "";
            txtCode.TabIndex = 59;
            txtCode.TextAlign = HorizontalAlignment.Left;
            txtCode.WaterColor = Color.FromArgb(127, 127, 127);
            txtCode.WaterText = "";
            txtCode.WordWrap = true;
            // 
            // skinLabel2
            // 
            skinLabel2.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            skinLabel2.AutoSize = true;
            skinLabel2.BackColor = Color.Transparent;
            skinLabel2.BorderColor = Color.White;
            skinLabel2.FlatStyle = FlatStyle.Flat;
            skinLabel2.Font = new Font("微软雅黑", 11F);
            skinLabel2.ForeColor = Color.FromArgb(102, 102, 102);
            skinLabel2.Location = new Point(8, 15);
            skinLabel2.Name = "skinLabel2";
            skinLabel2.Size = new Size(54, 20);
            skinLabel2.TabIndex = 61;
            skinLabel2.Text = "付款码";
            // 
            // skinLabel3
            // 
            skinLabel3.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            skinLabel3.AutoSize = true;
            skinLabel3.BackColor = Color.Transparent;
            skinLabel3.BorderColor = Color.White;
            skinLabel3.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            skinLabel3.ForeColor = Color.FromArgb(140, 140, 140);
            skinLabel3.Location = new Point(117, 108);
            skinLabel3.Name = "skinLabel3";
            skinLabel3.Size = new Size(116, 17);
            skinLabel3.TabIndex = 60;
            skinLabel3.Text = "请核对金额是否正确";
            // 
            // skinLabel4
            // 
            skinLabel4.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            skinLabel4.AutoSize = true;
            skinLabel4.BackColor = Color.Transparent;
            skinLabel4.BorderColor = Color.White;
            skinLabel4.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            skinLabel4.ForeColor = Color.FromArgb(140, 140, 140);
            skinLabel4.Location = new Point(111, 191);
            skinLabel4.Name = "skinLabel4";
            skinLabel4.Size = new Size(128, 17);
            skinLabel4.TabIndex = 61;
            skinLabel4.Text = "请扫描顾客手机付款码";
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.BackgroundImageLayout = ImageLayout.None;
            tableLayoutPanel1.BorderColor = Color.Gainsboro;
            tableLayoutPanel1.ColumnCount = 3;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 34F));
            tableLayoutPanel1.Controls.Add(lbl1, 0, 0);
            tableLayoutPanel1.Controls.Add(lbl2, 1, 0);
            tableLayoutPanel1.Controls.Add(lbl3, 2, 0);
            tableLayoutPanel1.Controls.Add(lbl4, 0, 1);
            tableLayoutPanel1.Controls.Add(lbl5, 1, 1);
            tableLayoutPanel1.Controls.Add(lbl6, 2, 1);
            tableLayoutPanel1.Controls.Add(lbl7, 0, 2);
            tableLayoutPanel1.Controls.Add(lbl8, 1, 2);
            tableLayoutPanel1.Controls.Add(lbl9, 2, 2);
            tableLayoutPanel1.Controls.Add(lbldot, 0, 3);
            tableLayoutPanel1.Controls.Add(lbl0, 1, 3);
            tableLayoutPanel1.Controls.Add(picBackspace, 2, 3);
            tableLayoutPanel1.Location = new Point(-1, 281);
            tableLayoutPanel1.Margin = new Padding(0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 4;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
            tableLayoutPanel1.Size = new Size(352, 200);
            tableLayoutPanel1.TabIndex = 62;
            // 
            // lbl1
            // 
            lbl1.BackColor = Color.Transparent;
            lbl1.BorderColor = Color.White;
            lbl1.Dock = DockStyle.Fill;
            lbl1.Font = new Font("微软雅黑", 25F);
            lbl1.ForeColor = Color.FromArgb(102, 102, 102);
            lbl1.Location = new Point(3, 0);
            lbl1.Name = "lbl1";
            lbl1.Size = new Size(110, 50);
            lbl1.TabIndex = 0;
            lbl1.Tag = "D1";
            lbl1.Text = "1";
            lbl1.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lbl2
            // 
            lbl2.BackColor = Color.Transparent;
            lbl2.BorderColor = Color.White;
            lbl2.Dock = DockStyle.Fill;
            lbl2.Font = new Font("微软雅黑", 25F);
            lbl2.ForeColor = Color.FromArgb(102, 102, 102);
            lbl2.Location = new Point(119, 0);
            lbl2.Name = "lbl2";
            lbl2.Size = new Size(110, 50);
            lbl2.TabIndex = 1;
            lbl2.Tag = "D2";
            lbl2.Text = "2";
            lbl2.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lbl3
            // 
            lbl3.BackColor = Color.Transparent;
            lbl3.BorderColor = Color.White;
            lbl3.Dock = DockStyle.Fill;
            lbl3.Font = new Font("微软雅黑", 25F);
            lbl3.ForeColor = Color.FromArgb(102, 102, 102);
            lbl3.Location = new Point(235, 0);
            lbl3.Name = "lbl3";
            lbl3.Size = new Size(114, 50);
            lbl3.TabIndex = 2;
            lbl3.Tag = "D3";
            lbl3.Text = "3";
            lbl3.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lbl4
            // 
            lbl4.BackColor = Color.Transparent;
            lbl4.BorderColor = Color.White;
            lbl4.Dock = DockStyle.Fill;
            lbl4.Font = new Font("微软雅黑", 25F);
            lbl4.ForeColor = Color.FromArgb(102, 102, 102);
            lbl4.Location = new Point(3, 50);
            lbl4.Name = "lbl4";
            lbl4.Size = new Size(110, 50);
            lbl4.TabIndex = 3;
            lbl4.Tag = "D4";
            lbl4.Text = "4";
            lbl4.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lbl5
            // 
            lbl5.BackColor = Color.Transparent;
            lbl5.BorderColor = Color.White;
            lbl5.Dock = DockStyle.Fill;
            lbl5.Font = new Font("微软雅黑", 25F);
            lbl5.ForeColor = Color.FromArgb(102, 102, 102);
            lbl5.Location = new Point(119, 50);
            lbl5.Name = "lbl5";
            lbl5.Size = new Size(110, 50);
            lbl5.TabIndex = 4;
            lbl5.Tag = "D5";
            lbl5.Text = "5";
            lbl5.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lbl6
            // 
            lbl6.BackColor = Color.Transparent;
            lbl6.BorderColor = Color.White;
            lbl6.Dock = DockStyle.Fill;
            lbl6.Font = new Font("微软雅黑", 25F);
            lbl6.ForeColor = Color.FromArgb(102, 102, 102);
            lbl6.Location = new Point(235, 50);
            lbl6.Name = "lbl6";
            lbl6.Size = new Size(114, 50);
            lbl6.TabIndex = 5;
            lbl6.Tag = "D6";
            lbl6.Text = "6";
            lbl6.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lbl7
            // 
            lbl7.BackColor = Color.Transparent;
            lbl7.BorderColor = Color.White;
            lbl7.Dock = DockStyle.Fill;
            lbl7.Font = new Font("微软雅黑", 25F);
            lbl7.ForeColor = Color.FromArgb(102, 102, 102);
            lbl7.Location = new Point(3, 100);
            lbl7.Name = "lbl7";
            lbl7.Size = new Size(110, 50);
            lbl7.TabIndex = 6;
            lbl7.Tag = "D7";
            lbl7.Text = "7";
            lbl7.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lbl8
            // 
            lbl8.BackColor = Color.Transparent;
            lbl8.BorderColor = Color.White;
            lbl8.Dock = DockStyle.Fill;
            lbl8.Font = new Font("微软雅黑", 25F);
            lbl8.ForeColor = Color.FromArgb(102, 102, 102);
            lbl8.Location = new Point(119, 100);
            lbl8.Name = "lbl8";
            lbl8.Size = new Size(110, 50);
            lbl8.TabIndex = 7;
            lbl8.Tag = "D8";
            lbl8.Text = "8";
            lbl8.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lbl9
            // 
            lbl9.BackColor = Color.Transparent;
            lbl9.BorderColor = Color.White;
            lbl9.Dock = DockStyle.Fill;
            lbl9.Font = new Font("微软雅黑", 25F);
            lbl9.ForeColor = Color.FromArgb(102, 102, 102);
            lbl9.Location = new Point(235, 100);
            lbl9.Name = "lbl9";
            lbl9.Size = new Size(114, 50);
            lbl9.TabIndex = 8;
            lbl9.Tag = "D9";
            lbl9.Text = "9";
            lbl9.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lbldot
            // 
            lbldot.BackColor = Color.Transparent;
            lbldot.BorderColor = Color.White;
            lbldot.Dock = DockStyle.Fill;
            lbldot.Font = new Font("微软雅黑", 25F);
            lbldot.ForeColor = Color.FromArgb(102, 102, 102);
            lbldot.Location = new Point(3, 150);
            lbldot.Name = "lbldot";
            lbldot.Size = new Size(110, 50);
            lbldot.TabIndex = 9;
            lbldot.Tag = "Decimal";
            lbldot.Text = ".";
            lbldot.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lbl0
            // 
            lbl0.BackColor = Color.Transparent;
            lbl0.BorderColor = Color.White;
            lbl0.Dock = DockStyle.Fill;
            lbl0.Font = new Font("微软雅黑", 25F);
            lbl0.ForeColor = Color.FromArgb(102, 102, 102);
            lbl0.Location = new Point(119, 150);
            lbl0.Name = "lbl0";
            lbl0.Size = new Size(110, 50);
            lbl0.TabIndex = 10;
            lbl0.Tag = "D0";
            lbl0.Text = "0";
            lbl0.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // picBackspace
            // 
            picBackspace.BackColor = Color.Transparent;
            picBackspace.BackgroundImage = Properties.Resources.Backspace;
            picBackspace.BackgroundImageLayout = ImageLayout.Center;
            picBackspace.Dock = DockStyle.Fill;
            picBackspace.Location = new Point(235, 153);
            picBackspace.Name = "picBackspace";
            picBackspace.Size = new Size(114, 44);
            picBackspace.TabIndex = 11;
            picBackspace.TabStop = false;
            picBackspace.Tag = "Back";
            // 
            // btnSubmit
            // 
            btnSubmit.BackColor = Color.Transparent;
            btnSubmit.BackRectangle = new Rectangle(0, 0, 0, 0);
            btnSubmit.BaseColor = Color.FromArgb(57, 159, 251);
            btnSubmit.BorderColor = Color.FromArgb(62, 145, 218);
            btnSubmit.ControlState = CCWin.SkinClass.ControlState.Normal;
            btnSubmit.DownBack = null;
            btnSubmit.DownBaseColor = Color.FromArgb(54, 133, 240);
            btnSubmit.FlatStyle = FlatStyle.Flat;
            btnSubmit.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            btnSubmit.ForeColor = Color.White;
            btnSubmit.GlowColor = Color.FromArgb(5, 155, 236);
            btnSubmit.InnerBorderColor = Color.Transparent;
            btnSubmit.IsDrawGlass = false;
            btnSubmit.Location = new Point(20, 216);
            btnSubmit.MouseBack = null;
            btnSubmit.MouseBaseColor = Color.FromArgb(5, 155, 236);
            btnSubmit.Name = "btnSubmit";
            btnSubmit.NormlBack = null;
            btnSubmit.Radius = 4;
            btnSubmit.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            btnSubmit.Size = new Size(310, 40);
            btnSubmit.TabIndex = 63;
            btnSubmit.TabStop = false;
            btnSubmit.Text = "确认收款";
            btnSubmit.UseVisualStyleBackColor = false;
            btnSubmit.Click += btnSubmit_Click;
            // 
            // lblMsg
            // 
            lblMsg.Font = new Font("微软雅黑", 12F);
            lblMsg.ForeColor = Color.FromArgb(234, 46, 46);
            lblMsg.ImageAlign = ContentAlignment.MiddleLeft;
            lblMsg.Location = new Point(0, 5);
            lblMsg.Name = "lblMsg";
            lblMsg.Padding = new Padding(5, 5, 0, 5);
            lblMsg.Size = new Size(350, 35);
            lblMsg.TabIndex = 64;
            lblMsg.TextAlign = ContentAlignment.MiddleLeft;
            lblMsg.Visible = false;
            // 
            // CashierFocus
            // 
            AcceptButton = btnSubmit;
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(350, 480);
            Controls.Add(lblMsg);
            Controls.Add(btnSubmit);
            Controls.Add(tableLayoutPanel1);
            Controls.Add(skinLabel4);
            Controls.Add(skinLabel3);
            Controls.Add(txtCode);
            Controls.Add(txtMoney);
            MdiBorderStyle = BorderStyle.None;
            Name = "CashierFocus";
            Radius = 8;
            ShowBorder = false;
            Special = false;
            StartPosition = FormStartPosition.CenterScreen;
            Load += CashierFocus_Load;
            LocationChanged += CashierFocus_LocationChanged;
            VisibleChanged += CashierFocus_VisibleChanged;
            Controls.SetChildIndex(pic_close, 0);
            Controls.SetChildIndex(pic_min, 0);
            Controls.SetChildIndex(txtMoney, 0);
            Controls.SetChildIndex(txtCode, 0);
            Controls.SetChildIndex(skinLabel3, 0);
            Controls.SetChildIndex(skinLabel4, 0);
            Controls.SetChildIndex(tableLayoutPanel1, 0);
            Controls.SetChildIndex(btnSubmit, 0);
            Controls.SetChildIndex(lblMsg, 0);
            ((System.ComponentModel.ISupportInitialize)pic_min).EndInit();
            ((System.ComponentModel.ISupportInitialize)pic_close).EndInit();
            txtMoney.ResumeLayout(false);
            txtMoney.PerformLayout();
            txtCode.ResumeLayout(false);
            txtCode.PerformLayout();
            tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)picBackspace).EndInit();
            ResumeLayout(false);
            PerformLayout();

        }
        #endregion
    }
}
