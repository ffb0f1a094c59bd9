/*
 * Prints tickets through QueueThread and PrintOrder onto a TcpListener on a loopback port that the
 * printer settings point at. Each received byte stream is turned into lines with
 * TicketText.Decode. The constructor swaps Config.setting, terminal and yunPrint for fixed
 * objects, and Dispose puts the saved ones back. xUnit builds a new instance for each test, so
 * every test gets its own listener and settings. The widths are those of 58 paper unless a test
 * sets TicketType.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using cashier_common.util;
using cashier_common.util.Print.PModel;
using cashier_core.merchant.result;
using cashier_plug.util.PrintModel;
using printer;
using Xunit;

namespace cashier.Tests.Printing
{
    /// <summary>
    /// The ticket jobs through PrintOrder as the windows start them, printed on a network printer
    /// that the test plays on a loopback port; the bytes are read back as the printer would print them.
    /// </summary>
    [Collection("Config")]
    public class PrintingTests : IDisposable
    {
        private readonly SettingInfo _setting = Config.setting;
        private readonly OemInfo _terminal = Config.terminal;
        private readonly YunPrintInfo _yunPrint = Config.yunPrint;
        /// <summary>
        /// Port 0 lets the system pick a free port, which the constructor reads back into
        /// PrintPort.
        /// </summary>
        private readonly TcpListener _printer = new TcpListener(IPAddress.Loopback, 0);

        public PrintingTests()
        {
            _printer.Start();
            // The whole SettingInfo is replaced, so no saved printing option changes the tickets.
            // PrintType 5 together with Printer and PrintPort sends the jobs to the listener.
            Config.setting = new SettingInfo
            {
                PrintType = 5,
                Printer = "127.0.0.1",
                PrintPort = ((IPEndPoint)_printer.LocalEndpoint).Port.ToString(),
                TicketType = "58",
            };
            Config.terminal = new OemInfo { mchName = "测试商户", storeName = "一号店", trmName = "收银台1" };
            Config.yunPrint = new YunPrintInfo();
        }

        public void Dispose()
        {
            _printer.Stop();
            // The saved objects must go back because Config is static and other tests in the
            // Config collection read it.
            Config.setting = _setting;
            Config.terminal = _terminal;
            Config.yunPrint = _yunPrint;
        }

        /// <summary>
        /// The next ticket the printer receives, as text.
        /// </summary>
        private string NextTicket()
        {
            // Each ticket arrives on its own connection, and CopyTo reads until the sender closes
            // it. One call therefore returns exactly one ticket, and a second copy needs a second
            // call.
            var accept = _printer.AcceptTcpClientAsync();
            Assert.True(accept.Wait(20000), "no ticket reached the printer");
            using (var client = accept.Result)
            using (var bytes = new MemoryStream())
            {
                client.GetStream().CopyTo(bytes);
                return TicketText.Decode(bytes.ToArray());
            }
        }

        private static string[] Lines(string ticket)
        {
            return ticket.Split('\n');
        }

        [Fact]
        public void SaleTicketThroughQueuePrintsPrintNumCopiesWithOrderAndQrCode()
        {
            Config.setting.PrintNum = 2;
            Config.setting.IsPrintQrCode = true;
            Config.setting.QrCodeTitle = "扫码查单";
            var order = new Order
            {
                payOrderId = "P202612150001",
                mchOrderNo = "M202612150001",
                stateName = "支付成功",
                wayName = "微信支付",
                createdAt = "2026-12-15 10:00:00",
                successTime = "2026-12-15 10:00:02",
                amount = "12.50",
            };

            // With PrintNum 2 the queue sends two separate tickets, and both are checked the same
            // way.
            QueueThread.Instance().EnqueueTask(new PrintTicketEntity { TicketType = TicketType.PaySuccessTicket, order = order, IsMake = false });

            foreach (var ticket in new[] { NextTicket(), NextTicket() })
            {
                var lines = Lines(ticket);
                Assert.Equal("测试商户", lines[0]);
                Assert.Contains("订 单 号：P202612150001", lines);
                // On 58 paper a line is 32 columns: the four wide label characters take 8, then 17
                // spaces, then 12.50 and the wide unit character take 7, which right-aligns the
                // amount to 32.
                Assert.Contains("交易金额" + new string(' ', 17) + "12.50元", lines);
                Assert.Contains("[image 384x60 CODE_128: P202612150001]", lines);
                Assert.Contains("扫码查单", lines);
                Assert.Contains(lines, l => l.StartsWith("[image ") && l.EndsWith("QR_CODE: P202612150001]"));
                // The final newline leaves an empty last line, so the cut is looked for on the
                // last line that is not empty.
                Assert.Equal("[cut]", lines.Last(l => l != ""));
            }
        }

        [Fact]
        public void RefundTicketThroughQueue()
        {
            Config.setting.PrintNum = 1;
            var refund = new RefundInfo
            {
                payOrderId = "P202612150002",
                wayName = "支付宝",
                payAmount = "20.00",
                refundAmount = "5.00",
                refundOrderId = "R202612150001",
                mchRefundNo = "MR202612150001",
                successTime = "2026-12-15 11:00:00",
            };

            // TicketType 1 with a refund gives the refund ticket. With IsMake set, the title
            // carries the extra suffix and a time line starting with the year appears.
            QueueThread.Instance().EnqueueTask(new PrintTicketEntity { TicketType = 1, refund = refund, IsMake = true });

            var lines = Lines(NextTicket());
            Assert.Equal("退款单(补打)", lines[0]);
            Assert.Contains("订 单 号：P202612150002", lines);
            Assert.Contains("收款金额：20.00元", lines);
            Assert.Contains("退款金额：5.00元", lines);
            Assert.Contains("退款单号：R202612150001", lines);
            Assert.Contains(lines, l => l.StartsWith("补打时间：20"));
        }

        [Fact]
        public void ShiftTicketPrintsThreeColumns()
        {
            // SetAlign_PrintStyle sets the static widths from TicketType, so it runs before
            // calling PrintOrder directly to give the 58 widths set in the constructor.
            PrintOrder.Instance.SetAlign_PrintStyle();
            var shift = new ChangeShifts
            {
                ShiftsStartDate = "2026-12-15 08:00:00",
                ShiftsEndDate = "2026-12-15 20:00:00",
                MerchantName = "测试商户",
                StoreName = "一号店",
                TerminalId = "T0001",
                WxPayNum = "3 笔",
                WxPayMoney = "36.00 元",
                AliPayNum = "1 笔",
                AliPayMoney = "8.00 元",
                PayNum = "4 笔",
                PayMoney = "44.00 元",
                Balance = "44.00 元",
            };

            PrintOrder.Instance.EscPos_PrintChangeshifts(shift);

            var lines = Lines(NextTicket());
            Assert.Equal("交班", lines[0]);
            Assert.Contains("开始时间：2026-12-15 08:00:00", lines);
            // The columns are 8, 10 and 14 wide on 58 paper, with values right-aligned. Six spaces
            // and "3 笔" (4 columns) fill 10, and six spaces and "36.00 元" (8 columns) fill 14. The
            // Alipay amount is one column shorter, so it gets 7 spaces.
            Assert.Contains("微信    " + new string(' ', 6) + "3 笔" + new string(' ', 6) + "36.00 元", lines);
            Assert.Contains("支付宝  " + new string(' ', 6) + "1 笔" + new string(' ', 7) + "8.00 元", lines);
            // A channel without figures prints its 8-column name followed by 10 + 14 = 24 spaces.
            Assert.Contains("云闪付  " + new string(' ', 24), lines);
            Assert.Contains("收款合计" + new string(' ', 12) + "4 笔44.00 元", lines);
        }

        [Fact]
        public void SummaryTicketPrintsChannelsAndNetAmount()
        {
            PrintOrder.Instance.SetAlign_PrintStyle();
            Func<int, int, int, int, CountResult> count = (pay, payCount, refund, refundCount) =>
                new CountResult { payAmount = pay, payCount = payCount, refundAmount = refund, refundCount = refundCount };
            var total = new OrderCountInfoResult
            {
                dtBegin = "2026-12-01 00:00:00",
                dtEnd = "2026-12-15 23:59:59",
                ALIPAY = count(6000, 2, 1550, 1),
                WECHAT = count(4000, 3, 0, 0),
                YSFPAY = count(0, 0, 0, 0),
                OTHER = count(0, 0, 0, 0),
                payAmount = 10000,
                payCount = 5,
                refundAmount = 1550,
                refundCount = 1,
            };

            PrintOrder.Instance.EscPos_PrintTotalLPT(total);

            var lines = Lines(NextTicket());
            Assert.Equal("汇总小票", lines[0]);
            Assert.Contains("商户名称：测试商户", lines);
            Assert.Contains("结束时间：2026-12-15 23:59:59", lines);
            // The channel title lines are padded, so they are trimmed before matching.
            Assert.Contains("支付宝退款", lines.Select(l => l.TrimEnd()));
            // Refunds of 1550 cents print as 15.50, and the net is 10000 - 1550 = 8450, which
            // prints as 84.50.
            Assert.Contains("退款金额" + new string(' ', 17) + "15.50元", lines);
            Assert.Contains("实收金额" + new string(' ', 17) + "84.50元", lines);
        }

        [Theory]
        [InlineData("58", 32, 10, 14)]
        [InlineData("80", 45, 16, 21)]
        public void PaperWidthSetsLineAndColumnWidths(string paper, int size, int second, int third)
        {
            Config.setting.TicketType = paper;

            PrintOrder.Instance.SetAlign_PrintStyle();

            Assert.Equal(size, PrintOrder.size);
            // The first column is always 8 wide: 58 paper gives 8 + 10 + 14 = 32 and 80 paper
            // gives 8 + 16 + 21 = 45.
            Assert.Equal(size, 8 + PrintOrder.Secondsize + PrintOrder.Thirdsize);
            Assert.Equal(second, PrintOrder.Secondsize);
            Assert.Equal(third, PrintOrder.Thirdsize);
            // An amount too wide for its column is cut from the end and keeps its leading digits.
            string amount = new string('9', third) + ".00";
            // On 58 paper, fourteen 9s plus ".00" is 17 characters, wider than the 14 column. The
            // result keeps the label, second - 1 = 9 spaces, the "1", the first 12 characters of
            // the amount and the unit.
            Assert.Equal("收款：  " + new string(' ', second - 1) + "1" + amount.Substring(0, third - 2) + "元",
                PrintOrder.Calculateformat("收款：  ", "1", amount));
        }
    }
}
