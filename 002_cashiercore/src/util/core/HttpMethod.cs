namespace cashier_core.util.core
{
    /// <summary>
    /// 请求类型
    /// </summary>
    public enum HttpMethod
    {
        /// <summary>
        /// GET is 0, so an unset HttpMethod field defaults to GET.
        /// </summary>
        GET, POST
    }
}
