/*
 * Builds online order tickets and prints them through one background worker. EnqueueTask adds a
 * PrintEntity to a blocking queue and starts the worker if needed. The worker takes entries in
 * order, asks GetTicket for ESC/POS bytes once per copy, and hands each copy to PrintControls.
 * GetTicket picks the payment layout or the takeaway/pickup layout from templateType and builds it
 * with Header, Line, Goods and Separator, all sized by a column count derived from the paper
 * width. Config.yunPrint is read again for every copy, so a settings change applies from the next
 * copy on. Stop ends only the worker, and the queue keeps its entries.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using cashier_common.util;
using cashier_plug.util;
using cashier_plug.util.PrintModel;
using cashier_plug.yunclient.YunStore;
using cashier_printer.EscPos;
using cashier_printer.EscPos.Fragments;
using PrintTicket;
using QRCoder;

namespace cashier_plug.yunclient.Printer
{
    /// <summary>
    /// The online order print queue: one worker prints each queued order Config.yunPrint.PosPrintNum
    /// times on the ticket printer, laid out by the Config.yunPrint settings.
    /// </summary>
    public class PrintService
    {
        /// <summary>
        /// 单例
        /// </summary>
        public static readonly PrintService Instance = new PrintService();

        /// <summary>
        /// Shared by every worker this service starts, so entries outlive a Stop and are taken by
        /// the next worker.
        /// </summary>
        private readonly BlockingCollection<PrintEntity> _queue = new BlockingCollection<PrintEntity>();
        private readonly object _lock = new object();
        /// <summary>
        /// Null while stopped. Each Start makes a fresh source, so a cancelled source is never
        /// reused.
        /// </summary>
        private CancellationTokenSource _running;

        /// <summary>
        /// Starts the worker, if it is not running.
        /// </summary>
        public void Start()
        {
            // The lock keeps two concurrent EnqueueTask calls from both seeing null and starting
            // two threads.
            lock (_lock)
            {
                if (_running != null)
                {
                    return;
                }
                _running = new CancellationTokenSource();
                // The token is copied before the thread starts, so Stop setting _running to null
                // cannot affect the running worker.
                CancellationToken token = _running.Token;
                // A background thread does not keep the process alive on exit.
                new Thread(() => Work(token)) { IsBackground = true, Name = "YunPrintService" }.Start();
            }
        }

        /// <summary>
        /// Stops the worker; queued orders wait for the next start.
        /// </summary>
        public void Stop()
        {
            lock (_lock)
            {
                // Cancellation is seen only by the queue enumerator, so a ticket already being
                // printed finishes; only the wait for the next entry ends.
                _running?.Cancel();
                _running = null;
            }
        }

        /// <summary>
        /// Queues an order ticket, starting the worker if it is stopped.
        /// </summary>
        public void EnqueueTask(PrintEntity entity)
        {
            // The entry is added before Start, so a newly started worker finds it at once.
            _queue.Add(entity);
            Start();
        }

        private void Work(CancellationToken token)
        {
            try
            {
                // Blocks while the queue is empty. Nothing here calls CompleteAdding, so the loop
                // ends only through the token.
                foreach (PrintEntity entity in _queue.GetConsumingEnumerable(token))
                {
                    // The try is per entry: a failure in building or printing one ticket is
                    // logged, its remaining copies are skipped, and the worker moves on to the
                    // next entry.
                    try
                    {
                        // A PosPrintNum of 0 or less still prints one copy. A value of 2 gives
                        // copy 0 and copy 1, which Header labels customer and merchant copies when
                        // IsPrintMerchantUnion is set.
                        int copies = Math.Max(1, Config.yunPrint.PosPrintNum);
                        for (int i = 0; i < copies; i++)
                        {
                            PrintControls.Instance.ESCPOSPrintLine(GetTicket(entity, i));
                        }
                    }
                    catch (Exception ex)
                    {
                        Logger.Default.Error("[PrintService]", ex);
                    }
                }
            }
            catch (OperationCanceledException)
            {
                // Reached when Stop cancels during the wait; the thread then ends.
                Logger.Default.Info("云打印队列已停止");
            }
        }

        /// <summary>
        /// The ESC/POS bytes of copy number copy of the order's ticket.
        /// </summary>
        private byte[] GetTicket(PrintEntity entity, int copy)
        {
            int posType;
            // A non-numeric PrintPageType leaves posType at 0, and that 0 is passed to GetPosWidth
            // as is.
            int.TryParse(Config.yunPrint.PrintPageType, out posType);
            // one column is a 12-dot half-width character
            int size = PrintTicketHelper.Instance.GetPosWidth(posType) / 12;
            // Any other templateType, including null, takes the order branch below.
            bool pay = entity.templateType == TemplateType.PAY.ToString();
            var doc = new ESCPosDocument().Reset().SetChineseCodePage();
            doc.Add(new SelectJustification(JustificationType.Center));
            string title;
            string code;
            if (pay)
            {
                MqttPayOrderInfo order = entity.mqttPayOrderInfo;
                // A non-empty refundAmount turns the ticket into a refund ticket.
                title = string.IsNullOrEmpty(order.refundAmount) ? "支付小票" : "退款小票";
                Header(doc, order.merchName, title, entity, copy, size);
                Line(doc, "支付方式", order.title, size);
                Line(doc, "交易时间", order.transTime, size);
                Line(doc, "订 单 号", order.orderId, size);
                Line(doc, "交易单号", order.tradeNo, size);
                Line(doc, "终 端 号", order.termNo, size);
                // Null and empty goods lists both skip the separator and the column header row.
                if (order.goods != null && order.goods.Count > 0)
                {
                    Separator(doc, size);
                    Goods(doc, size);
                    foreach (MqttPayOrderGoodsInfo goods in order.goods)
                    {
                        Goods(doc, goods.productName, goods.quantity, goods.price, size);
                    }
                }
                Separator(doc, size);
                Line(doc, "交易金额", Yuan(order.transAmount), size);
                // Yuan turns an empty amount into null and Line skips null, so an amount that is
                // missing prints no row at all.
                Line(doc, "退款金额", Yuan(order.refundAmount), size);
                Line(doc, "可退金额", Yuan(order.refundableAmount), size);
                // The barcode and QR content is qrCode when present, otherwise the order id.
                code = string.IsNullOrEmpty(order.qrCode) ? order.orderId : order.qrCode;
            }
            else
            {
                MqttOrderInfo order = entity.mqttOrderInfo;
                // Every template that is not TAKE_OUT is titled as a pickup ticket.
                title = entity.templateType == TemplateType.TAKE_OUT.ToString() ? "外卖小票" : "自提小票";
                Header(doc, order.shopName, title, entity, copy, size);
                Line(doc, "订 单 号", order.orderId, size);
                Line(doc, "下单时间", order.createTime, size);
                Line(doc, "支付时间", order.payTime, size);
                Line(doc, "核 销 码", order.redeemCode, size);
                if (order.goods != null && order.goods.Count > 0)
                {
                    Separator(doc, size);
                    Goods(doc, size);
                    foreach (MqttGoodsInfo goods in order.goods)
                    {
                        // For example, name "Tea" with specDesc "Large" becomes "Tea(Large)".
                        string name = string.IsNullOrEmpty(goods.specDesc) ? goods.name : goods.name + "(" + goods.specDesc + ")";
                        Goods(doc, name, goods.quality, goods.amount, size);
                    }
                }
                Separator(doc, size);
                Line(doc, "商品总额", Yuan(order.totalAmount), size);
                Line(doc, "包 装 费", Yuan(order.packingAmount), size);
                Line(doc, "配 送 费", Yuan(order.deliveryAmount), size);
                Line(doc, "优惠金额", Yuan(order.payDiscountAmount), size);
                Line(doc, "实付金额", Yuan(order.payedAmount), size);
                Separator(doc, size);
                Line(doc, "顾客姓名", order.userName, size);
                Line(doc, "联系电话", order.userPhone, size);
                if (entity.templateType == TemplateType.TAKE_OUT.ToString())
                {
                    Line(doc, "配送地址", order.userAddress, size);
                }
                Line(doc, "备    注", order.remark, size);
                code = order.orderId;
            }
            Separator(doc, size);
            // Both codes may print from the same content, barcode first. With no code, neither
            // prints.
            if (Config.yunPrint.ShowBarCode && !string.IsNullOrEmpty(code))
            {
                doc.SetCenterJustification();
                doc.AddBarcode(code, 60, BarcodeType.CODE128);
            }
            if (Config.yunPrint.ShowQRCode && !string.IsNullOrEmpty(code))
            {
                doc.SetCenterJustification();
                if (!string.IsNullOrEmpty(Config.yunPrint.QrCodeTitle))
                {
                    doc.PrintLine(Config.yunPrint.QrCodeTitle, true);
                }
                using (QRCodeGenerator generator = new QRCodeGenerator())
                using (QRCode qrCode = new QRCode(generator.CreateQrCode(code, QRCodeGenerator.ECCLevel.L, false, false)))
                {
                    // QRCoder's GetGraphic draws 2 pixels per module, black on white, with the
                    // quiet zone border included.
                    doc.Add(new BitmapImage(qrCode.GetGraphic(2, Color.Black, Color.White, true), 32, false, true, JustificationType.Center));
                }
            }
            // At least one line is fed, even when PrintEmpty is 0 or negative.
            doc.FeedLines(Math.Max(1, Config.yunPrint.PrintEmpty));
            if (Config.setting.CutPaper)
            {
                // The cut comes after the feed, so it falls below the last printed content.
                doc.Add(new CutPaper(CutType.Partial));
            }
            return doc.GetBytes();
        }

        private void Header(ESCPosDocument doc, string shop, string title, PrintEntity entity, int copy, int size)
        {
            // IsMake adds the reprint suffix to the title on every copy.
            doc.PrintLine(title + (entity.IsMake ? "(补打)" : ""), true);
            if (!string.IsNullOrEmpty(shop))
            {
                doc.PrintLine(shop, true);
            }
            if (entity.IsPrintMerchantUnion)
            {
                // Only copy 0 is the customer copy; with three copies, copies 1 and 2 are both
                // labelled merchant.
                doc.PrintLine(copy == 0 ? "顾客联" : "商户联", true);
            }
            // The header stays centred; all body lines after it are left-justified until GetTicket
            // centres again for the codes.
            doc.Add(new SelectJustification(JustificationType.Left));
            Separator(doc, size);
        }

        private void Separator(ESCPosDocument doc, int size)
        {
            // The separator is exactly size dashes wide, so it fills one printed line.
            doc.PrintLine(new string('-', size), true);
            // Compact layout drops the blank line after every separator.
            if (!Config.yunPrint.ShowCompactLayout)
            {
                doc.FeedLines(1);
            }
        }

        /// <summary>
        /// "label：value" on one line when it fits, else label and value on lines of their own;
        /// nothing for an empty value.
        /// </summary>
        private void Line(ESCPosDocument doc, string label, string value, int size)
        {
            if (string.IsNullOrEmpty(value))
            {
                return;
            }
            // A non-negative result is taken to mean label and value fit on one line. The colon is
            // the full-width one used in the Chinese labels.
            if (PrintOrder.CalculateBarSpaceCount(new[] { label + "：", value }, size) >= 0)
            {
                doc.PrintLine(label + "：" + value, true);
            }
            else
            {
                doc.PrintLine(label + "：", true);
                doc.PrintLine(value, true);
            }
        }

        private void Goods(ESCPosDocument doc, int size)
        {
            // The header row goes through the same column layout, so its labels sit above the
            // values.
            Goods(doc, "商品", "数量", "金额", size);
        }

        /// <summary>
        /// The name on its own line when the three columns do not fit, then quantity and amount.
        /// </summary>
        private void Goods(ESCPosDocument doc, string name, string quantity, string amount, int size)
        {
            // Quantity is right-aligned in 6 characters and amount in 10: "2" and "9.90" give 16
            // characters ending in "9.90". PadLeft never truncates, so longer values widen the
            // block.
            string right = (quantity ?? "").PadLeft(6) + (amount ?? "").PadLeft(10);
            int space = PrintOrder.CalculateBarSpaceCount(new[] { name ?? "", right }, size);
            // At least one space must separate name and columns here, whereas Line accepts a
            // result of 0.
            if (space >= 1)
            {
                doc.PrintLine((name ?? "") + new string(' ', space) + right, true);
            }
            else
            {
                doc.PrintLine(name ?? "", true);
                // On wrap, the columns are right-aligned to the full line width under the name.
                doc.PrintLine(right.PadLeft(size), true);
            }
        }

        private static string Yuan(string amount)
        {
            // Returns null rather than empty so Line skips the row. For example, "12.50" becomes
            // "12.50元".
            return string.IsNullOrEmpty(amount) ? null : amount + "元";
        }
    }
}
