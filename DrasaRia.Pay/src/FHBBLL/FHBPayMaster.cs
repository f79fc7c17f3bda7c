/*
 * Declares response shapes for deserialization: FHBPayMaster<T> wraps a code, a msg and a typed
 * data payload. The three data classes carry payment, refund and refund-query fields such as
 * status, platform order numbers, respCode and resultMsg.
 */
namespace DrasaRia.Pay.FHBBLL
{
    public class FHBPayMaster<T>
    {
        public string code { get; set; }
        public string msg { get; set; }
        public T data { get; set; }
    }

    public class FHBPayData
    {
        public string payStatus { get; set; }
        public string platformOrderNo { get; set; }
        public string respCode { get; set; }
        public string resultMsg { get; set; }
        public string payStatusDesc { get; set; }
        public string threeTransOrderNo { get; set; }
    }

    public class FHBRefundData
    {
        public string transRefundNo { get; set; }

        public string respCode { get; set; }
        public string resultMsg { get; set; }
    }

    public class FHBRefundQueryData
    {
        public string refundStatus { get; set; }
        public string respCode { get; set; }
        public string resultMsg { get; set; }
    }
}
