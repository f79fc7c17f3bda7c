/*
 * Runs pay-by-code, order query and refund through RaldalinPayClient rather than building HTTP
 * requests by hand. Each method fills a request DTO and builds a string of its fields in
 * alphabetical order with appsecret appended. It then sets the request's Sign to the lowercase MD5
 * hex of that string from KDBHelper.MD5Encrypt and calls the client. appId and appSecret are
 * static and stay null when KDBConfig is missing, while each instance builds its own client from
 * appId and payUrl. Exceptions are logged and become a null result, and the logged request text
 * repeats the signed fields without appsecret.
 */
using DrasaRia.Pay.CommBLL;
using DrasaRia.TData;
using DrasaRia.TLog;
using Newtonsoft.Json;
using RALDALIN.SDK.RaldalinPay;
using System;
using DrasaRia.API;

namespace DrasaRia.Pay.KDBBLL
{
    /// <summary>
    ///开店宝扫码支付
    /// </summary>
    public class KDBPaySDKBLL
    {
        /// <summary>
        /// appID
        /// </summary>
        public static string appId = APICommonData.KDBConfig != null ? APICommonData.KDBConfig.appid.Trim() : null; //商户KEY
        /// <summary>
        /// 密钥
        /// </summary>
        public static string appSecret = APICommonData.KDBConfig != null ? APICommonData.KDBConfig.signKey.Trim() : null; //商户KEY
        /// <summary>
        /// 支付URL
        /// </summary>
        public static string payUrl = "https://inside.payments.example"; //PayUrl
        /// <summary>
        /// client
        /// </summary>
        private RaldalinPayClient raldalinPayClient = new RaldalinPayClient(appId, payUrl);
        /// <summary>
        /// 开店宝被扫支付
        /// </summary>
        /// <param name="payMaster"></param>
        /// <returns></returns>
        public OpResult<TradeInfoOutDto> KDBMicropay(PayMaster payMaster)
        {
            try
            {
                Request<QrCodePayDto> req = new Request<QrCodePayDto>();
                QrCodePayDto qrCodePay = new QrCodePayDto();
                // Cents via Convert.ToInt32 with half-to-even rounding, widened to long through a
                // string round trip; from 21,474,836.48 up the cents exceed int.MaxValue, throw
                // OverflowException and the call returns null.
                qrCodePay.Amount = long.Parse((Convert.ToInt32(payMaster.PayAmt * 100)).ToString());
                qrCodePay.AuthCode = payMaster.PayAuthNo.Trim(); //付款码
                qrCodePay.OutOrderId = payMaster.PayOrdNo.Trim();
                // The result looks like Amount=1234&AuthCode=…&OutOrderId=…&appsecret=…; the
                // string itself goes nowhere except into MD5Encrypt.
                string sign = string.Format("Amount={0}&AuthCode={1}&OutOrderId={2}&appsecret={3}"
                                            , qrCodePay.Amount, qrCodePay.AuthCode, qrCodePay.OutOrderId, appSecret);
                Log.SaveLogOnlinePay(string.Format("开店宝支付被扫支付,请求参数:{0}", string.Format("Amount={0}&AuthCode={1}&OutOrderId={2}"
                                            , qrCodePay.Amount, qrCodePay.AuthCode, qrCodePay.OutOrderId)));
                req.ReqData = qrCodePay;
                req.Sign = KDBHelper.MD5Encrypt(sign);
                OpResult<TradeInfoOutDto> result = raldalinPayClient.QrCodePay(req);
                Log.SaveLogOnlinePay(string.Format("开店宝支付被扫支付,返回参数:{0}", JsonConvert.SerializeObject(result)));
                return result;
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("开店宝支付被扫支付失败,错误描述:{0}", ex.ToString()));
                return null;
            }
        }

        /// <summary>
        /// 开店宝订单查询
        /// </summary>
        /// <param name="querypayMaster"></param>
        /// <returns></returns>
        public OpResult<TradeInfoOutDto> KDBquery(QueryPayMaster querypayMaster)
        {
            try
            {
                Request<OrderQueryDto> req = new Request<OrderQueryDto>();
                OrderQueryDto orderQuery = new OrderQueryDto();
                orderQuery.OrderId = querypayMaster.QueryOrderId;
                orderQuery.OutOrderId = querypayMaster.PayOrder;
                // Neither id is trimmed or checked; string.Format writes a null argument as
                // nothing, so a missing OrderId signs as OrderId=&OutOrderId=….
                string sign = string.Format("OrderId={0}&OutOrderId={1}&appsecret={2}"
                                            , orderQuery.OrderId, orderQuery.OutOrderId, appSecret);
                Log.SaveLogOnlinePay(string.Format("开店宝订单查询,请求参数:{0}", string.Format("OrderId={0}&OutOrderId={1}"
                                            , orderQuery.OrderId, orderQuery.OutOrderId)));
                req.ReqData = orderQuery;
                req.Sign = KDBHelper.MD5Encrypt(sign);
                OpResult<TradeInfoOutDto> result = raldalinPayClient.OrderQuery(req);
                Log.SaveLogOnlinePay(string.Format("开店宝订单查询,返回参数:{0}", JsonConvert.SerializeObject(result)));
                return result;
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("开店宝订单查询失败,错误描述:{0}", ex.ToString()));
                return null;
            }
        }

        /// <summary>
        /// 开店宝退费交易
        /// </summary>
        /// <param name="refundApply"></param>
        /// <returns></returns>
        public OpResult<TradeInfoOutDto> KDBrefund(RefundApplyMaster refundApply)
        {
            try
            {
                Request<OpenRefundDto> req = new Request<OpenRefundDto>();
                OpenRefundDto orderQuery = new OpenRefundDto();
                orderQuery.OldOrderId = refundApply.ThirdOrderID.Trim(); //原订单号
                // OutOrderId is the refund's own order id, taken untrimmed, while OldOrderId names
                // the original payment and is trimmed.
                orderQuery.OutOrderId = refundApply.RefundOrderID;
                // DataParse.GetDecimal converts RefundAmt before the same cents rounding and
                // int.MaxValue limit as KDBMicropay.
                orderQuery.Amount = long.Parse((Convert.ToInt32(DataParse.GetDecimal(refundApply.RefundAmt) * 100)).ToString());
                req.ReqData = orderQuery;

                // Signed field order is Amount, OldOrderId, OutOrderId, then appsecret, following
                // the same alphabetical rule as the other two methods.
                string sign = string.Format("Amount={0}&OldOrderId={1}&OutOrderId={2}&appsecret={3}"
                                            , orderQuery.Amount, orderQuery.OldOrderId, orderQuery.OutOrderId, appSecret);
                Log.SaveLogOnlinePay(string.Format("开店宝退款,请求参数:{0}", string.Format("Amount={0}&OldOrderId={1}&OutOrderId={2}"
                                            , orderQuery.Amount, orderQuery.OldOrderId, orderQuery.OutOrderId)));
                req.ReqData = orderQuery;
                req.Sign = KDBHelper.MD5Encrypt(sign);
                OpResult<TradeInfoOutDto> result = raldalinPayClient.Refund(req);
                Log.SaveLogOnlinePay(string.Format("开店宝退款,返回参数:{0}", JsonConvert.SerializeObject(result)));
                return result;
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("开店宝退款失败,错误描述:{0}", ex.ToString()));
                return null;
            }
        }



    }
}
