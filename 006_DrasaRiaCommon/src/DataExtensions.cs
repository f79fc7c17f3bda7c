using DrasaRia.Common;
using DrasaRia.TData;

namespace DrasaRia
{
    /// <summary>
    /// Conversions called as x.GetDecimal(), x.GetInt() and x.GetIntValue(). The namespace is DrasaRia so that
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
    }
}
