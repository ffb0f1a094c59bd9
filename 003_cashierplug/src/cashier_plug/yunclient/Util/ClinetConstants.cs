/*
 * Shared string constants for the request signature field names and for payment, order and refund
 * status codes compared against responses.
 */
namespace cashier_plug.yunclient.Util
{
    static class ClinetConstants
    {
        internal const string Sign = "sign";
        internal const string SignType = "sign_type";
        /// <summary>
        /// RESULT_CODE and PAY_SUCCESS share the value "01", so a matching string alone cannot tell
        /// which meaning a comparison intended.
        /// </summary>
        internal const string RESULT_CODE = "01";
        internal const string PAY_SUCCESS = "01";
        internal const string PAY_FAIL = "02";
        internal const string PAY_ING = "03";
        internal const string PAY_ERROR = "99";
        internal const string ORDER_SUCCESS = "SUCCESS";
        internal const string ORDER_USERPAYING = "USERPAYING";
        /// <summary>
        /// ORDER_REFUND_SUCCESS equals ORDER_SUCCESS ("SUCCESS"); which one applies depends on the
        /// query being made.
        /// </summary>
        internal const string ORDER_REFUND_SUCCESS = "SUCCESS";
        internal const string ORDER_REFUND_FAIL = "FAIL";
        internal const string ORDER_REFUND_REFUNDING = "REFUNDING";
        internal const string ORDER_REFUND_NOREFUND = "NOREFUND";
    }
}
