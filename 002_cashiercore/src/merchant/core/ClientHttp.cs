using System.Net;

namespace cashier_core.merchant.core
{
    /// <summary>
    /// "处理网络错误回调"
    /// </summary>
    public delegate void AutoChangeSercer(WebException e);
}
