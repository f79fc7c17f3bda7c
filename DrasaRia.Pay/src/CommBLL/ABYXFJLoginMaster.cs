namespace DrasaRia.Pay.CommBLL
{
    /// <summary>
    /// 爱宝云消费机登录参数
    /// </summary>
    public class ABYXFJLoginMaster
    {
        /// <summary>
        /// 机具系统版本号
        /// </summary>
        public string version { get; set; }
        /// <summary>
        /// POS机号
        /// </summary>
        public string posId { get; set; }
        /// <summary>
        /// 机具mac地址
        /// </summary>
        public string posMac { get; set; }
        /// <summary>
        /// 机具名称
        /// </summary>
        public string posName { get; set; }
        /// <summary>
        /// 机具ip
        /// </summary>
        public string posIp { get; set; }
        public string userName { get; set; }
        public string password { get; set; }
        /// <summary>
        /// 账户
        /// </summary>
        public string account { get; set; }
        /// <summary>
        /// 登录员工工号
        /// </summary>
        public string logInName { get; set; }
        /// <summary>
        /// 门店id
        /// </summary>
        public string storedId { get; set; }
        /// <summary>
        /// 门店编码
        /// </summary>
        public string storedCode { get; set; }
        /// <summary>
        /// 门店名称
        /// </summary>
        public string storedName { get; set; }
    }
}
