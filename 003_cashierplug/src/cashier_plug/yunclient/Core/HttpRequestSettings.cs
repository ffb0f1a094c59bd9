namespace cashier_plug.yunclient.Core
{
    /// <summary>
    /// Host, path, method and parameters of an open API request: the same settings as the payment
    /// family's, so its HttpRequestUtil sends them; RequestSettings signs them.
    /// </summary>
    public class HttpRequestSettings : cashier_core.payment.core.HttpRequestSettings
    {
    }
}
