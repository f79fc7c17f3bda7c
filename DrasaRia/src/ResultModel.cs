using System;
using System.Collections.Generic;

namespace DrasaRia
{
    /// <summary>
    /// Serializable so instances can cross serialization boundaries; carries the same fields as
    /// ResultModel plus commands instead of Data2.
    /// </summary>
    [Serializable]
    public class ResultModelReturn<T>
    {
        /// <summary>
        /// 返回值
        /// </summary>
        public T Data { get; set; }

        /// <summary>
        /// 错误信息
        /// </summary>
        public string ErrorMessage { get; set; }

        /// <summary>
        /// 错误码
        /// </summary>
        public string ErrorCode { get; set; }

        public int TTLCount { get; set; }

        /// <summary>
        /// 是否成功
        /// </summary>
        public bool IsSuccess { get; set; }

        /// <summary>
        /// Database commands handed back to the caller to run; can be null when none are set.
        /// </summary>
        public List<TData.DBSQLCommand> listCommand { get; set; }

    }

    /// <summary>
    /// 功能实体类
    /// </summary>
    [Serializable]
    public class ResultModel<T> 
    {
        /// <summary>
        /// 返回值
        /// </summary>
        public T Data { get; set; }

        /// <summary>
        /// 错误信息
        /// </summary>
        public string ErrorMessage { get; set; }

        /// <summary>
        /// 错误码
        /// </summary>
        public string ErrorCode { get; set; }

        /// <summary>
        /// Total count separate from Data, so a caller can hold one page while knowing the full
        /// number.
        /// </summary>
        public int TTLCount { get; set; }

        /// <summary>
        /// 是否成功
        /// </summary>
        public bool IsSuccess { get; set; }

        /// <summary>
        /// Extra string result beside Data; unset means null.
        /// </summary>
        public String Data2 { get; set; }
    }



    /// <summary>
    /// 功能实体类
    /// </summary>
    [Serializable]
    public class StockCheckImportRM<T> 
    {
        /// <summary>
        /// 返回值
        /// </summary>
        public T Data { get; set; }

        /// <summary>
        /// Decimal figures from a stock-check import; all default to zero when unset.
        /// </summary>
        public decimal price { get; set; }

        public decimal giveNumber { get; set; }

        public decimal number { get; set; }

        public decimal number2 { get; set; }

        public decimal number3 { get; set; }

        public decimal number4 { get; set; }

    }
}
