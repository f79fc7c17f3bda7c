// Stands in for the payment provider's client SDK (RALDALIN.SDK.RaldalinPay: scan-code pay, order
// query and refund over HTTPS; not served by NuGet here). The provider's server cannot be reached
// from here, so every call fails with the WebException of a refused connection; no payment, query
// result or refund is ever reported.
using System.Net;

namespace RALDALIN.SDK.RaldalinPay
{
    public class RaldalinPayClient
    {
        readonly string payUrl;

        public RaldalinPayClient(string appId, string payUrl) { this.payUrl = payUrl; }

        public OpResult<TradeInfoOutDto> QrCodePay(Request<QrCodePayDto> request) => throw Refused();
        public OpResult<TradeInfoOutDto> OrderQuery(Request<OrderQueryDto> request) => throw Refused();
        public OpResult<TradeInfoOutDto> Refund(Request<OpenRefundDto> request) => throw Refused();

        WebException Refused() => new WebException("Unable to connect to the remote server " + payUrl, WebExceptionStatus.ConnectFailure);
    }

    public class Request<T>
    {
        public T ReqData { get; set; }
        public string Sign { get; set; }
    }

    public class OpResult<T>
    {
        public int Code { get; set; }
        public string Message { get; set; }
        public bool Successed { get; set; }
        public T Data { get; set; }
    }

    public enum TradeState { DuringThePayment = 1, Success = 3 }

    public class TradeInfoOutDto
    {
        public string OrderId { get; set; }
        public TradeState TradeState { get; set; }
    }

    public class QrCodePayDto
    {
        public long Amount { get; set; }
        public string AuthCode { get; set; }
        public string OutOrderId { get; set; }
    }

    public class OrderQueryDto
    {
        public string OrderId { get; set; }
        public string OutOrderId { get; set; }
    }

    public class OpenRefundDto
    {
        public string OldOrderId { get; set; }
        public string OutOrderId { get; set; }
        public long Amount { get; set; }
    }
}
