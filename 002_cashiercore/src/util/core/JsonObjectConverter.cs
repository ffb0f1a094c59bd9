using Newtonsoft.Json;

namespace cashier_core.util.core
{
    /// <summary>
    /// Turns a JSON reply into an object of type T; throws when the text is not valid JSON for T.
    /// </summary>
    public class JsonObjectConverter<T> : IStringToObjectConverter<T>
    {
        /// <summary>
        /// The shared converter for T.
        /// </summary>
        public static readonly JsonObjectConverter<T> Instance = new JsonObjectConverter<T>();

        /// <summary>
        /// Parses str as JSON into a T.
        /// </summary>
        public T Convert(string str)
        {
            return JsonConvert.DeserializeObject<T>(str);
        }
    }
}
