namespace cashier_core.payment.util
{
    /// <summary>
    /// Pay order states as the query reply's state gives them (the numbers of Status).
    /// </summary>
    public enum PayQueryEnum
    {
        /// <summary>
        /// 支付中
        /// </summary>
        PAYING = 1,

        /// <summary>
        /// 支付成功
        /// </summary>
        SUCCESS = 2,

        /// <summary>
        /// 支付失败
        /// </summary>
        FAIL = 3,
    }
}
