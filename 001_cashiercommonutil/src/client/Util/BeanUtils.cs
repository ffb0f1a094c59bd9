using System.Reflection;

namespace cashier_common.client.Util
{
    /// <summary>
    /// Copies values between objects by property name.
    /// </summary>
    public static class BeanUtils
    {
        /// <summary>
        /// Returns a new T holding the values of every readable property of source that T has
        /// with the same name and an assignable type.
        /// </summary>
        public static T Mapper<T, S>(S source) where T : new()
        {
            T target = new T();
            if (source == null) return target;
            foreach (PropertyInfo from in typeof(S).GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                PropertyInfo to = typeof(T).GetProperty(from.Name, BindingFlags.Public | BindingFlags.Instance);
                if (to == null || !to.CanWrite || !from.CanRead || from.GetIndexParameters().Length > 0) continue;
                if (!to.PropertyType.IsAssignableFrom(from.PropertyType)) continue;
                to.SetValue(target, from.GetValue(source, null), null);
            }
            return target;
        }
    }
}
