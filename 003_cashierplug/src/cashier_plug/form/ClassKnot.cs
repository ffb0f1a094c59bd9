/*
 * Shows the shift-handover (班结) summary in a window that stays on top without taking focus. Each
 * time the form becomes visible, queryOrderList runs on a background task: it asks the merchant
 * API for order totals from the saved shift start time up to now, and dataBind then marshals the
 * result onto the UI thread to fill the labels. print reads those label texts back into a
 * ChangeShifts model for the receipt printer. shiftAndQuit first moves
 * Config.setting.ChangeShiftsStartTime to now, so the next query starts from this handover. The
 * buttons, the global hotkeys and the custom window messages handled in WndProc all lead to the
 * same three actions: hand over, print, or hide.
 */
using System;
using System.Runtime.InteropServices;
using System.ServiceProcess;
using CCWin;
using System.Threading.Tasks;
using cashier_common.util;
using cashier_plug.util;
using cashier_plug.util.PrintModel;
using System.Windows.Forms;
using cashier_core.merchant;
using cashier_core.merchant.result;
using cashier_common.util.Print;
using cashier_common.util.Print.PModel;
using cashier_common.util.win32api;

namespace cashier_plug.form
{
    /// <summary>
    /// 班结
    /// </summary>
    public partial class ClassKnot : BaseForm
    {
        /// <summary>
        /// Created in ClassKnot_Load and started or stopped in ClassKnot_VisibleChanged, so it
        /// ticks only while the window is shown.
        /// </summary>
        private Timer posTimer;
        /// <summary>
        /// Shift bounds from the last query. queryOrderList writes them on a worker thread and
        /// print reads them on the UI thread, so a print reports the range of the most recent
        /// query.
        /// </summary>
        private string bTime = "";
        private string eTime = "";

        const int WM_HOTKEY = 0x312;   // 热键消息  

        public ClassKnot()
        {
            InitializeComponent();
            // pic_size and pic_min come from BaseForm; only the minimize picture is hidden here,
            // so the close picture stays available.
            pic_size();
            pic_min.Visible = false;
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams createParams = base.CreateParams;
                // Clearing WS_EX_APPWINDOW, together with the tool-window bit below, keeps the
                // form out of the taskbar and the Alt+Tab list.
                createParams.ExStyle &= ~0x00040000;
                createParams.ExStyle |= 0x00000080; // 工具窗口，不在alt+tab显示
                // With ShowWithoutActivation returning true, showing this window leaves keyboard
                // focus with whatever window was active before.
                createParams.ExStyle |= 0x08000000; // 不抢焦点 
                createParams.ExStyle |= 0x02000000; // 合成绘制，减少闪烁
                return createParams;
            }
        }

        protected override bool ShowWithoutActivation
        {
            get { return true; }
        }

        /// <summary>
        /// 窗体加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ClassKnot_Load(object sender, EventArgs e)
        {
            #region 人机交互图层
            // Publishes this window's handle on the shared FormObject. Handle is read here, so the
            // native window already exists by the time the rest of the load code runs.
            FormObject.classKnotHandle = Handle;
            #endregion

            #region 公共信息
            // Centering happens once at load; later shows reuse the position because the tick
            // below passes SWP_NOMOVE.
            Common.screen_center(this);//窗口居中
            posTimer = new Timer() { Interval = 200 };
            posTimer.Tick += (s, ex) =>
            {
                if (Handle != IntPtr.Zero)
                {
                    // -1 is HWND_TOPMOST. The designer sets TopMost to false, so this 200 ms tick is
                    // what keeps the window on top while it is visible.
                    Win32Api.SetWindowPos(Handle, -1, 0, 0, 0, 0, Win32Api.SWP_NOSIZE | Win32Api.SWP_NOMOVE | Win32Api.SWP_NOACTIVATE); // 置顶，不移动、不改变大小、不激活
                }
            };
            #endregion
        }

        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            switch (m.Msg)
            {
                // Any of these cases can call Hide, which raises VisibleChanged and stops the
                // timer and unregisters the hotkeys as a side effect.
                case 0x7C4:
                    #region 人机交互关闭窗口
                    Hide();
                    #endregion
                    break;
                case 0x7C5:
                    #region 人机交互
                    // lParam is marshalled into Win32.My_lParam, and the key arrives in its field
                    // keyName.
                    Win32.My_lParam lparam = (Win32.My_lParam)m.GetLParam(typeof(Win32.My_lParam));

                    // keyName must format to a Keys name or numeric value, or Enum.Parse throws here.
                    Keys key = (Keys)Enum.Parse(typeof(Keys), lparam.keyName.ToString());

                    // Esc and 2 both hide the window, and 1 hands over. Any other key is ignored,
                    // but the message still reaches base.WndProc.
                    switch (key)
                    {
                        case Keys.Escape:
                            #region 关闭窗口
                            Hide();
                            #endregion
                            break;
                        case Keys.D1:
                        case Keys.NumPad1:
                            #region 交班退出
                            shiftAndQuit();
                            #endregion
                            break;
                        case Keys.D2:
                        case Keys.NumPad2:
                            #region 关闭窗口
                            Hide();
                            #endregion
                            break;
                    }
                    #endregion
                    break;
                case WM_HOTKEY:
                    // WParam carries the id passed to HotKey.RegisterHotKey in
                    // ClassKnot_VisibleChanged: 19881101 is registered for Esc and 19881103 for
                    // Enter.
                    switch (m.WParam.ToInt32())
                    {
                        case 19881101:
                            #region 关闭窗口
                            Hide();
                            #endregion
                            break;
                        case 19881102:
                            #region 关闭窗口
                            Hide();
                            #endregion
                            break;
                        case 19881103:
                            #region 交班退出
                            shiftAndQuit();
                            #endregion
                            break;
                    }
                    break;
            }

            // Runs for every message, handled or not, so default window processing is never
            // skipped.
            base.WndProc(ref m);
        }

        /// <summary>
        /// 显示隐藏
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ClassKnot_VisibleChanged(object sender, System.EventArgs e)
        {
            try
            {
                #region 赋值清空
                // Runs on both show and hide. It empties lblWxNum and lblMerchantName, which
                // shiftAndQuit and print test to tell whether a query result has been bound yet.
                ClearData();
                #endregion
                if (Visible)
                {
                    #region 开启监听计时器
                    // posTimer is only assigned in ClassKnot_Load. If this handler ran before
                    // Load, the call would throw and the exception would be logged by the catch
                    // below.
                    posTimer.Start();
                    #endregion
                    #region 汇总数据查询
                    // The query runs off the UI thread so the HTTP call does not block the window.
                    // Its results come back through dataBind, which re-posts itself to the UI
                    // thread.
                    Task.Factory.StartNew(() => { queryOrderList(); });
                    #endregion
                    #region 注册热键
                    // Hotkeys are registered only when jwCode is set, and the hide branch
                    // unregisters them under the same condition, so registrations stay paired.
                    if (Config.setting.jwCode)
                    {
                        #region 特征监听
                        HotKey.RegisterHotKey(Handle, 19881101, HotKey.KeyModifiers.None, Keys.Escape);//Esc
                        HotKey.RegisterHotKey(Handle, 19881103, HotKey.KeyModifiers.None, Keys.Enter);//Enter
                        #endregion
                    }
                    #endregion
                }
                else
                {
                    #region 关闭监听计时器
                    // Stopping the timer ends the repeated SetWindowPos calls while the form is
                    // hidden.
                    posTimer.Stop();
                    #endregion
                    if (Config.setting.jwCode)
                    {
                        #region 取消特征监听
                        HotKey.UnregisterHotKey(Handle, 19881101);//Esc
                        HotKey.UnregisterHotKey(Handle, 19881103);//Enter
                        #endregion
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Default.Error("[交班显示或者隐藏异常]", ex);
            }
        }

        /// <summary>
        /// 赋值清空
        /// </summary>
        private void ClearData()
        {
            lblDate.Text = "";
            lblMerchantName.Text = "";
            lblStoreName.Text = "";
            lblTerminalId.Text = "";
            lblPayNum.Text = "";
            lblPayMoney.Text = "";
            lblRefundNum.Text = "";
            lblRefundMoney.Text = "";
            lblBalance.Text = "";
            lblWxNum.Text = "";
            lblWxMoney.Text = "";
            lblAlipayNum.Text = "";
            lblAlipayMoney.Text = "";
        }

        /// <summary>
        /// 查询
        /// </summary>
        private void queryOrderList()
        {
            try
            {
                #region 请求参数
                // The start time comes from the value saved by shiftAndQuit at the previous
                // handover, and the end is always the moment of this query.
                bTime = Config.setting.ChangeShiftsStartTime;
                eTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

                #region 起始时间超过7天则默认取当天
                // Convert.ToDateTime throws FormatException on text it cannot parse. That
                // exception lands in the general catch, so the labels stay empty and the hand-over
                // and print guards keep refusing.
                DateTime beginDateTime = Convert.ToDateTime(bTime);    //获取开始时间                
                TimeSpan beginTimeSpan = new TimeSpan(beginDateTime.Ticks);
                DateTime endDateTime = Convert.ToDateTime(eTime);    //获取结束时间                            
                TimeSpan endTimeSpan = new TimeSpan(endDateTime.Ticks);
                // Duration makes the gap non-negative, so a saved start time in the future is
                // measured the same way as one in the past.
                TimeSpan gap = endTimeSpan.Subtract(beginTimeSpan).Duration();//获取两个时间相差的天数  
                // Only whole days count. For example, start 2 Jan 08:00 and now 10 Jan 09:00 gives
                // 8 days 1 hour, so Days = 8 and the start becomes today 00:00:00. A gap of 7 days
                // 23 hours gives Days = 7 and keeps the saved start.
                if (gap.Days > 7)
                {
                    bTime = DateTime.Now.Date.ToString("yyyy-MM-dd") + " 00:00:00";
                }
                #endregion

                // The request carries the time range as customDateTime_{begin}_{end}, so both
                // times use the yyyy-MM-dd HH:mm:ss text form built above.
                string query = string.Format("?"
                    + "mchNo={0}" +
                    "&appId={1}" +
                    "&storeId={2}" +
                    "&queryDateRange=customDateTime_{3}_{4}",
                    Config.terminal.mchNo,
                    Config.terminal.appId,
                    Config.terminal.storeId,
                    bTime,
                    eTime);

                #endregion

                #region 请求聚合
                OrderCountInfoResult result = MerchantApiUtil.queryOrderCount(query);
                // On a null result the method shows a tip and returns without calling dataBind.
                // The labels stay empty, so both guards keep blocking hand-over and print.
                if (null == result)
                {
                    FormUtil.msg("暂无交班数据", MessageType.tip, FormObject.main);
                    return;
                }
                dataBind(result, bTime, eTime);
                #endregion
            }
            catch (System.Net.WebException ex)
            {
                FormUtil.msg("网络异常，请检查网络或重试", MessageType.tip, FormObject.main);
                Logger.Default.Error("[交班查询网络异常]", ex);
            }
            catch (Exception ex)
            {
                Logger.Default.Error("[交班查询异常]", ex);
            }
        }

        /// <summary>
        /// 委托刷新
        /// </summary>
        public delegate void GetDataDelegate();//声明一个委托  
        void dataBind(OrderCountInfoResult result, string bTime,string eTime)
        {
            // When called from the query task, BeginInvoke queues the same call on the UI thread
            // and returns at once. The second entry then finds InvokeRequired false and updates
            // the labels.
            if (this.InvokeRequired)//等待异步
            {
                this.BeginInvoke(new Action<OrderCountInfoResult, string, string>(dataBind), new object[] { result, bTime, eTime });
                return;
            }
            try
            {
                #region 赋值数据
                // This placeholder date is kept only on the null path. The full range replaces it
                // further down once a result is present.
                lblDate.Text = " ~ " + eTime;
                // The null path fills every counter with zero. It takes the merchant and terminal
                // names from merchantFullName and uin rather than the mchName and trmName fields
                // used below.
                if (null == result)
                {
                    lblMerchantName.Text = Config.terminal.merchantFullName;
                    lblStoreName.Text = Config.terminal.storeName;
                    lblTerminalId.Text = Config.terminal.uin;
                    lblPayNum.Text = "0 笔";
                    lblPayMoney.Text = "0 元";
                    lblRefundNum.Text = "0 笔";
                    lblRefundMoney.Text = "0 元";
                    lblBalance.Text = "0 元";
                    lblWxNum.Text = "0 笔";
                    lblWxMoney.Text = "0 元";
                    lblAlipayNum.Text = "0 笔";
                    lblAlipayMoney.Text = "0 元";
                    lblOtherNum.Text = "0 笔";
                    lblOtherMoney.Text = "0 元";
                    lblYsfNum.Text = "0 笔";
                    lblYsfMoney.Text = "0 元";
                    lblWxRNum.Text = "0 笔";
                    lblWxRMoney.Text = "0 元";
                    lblAlipayRNum.Text = "0 笔";
                    lblAlipayRMoney.Text = "0 元";
                    lblOtherRNum.Text = "0 笔";
                    lblOtherRMoney.Text = "0 元";
                    lblYsfRNum.Text = "0 笔";
                    lblYsfRMoney.Text = "0 元";

                    Logger.Default.Info("[交班查询]无数据！");
                    return;
                }
                lblDate.Text = bTime + " ~ " + eTime;
                lblMerchantName.Text = Config.terminal.mchName;
                lblStoreName.Text = Config.terminal.storeName;
                lblTerminalId.Text = Config.terminal.trmName;
                lblPayNum.Text = result.payCount + " 笔";
                lblPayMoney.Text = Common.MONEY(result.payAmount.ToString()) + " 元";
                lblRefundNum.Text = result.refundCount + " 笔";
                lblRefundMoney.Text = Common.MONEY(result.refundAmount.ToString()) + " 元";
                // The balance is total paid minus total refunded before formatting. For example,
                // payAmount 150 and refundAmount 30 give 120, which Common.MONEY formats before "
                // 元" is appended.
                lblBalance.Text = Common.MONEY((result.payAmount - result.refundAmount).ToString()) + " 元";
                // WECHAT, ALIPAY, OTHER and YSFPAY are read without null checks. If any is
                // missing, the NullReferenceException is logged by the catch, and the labels set
                // before that point keep their new values.
                lblWxNum.Text = result.WECHAT.payCount + " 笔";
                lblWxMoney.Text = Common.MONEY(result.WECHAT.payAmount.ToString()) + " 元";
                lblAlipayNum.Text = result.ALIPAY.payCount + " 笔";
                lblAlipayMoney.Text = Common.MONEY(result.ALIPAY.payAmount.ToString()) + " 元";
                lblOtherNum.Text = result.OTHER.payCount + " 笔";
                lblOtherMoney.Text = Common.MONEY(result.OTHER.payAmount.ToString()) + " 元";
                lblYsfNum.Text = result.YSFPAY.payCount + " 笔";
                lblYsfMoney.Text = Common.MONEY(result.YSFPAY.payAmount.ToString()) + " 元";
                lblWxRNum.Text = result.WECHAT.refundCount + " 笔";
                lblWxRMoney.Text = Common.MONEY(result.WECHAT.refundAmount.ToString()) + " 元";
                lblAlipayRNum.Text = result.ALIPAY.refundCount + " 笔";
                lblAlipayRMoney.Text = Common.MONEY(result.ALIPAY.refundAmount.ToString()) + " 元";
                lblOtherRNum.Text = result.OTHER.refundCount + " 笔";
                lblOtherRMoney.Text = Common.MONEY(result.OTHER.refundAmount.ToString()) + " 元";
                lblYsfRNum.Text = result.YSFPAY.refundCount + " 笔";
                lblYsfRMoney.Text = Common.MONEY(result.YSFPAY.refundAmount.ToString()) + " 元";
                #endregion
            }
            catch (Exception ex)
            {
                Logger.Default.Error("[交班数据赋值异常]", ex);
                return;
            }
        }

        private void btnOne_Click(object sender, EventArgs e)
        {
            // The button and the hotkey or message paths share one routine, so the guard and save
            // order below applies to every trigger.
            shiftAndQuit();
        }

        private void btnTwo_Click(object sender, EventArgs e)
        {
            // btnTwo is set invisible in the designer, so this handler runs only if the button is
            // shown elsewhere.
            print();
        }

        private void btnThree_Click(object sender, EventArgs e)
        {
            Hide();
        }

        /// <summary>
        /// 交班退出
        /// </summary>
        private void shiftAndQuit()
        {
            try
            {
                #region 参数验证
                // lblWxNum is filled only by the non-null path of dataBind. An empty value means
                // the query has not finished, or it failed.
                if (string.IsNullOrEmpty(lblWxNum.Text.Trim()))
                {
                    FormUtil.msg("请等待数据加载完成", MessageType.tip, FormObject.main);
                    return;
                }
                #endregion
                // The new start time is saved before printing. If print then fails or its own
                // guard returns, the next shift still starts from this moment.
                Config.setting.ChangeShiftsStartTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                Config.Save(Config.setting);

                // print hides the form on success, which triggers ClassKnot_VisibleChanged and
                // clears the labels.
                print();
            }
            catch (Exception ex)
            {
                Logger.Default.Error("[交班退出异常]", ex);
                return;
            }
        }

        /// <summary>
        /// 打印报表
        /// </summary>
        private void print()
        {
            try
            {
                #region 参数验证
                // This guard tests lblMerchantName, which ClearData empties and dataBind fills, so
                // printing waits for a bound result.
                if (string.IsNullOrEmpty(lblMerchantName.Text.Trim()))
                {
                    FormUtil.msg("请等待数据加载完成", MessageType.tip, FormObject.main);
                    return;
                }
                #endregion
                // The model takes label texts with their " 笔" and " 元" suffixes rather than raw
                // numbers, so the receipt shows exactly what the window shows.
                ChangeShifts modle = new ChangeShifts();
                // bTime and eTime come from the last query, not from the moment of printing.
                modle.ShiftsStartDate = bTime;
                modle.ShiftsEndDate = eTime;
                modle.MerchantName = lblMerchantName.Text;
                modle.StoreName = lblStoreName.Text;
                modle.TerminalId = lblTerminalId.Text;
                modle.PayNum = lblPayNum.Text;
                modle.PayMoney = lblPayMoney.Text;
                modle.RefundNum = lblRefundNum.Text;
                modle.RefundMoney = lblRefundMoney.Text;
                modle.Balance = lblBalance.Text;
                modle.WxPayNum = lblWxNum.Text;
                modle.WxPayMoney = lblWxMoney.Text;
                modle.AliPayNum = lblAlipayNum.Text;
                modle.AliPayMoney = lblAlipayMoney.Text;
                modle.otherNum = lblOtherNum.Text;
                modle.otherMoney = lblOtherMoney.Text;
                modle.YsfCount = lblYsfNum.Text;
                modle.Ysfmount = lblYsfMoney.Text;
                modle.wxRefundMoney = lblWxRMoney.Text;
                modle.wxRefundNum = lblWxRNum.Text;
                modle.aliRefundMoney = lblAlipayRMoney.Text;
                modle.aliRefundNum = lblAlipayRNum.Text;
                modle.otherRNum = lblOtherRNum.Text;
                modle.otherRMoney = lblOtherRMoney.Text;
                modle.ysfRNum = lblYsfRNum.Text;
                modle.ysfRMoney = lblYsfRMoney.Text;
                // If printing throws, the catch logs it and Hide is skipped, so the window stays
                // open with its data.
                PrintOrder.Instance.EscPos_PrintChangeshifts(modle);
                Hide();
            }
            catch (Exception ex)
            {
                Logger.Default.Error("[打印报表异常]", ex);
                return;
            }
        }
    }
}
