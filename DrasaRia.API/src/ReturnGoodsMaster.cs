/*
 * Holds only the string status fields of a goods-query response, with no records.
 */
namespace DrasaRia.API
{
    /// <summary>
    /// 商品查询结果
    /// </summary>
    public class ReturnGoodsMaster
    {
        public string msg { get; set; }
        public string code { get; set; }
        public string errorCode { get; set; }
        public string warnMsgType { get; set; }
        /// <summary>
        /// A string here, not a bool.
        /// </summary>
        public string success { get; set; }

    }
}
