/*
 * Holds a terminal's record: merchant, store and app identities with their names, the cdKey with
 * its active and expiry times, the app's sign type and secret, and a numeric state. It also
 * carries the gateway address, the line provider, and default subject and body text.
 */
namespace cashier_core.merchant.result
{
    public class TerminalInfoResult
    {
        public string mchNo { get; set; }

        public string mchName { get; set; }

        public string storeId { get; set; }

        public string storeName { get; set; }

        public string appId { get; set; }

        public string appName { get; set; }

        public string cdKey { get; set; }

        public string activeTime { get; set; }

        public string expiredTime { get; set; }

        public string appSignType { get; set; }


        public string appSecret { get; set; }


        /// <summary>
        /// 状态
        /// </summary>
        public int state { get; set; }


        /// <summary>
        ///网关地址
        /// </summary>
        public string payUrl { get; set; }


        /// <summary>
        /// 线路提供商
        /// </summary>
        public string provider { get; set; }

        /// <summary>
        /// 商品标题
        /// </summary>
        public string subject { get; set; }

        /// <summary>
        /// 商品描述信息
        /// </summary>
       public string body { get; set; }

    }
}
