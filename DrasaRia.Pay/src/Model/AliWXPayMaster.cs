/*
 * Data shapes for a barcode payment request and its reply, and for a transaction status query and
 * its reply. The request and the query both carry sellId, serviceNo and serviceToken, and
 * sellAmount is a decimal amount.
 */
namespace DrasaRia.Pay.Model
{
    public class AliWXPayMaster
    {
        public string authCode { get; set; }
        public decimal sellAmount { get; set; }
        public string sellId { get; set; }
        public string serviceNo { get; set; }
        public string serviceToken { get; set; }
        public string desc { get; set; }
    }

    public class AliWXPayReturnMaster
    {
        public string retcode { get; set; }
        public string retmsg { get; set; }
        public string errCode { get; set; }
        public string transId { get; set; }
    }

    public class PayTransStatusMaster
    {
        public string sellId { get; set; }
        public string serviceNo { get; set; }
        public string serviceToken { get; set; }
    }

    public class PayTransStatusReturnMaster
    {
        public string sellStatus { get; set; }
    }
}
