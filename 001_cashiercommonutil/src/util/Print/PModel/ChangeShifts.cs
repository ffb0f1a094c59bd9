namespace cashier_common.util.Print.PModel
{
    /// <summary>
    /// The figures of one shift handover as the shift window shows them (label texts) and the
    /// shift ticket prints them.
    /// </summary>
    public class ChangeShifts
    {
        /// <summary>交班开始时间</summary>
        public string ShiftsStartDate { get; set; }
        /// <summary>交班结束时间</summary>
        public string ShiftsEndDate { get; set; }
        /// <summary>商户名称</summary>
        public string MerchantName { get; set; }
        /// <summary>门店名称</summary>
        public string StoreName { get; set; }
        /// <summary>终端号</summary>
        public string TerminalId { get; set; }
        /// <summary>收款笔数</summary>
        public string PayNum { get; set; }
        /// <summary>收款金额</summary>
        public string PayMoney { get; set; }
        /// <summary>退款笔数</summary>
        public string RefundNum { get; set; }
        /// <summary>退款金额</summary>
        public string RefundMoney { get; set; }
        /// <summary>结余</summary>
        public string Balance { get; set; }
        /// <summary>微信收款笔数</summary>
        public string WxPayNum { get; set; }
        /// <summary>微信收款金额</summary>
        public string WxPayMoney { get; set; }
        /// <summary>支付宝收款笔数</summary>
        public string AliPayNum { get; set; }
        /// <summary>支付宝收款金额</summary>
        public string AliPayMoney { get; set; }
        /// <summary>其他收款笔数</summary>
        public string otherNum { get; set; }
        /// <summary>其他收款金额</summary>
        public string otherMoney { get; set; }
        /// <summary>云闪付收款笔数</summary>
        public string YsfCount { get; set; }
        /// <summary>云闪付收款金额</summary>
        public string Ysfmount { get; set; }
        /// <summary>微信退款金额</summary>
        public string wxRefundMoney { get; set; }
        /// <summary>微信退款笔数</summary>
        public string wxRefundNum { get; set; }
        /// <summary>支付宝退款金额</summary>
        public string aliRefundMoney { get; set; }
        /// <summary>支付宝退款笔数</summary>
        public string aliRefundNum { get; set; }
        /// <summary>其他退款笔数</summary>
        public string otherRNum { get; set; }
        /// <summary>其他退款金额</summary>
        public string otherRMoney { get; set; }
        /// <summary>云闪付退款笔数</summary>
        public string ysfRNum { get; set; }
        /// <summary>云闪付退款金额</summary>
        public string ysfRMoney { get; set; }
    }
}
