using Newtonsoft.Json;
namespace DrasaRia.API
{
    /// <summary>
    /// 获取token请求参数
    /// </summary>
   public class InTokenMaster
    {
        /// <summary>
        /// 解密后的密码(明文)
        /// </summary>
        public string password { get; set; }
        /// <summary>
        /// 登录请求用的登录账户
        /// </summary>
        public string username { get; set; }
        /// <summary>
        /// 登录请求用的key
        /// </summary>
        public string randomStr { get; set; }
        /// <summary>
        /// Always "1" with no setter, so every token request asks to allow main-store login.
        /// </summary>
        private string _allowMainStoreLogin = "1";
        /// <summary>
        /// allowMainStoreLogin
        /// </summary>
        public string allowMainStoreLogin { get { return this._allowMainStoreLogin; } }
    }
    /// <summary>
    /// token返回的参数
    /// </summary>
    public class TokenReturnMaster
    {
        /// <summary>
        /// 消息
        /// </summary>
        public string msg { get; set; }
        /// <summary>
        /// 响应码
        /// </summary>
        public string code { get; set; }
       
        /// <summary>
        /// Holds the token payload. It is null when the server reply has no "data" field.
        /// </summary>
        public TokenMaster data { get; set; }
        /// <summary>
        /// 错误码
        /// </summary>
        public string errorCode { get; set; }
    }
    /// <summary>
    /// 同步信息返回
    /// </summary>
    public class TokenReturnItemSpuUpStateMaster
    {
        /// <summary>
        /// 消息
        /// </summary>
        public string msg { get; set; }
        /// <summary>
        /// 响应码
        /// </summary>
        public int code { get; set; }
        /// <summary>
        /// 数据
        /// </summary>
        public bool data { get; set; }
        /// <summary>
        /// 错误码
        /// </summary>
        public int errorCode { get; set; }
        /// <summary>
        /// 操作是否成功
        /// </summary>
        public bool success { get; set; }
    }
}
