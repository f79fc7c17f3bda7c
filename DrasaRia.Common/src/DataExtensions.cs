using System;
using DrasaRia.Common;
using DrasaRia.TData;

namespace DrasaRia
{
    /// <summary>
    /// Conversions called as x.GetDecimal(), x.GetInt(), x.GetIntValue(), text.ToDBC(), text.IsNum(), text.IsEmptyOrNull() and text.IsNotEmptyOrNull(). The namespace is DrasaRia so that
    /// every part (all of them under DrasaRia.*) sees them, whether it imports DrasaRia.Common or DrasaRia.TData.
    /// </summary>
    public static class DataExtensions
    {
        /// <summary>
        /// 转为小数：按 DataParse.GetDecimal，不给位数时保留2位，null 或无法转换时为0
        /// </summary>
        public static decimal GetDecimal(this object obj, params int[] qtynumber)
        {
            return DataParse.GetDecimal(obj, qtynumber);
        }

        /// <summary>
        /// 转为整数：取小数点前的值，null 或无法转换时为0
        /// </summary>
        public static int GetInt(this object obj)
        {
            return DataParse.GetIntExend(obj);
        }

        /// <summary>
        /// 转为整数：按 ConvertData.GetIntValue，无法转换时为0
        /// </summary>
        public static int GetIntValue(this object obj)
        {
            return ConvertData.GetIntValue(obj);
        }

        /// <summary>
        /// 转为小数：按 ConvertData.GetDecimalValue，保留4位，无法转换时为0
        /// </summary>
        public static decimal GetDecimalValue(this object obj)
        {
            return ConvertData.GetDecimalValue(obj);
        }

        /// <summary>
        /// 可空小数转为小数，null 为0
        /// </summary>
        public static decimal ToDecimal(this decimal? value)
        {
            return value ?? 0M;
        }

        public static decimal ToDecimal(this decimal value)
        {
            return value;
        }

        /// <summary>
        /// 金额列表合计，null 为0
        /// </summary>
        public static decimal sum(this System.Collections.Generic.IEnumerable<decimal> values)
        {
            return values == null ? 0M : System.Linq.Enumerable.Sum(values);
        }

        /// <summary>
        /// 转为 bool：设置值 "1" 或 "true" 为真，其余为假
        /// </summary>
        public static bool GetBoolValue(this object obj)
        {
            return "1".Equals(obj == null ? null : obj.ToString().Trim()) || ConvertData.GetBoolValue(obj);
        }

        /// <summary>
        /// 转为日期：按 ConvertData.GetDateTime，无法转换时为 null
        /// </summary>
        public static DateTime? GetDateTime(this object obj)
        {
            return ConvertData.GetDateTime(obj);
        }

        /// <summary>
        /// 全角转半角：按 DataParse.ToDBC，null 为空串
        /// </summary>
        public static string ToDBC(this string input)
        {
            return DataParse.ToDBC(input);
        }

        public static bool IsEmptyOrNull(this string value)
        {
            return string.IsNullOrEmpty(value);
        }

        public static bool IsNotEmptyOrNull(this string value)
        {
            return !string.IsNullOrEmpty(value);
        }

        /// <summary>
        /// 是否为纯数字：按 Utils.IsNum
        /// </summary>
        public static bool IsNum(this string value)
        {
            return Utils.IsNum(value);
        }
    }
}
