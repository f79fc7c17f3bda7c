/*
 * Plain property holder for one gateway reply. Fields absent from a reply stay null, so checks
 * against OrangeCode values must allow for null.
 */
namespace DrasaRia.Pay.JCBLL
{
    /// <summary>
    /// 查询、退款、退款查询返回
    /// </summary>
    public class xml
    {
        public string status { get; set; }
        public string message { get; set; }
        public string result_code { get; set; }
        public string err_code { get; set; }
        public string err_msg { get; set; }
        public string trade_state { get; set; }
        /// <summary>
        /// 第一笔退款状态
        /// </summary>
        public string refund_status_0 { get; set; }
    }
}
