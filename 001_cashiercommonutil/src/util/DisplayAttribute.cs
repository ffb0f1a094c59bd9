using System;

namespace cashier_common.util
{
    /// <summary>
    /// The display name of an enum member, written [Display(Name = "...")].
    /// </summary>
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property | AttributeTargets.Class, AllowMultiple = false)]
    public class DisplayAttribute : Attribute
    {
        /// <summary>
        /// 显示名称
        /// </summary>
        public string Name { get; set; }
    }
}
