/*
 * Shows the current sale amount in a small always-on-top skinned window that does not take focus,
 * and fills that amount from one of several sync sources. Led_Load builds the shared right-click
 * menu, lays out and places the window, and then calls Init, which stops every source and starts
 * only the one picked by Config.setting.MoneySyncType. Raw strings from the serial, virtual-port
 * and process monitors go through SyncMoneyFunction's regex parsing, while decimal values from
 * OCR, WindowDis, JTAmount and the capture service go straight to ShowMoney. ShowMoney runs on the
 * UI thread and shows 0.00 whenever syncAmount is false; a 100 ms timer refreshes syncAmount from
 * a settlement-window check. Each move of the window is copied into Config.setting, and
 * cloud-print subscriptions are kept as tokens that are disposed when the form closes.
 */
using CCWin;
using CCWin.SkinClass;
using CCWin.SkinControl;
using CCWin.Win32.Const;
using cashier_common.util;
using cashier_common.util.win32api;
using cashier_plug.util;
using cashier_plug.util.Sync;
using cashier_plug.util.Sync.Monitor;
using cashier_plug.util.Sync.ocr;
using System;
using System.Collections.Concurrent;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;
using cashier_plug.util.sync.cap;

namespace cashier_plug.form
{
    public partial class Led : CCSkinMain
    {
        /// <summary>
        /// Its signature matches SyncMoneyFunction, which takes the raw text that the monitors
        /// push.
        /// </summary>
        public delegate void SyncMoney(string data);

        /// <summary>
        /// Its signature matches SyncMoneyValue, which takes an amount that has already been
        /// parsed.
        /// </summary>
        public delegate void SyncMoneyDecimal(decimal data);

        private Timer activeTimer;
        public bool isSaveXY;

        /// <summary>
        /// When false, ShowMoney writes 0.00 instead of the real amount. doCheckSettlementWindow
        /// rewrites this every 100 ms once CheckSettlementWindow has started its timer.
        /// </summary>
        public bool syncAmount = true;
        /// <summary>
        /// A press counts as long only if it is held for more than this many milliseconds between
        /// Led_MouseDown and Led_MouseUp.
        /// </summary>
        private int longPressMs = 500;
        /// <summary>
        /// Used when ParsingWay is not 0. It needs exactly two digits after a dot, so "12.5" gives
        /// no match, while "x 12.50" captures "12.50".
        /// </summary>
        private string amountPattern = "(?<total>[0-9,]+[.][0-9]{2})";
        /// <summary>
        /// Used when ParsingWay is 0. Each alternative captures a run of digits and dots into the
        /// same named group "total", and that group is what SyncMoneyFunction parses.
        /// </summary>
        private string displayPattern = "\x1bQA(?<total>[\\d.]*)|total:(?<total>[\\d.]*)|\x18total:(?<total>[\\d.]*)|\x0ctotal:(?<total>[\\d.]*)|\x1bQB(?<total>[\\d.]*)|\x04\x02(?<total>[\\d.]*)|TOT(?<total>[\\d.]*)|\x15\x02(?<total>[\\d.]*)|\x1bQ(?<total>[\\d.]*)";
        /// <summary>
        /// Set on every form mouse-down. The next mouse-up subtracts it to get how long the press
        /// lasted.
        /// </summary>
        private DateTime mouseDownTime;
        #region
        /// <summary>
        /// One menu shared by every Led instance. ContextMenuLoad replaces it on each call, and
        /// FLocation attaches it to the form and the label.
        /// </summary>
        public static ContextMenuStrip contextMenu;//程序的右键菜单
        /// <summary>
        /// Static, so a second CheckSettlementWindow call replaces the reference with a new timer.
        /// </summary>
        private static Timer winTimer;
        #endregion

        public Led()
        {
            InitializeComponent();
            // Loads the cashier logo image for this form as soon as the designer controls exist.
            ActiveAndUpdate.LoadPic(PicType.CashierLogo, this);
        }

        /// <summary>
        /// Order matters here. The menu must exist before FLocation attaches it, and Init starts a
        /// source before the handlers are wired. If any step throws, the catch logs it and all
        /// later steps in this method are skipped.
        /// </summary>
        private void Led_Load(object sender, EventArgs e)
        {
            try
            {
                TopMost = false;
                ShowInTaskbar = false;
                ContextMenuLoad();
                FLocation();
                Init();
                // These are static events. Each Load adds the handler once more, so a second Led
                // instance would also receive every amount.
                ProcessMonitor.processMonitorHandler += SyncMoneyFunction;
                VirtualAerialPort.virtualHandler += SyncMoneyFunction;
                OCRHelp.pictureDisHandler += SyncMoneyValue;
                WindowDis.windowDisHandler += SyncMoneyValue;
                JTAmount.jtDisHandler += SyncMoneyValue;
                CaptureService.captureHelper.OnCaptured += WindowDis_OnCaptured;
                // The designer sets no Interval, so the WinForms default of 100 ms applies. Each
                // tick puts the window back on top.
                timerActive.Start();
                //加载窗口定位结算状态监控线程
                CheckSettlementWindow();
            }
            catch (Exception ex)
            {
                Logger.Default.Error("[Led_Load]", ex);
            }
        }

        /// <summary>
        /// Handles the capture service's event. The captured value is already a decimal and goes
        /// straight to ShowMoney.
        /// </summary>
        private void WindowDis_OnCaptured(object sender, util.sync.cap.CapturedAmountEventArgs e)
        {
            try
            {
                this.ShowMoney(e.CapturedValue);
            }
            catch (Exception ex)
            {
                Logger.Default.Error("[窗口或者图片数据解析异常]", ex);
            }
        }

        /// <summary>
        /// Runs synchronously on the UI thread through Invoke, so the window handle must already
        /// exist, which is true once Load has fired. LedModel 1 gives the 220x60 layout, the same
        /// as the designer's. LedModel 2 gives a 110x30 layout. Any other value keeps whatever
        /// layout is already in place.
        /// </summary>
        public void FLocation()
        {
            Invoke(new Action(() =>
            {
                if(Config.setting.LedModel == 1) {
                    Width = 220;
                    Height = 60;
                    lblMoney.AutoSize = false;
                    lblMoney.Width = 160;
                    lblMoney.Height = 60;
                   
                    lblMoney.Location = new Point(60, 0);
                    lblMoney.Font = new Font("微软雅黑", 21, FontStyle.Bold);
                    lblMoney.TextAlign = ContentAlignment.MiddleRight;
                    lblMoney.Padding = new Padding(0, 0, 15, 0);
                    panel_logo.Location = new Point(0,0);
                    panel_logo.Width = 60;
                    panel_logo.Height = 60;
                }

                if(Config.setting.LedModel == 2)
                {
                    Width = 110;
                    Height = 30;
                    panel_logo.Location = new Point(0, 0);
                    panel_logo.Width = 30;
                    panel_logo.Height = 30;

                    lblMoney.AutoSize = false;
                    // Fills what is left to the right of the 30 px logo. That is 110 - 30 = 80 px,
                    // with 7 px of right padding so the text stays off the edge.
                    lblMoney.Width = Width - 30;
                    lblMoney.Height = Height;
                    lblMoney.Location = new Point(30, 0);
                    lblMoney.Padding = new Padding(0, 0, 7, 0);
                    lblMoney.Font = new Font("微软雅黑", 13, FontStyle.Bold);
                    lblMoney.TextAlign = ContentAlignment.MiddleRight;
                }                
                //屏幕宽度
                var sWidth = Screen.PrimaryScreen.WorkingArea.Width;
                // By default the window goes 10 px in from the top-right of the primary working
                // area. For example, with a 1920 px wide area and model 1 it lands at (1920 - 220
                // - 10, 10) = (1690, 10).
                var initPoint = new Point(sWidth - Width - 10, 10); ;
                // A saved position is used only if both coordinates are non-zero and X is inside
                // the screen width. A saved X of 0 or Y of 0 therefore falls back to the default
                // corner.
                if (Config.setting != null && Config.setting.LedX != 0 && Config.setting.LedY != 0 && Config.setting.LedX < sWidth)
                {
                    initPoint = new Point(Config.setting.LedX, Config.setting.LedY);
                }
                Location = initPoint;
                ContextMenuStrip = contextMenu;
                lblMoney.ContextMenuStrip = contextMenu;
            }));
        }

        /// <summary>
        /// Stops at once after disposal, because reading Handle on a disposed form would throw.
        /// Errors are swallowed, so a failed z-order call never shows up to the user.
        /// </summary>
        private void timerActive_Tick(object sender, EventArgs e)
        {
            if (IsDisposed) return;
            try
            {
                if (Math.Abs(this.SkinOpacity) > 0)
                {
                    // Puts the window in front again using insert-after handle -1. The NOMOVE,
                    // NOSIZE and NOACTIVATE flags keep its position, size and the user's focus
                    // unchanged. This is done only while the skin opacity is not zero.
                    Win32Api.SetWindowPos(this.Handle, new IntPtr(-1), 0, 0, 0, 0, (int)(PInvoke.SWP_NOMOVE | PInvoke.SWP_NOACTIVATE | PInvoke.SWP_NOSIZE));
                }
                SetTopMost(Handle);
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Makes the same SetWindowPos call with the same flags. The timer calls it on every tick,
        /// whatever the opacity is.
        /// </summary>
        private void SetTopMost(IntPtr handle)
        {
            //屏蔽鼠标点击激活事件
            int swpFlags = (int)(PInvoke.SWP_NOSIZE | PInvoke.SWP_NOMOVE | PInvoke.SWP_NOACTIVATE);
            Win32Api.SetWindowPos(handle, new IntPtr(-1), 0, 0, 0, 0, swpFlags);
        }

        public void ClearMoney()
        {
            try
            {
                // Invoke returns to this method on the UI thread, where the else branch does the
                // actual write.
                if (InvokeRequired)
                {
                    Invoke(new Action(ClearMoney));
                }
                else
                {
                    lblMoney.Text = "0.00";
                }
            }
            catch (Exception ex)
            {
                Logger.Default.Error("[FrmLED-ClearMoney]", ex);
            }
        }

        /// <summary>
        /// Can be called from any thread; off the UI thread it re-enters itself through Invoke. The
        /// "0.00" format always gives two decimals, so 12.5 is shown as "12.50" and 3.456 as
        /// "3.46".
        /// </summary>
        public void ShowMoney(decimal money)
        {
            try
            {
                if (InvokeRequired)
                {
                    Invoke(new Action<decimal>(ShowMoney), money);
                }
                else
                {
                   if(syncAmount)
                   {
                       lblMoney.Text = money.ToString("0.00");
                   }
                   else
                   {
                       lblMoney.Text = "0.00";
                   }
                }
            }
            catch (Exception ex)
            {
                // Only the exception message is logged here, without the exception itself.
                cashier_common.util.Logger.Default.Error("FrmLED-ShowMoney", ex.Message);
            }
        }

        /// <summary>
        /// Runs after Load, so when ShowLED is off the window is hidden but the sync sources and
        /// timers started in Load keep running.
        /// </summary>
        private void Led_Shown(object sender, EventArgs e)
        {
            ShowInTaskbar = false;
            TopMost = false;
            if (!cashier_common.util.Config.setting.ShowLED)
            {
                Hide();
            }
        }

        private void Led_MouseDown(object sender, MouseEventArgs e)
        {
            mouseDownTime = DateTime.Now;
        }

        private void Led_MouseUp(object sender, MouseEventArgs e)
        {
            var heldMs = DateTime.Now.Subtract(mouseDownTime).TotalMilliseconds;
            // longPressMs is 500 ms, so only a press held longer than that counts.
            if (heldMs > longPressMs)
            {
                // activeTimer is never assigned in this class, so the null-conditional call keeps
                // this line from throwing.
                activeTimer?.Start();
            }
        }

        private void Led_Move(object sender, EventArgs e)
        {
            activeTimer?.Stop();
        }

        private void Led_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The cast assumes the Click came from the mouse. Only a left click opens the paying form;
        /// a right click falls through to the context menu.
        /// </summary>
        private void lblMoney_Click(object sender, EventArgs e)
        {
            //此处右击无弹框
            var mouseDownEvent = (MouseEventArgs)e;
            if (mouseDownEvent.Button == MouseButtons.Left)
            {
                FormObject.ShowPaying();
            }
        }

        private void lblMoney_MouseDown(object sender, MouseEventArgs e)
        {
        }

        private void lblMoney_MouseMove(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// 改变led窗体记录坐标
        /// </summary>
        private void Led_LocationChanged(object sender, EventArgs e)
        {
            // Only updates the in-memory Config.setting. Writing it anywhere else is left to other
            // code. Because FLocation reads these values, the next placement reuses the last spot
            // the user dragged to.
            if (Location.X != cashier_common.util.Config.setting.LedX || Location.Y != cashier_common.util.Config.setting.LedY)
            {
                cashier_common.util.Config.setting.LedX = Location.X;
                cashier_common.util.Config.setting.LedY = Location.Y;
            }
        }

        /// <summary>
        /// Entry point for sources that already give a decimal. It only forwards to ShowMoney.
        /// </summary>
        public void SyncMoneyValue(decimal money)
        {
            try
            {
                this.ShowMoney(money);
            }
            catch (Exception ex)
            {
                Logger.Default.Error("[窗口或者图片数据解析异常]", ex);
            }
        }

        /// <summary>
        /// 启动线程获取金额信息进行同步
        /// </summary>
        public void Init()
        {
            // Every source is stopped and each port handler is removed before one is started. This
            // lets Init run again after a settings change without leaving two sources running or a
            // handler attached twice.
            try
            {
                OCRHelp.StopOCR();

                CaptureService.captureHelper.Stop();


                ProcessMonitor.ProcessMonitorStop();
                PortMonitor.PublishMonData -= SerialPortMonitoringReceivedData;
                PortMonitor.StopMonitor();
                spmc7.Monitor.PortMonitor.PublishMonData -= SerialPortMonitoringReceivedData;
                spmc7.Monitor.PortMonitor.StopMonitor();
                VirtualAerialPort.StopMonitor();

                // An unknown MoneySyncType matches no case below, so no source is started and the
                // display keeps its last value.
                Logger.Default.Info("[启动金额同步]:{0}", cashier_common.util.Config.setting.MoneySyncType);

                switch (Config.setting.MoneySyncType)
                {
                    case (int)Config.SyncMoneyType.Winform:
                        try
                        {
                            // A bad or missing JSON config is logged here and leaves window capture
                            // stopped.
                            var intelConfig = Newtonsoft.Json.JsonConvert.DeserializeObject<IntelligenceConfig>(cashier_common.util.Config.setting.winConfigStr);
                            // The capture helper must receive its configuration before Start is
                            // called.
                            cashier_plug.util.sync.cap.CaptureService.captureHelper.SetConfig(intelConfig);
                            cashier_plug.util.sync.cap.CaptureService.captureHelper.Start();
                        }
                        catch (Exception ex)
                        {
                            Logger.Default.Error("[窗口同步配置异常]", ex);
                        }
                        break;
                    case (int)Config.SyncMoneyType.VirtualPort:
                        VirtualAerialPort.StartMonitor();
                        break;
                    case (int)Config.SyncMoneyType.ProcessPort:
                        ProcessMonitor.ProcessMonitorStart();
                        break;
                    case (int)Config.SyncMoneyType.Ocr:
                        OCRHelp.StartOCR();
                        break;
                    case (int)Config.SyncMoneyType.MonitorPort:
                        //启动顾显监听
                        if (Common.IsWindowsXP)
                        {
                            PortMonitor.PublishMonData += SerialPortMonitoringReceivedData;
                            PortMonitor.StartMonitor(Config.setting.MonitorPort);
                        }
                        else
                        {
                            spmc7.Monitor.PortMonitor.PublishMonData += SerialPortMonitoringReceivedData;
                            spmc7.Monitor.PortMonitor.StartMonitor(Config.setting.MonitorPort);
                        }
                        break;
                    case (int)Config.SyncMoneyType.None:
                        break;
                }
            }
            catch (Exception ex)
            {
                Logger.Default.Error("[初始化金额同步异常]", ex);
            }
        }

        /// <summary>
        /// 串口监控收到数据
        /// </summary>
        /// <param name="time"></param>
        /// <param name="data"></param>
        private void SerialPortMonitoringReceivedData(DateTime time, string data)
        {
            // Every received chunk is logged before it is parsed.
            Logger.Default.Info("串口监控收到数据:{0}", data);
            SyncMoneyFunction(data);
        }

        /// <summary>
        /// 解析字符串
        /// </summary>
        /// <param name="data">同步串口获取的字符串</param>
        private void SyncMoneyFunction(string data)
        {
            try
            {
                // Starts at zero, and Decimal.TryParse also sets it to zero when parsing fails. An
                // empty or unparseable capture therefore shows 0.00, while text with no match at
                // all leaves the display unchanged.
                Decimal total = 0.00M;
                if (Config.setting.ParsingWay == 0)
                {
                    // Commas are removed before matching, so "1,234.50" is read as "1234.50".
                    var results = Regex.Matches(data.Replace(",", ""), displayPattern);
                    if (results.Count > 0)
                    {
                        // When several amounts appear in one chunk, the last match wins. For
                        // example, "12.00 ... 34.50" shows 34.50.
                        var str = results[results.Count - 1].Groups["total"].Value;
                        Decimal.TryParse(str, out total);
                        Logger.Default.Info("解析客显数据0:{0}", total);
                        ShowMoney(total);
                    }
                }
                else
                {
                    // Example: "Total 1,234.50 Paid 1,240.00" becomes "Total 1234.50 Paid
                    // 1240.00", which matches twice; the later 1240.00 is shown.
                    var results = Regex.Matches(data.Replace(",", ""), amountPattern);
                    if (results.Count > 0)
                    {
                        var str = results[results.Count - 1].Groups["total"].Value;
                        Decimal.TryParse(str, out total);
                        Logger.Default.Info("解析客显数据1:{0}", total);
                        this.ShowMoney(total);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Default.Info("[顾显数据解析异常]", ex);
            }
        }

        /// <summary>
        /// Adjusts the window's extended styles. It sets one bit, clears another, and adds
        /// WS_EX_TOOLWINDOW, which keeps the window out of the taskbar and out of Alt+Tab.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x08000000;
                cp.ExStyle &= ~0x00040000;
                cp.ExStyle |= 0x00000080;//WS_EX_TOOLWINDOW
                return cp;
            }
        }

        /// <summary>
        /// Together with the NOACTIVATE flags and the window styles, this lets the window appear
        /// without taking focus from the cashier application.
        /// </summary>
        protected override bool ShowWithoutActivation
        {
            get { return true; }
        }

        #region 右键菜单
        /// <summary>
        /// 初始化右键菜单
        /// </summary>
        public static void ContextMenuLoad()
        {
            try
            {
                contextMenu = new ContextMenuStrip();

                ToolStripMenuItem tsmi_config = new ToolStripMenuItem();
                tsmi_config.Text = "设置";
                tsmi_config.TextAlign = ContentAlignment.MiddleCenter;
                tsmi_config.Click += new EventHandler(SettingSelect);
                tsmi_config.Image = Properties.Resources.config;
                tsmi_config.ImageAlign = ContentAlignment.MiddleLeft;
                tsmi_config.ImageScaling = ToolStripItemImageScaling.None;
                contextMenu.Items.Add(tsmi_config);

                ToolStripMenuItem tsmi_OrderQuery = new ToolStripMenuItem();
                tsmi_OrderQuery.Text = "对账";
                tsmi_OrderQuery.TextAlign = ContentAlignment.MiddleCenter;
                tsmi_OrderQuery.Click += new EventHandler(M_OrderQuery);
                tsmi_OrderQuery.Image = Properties.Resources.对账查款;
                tsmi_OrderQuery.ImageAlign = ContentAlignment.MiddleLeft;
                tsmi_OrderQuery.ImageScaling = ToolStripItemImageScaling.None;
                contextMenu.Items.Add(tsmi_OrderQuery);

                ToolStripMenuItem tsmi_Handover = new ToolStripMenuItem();
                tsmi_Handover.Text = "班结";
                tsmi_Handover.TextAlign = ContentAlignment.MiddleCenter;
                tsmi_Handover.Click += new EventHandler(M_Handover);
                tsmi_Handover.Image = Properties.Resources.交班结算;
                tsmi_Handover.ImageAlign = ContentAlignment.MiddleLeft;
                tsmi_Handover.ImageScaling = ToolStripItemImageScaling.None;
                contextMenu.Items.Add(tsmi_Handover);

                ToolStripMenuItem tsmi_Refund = new ToolStripMenuItem();
                tsmi_Refund.Text = "退款";
                tsmi_Refund.TextAlign = ContentAlignment.MiddleCenter;
                tsmi_Refund.Click += new EventHandler(M_Refund);
                tsmi_Refund.Image = Properties.Resources.确认退款;
                tsmi_Refund.ImageAlign = ContentAlignment.MiddleLeft;
                // The refund icon is scaled to fit. The other items draw their images at their own
                // size.
                tsmi_Refund.ImageScaling = ToolStripItemImageScaling.SizeToFit;
                contextMenu.Items.Add(tsmi_Refund);

                ToolStripMenuItem tsmi_Restart = new ToolStripMenuItem();
                tsmi_Restart.Text = "重启";
                tsmi_Restart.TextAlign = ContentAlignment.MiddleCenter;
                tsmi_Restart.Click += new EventHandler(RestartSelect);
                tsmi_Restart.Image = Properties.Resources.restart;
                tsmi_Restart.ImageAlign = ContentAlignment.MiddleLeft;
                tsmi_Restart.ImageScaling = ToolStripItemImageScaling.None;
                contextMenu.Items.Add(tsmi_Restart);

                ToolStripMenuItem tsmi_exit = new ToolStripMenuItem();
                tsmi_exit.Text = "退出";
                tsmi_exit.TextAlign = ContentAlignment.MiddleCenter;
                tsmi_exit.Click += new EventHandler(LogoutSelect);
                tsmi_exit.RightToLeftAutoMirrorImage = false;
                tsmi_exit.Image = Properties.Resources.exit;
                tsmi_exit.ImageAlign = ContentAlignment.MiddleLeft;
                tsmi_exit.ImageScaling = ToolStripItemImageScaling.None;
                contextMenu.Items.Add(tsmi_exit);
            }
            catch (Exception ex)
            {
                Logger.Default.Error("[初始化右键菜单异常]", ex);
            }
        }

        /// <summary>
        /// 单据查询
        /// </summary>
        public static void Invoice(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo
                {
                    FileName = AppDomain.CurrentDomain.BaseDirectory + @"INV\LF_INVOICE\starter\starter.exe",
                    UseShellExecute = false,
                    WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory + @"INV\LF_INVOICE\starter",
                    CreateNoWindow = true
                });
            }
            catch (Exception ex)
            {
                Logger.Default.Error("[Invoice]", ex);
            }
        }

        /// <summary>
        /// 对账
        /// </summary>
        public static void M_OrderQuery(object sender, EventArgs e)
        {
            FormObject.ShowMainRecord();
        }

        /// <summary>
        /// 班结
        /// </summary>
        public static void M_Handover(object sender, EventArgs e)
        {
            FormObject.ShowClassKnot();
        }

        /// <summary>
        /// 退款
        /// </summary>
        public static void M_Refund(object sender, EventArgs e)
        {
            // Opens the refund form with a null argument.
            FormObject.ShowRefund(null);
        }

        public static void SettingSelect(object sender, EventArgs e)
        {
            FormObject.ShowSetting();
        }

        public static void RestartSelect(object sender, EventArgs e)
        {
            StartCommon.Restart();
        }

        public static void LogoutSelect(object sender, EventArgs e)
        {
            StartCommon.Logout();
        }

        #endregion

        /// <summary>
        /// ReleaseCapture frees the mouse from the panel so that the system move loop can take it.
        /// Dragging the logo moves the whole window, and Led_LocationChanged then stores the new
        /// position.
        /// </summary>
        private void panel_logo_MouseDown(object sender, MouseEventArgs e)
        {
            Win32Api.ReleaseCapture();
            Win32Api.SendMessage(Handle, 0x0112 /*WM_SYSCOMMAND*/, 61456 + 0x2/*SC_MOVE + HTCAPTION*/, 0); //表示鼠标移动窗口  
        }

        /// <summary>
        /// 启动截图工具
        /// </summary>
        public void StartCutTool()
        {
            //获取当前屏幕宽高
            int[] screenSize = { Screen.PrimaryScreen.Bounds.Width, Screen.PrimaryScreen.Bounds.Height };

            //创建图片
            Bitmap bitmap;

            if (Config.setting.WasShot == 1)
            {
                #region 获取窗口截图
                // If WasShot is 1, the GDI capture is used, and that capture returns null on
                // failure.
                bitmap = GetScreenByWindowsApi();
                #endregion
            }
            else
            {
                bitmap = new Bitmap(screenSize[0], screenSize[1]);
                //拷贝图像
                Graphics.FromImage(bitmap).CopyFromScreen(0, 0, 0, 0, new Size(screenSize[0], screenSize[1]));
            }

            Cut cut = new Cut(screenSize, bitmap, Config.setting.IsFeatureOcr);
            cut.ShowDialog();
        }

        /// <summary>
        /// 获取桌面镜像
        /// </summary>
        /// <returns></returns>
        public Bitmap GetScreenByWindowsApi()
        {
            Bitmap screenBmp = null;
            try
            {
                IntPtr hdcSrc = Win32.GetDC(Win32.GetDesktopWindow());
                IntPtr hdcDest = Win32.CreateCompatibleDC(hdcSrc);
                int nWidth = Win32.GetSystemMetrics(0);
                int nHeight = Win32.GetSystemMetrics(1);
                IntPtr hBitmap = Win32.CreateCompatibleBitmap(hdcSrc, nWidth, nHeight);
                if (hBitmap != IntPtr.Zero)
                {
                    IntPtr hOld = Win32.SelectObject(hdcDest, hBitmap);
                    Win32.BitBlt(hdcDest, 0, 0, nWidth, nHeight, hdcSrc, 0, 0, Win32.SRCCOPY | Win32.CAPTUREBLT);
                    Win32.SelectObject(hdcDest, hOld);
                    Win32.DeleteDC(hdcDest);
                    Win32.ReleaseDC(Win32.GetDesktopWindow(), hdcSrc);
                    screenBmp = Image.FromHbitmap(hBitmap);
                    Win32.DeleteObject(hBitmap);
                }
            }
            catch (Exception ex)
            {
                Logger.Default.Info("WindowsApi截图异常" + ex.Message);
            }
            return screenBmp;
        }

        /// <summary>
        /// 启动窗口结算状态检测
        /// </summary>
        private void CheckSettlementWindow()
        {
            // The check runs only if both the key and the window list are configured. Otherwise
            // syncAmount stays true and amounts are always shown.
            if (string.IsNullOrEmpty(Config.setting.SyncAmountKey))
                return;
            if (string.IsNullOrEmpty(Config.setting.SyncAmountWins))
                return;
            try
            {
                // A WinForms timer, so each tick and each write to syncAmount happens on the UI
                // thread, the same thread ShowMoney reads it on.
                winTimer = new Timer()
                {
                    Interval = 100,
                };

                winTimer.Tick += (s, e) =>
                {
                    doCheckSettlementWindow();
                };
                winTimer.Start();
            }
            catch (Exception ex)
            {
                Logger.Default.Error("[CheckSettlementWindow]发生异常]", ex);
            }
        }

        /// <summary>
        /// 调用方法实现窗口检测
        /// </summary>
        private void doCheckSettlementWindow()
        { 
            // The result controls the display. While CheckWin returns false, every new amount is
            // shown as 0.00.
            syncAmount = cashier_plug.util.sync.WindowsDisCheckSettlement.CheckWin();
        }

        /// <summary>
        /// 加载云打印服务
        /// </summary>
        public void InitInternalServices()
        {
            if (!Config.yunPrint.CloudPrint || !Config.yunPrint.IsRegister)
            {
                Logger.Default.Error("未开启云打印！");
                return;
            }
            AddSubscribeToken(() =>
            {
                return cashier_plug.yunclient.EventBus.AppEventHub.Subscribe<cashier_plug.yunclient.EventBus.messages.YunPrintOrderEventMessage>(m =>
                {
                    Task.Factory.StartNew(() =>
                    {
                        try
                        {
                            cashier_plug.yunclient.Printer.PrintService.Instance.EnqueueTask(m.printEntity);
                            //播放支付成功语音
                            if (m.printEntity.templateType == cashier_plug.yunclient.YunStore.TemplateType.PAY.ToString() && string.IsNullOrEmpty(m.printEntity.mqttPayOrderInfo.refundAmount))
                            {
                                cashier_common.client.Util.SpeakHelper.Speak("", (int)cashier_common.client.Model.VoiceType.OnlinePayment, m.printEntity.mqttPayOrderInfo.transAmount);
                                FormUtil.msg("云支付收款" + m.printEntity.mqttPayOrderInfo.transAmount + "元", cashier_common.util.MessageType.Success, cashier_plug.util.FormObject.main);
                            }

                            //播放新订单语音
                            if (m.printEntity.templateType == cashier_plug.yunclient.YunStore.TemplateType.SINCE_MENTIONING.ToString())
                            {
                                cashier_common.client.Util.SpeakHelper.Speak("", (int)cashier_common.client.Model.VoiceType.OnlineNewOrder, "");
                                FormUtil.msg("您有新的线上自提订单", cashier_common.util.MessageType.Success, cashier_plug.util.FormObject.main);
                            }
                            if (m.printEntity.templateType == cashier_plug.yunclient.YunStore.TemplateType.TAKE_OUT.ToString())
                            {
                                cashier_common.client.Util.SpeakHelper.Speak("", (int)cashier_common.client.Model.VoiceType.OnlineTakeOutOrder, "");
                                FormUtil.msg("您有新的线上外送订单", cashier_common.util.MessageType.Success, cashier_plug.util.FormObject.main);
                            }

                            cashier_plug.yunclient.YunPrintUtil.GetInstance().StatusChange(m.printEntity.outBizNo);
                        }
                        catch (Exception exception)
                        {
                            Logger.Default.Error("云打印处理异常！", exception);
                        }
                    });
                });
            });

        }

        /// <summary>
        /// Holds every subscription token, so that UnSubscribe and Led_FormClosed can dispose them.
        /// A HashSet keeps the same token from being stored twice.
        /// </summary>
        private readonly System.Collections.Generic.HashSet<cashier_plug.yunclient.EventBus.AppEventBusSubscriptionToken> _subscriptionTokens = new System.Collections.Generic.HashSet<cashier_plug.yunclient.EventBus.AppEventBusSubscriptionToken>();
        /// <summary>
        /// Disposes each token but leaves the set as it is, so Led_FormClosed will dispose the same
        /// tokens again.
        /// </summary>
        public void UnSubscribe()
        {
            foreach (var token in _subscriptionTokens)
            {
                token?.Dispose();
            }
        }


    /// <summary>
    /// A null func is ignored. Otherwise the subscription runs right away and the token it returns
    /// is stored.
    /// </summary>
    private void AddSubscribeToken(Func<cashier_plug.yunclient.EventBus.AppEventBusSubscriptionToken> func)
    {
        if (func != null)
        {
            _subscriptionTokens.Add(func());
        }
    }

        /// <summary>
        /// Disposes every cloud-print subscription so that no new print messages reach this form
        /// after it closes.
        /// </summary>
        private void Led_FormClosed(object sender, FormClosedEventArgs e)
        {
            //关闭子线程
            foreach (var token in _subscriptionTokens)
            {
                token?.Dispose();
            }
        }

        /// <summary>
        /// 主窗体 格式化页面
        /// </summary>
        /// <param name="action"></param>
        public void MainInvoker(Action action)
        {
            try
            {
                this.Invoke(new Action(() =>
                {
                    action();
                }));
            }
            catch (Exception ex)
            {
                Logger.Default.Error("ui线程invoker", ex);
            }
        }
        /// <summary>
        /// 主窗体 格式化页面
        /// </summary>
        /// <param name="action"></param>
        public void MainBeginInvoke(Action action)
        {
            try
            {
                BeginInvoke(new MethodInvoker(() =>
                {
                    action();
                }));
            }
            catch (Exception ex)
            {
                Logger.Default.Error("ui线程BeginInvoke", ex);
            }
        }


    }
}
