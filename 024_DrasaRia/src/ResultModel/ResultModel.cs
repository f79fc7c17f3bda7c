using System;

namespace DrasaRia.ResultModel
{
    /// <summary>
    /// API请求返回结果集封装类
    /// </summary>
    [Serializable]
    public class ResultModel<T>
    {
        public T Data { get; set; }
        public string ErrorMessage { get; set; }

        /// <summary>
        /// IsSuccess defaults to false, so a result counts as failed unless the code building it
        /// sets it to true.
        /// </summary>
        public bool IsSuccess { get; set; } = false;
        /// <summary>
        /// 业务代码
        ///  400  客户端操作业务数据时出现的错误，常见如参数错误
        ///  500  程序内部错误，系统异常
        /// </summary>
        public string ErrorCode { get; set; }
        /// <summary>
        /// TTLCount is a separate count from Data; nothing here ties it to the size of Data.
        /// </summary>
        public int TTLCount { get; set; }
    }

    public class Response
    {
        public string code { get; set; }
        public string data { get; set; }
        public string msg { get; set; }
        public string detailMsg { get; set; }
        public string errorCode { get; set; }
        public Object extMap { get; set; }
        /// <summary>
        /// fail and success are independent settable flags; this class does not keep them opposite.
        /// </summary>
        public bool fail { get; set; }
        public string jktranstionid { get; set; }

        public bool success { get; set; }
    }

    /// <summary>
    /// 供流量相关接口返回结果的接口
    /// </summary>
    public class ResponseArgs
    {
        /// <summary>
        /// 返回码
        /// </summary>
        public string code { get; set; }
        /// <summary>
        /// 返回描述
        /// </summary>
        public string msg { get; set; }
        /// <summary>
        /// 返回业务数据
        /// </summary>
        public long data { get; set; }

        /// <summary>
        /// timeSpan is a long and holds no unit or epoch of its own.
        /// </summary>
        public long timeSpan { get; set; }
    }
}
