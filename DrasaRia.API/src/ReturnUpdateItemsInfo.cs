/*
 * Unlike most sibling envelopes it has no success field, so only code, msg and errorCode report
 * the outcome.
 */
namespace DrasaRia.API
{
    /// <summary>
    /// 返回更新商品信息结果
    /// </summary>
    public class ReturnUpdateItemsInfo
    {
        public string msg { set; get; }
        public string code { set; get; }
        public string data { set; get; }
        public string errorCode { set; get; }
        public string warnMsgType { set; get; }
    }

}
