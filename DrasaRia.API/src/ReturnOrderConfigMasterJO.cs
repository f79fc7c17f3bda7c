namespace DrasaRia.API
{
    /// <summary>
    /// 订单配置返回对象
    /// </summary>
    public class ReturnOrderConfigMaster
    {
        /// <summary>
        /// 返回数据
        /// </summary>
        public string msg { get; set; }
        /// <summary>
        /// 返回代码
        /// </summary>
        public string code { get; set; }
        /// <summary>
        /// 订单配置
        /// </summary>
        public OrderConfigData data { get; set; }
        /// <summary>
        /// 错误码
        /// </summary>
        public string errorCode { get; set; }
        /// <summary>
        /// 警告类型
        /// </summary>
        public string warnMsgType { get; set; }
        /// <summary>
        /// 扩展对象
        /// </summary>
        public string extMap { get; set; }
        /// <summary>
        /// 成功标志
        /// </summary>
        public string success { get; set; }

    }

    /// <summary>
    /// Server order settings. canPreDate must be "Y" or "N", and per the note above only items with
    /// past sales above 0 can be pre-ordered.
    /// </summary>
    public class OrderConfigData
    {
        /// <summary>
        /// 是否可预购
        /// 历史销量大于0的商品才可预购，此项必传Y或N
        /// </summary>
        public string canPreDate { get; set; }
    }
}
