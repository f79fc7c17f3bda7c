namespace DrasaRia.CustManage.Entity
{
   /// <summary>
   /// Response envelope for a code query. code is compared as the string "200", and data may be
   /// null.
   /// </summary>
   public class SYLANIXCustResultJosnToData
    {
        /// <summary>
        /// 成功
        /// </summary>
        public string msg { get; set; }
        /// <summary>
        /// 成功 ,200
        /// </summary>
        public string code { get; set; }
        /// <summary>
        /// 错误CODE
        /// </summary>
        public string errorCode { get; set; }
        /// <summary>
        /// 查询验证码返回结果
        /// </summary>
        public SYLANIXCustInfo data { get; set; }
    }
}
