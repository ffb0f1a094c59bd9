using cashier_core.util.core;

namespace cashier_core.payment.param
{
    //支付订单列表查询参数实体类
    public class OrderListParam : BaseParam
    {
        /// <summary>
        /// 页码
        /// 
        /// </summary>
        [HttpParamTag("pageNumber")]
        public string pageNumber { get; set; }

        /// <summary>
        /// 每页数量
        /// 
        /// </summary>
        [HttpParamTag("pageSize")]
        public string pageSize { get; set; }

        /// <summary>
        /// 查询时间范围
        /// 
        /// </summary>
        [HttpParamTag("queryDateRange")]
        public string queryDateRange { get; set; }

        /// <summary>
        /// 订单状态，0-订单生成，1-支付中，2-支付成功，3-支付失败，4-已撤销，5-已退款，6-订单关闭
        /// </summary>
        [HttpParamTag("state")]
        public int state { get; set; }
    }
}
