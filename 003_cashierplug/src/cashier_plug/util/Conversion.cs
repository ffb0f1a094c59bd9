namespace cashier_plug.util
{
    /// <summary>
    /// 类型转换
    /// </summary>
    public static class Conversion
    {
        /// <summary>
        /// 转为 decimal, 不能转换时返回 defaultValue
        /// </summary>
        public static decimal ToDecimal(string value, decimal defaultValue)
        {
            decimal result;
            return decimal.TryParse(value, out result) ? result : defaultValue;
        }
    }
}
