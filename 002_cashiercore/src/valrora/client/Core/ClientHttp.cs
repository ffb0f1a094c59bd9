using System.Net;

namespace cashier_core.valrora.client.Core
{
    /// <summary>
    /// "处理网络错误回调"
    /// </summary>
    public delegate void AutoChangeSercer(WebException e);
}
