/*
 * Envelope for the member query reply: code, msg and an ABYXFJCustData payload.
 */
namespace DrasaRia.Pay.ABYXFJ
{
    /// <summary>
    /// 会员查询返回参数
    /// </summary>
    public class ReturnABYXFJCustMaster
    {
        public string code { get; set; }
        public string msg { get; set; }
        public ABYXFJCustData data { get; set; }
    }
}
