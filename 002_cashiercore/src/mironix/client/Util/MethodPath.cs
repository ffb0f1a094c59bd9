/*
 * Constants for gateway hosts, paths and the service names sent with each request.
 */
using System;

namespace cashier_core.mironix.client.Util
{
    public class MethodPath
    {
        /// <summary>
        /// The host that HttpClient.DoPost uses for all pay, refund and query calls.
        /// </summary>
        public const String HOST = "https://paygate.leshuazf.com";
        public const String METHOD_PATH = "/cgi-bin/lepos_pay_gateway.cgi";

        /* params gateway */
        public const String BAR_CODE_PAY = "upload_authcode";
        /// <summary>
        /// Like BAR_CODE_PAY above, this and the two refund names are set by RequestHelp as each
        /// parameter object's service and are also passed as methodPath to DoPost.
        /// </summary>
        public const String ORDER_QUERY = "query_status";
        public const String ORDER_REFUND = "unified_refund";
        public const String ORDER_QUERY_REFUND = "unified_query_refund";

        /* merchnat plugins */
        public const string MERCHANT_HOST = "https://syt.leshuazf.com/";
        /// <summary>
        /// MERCHANT_HOST ends with a slash and these paths start without one, so joining them by
        /// plain concatenation gives a single separator.
        /// </summary>
        public const string LOGIN = "plugins-manager/merchant/login";

        //交易流水
        public const String ORDER_LIST_QUERY = "plugins-manager/new-merchant-order/list-merchant-trans";

        // 换班
        public const String SCHEDULE_LOGIN = "plugins-manager/pc-schedule/login";
        public const String SCHEDULE_LOGOUT = "plugins-manager/pc-schedule/logout";
        public const String SCHEDULE_CURRENT = "plugins-manager/pc-schedule/current";
        public const String SCHEDULE_LIST = "plugins-manager/pc-schedule/list";

        public const String SERVER_HOST = "https://payment.lorvavia.com";
        public const String SERVER_PATH = "/gateway";
        /// <summary>
        /// Dotted method names used with SERVER_HOST; SERVER_PATH carries its own leading slash.
        /// </summary>
        public const String CHECK_CODE = "cashier.pay.check.code";
        public const String GET_CODE = "cashier.pay.code.get";
        public const String UPDATE_JW = "cashier.update.jw.set";
        public const String SAVE_ORDER = "cashier.pay.order.save";
        public const String SAVE_REFUND = "cashier.order.refund.save";
        public const String APP_ID = "YOUR_APP_ID";
        public const String VERSION = "1.0.0";
    }
}
