using Newtonsoft.Json.Linq;

namespace cashier_plug.yunclient.Response
{
    /// <summary>
    /// The open API reply; response holds the method's result, read by its own Result class.
    /// </summary>
    public class BizApiResult
    {
        public JToken response { get; set; }
    }
}
