/*
 * Runs the refund dialog. The operator types or scans an order number, and QueryOrder posts it to
 * /api/pay/query on a background task. A paid order makes setData enlarge the form, show its
 * details and fill in the full amount. The button, or Enter in the amount or password box, runs
 * Check and then RefundUtil.Refund. RefundUtil reports back through its static events into ShowMsg
 * and SuccessHide. payQueryResult and Refunding are shared by these steps, and hiding the form
 * resets both so each showing starts with a fresh query.
 */
using cashier_common.util;
using cashier_core.payment;
using cashier_core.payment.param;
using cashier_core.payment.result;
using cashier_core.payment.util;
using cashier_core.util.core;
using cashier_plug.util;
using CCWin.SkinControl;
using System;
using System.Drawing;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace cashier_plug.form
{
    public partial class Refund : BaseForm
    {
        /// <summary>
        /// Spaces put in front of every message so the text starts to the right of the icon, which
        /// lblMsg draws at its middle-left.
        /// </summary>
        private string msgHead = "       ";
        /// <summary>
        /// Set true only by a type 3 message, and cleared by failure messages and on every
        /// visibility change; while true, Enter in the order box starts no new query.
        /// </summary>
        private bool Refunding = false;

        /// <summary>
        /// Assigned from any successful query response, whatever its state; Check and
        /// ExuteRefundAction read it, and hiding the form sets it back to null.
        /// </summary>
        private PayQueryResult payQueryResult;

        /// <summary>
        /// 检查前台窗体置顶
        /// </summary>
        System.Windows.Forms.Timer posTimer;

        public Refund()
        {
            InitializeComponent();
            // The constructor hides the minimise box, puts the close box on top and centres the
            // form on screen.
            pic_size();
            pic_min.Visible = false;
            this.pic_close.BringToFront();
            Common.screen_center(this);

            // RefundUtil raises these events for refund progress and outcome, possibly off the UI
            // thread, which is why both handlers marshal onto it.
            RefundUtil.refundMessage += ShowMsg;
            RefundUtil.hideRefundForm += SuccessHide;

        }

        /// <summary>
        /// The type code picks the icon, colour and control state: 1 is an order-number error that
        /// re-enables the order box; 2 is an amount error that clears the amount; 3 marks a refund
        /// in progress and locks the inputs; 4 is information only; 5 and 6 are errors that unlock
        /// the inputs and keep the amount; 7 is a password error that clears the password. Any
        /// other code shows the text with no icon and the last colour.
        /// </summary>
        private void ShowMsg(string msg, int type)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    // BeginInvoke queues the call without waiting, so background tasks that report
                    // errors are not blocked by the UI thread.
                    this.BeginInvoke(new Action<string, int>(ShowMsg), msg, type);
                    return;
                }
                lblMsg.Image = null;
                lblMsg.Text = msgHead + msg;
                lblMsg.Visible = true;
                switch (type)
                {
                    case 1:
                        lblMsg.Image = cashier_plug.Properties.Resources.Warning;
                        lblMsg.ForeColor = Color.FromArgb(248, 64, 57);
                        txtOrderSN.Enabled = true;
                        Refunding = false;
                        txtOrderSN.SkinTxt.Focus();
                        // Puts the caret after the existing text, so a rescan or edit continues at
                        // the end.
                        txtOrderSN.SkinTxt.SelectionStart = this.txtOrderSN.Text.Length;
                        break;
                    case 2:
                        lblMsg.Image = cashier_plug.Properties.Resources.Warning;
                        lblMsg.ForeColor = Color.FromArgb(248, 64, 57);
                        EnableControls();
                        Refunding = false;
                        this.txtRefundFee.SkinTxt.Text = "";
                        this.txtRefundFee.SkinTxt.Focus();
                        break;
                    case 3:
                        lblMsg.Image = cashier_plug.Properties.Resources.Information;
                        lblMsg.ForeColor = Color.FromArgb(85, 143, 247);
                        Refunding = true;
                        DisableControls();
                        break;
                    case 4:
                        lblMsg.Image = cashier_plug.Properties.Resources.Information;
                        lblMsg.ForeColor = Color.FromArgb(85, 143, 247);
                        this.txtRefundFee.SkinTxt.Focus();
                        this.txtRefundFee.SkinTxt.SelectionStart = this.txtRefundFee.Text.Length;
                        break;
                    case 5:
                        lblMsg.Image = cashier_plug.Properties.Resources.Warning;
                        lblMsg.ForeColor = Color.FromArgb(248, 64, 57);
                        EnableControls();
                        Refunding = false;
                        this.txtRefundFee.SkinTxt.Focus();
                        this.txtRefundFee.SkinTxt.SelectionStart = this.txtRefundFee.Text.Length;
                        break;
                    case 6:
                        lblMsg.Image = cashier_plug.Properties.Resources.Warning;
                        lblMsg.ForeColor = Color.FromArgb(248, 64, 57);
                        EnableControls();
                        Refunding = false;
                        this.txtRefundFee.SkinTxt.Focus();
                        this.txtRefundFee.SkinTxt.SelectionStart = this.txtRefundFee.Text.Length;
                        break;
                    case 7:
                        lblMsg.Image = cashier_plug.Properties.Resources.Warning;
                        lblMsg.ForeColor = Color.FromArgb(248, 64, 57);
                        EnableControls();
                        Refunding = false;
                        this.txtRefundPwd.SkinTxt.Text = "";
                        this.txtRefundPwd.SkinTxt.Focus();
                        this.txtRefundPwd.SkinTxt.SelectionStart = this.txtRefundFee.Text.Length;
                        break;
                }
            }
            catch (Exception) { }
        }

        private void EnableControls()
        {
            txtRefundFee.Enabled = true;
            btnSubmit.Enabled = true;
            txtRefundPwd.Enabled = true;
            // After unlocking, focus moves to the settings form if it is open, so this dialog does
            // not take focus from it.
            if (FormObject.setting.Visible)
            {
                FormObject.setting.Focus();
            }
        }
        private void DisableControls()
        {
            txtRefundFee.Enabled = false;
            btnSubmit.Enabled = false;
            txtRefundPwd.Enabled = false;
        }

        /// <summary>
        /// 从订单列表跳转退款
        /// </summary>
        /// <param name="ordersn"></param>
        public void OrderListRefund(string ordersn)
        {
            if (this.InvokeRequired)
            {
                // Invoke waits for the UI thread, so the order box is filled before the query task
                // starts.
                this.Invoke(new Action<string>(OrderListRefund), ordersn);
                return;
            }
            this.txtOrderSN.SkinTxt.Text = ordersn;
            QueryOrder(ordersn);
        }

        private void QueryOrder(string ordersn)
        {
            // Runs the HTTP query off the UI thread; all UI work inside it goes through ShowMsg or
            // setData, which marshal themselves. Exceptions are only logged, so the operator sees
            // no message for them.
            Task.Factory.StartNew(() =>
            {
                try
                {
                    PayQueryParam param = RequestHelp.payQueryParam();
                    // Numbers that match any of the three channel formats are sent as the channel
                    // order number; anything else is sent as the platform payment order id.
                    if (Common.ValidateSytOrderCode(ordersn) || Common.ValidateRyxOrderCode(ordersn) || Common.ValidateDrbcOrderCode(ordersn))
                    {
                        param.channelOrderNo = ordersn;
                    }
                    else
                    {
                        param.payOrderId = ordersn;
                    }
                    cashier_core.payment.result.BaseResult baseResult = cashier_core.payment.HttpClient.DoPost<cashier_core.payment.result.BaseResult>("/api/pay/query", param);
                    Logger.Default.Info(string.Format("[支付结果查询]：{0}", Newtonsoft.Json.JsonConvert.SerializeObject(baseResult)));
                    if (baseResult.isSuccess)
                    {
                        this.payQueryResult = JsonObjectConverter<PayQueryResult>.Instance.Convert(baseResult.data.ToString());

                        // The state arrives as a string, so each enum value is turned into its
                        // integer text before comparing.
                        if (payQueryResult.state.Equals(((int)PayQueryEnum.SUCCESS).ToString()))
                        {
                            setData();
                        }
                        else if (payQueryResult.state.Equals(((int)PayQueryEnum.FAIL).ToString()))
                        {
                            ShowMsg("订单查询失败,订单支付失败", 5);
                        }
                        else if (payQueryResult.state.Equals(((int)PayQueryEnum.PAYING).ToString()))
                        {
                            ShowMsg("订单查询失败,订单支付中", 5);
                        }
                        else
                        {
                            ShowMsg(string.Format("{0}:{1}", this.payQueryResult.errCode, this.payQueryResult.errMsg), 5);
                        }
                    }
                    else
                    {
                        ShowMsg(baseResult.msg, 5);
                    }

                }
                catch (Exception e)
                {
                    Logger.Default.Error("[退款订单查询异常]", e);
                }
            });
        }

        /// <summary>
        /// Expands the form to its full 430-pixel height and fills the detail panel. If successTime
        /// is missing or not numeric, long.Parse throws, Invoke passes the exception back to the
        /// query task, and it is only logged.
        /// </summary>
        private void setData()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(setData));
                return;
            }
            this.Height = 430;
            lblPayType.Text = Common.getWayName(payQueryResult.wayCode);
            lblTotalFee.Text = Common.MONEY(payQueryResult.amount);
            lblEndTime.Text = Common.UnixTimeToString(long.Parse(payQueryResult.successTime));
            lblTradeState.Text = Common.PayTradeState(this.payQueryResult.state);

            panel1.Visible = true;
            skinLabel4.Visible = true;
            this.txtRefundFee.Visible = true;
            this.btnSubmit.Visible = true;
            // Locks the order number so the amount applies to the order just queried; a type 1
            // message or hiding the form unlocks it.
            txtOrderSN.Enabled = false;
            // Starts with the full order amount, so pressing Enter at once refunds everything.
            txtRefundFee.Text = Common.MONEY(payQueryResult.amount);
            txtRefundFee.SkinTxt.SelectionStart = this.txtRefundFee.Text.Length;
            txtRefundFee.SkinTxt.Focus();
            Refresh();
        }

        /// <summary>
        /// Checks in order: order number, a completed query, a non-zero amount, an amount no larger
        /// than the order, then the password if one is configured. Each failure shows its message
        /// and returns false. Any exception also returns false, with no message.
        /// </summary>
        public bool Check()
        {
            try
            {
                string ordersn = txtOrderSN.Text.Trim();
                string refundFeeStr = txtRefundFee.Text.Trim();
                if (string.IsNullOrEmpty(ordersn))
                {
                    ShowMsg("请输入或扫描支付凭证单号", 1);
                    return false;
                }
                if (this.payQueryResult == null)
                {
                    ShowMsg("请按确认查询订单信息", 1);
                    return false;
                }
                decimal refundFee = 0.0M;
                // TryParse leaves zero on failure, so both "abc" and "0" reach the empty-amount
                // message.
                decimal.TryParse(refundFeeStr, out refundFee);
                if (refundFee == 0.00M)
                {
                    ShowMsg("请输入退款金额", 2);
                    return false;
                }
                // Compares against the formatted order amount; for an order shown as 10.00,
                // entering 10.01 is refused and 10.00 passes.
                if (refundFee > Convert.ToDecimal(Common.MONEY(this.payQueryResult.amount)))
                {
                    ShowMsg("退款金额不能大于订单金额", 2);
                    return false;
                }
                // With no refund password configured, this check is skipped and the password box
                // stays hidden.
                if (!string.IsNullOrEmpty(Config.terminal.RefundPwd))
                {
                    if (string.IsNullOrEmpty(this.txtRefundPwd.Text.Trim()))
                    {
                        ShowMsg("请输入退款密码", 7);
                        return false;
                    }
                    else if (this.txtRefundPwd.Text.Trim() != Config.terminal.RefundPwd)
                    {
                        ShowMsg("退款密码错误，请重新输入", 7);
                        return false;
                    }
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        private void ExuteRefundAction()
        {
            if (!Check())
            {
                return;
            }
            // The amount is passed as the trimmed text typed by the operator, not as the parsed
            // decimal.
            RefundUtil.Refund(this.txtRefundFee.Text.Trim(), this.payQueryResult.payOrderId.Trim(), this.payQueryResult);
        }

        /// <summary>
        /// Runs when a refund succeeds. It may show the success view on the main form and queues a
        /// refund ticket on a background task when printing is enabled. Hiding the form then fires
        /// Refund_VisibleChanged, which clears every field.
        /// </summary>
        private void SuccessHide(cashier_common.util.Print.PModel.RefundInfo refund)
        {

            if (this.InvokeRequired)
            {
                this.Invoke(new Action<cashier_common.util.Print.PModel.RefundInfo>(SuccessHide), refund);
                return;
            }
            if (Config.setting.ShowSuccess)
            {
                FormObject.main.ShowRefundSuccess(refund);
            }
            Task.Factory.StartNew(() =>
            {
                if (Config.setting.IsPrintRefundTicket)
                {
                    util.PrintModel.PrintTicketEntity ticket = new util.PrintModel.PrintTicketEntity() { TicketType = 1, refund = refund, IsMake = false };
                    util.PrintModel.QueueThread.Instance().EnqueueTask(ticket);
                }
            });
            this.Hide();
        }

        private void Refund_Load(object sender, EventArgs e)
        {
            // Saves the window handle in FormObject so code outside this form can reach this
            // window.
            FormObject.refundHandle = this.Handle;
            txtOrderSN.SkinTxt.Multiline = false;
            txtRefundFee.SkinTxt.Multiline = false;
            panel1.Visible = false;
            skinLabel4.Visible = false;
            this.txtRefundFee.Visible = false;
            this.btnSubmit.Visible = false;
            // Starts collapsed, showing only the order-number row; setData grows the form once an
            // order is found.
            this.Height = 160;
            // Handlers go on the inner SkinTxt boxes, because that is where the keystrokes arrive.
            txtRefundFee.SkinTxt.KeyPress += txtRefundFeeKeyPress;
            txtOrderSN.SkinTxt.KeyPress += txtOrderSNKeyPress;
            txtRefundPwd.SkinTxt.KeyPress += txtRefundPwdKeyPress;

            posTimer = new System.Windows.Forms.Timer();
            posTimer.Interval = 200;
            // Every 200 ms, SetWindowPos with HWND_TOPMOST (-1) and the no-move, no-size and
            // no-activate flags keeps the window above others without moving it or taking focus.
            posTimer.Tick += (s, ex) =>
            {
                if (this.Handle != IntPtr.Zero)
                {
                    cashier_common.util.win32api.Win32Api.SetWindowPos(this.Handle, -1, 0, 0, 0, 0, cashier_common.util.win32api.Win32Api.SWP_NOMOVE | cashier_common.util.win32api.Win32Api.SWP_NOSIZE | cashier_common.util.win32api.Win32Api.SWP_NOACTIVATE);
                }
            };
            posTimer.Start();
        }

        #region 输入格式判断

        /// <summary>
        /// 小数点前最大数字长度
        /// </summary>
        const int maxLength = 6;

        /// <summary>
        /// Splits on '.' and rejects more than one dot, a leading dot, more than six digits before
        /// the dot, or more than two after it. Only the six-digit case shows a message, and that
        /// message is type 2, which also clears the amount box: typing a seventh digit into
        /// "123456" empties the field.
        /// </summary>
        public bool IsRight(string str)
        {
            string[] parts = str.Split(new char[] { '.' });
            if (parts.Length > 2) { return false; }
            if (str.StartsWith(".")) { return false; }
            if (parts.Length == 1 && parts[0].Length > maxLength)
            {
                ShowMsg("小数位前只能有6位数字", 2);
                return false;
            }
            if (parts.Length == 2 && parts[0].Length > maxLength)
            {
                ShowMsg("小数位前只能有6位数字", 2);
                return false;
            }
            if (parts.Length == 2 && parts[1].Length > 2) { return false; }
            return true;
        }
        #endregion

        /// <summary>
        /// Enter submits. Otherwise each key is checked against the current text with the key
        /// appended at the end, whatever the caret position.
        /// </summary>
        private void txtRefundFeeKeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                ExuteRefundAction();
                e.Handled = true;
                return;
            }
            string oldText = txtRefundFee.Text.Trim();
            string newStr = txtRefundFee.Text.Trim() + e.KeyChar.ToString();
            // Of the keys that are not digits, a '.' is kept only if there is no dot yet, control
            // keys such as Backspace are kept, and anything else is dropped.
            if (e.KeyChar < '0' || e.KeyChar > '9')//这是允许输入0-9数字  
            {
                if (e.KeyChar > 31)//允许输入控制字符 
                {
                    if (e.KeyChar == '.') //这是允许输入小数点
                    {
                        if (oldText.IndexOf('.') > -1)
                        {
                            e.Handled = true;
                        }
                        return;
                    }
                    e.Handled = true;
                    return;
                }
            }
            if (e.KeyChar <= 31)
            {
                //允许输入控制字符
                e.Handled = false;
                return;
            }
            // Once a dot exists, a digit is only checked against the decimal count: "12.3" accepts
            // '4', but "12.34" refuses '5'. The six-digit limit applies only before a dot is
            // typed.
            if (oldText.IndexOf('.') > -1)
            {
                if (oldText.Substring(oldText.IndexOf('.') + 1).Length >= 2)
                {
                    //小数点后面已经输入了两位则不允许继续输入。
                    e.Handled = true;
                    return;
                }

            }
            else
            {

                if (IsRight(newStr))
                {
                    e.Handled = false;
                    return;
                }
                else
                {
                    e.Handled = true;
                    return;
                }
            }
        }

        /// <summary>
        /// Enter queries the typed order number, unless a refund is in progress or the box is
        /// empty.
        /// </summary>
        private void txtOrderSNKeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                if (this.Refunding)
                {
                    return;
                }
                string ordersn = txtOrderSN.SkinTxt.Text.Trim();
                if (string.IsNullOrEmpty(ordersn))
                {
                    ShowMsg("请输入或扫描支付凭证单号", 1);
                    return;
                }
                QueryOrder(ordersn);
            }
        }

        private void txtRefundPwdKeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                ExuteRefundAction();
                e.Handled = true;
                return;
            }
        }

        /// <summary>
        /// Escape hides the form. Returning false lets every key, including Escape, still reach the
        /// focused control.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            const int WM_KEYDOWN = 0x0100;
            const int WM_SYSKEYDOWN = 0x0104;
            if ((msg.Msg == WM_KEYDOWN) || (msg.Msg == WM_SYSKEYDOWN))
            {
                switch (keyData)
                {
                    case Keys.Escape:
                        this.Hide();
                        break;
                }
            }
            return false;
        }

        /// <summary>
        /// Showing the form restarts the topmost timer, focuses the order box and shows the
        /// password row only if a refund password is set. Hiding it stops the timer, clears all
        /// input and the stored query result, collapses the form and re-enables the controls for
        /// the next order.
        /// </summary>
        private void Refund_VisibleChanged(object sender, EventArgs e)
        {
            Refunding = false;
            if (this.Visible)
            {
                posTimer.Start();
                this.Activate();
                txtOrderSN.SkinTxt.Focus();
                if (string.IsNullOrEmpty(Config.terminal.RefundPwd))
                {
                    this.skinLabel6.Visible = false;
                    this.txtRefundPwd.Visible = false;
                }
                else
                {
                    this.skinLabel6.Visible = true;
                    this.txtRefundPwd.Visible = true;
                }
            }
            else
            {
                posTimer.Stop();
                this.txtRefundPwd.SkinTxt.Text = "";
                this.txtOrderSN.SkinTxt.Text = "";
                this.txtRefundFee.SkinTxt.Text = "";
                panel1.Visible = false;
                skinLabel4.Visible = false;
                this.txtRefundFee.Visible = false;
                this.btnSubmit.Visible = false;
                this.Height = 160;
                lblMsg.Visible = false;
                payQueryResult = null;
                txtOrderSN.Enabled = true;
                EnableControls();
            }
        }

        private void btnSubmit_Click(object sender, EventArgs e)
        {
            ExuteRefundAction();
        }
    }
}
