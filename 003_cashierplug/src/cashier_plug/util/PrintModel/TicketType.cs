namespace cashier_plug.util.PrintModel
{
    /// <summary>
    /// Values of PrintTicketEntity.TicketType.
    /// </summary>
    public static class TicketType
    {
        /// <summary>
        /// 支付成功小票
        /// </summary>
        public const int PaySuccessTicket = 0;
    }
}
