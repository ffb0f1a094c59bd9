using System;
using System.Collections.Generic;

namespace cashier_core.util.core
{
    /// <summary>
    /// 支付参数接口定义
    /// </summary>
    public interface IRequestParam
    {
        /// <summary>
        /// 转为URL传输字符串
        /// </summary>
        /// <returns></returns>
        string ToUrlEncodeContent();

        /// <summary>
        /// 转为键值对集合
        /// </summary>
        /// <returns></returns>
        Dictionary<string, string> ToDictionary();
    }

    /// <summary>
    /// 字符串转Object转换器
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public interface IStringToObjectConverter<T>
    {
        /// <summary>
        /// 转换，转换失败时抛出异常
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        T Convert(string str);
    }
}
