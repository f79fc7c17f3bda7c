namespace DrasaRia.Pay.CJBLL
{
    /// <summary>
    /// 创匠返回对象
    /// </summary>
    public class CJReturnPayMaster
    {
        /// <summary>
        /// 组织机构号
        /// </summary>
        public string code { get; set; }

        /// <summary>
        /// 交易状态
        /// </summary>
        public string trade_state { get; set; }

        /// <summary>
        /// 错误描述
        /// </summary>
        public string err_msg { get; set; }

    }
}
