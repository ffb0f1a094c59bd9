using cashier_common.util.Print.PModel;

namespace cashier_plug.util.PrintModel
{
    /// <summary>
    /// A ticket waiting in the print queue.
    /// </summary>
    public class PrintTicketEntity
    {
        /// <summary>
        /// 小票类型: 0 支付, 1 退款, 4 支付带备注 (see TicketType)
        /// </summary>
        public int TicketType { get; set; }

        /// <summary>
        /// 支付订单 (sale tickets)
        /// </summary>
        public Order order { get; set; }

        /// <summary>
        /// 退款信息 (refund tickets)
        /// </summary>
        public RefundInfo refund { get; set; }

        /// <summary>
        /// 是否补打
        /// </summary>
        public bool IsMake { get; set; }

        /// <summary>
        /// 开票链接, printed as the invoice QR code
        /// </summary>
        public string invoiceUrl { get; set; }
    }
}
