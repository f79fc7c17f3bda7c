namespace DrasaRia.CustManage.Entity
{
   /// <summary>
   /// Response envelope for an order query. code is text, so success is compared with "200" as a
   /// string, and data may be null.
   /// </summary>
   public class CustSYLANIXSelectReturnData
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
        /// 查询结果
        /// </summary>
        public SYLANIXSelectData data { get; set; }
    }
}
