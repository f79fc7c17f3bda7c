namespace DrasaRia.Pay.LFBLL
{
    /// <summary>
    /// 乐付全量返回信息
    /// </summary>
    public class LFPayMaster
    {
        /// <summary>
        /// SUCCESS=成功
        /// FAIL=失败
        /// </summary>
        public string status { get; set; }

        /// <summary>
        /// 返回提示信息
        /// </summary>
        public string msg { get; set; }

        /// <summary>
        /// 返回详情内容
        /// </summary>
        public LFPayData data { get; set; }

    }

    /// <summary>
    /// 乐付返回的Data带的内容
    /// </summary>
    public class LFPayData
    {
        /// <summary>
        /// 交易状态
        /// SUCCESS—交易成功
        /// FAIL—交易失败
        /// PROCESSING—交易进行中
        /// UNKNOWN—未知状态
        /// </summary>
        public string trade_status { get; set; }
    }
}
