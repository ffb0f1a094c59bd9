/*
 * Internal constants: the key under which a signature is carried, numeric-string result codes for
 * payments, and the uppercase words used for order and refund states.
 */
namespace cashier_core.mironix.client.Util
{
    /// <summary>
    /// 公共常量定义
    /// </summary>
    internal static class ClinetConstants
    {
        /// <summary>
        /// 签名字段
        /// </summary>
        internal const string Sign = "sign";
        /// <summary>
        /// Some values overlap: "01" is both RESULT_CODE and PAY_SUCCESS, and "SUCCESS" is both an
        /// order state and a refund state.
        /// </summary>
        internal const string RESULT_CODE = "01";
        internal const string PAY_SUCCESS = "01";
        internal const string PAY_FAIL = "02";
        internal const string PAY_ING = "03";
        internal const string PAY_ERROR = "99";
        internal const string ORDER_SUCCESS = "SUCCESS";
        internal const string ORDER_USERPAYING = "USERPAYING";
        internal const string ORDER_REFUND_SUCCESS = "SUCCESS";
        internal const string ORDER_REFUND_FAIL = "FAIL";
        internal const string ORDER_REFUND_REFUNDING = "REFUNDING";
        internal const string ORDER_REFUND_NOREFUND = "NOREFUND";

    }
}
