using System;

namespace cashier_core.util.core
{
    /// <summary>
    /// Names the parameter under which a property goes out in a request.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
    public class HttpParamTagAttribute : Attribute
    {
        /// <summary>
        /// Tags a property with the parameter name it is sent under.
        /// </summary>
        public HttpParamTagAttribute(string name)
        {
            Name = name;
        }

        /// <summary>
        /// The parameter name on the wire.
        /// </summary>
        public string Name { get; private set; }
    }
}
