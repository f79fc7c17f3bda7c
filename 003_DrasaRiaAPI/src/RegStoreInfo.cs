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

        public string timeStamp { get; set; }

        public string sign { get; set; }
    }
}
