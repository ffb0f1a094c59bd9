using System.Collections.Generic;

namespace cashier_common.util
{
    /// <summary>
    /// The program settings (Config.setting, config/setting.json). A fresh install gets the
    /// defaults below.
    /// </summary>
    public class SettingInfo
    {
        /// <summary>使用代理</summary>
        public bool Proxy { get; set; }
        /// <summary>代理地址</summary>
        public string ProxyIp { get; set; } = "";
        /// <summary>代理端口</summary>
        public string ProxyPort { get; set; } = "";
        /// <summary>网络线路（1 或 2）</summary>
        public int NetLine { get; set; } = 1;
        /// <summary>语音播报</summary>
        public bool IsVoice { get; set; } = true;
        /// <summary>支付等待时间（秒）</summary>
        public int PayWait { get; set; } = 30;
        /// <summary>支付查询间隔（毫秒）</summary>
        public int QueryInterval { get; set; } = 2000;
        /// <summary>退款调试：1 视退款中为成功</summary>
        public int SkipRefundCheck { get; set; } = 0;
        /// <summary>单品核销</summary>
        public bool couponVerification { get; set; }
        /// <summary>核销码最低长度</summary>
        public int couponCodeLenght { get; set; } = 10;
        /// <summary>显示数字键盘</summary>
        public bool ShowKeyBoard { get; set; }
        /// <summary>收款窗口位置X（0 居中）</summary>
        public int PayX { get; set; }
        /// <summary>收款窗口位置Y（0 居中）</summary>
        public int PayY { get; set; }
        /// <summary>收款窗口获取焦点</summary>
        public bool PayIsFocus { get; set; } = true;
        /// <summary>扫码后自动支付</summary>
        public bool ScanAutoPay { get; set; } = true;
        /// <summary>扫码打开收款窗口</summary>
        public bool ScanOpenPay { get; set; }
        /// <summary>扫码打开退款窗口</summary>
        public bool ScanToRefund { get; set; }
        /// <summary>扫码枪按键间隔（毫秒）</summary>
        public int ScanOverTime { get; set; } = 50;
        /// <summary>付款码含其他字符</summary>
        public bool OtherStr { get; set; }
        /// <summary>显示支付成功提示</summary>
        public bool ShowSuccess { get; set; } = true;
        /// <summary>成功提示自动关闭（秒）</summary>
        public int ShowSuccessClose { get; set; } = 3;
        /// <summary>打印支付小票</summary>
        public bool IsPrintPayTicket { get; set; } = true;
        /// <summary>打印退款小票</summary>
        public bool IsPrintRefundTicket { get; set; } = true;
        /// <summary>小票打印开票二维码</summary>
        public bool Invoice { get; set; }
        /// <summary>开票二维码标题</summary>
        public string InvoiceTitle { get; set; } = "扫码开具发票";
        /// <summary>支付后自动按键</summary>
        public bool AutoPressKey { get; set; }
        /// <summary>按键间隔（毫秒）</summary>
        public int KeySpace { get; set; } = 200;
        /// <summary>支付宝按键宏</summary>
        public PressKey AlipayPressKeyObj { get; set; } = new PressKey();
        /// <summary>微信按键宏</summary>
        public PressKey WxpayPressKeyObj { get; set; } = new PressKey();
        /// <summary>银联按键宏</summary>
        public PressKey UnionpayPressKeyObj { get; set; } = new PressKey();
        /// <summary>翼支付按键宏</summary>
        public PressKey YipayPressKeyObj { get; set; } = new PressKey();
        /// <summary>会员充值按键宏</summary>
        public PressKey VipPressKeyObj { get; set; } = new PressKey();
        /// <summary>支付宝按键宏（JSON）</summary>
        public string AlipayPressKey { get; set; } = "";
        /// <summary>微信按键宏（JSON）</summary>
        public string WxpayPressKey { get; set; } = "";
        /// <summary>银联按键宏（JSON）</summary>
        public string UnionpayPressKey { get; set; } = "";
        /// <summary>翼支付按键宏（JSON）</summary>
        public string YipayPressKey { get; set; } = "";
        /// <summary>会员充值按键宏（JSON）</summary>
        public string VipPressKey { get; set; } = "";
        /// <summary>交班窗口 Esc/Enter 热键</summary>
        public bool jwCode { get; set; }
        /// <summary>本班开始时间（yyyy-MM-dd HH:mm:ss）</summary>
        public string ChangeShiftsStartTime { get; set; } = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
        /// <summary>热键：收款（"修饰键|键"）</summary>
        public string ShowPay { get; set; } = "无|";
        /// <summary>热键：账单</summary>
        public string Account { get; set; } = "无|";
        /// <summary>热键：补打小票</summary>
        public string MakePrint { get; set; } = "无|";
        /// <summary>热键：交班</summary>
        public string ChangeShifts { get; set; } = "无|";
        /// <summary>热键：退款</summary>
        public string Refund { get; set; } = "无|";
        /// <summary>热键：重启</summary>
        public string Restart { get; set; } = "无|";
        /// <summary>热键：交易记录</summary>
        public string Record { get; set; } = "无|";
        /// <summary>热键：会员充值</summary>
        public string MemberRecharge { get; set; } = "无|";
        /// <summary>热键：清空核销商品码</summary>
        public string ClearGoodsBarCode { get; set; } = "无|";
        /// <summary>浮窗样式（1 标准，2 精简）</summary>
        public int LedModel { get; set; } = 1;
        /// <summary>浮窗位置X（0 默认）</summary>
        public int LedX { get; set; }
        /// <summary>浮窗位置Y（0 默认）</summary>
        public int LedY { get; set; }
        /// <summary>显示浮窗</summary>
        public bool ShowLED { get; set; } = true;
        /// <summary>开机启动</summary>
        public bool AutoStart { get; set; }
        /// <summary>延迟启动（秒）</summary>
        public int DelayedStart { get; set; }
        /// <summary>接收其他收款通知</summary>
        public bool receiveOther { get; set; }
        /// <summary>其他收款语音</summary>
        public bool receiveOtherVoice { get; set; }
        /// <summary>其他收款打印</summary>
        public bool receiveOtherPrint { get; set; }
        /// <summary>其他收款打印份数</summary>
        public int receiveOtherPrintNum { get; set; } = 1;
        /// <summary>金额同步方式（Config.SyncMoneyType）</summary>
        public int MoneySyncType { get; set; } = (int)Config.SyncMoneyType.None;
        /// <summary>窗口取数配置（JSON）</summary>
        public string winConfigStr { get; set; } = "";
        /// <summary>窗口取数：1 固定位置，2 跟随窗口</summary>
        public int WinType { get; set; } = 1;
        /// <summary>窗口取数模式：1 标准，2 增强</summary>
        public int WinMode { get; set; } = 1;
        /// <summary>取数窗口的进程名</summary>
        public string WinProcessName { get; set; } = "";
        /// <summary>进程取数的进程名</summary>
        public string ProcessName { get; set; } = "";
        /// <summary>虚拟串口：输入端口</summary>
        public string InPort { get; set; } = "";
        /// <summary>虚拟串口：输出端口（顾显）</summary>
        public string OutPort { get; set; } = "";
        /// <summary>串口监听端口</summary>
        public string MonitorPort { get; set; } = "";
        /// <summary>金额解析方式（0 规则2，其他 规则1）</summary>
        public int ParsingWay { get; set; } = 1;
        /// <summary>结算窗口按键</summary>
        public string SyncAmountKey { get; set; } = "";
        /// <summary>结算窗口标题</summary>
        public string SyncAmountWins { get; set; } = "";
        /// <summary>截图方式（1 WinAPI）</summary>
        public int WasShot { get; set; } = 0;
        /// <summary>OCR特征识别</summary>
        public bool IsFeatureOcr { get; set; }
        /// <summary>OCR来源（0 屏幕，5 摄像头）</summary>
        public int OCRType { get; set; } = 0;
        /// <summary>OCR摄像头序号</summary>
        public int OCRTypeTwo { get; set; } = 0;
        /// <summary>OCR取图间隔（毫秒）</summary>
        public int PicSleepTime { get; set; } = 1000;
        /// <summary>OCR灰度</summary>
        public bool PicGrayscale { get; set; } = true;
        /// <summary>OCR模糊</summary>
        public bool Blur { get; set; }
        /// <summary>OCR模糊核大小</summary>
        public int BlurKernelSize { get; set; } = 3;
        /// <summary>OCR二值化</summary>
        public bool Thresh { get; set; }
        /// <summary>OCR二值化阈值</summary>
        public int ThreshSize { get; set; } = 127;
        /// <summary>OCR相似图跳过阈值</summary>
        public string CompareHist { get; set; } = "0.99";
        /// <summary>打印方式（PrintType）</summary>
        public int PrintType { get; set; } = 0;
        /// <summary>打印机（驱动名、LPTn、COMn、USB 名或 IP）</summary>
        public string Printer { get; set; } = "";
        /// <summary>串口打印波特率</summary>
        public string BaudRate { get; set; } = "9600";
        /// <summary>网络打印端口</summary>
        public string PrintPort { get; set; } = "9100";
        /// <summary>USB打印机列表</summary>
        public List<string> UsbPrintList { get; set; } = new List<string>();
        /// <summary>USB打印机设备路径</summary>
        public string UsbPrinterDevicePath { get; set; } = "";
        /// <summary>切纸</summary>
        public bool CutPaper { get; set; } = true;
        /// <summary>虚拟串口打印</summary>
        public bool VirtualSerialPort { get; set; }
        /// <summary>虚拟串口打印输出端口</summary>
        public string VirtualSerialOutPort { get; set; } = "";
        /// <summary>票尾空行</summary>
        public int PrintEndLine { get; set; } = 3;
        /// <summary>打印份数</summary>
        public int PrintNum { get; set; } = 1;
        /// <summary>纸宽（58/76/80）</summary>
        public string TicketType { get; set; } = "58";
        /// <summary>退款小票份数</summary>
        public int RefundTipNum { get; set; } = 1;
        /// <summary>打印条码</summary>
        public bool IsPrintBarCode { get; set; } = true;
        /// <summary>打印二维码</summary>
        public bool IsPrintQrCode { get; set; }
        /// <summary>二维码标题</summary>
        public string QrCodeTitle { get; set; } = "";
        /// <summary>打印票头</summary>
        public bool HasTicketHead { get; set; }
        /// <summary>打印票尾</summary>
        public bool HasTicketTail { get; set; }
        /// <summary>票头内容</summary>
        public string PrintTopMes { get; set; } = "";
        /// <summary>票尾内容</summary>
        public string PrintEndMes { get; set; } = "";
        /// <summary>加粗打印</summary>
        public bool PrintBoost { get; set; }
        /// <summary>驱动打印左边距</summary>
        public int LeftMargin { get; set; } = 0;
        /// <summary>驱动打印行高</summary>
        public int Height { get; set; } = 20;
        /// <summary>驱动打印字号</summary>
        public int FontSize { get; set; } = 9;
        /// <summary>驱动打印字体</summary>
        public string Font { get; set; } = "宋体";
        /// <summary>条码方式（1 打印机指令）</summary>
        public int BarCodeMode { get; set; } = 0;
    }
}
