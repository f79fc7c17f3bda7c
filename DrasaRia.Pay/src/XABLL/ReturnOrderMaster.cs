/*
 * Pairs an outer code and message with a nested ReturnOrderData; data stays null unless assigned,
 * so check it before reading orderStatus.
 */
namespace DrasaRia.Pay.XABLL
{
    /// <summary>
    /// 下单返回对象
    /// </summary>
    public class ReturnOrderMaster
    {
        public string code { get; set; }
        public string message { get; set; }
        public ReturnOrderData data { get; set; }
    }
    public class ReturnOrderData
    {
        public string orderMesg { get; set; }
        public string orderStatus { get; set; }
    }
}
