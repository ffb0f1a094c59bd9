namespace cashier_common.util
{
    /// <summary>
    /// Kind of a notice shown by FormUtil.msg.
    /// </summary>
    public enum MessageType
    {
        /// <summary>
        /// 提示
        /// </summary>
        tip,
        /// <summary>
        /// 成功
        /// </summary>
        success,
        /// <summary>
        /// 错误
        /// </summary>
        error,
        /// <summary>
        /// 成功 (the same as success)
        /// </summary>
        Success = success
    }
}
