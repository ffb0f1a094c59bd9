/*
 * Plain data holder for order totals over a time span: counts and amounts per payment way, refund
 * figures, and the start and end of the range as strings. It has no logic; each value is whatever
 * the setter received, and zero by default.
 */
namespace cashier_core.valrora.client.Result
{
   public class OrderCountInfoResult
    {
        public int mchFeeAmount { set; get; }

        public int failPayAmount { set; get; }

        public int failPayCount { set; get; }

        public int refundCount { set; get; }

        /// <summary>
        /// allPayAmount and allPayCount sit beside payAmount and payCount. The class neither
        /// derives one pair from the other nor checks that they agree.
        /// </summary>
        public int allPayAmount { set; get; }


        public int allPayCount { get; set; }


        public int payAmount { set; get; }

        public int payCount { get; set; }

        /// <summary>
        /// 已成功订单总退款金额
        /// </summary>
        public int refundAmount { set; get; }




        /// <summary>
        /// 支付宝条码/声波/刷卡(成功数)
        /// </summary>
        public int aliRefundCount { set; get; }
        /// <summary>
        /// 支付宝条码/声波/刷卡(成功金额)
        /// </summary>
        public int aliRefundAmount { set; get; }


        /// <summary>
        /// 微信(成功数)
        /// </summary>
        public int wxRefundCount { set; get; }
        /// <summary>
        /// 微信(成功金额)
        /// </summary>
        public int wxRefundAmount { set; get; }

        /// <summary>
        /// 支付宝条码/声波/刷卡(成功数)
        /// </summary>

        public int aliCount { set; get; }
        /// <summary>
        /// 支付宝条码/声波/刷卡(成功金额)
        /// </summary>
        public int aliAmount { set; get; }

        /// <summary>
        /// 微信(成功数)
        /// </summary>
        public int wxCount { set; get; }
        /// <summary>
        /// 微信(成功金额)
        /// </summary>
        public int wxAmount { set; get; }

        /// <summary>
        /// (成功数)
        /// </summary>
        public int ysfCount { set; get; }
        /// <summary>
        /// (成功金额)
        /// </summary>
        public int ysfAmount { set; get; }

        /// <summary>
        /// (成功数)
        /// </summary>
        public int unpCount { set; get; }
        /// <summary>
        /// (成功金额)
        /// </summary>
        public int unpAmount { set; get; }



        /// <summary>
        /// dtBegin and dtEnd are free-form strings. Nothing here checks their format or that the
        /// start comes before the end.
        /// </summary>
        public string dtBegin { set; get; }

        public string dtEnd { set; get; }
    }
}
