/*
 * Reflection helpers that turn enum members into pairs of (number, Description) for list binding.
 * EnumToIList calls GetDescription once for each defined member.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace cashier_plug.util
{
    /// <summary>
    /// 枚举工具
    /// </summary>
    public static class EnumTools
    {
        /// <summary>
        /// 枚举转为 (值, 描述) 列表, 供下拉框绑定
        /// </summary>
        public static IList<KeyValuePair<int, string>> EnumToIList<T>()
        {
            IList<KeyValuePair<int, string>> list = new List<KeyValuePair<int, string>>();
            foreach (T value in Enum.GetValues(typeof(T)))
            {
                // Because the default is empty, a member without a Description is listed under its
                // own name.
                list.Add(new KeyValuePair<int, string>(Convert.ToInt32(value), GetDescription(value, "", false)));
            }
            return list;
        }

        /// <summary>
        /// 枚举值的 Description; 没有时返回名称, nameWhenEmpty 为 false 时返回 defaultText
        /// </summary>
        public static string GetDescription<T>(T value, string defaultText, bool nameWhenEmpty)
        {
            string name = value.ToString();
            // An undefined value such as (CashierMode)9 prints as "9" and has no matching field,
            // so it falls through to the fallback.
            var field = typeof(T).GetField(name);
            if (field != null)
            {
                var attrs = (DescriptionAttribute[])field.GetCustomAttributes(typeof(DescriptionAttribute), false);
                if (attrs.Length > 0)
                {
                    return attrs[0].Description;
                }
            }
            // This reads as (nameWhenEmpty || empty default) ? name : defaultText. So with
            // defaultText "x" and false the result is "x", while "" with false still returns the
            // name.
            return nameWhenEmpty || string.IsNullOrEmpty(defaultText) ? name : defaultText;
        }
    }
}
