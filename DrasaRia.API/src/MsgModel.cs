namespace DrasaRia.API
{
    #region 短信发送相关
    /// <summary>
    /// 短信验证码接收返回数据
    /// </summary>
    public class SMSReturnData
    {
        /// <summary>
        /// 返回说明
        /// </summary>
        public string msg { get; set; }
        /// <summary>
        /// 返回编码
        /// </summary>
        public string code { get; set; }
        /// <summary>
        /// 短信数据
        /// </summary>
        public SMSData data { get; set; }
    }
    /// <summary>
    /// 短信数据
    /// </summary>
    public class SMSData {
        /// <summary>
        /// Id
        /// </summary>
        public string id { get; set; }
        /// <summary>
        /// 短信验证码
        /// </summary>
        public string code { get; set; }
        /// <summary>
        /// 客户手机号
        /// </summary>
        public string customerMobile { get; set; }
        /// <summary>
        /// 有效时时间单位 分
        /// </summary>
        public string validSeconds { get; set; }
        /// <summary>
        /// 创建时间
        /// </summary>
        public string createTime { get; set; }
        /// <summary>
        /// 修改时间
        /// </summary>
        public string updateTime { get; set; }
    }

    /// <summary>
    /// 清除验证码接收返回数据
    /// </summary>
    public class CleanStoreReturnData
    {
        /// <summary>
        /// 返回说明
        /// </summary>
        public string msg { get; set; }
        /// <summary>
        /// 返回编码
        /// </summary>
        public string code { get; set; }
    }
    /// <summary>
    /// 清除验证码传递数据
    /// </summary>
    public class CleanStoreJosn {
        /// <summary>
        /// 用户id
        /// </summary>
        public string codeId { get; set; }
        /// <summary>
        /// 验证码
        /// </summary>
        public string code { get; set; }
        /// <summary>
        /// 验证方式
        /// </summary>
        public string typeCode { get; set; }
        /// <summary>
        /// 验证类型
        /// </summary>
        public string checkType { get; set; }
        /// <summary>
        /// 验证方式标识
        /// </summary>
        public string typeParam { get; set; }
    }
    #endregion
    /// <summary>
    /// 会员提示接ID返回
    /// </summary>
    public class MsgReturnData
    {
        /// <summary>
        /// 通讯编码
        /// </summary>
        public string code { get; set; }
        /// <summary>
        /// 响应数据
        /// </summary>
        public string data { get; set; }
        /// <summary>
        /// 链接信息
        /// </summary>
        public MsgData msg { get; set; }
    }
    /// <summary>
    /// 接收会员id
    /// </summary>
    public class MsgData
    {
        /// <summary>
        /// 租户Id和手机号
        /// </summary>
        public string codeId { get; set; }
        /// <summary>
        /// 链接请求编码
        /// </summary>
        public string code { get; set; }
        /// <summary>
        /// 客户id
        /// </summary>
        public string id { get; set; }
    }

}
