using System.Drawing;
using System.Windows.Forms;
using cashier_plug.util.sync.cap;

namespace cashier_plug.form
{
    partial class Setting
    {
        private System.ComponentModel.IContainer components = null;
        private IntelligenceWindowSelector _windowSelector;

        /// <summary>
        /// True after a save with the camera amount source (mode 4), false after any other save.
        /// </summary>
        public bool OcrSetting;

        private delegate void ShowDataDelegate();

        /// <summary>Width taken by the caption label in front of an input.</summary>
        private const int CaptionWidth = 100;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.SuspendLayout();
            this.ClientSize = new Size(820, 640);
            this.Name = "Setting";
            this.Text = "设置";
            this.StartPosition = FormStartPosition.CenterScreen;

            // Header: banner (drag handle), merchant or activation link, save button.
            this.skinPictureBox4 = Put(this, null, new PictureBox { Height = 36, SizeMode = PictureBoxSizeMode.Zoom }, "skinPictureBox4", 10, 26, 300);
            this.lblMerchant = Put(this, null, new Label { AutoSize = true }, "lblMerchant", 15, 70, 0);
            this.lblActive = Link(this, "lblActive", "未激活,点击激活", 15, 70, this.lblActive_LinkClicked);
            this.btnSave = Btn(this, "btnSave", "保存", 725, 65, 80, this.btnSave_Click);
            this.skintab = Put(this, null, new TabControl { Height = 536 }, "skintab", 0, 100, 820);
            this.skintab.SelectedIndexChanged += new System.EventHandler(this.skinTabControl1_SelectedIndexChanged);

            // Tab 0: receipt printer and ticket layout.
            var p = AddPage(this.skintab, "tabPagePrint", "打印设置");
            this.combPrintType = Combo(p, "打印方式", "combPrintType", 10, 12, 160, true);
            Link(p, "linkLabelPrint", "刷新打印机", 290, 16, this.linkLabelPrint_LinkClicked);
            this.combTicketType = Combo(p, "小票宽度", "combTicketType", 10, 44, 80, false, "58", "76", "80");
            this.panelDrive = Box(p, "panelDrive", 10, 76, 560, 32);
            this.combPrintDrive = Combo(this.panelDrive, "打印机", "combPrintDrive", 0, 4, 250, false);
            this.panelLPT = Box(p, "panelLPT", 10, 76, 560, 32);
            this.combPrintLPT = Combo(this.panelLPT, "并口", "combPrintLPT", 0, 4, 120, false);
            this.panelCom = Box(p, "panelCom", 10, 76, 560, 32);
            this.combPrintCom = Combo(this.panelCom, "串口", "combPrintCom", 0, 4, 100, false);
            this.combPrintComRate = Combo(this.panelCom, "波特率", "combPrintComRate", 220, 4, 100, false);
            this.panelUSB = Box(p, "panelUSB", 10, 76, 560, 32);
            this.combPrintUSB = Combo(this.panelUSB, "USB打印机", "combPrintUSB", 0, 4, 250, false);
            this.panelNet = Box(p, "panelNet", 10, 76, 560, 32);
            this.textBoxIP = Put(this.panelNet, "打印机IP", new TextBox(), "textBoxIP", 0, 4, 140);
            this.textBoxIPPort = Put(this.panelNet, "端口", new TextBox(), "textBoxIPPort", 250, 4, 60);
            this.chkIsPrintTicket = Check(p, "chkIsPrintTicket", "支付成功打印小票", 10, 120);
            this.chkRefundPrint = Check(p, "chkRefundPrint", "退款成功打印小票", 10, 150);
            this.chkCutPaper = Check(p, "chkCutPaper", "打印后切纸", 10, 180);
            this.chkPrintBoost = Check(p, "chkPrintBoost", "打印加速", 10, 210);
            this.chkIsPrintBarCode = Check(p, "chkIsPrintBarCode", "打印订单条码", 10, 240);
            this.chkIsPrintQrCode = Check(p, "chkIsPrintQrCode", "打印二维码", 10, 270);
            this.txtQrTitle = Put(p, "二维码标题", new TextBox(), "txtQrTitle", 10, 300, 200);
            this.chkHasTicketHead = Check(p, "chkHasTicketHead", "打印小票头部", 10, 330);
            this.txtPrintTopMes = Put(p, "头部内容", new TextBox(), "txtPrintTopMes", 10, 360, 260);
            this.chkHasTicketTail = Check(p, "chkHasTicketTail", "打印小票尾部", 10, 390);
            this.txtPrintEndMes = Put(p, "尾部内容", new TextBox(), "txtPrintEndMes", 10, 420, 260);
            this.numPrintNum = Num(p, "打印份数", "numPrintNum", 420, 120);
            this.numPrintEndLine = Num(p, "尾部空行", "numPrintEndLine", 420, 150);
            this.numRefundTipNum = Num(p, "退款提示次数", "numRefundTipNum", 420, 180);
            this.numLeftMarginA = Num(p, "左边距", "numLeftMarginA", 420, 210);
            this.numHeightA = Num(p, "行高", "numHeightA", 420, 240);
            this.numFontSizeA = Num(p, "字体大小", "numFontSizeA", 420, 270);
            this.chkVirtualSerialPort = Check(p, "chkVirtualSerialPort", "虚拟串口转发", 420, 310);
            this.combVirtualSerialOutPort = Combo(p, "转发串口", "combVirtualSerialOutPort", 420, 340, 100, false);
            Link(p, "lblVirtualSerialPort", "刷新", 630, 344, this.lblVirtualSerialPort_LinkClicked);

            // Tab 1: where the amount comes from; one panel per source at (10, 80).
            var s = AddPage(this.skintab, "tabPageSync", "金额同步");
            this.combMoneySyncType = Combo(s, "金额来源", "combMoneySyncType", 10, 12, 180, true);
            this.skinLabel17 = Put(s, null, new Label { Text = "解析方式", AutoSize = true }, "skinLabel17", 330, 16, 0);
            this.combParsingWay = Combo(s, null, "combParsingWay", 400, 12, 60, false, "0", "1");
            this.txtSyncAmountKey = Put(s, "结算检测按键", new TextBox(), "txtSyncAmountKey", 10, 44, 80);
            Btn(s, "btnRsetSyncKey", "清除", 195, 43, 50, this.btnRsetSyncKey_Click);
            this.txtSyncAmountWins = Put(s, "结算窗口", new TextBox(), "txtSyncAmountWins", 260, 44, 240);
            this.panelProcessDis = Box(s, "panelProcessDis", 10, 80, 790, 420);
            this.txtProcessName = Put(this.panelProcessDis, "进程名称", new TextBox(), "txtProcessName", 0, 5, 200);
            this.panelWindowDis = Box(s, "panelWindowDis", 10, 80, 790, 420);
            this.WinType1 = Radio(this.panelWindowDis, "WinType1", "固定坐标取数", 0, 5);
            this.WinType2 = Radio(this.panelWindowDis, "WinType2", "跟随窗口取数", 130, 5);
            this.WinType2.CheckedChanged += new System.EventHandler(this.WinType2_CheckedChanged);
            var pictureBoxPic = Put(this.panelWindowDis, null, new PictureBox { Height = 32, BorderStyle = BorderStyle.FixedSingle, Cursor = Cursors.Cross }, "pictureBoxPic", 0, 35, 32);
            pictureBoxPic.MouseDown += new MouseEventHandler(this.pictureBoxPic_MouseDown);
            pictureBoxPic.MouseMove += new MouseEventHandler(this.pictureBoxPic_MouseMove);
            pictureBoxPic.MouseUp += new MouseEventHandler(this.pictureBoxPic_MouseUp);
            Put(this.panelWindowDis, null, new Label { Text = "按住左侧图标拖到收银软件的金额上松开", AutoSize = true }, "labelPic", 40, 43, 0);
            this.skinLabel42 = Put(this.panelWindowDis, "识别结果", new Label { AutoSize = true }, "skinLabel42", 0, 75, 0);
            this.panelWinD = Box(this.panelWindowDis, "panelWinD", 0, 105, 780, 310);
            this.radioStandard = Radio(this.panelWinD, "radioStandard", "标准模式", 0, 0);
            this.radioEnhance = Radio(this.panelWinD, "radioEnhance", "增强模式", 130, 0);
            this.textBoxAmount = Put(this.panelWinD, "按已知金额查找", new TextBox(), "textBoxAmount", 0, 30, 100);
            Btn(this.panelWinD, "skinButtonSearch", "查找", 210, 29, 60, this.skinButtonSearch_Click);
            Btn(this.panelWinD, "skinButtonReset", "重置", 280, 29, 60, this.skinButtonReset_Click);
            this.skinLabel27 = Put(this.panelWinD, null, new Label { AutoSize = true }, "skinLabel27", 350, 34, 0);
            this.flowLayoutPanel1 = Put(this.panelWinD, null, new FlowLayoutPanel { Height = 240, AutoScroll = true }, "flowLayoutPanel1", 0, 62, 770);
            this.panelSerialPortMonitor = Box(s, "panelSerialPortMonitor", 10, 80, 790, 420);
            this.combMonitorPort = Combo(this.panelSerialPortMonitor, "监听串口", "combMonitorPort", 0, 5, 100, false);
            Link(this.panelSerialPortMonitor, "lblMonitorPort", "刷新", 210, 9, this.lblMonitorPort_LinkClicked);
            Link(this.panelSerialPortMonitor, "linkReReg", "重新注册串口监听组件", 0, 40, this.linkReReg_LinkClicked);
            this.panelVirtualAerialPort = Box(s, "panelVirtualAerialPort", 10, 80, 790, 420);
            this.combInPort = Combo(this.panelVirtualAerialPort, "读取串口", "combInPort", 0, 5, 100, false);
            Link(this.panelVirtualAerialPort, "lblInPort", "刷新", 210, 9, this.lblInPort_LinkClicked);
            this.combOutPort = Combo(this.panelVirtualAerialPort, "转发串口", "combOutPort", 0, 37, 100, false);
            Link(this.panelVirtualAerialPort, "lblOutPort", "刷新", 210, 41, this.lblOutPort_LinkClicked);
            this.panelPictureDis = Box(s, "panelPictureDis", 10, 80, 790, 420);
            this.PicType1 = Radio(this.panelPictureDis, "PicType1", "本地摄像头", 0, 5);
            this.PicType2 = Radio(this.panelPictureDis, "PicType2", "远端摄像头", 130, 5);
            this.combOCRTypeTwo = Combo(this.panelPictureDis, "摄像头序号", "combOCRTypeTwo", 0, 35, 60, false, "0", "1", "2", "3");
            this.numPicSleepTime = Num(this.panelPictureDis, "识别间隔(毫秒)", "numPicSleepTime", 0, 67);
            this.chbPicGrayscale = Check(this.panelPictureDis, "chbPicGrayscale", "灰度处理", 0, 100);
            this.chbPicGrayscale.CheckedChanged += new System.EventHandler(this.chbPicGrayscale_CheckedChanged);
            this.checkBoxBlur = Check(this.panelPictureDis, "checkBoxBlur", "模糊处理", 0, 130);
            this.checkBoxBlur.CheckedChanged += new System.EventHandler(this.checkBoxBlur_CheckedChanged);
            this.numericUpDownBlurKernelSize = Num(this.panelPictureDis, "模糊核大小", "numericUpDownBlurKernelSize", 120, 128);
            this.numericUpDownBlurKernelSize.ValueChanged += new System.EventHandler(this.numericUpDownBlurKernelSize_ValueChanged);
            this.checkBoxThresh = Check(this.panelPictureDis, "checkBoxThresh", "二值化", 0, 160);
            this.checkBoxThresh.CheckedChanged += new System.EventHandler(this.checkBoxThresh_CheckedChanged);
            this.numericUpDownThreshSize = Num(this.panelPictureDis, "阈值", "numericUpDownThreshSize", 120, 158);
            this.numericUpDownThreshSize.ValueChanged += new System.EventHandler(this.numericUpDownThreshSize_ValueChanged);
            this.checkBoxIsFeatureOcr = Check(this.panelPictureDis, "checkBoxIsFeatureOcr", "特征比对", 0, 190);
            this.numericUpDownCompareHist = Num(this.panelPictureDis, "相似度", "numericUpDownCompareHist", 120, 188, 2);
            this.skinLabel34 = Put(this.panelPictureDis, null, new Label { AutoSize = true }, "skinLabel34", 310, 192, 0);
            this.pictureBoxWin = Put(this.panelPictureDis, null, new PictureBox { Height = 32, BorderStyle = BorderStyle.FixedSingle, Cursor = Cursors.Hand }, "pictureBoxWin", 0, 225, 32);
            this.pictureBoxWin.Click += new System.EventHandler(this.pictureBoxWin_Click);
            Put(this.panelPictureDis, null, new Label { Text = "点击左侧图标框选识别区域", AutoSize = true }, "labelWin", 40, 233, 0);
            Put(this.panelPictureDis, null, new Label { Text = "截取图像", AutoSize = true }, "labelPicture", 420, 12, 0);
            this.skinPictureBox1 = Put(this.panelPictureDis, null, new PictureBox { Height = 150, BorderStyle = BorderStyle.FixedSingle }, "skinPictureBox1", 420, 35, 300);
            Put(this.panelPictureDis, null, new Label { Text = "处理后图像", AutoSize = true }, "labelPreview", 420, 200, 0);
            this.skinPictureBox16 = Put(this.panelPictureDis, null, new PictureBox { Height = 150, BorderStyle = BorderStyle.FixedSingle }, "skinPictureBox16", 420, 223, 300);

            // Tab 2: general options, payment behaviour, network and account links.
            var g = AddPage(this.skintab, "tabPageGeneral", "常规设置");
            this.chkAutoStart = Check(g, "chkAutoStart", "开机自动启动", 10, 12);
            this.numDelayedStart = Num(g, "延迟启动(秒)", "numDelayedStart", 160, 10);
            this.chkShowKeyBoard = Check(g, "chkShowKeyBoard", "显示数字键盘", 10, 44);
            this.chkShowLed = Check(g, "chkShowLed", "显示悬浮窗", 10, 76);
            var ledModel = Box(g, "panelLedModel", 160, 72, 250, 28);
            Put(ledModel, null, new Label { Text = "悬浮窗样式", AutoSize = true }, "labelLedModel", 0, 6, 0);
            this.radioNormal = Radio(ledModel, "radioNormal", "标准", 100, 2, 75);
            this.radioSimplify = Radio(ledModel, "radioSimplify", "精简", 175, 2, 75);
            this.chkShowSuccess = Check(g, "chkShowSuccess", "显示支付成功", 10, 108);
            this.numShowSuccessClose = Num(g, "自动关闭(秒)", "numShowSuccessClose", 160, 106);
            this.chkIsVoice = Check(g, "chkIsVoice", "语音播报", 10, 140);
            this.chkReceiveOther = Check(g, "chkReceiveOther", "接收他人收款通知", 10, 172);
            this.chkReceiveOtherVoice = Check(g, "chkReceiveOtherVoice", "播报他人收款", 160, 172);
            this.chkReceiveOtherPrint = Check(g, "chkReceiveOtherPrint", "打印他人收款小票", 10, 204);
            this.numReceiveOtherPrintNum = Num(g, "打印份数", "numReceiveOtherPrintNum", 160, 202);
            this.chkCoupon = Check(g, "chkCoupon", "优惠券核销", 10, 236);
            this.chkInvoice = Check(g, "chkInvoice", "开具发票", 10, 268);
            this.txtInvoiceTitle = Put(g, "发票标题", new TextBox(), "txtInvoiceTitle", 160, 266, 140);
            this.numPayWait = Num(g, "支付等待(秒)", "numPayWait", 10, 300);
            this.numQueryInterval = Num(g, "查询间隔(毫秒)", "numQueryInterval", 10, 332);
            this.numScanToPayOverTime = Num(g, "扫码超时(毫秒)", "numScanToPayOverTime", 10, 364);
            this.chkIsAutoPay = Check(g, "chkIsAutoPay", "扫码后自动支付", 10, 396);
            this.chkIsScanToPay = Check(g, "chkIsScanToPay", "扫码打开收款", 160, 396);
            this.chkIsScanToRefund = Check(g, "chkIsScanToRefund", "扫码打开退款", 10, 428);
            this.chkPayIsFocus = Check(g, "chkPayIsFocus", "收款窗口获取焦点", 160, 428);
            this.chkOtherStr = Check(g, "chkOtherStr", "识别其他条码", 10, 460);
            this.chkJwCode = Check(g, "chkJwCode", "jwCode快捷方式", 160, 460);
            this.chkJwCode.CheckedChanged += new System.EventHandler(this.chkJwCode_CheckedChanged);
            this.txtMerchantName = Put(g, "商户名称", new TextBox(), "txtMerchantName", 420, 10, 200);
            this.txtStoreName = Put(g, "门店名称", new TextBox(), "txtStoreName", 420, 42, 200);
            var netLine = Box(g, "panelNetLine", 420, 72, 300, 28);
            Put(netLine, null, new Label { Text = "网络线路", AutoSize = true }, "labelNetLine", 0, 6, 0);
            this.radioButton1 = Radio(netLine, "radioButton1", "线路一", 100, 2, 75);
            this.radioButton2 = Radio(netLine, "radioButton2", "线路二", 180, 2, 75);
            this.chkProxy = Check(g, "chkProxy", "使用代理", 420, 108);
            this.txtProxyIp = Put(g, "代理地址", new TextBox(), "txtProxyIp", 420, 138, 140);
            this.txtProxyPort = Put(g, "代理端口", new TextBox(), "txtProxyPort", 420, 170, 60);
            Link(g, "linkLabel1", "测试代理", 600, 174, this.linkLabel1_LinkClicked);
            Link(g, "linkLabel5", "网络测试", 420, 210, this.linkLabel5_LinkClicked);
            this.skinLabel29 = Put(g, null, new Label { AutoSize = true }, "skinLabel29", 500, 210, 0);
            Link(g, "linkLabel7", "同步时间", 420, 242, this.linkLabel7_LinkClicked);
            Link(g, "linkLabel6", "设置退款密码", 420, 274, this.linkLabel6_LinkClicked);
            Link(g, "linkLabel2", "交易记录", 420, 306, this.linkLabel2_LinkClicked);
            Link(g, "linkRefresh", "刷新", 420, 338, this.linkRefresh_LinkClicked);
            var pagerControl = Put(g, null, new cashier_plug.ucontrol.PagerControl { Visible = false }, "PagerControl", 420, 370, 300);
            pagerControl.OnPageChanged += new System.EventHandler(this.PagerControl_OnPageChanged);

            // Tab 3: global hotkeys, "modifier|key" each.
            this.tabPageEx5 = AddPage(this.skintab, "tabPageEx5", "快捷键");
            AddHotKey(1, "打开收款", this.comb_1 = new ComboBox(), this.txt_1 = new TextBox());
            AddHotKey(2, "对账", this.comb_2 = new ComboBox(), this.txt_2 = new TextBox());
            AddHotKey(3, "补打小票", this.comb_3 = new ComboBox(), this.txt_3 = new TextBox());
            AddHotKey(4, "交班", this.comb_4 = new ComboBox(), this.txt_4 = new TextBox());
            AddHotKey(5, "退款", this.comb_5 = new ComboBox(), this.txt_5 = new TextBox());
            AddHotKey(6, "重启", this.comb_6 = new ComboBox(), this.txt_6 = new TextBox());
            AddHotKey(7, "交易记录", this.comb_7 = new ComboBox(), this.txt_7 = new TextBox());
            AddHotKey(8, "会员充值", this.comb_8 = new ComboBox(), this.txt_8 = new TextBox());
            AddHotKey(9, "清除券码", this.comb_9 = new ComboBox(), this.txt_9 = new TextBox());

            // Tab 4: key macros after payment, one page per channel (index order is read by the code).
            this.skinTabPage2 = AddPage(this.skintab, "skinTabPage2", "自动按键");
            this.chbAutoPressKey = Check(this.skinTabPage2, "chbAutoPressKey", "支付成功后自动按键", 10, 12);
            this.numKeySpace = Num(this.skinTabPage2, "按键间隔(毫秒)", "numKeySpace", 220, 10);
            this.tabControl1 = Put(this.skinTabPage2, null, new TabControl { Height = 465 }, "tabControl1", 10, 42, 790);
            var tabPageAli = AddChannel("支付宝", "ali", this.comb_ali_InputMoney = new ComboBox(), "linkLabelAli", this.linkLabelAli_LinkClicked);
            var tabPageWx = AddChannel("微信", "wx", this.comb_wx_InputMoney = new ComboBox(), "linkLabelWx", this.linkLabelWx_LinkClicked);
            var tabPageUnionpay = AddChannel("银联", "unionpay", this.comb_unionpay_InputMoney = new ComboBox(), "linkLabel3", this.linkLabel3_LinkClicked);
            var tabPageYi = AddChannel("翼支付", "yi", this.comb_yi_InputMoney = new ComboBox(), "linkLabel4", this.linkLabel4_LinkClicked);
            var tabPageVip = AddChannel("会员", "vip", this.comb_vip_InputMoney = new ComboBox(), "linkLabel8", this.linkLabel8_LinkClicked);

            AddStep(tabPageAli, "ali", 1, this.comb_ali_1 = new ComboBox(), this.txt_ali_1 = new TextBox());
            AddStep(tabPageAli, "ali", 2, this.comb_ali_2 = new ComboBox(), this.txt_ali_2 = new TextBox());
            AddStep(tabPageAli, "ali", 3, this.comb_ali_3 = new ComboBox(), this.txt_ali_3 = new TextBox());
            AddStep(tabPageAli, "ali", 4, this.comb_ali_4 = new ComboBox(), this.txt_ali_4 = new TextBox());
            AddStep(tabPageAli, "ali", 5, this.comb_ali_5 = new ComboBox(), this.txt_ali_5 = new TextBox());
            AddStep(tabPageAli, "ali", 6, this.comb_ali_6 = new ComboBox(), this.txt_ali_6 = new TextBox());
            AddStep(tabPageAli, "ali", 7, this.comb_ali_7 = new ComboBox(), this.txt_ali_7 = new TextBox());
            AddStep(tabPageAli, "ali", 8, this.comb_ali_8 = new ComboBox(), this.txt_ali_8 = new TextBox());
            AddStep(tabPageAli, "ali", 9, this.comb_ali_9 = new ComboBox(), this.txt_ali_9 = new TextBox());
            AddStep(tabPageAli, "ali", 10, this.comb_ali_10 = new ComboBox(), this.txt_ali_10 = new TextBox());
            AddStep(tabPageAli, "ali", 11, this.comb_ali_11 = new ComboBox(), this.txt_ali_11 = new TextBox());
            AddStep(tabPageAli, "ali", 12, this.comb_ali_12 = new ComboBox(), this.txt_ali_12 = new TextBox());
            AddStep(tabPageAli, "ali", 13, this.comb_ali_13 = new ComboBox(), this.txt_ali_13 = new TextBox());
            AddStep(tabPageAli, "ali", 14, this.comb_ali_14 = new ComboBox(), this.txt_ali_14 = new TextBox());

            AddStep(tabPageWx, "wx", 1, this.comb_wx_1 = new ComboBox(), this.txt_wx_1 = new TextBox());
            AddStep(tabPageWx, "wx", 2, this.comb_wx_2 = new ComboBox(), this.txt_wx_2 = new TextBox());
            AddStep(tabPageWx, "wx", 3, this.comb_wx_3 = new ComboBox(), this.txt_wx_3 = new TextBox());
            AddStep(tabPageWx, "wx", 4, this.comb_wx_4 = new ComboBox(), this.txt_wx_4 = new TextBox());
            AddStep(tabPageWx, "wx", 5, this.comb_wx_5 = new ComboBox(), this.txt_wx_5 = new TextBox());
            AddStep(tabPageWx, "wx", 6, this.comb_wx_6 = new ComboBox(), this.txt_wx_6 = new TextBox());
            AddStep(tabPageWx, "wx", 7, this.comb_wx_7 = new ComboBox(), this.txt_wx_7 = new TextBox());
            AddStep(tabPageWx, "wx", 8, this.comb_wx_8 = new ComboBox(), this.txt_wx_8 = new TextBox());
            AddStep(tabPageWx, "wx", 9, this.comb_wx_9 = new ComboBox(), this.txt_wx_9 = new TextBox());
            AddStep(tabPageWx, "wx", 10, this.comb_wx_10 = new ComboBox(), this.txt_wx_10 = new TextBox());
            AddStep(tabPageWx, "wx", 11, this.comb_wx_11 = new ComboBox(), this.txt_wx_11 = new TextBox());
            AddStep(tabPageWx, "wx", 12, this.comb_wx_12 = new ComboBox(), this.txt_wx_12 = new TextBox());
            AddStep(tabPageWx, "wx", 13, this.comb_wx_13 = new ComboBox(), this.txt_wx_13 = new TextBox());
            AddStep(tabPageWx, "wx", 14, this.comb_wx_14 = new ComboBox(), this.txt_wx_14 = new TextBox());

            AddStep(tabPageUnionpay, "unionpay", 1, this.comb_unionpay_1 = new ComboBox(), this.txt_unionpay_1 = new TextBox());
            AddStep(tabPageUnionpay, "unionpay", 2, this.comb_unionpay_2 = new ComboBox(), this.txt_unionpay_2 = new TextBox());
            AddStep(tabPageUnionpay, "unionpay", 3, this.comb_unionpay_3 = new ComboBox(), this.txt_unionpay_3 = new TextBox());
            AddStep(tabPageUnionpay, "unionpay", 4, this.comb_unionpay_4 = new ComboBox(), this.txt_unionpay_4 = new TextBox());
            AddStep(tabPageUnionpay, "unionpay", 5, this.comb_unionpay_5 = new ComboBox(), this.txt_unionpay_5 = new TextBox());
            AddStep(tabPageUnionpay, "unionpay", 6, this.comb_unionpay_6 = new ComboBox(), this.txt_unionpay_6 = new TextBox());
            AddStep(tabPageUnionpay, "unionpay", 7, this.comb_unionpay_7 = new ComboBox(), this.txt_unionpay_7 = new TextBox());
            AddStep(tabPageUnionpay, "unionpay", 8, this.comb_unionpay_8 = new ComboBox(), this.txt_unionpay_8 = new TextBox());
            AddStep(tabPageUnionpay, "unionpay", 9, this.comb_unionpay_9 = new ComboBox(), this.txt_unionpay_9 = new TextBox());
            AddStep(tabPageUnionpay, "unionpay", 10, this.comb_unionpay_10 = new ComboBox(), this.txt_unionpay_10 = new TextBox());
            AddStep(tabPageUnionpay, "unionpay", 11, this.comb_unionpay_11 = new ComboBox(), this.txt_unionpay_11 = new TextBox());
            AddStep(tabPageUnionpay, "unionpay", 12, this.comb_unionpay_12 = new ComboBox(), this.txt_unionpay_12 = new TextBox());
            AddStep(tabPageUnionpay, "unionpay", 13, this.comb_unionpay_13 = new ComboBox(), this.txt_unionpay_13 = new TextBox());
            AddStep(tabPageUnionpay, "unionpay", 14, this.comb_unionpay_14 = new ComboBox(), this.txt_unionpay_14 = new TextBox());

            AddStep(tabPageYi, "yi", 1, this.comb_yi_1 = new ComboBox(), this.txt_yi_1 = new TextBox());
            AddStep(tabPageYi, "yi", 2, this.comb_yi_2 = new ComboBox(), this.txt_yi_2 = new TextBox());
            AddStep(tabPageYi, "yi", 3, this.comb_yi_3 = new ComboBox(), this.txt_yi_3 = new TextBox());
            AddStep(tabPageYi, "yi", 4, this.comb_yi_4 = new ComboBox(), this.txt_yi_4 = new TextBox());
            AddStep(tabPageYi, "yi", 5, this.comb_yi_5 = new ComboBox(), this.txt_yi_5 = new TextBox());
            AddStep(tabPageYi, "yi", 6, this.comb_yi_6 = new ComboBox(), this.txt_yi_6 = new TextBox());
            AddStep(tabPageYi, "yi", 7, this.comb_yi_7 = new ComboBox(), this.txt_yi_7 = new TextBox());
            AddStep(tabPageYi, "yi", 8, this.comb_yi_8 = new ComboBox(), this.txt_yi_8 = new TextBox());
            AddStep(tabPageYi, "yi", 9, this.comb_yi_9 = new ComboBox(), this.txt_yi_9 = new TextBox());
            AddStep(tabPageYi, "yi", 10, this.comb_yi_10 = new ComboBox(), this.txt_yi_10 = new TextBox());
            AddStep(tabPageYi, "yi", 11, this.comb_yi_11 = new ComboBox(), this.txt_yi_11 = new TextBox());
            AddStep(tabPageYi, "yi", 12, this.comb_yi_12 = new ComboBox(), this.txt_yi_12 = new TextBox());
            AddStep(tabPageYi, "yi", 13, this.comb_yi_13 = new ComboBox(), this.txt_yi_13 = new TextBox());
            AddStep(tabPageYi, "yi", 14, this.comb_yi_14 = new ComboBox(), this.txt_yi_14 = new TextBox());

            AddStep(tabPageVip, "vip", 1, this.comb_vip_1 = new ComboBox(), this.txt_vip_1 = new TextBox());
            AddStep(tabPageVip, "vip", 2, this.comb_vip_2 = new ComboBox(), this.txt_vip_2 = new TextBox());
            AddStep(tabPageVip, "vip", 3, this.comb_vip_3 = new ComboBox(), this.txt_vip_3 = new TextBox());
            AddStep(tabPageVip, "vip", 4, this.comb_vip_4 = new ComboBox(), this.txt_vip_4 = new TextBox());
            AddStep(tabPageVip, "vip", 5, this.comb_vip_5 = new ComboBox(), this.txt_vip_5 = new TextBox());
            AddStep(tabPageVip, "vip", 6, this.comb_vip_6 = new ComboBox(), this.txt_vip_6 = new TextBox());
            AddStep(tabPageVip, "vip", 7, this.comb_vip_7 = new ComboBox(), this.txt_vip_7 = new TextBox());
            AddStep(tabPageVip, "vip", 8, this.comb_vip_8 = new ComboBox(), this.txt_vip_8 = new TextBox());
            AddStep(tabPageVip, "vip", 9, this.comb_vip_9 = new ComboBox(), this.txt_vip_9 = new TextBox());
            AddStep(tabPageVip, "vip", 10, this.comb_vip_10 = new ComboBox(), this.txt_vip_10 = new TextBox());
            AddStep(tabPageVip, "vip", 11, this.comb_vip_11 = new ComboBox(), this.txt_vip_11 = new TextBox());
            AddStep(tabPageVip, "vip", 12, this.comb_vip_12 = new ComboBox(), this.txt_vip_12 = new TextBox());
            AddStep(tabPageVip, "vip", 13, this.comb_vip_13 = new ComboBox(), this.txt_vip_13 = new TextBox());
            AddStep(tabPageVip, "vip", 14, this.comb_vip_14 = new ComboBox(), this.txt_vip_14 = new TextBox());

            // Tab 5: cloud printing of online orders.
            var c = AddPage(this.skintab, "tabPageCloud", "云打印");
            this.chkCloudPrint = Check(c, "chkCloudPrint", "开启云打印", 10, 12);
            this.chkCloudPrint.CheckedChanged += new System.EventHandler(this.chkCloudPrint_CheckedChanged);
            this.panel2 = Box(c, "panel2", 10, 42, 790, 465);
            this.pictureBox3 = Put(this.panel2, null, new PictureBox { Height = 150, BorderStyle = BorderStyle.FixedSingle }, "pictureBox3", 0, 0, 150);
            this.lblDeviceId = Put(this.panel2, "设备ID", new Label { AutoSize = true }, "lblDeviceId", 170, 5, 0);
            this.lblDeviceName = Put(this.panel2, "设备名称", new Label { AutoSize = true }, "lblDeviceName", 170, 35, 0);
            this.lblDeviceType = Put(this.panel2, "设备类型", new Label { AutoSize = true }, "lblDeviceType", 170, 65, 0);
            this.lblDeviceBrand = Put(this.panel2, "设备品牌", new Label { AutoSize = true }, "lblDeviceBrand", 170, 95, 0);
            this.btnDeviceReg = Btn(this.panel2, "btnDeviceReg", "设备注册", 170, 122, 90, this.btnDeviceReg_Click);
            this.btnDeviceSub = Btn(this.panel2, "btnDeviceSub", "设备订阅", 270, 122, 90, this.btnDeviceSub_Click);
            this.btnUnBind = Btn(this.panel2, "btnUnBind", "设备解绑", 370, 122, 90, this.btnUnBind_Click);
            this.numPosPrintNum = Num(this.panel2, "打印份数", "numPosPrintNum", 0, 170);
            this.cmbPrintPageType = Combo(this.panel2, "纸张宽度", "cmbPrintPageType", 0, 202, 80, false, "58", "80");
            this.chbShowCompactLayout = Check(this.panel2, "chbShowCompactLayout", "紧凑排版", 0, 236);
            this.numLeftMargin = Num(this.panel2, "左边距", "numLeftMargin", 0, 266);
            this.numPrintEmpty = Num(this.panel2, "尾部空行", "numPrintEmpty", 0, 298);
            this.numFontSize = Num(this.panel2, "字体大小", "numFontSize", 0, 330);
            this.numHeight = Num(this.panel2, "行高", "numHeight", 0, 362);
            this.chbShowQRCode = Check(this.panel2, "chbShowQRCode", "打印二维码", 300, 172);
            this.chbShowBarCode = Check(this.panel2, "chbShowBarCode", "打印条码", 300, 204);
            this.txtQrCodeTitle = Put(this.panel2, "二维码标题", new TextBox(), "txtQrCodeTitle", 300, 234, 200);
            Btn(this.panel2, "skinButton4", "测试支付小票", 300, 280, 120, this.skinButton4_Click);
            Btn(this.panel2, "skinButton2", "测试自提单", 300, 315, 120, this.skinButton2_Click);
            Btn(this.panel2, "skinButton3", "测试外卖单", 300, 350, 120, this.skinButton3_Click);

            this.Load += new System.EventHandler(this.Setting_Load);
            this.VisibleChanged += new System.EventHandler(this.Setting_VisibleChanged);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Adds <paramref name="control"/> to <paramref name="parent"/> at (x, y), with a caption label in
        /// front of it when <paramref name="caption"/> is given. A width of 0 keeps the control's own size.
        /// </summary>
        private static T Put<T>(Control parent, string caption, T control, string name, int x, int y, int width, int captionWidth = CaptionWidth) where T : Control
        {
            if (caption != null)
            {
                parent.Controls.Add(new Label { Text = caption, AutoSize = false, Size = new Size(captionWidth - 4, 20), Location = new Point(x, y + 3) });
                x += captionWidth;
            }
            control.Name = name;
            control.Location = new Point(x, y);
            if (width > 0)
            {
                control.Width = width;
            }
            parent.Controls.Add(control);
            return control;
        }

        private static TabPage AddPage(TabControl tabs, string name, string text)
        {
            var page = new TabPage { Name = name, Text = text, UseVisualStyleBackColor = true };
            tabs.TabPages.Add(page);
            return page;
        }

        private static Panel Box(Control parent, string name, int x, int y, int width, int height)
        {
            return Put(parent, null, new Panel { Height = height }, name, x, y, width);
        }

        private static CheckBox Check(Control parent, string name, string text, int x, int y)
        {
            return Put(parent, null, new CheckBox { Text = text, AutoSize = true }, name, x, y, 0);
        }

        private static RadioButton Radio(Control parent, string name, string text, int x, int y, int width = 110)
        {
            return Put(parent, null, new RadioButton { Text = text }, name, x, y, width);
        }

        private static Button Btn(Control parent, string name, string text, int x, int y, int width, System.EventHandler click)
        {
            var button = Put(parent, null, new Button { Text = text, Height = 26, UseVisualStyleBackColor = true }, name, x, y, width);
            button.Click += click;
            return button;
        }

        private static LinkLabel Link(Control parent, string name, string text, int x, int y, LinkLabelLinkClickedEventHandler click)
        {
            var link = Put(parent, null, new LinkLabel { Text = text, AutoSize = true }, name, x, y, 0);
            link.LinkClicked += click;
            return link;
        }

        private static ComboBox Combo(Control parent, string caption, string name, int x, int y, int width, bool list, params string[] items)
        {
            var combo = Put(parent, caption, new ComboBox { DropDownStyle = list ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown }, name, x, y, width);
            combo.Items.AddRange(items);
            return combo;
        }

        private static NumericUpDown Num(Control parent, string caption, string name, int x, int y, int decimals = 0)
        {
            return Put(parent, caption, new NumericUpDown { Maximum = 100000, DecimalPlaces = decimals, Increment = decimals == 0 ? 1M : 0.01M }, name, x, y, 80);
        }

        /// <summary>Row <paramref name="n"/> of the hotkey page: modifier list comb_n and key box txt_n.</summary>
        private void AddHotKey(int n, string caption, ComboBox comb, TextBox txt)
        {
            int y = 15 + (n - 1) * 34;
            comb.DropDownStyle = ComboBoxStyle.DropDownList;
            Put(this.tabPageEx5, caption, comb, "comb_" + n, 10, y, 90);
            Put(this.tabPageEx5, null, txt, "txt_" + n, 205, y, 120);
        }

        /// <summary>
        /// A channel page of tabControl1: the money-input step, its reset link and (through AddStep)
        /// the 14 steps, all placed straight on the page, where the load, save and reset code looks.
        /// </summary>
        private TabPage AddChannel(string title, string channel, ComboBox inputMoney, string resetName, LinkLabelLinkClickedEventHandler reset)
        {
            var page = AddPage(this.tabControl1, "tabPage_" + channel, title);
            var items = new string[15];
            items[0] = "-1";
            for (int i = 1; i < items.Length; i++)
            {
                items[i] = i.ToString();
            }
            Put(page, "输入金额步骤", inputMoney, "comb_" + channel + "_InputMoney", 10, 10, 60);
            inputMoney.Items.AddRange(items);
            Link(page, resetName, "重置", 200, 14, reset);
            return page;
        }

        /// <summary>
        /// Step <paramref name="step"/> of a channel: modifier comb_{channel}_{step}, key or point
        /// txt_{channel}_{step} and the point picker pic_{channel}_{step}, in two columns of seven.
        /// </summary>
        private void AddStep(TabPage page, string channel, int step, ComboBox comb, TextBox txt)
        {
            int x = step <= 7 ? 10 : 400;
            int y = 45 + (step - 1) % 7 * 32;
            string suffix = "_" + channel + "_" + step;
            comb.DropDownStyle = ComboBoxStyle.DropDownList;
            Put(page, "步骤" + step, comb, "comb" + suffix, x, y, 80, 50);
            Put(page, null, txt, "txt" + suffix, x + 140, y, 150);
            Put(page, null, new PictureBox { Height = 22, BorderStyle = BorderStyle.FixedSingle, BackColor = Color.LightSteelBlue, Cursor = Cursors.Hand }, "pic" + suffix, x + 296, y, 24);
        }

        private PictureBox skinPictureBox4, skinPictureBox1, skinPictureBox16, pictureBox3, pictureBoxWin;
        private Label lblMerchant, skinLabel17, skinLabel27, skinLabel29, skinLabel34, skinLabel42;
        private Label lblDeviceId, lblDeviceName, lblDeviceType, lblDeviceBrand;
        private LinkLabel lblActive;
        private Button btnSave, btnDeviceReg, btnDeviceSub, btnUnBind;
        private TabControl skintab, tabControl1;
        private TabPage tabPageEx5, skinTabPage2;
        private Panel panelDrive, panelLPT, panelCom, panelUSB, panelNet;
        private Panel panelProcessDis, panelWindowDis, panelWinD, panelSerialPortMonitor, panelVirtualAerialPort, panelPictureDis, panel2;
        private FlowLayoutPanel flowLayoutPanel1;
        private ComboBox combPrintType, combTicketType, combPrintDrive, combPrintLPT, combPrintCom, combPrintComRate, combPrintUSB, combVirtualSerialOutPort;
        private ComboBox combMoneySyncType, combParsingWay, combMonitorPort, combInPort, combOutPort, combOCRTypeTwo, cmbPrintPageType;
        private TextBox textBoxIP, textBoxIPPort, txtQrTitle, txtPrintTopMes, txtPrintEndMes, txtSyncAmountKey, txtSyncAmountWins, txtProcessName, textBoxAmount;
        private TextBox txtInvoiceTitle, txtMerchantName, txtStoreName, txtProxyIp, txtProxyPort, txtQrCodeTitle;
        private CheckBox chkIsPrintTicket, chkRefundPrint, chkCutPaper, chkPrintBoost, chkIsPrintBarCode, chkIsPrintQrCode, chkHasTicketHead, chkHasTicketTail, chkVirtualSerialPort;
        private CheckBox chbPicGrayscale, checkBoxBlur, checkBoxThresh, checkBoxIsFeatureOcr;
        private CheckBox chkAutoStart, chkShowKeyBoard, chkShowLed, chkShowSuccess, chkIsVoice, chkReceiveOther, chkReceiveOtherVoice, chkReceiveOtherPrint, chkCoupon, chkInvoice;
        private CheckBox chkIsAutoPay, chkIsScanToPay, chkIsScanToRefund, chkPayIsFocus, chkOtherStr, chkJwCode, chkProxy, chbAutoPressKey;
        private CheckBox chkCloudPrint, chbShowCompactLayout, chbShowQRCode, chbShowBarCode;
        private RadioButton WinType1, WinType2, radioStandard, radioEnhance, PicType1, PicType2, radioNormal, radioSimplify, radioButton1, radioButton2;
        private NumericUpDown numPrintNum, numPrintEndLine, numRefundTipNum, numLeftMarginA, numHeightA, numFontSizeA, numPicSleepTime;
        private NumericUpDown numericUpDownBlurKernelSize, numericUpDownThreshSize, numericUpDownCompareHist;
        private NumericUpDown numDelayedStart, numShowSuccessClose, numReceiveOtherPrintNum, numPayWait, numQueryInterval, numScanToPayOverTime, numKeySpace;
        private NumericUpDown numPosPrintNum, numLeftMargin, numPrintEmpty, numFontSize, numHeight;
        private ComboBox comb_1, comb_2, comb_3, comb_4, comb_5, comb_6, comb_7, comb_8, comb_9;
        private TextBox txt_1, txt_2, txt_3, txt_4, txt_5, txt_6, txt_7, txt_8, txt_9;
        private ComboBox comb_ali_1, comb_ali_2, comb_ali_3, comb_ali_4, comb_ali_5, comb_ali_6, comb_ali_7, comb_ali_8, comb_ali_9, comb_ali_10, comb_ali_11, comb_ali_12, comb_ali_13, comb_ali_14, comb_ali_InputMoney;
        private TextBox txt_ali_1, txt_ali_2, txt_ali_3, txt_ali_4, txt_ali_5, txt_ali_6, txt_ali_7, txt_ali_8, txt_ali_9, txt_ali_10, txt_ali_11, txt_ali_12, txt_ali_13, txt_ali_14;
        private ComboBox comb_wx_1, comb_wx_2, comb_wx_3, comb_wx_4, comb_wx_5, comb_wx_6, comb_wx_7, comb_wx_8, comb_wx_9, comb_wx_10, comb_wx_11, comb_wx_12, comb_wx_13, comb_wx_14, comb_wx_InputMoney;
        private TextBox txt_wx_1, txt_wx_2, txt_wx_3, txt_wx_4, txt_wx_5, txt_wx_6, txt_wx_7, txt_wx_8, txt_wx_9, txt_wx_10, txt_wx_11, txt_wx_12, txt_wx_13, txt_wx_14;
        private ComboBox comb_unionpay_1, comb_unionpay_2, comb_unionpay_3, comb_unionpay_4, comb_unionpay_5, comb_unionpay_6, comb_unionpay_7, comb_unionpay_8, comb_unionpay_9, comb_unionpay_10, comb_unionpay_11, comb_unionpay_12, comb_unionpay_13, comb_unionpay_14, comb_unionpay_InputMoney;
        private TextBox txt_unionpay_1, txt_unionpay_2, txt_unionpay_3, txt_unionpay_4, txt_unionpay_5, txt_unionpay_6, txt_unionpay_7, txt_unionpay_8, txt_unionpay_9, txt_unionpay_10, txt_unionpay_11, txt_unionpay_12, txt_unionpay_13, txt_unionpay_14;
        private ComboBox comb_yi_1, comb_yi_2, comb_yi_3, comb_yi_4, comb_yi_5, comb_yi_6, comb_yi_7, comb_yi_8, comb_yi_9, comb_yi_10, comb_yi_11, comb_yi_12, comb_yi_13, comb_yi_14, comb_yi_InputMoney;
        private TextBox txt_yi_1, txt_yi_2, txt_yi_3, txt_yi_4, txt_yi_5, txt_yi_6, txt_yi_7, txt_yi_8, txt_yi_9, txt_yi_10, txt_yi_11, txt_yi_12, txt_yi_13, txt_yi_14;
        private ComboBox comb_vip_1, comb_vip_2, comb_vip_3, comb_vip_4, comb_vip_5, comb_vip_6, comb_vip_7, comb_vip_8, comb_vip_9, comb_vip_10, comb_vip_11, comb_vip_12, comb_vip_13, comb_vip_14, comb_vip_InputMoney;
        private TextBox txt_vip_1, txt_vip_2, txt_vip_3, txt_vip_4, txt_vip_5, txt_vip_6, txt_vip_7, txt_vip_8, txt_vip_9, txt_vip_10, txt_vip_11, txt_vip_12, txt_vip_13, txt_vip_14;
    }
}
