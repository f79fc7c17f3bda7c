namespace DrasaRia.API
{
    /// <summary>
    /// 云享坊登陆参数对象
    /// </summary>
    public class ABYXFJLogin
    {
        /// <summary>
        /// 门店ID
        /// </summary>
        public string storeId { get; set; }
        /// <summary>
        /// 门店编码
        /// </summary>
        public string storeSysCode { get; set; }
        /// <summary>
        /// 访问授权码
        /// </summary>
        public string accessToken { get; set; }
        /// <summary>
        /// API域名
        /// </summary>
        public string apiDomain { get; set; }
        /// <summary>
        /// 收银员（登陆用户）
        /// </summary>
        public ABYXFJLoginStaff posStaff { get; set; }
        /// <summary>
        /// 验签key
        /// </summary>
        public string xfjCardSecret { get; set; }
        /// <summary>
        /// 前端参数对象
        /// </summary>
        public StoreParamMap storeParamMap { get; set; }
    }

    /// <summary>
    /// 云享坊登陆参数-收银员
    /// </summary>
    public class ABYXFJLoginStaff
    {
        /// <summary>
        /// Identifier of the logged-in cashier; it is the only field the login carries for the
        /// staff member.
        /// </summary>
        public string id { get; set; }
    }

    /// <summary>
    /// 参数对象
    /// </summary>
    public class StoreParamMap
    {
        /// <summary>
        /// Store-level settings passed through to the front end as raw strings; no value checks are
        /// made here.
        /// </summary>
        public string ReadCustChipWay { get; set; }
        public string ReadCustICSort { get; set; }
    }
}
