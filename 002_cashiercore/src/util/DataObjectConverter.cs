using System.Collections.Generic;
using System.Reflection;
using cashier_core.util.core;

namespace cashier_core.util
{
    /// <summary>
    /// Turns a parameter object into its request parameters.
    /// </summary>
    public class DataObjectConverter
    {
        /// <summary>
        /// Each public property tagged with HttpParamTag becomes a pair keyed by the tag's name,
        /// its value as text; a property whose value is null is left out, so it is neither sent
        /// nor signed.
        /// </summary>
        public static Dictionary<string, string> ObjectToDic(object obj)
        {
            var dic = new Dictionary<string, string>();
            foreach (PropertyInfo property in obj.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                var tag = property.GetCustomAttribute<HttpParamTagAttribute>(true);
                if (tag == null)
                {
                    continue;
                }
                object value = property.GetValue(obj, null);
                if (value != null)
                {
                    dic[tag.Name] = value.ToString();
                }
            }
            return dic;
        }
    }
}
