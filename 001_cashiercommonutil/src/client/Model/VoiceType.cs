namespace cashier_common.client.Model
{
    /// <summary>
    /// What a spoken notice announces; passed to SpeakHelper.Speak as an int.
    /// </summary>
    public enum VoiceType
    {
        /// <summary>
        /// 收款成功（付款码支付）
        /// </summary>
        Payment = 1,
        /// <summary>
        /// 云支付收款
        /// </summary>
        OnlinePayment = 2,
        /// <summary>
        /// 线上自提订单
        /// </summary>
        OnlineNewOrder = 3,
        /// <summary>
        /// 线上外送订单
        /// </summary>
        OnlineTakeOutOrder = 4
    }
}
