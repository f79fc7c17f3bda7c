using System.Collections.Generic;


namespace DrasaRia.API
{
    /// <summary>
    /// 支付方式查询 返回对象
    /// </summary>
    public class ReturnPayConfigExtendMaster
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
        /// 错误码
        /// </summary>
        public string errorCode { get; set; }
        /// <summary>
        /// 警告类型
        /// </summary>
        public string warnMsgType { get; set; }
        /// <summary>
        /// 成功标志
        /// </summary>
        public string success { get; set; }

        /// <summary>
        /// 支付数据
        /// </summary>
        public ReturnPayConfigExtendData data { get; set; }
    }

    /// <summary>
    /// 默认支付方式
    /// </summary>
    public class ReturnPayConfigExtendData
    {
        /// <summary>
        /// 随机数无需解析
        /// </summary>
        public string random { get; set; }
        /// <summary>
        /// 加密数据
        /// </summary>
        public List<PayConfigData> encryptData;
    }
}
