namespace cashier_plug.yunclient.Core
{
    /// <summary>
    /// Turns the JSON of an open API reply into T (the shared converter of cashier_core).
    /// </summary>
    public class JsonObjectConverter<T> : cashier_core.util.core.JsonObjectConverter<T>
    {
    }
}
