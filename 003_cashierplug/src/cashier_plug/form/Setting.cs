/*
 * Settings dialog that loads printer, serial-port, payment, amount-capture and display options
 * from Config.setting into its controls and writes the printer group back through PrintSet.
 * DataInit fills the device lists and stacks each group's alternative panels at one spot, and the
 * selected printer type or capture mode then decides which panel is shown. Windows for amount
 * capture are picked either by dragging a picker (the pictureBoxPic mouse handlers) or by
 * searching for windows that show a typed amount. The chosen location goes to
 * Config.SetCaptureInfo, and CaptureService reports the text it read back into a label. OCR frames
 * pass through UISet into preview boxes, which dispose each image they replace.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Drawing;
using System.IO.Ports;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using cashier_common.util;
using cashier_common.util.win32api;
using CCWin.SkinClass;
using cashier_plug.util.PrintModel;
using cashier_plug.util.sync.cap;
using cashier_plug.util;
using cashier_plug.util.Sync.ocr;

namespace cashier_plug.form
{
    public partial class Setting : BaseForm
    {
        /// <summary>
        /// Ticks every 100 ms on the UI thread; its Tick handler, attached in DataInit, outlines
        /// SelectedHandle's window and draws that window's text over it.
        /// </summary>
        private readonly System.Windows.Forms.Timer _chooseTimer = new System.Windows.Forms.Timer { Interval = 100 };
        /// <summary>
        /// Window that the timer outlined on its previous tick; ClearDraw repaints this handle to
        /// remove the outline once SelectedHandle moves elsewhere.
        /// </summary>
        private IntPtr _lastHandle = IntPtr.Zero;
        /// <summary>
        /// Window the timer outlines; while it is IntPtr.Zero the handler gets no device context
        /// and draws nothing.
        /// </summary>
        public IntPtr SelectedHandle = IntPtr.Zero;
        public string winTitle = "";

        public Setting()
        {
            // The designer controls must exist before pic_size, LoadPic and changeIco touch them.
            InitializeComponent();
            pic_size();
            pic_min.Visible = false;
            ActiveAndUpdate.LoadPic(PicType.gn, skinPictureBox4);
            ActiveAndUpdate.changeIco(this);
        }

        private void Setting_Load(object sender, EventArgs e)
        {
            // SWP_NOSIZE and SWP_NOMOVE tell SetWindowPos to keep the form's size and position, so
            // only its z-order changes.
            Win32Api.SetWindowPos(Handle, -1, 0, 0, 0, 0, Win32Api.SWP_NOSIZE | Win32Api.SWP_NOMOVE);
            skinPictureBox4.MouseDown += skinPictureBox4_MouseDown;

            if (!Common.isCLJ())
            {
                // Setting Parent to null takes this page out of skintab, so the tab is not offered
                // unless Common.isCLJ() holds.
                skinTabPage2.Parent = null;
            }
            Common.screen_center(this);
            // The header shows the terminal's merchant, store and terminal names when registered,
            // and otherwise a clickable activation prompt.
            if (!Common.isReg())
            {
                lblMerchant.Visible = false;
                lblActive.Visible = true;
                lblActive.Text = @"未激活,点击激活";
            }
            else
            {
                lblMerchant.Visible = true;
                lblMerchant.Text = $@"{Config.terminal.mchName} - {Config.terminal.storeName} - {Config.terminal.trmName}";
                lblActive.Visible = false;
            }
            // The save button is placed 95 pixels in from the right edge of the form at its width
            // when the form loads.
            btnSave.Location = new Point(Width - 95, 65);
            skintab.SelectedIndex = 0;
        }

        private void PagerControl_OnPageChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Waits one second on the calling thread, then uses Invoke so DataInit runs on the UI
        /// thread; the caller blocks until DataInit has finished.
        /// </summary>
        private void ShowData()
        {
            Thread.Sleep(1000);
            Invoke(new ShowDataDelegate(DataInit));
        }

        /// <summary>
        /// Refreshes every list and control of the dialog from Config.setting and Config.terminal,
        /// in this order: device lists, printer panels and PrintLoad, serial ports, the highlight
        /// timer, then the sync, startup and display options.
        /// </summary>
        private void DataInit()
        {
            // Only the registered case is handled here; the unregistered header is left as
            // Setting_Load set it.
            if (Common.isReg())
            {
                lblMerchant.Visible = true;
                lblMerchant.Text = $@"{Config.terminal.mchName} - {Config.terminal.storeName} - {Config.terminal.trmName}";
                lblActive.Visible = false;
            }
            // Lists are cleared first so a repeat call does not append the same entries a second
            // time.
            combPrintDrive.Items.Clear();
            combPrintLPT.Items.Clear();
            combPrintCom.Items.Clear();
            combPrintUSB.Items.Clear();
            combPrintComRate.Items.Clear();
            combVirtualSerialOutPort.Items.Clear();
            {
                var strs = Printers.GetLocalPrinters();
                foreach (var str in strs)
                {
                    // Names are lower-cased before matching, so any printer whose name contains
                    // "microsoft" or "fax" in any case is left out of the driver list.
                    if (!str.ToLower().Contains("microsoft") && !str.ToLower().Contains("fax"))
                    {
                        combPrintDrive.Items.Add(str);
                    }
                }

                // The loop runs for i = 1 to 6, which adds LPT1 through LPT6; the COM loop below
                // adds COM1 through COM6 the same way.
                for (int i = 1; i < 7; i++)
                {
                    combPrintLPT.Items.Add("LPT" + i);
                }

                for (int i = 1; i < 7; i++)
                {
                    combPrintCom.Items.Add("COM" + i);
                }
                PrintHelp.Instance.GetUsbPrintDevices().ForEach(x => {
                    combPrintUSB.Items.Add(x);
                });

                combPrintComRate.Items.Add("2400");
                combPrintComRate.Items.Add("9600");
                combPrintComRate.Items.Add("19200");
                combPrintComRate.Items.Add("38400");
                combPrintComRate.Items.Add("57600");
                combPrintComRate.Items.Add("115200");

                // Unlike the fixed COM list above, this list shows only the port names that
                // SerialPort.GetPortNames finds on the machine now.
                combVirtualSerialOutPort.Items.AddRange(System.IO.Ports.SerialPort.GetPortNames());


                // The five printer panels share one spot at (10, 76) and all start hidden;
                // combPrintType_SelectedIndexChanged later shows the one matching the selected
                // type.
                var panelXy = new Point(10, 76);
                panelCom.Location = panelXy;
                panelDrive.Location = panelXy;
                panelLPT.Location = panelXy;
                panelNet.Location = panelXy;
                panelUSB.Location = panelXy;
                panelCom.Visible = false;
                panelDrive.Visible = false;
                panelLPT.Visible = false;
                panelNet.Visible = false;
                panelUSB.Visible = false;

                /*打印设置*********************************************/
                PrintLoad();
                /*串口监听*********************************************/
                combMonitorPort.Items.Clear();
                combInPort.Items.Clear();
                combOutPort.Items.Clear();
                combMonitorPort.Items.AddRange(System.IO.Ports.SerialPort.GetPortNames());
                combInPort.Items.AddRange(System.IO.Ports.SerialPort.GetPortNames());
                combOutPort.Items.AddRange(System.IO.Ports.SerialPort.GetPortNames());

                _chooseTimer.Tick += (s, eX) =>
                {
                    // A highlight left on a different window is erased before the new one is
                    // drawn, so at most one outline stays on screen.
                    if (_lastHandle != IntPtr.Zero && _lastHandle != SelectedHandle)
                    {
                        ClearDraw();
                    }

                    var rect = new Win32.Rect();
                    // GetWindowRect gives screen coordinates, but the window DC is relative to the
                    // window, so only the width and height are used and the box starts at 0,0.
                    Win32.GetWindowRect(SelectedHandle, ref rect);
                    var hdc = Win32.GetWindowDC(SelectedHandle);
                    if (hdc != IntPtr.Zero)
                    {
                        using (var pen =
                            new Pen(Brushes.Orange, 3))
                        {
                            using (var g = Graphics.FromHdc(hdc))
                            {
                                // Three pixels are taken off the width and height so the 3-pixel
                                // pen stays inside the window's lower and right edges.
                                g.DrawRectangle(pen, 0, 0, rect.right - rect.left-3, rect.bottom - rect.top-3);
                                Font drawFont = new Font("Courer New", 9, FontStyle.Bold);
                                StringBuilder sb = new StringBuilder(256);
                                // WM_GETTEXT copies at most 255 characters into the 256-character
                                // buffer, which leaves room for the terminating null.
                                Win32.SendMessage(SelectedHandle, Win32.WM_GETTEXT, new IntPtr(255), sb);
                                g.DrawString(sb.ToString(), drawFont, Brushes.Red, 5, 5);
                                drawFont.Dispose();
                            }
                        }
                    }

                    Win32.ReleaseDC(SelectedHandle, hdc);
                    _lastHandle = SelectedHandle;
                };
                // Raising setPictureDisHandler passes a synced amount to
                // FormObject.led.SyncMoneyValue.
                setPictureDisHandler += new Led.SyncMoneyDecimal(FormObject.led.SyncMoneyValue);

                numPayWait.Value = Config.setting.PayWait;
                numQueryInterval.Value = Config.setting.QueryInterval;


                chkIsAutoPay.Checked = Config.setting.ScanAutoPay;
                chkIsScanToPay.Checked = Config.setting.ScanOpenPay;
                chkIsScanToRefund.Checked = Config.setting.ScanToRefund;
                numScanToPayOverTime.Value = Config.setting.ScanOverTime;
                chkPayIsFocus.Checked = Config.setting.PayIsFocus;

                chkOtherStr.Checked = Config.setting.OtherStr;
                chkJwCode.Checked = Config.setting.jwCode;

                var SyncMoneyPanelLocation = new Point(10, 80);
                /*进程监控*/
                panelProcessDis.Location = SyncMoneyPanelLocation;
                panelWindowDis.Location = SyncMoneyPanelLocation;
                panelSerialPortMonitor.Location = SyncMoneyPanelLocation;
                panelVirtualAerialPort.Location = SyncMoneyPanelLocation;
                panelPictureDis.Location = SyncMoneyPanelLocation;

                panelProcessDis.Visible = false;
                panelWindowDis.Visible = false;
                panelSerialPortMonitor.Visible = false;
                panelVirtualAerialPort.Visible = false;
                panelPictureDis.Visible = false;
                skinLabel17.Visible = false;
                combParsingWay.Visible = false;

                SyncMoenyLoad();

                chkAutoStart.Checked = Config.setting.AutoStart;
                numDelayedStart.Value = Config.setting.DelayedStart;
                chkShowKeyBoard.Checked = Config.setting.ShowKeyBoard;
                chkReceiveOther.Checked = Config.setting.receiveOther;
                chkReceiveOtherVoice.Checked = Config.setting.receiveOtherVoice;
                /*收他人付款打印小票*/
                chkReceiveOtherPrint.Checked = Config.setting.receiveOtherPrint;
                numReceiveOtherPrintNum.Value = Config.setting.receiveOtherPrintNum;
                /*优惠券核销*/
                chkCoupon.Checked = Config.setting.couponVerification;

                chkShowLed.Checked = Config.setting.ShowLED;
                
                chkInvoice.Checked = Config.setting.Invoice;

                // LedModel 1 selects the normal display, and any other stored value falls back to
                // the simplified one.
                if (Config.setting.LedModel == 1)
                {
                    radioNormal.Checked = true;
                }
                else
                {
                    radioSimplify.Checked = true;
                }
                chkShowSuccess.Checked = Config.setting.ShowSuccess;
                numShowSuccessClose.Value = Config.setting.ShowSuccessClose;

                chkIsVoice.Checked = Config.setting.IsVoice;

                chkProxy.Checked = Config.setting.Proxy;
                txtProxyIp.Text = Config.setting.ProxyIp;
                txtProxyPort.Text = Config.setting.ProxyPort;

                txtMerchantName.Text = Config.terminal.mchName;
                txtStoreName.Text = Config.terminal.storeName;
                // NetLine 1 checks radioButton1, and every other value checks radioButton2.
                if (Config.setting.NetLine == 1)
                {
                    radioButton1.Checked = true;
                }
                else
                {
                    radioButton2.Checked = true;
                }

                ShortcutKeysLoad();
                AutoAccountLoad();
                CloundPrintLoad();
            }
        }

        /// <summary>
        /// Refreshes only the driver and USB printer lists. The user's current choice in either box
        /// is cleared with them, and a failure in the printer lookup is logged.
        /// </summary>
        private void linkLabelPrint_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                combPrintDrive.Items.Clear();
                combPrintUSB.Items.Clear();
                var list = Printers.GetLocalPrinters();
                foreach (var str in list)
                {
                    if (!str.ToLower().Contains("microsoft") && !str.ToLower().Contains("fax"))
                    {
                        combPrintDrive.Items.Add(str);
                    }
                }
                PrintHelp.Instance.GetUsbPrintDevices().ForEach(x => {
                    combPrintUSB.Items.Add(x);
                });
            }
            catch (Exception ex)
            {
                Logger.Default.Error("[刷新打印机列表异常]", ex);
            }
        }

        private void PrintLoad()
        {
            // EnumToIList produces KeyValuePair<int, string> items keyed by the PrintType value,
            // which PrintSet relies on when it casts SelectedItem back.
            var table = EnumTools.EnumToIList<PrintType>();
            combPrintType.BeginUpdate();
            combPrintType.DataSource = table;
            combPrintType.DisplayMember = "value";
            combPrintType.ValueMember = "key";
            combPrintType.EndUpdate();
            //数据加载完成，使用SelectedIndexChanged事件
            combPrintType.SelectedIndexChanged += combPrintType_SelectedIndexChanged;

            // Selection works by struct equality, so it succeeds only when this description string
            // matches the list entry's value exactly. The handler is already attached, so a
            // successful match also shows the panel for the saved type.
            KeyValuePair<int, string> savedType = new KeyValuePair<int, string>(Config.setting.PrintType, EnumTools.GetDescription<PrintType>((PrintType)Config.setting.PrintType, "", false));
            combPrintType.SelectedItem = savedType;
            

            // Config.setting.Printer holds one value whose meaning depends on the type: driver
            // name, LPT or COM name, USB device name, or IP address. Only the panel of the saved
            // type is filled in.
            if (Config.setting.PrintType == (int)PrintType.DrivePrint)
            {
                combPrintDrive.Text = Config.setting.Printer;
            } 
            if (Config.setting.PrintType == (int)PrintType.LPTPrint)
            {
                combPrintLPT.Text = Config.setting.Printer;
            }
            if (Config.setting.PrintType == (int)PrintType.ComPrint)
            {
                combPrintCom.Text = Config.setting.Printer;
                combPrintComRate.Text = Config.setting.BaudRate;
            }
            if (Config.setting.PrintType == (int)PrintType.USBPrint)
            {
                combPrintUSB.Text = Config.setting.Printer;
            }
            if (Config.setting.PrintType == (int)PrintType.NetPrint)
            {
                textBoxIP.Text = Config.setting.Printer;
                textBoxIPPort.Text = Config.setting.PrintPort;
            }

            chkIsPrintTicket.Checked = Config.setting.IsPrintPayTicket;
            chkRefundPrint.Checked = Config.setting.IsPrintRefundTicket;
            chkCutPaper.Checked = Config.setting.CutPaper;
            chkVirtualSerialPort.Checked = Config.setting.VirtualSerialPort;
            combVirtualSerialOutPort.Text = Config.setting.VirtualSerialOutPort;
            numPrintEndLine.Value = Config.setting.PrintEndLine;
            numPrintNum.Value = Config.setting.PrintNum;
            combTicketType.Text = Config.setting.TicketType;
            numRefundTipNum.Value = Config.setting.RefundTipNum;
            chkIsPrintBarCode.Checked = Config.setting.IsPrintBarCode;
            chkIsPrintQrCode.Checked = Config.setting.IsPrintQrCode;
            txtQrTitle.Text = Config.setting.QrCodeTitle;
            chkHasTicketHead.Checked = Config.setting.HasTicketHead;
            chkHasTicketTail.Checked = Config.setting.HasTicketTail;
            txtPrintTopMes.Text = Config.setting.PrintTopMes;
            txtPrintEndMes.Text = Config.setting.PrintEndMes;

            chkPrintBoost.Checked = Config.setting.PrintBoost;
            numLeftMarginA.Value = Config.setting.LeftMargin;
            numHeightA.Value = Config.setting.Height;
            numFontSizeA.Value = Config.setting.FontSize;
        }

        /// <summary>
        /// Hides all five printer panels and then shows the one for the selected type. The Default
        /// type, or any value without a panel, leaves every panel hidden. A value Convert.ToInt32
        /// cannot convert is logged, and the panels stay hidden.
        /// </summary>
        private void combPrintType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                panelCom.Visible = false;
                panelDrive.Visible = false;
                panelLPT.Visible = false;
                panelNet.Visible = false;
                panelUSB.Visible = false;
                // Each test converts SelectedValue again; the tests are separate ifs, but the
                // types are distinct, so at most one panel becomes visible.
                if (Convert.ToInt32(combPrintType.SelectedValue) == (int)PrintType.DrivePrint)
                {
                    panelDrive.Visible = true;
                }
                if (Convert.ToInt32(combPrintType.SelectedValue) == (int)PrintType.LPTPrint)
                {
                    panelLPT.Visible = true;
                }
                if (Convert.ToInt32(combPrintType.SelectedValue) == (int)PrintType.ComPrint)
                {
                    panelCom.Visible = true;
                }
                if (Convert.ToInt32(combPrintType.SelectedValue) == (int)PrintType.USBPrint)
                {
                    panelUSB.Visible = true;
                }
                if (Convert.ToInt32(combPrintType.SelectedValue) == (int)PrintType.NetPrint)
                {
                    panelNet.Visible = true;
                }
            }
            catch (Exception ex)
            {
                Logger.Default.Error("[打印类型切换异常]", ex);
                
            }
        }

        private void lblVirtualSerialPort_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            combVirtualSerialOutPort.Items.Clear();
            this.combVirtualSerialOutPort.Items.AddRange(System.IO.Ports.SerialPort.GetPortNames());
        }

        /// <summary>
        /// Copies the printing options from the controls into Config.setting; the values stay in
        /// memory only, since this method does not write them out.
        /// </summary>
        private void PrintSet()
        {
            Config.setting.IsPrintPayTicket = chkIsPrintTicket.Checked;
            Config.setting.IsPrintRefundTicket = chkRefundPrint.Checked;
            Config.setting.CutPaper = chkCutPaper.Checked;
            Config.setting.VirtualSerialPort = chkVirtualSerialPort.Checked;
            Config.setting.VirtualSerialOutPort = combVirtualSerialOutPort.Text;
            Config.setting.PrintEndLine = (int)numPrintEndLine.Value;
            Config.setting.PrintNum = (int)numPrintNum.Value;
            Config.setting.TicketType = combTicketType.Text;
            Config.setting.RefundTipNum = (int)numRefundTipNum.Value;
            Config.setting.IsPrintBarCode = chkIsPrintBarCode.Checked;
            Config.setting.IsPrintQrCode = chkIsPrintQrCode.Checked;
            Config.setting.QrCodeTitle = txtQrTitle.Text;
            Config.setting.HasTicketHead = chkHasTicketHead.Checked;
            Config.setting.HasTicketTail = chkHasTicketTail.Checked;
            Config.setting.PrintTopMes = txtPrintTopMes.Text;
            Config.setting.PrintEndMes = txtPrintEndMes.Text;
            Config.setting.PrintBoost = chkPrintBoost.Checked;

            /*********************佳博打印机***********************************************/
            Config.setting.LeftMargin = (int)numLeftMarginA.Value;
            Config.setting.Height = (int)numHeightA.Value;
            Config.setting.FontSize = (int)numFontSizeA.Value;
            Config.setting.UsbPrintList = PrintControls.Instance.usbPrintList;
            
            // With no type selected, PrintType keeps its earlier value, and the branch below saves
            // the printer field for that older type.
            if (combPrintType.SelectedItem != null) {
                Config.setting.PrintType = ((KeyValuePair<int,string>)combPrintType.SelectedItem).Key;
            }
            // The Default type leaves Printer, BaudRate and PrintPort as they were. Each other
            // type overwrites the shared Printer field from its own panel.
            if (Config.setting.PrintType == (int)PrintType.Default)
            {
            } else if (Config.setting.PrintType == (int)PrintType.DrivePrint)
            {
                Config.setting.Printer = combPrintDrive.Text;
            } else if (Config.setting.PrintType == (int)PrintType.LPTPrint)
            {
                Config.setting.Printer = combPrintLPT.Text;
            } else if (Config.setting.PrintType == (int)PrintType.ComPrint)
            {
                Config.setting.Printer = combPrintCom.Text;
                Config.setting.BaudRate = combPrintComRate.Text;
            } else if (Config.setting.PrintType == (int)PrintType.USBPrint)
            {
                Config.setting.Printer = combPrintUSB.Text;
                // The device path is looked up from the USB entry's display name, so it follows
                // whatever name is selected in combPrintUSB.
                Config.setting.UsbPrinterDevicePath = PrintControls.Instance.GetUsbPrintDevicePath(combPrintUSB.Text);
            } else if (Config.setting.PrintType == (int)PrintType.NetPrint)
            {
                // IP and port are trimmed so stray spaces around typed values are not stored.
                Config.setting.Printer = textBoxIP.Text.Trim();
                Config.setting.PrintPort = textBoxIPPort.Text.Trim();
            } 
        }


        /// <summary>
        /// Handlers are called with a synced amount; DataInit attaches
        /// FormObject.led.SyncMoneyValue to it.
        /// </summary>
        public event Led.SyncMoneyDecimal setPictureDisHandler;

        private void lblMonitorPort_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            combMonitorPort.Items.Clear();
            this.combMonitorPort.Items.AddRange(System.IO.Ports.SerialPort.GetPortNames());
            
        }

        private void lblInPort_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            combInPort.Items.Clear();
            this.combInPort.Items.AddRange(System.IO.Ports.SerialPort.GetPortNames());
        }

        private void lblOutPort_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            combOutPort.Items.Clear();
            this.combOutPort.Items.AddRange(System.IO.Ports.SerialPort.GetPortNames());
        }

        private void skinButtonReset_Click(object sender, EventArgs e)
        {
            // Each pass disposes the first child's font and then the child; disposing a control
            // takes it out of its parent, so Count falls until the loop ends.
            while (flowLayoutPanel1.Controls.Count > 0) { flowLayoutPanel1.Controls[0].Font.Dispose(); flowLayoutPanel1.Controls[0].Dispose(); }
            flowLayoutPanel1.Controls.Clear();
            textBoxAmount.Text = "";
            flowLayoutPanel1.Visible = false;
            skinLabel27.Visible = false;
        }
        /// <summary>
        /// The panelWinD panel is visible exactly while the radio button raising this event is
        /// checked.
        /// </summary>
        private void WinType2_CheckedChanged(object sender, EventArgs e)
        {
            if (((RadioButton)sender).Checked)
            {
                panelWinD.Visible = true;
            }
            else
            {
                panelWinD.Visible = false;
            }
        }
        /// <summary>
        /// Repaints the window in _lastHandle so the outline drawn straight onto its device context
        /// by the timer disappears.
        /// </summary>
        public void ClearDraw()
        {
            Win32.InvalidateRect(_lastHandle, IntPtr.Zero, 1);
            Win32.UpdateWindow(_lastHandle);
            Win32.RedrawWindow(_lastHandle, IntPtr.Zero, IntPtr.Zero, 0x0001 | 0x0080 | 0x0100 | 0x0400);
        }
        /// <summary>
        /// Strips every character that is not a digit or a dot, converts the rest to decimal with
        /// zero as the fallback, and formats it with two as the precision argument. For example
        /// "RMB 1,234.5" becomes "1234.5" before conversion.
        /// </summary>
        public string Money(string value)
        {
            return Common.DecToString(Conversion.ToDecimal(System.Text.RegularExpressions.Regex.Replace(value, "[^\\d.]*", ""), Decimal.Zero), 2);
        }

        private void pictureBoxPic_MouseDown(object sender, MouseEventArgs e)
        {
            // Starts the drag-to-pick selection from the clicked picture box.
            WindowSelector.StartSelect(sender, false);

            // The form moves to (-Width, -Height), entirely above and left of the screen origin,
            // so it does not cover the window being picked; MouseUp brings it back with
            // screen_center.
            Location = new Point(0 - Width, 0 - Height);
        }
        private void pictureBoxPic_MouseMove(object sender, MouseEventArgs e)
        {
            Point location;
            // Called on every mouse move during the drag so the selector follows the window under
            // the cursor; the location it returns is not used here.
            WindowSelector.UpdateCursorHandle(out location);
        }
        private void pictureBoxPic_MouseUp(object sender, MouseEventArgs e)
        {
            Point location;
            Win32.WinInfo winInfo;
            WindowSelectorInfoList intelligenceWindowInfo;
            // Locate must run before StopSelect so it reads the window and point where the mouse
            // was released.
            WindowSelector.Locate(out location, out winInfo, out intelligenceWindowInfo);

            

            WindowSelector.StopSelect(sender);

            // The owning process of the picked window and its capture location are stored before
            // the capture starts.
            var processName = Win32.GetProcessName(winInfo.hWnd);
            Config.setting.WinProcessName = processName;
            Config.SetCaptureInfo(location, intelligenceWindowInfo);

            var intelligenceConfig = new IntelligenceConfig();

            // WinType 2 reads the amount from the picked window's own information, and any other
            // type reads it from the fixed cursor point. In both cases an empty or blank result
            // puts a retry prompt into skinLabel42.
            if (Config.setting.WinType == 2)
            {
                intelligenceConfig.FromWinInfo(winInfo);
                CaptureService.captureHelper.DynamicCapture(intelligenceConfig.DynamicWindowInfo, args =>
                {
                    skinLabel42.Text = string.IsNullOrWhiteSpace(args.CapturedText)
                        ? "未识别到金额，请重新选择窗口" : args.CapturedText;
                });
            }
            else
            {
                intelligenceConfig.FromCursorPoint(location);
                CaptureService.captureHelper.StaticCapture(intelligenceConfig.StaticCursorPoint, args =>
                {
                    skinLabel42.Text = string.IsNullOrWhiteSpace(args.CapturedText)
                        ? "未识别到金额，请重新选择窗口" : args.CapturedText;
                });
            }
            Common.screen_center(this); //加载完成后重新居中
        }
        /// <summary>
        /// Created on first use with this form as its owner, then reused by the mouse handlers and
        /// the window search.
        /// </summary>
        private IntelligenceWindowSelector WindowSelector
        {
            get
            {
                if (_windowSelector != null) return _windowSelector;
                _windowSelector = new IntelligenceWindowSelector(this);

                return _windowSelector;
            }
        }
        /// <summary>
        /// Lists the windows that CaptureService finds showing the typed amount, one radio button
        /// per window. Each option keeps its window handle in Tag, and an empty amount does
        /// nothing.
        /// </summary>
        private void skinButtonSearch_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(textBoxAmount.Text))
            {
                return;
            }
            // Old options and their fonts are disposed before the new search, so fonts from
            // earlier results are not left behind.
            while (flowLayoutPanel1.Controls.Count > 0) { flowLayoutPanel1.Controls[0].Font.Dispose(); flowLayoutPanel1.Controls[0].Dispose(); }
            flowLayoutPanel1.Controls.Clear();
            skinLabel27.Visible = false;
            CaptureService.captureHelper.FindWindowsContaining(textBoxAmount.Text, args =>
            {
                if (args.List.Count > 0)
                {
                    flowLayoutPanel1.Visible = true;
                    for (int i = 0; i < args.List.Count; i++)
                    {
                        // The callback returns when i passes 18, so at most 19 options (indexes 0
                        // to 18) are added.
                        if (i > 18)
                        {
                            return;
                        }
                        var windowOption = new RadioButton
                        {
                            Text = (string.IsNullOrEmpty(args.List[i].WinInfo.szWindowName) ? "窗口[" + i + "]" : args.List[i].WinInfo.szWindowName) + args.List[i].WindowContent.Trim(),
                            Width = 130,
                            ForeColor = Color.Black,
                            Font = new Font("微软雅黑", 9F),
                            TextAlign = ContentAlignment.MiddleLeft,
                            Margin = new Padding(0, 10, 0, 0),
                            Tag = args.List[i].WindowHandle, Checked = false
                        };
                        // CheckedChanged also fires when a button is unchecked, so the capture
                        // location is recalculated on both changes of any option.
                        windowOption.CheckedChanged += (sender1, e1) =>
                        {
                            Point location;
                            Win32.WinInfo winInfo;
                            WindowSelectorInfoList intelligenceWindowInfo;
                            WindowSelector.LocateWindow((IntPtr)windowOption.Tag, out location, out winInfo, out intelligenceWindowInfo);
                            Config.SetCaptureInfo(location, intelligenceWindowInfo);
                        };
                        // A single result is checked after its handler is attached, so its capture
                        // information is saved immediately, without a click.
                        if (args.List.Count == 1)
                        {
                            windowOption.Checked = true;
                        }
                        flowLayoutPanel1.Controls.Add(windowOption);
                    }
                }
                else
                {
                    flowLayoutPanel1.Visible = false;
                    skinLabel27.Visible = true;
                    skinLabel27.Text = "未查找到相关窗口，请重新输入金额";
                }
            });
        }
        


        /// <summary>
        /// Shows the reference value through BeginInvoke so it can be called from a worker thread.
        /// BeginInvoke fails when the form's handle does not exist, and that failure is logged.
        /// </summary>
        private void BitmapCompareHistData(string hist)
        {
            try
            {
                BeginInvoke((MethodInvoker)(() =>
                {
                    skinLabel34.Text = "參考：" + hist;
                }));

            }
            catch (Exception e)
            {
                Logger.Default.Error("BitmapCompareHistData - BeginInvoke", e);
            }
        }
        /// <summary>
        /// 界面图片设置
        /// </summary>
        private void UISet(Image image, string money)
        {
            try
            {
                // When called off the UI thread, the call is re-posted to the UI thread and this
                // invocation ends; the controls are only touched on the second pass.
                if (this.InvokeRequired)
                {
                    this.BeginInvoke(new Action<Image, string>(UISet), image, money);
                    return;
                }
                // The image is scaled down when it is taller or wider than skinPictureBox16, using
                // that box's size even though it is shown in skinPictureBox1. The images replaced
                // here are disposed.
                Image oldImage = skinPictureBox1.Image;
                Bitmap oldCache = Common.OcrCache;
                if (skinPictureBox16.Size.Height < image.Height || skinPictureBox16.Size.Width < image.Width)
                {
                    using (Bitmap image1 = new Bitmap(image))
                    {
                        skinPictureBox1.Image = Common.ZoomImage(image1, skinPictureBox16.Height, skinPictureBox16.Width);
                    }
                }
                else
                {
                    skinPictureBox1.Image = (Image)image.Clone();
                }
                // OcrCache gets its own copy, so the frame OCRHelp handed over is disposed here.
                Common.OcrCache = new Bitmap(image);
                image.Dispose();
                oldImage?.Dispose();
                oldCache?.Dispose();
                // The preview is rebuilt from the new OcrCache right away, so processing changes
                // are shown on the newest frame.
                RefreshPreviewImage();
            }
            catch (Exception ex)
            {
                Logger.Default.Error("[UISet]", ex);
            }
        }

        /// <summary>
        /// Runs the preview only when a frame is cached, the sync type is OCR, and at least one of
        /// grayscale, blur or threshold is turned on; otherwise skinPictureBox16 keeps its current
        /// image.
        /// </summary>
        private void RefreshPreviewImage()
        {
            if (Common.OcrCache == null)
            {
                return;
            }

            if (Config.setting.MoneySyncType == (int)Config.SyncMoneyType.Ocr)
            {
                if (Config.setting.PicGrayscale || Config.setting.Blur || Config.setting.Thresh)
                {
                    TryCaptureImage(Common.OcrCache);
                }
            }
        }
        /// <summary>
        /// 预览OCR处理后的图片。
        /// </summary>
        /// <param name="bitmap"></param>
        private void TryCaptureImage(Bitmap bitmap)
        {
            try
            {
                if (bitmap == null)
                {
                    return;
                }                
                // The callback receives the processed bitmap; only the scaled copy is kept, and
                // skinPictureBox16's previous image is disposed after the swap.
                OCRHelp.CaptureFromBitmap(bitmap, (bitmap1) => {
                    // The callback's bitmap is cloned and that clone is disposed after scaling.
                    // The picture box keeps the scaled result, and the image it replaces is
                    // disposed.
                    var bmp = (Bitmap)bitmap1.Clone();
                    var oldPreview = skinPictureBox16.Image;
                    skinPictureBox16.Image = Common.ZoomImage(bmp, skinPictureBox16.Height, skinPictureBox16.Width);
                    bmp.Dispose();
                    oldPreview?.Dispose();
                });
            }
            catch (Exception ex)
            {
                Logger.Default.Error("[TryCaptureImage]", ex);
            }
        }
        /// <summary>
        /// 通过WindowsApi截取屏幕
        /// </summary>
        /// <returns>返回截取到的位图</returns>
        public Bitmap GetScreenByWindowsApi()
        {
            // Captures the whole primary screen. The size comes from GetSystemMetrics, the pixels
            // are copied into a compatible bitmap with BitBlt, and the result is wrapped as a GDI+
            // Bitmap that the caller owns.
            Bitmap bitmap;
            IntPtr ID_bitmap;
            try
            {
                IntPtr ID_hdcSrc = Win32.GetDC(Win32.GetDesktopWindow());
                IntPtr ID_hdcDest = Win32.CreateCompatibleDC(ID_hdcSrc);
                int intWidth = Win32.GetSystemMetrics(0); //获取宽度
                int intHeight = Win32.GetSystemMetrics(1);//获取高度
                ID_bitmap = Win32.CreateCompatibleBitmap(ID_hdcSrc, intWidth, intHeight);
                // When CreateCompatibleBitmap fails, the handle is zero and the method falls
                // through to return null.
                if (ID_bitmap != IntPtr.Zero)
                {
                    IntPtr ipOld = Win32.SelectObject(ID_hdcDest, ID_bitmap);
                    Win32.BitBlt(ID_hdcDest, 0, 0, intWidth, intHeight, ID_hdcSrc, 0, 0, Win32.SRCCOPY | Win32.CAPTUREBLT);
                    // The previous bitmap is selected back into the memory DC before the DC is
                    // deleted, so the captured bitmap is free to be converted.
                    Win32.SelectObject(ID_hdcDest, ipOld);
                    Win32.DeleteDC(ID_hdcDest);
                    Win32.ReleaseDC(Win32.GetDesktopWindow(), ID_hdcSrc);
                    // Image.FromHbitmap makes a GDI+ copy, so the GDI bitmap can be deleted
                    // straight after and the returned Bitmap stays valid.
                    bitmap = Image.FromHbitmap(ID_bitmap);
                    Win32.DeleteObject(ID_bitmap);
                    return bitmap;
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged at info level with only the message, and the method then
                // returns null.
                Logger.Default.Info("WindowsApi截图异常" + ex.Message);
            }

            return null;
        }
        private void pictureBoxWin_Click(object sender, EventArgs e)
        {
            // The form is hidden only while StartCutTool runs, with OCR stopped first. Afterwards
            // the second tab is shown.
            Visible = false;
            OCRHelp.StopOCR();
            FormObject.led.StartCutTool();
            // The form is shown again only after StartCutTool returns.
            Visible = true;
            skintab.SelectedIndex = 1;
        }

    }
}
