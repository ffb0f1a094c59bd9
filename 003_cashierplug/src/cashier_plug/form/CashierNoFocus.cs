/*
 * Runs a floating payment window that is shown without taking activation from the window in use.
 * It fills an amount, usually copied from the LED form's money label, and a payment code,
 * validates both and passes them to TradeUtil.Pay. DoPay, DoPayKeepAmount and the "MemberRecharge"
 * code all go through SetCode or SetMoney, then Check, then either ExutePayAction or a confirm
 * prompt. Keypad clicks are sent to this window as message 1989, the same message WndProc applies
 * as key input. The paying flag in FormObject blocks the entry points and key handling while it is
 * 1; ExutePayAction sets it, and ShowMsg and VisibleChanged reset it.
 */
using System;
using System.Drawing;
using System.Threading.Tasks;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using static cashier_common.util.win32api.Win32;
using cashier_common.util;
using cashier_common.util.Print.PModel;
using cashier_common.util.win32api;
using cashier_core.payment;
using cashier_core.merchant;
using cashier_core.merchant.result;

namespace cashier_plug.form
{
    public partial class CashierNoFocus : BaseForm
    {

        /// <summary>
        /// 设置无焦点属性
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                // Starts from the base form's parameters, so only the extended-style bits changed
                // below differ.
                CreateParams cp = base.CreateParams;

                cp.ExStyle &= ~0x40000;
                cp.ExStyle |= 0x80;

                // With WS_EX_NOACTIVATE, clicking the window does not make it the active window,
                // so the window that had focus keeps it. Input here comes from the keypad through
                // message 1989.
                cp.ExStyle |= 0x8000000;//WS_EX_NOACTIVATE
                cp.ExStyle |= 0x2000000;

                return cp;
            }
        }

        /// <summary>
        /// 设置无焦点属性
        /// </summary>
        protected override bool ShowWithoutActivation
        {
            // Pairs with WS_EX_NOACTIVATE, so showing the form does not take activation away from
            // the current window.
            get { return true; }
        }

        public CashierNoFocus()
        {
            // Setting must run after InitializeComponent because it overwrites the designer's
            // Height and start position.
            InitializeComponent();
            pic_size();
            pic_close.BringToFront();
            Setting();
            // ShowMsg and SuccessHide both check InvokeRequired, so these static TradeUtil
            // callbacks may be raised from any thread.
            TradeUtil.payMessage += new TradeUtil.PayMessage(ShowMsg);
            TradeUtil.hideForm += new TradeUtil.HideForm(SuccessHide);
            // The message label spans the top strip of the form (at 0,5, 350 wide), so it doubles
            // as the drag handle for moving the window.
            lblMsg.MouseDown += LblMsg_MouseDown;
        }

        void LblMsg_MouseDown(object sender, MouseEventArgs e)
        {
            // Releasing capture and then sending a system move with the caption hit-test starts
            // the normal Windows title-bar drag. The resulting move raises LocationChanged.
            Win32Api.ReleaseCapture();
            //WM_SYSCOMMAND, SC_MOVE + HTCAPTION
            Win32Api.SendMessage(this.Handle, 0x0112, 0xF010 + 0x0002, 0);
        }

        #region 基本设置
        /// <summary>
        /// Sizes and places the form from Config.setting. The keypad panel sits at y=281 with
        /// height 200, so a height of 480 shows it and 280 cuts the form off just above it.
        /// </summary>
        public void Setting()
        {
            //设置键盘显示
            if (Config.setting.ShowKeyBoard)
            {
                this.Height = 480;
            }
            else
            {
                this.Height = 280;
            }

            //设置显示位置
            if (Config.setting.PayX != 0 && Config.setting.PayY != 0)
            {
                // A saved position is used only when both coordinates are nonzero. For example, a
                // saved (0, 300) falls back to centering.
                this.StartPosition = FormStartPosition.Manual;
                this.Location = new Point(Config.setting.PayX, Config.setting.PayY);
            }
            else
            {
                Common.screen_center(this);
            }
        }
        #endregion
        #region 界面操作
        /// <summary>
        /// Shows msg with an icon and colour chosen by type, then sets focus and enabled state for
        /// the next step. The paying flag is cleared first and only type 3 sets it back to 1, so
        /// every other message unlocks the entry points. An unknown type shows the text with no
        /// icon in the previous colour. Exceptions are swallowed.
        /// </summary>
        private void ShowMsg(string msg, int type)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    // BeginInvoke queues the call and returns at once, whereas DisableControls and
                    // EnableControls block with Invoke.
                    this.BeginInvoke(new Action<string, int>(ShowMsg), msg, type);
                    return;
                }

                //重置样式
                lblMsg.Image = null;
                lblMsg.Text = msgHead + msg;
                lblMsg.Visible = true;
                cashier_plug.util.FormObject.setPayIng(0);
                //根据type判断
                switch (type)
                {
                    case 1://收款金额不能为空/请输入收款金额
                        lblMsg.Image = Properties.Resources.Warning;
                        lblMsg.ForeColor = Color.FromArgb(248, 64, 57);

                        EnableControls();
                        txtMoney.SkinTxt.Focus();
                        // Moves the caret past the last character, so further typing extends the
                        // amount instead of landing in the middle.
                        txtMoney.SkinTxt.SelectionStart = txtMoney.Text.Length;
                        break;
                    case 2://付款码为空/未扫描到付款码
                        lblMsg.Image = Properties.Resources.Warning;
                        lblMsg.ForeColor = Color.FromArgb(248, 64, 57);
                        EnableControls();
                        // Clears the rejected code, so the next scan starts from an empty box.
                        txtCode.SkinTxt.Text = "";
                        txtCode.SkinTxt.Focus();
                        break;
                    case 3://支付处理中/正在处理支付
                        // Type 3 alone marks a payment in progress. With the controls disabled and
                        // the flag at 1, WndProc keys and the DoPay entry points are ignored until
                        // another message or a hide resets it.
                        cashier_plug.util.FormObject.setPayIng(1);
                        lblMsg.Image = Properties.Resources.Information;
                        lblMsg.ForeColor = Color.FromArgb(85, 143, 247);
                        DisableControls();
                        break;
                    case 4://请按确认键发起支付
                        EnableControls();
                        lblMsg.Image = Properties.Resources.Information;
                        lblMsg.ForeColor = Color.FromArgb(85, 143, 247);
                        txtMoney.SkinTxt.Focus();
                        // Selecting the whole amount lets the next typed amount replace it.
                        txtMoney.SkinTxt.SelectAll();
                        break;
                    case 5://付款码不正确，请核对后重新扫描
                        lblMsg.Image = Properties.Resources.Warning;
                        lblMsg.ForeColor = Color.FromArgb(248, 64, 57);
                        EnableControls();
                        txtCode.SkinTxt.Text = "";
                        txtCode.SkinTxt.Focus();
                        break;
                    case 6://正在处理，请不要重复扫描
                        lblMsg.Image = Properties.Resources.Warning;
                        lblMsg.ForeColor = Color.FromArgb(248, 64, 57);
                        EnableControls();
                        txtMoney.SkinTxt.Focus();
                        txtMoney.SkinTxt.SelectionStart = txtMoney.Text.Length;
                        break;
                }

            }
            catch (Exception ex)
            {

            }
        }

        private void HideMsg()
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.BeginInvoke(new Action(HideMsg));
                    return;
                }
                lblMsg.Visible = false;
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Uses blocking Invoke, so a caller on another thread waits until all three controls are
        /// updated.
        /// </summary>
        private void DisableControls()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(DisableControls));
                return;
            }
            txtMoney.Enabled = false;
            txtCode.Enabled = false;
            btnSubmit.Enabled = false;
        }

        private void EnableControls()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(EnableControls));
                return;
            }
            txtMoney.Enabled = true;
            txtCode.Enabled = true;
            btnSubmit.Enabled = true;
        }
        #endregion
        #region 业务操作
        /// <summary>
        /// TryParse leaves 0 when parsing fails, so an empty or non-numeric LED label (for example
        /// "" or "--") returns 0, which callers treat as no amount. A label of "12.5" returns 12.5.
        /// </summary>
        public decimal getLedMoeny()
        {
            //从LED屏幕读取金额信息
            decimal decValue;
            decimal.TryParse(util.FormObject.led.lblMoney.Text.Trim(), out decValue);


            return decValue;
        }
        /// <summary>
        /// 从led界面直接支付
        /// </summary>
        public void DoPay()
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(DoPay));
                    return;
                }
                //如果当前支付中，不允许操作
                if (util.FormObject.getPaying() == 1)
                {
                    return;
                }
                //从led料商获取金额
                decimal money = getLedMoeny();
                // Only the amount is loaded here. Check's result is ignored and no payment starts.
                // With no code entered, Check shows the type-2 prompt, which clears and focuses
                // the code box.
                if (money == 0)
                {
                    ShowMsg("请输入收款金额", 1);
                    return;
                }
                SetMoney(money);
                Check();
            }
            catch (Exception ex)
            {
                Logger.Default.Error("[显示收银界面发生异常]", ex);
            }
        }
        /// <summary>
        /// 从第三方软件扫码动作
        /// </summary>
        /// <param name="payCode"></param>
        public void DoPay(string payCode)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action<string>(DoPay), payCode);
                    return;
                }
                //如果当前支付中，不允许操作
                if (util.FormObject.getPaying() == 1)
                {
                    return;
                }
                // The literal "MemberRecharge" is a command, not a payment code. It switches to
                // the recharge path and never reaches txtCode.
                if (payCode == "MemberRecharge")
                {
                    //会员充值操作
                    MemberRecharge();
                    return;
                }
                // The code is stored before the amount is read. If the LED shows 0, the scanned
                // code stays in the box while the amount prompt is shown.
                SetCode(payCode);
                //从led料商获取金额
                decimal money = getLedMoeny();
                if (money == 0)
                {
                    ShowMsg("请输入收款金额", 1);
                    return;
                }
                SetMoney(money);
                // When Check passes and ScanAutoPay is on, payment starts immediately. Otherwise a
                // type-4 prompt waits for Space, Return or the confirm button.
                if (Check())
                {
                    //自动支付
                    if (Config.setting.ScanAutoPay && util.FormObject.getPaying() != 1)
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
                Logger.Default.Error("[扫码唤起发生异常]", ex);
            }
        }

        private bool isMemberRecharge = false;
        /// <summary>
        /// Fills only the amount from the LED, so the code must already be in txtCode or be entered
        /// afterwards. The flag set below makes SuccessHide report the payment way as
        /// MemberRecharge.
        /// </summary>
        private void MemberRecharge()
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(MemberRecharge));
                    return;
                }
                //如果当前支付中，不允许操作
                if (util.FormObject.getPaying() == 1)
                {
                    return;
                }
                // The flag stays set until SuccessHide, or hiding the window, clears it, even if
                // validation fails below.
                isMemberRecharge = true;//是否会员充值标记

                //从led料商获取金额
                decimal money = getLedMoeny();
                if (money == 0)
                {
                    ShowMsg("请输入收款金额", 1);
                    return;
                }
                SetMoney(money);
                if (Check())
                {
                    //自动支付
                    if (Config.setting.ScanAutoPay && util.FormObject.getPaying() != 1)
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
        /// 从第三方软件扫码动作,快速支付，不检查输入的付款码
        /// </summary>
        /// <param name="payCode"></param>
        public void DoPayKeepAmount(string payCode)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action<string>(DoPayKeepAmount), payCode);
                    return;
                }
                //如果当前支付中，不允许操作
                if (util.FormObject.getPaying() == 1)
                {
                    return;
                }
                // Unlike DoPay(string), this does not read the LED. Whatever amount is already in
                // txtMoney is kept and validated by Check.
                SetCode(payCode);
                if (Check())
                {
                    //自动支付
                    if (Config.setting.ScanAutoPay && util.FormObject.getPaying() != 1)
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
                Logger.Default.Error("[扫码唤起发生异常]", ex);
            }
        }
        public void SetCode(string payCode)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action<string>(SetCode), payCode);
                    return;
                }
                //如果当前支付中，不允许操作
                if (util.FormObject.getPaying() == 1)
                {
                    return;
                }
                // A null payCode throws on Trim and is logged by the catch. Assigned text does not
                // raise KeyPress, so the digit filter in txtScanKeyPress does not apply to it.
                txtCode.SkinTxt.Text = payCode.Trim();
            }
            catch (Exception ex)
            {
                Logger.Default.Error("[设置付款码]", ex);
            }
        }
        public void SetMoney(decimal money)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action<decimal>(SetMoney), money);
                    return;
                }
                //如果当前支付中，不允许操作
                if (util.FormObject.getPaying() == 1)
                {
                    return;
                }
                Logger.Default.Info("SetMoney >> 本次同步金额：" + money.ToString("0.00"));
                // Always two decimals: 12.5 becomes "12.50" and 3 becomes "3.00". The same text is
                // logged above.
                txtMoney.SkinTxt.Text = money.ToString("0.00");
            }
            catch (Exception ex)
            {
                Logger.Default.Error("[设置收款金额]", ex);
            }
        }

        /// <summary>
        /// Stops at the first failure and shows its prompt, checking in this order: empty amount;
        /// zero or unparseable amount (TryParse yields 0, so "abc" fails here); amount above
        /// 999999.99 (for example "1000000"); empty code. A pass returns true and leaves the paying
        /// flag alone. Any exception returns false.
        /// </summary>
        public bool Check()
        {
            try
            {
                //获取付款码
                string code = txtCode.Text.Trim();
                //获取金额
                string money = txtMoney.Text.Trim();
                //如果金额为空，
                if (string.IsNullOrEmpty(money))
                {
                    ShowMsg("请输入收款金额", 1);
                    return false;
                }
                //判断0元
                decimal money_value = 0;
                decimal.TryParse(money, out money_value);
                if (money_value == 0)
                {
                    ShowMsg("请输入收款金额", 1);
                    return false;
                }
                //判断是否超过指定金额
                if (money_value > 999999.99M)
                {
                    ShowMsg("收款金额必须小于999999.99", 1);
                    return false;
                }

                //判断付款码
                if (string.IsNullOrEmpty(code))
                {
                    ShowMsg("请输入或者扫描付款码", 2);
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        private void ExutePayAction()
        {
            // The flag is raised before TradeUtil.Pay so that entry points and keypad messages
            // arriving meanwhile are ignored. ShowMsg or hiding the window lowers it again.
            util.FormObject.setPayIng(1);
            TradeUtil.Pay(txtCode.Text.Trim(), txtMoney.Text.Trim());
        }

        /// <summary>
        /// Handles a completed order reported by TradeUtil. The success view is shown on the UI
        /// thread. Ticket printing and the automatic key press run as background tasks, so the hide
        /// at the end does not wait for the invoice lookup or the print queue. Afterwards the LED
        /// is reset to 0, the recharge flag is cleared and the form is hidden, and VisibleChanged
        /// then empties both boxes and the paying flag.
        /// </summary>
        private void SuccessHide(Order order)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<Order>(SuccessHide), order);
                return;
            }
            //支付成功界面显示
            if (Config.setting.ShowSuccess)
            {
                util.FormObject.main.ShowSuccess(order);
            }
            Task.Factory.StartNew(() =>
            {
                //支付成功小票打印
                if (Config.setting.IsPrintPayTicket)
                {
                    util.PrintModel.PrintTicketEntity pte = new util.PrintModel.PrintTicketEntity() { TicketType = util.PrintModel.TicketType.PaySuccessTicket, order = order, IsMake = false };
                    //把发票地址添加到参数中
                    if (Config.setting.Invoice)
                    {
                        // Looks up the invoice by payOrderId. A null result still prints, just
                        // without an invoice URL.
                        InvoiceResult invoice = MerchantApiUtil.getInvoiceUrl(order.payOrderId);
                        if (invoice != null)
                        {
                            pte.invoiceUrl = invoice.url;
                        }
                    }
                    // Kept for reprinting, and replaced only when a ticket is actually queued.
                    Main.lastPte = pte;//用于补打小票
                    util.PrintModel.QueueThread.Instance().EnqueueTask(pte);
                }
            });

            //支付成功按enter键
            if (Config.setting.AutoPressKey)
            {
                // Read here: isMemberRecharge is cleared below before the task runs.
                string payway = order.wayCode;
                if (isMemberRecharge)
                {
                    //会员充值时支付方式传MemberRecharge
                    payway = "MemberRecharge";
                }
                Task.Factory.StartNew(() =>
                {
                    // AutoPay runs off the UI thread with the order amount and the payment way
                    // captured above.
                    util.FormObject.main.AutoPay(order.amount, payway);
                });
            }
            //清除LED

            util.FormObject.led.ShowMoney(0);
            isMemberRecharge = false;
            // Hides rather than closes, so the same instance serves the next payment.
            this.Hide();
        }

        #endregion
        #region 键盘事件
        /// <summary>
        /// Wires the keypad once and publishes the window handle through FormObject. Multiline is
        /// turned off here even though the designer sets it on, so Return cannot split the amount
        /// or the code into lines.
        /// </summary>
        private void CashierNoFocus_Load(object sender, EventArgs e)
        {
            //事件绑定
            KeyBoardEvent();
            util.FormObject.payingNoFocusHandle = this.Handle;
            txtMoney.SkinTxt.Multiline = false;
            txtCode.SkinTxt.Multiline = false;
            //添加事件
            this.txtMoney.SkinTxt.KeyPress += new KeyPressEventHandler(txtMoneyKeyPress);
            this.txtCode.SkinTxt.KeyPress += new KeyPressEventHandler(txtScanKeyPress);
            //置顶
            posTimer = new Timer() { Interval = 200 };
            // Every 200 ms the window is reasserted as topmost without moving, resizing or
            // activating it. VisibleChanged stops this while the form is hidden.
            posTimer.Tick += (s, ex) =>
            {
                if (Handle != IntPtr.Zero)
                    //HWND_TOPMOST, SWP_NOSIZE | SWP_NOMOVE | SWP_NOACTIVATE
                    Win32Api.SetWindowPos(this.Handle, -1, 0, 0, 0, 0, Win32Api.SWP_NOSIZE | Win32Api.SWP_NOMOVE | Win32Api.SWP_NOACTIVATE);

            };
            posTimer.Start();
        }
        /// <summary>
        /// Seven spaces prefixed to every message, leaving room for the icon that lblMsg draws at
        /// its left edge.
        /// </summary>
        private readonly string msgHead = "       ";
        #region 输入控制
        /// <summary>
        /// 判断小数是否正确
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public bool IsRight(string str)
        {
            //判断是否有两个以上小数点如果有则不正确
            //<=999999.99
            //判断整数位不能大于6位 .不能打头
            string[] strArry = str.Split('.');
            // Splitting on '.' gives one more part than there are dots, so "1.2.3" gives 3 parts
            // and fails. A leading dot fails (".5"). More than six integer digits fails with a
            // prompt ("1234567" or "1234567.1"). More than two decimals fails silently ("1.234").
            // "123456.78" passes.
            if (strArry.Length > 2)
            {
                return false;
            }
            else if (str.StartsWith("."))
            {
                return false;
            }
            else if (strArry.Length == 1 && strArry[0].Length > 6)
            {
                ShowMsg("小数位前只能有6位数字", 1);
                return false;
            }
            else if (strArry.Length == 2 && strArry[0].Length > 6)
            {
                ShowMsg("小数位前只能有6位数字", 1);
                return false;
            }
            else if (strArry.Length == 2 && strArry[1].Length > 2)
            {
                //限制二位小数
                return false;
            }
            return true;
        }

        /// <summary>
        /// 输入金额事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtMoneyKeyPress(object sender, KeyPressEventArgs e)
        {
            // currentText assumes the key lands at the end of the text, whatever the caret
            // position. Printable non-digits are dropped, except a first '.', which passes even at
            // the start. Control characters (code 31 or below, such as backspace) always pass.
            string sourceValue = txtMoney.Text.Trim();
            string currentText = txtMoney.Text.Trim() + e.KeyChar;
            if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar > 31)
            {
                //判断点不能按两次
                if (e.KeyChar != '.')
                {
                    e.Handled = true;
                    return;
                }
                else if (sourceValue.IndexOf('.') > -1)
                {
                    e.Handled = true;
                    return;
                }
                return;

            }
            if (e.KeyChar <= 31)
            {
                e.Handled = false;
            }
            else
            {
                //本身已经有小数只允许输入数字
                if (sourceValue.IndexOf('.') > -1)
                {
                    //判断是否已经有2为小数，如果有不允许扫入
                    if (sourceValue.Substring(sourceValue.IndexOf('.') + 1).Length >= 2)
                    {
                        // Once two digits follow the dot, every further digit is refused,
                        // including digits typed before the dot. With "12.34" in the box, no digit
                        // is accepted anywhere.
                        e.Handled = true;
                        return;
                    }
                }
                else//判断整数是是否正常
                {
                    // With no dot present, only the six-digit integer limit can fail: "123456"
                    // plus '7' is refused and prompts.
                    if (!IsRight(currentText))
                    {
                        e.Handled = true;
                        return;
                    }
                    else
                    {
                        e.Handled = false;
                    }
                }
            }
        }

        /// <summary>
        /// 输入扫码事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtScanKeyPress(object sender, KeyPressEventArgs e)
        {
            // Backspace and Ctrl+V (code 22) pass unfiltered. Any other key is refused unless the
            // box text plus that key is all digits, so "123" plus 'a' is refused. Pasted text
            // itself is not checked here.
            if (e.KeyChar != '\b' && e.KeyChar != 22)//一个表示退格，22表示Ctrl+v粘贴
            {
                if (!Regex.IsMatch(txtCode.Text + e.KeyChar, @"^\d*$"))
                    e.Handled = true;
            }
        }
        #endregion

        #region WIN键盘输入
        /// <summary>
        /// Turns each tagged keypad label and picture box into a virtual key: a click sends message
        /// 1989 to this form carrying the tag's key name. The tag is parsed into Keys and back to a
        /// name, so "D1" stays "D1" and "Back" stays "Back". A tag that is not a Keys name throws
        /// when clicked. SendMessage is synchronous, so WndProc applies the key before the click
        /// handler returns.
        /// </summary>
        public void KeyBoardEvent()
        {

            foreach (Control control in tableLayoutPanel1.Controls)
            {
                if (control is CCWin.SkinControl.SkinLabel)
                {
                    CCWin.SkinControl.SkinLabel lab = control as CCWin.SkinControl.SkinLabel;
                    if (lab.Tag != null)
                    {

                        lab.Click += (s, ex) =>
                        {
                            My_lParam myLParam;

                            myLParam = new My_lParam();
                            // Every keypad click sets flag to 1. WndProc reads only keyName.
                            myLParam.flag = 1;
                            myLParam.keyName = ((Keys)Enum.Parse(typeof(Keys), lab.Tag.ToString())).ToString();

                            Win32.SendMessage(Handle, 1989, 0, ref myLParam);
                        };
                    }

                }
                // The backspace image is a picture box rather than a label, so it needs its own
                // branch to be wired the same way.
                if (control is CCWin.SkinControl.SkinPictureBox)
                {
                    CCWin.SkinControl.SkinPictureBox pic = control as CCWin.SkinControl.SkinPictureBox;
                    if (pic.Tag != null)
                    {

                        pic.Click += (s, ex) =>
                        {
                            My_lParam myLParam;

                            myLParam = new My_lParam();
                            myLParam.flag = 1;
                            myLParam.keyName = ((Keys)Enum.Parse(typeof(Keys), pic.Tag.ToString())).ToString();

                            Win32.SendMessage(Handle, 1989, 0, ref myLParam);
                        };
                    }

                }
            }
        }

        /// <summary>
        /// 处理来自主程序的消息
        /// </summary>
        /// <param name="m"></param>
        protected override void WndProc(ref Message m)
        {
            // Handles two private message numbers and passes every message, these included, on to
            // base.WndProc at the end. Message 1989 carries a key name in lParam. It is dropped
            // while a payment is in progress, and keys outside Checkkeys are dropped too.
            switch (m.Msg)
            {
                case 1988://关闭页面
                    Hide();
                    break;
                case 1989:
                    //用于捕捉键盘控制页面效果
                    if (util.FormObject.getPaying() != 1)
                    {
                        // lParam must point to a My_lParam. Its name is parsed back into Keys, and
                        // an unknown name throws out of WndProc.
                        My_lParam mLParam = (My_lParam)m.GetLParam(typeof(My_lParam));
                        Keys keys = (Keys)Enum.Parse(typeof(Keys), mLParam.keyName.ToString());
                        if (Checkkeys(keys))
                        {
                            //将按键捕获发送到对应的值
                            switch (keys)
                            {
                                case Keys.Up:
                                case Keys.Down:
                                    break;
                                case Keys.Tab://切换输入框
                                    // Tab toggles between the two boxes. If neither has focus,
                                    // focus goes to the amount box.
                                    if (txtMoney.SkinTxt.Focused)
                                    {
                                        txtCode.SkinTxt.Focus();
                                        txtCode.SkinTxt.SelectAll();
                                    }
                                    else
                                    {
                                        txtMoney.SkinTxt.Focus();
                                        txtMoney.SkinTxt.SelectionStart = txtMoney.Text.Length;
                                    }
                                    break;
                                case Keys.Space://付款按钮按下
                                    // Space and Return call ExutePayAction directly with the
                                    // current contents of both boxes.
                                    ExutePayAction();
                                    break;
                                case Keys.Return://付款按钮按下
                                    ExutePayAction();
                                    break;
                                case Keys.Escape://ESC关闭界面
                                    Hide();
                                    break;
                                case Keys.Back://退格
                                    // Backspace edits only the focused box. With no selection it
                                    // drops the last character regardless of caret position
                                    // ("12.5" becomes "12."). With a selection it removes the
                                    // selected span. If neither box is focused, nothing changes.
                                    if (txtMoney.SkinTxt.Focused)
                                    {
                                        if (txtMoney.SkinTxt.SelectedText == "")
                                        {
                                            string currMoneystr = txtMoney.Text;
                                            if (currMoneystr.Length > 0)
                                            {
                                                txtMoney.Text = currMoneystr.Substring(0, currMoneystr.Length - 1);
                                                txtMoney.SkinTxt.SelectionStart = txtMoney.Text.Length;
                                            }
                                        }
                                        else
                                        {
                                            txtMoney.Text = txtMoney.Text.Remove(txtMoney.SkinTxt.SelectionStart, txtMoney.SkinTxt.SelectionLength);
                                        }
                                    }
                                    if (txtCode.SkinTxt.Focused)
                                    {
                                        if (txtCode.SkinTxt.SelectedText == "")
                                        {
                                            string codeText = txtCode.SkinTxt.Text;
                                            if (codeText.Length > 0)
                                            {
                                                txtCode.Text = codeText.Substring(0, codeText.Length - 1);
                                                txtCode.SkinTxt.SelectionStart = txtCode.Text.Length;
                                            }
                                        }
                                        else
                                        {
                                            txtCode.Text = txtCode.Text.Remove(txtCode.SkinTxt.SelectionStart, txtCode.SkinTxt.SelectionLength);
                                        }
                                    }
                                    break;

                                default:
                                    // The default branch covers the digit and decimal keys, which
                                    // Main.KeyCodeToStr turns into characters. The code box only
                                    // ever has characters appended to it. Any other focus,
                                    // including none, edits the amount.
                                    string currentvalue = Main.KeyCodeToStr(keys);
                                    if (txtCode.SkinTxt.Focused)
                                    {
                                        //扫码框控制
                                        if (currentvalue != ".")
                                        {
                                            //只追加字符串
                                            txtCode.SkinTxt.Text = txtCode.SkinTxt.Text + currentvalue;
                                            txtCode.SkinTxt.SelectionStart = txtCode.SkinTxt.Text.Length;
                                        }
                                    }
                                    else
                                    {
                                        //收银金额输入控制
                                        string currMoneystr = txtMoney.Text + currentvalue;
                                        decimal currMoney = 0;
                                        // Only a parseable, nonzero candidate is range-checked.
                                        // "99999.9" plus "9" gives 99999.99 and passes. "999999"
                                        // plus "9" gives 9999999, which shows the prompt and
                                        // leaves the text unchanged. A value that passes hides any
                                        // message on display.
                                        if (decimal.TryParse(currMoneystr, out currMoney) && currMoney != 0)
                                        {
                                            if (currMoney > 999999.99M)
                                            {
                                                ShowMsg("收款金额不超过999999.99", 1);
                                                break;
                                            }
                                            else
                                            {
                                                HideMsg();
                                            }
                                        }
                                        if (currentvalue == "."
                                            && (txtMoney.Text.Trim().IndexOf(".") > -1 || currMoneystr.StartsWith(".")))
                                        {
                                            //不能出现两次小数点或小数点打头
                                        }
                                        else
                                        {

                                            // More than two decimals is refused by showing the
                                            // type-2 code prompt, which clears and focuses the
                                            // code box. For example, "12.34" plus "5" keeps 12.34
                                            // and moves input to the code box.
                                            if (currMoneystr.Trim().IndexOf(".") > -1
                                                && currMoneystr.Trim().Substring(currMoneystr.Trim().IndexOf(".") + 1).Length > 2)
                                            {
                                                //本身已经有小数只允许输入数字
                                                ShowMsg("请扫描付款码", 2);
                                            }
                                            else
                                            {
                                                // Text that still starts with a dot, which is
                                                // possible when '.' was typed first through
                                                // KeyPress, loses the dot: ".5" plus "3" becomes
                                                // "53".
                                                if (currMoneystr.Trim().Substring(0, 1) == ".")
                                                {
                                                    currMoneystr = currMoneystr.Trim().Substring(1, currMoneystr.Trim().Length - 1);
                                                }
                                                txtMoney.Text = currMoneystr;
                                                txtMoney.SkinTxt.SelectionStart = txtMoney.Text.Length;
                                            }
                                        }
                                    }
                                    break;


                            }


                        }
                    }
                    break;
            }
            base.WndProc(ref m);
        }
        #endregion
        #endregion
        #region 窗体事件
        /// <summary>
        /// 没有焦点置顶窗体
        /// </summary>
        Timer posTimer;
        /// <summary>
        /// Every show or hide resets the paying flag. Showing restarts the topmost timer. Hiding
        /// stops it, empties both boxes, ends any recharge and, if the window was moved since the
        /// last save, writes the new position to the config once.
        /// </summary>
        private void CashierNoFocus_VisibleChanged(object sender, EventArgs e)
        {
            try
            {
                cashier_plug.util.FormObject.setPayIng(0);
                if (this.Visible)
                {
                    posTimer.Start();
                }
                else
                {
                    posTimer.Stop();
                    txtCode.SkinTxt.Text = "";
                    txtMoney.SkinTxt.Text = "";
                    isMemberRecharge = false;
                    if (locationChange)
                    {
                        //保存屏幕保存位置
                        Config.setting.PayX = px;
                        Config.setting.PayY = py;
                        Config.Save(Config.setting);
                        locationChange = false;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Default.Error("[显示或者隐藏收银台界面异常-CashierNoFocus]", ex);
            }
        }

        /// <summary>
        /// The close icon only hides the form; VisibleChanged does the reset.
        /// </summary>
        private void pic_close_Click(object sender, EventArgs e)
        {

            this.Hide();
        }

        private void btnSubmit_Click(object sender, EventArgs e)
        {
            // A failed Check leaves its prompt on screen and no payment starts.
            if (Check())
            {
                ExutePayAction();
            }
        }
        private bool Checkkeys(Keys keys)
        {
            // Whitelist for message 1989: Up, Down, Tab, Escape, Space, Return, Backspace, both
            // decimal keys, and the top-row and numpad digits. Letters and all other keys are
            // ignored.
            return keys == Keys.Up || keys == Keys.Escape
        || keys == Keys.Tab
        || keys == Keys.Down
        || keys == Keys.Decimal || keys == Keys.OemPeriod
        || keys == Keys.Return || keys == Keys.Space || keys == Keys.Back
        || keys == Keys.NumPad0 || keys == Keys.NumPad1 || keys == Keys.NumPad2 || keys == Keys.NumPad3 || keys == Keys.NumPad4
        || keys == Keys.NumPad5 || keys == Keys.NumPad6 || keys == Keys.NumPad7 || keys == Keys.NumPad8 || keys == Keys.NumPad9
        || keys == Keys.D0 || keys == Keys.D1 || keys == Keys.D2 || keys == Keys.D3 || keys == Keys.D4
        || keys == Keys.D5 || keys == Keys.D6 || keys == Keys.D7 || keys == Keys.D8 || keys == Keys.D9;

        }

        #endregion
        #region 记录当前对话框位置

        /// <summary>
        /// Latest position that differs from the saved one; it is written to the config on hide.
        /// </summary>
        private int px;
        private int py;
        private bool locationChange = false;
        /// <summary>
        /// With (100, 200) saved, moving to (150, 220) records that position and sets
        /// locationChange. Moving back to (100, 200) clears the flag, so nothing is saved on hide.
        /// </summary>
        private void CashierNoFocus_LocationChanged(object sender, EventArgs e)
        {
            if (this.Location.X != Config.setting.PayX || this.Location.Y != Config.setting.PayY)
            {
                px = this.Location.X;
                py = this.Location.Y;
                locationChange = true;
            }
            else
            {
                locationChange = false;
            }
        }
        #endregion
    }
}
