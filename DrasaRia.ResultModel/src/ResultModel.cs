using System;

namespace DrasaRia.ResultModel
{
    /// <summary>
    /// API请求返回结果集封装类: the same class as DrasaRia.ResultModel&lt;T&gt;, under this namespace's name.
    /// ErrorCode 业务代码: 400 客户端操作业务数据时出现的错误，常见如参数错误; 500 程序内部错误，系统异常
    /// </summary>
    [Serializable]
    public class ResultModel<T> : global::DrasaRia.ResultModel<T>
    {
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
