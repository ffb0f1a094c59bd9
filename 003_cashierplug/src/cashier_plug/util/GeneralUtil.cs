namespace cashier_plug.util
{
    /// <summary>
    /// 通用判断
    /// </summary>
    public static class GeneralUtil
    {
        /// <summary>
        /// 空字符串或只有空白
        /// </summary>
        public static bool IsNullOrEmpty(string value)
        {
            return string.IsNullOrWhiteSpace(value);
        }
    }
}
