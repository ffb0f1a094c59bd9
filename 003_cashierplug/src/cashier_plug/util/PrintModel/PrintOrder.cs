/*
 * Builds ESC/POS byte streams for receipt printers and sends each one through PrintControls. It
 * covers payment tickets, refund slips, shift-handover slips and transaction summaries. Every
 * print method first hands the job to PrintDocumentPrintOrder when the configured print type is
 * DrivePrint. Otherwise it assembles an ESCPosDocument row by row, ends with feed lines and an
 * optional partial cut, and sends the bytes in a single call at the end. Column layout rests on
 * static width fields that SetAlign_PrintStyle fills in from the configured paper width;
 * Queue_PrintTicket refreshes them before each ticket, while the shift and summary methods use
 * whatever values are current. Alignment helpers measure text in encoded bytes, not characters,
 * and pad with spaces to push values to the right edge.
 */
using cashier_common;
using cashier_common.util;
using cashier_common.util.Print;
using cashier_core.merchant.result;
using cashier_common.util.Extension;
using cashier_plug.yunclient.Printer;
using Newtonsoft.Json;
using PrintTicket;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using cashier_printer.EscPos;
using cashier_printer.EscPos.Fragments;
using QRCoder;
using cashier_plug.yunclient.EventBus;

namespace cashier_plug.util.PrintModel
{
    public class PrintOrder
    {
        /// <summary>
        /// Shared singleton instance. Its instance methods write the static width fields, so every
        /// layout in this class measures against the paper chosen by the most recent
        /// SetAlign_PrintStyle call, or against the 58 mm initial values if that call has not yet
        /// run.
        /// </summary>
        public static PrintOrder Instance = new PrintOrder();
        List<KeyValuePair<string, Bitmap>> dicList = new List<KeyValuePair<string, Bitmap>>();

        #region 设置样式
        /// <summary>
        /// 设置打印样式
        /// </summary>
        public void SetAlign_PrintStyle()
        {
            // TicketType is compared as a string against 58, 76 and 80. Any other value leaves
            // every width field unchanged, so the previous layout stays in force.
            if (cashier_common.util.Config.setting.TicketType == "58")
            {
                Empty58Count = 8;
                Empty58Count1 = 16;
                Empty58Count2 = 24;
                // Each branch stores its paper's three Empty counters, sets the line and column
                // widths through GetDotsByPaperSize, and returns, so only one branch ever applies.
                GetDotsByPaperSize(58);
                return;
            }
            if (cashier_common.util.Config.setting.TicketType == "76")
            {
                Empty76Count = 14;
                Empty76Count1 = 20;
                Empty76Count2 = 34;
                GetDotsByPaperSize(76);
                return;
            }
            if (cashier_common.util.Config.setting.TicketType == "80")
            {
                Empty80Count = 16;
                Empty80Count1 = 21;
                Empty80Count2 = 37;
                GetDotsByPaperSize(80);
                return;
            }
        }

        /// <summary>
        /// 根据不同的打印纸规格支持的点数
        /// </summary>
        /// <param name="paperSize"></param>
        void GetDotsByPaperSize(int paperSize)
        {
            // The switch overwrites size in every case, and the default case covers 58 as well as
            // any other number. Resulting line/count-column/amount-column widths in bytes: 76
            // gives 42/14/20, 80 gives 45/16/21, and anything else gives 32/10/14.
            size = 32;
            switch (paperSize)
            {
                case 76:
                    size = 42;
                    Secondsize = 14;
                    Thirdsize = 20;
                    return;
                case 80:
                    size = 45;
                    Secondsize = 16;
                    Thirdsize = 21;
                    return;
                default:
                    size = 32;
                    Secondsize = 10;
                    Thirdsize = 14;
                    return;
            }
        }
        #endregion

        #region 计算样式

        /// <summary>
        /// 计算所需空格宽度
        /// </summary>
        /// <param name="contents">输入的内容</param>
        /// <param name="dots">小票纸支持的点数</param>
        /// <param name="doubleWidth">是否双倍宽度</param>
        /// <returns></returns>
        public static int CalculateBarSpaceCount(IEnumerable<string> contents, int dots, bool doubleWidth = false)
        {
            // Counts encoded bytes, not characters, because row width is kept in bytes of
            // ESCPosDocumentFragment.TextEncoding; doubleWidth counts every byte twice. A result
            // of zero or less means the texts alone fill or overflow the row. Example: if each
            // Chinese character encodes to two bytes, as the colon does on these tickets, the
            // parts "门店名称" and "一号店" take 8 + 6 = 14 bytes, leaving 32 − 14 = 18 on 58 mm paper.
            var spaceSize = contents.Sum(p => ESCPosDocumentFragment.TextEncoding.GetBytes(p).Length * (doubleWidth ? 2 : 1));
            return dots - spaceSize;
        }

        /// <summary>
        /// Per-paper counters that SetAlign_PrintStyle rewrites with these same numbers for the
        /// selected paper. Column measurement in this class uses size, Secondsize and Thirdsize
        /// instead.
        /// </summary>
        public static int Empty58Count = 8;
        public static int Empty58Count1 = 16;
        public static int Empty58Count2 = 24;

        public static int Empty76Count = 14;
        public static int Empty76Count1 = 20;
        public static int Empty76Count2 = 34;

        public static int Empty80Count = 16;
        public static int Empty80Count1 = 21;
        public static int Empty80Count2 = 37;


        //58纸
        public static int size = 32;//每行可输出字节总数
        /// <summary>
        /// Calculateformat right-aligns the count inside this many bytes, and right-aligns the
        /// amount inside Thirdsize bytes after it.
        /// </summary>
        public static int Secondsize = 10;//第二列可输出字节长度
        public static int Thirdsize = 14;//第三列可输出字节长度

        /// <summary>
        /// 拼接格式
        /// </summary>
        /// <param name="label"></param>
        /// <param name="count"></param>
        /// <param name="amount"></param>
        /// <returns></returns>
        public static string Calculateformat(string label, string count, string amount)
        {
            // Each padding is the column width minus the value's byte length, which right-aligns
            // the value at the column's end. Example on 58 mm paper: count "3" and amount "12.00"
            // give 10 − 1 = 9 and 14 − 5 = 9 spaces. The row then reads: label, nine spaces, 3,
            // nine spaces, 12.00.
            int countPadding = Secondsize - ESCPosDocumentFragment.TextEncoding.GetBytes(count).Length;
            int amountPadding = Thirdsize - ESCPosDocumentFragment.TextEncoding.GetBytes(amount).Length;
            // When a count fills or overflows its column, padding drops to zero. The count keeps
            // its first Secondsize − 2 characters and gets 笔 appended; the amount branch below
            // does the same with Thirdsize and 元.
            if (countPadding <= 0)
            {
                countPadding = 0;
                count = count.Substring(0, Secondsize - 2) + "笔";
            }
            if (amountPadding <= 0)
            {
                amountPadding = 0;
                amount = amount.Substring(0, Thirdsize - 2) + "元";
            }
            return label + new string(' ', countPadding) + count + new string(' ', amountPadding) + amount;
        }

        /// <summary>
        /// 打印小票
        /// </summary>
        /// <param name="entity"></param>
        public void Queue_PrintTicket(PrintTicketEntity entity)
        {
            try
            {
                // Widths are refreshed from the configured paper before every ticket, so both
                // ticket layouts measure against the current paper type.
                SetAlign_PrintStyle();
                // Type 1 takes the refund layout. PaySuccessTicket and type 4 both take the
                // payment layout, which adds the remark row only for type 4. Any other type prints
                // nothing.
                if (entity.TicketType == 1)
                {
                    EScPosAlign_PrintLPTRel(entity);
                }
                else if (entity.TicketType == TicketType.PaySuccessTicket)
                {
                    EscPosAlign_PrintLPT(entity);
                }
                else if (entity.TicketType == 4)
                {
                    EscPosAlign_PrintLPT(entity);
                }
            }
            catch (Exception ex)
            {
                // The error is logged and not rethrown, so the caller never sees a failed ticket.
                Logger.Default.Error("[PrintOrder_Queue_PrintTicket]", ex);
            }
        }

        #endregion

        /// <summary>
        /// Returns how many spaces fit between c1 and c2 on a row of dots bytes. The default path,
        /// used by every call in this file, is plain subtraction and can go negative; callers read
        /// a negative result as "print on two rows". The isGp7645 path scales c2's bytes beyond the
        /// first two by 4/3, reserves 4 more bytes and never returns below zero. With an 8-byte c1,
        /// an 8-byte c2 and 32 dots: afterLength = (6 / 3) × 4 + 2 = 10, so the result is 32 − 4 −
        /// 8 − 10 = 10. The division is done in double, and the final cast truncates any fraction.
        /// </summary>
        public static int CalculatorDoubleHeightLineSpaceCount(string c1, string c2, int dots, bool isGp7645 = false)
        {
            if (isGp7645)
            {
                var beforeLength = ESCPosDocumentFragment.TextEncoding.GetBytes(c1).Length;
                var afterLength = ((ESCPosDocumentFragment.TextEncoding.GetBytes(c2).Length - 2) / 3d) * 4 + 2;

                return (int)Math.Max(0, dots - 4 - beforeLength - afterLength);
            }
            else
            {
                var byteCount = ESCPosDocumentFragment.TextEncoding.GetBytes(c1).Length + ESCPosDocumentFragment.TextEncoding.GetBytes(c2).Length;
                return dots - byteCount;
            }
        }

        /// <summary>
        /// BarCodeMode 1 sends a CODE128 barcode command using the caller's height. Any other mode
        /// renders CODE128 as an image whose width and multiplier come from the configured page
        /// type, and it always uses a height of 60 instead of the height argument.
        /// </summary>
        private void AddBarcode(ESCPosDocumentFragment doc, string barcode, int height)
        {
            if (cashier_common.util.Config.setting.BarCodeMode == 1)
            {
                doc.AddBarcode(barcode, height, BarcodeType.CODE128);
            }
            else
            {
                int posType = 0;
                // TryParse leaves posType at 0 when PrintPageType is not a number, and that 0
                // still selects a width and multiplier.
                int.TryParse(cashier_common.util.Config.yunPrint.PrintPageType, out posType);
                var multiplier = PrintTicketHelper.Instance.GetMultiplier(posType);
                var posWidth = PrintTicketHelper.Instance.GetPosWidth(posType);
                doc.AddBarcodeImage(barcode, posWidth, 60, BarcodeType.CODE128, multiplier,
                   PrintTicketHelper.Instance.BitmapSliceWithFeedLines);
            }
        }

        /// <summary>
        /// 打印订单小票
        /// </summary>
        /// <param name="entity"></param>
        private void EscPosAlign_PrintLPT(PrintTicketEntity entity)
        {
            try
            {
                // DrivePrint hands the whole payment ticket to PrintDocumentPrintOrder and
                // returns, skipping the ESC/POS path entirely.
                if (Config.setting.PrintType == (int)PrintType.DrivePrint)
                {
                    PrintDocumentPrintOrder.Instance.PrintDocument_PayPrint(entity);
                    return;
                }

                // Every ESC/POS layout in this class opens with this same
                // Reset().SetChineseCodePage() chain before any text is added.
                var doc = new ESCPosDocument().Reset().SetChineseCodePage();
                // The header message prints only when it is non-empty and HasTicketHead is on. The
                // merchant name then prints centered, with the reprint mark when IsMake is true.
                if (!string.IsNullOrEmpty(Config.setting.PrintTopMes) && Config.setting.HasTicketHead)
                {
                    doc.Add(new SelectJustification(JustificationType.Left));
                    doc.Add(new TextLine(Config.setting.PrintTopMes, true));
                }
                doc.Add(new SelectJustification(JustificationType.Center));
                doc.Add(new TextLine(Config.terminal.mchName + (entity.IsMake ? "(补打)" : ""), true));

                doc.Add(new SelectJustification(JustificationType.Left));
                // The rule is size dashes, so it spans exactly one row's byte width on the
                // selected paper.
                doc.Add(new TextLine(new string('-', size), true));
                var lines = new List<string>() {
                "门店名称：" + Config.terminal.storeName,
                "终端名称：" + Config.terminal.trmName,
                "订 单 号：" + entity.order.payOrderId,
                "商户单号：" + entity.order.mchOrderNo,
                "支付状态：" + entity.order.stateName,
                "支付方式：" + entity.order.wayName,
                "下单时间：" + entity.order.createdAt };

                // Only type 4 tickets get the remark row, which carries the order body.
                if (entity.TicketType == 4)
                {
                    lines.Add("备    注：" + entity.order.body);
                }

                // Reprints add the local time at printing, so this row shows when the copy was
                // made, not when the order was placed.
                if (entity.IsMake) lines.Add(string.Format("补打时间：{0:yyyy-MM-dd HH:mm:ss}", DateTime.Now));
                foreach (var line in lines)
                {
                    // Each row is split on the full-width colon. Every row built above contains
                    // one, so parts[1] exists.
                    string[] parts = line.Split(new[] { "：" }, StringSplitOptions.None);
                    // A line stays on one row only if label, colon (two bytes) and value fit.
                    // Otherwise the label with its colon and the value are printed on separate
                    // rows.
                    if (CalculateBarSpaceCount(parts, size) >= 2)
                    {
                        doc.PrintLine(line, true);
                    }
                    else //当换行超出行数时使得每项单独起一行
                    {
                        doc.PrintLine(parts[0] + "：", true);
                        doc.PrintLine(parts[1] ?? string.Empty, true);
                    }
                }
                doc.Add(new SelectJustification(JustificationType.Left));
                doc.Add(new TextLine(new string('-', size), true));

                doc.Add(new Reset());
                doc.Add(new SelectJustification(JustificationType.Left));
                // When PrintBoost is on, only the completion-time and amount rows are enlarged,
                // because the Reset after the loop comes before the closing rule.
                if (Config.setting.PrintBoost)
                {
                    doc.Add(new FontSize(FontSizeMode.Normal | FontSizeMode.Width4x | FontSizeMode.Height4x));
                }
                var details = new List<string[]>(){
                     new string[]{ "完成时间",entity.order.successTime??""},
                     new string[]{ "交易金额",entity.order.amount+"元"} };
                foreach (var sp in details)
                {
                    // The gap between label and value is filled with spaces, which pushes the
                    // value to the row's end. A negative gap puts the label and the value on
                    // separate rows. Example, if Chinese characters take two bytes: "交易金额" (8)
                    // plus "12.00元" (7) leaves 32 − 15 = 17 spaces on 58 mm paper.
                    var spaceCount = CalculateBarSpaceCount(sp, size);
                    if (spaceCount < 0)
                    {
                        doc.PrintLine(sp[0], true);
                        doc.PrintLine(sp[1], true);
                    }
                    else if (spaceCount >= 0)
                    {
                                                doc.PrintLine(sp[0] + new string(' ', spaceCount) + sp[1], true);
                    }
                }
                doc.Add(new Reset());
                doc.Add(new SelectJustification(JustificationType.Left));
                doc.Add(new TextLine(new string('-', size), true));

                // The barcode and the payment QR code both encode payOrderId, while the invoice QR
                // code uses invoiceUrl. Each QR helper returns early on its own when its setting
                // is off or its value is empty.
                if (Config.setting.IsPrintBarCode)
                {
                    AddBarcode(doc, entity.order.payOrderId, 60);
                }

                PrintQrCodeSegment(doc, entity.order.payOrderId);
                PrintQrCodeSegmentInvoice(doc, entity.invoiceUrl);

                if (!string.IsNullOrEmpty(Config.setting.PrintEndMes) && Config.setting.HasTicketTail)
                {
                    doc.Add(new SelectJustification(JustificationType.Left));
                    doc.Add(new TextLine(Config.setting.PrintEndMes, true));
                }
                // One feed line always follows the tail, plus PrintEndLine more lines when that
                // setting is positive, and then the partial cut if CutPaper is on.
                doc.FeedLines(1);
                if (Config.setting.PrintEndLine > 0)
                {
                    doc.FeedLines(Config.setting.PrintEndLine);
                }
                if (Config.setting.CutPaper)
                {
                    doc.Add(new CutPaper(CutType.Partial));
                }
                // Bytes are produced and sent only after the whole document is built, so an
                // exception while building sends nothing to the printer.
                PrintControls.Instance.ESCPOSPrintLine(doc.GetBytes());
            }
            catch (Exception Ex)
            {
                Logger.Default.Error("[EscPosAlign_PrintLPT]", Ex);
            }
        }

        /// <summary>
        /// 打印二维码
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="QrCodeUrl"></param>
        void PrintQrCodeSegment(ESCPosDocumentFragment doc, string QrCodeUrl)
        {
            // When QR printing is off or there is no content, the whole section is skipped,
            // including its title.
            if (!Config.setting.IsPrintQrCode) return;
            if (string.IsNullOrEmpty(QrCodeUrl)) return;

            if (!string.IsNullOrEmpty(Config.setting.QrCodeTitle))
            {
                // Center justification set for the title stays in effect for the QR image and for
                // any text after it until a later section sets its own alignment; the tail message
                // does this by selecting left again.
                doc.SetCenterJustification();
                doc.PrintLine(Config.setting.QrCodeTitle, true);
            }

            // QRCoder encodes the content at error-correction level L without forcing UTF-8 or a
            // BOM. It renders 2 pixels per module, black on white, with the quiet-zone border. The
            // using blocks dispose the generator and the code after the bitmap is added, and the
            // second lambda logs any exception as a warning.
            this.SafeRun(() =>
            {
                using (QRCodeGenerator qrGenerator = new QRCodeGenerator())
                {
                    using (QRCode qrCode = new QRCode(qrGenerator.CreateQrCode(QrCodeUrl, QRCodeGenerator.ECCLevel.L, false, false)))
                    {
                        var qrCodeImage = qrCode.GetGraphic(2, Color.Black, Color.White, true);
                        doc.Add(new BitmapImage(qrCodeImage, 32, false, true, JustificationType.Center));
                    }
                }
            }, ex =>
            {
                Logger.Default.Warn($"二维码打印失败,{ex}");
            });
        }

        /// <summary>
        /// 打印开票二维码
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="QrCodeUrl"></param>
        void PrintQrCodeSegmentInvoice(ESCPosDocumentFragment doc, string QrCodeUrl)
        {
            // Follows the same steps as PrintQrCodeSegment, but is gated by the Invoice setting,
            // uses InvoiceTitle, and logs failures under its own warning text.
            if (!Config.setting.Invoice) return;
            if (string.IsNullOrEmpty(QrCodeUrl)) return;

            if (!string.IsNullOrEmpty(Config.setting.InvoiceTitle))
            {
                doc.SetCenterJustification();
                doc.PrintLine(Config.setting.InvoiceTitle, true);
            }

            this.SafeRun(() =>
            {
                using (QRCodeGenerator qrGenerator = new QRCodeGenerator())
                {
                    using (QRCode qrCode = new QRCode(qrGenerator.CreateQrCode(QrCodeUrl, QRCodeGenerator.ECCLevel.L, false, false)))
                    {
                        var qrCodeImage = qrCode.GetGraphic(2, Color.Black, Color.White, true);
                        doc.Add(new BitmapImage(qrCodeImage, 32, false, true, JustificationType.Center));
                    }
                }
            }, ex =>
            {
                Logger.Default.Warn($"开票二维码打印失败,{ex}");
            });
        }

        /// <summary>
        /// 退款打印
        /// </summary>
        /// <param name="entity"></param>
        private void EScPosAlign_PrintLPTRel(PrintTicketEntity entity)
        {
            try
            {
                // DrivePrint hands the refund slip to PrintDocumentPrintOrder and returns.
                if (Config.setting.PrintType == (int)PrintType.DrivePrint)
                {
                    PrintDocumentPrintOrder.Instance.PrintDocument_RefundPrint(entity);
                    return;
                }
                var doc = new ESCPosDocument().Reset().SetChineseCodePage();
                doc.Add(new SelectJustification(JustificationType.Center));
                doc.Add(new TextLine("退款单" + (entity.IsMake ? "(补打)" : ""), true));
                doc.Add(new SelectJustification(JustificationType.Left));
                doc.Add(new TextLine(new string('-', size), true));

                // These rows use the same colon split and wrap rule as the payment ticket; all six
                // contain the full-width colon.
                var details = new[]{
                   "商家名称：" + Config.terminal.mchName,
                  "门店名称：" + Config.terminal.storeName,
                 "终端名称：" + Config.terminal.trmName,
                 "订 单 号：" + entity.refund.payOrderId,
                 "支付方式：" + entity.refund.wayName,
                 "收款金额：" + entity.refund.payAmount + "元" };

                foreach (var sp in details)
                {
                    string[] parts = sp.Split(new[] { "：" }, StringSplitOptions.None);
                    if (CalculateBarSpaceCount(parts, size) >= 2)
                    {
                        doc.PrintLine(sp, true);
                    }
                    else //当换行超出行数时使得每项单独起一行
                    {
                        doc.PrintLine(parts[0] + "：", true);
                        doc.PrintLine(parts[1] ?? string.Empty, true);
                    }
                }
                doc.Add(new TextLine(new string('-', size), true));
                // PrintBoost enlarges only the refund-amount row. A Reset comes right after it,
                // ahead of the refund number, merchant refund number and time rows.
                if (Config.setting.PrintBoost)
                {
                    doc.Add(new FontSize(FontSizeMode.Normal | FontSizeMode.Width4x | FontSizeMode.Height4x));
                }
                doc.Add(new TextLine("退款金额：" + entity.refund.refundAmount + "元", true));
                doc.Add(new Reset());
                doc.Add(new TextLine("退款单号：" + entity.refund.refundOrderId, true));
                doc.Add(new TextLine("商户单号：" + entity.refund.mchRefundNo, true));
                doc.Add(new TextLine("退款时间：" + entity.refund.successTime, true));
                doc.Add(new Reset());
                // On reprints the current local time is added after the second Reset, using the
                // same format as the payment ticket.
                if (entity.IsMake) doc.PrintLine(string.Format("补打时间：{0:yyyy-MM-dd HH:mm:ss}", DateTime.Now), true);
                doc.Add(new SelectJustification(JustificationType.Left));
                doc.Add(new TextLine(new string('-', size), true));
                doc.FeedLines(1);
                if (Config.setting.PrintEndLine > 0)
                {
                    doc.FeedLines(Config.setting.PrintEndLine);
                }
                if (Config.setting.CutPaper)
                {
                    doc.Add(new CutPaper(CutType.Partial));
                }
                PrintControls.Instance.ESCPOSPrintLine(doc.GetBytes());
            }
            catch (Exception Ex)
            {
                Logger.Default.Error("[EScPosAlign_PrintLPTRel]", Ex);
            }
        }
        #region 交班打印  
        /// <summary>
        /// Prints the shift-handover slip. Unlike Queue_PrintTicket, it does not call
        /// SetAlign_PrintStyle, so its widths are whatever the last ticket left or the 58 mm
        /// initial values.
        /// </summary>
        public void EscPos_PrintChangeshifts(cashier_common.util.Print.PModel.ChangeShifts cEntity)
        {
            try
            {
                // DrivePrint hands the handover slip to PrintDocumentPrintOrder and returns.
                if (Config.setting.PrintType == (int)PrintType.DrivePrint)
                {
                    PrintDocumentPrintOrder.Instance.PrintDocument_ChangeShiftsPrint(cEntity);
                    return;
                }
                var doc = new ESCPosDocument().Reset().SetChineseCodePage();
                doc.Add(new SelectJustification(JustificationType.Center));
                doc.Add(new TextLine($"交班", true));
                doc.Add(new SelectJustification(JustificationType.Left));
                doc.Add(new TextLine(new string('-', size), true));

                // Header rows wrap the same way as on tickets. A null value concatenated to its
                // label becomes empty text, so such a row prints as the label and colon only.
                Array.ForEach(new[]{
                  "商户名称：" + cEntity.MerchantName,
                  "门店名称：" + cEntity.StoreName,
                  "终端名称：" + cEntity.TerminalId,
                  "开始时间：" + cEntity.ShiftsStartDate,
                  "结束时间：" + cEntity.ShiftsEndDate }, p =>
                {
                    string[] parts = p.Split(new[] { "：" }, StringSplitOptions.None);
                    if (CalculateBarSpaceCount(parts, size) >= 2)
                    {
                        doc.PrintLine(p, true);
                    }
                    else //当换行超出行数时使得每项单独起一行
                    {
                        doc.PrintLine(parts[0] + "：", true);
                        doc.PrintLine(parts[1] ?? string.Empty, true);
                    }
                });

                doc.Add(new SelectJustification(JustificationType.Left));
                doc.Add(new TextLine(new string('-', size), true));
                doc.Add(new Reset());

                {
                    // Collection rows go through Calculateformat. Labels are padded with spaces to
                    // a common width, and count and amount are right-aligned in the Secondsize and
                    // Thirdsize columns. Null counts or amounts become empty strings and receive
                    // full column padding. The heading row has an empty count and amount, so it
                    // prints as the label followed by spaces. Example on 80 mm paper: a count of
                    // "5" gets 16 − 1 = 15 leading spaces.
                    var list = new List<string[]>();
                    list.Add(new string[] { "收款：  ", "", "" });
                    list.Add(new string[] { "微信    ", cEntity.WxPayNum ?? "", cEntity.WxPayMoney ?? "" });
                    list.Add(new string[] { "支付宝  ", cEntity.AliPayNum ?? "", cEntity.AliPayMoney ?? "" });
                    list.Add(new string[] { "其他    ", cEntity.otherNum ?? "", cEntity.otherMoney ?? "" });
                    list.Add(new string[] { "云闪付  ", cEntity.YsfCount ?? "", cEntity.Ysfmount ?? "" });
                    list.ForEach(p =>
                    {
                                                doc.PrintLine(Calculateformat(p[0], p[1], p[2]), true);
                    });
                }

                doc.Add(new SelectJustification(JustificationType.Left));
                doc.Add(new TextLine(new string('-', size), true));
                doc.Add(new Reset());

                {
                    // Refund rows use the same three-column layout and null handling as the
                    // collection rows above, with the refund fields for each channel.
                    var list = new List<string[]>();
                    list.Add(new string[] { "退款：  ", "", "" });
                    list.Add(new string[] { "微信    ", cEntity.wxRefundNum ?? "", cEntity.wxRefundMoney ?? "" });
                    list.Add(new string[] { "支付宝  ", cEntity.aliRefundNum ?? "", cEntity.aliRefundMoney ?? "" });
                    list.Add(new string[] { "其他    ", cEntity.otherRNum ?? "", cEntity.otherRMoney ?? "" });
                    list.Add(new string[] { "云闪付  ", cEntity.ysfRNum ?? "", cEntity.ysfRMoney ?? "" });
                    list.ForEach(p =>
                    {
                                                doc.PrintLine(Calculateformat(p[0], p[1], p[2]), true);
                    });
                }
                doc.Add(new SelectJustification(JustificationType.Left));
                doc.Add(new TextLine(new string('-', size), true));
                doc.Add(new Reset());
                // When PrintBoost is on, it enlarges the three totals rows that follow, and no
                // Reset comes before the closing feed.
                if (Config.setting.PrintBoost)
                {
                    doc.Add(new FontSize(FontSizeMode.Normal | FontSizeMode.Width4x | FontSizeMode.Height4x));
                }
                {
                    var list = new List<string[]>();
                    // Each total pairs a label with one value and reuses the space-fill rule: a
                    // non-negative gap pads between the two, and a negative gap moves the value to
                    // its own row.
                    list.Add(new string[] { "收款合计", cEntity.PayNum + cEntity.PayMoney });
                    list.Add(new string[] { "退款合计", cEntity.RefundNum + cEntity.RefundMoney });
                    list.Add(new string[] { "实收金额", cEntity.Balance ?? "" });
                    list.ForEach(p =>
                    {
                        var spaceCount = CalculateBarSpaceCount(p, size);
                        if (spaceCount < 0)
                        {
                            doc.PrintLine(p[0], true);
                            doc.PrintLine(p[1], true);
                        }
                        else if (spaceCount >= 0)
                        {
                                                        doc.PrintLine(p[0] + new string(' ', spaceCount) + p[1], true);
                        }
                    });
                }
                doc.FeedLines(1);
                if (Config.setting.PrintEndLine > 0)
                {
                    doc.FeedLines(Config.setting.PrintEndLine);
                }
                if (Config.setting.CutPaper)
                {
                    doc.Add(new CutPaper(CutType.Partial));
                }
                PrintControls.Instance.ESCPOSPrintLine(doc.GetBytes());
            }
            catch (Exception e)
            {
                // The exception text is logged and the slip is not printed or retried.
                Logger.Default.Error("[EscPos_PrintChangeshifts]" + e.ToString());
            }
        }
        #endregion

        /// <summary>
        /// 打印交易总汇小票
        /// </summary>
        /// <param name="totalResult"></param>
        public void EscPos_PrintTotalLPT(OrderCountInfoResult totalResult)
        {
            try
            {
                // DrivePrint hands the summary to PrintDocumentPrintOrder and returns.
                if (Config.setting.PrintType == (int)PrintType.DrivePrint)
                {
                    PrintDocumentPrintOrder.Instance.PrintDocument_SummaryPrint(totalResult);
                    return;
                }
                // Like the handover slip, the summary never calls SetAlign_PrintStyle and uses the
                // current static widths.
                var doc = new ESCPosDocument().Reset().SetChineseCodePage();
                doc.Add(new SelectJustification(JustificationType.Center));
                doc.Add(new TextLine("汇总小票", true));
                doc.Add(new SelectJustification(JustificationType.Left));
                doc.Add(new TextLine(new string('-', size), true));

                // Header rows take the merchant, store and terminal names from the terminal config
                // and the range from the result, wrapping as on tickets.
                Array.ForEach(new[]{
                  "商户名称：" + Config.terminal.mchName,
                  "门店名称：" + Config.terminal.storeName,
                  "终端名称：" + Config.terminal.trmName,
                  "开始时间：" + totalResult.dtBegin,
                  "结束时间：" + totalResult.dtEnd }, p =>
                {
                    string[] parts = p.Split(new[] { "：" }, StringSplitOptions.None);
                    if (CalculateBarSpaceCount(parts, size) >= 2)
                    {
                        doc.PrintLine(p, true);
                    }
                    else //当换行超出行数时使得每项单独起一行
                    {
                        doc.PrintLine(parts[0] + "：", true);
                        doc.PrintLine(parts[1] ?? string.Empty, true);
                    }
                });
                doc.Add(new Reset());

                doc.Add(new SelectJustification(JustificationType.Left));
                doc.Add(new TextLine(new string('-', size), true));
                {
                    // Each channel section has a heading row with an empty value, then amount and
                    // count rows. With an empty value the gap is size minus the heading's bytes,
                    // so the heading prints followed by spaces. Amounts pass through Common.MONEY
                    // and get 元 appended; counts get 笔 appended. Example, if Chinese characters
                    // take two bytes: "收款笔数" (8) plus "3笔" (3) leaves 32 − 11 = 21 spaces.
                    var list = new List<string[]>();
                    list.Add(new string[] { "支付宝", "" });
                    list.Add(new string[] { "收款金额", cashier_common.util.Common.MONEY(totalResult.ALIPAY.payAmount.ToString()) + "元" });
                    list.Add(new string[] { "收款笔数", string.Format("{0}笔", totalResult.ALIPAY.payCount) });

                    list.ForEach(p =>
                    {
                        var spaceCount = CalculatorDoubleHeightLineSpaceCount(p[0], p[1], size);
                        if (spaceCount < 0)
                        {
                            doc.PrintLine(p[0], true);
                            doc.PrintLine(p[1], true);
                        }
                        else if (spaceCount >= 0)
                        {
                                                        doc.PrintLine(p[0] + new string(' ', spaceCount) + p[1], true);
                        }

                    });
                }

                doc.Add(new Reset());
                doc.Add(new SelectJustification(JustificationType.Left));
                doc.Add(new TextLine(new string('-', size), true));
                {
                    var list = new List<string[]>();
                    list.Add(new string[] { "微信", "" });
                    list.Add(new string[] { "收款金额", cashier_common.util.Common.MONEY(totalResult.WECHAT.payAmount.ToString()) + "元" });
                    list.Add(new string[] { "收款笔数", string.Format("{0}笔", totalResult.WECHAT.payCount) });
                    list.ForEach(p =>
                    {
                        var spaceCount = CalculatorDoubleHeightLineSpaceCount(p[0], p[1], size);
                        if (spaceCount < 0)
                        {
                            doc.PrintLine(p[0], true);
                            doc.PrintLine(p[1], true);
                        }
                        else if (spaceCount >= 0)
                        {
                                                        doc.PrintLine(p[0] + new string(' ', spaceCount) + p[1], true);
                        }
                    });
                }

                doc.Add(new Reset());
                doc.Add(new SelectJustification(JustificationType.Left));
                doc.Add(new TextLine(new string('-', size), true));

                {
                    var list = new List<string[]>();
                    list.Add(new string[] { "云闪付", "" });
                    list.Add(new string[] { "收款金额", cashier_common.util.Common.MONEY(totalResult.YSFPAY.payAmount.ToString()) + "元" });
                    list.Add(new string[] { "收款笔数", string.Format("{0}笔", totalResult.YSFPAY.payCount) });
                    list.ForEach(p =>
                    {
                        var spaceCount = CalculatorDoubleHeightLineSpaceCount(p[0], p[1], size);
                        if (spaceCount < 0)
                        {
                            doc.PrintLine(p[0], true);
                            doc.PrintLine(p[1], true);
                        }
                        else if (spaceCount >= 0)
                        {
                                                        doc.PrintLine(p[0] + new string(' ', spaceCount) + p[1], true);
                        }
                    });
                }

                doc.Add(new Reset());
                doc.Add(new SelectJustification(JustificationType.Left));
                doc.Add(new TextLine(new string('-', size), true));
                {
                    var list = new List<string[]>();
                    list.Add(new string[] { "其他", "" });
                    list.Add(new string[] { "收款金额", cashier_common.util.Common.MONEY(totalResult.OTHER.payAmount.ToString()) + "元" });
                    list.Add(new string[] { "收款笔数", string.Format("{0}笔", totalResult.OTHER.payCount) });
                    list.ForEach(p =>
                    {
                        var spaceCount = CalculatorDoubleHeightLineSpaceCount(p[0], p[1], size);
                        if (spaceCount < 0)
                        {
                            doc.PrintLine(p[0], true);
                            doc.PrintLine(p[1], true);
                        }
                        else if (spaceCount >= 0)
                        {
                                                        doc.PrintLine(p[0] + new string(' ', spaceCount) + p[1], true);
                        }
                    });
                }

                doc.Add(new Reset());
                doc.Add(new SelectJustification(JustificationType.Left));
                doc.Add(new TextLine(new string('-', size), true));

                {
                    // Refund sections follow for WeChat and Alipay only; the 云闪付 and 其他 channels
                    // have no refund section here.
                    var list = new List<string[]>();
                    list.Add(new string[] { "微信退款", "" });
                    list.Add(new string[] { "退款金额", cashier_common.util.Common.MONEY(totalResult.WECHAT.refundAmount.ToString()) + "元" });
                    list.Add(new string[] { "退款笔数", string.Format("{0}笔", totalResult.WECHAT.refundCount) });
                    list.ForEach(p =>
                    {
                        var spaceCount = CalculatorDoubleHeightLineSpaceCount(p[0], p[1], size);
                        if (spaceCount < 0)
                        {
                            doc.PrintLine(p[0], true);
                            doc.PrintLine(p[1], true);
                        }
                        else if (spaceCount >= 0)
                        {
                                                        doc.PrintLine(p[0] + new string(' ', spaceCount) + p[1], true);
                        }
                    });
                }

                doc.Add(new Reset());
                doc.Add(new SelectJustification(JustificationType.Left));
                doc.Add(new TextLine(new string('-', size), true));
                {
                    var list = new List<string[]>();
                    list.Add(new string[] { "支付宝退款", "" });
                    list.Add(new string[] { "退款金额", cashier_common.util.Common.MONEY(totalResult.ALIPAY.refundAmount.ToString()) + "元" });
                    list.Add(new string[] { "退款笔数", string.Format("{0}笔", totalResult.ALIPAY.refundCount) });
                    list.ForEach(p =>
                    {
                        var spaceCount = CalculatorDoubleHeightLineSpaceCount(p[0], p[1], size);
                        if (spaceCount < 0)
                        {
                            doc.PrintLine(p[0], true);
                            doc.PrintLine(p[1], true);
                        }
                        else if (spaceCount >= 0)
                        {
                                                        doc.PrintLine(p[0] + new string(' ', spaceCount) + p[1], true);
                        }
                    });
                }

                doc.Add(new Reset());
                doc.Add(new SelectJustification(JustificationType.Left));
                doc.Add(new TextLine(new string('-', size), true));

                // A second Reset and left justification come right after the rule, before the
                // totals section.
                doc.Add(new Reset());
                doc.Add(new SelectJustification(JustificationType.Left));
                {
                    var list = new List<string[]>();
                    list.Add(new string[] { "收款合计", "" });
                    // The totals section uses the result's overall amounts and counts, not sums of
                    // the channel sections above.
                    list.Add(new string[] { "收款金额", cashier_common.util.Common.MONEY(totalResult.payAmount.ToString()) + "元" });
                    list.Add(new string[] { "退款金额", cashier_common.util.Common.MONEY(totalResult.refundAmount.ToString()) + "元" });
                    list.Add(new string[] { "收款笔数", string.Format("{0}笔", totalResult.payCount) });
                    list.Add(new string[] { "退款笔数", string.Format("{0}笔", totalResult.refundCount) });
                    list.ForEach(p =>
                    {
                        var spaceCount = CalculatorDoubleHeightLineSpaceCount(p[0], p[1], size);
                        if (spaceCount < 0)
                        {
                            doc.PrintLine(p[0], true);
                            doc.PrintLine(p[1], true);
                        }
                        else if (spaceCount >= 0)
                        {
                                                        doc.PrintLine(p[0] + new string(' ', spaceCount) + p[1], true);
                        }
                    });
                }

                doc.Add(new Reset());
                doc.Add(new SelectJustification(JustificationType.Left));
                doc.Add(new TextLine(new string('-', size), true));

                if (Config.setting.PrintBoost)
                {
                    doc.Add(new FontSize(FontSizeMode.Normal | FontSizeMode.Width4x | FontSizeMode.Height4x));
                }
                {
                    // The net amount is payAmount minus refundAmount after Convert.ToDecimal on
                    // each, then formatted by Common.MONEY. For example, 120.50 and 20.00 give
                    // 100.50元. The row is enlarged when PrintBoost is on.
                    var list = new List<string[]>();
                    list.Add(new string[] { "实收金额", cashier_common.util.Common.MONEY(
                        (Convert.ToDecimal(totalResult.payAmount) - Convert.ToDecimal(totalResult.refundAmount)).ToString()) + "元" });
                    list.ForEach(p =>
                    {
                        var spaceCount = CalculatorDoubleHeightLineSpaceCount(p[0], p[1], size);
                        if (spaceCount < 0)
                        {
                            doc.PrintLine(p[0], true);
                            doc.PrintLine(p[1], true);
                        }
                        else if (spaceCount >= 0)
                        {
                                                        doc.PrintLine(p[0] + new string(' ', spaceCount) + p[1], true);
                        }
                    });
                }
                // Reset is chained onto the document here and followed by one feed line, before
                // the optional extra feed and the cut.
                doc.Reset().FeedLines(1);

                if (Config.setting.PrintEndLine > 0)
                {
                    doc.FeedLines(Config.setting.PrintEndLine);
                }

                if (Config.setting.CutPaper)
                {
                    doc.Add(new CutPaper(CutType.Partial));
                }
                // As in the other layouts, the bytes are sent only once, after the document is
                // complete.
                PrintControls.Instance.ESCPOSPrintLine(doc.GetBytes());
            }
            catch (Exception e)
            {
                // Logs the full exception text; the caller gets no error and nothing is printed.
                Logger.Default.Error($"[PrintOrder-EscPos_PrintSummaryLPT]--{e.ToString()}");
            }
        }
    }
}
