namespace DrasaRia.Pay.KGBLL
{
    /// <summary>
    /// 解密请求数据
    /// </summary>
    public class DecodeMaster
    {
        /// <summary>
        /// 待解密值
        /// </summary>
        public string value { get; set; }
        /// <summary>
        /// 解密key
        /// </summary>
        public string strKey { get; set; }
    }
}
