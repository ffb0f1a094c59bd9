namespace cashier_common.util.Print.PModel
{
    /// <summary>
    /// A paid order as the payment window and the sale ticket show it. Filled from the gateway's
    /// PayQueryResult by BeanUtils.Mapper; amount is in yuan, the times are display text.
    /// </summary>
    public class Order
    {
        /// <summary>支付订单号</summary>
        public string payOrderId { get; set; }
        /// <summary>商户号</summary>
        public string mchNo { get; set; }
        /// <summary>应用ID</summary>
        public string appId { get; set; }
        /// <summary>商户订单号</summary>
        public string mchOrderNo { get; set; }
        /// <summary>支付接口代码</summary>
        public string ifCode { get; set; }
        /// <summary>支付方式代码</summary>
        public string wayCode { get; set; }
        /// <summary>支付方式名称</summary>
        public string wayName { get; set; }
        /// <summary>支付金额（元）</summary>
        public string amount { get; set; }
        /// <summary>货币代码</summary>
        public string currency { get; set; }
        /// <summary>支付状态</summary>
        public string state { get; set; }
        /// <summary>支付状态名称</summary>
        public string stateName { get; set; }
        /// <summary>客户端IP</summary>
        public string clientIp { get; set; }
        /// <summary>商品标题</summary>
        public string subject { get; set; }
        /// <summary>商品描述</summary>
        public string body { get; set; }
        /// <summary>渠道订单号</summary>
        public string channelOrderNo { get; set; }
        /// <summary>渠道错误码</summary>
        public string errCode { get; set; }
        /// <summary>渠道错误描述</summary>
        public string errMsg { get; set; }
        /// <summary>扩展参数</summary>
        public string extParam { get; set; }
        /// <summary>创建时间</summary>
        public string createdAt { get; set; }
        /// <summary>支付成功时间</summary>
        public string successTime { get; set; }
    }
}
