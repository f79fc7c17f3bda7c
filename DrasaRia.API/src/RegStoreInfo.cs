namespace DrasaRia.API
{
    /// <summary>
    /// 上传注册码信息 request body (ucenter/register); sign is the MD5 of softwareServiceID, codeId
    /// and timeStamp with the key.
    /// </summary>
    public class RegStoreInfo
    {
        public string softwareServiceID { get; set; }

        public string codeId { get; set; }

        /// <summary>
        /// 短信验证码
        /// </summary>
        public string code { get; set; }

        public string storeName { get; set; }

        public string mobile { get; set; }

        public string password { get; set; }

        /// <summary>
        /// 本机门店Id, 云端门店沿用
        /// </summary>
        public string storeId { get; set; }

        public string timeStamp { get; set; }

        public string sign { get; set; }
    }
}
