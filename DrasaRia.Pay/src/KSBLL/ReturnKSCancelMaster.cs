namespace DrasaRia.Pay.KSBLL
{
    /// <summary>
    /// 快手撤销订单返回参数
    /// </summary>
    public class ReturnKSCancelMaster
    {
        /// <summary>
        /// 返回消息
        /// </summary>
        public string msg { get; set; }
        /// <summary>
        /// 返回码(实际撤销状态由抖音返回链接对接)
        /// code为1的不接抖音链接
        /// </summary>
        public string code { get; set; }
        /// <summary>
        /// 错误码1005:无撤销记录（此券在未核销情况下进行了撤销，无需做任何操作）
        /// 10026：券在24小时内，正常接口调用 （success=true）
        /// 10027：券核销超过24小时（抖音做了默认的已过期券不能被撤销的规则）（success=false）
        /// 500：券码无效
        /// </summary>
        public string errorCode { get; set; }
    }
}
