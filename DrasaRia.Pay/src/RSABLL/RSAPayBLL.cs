/*
 * Calls the older signed RSA payment interface. Each request method fills a business object with
 * the merchant number from APICommonData.SXFConfig. ShareRSARequest then wraps that object in a
 * RequestOrderMaster envelope, signs it, posts it as JSON to a path under APICommonData.HttpRsaURL
 * and returns the raw reply, which the caller parses into ResponseDataMaster of the matching
 * response type. RSAqueryOrder reduces a query reply to a yes or no. Each call builds its own
 * envelope with fresh timestamps, and the configuration is read again on every call.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.Pay.CommBLL;
using DrasaRia.Pay.WXPayfaceBLL.WXPayfaceAPI;
using DrasaRia.TLog;
using System;

namespace DrasaRia.Pay.RSABLL
{
    public class RSAPayBLL
    {
        /// <summary>
        /// These are read once, when the class is first used; a null configuration value makes Trim
        /// throw, and that surfaces as a TypeInitializationException on that first use.
        /// </summary>
        public static string Orgid = APICommonData.SXFConfig.DrasariaSxfOrgid.Trim();
        public static string Mno = APICommonData.SXFConfig.DrasariaSxfMno.Trim();
        public static string DrasariaSxfPrikey = APICommonData.SXFConfig.DrasariaSxfPrikey.Trim();
        public static string SxfPublicKey = APICommonData.SXFConfig.SxfPublicKey.Trim();

        /// <summary>
        /// Signing must come before serialization: the text to sign is built while sign is still
        /// null, the Base64 signature is then stored on the envelope, and only then is the whole
        /// envelope written as JSON. Escaped slashes are replaced with plain ones in both the
        /// signed text and the body, so both carry the same form of any value that contains a
        /// slash.
        /// </summary>
        private static string ShareRSARequest<T>(T orderMaster, string PostUrl)
        {
            RequestOrderMaster<T> requestOrderMaster = new RequestOrderMaster<T>()
            {
                orgId = APICommonData.SXFConfig.DrasariaSxfOrgid.Trim(),
                reqId = DateTime.Now.ToString("yyyyMMddHHssmmfff"),
                signType = "RSA",
                timestamp = DateTime.Now.ToString("yyyyMMddHHmmss"),
                version = "1.0",
                reqData = orderMaster
            };
            string waitSignStr = RsaHelper.GetWaitSignStr<T>(requestOrderMaster).Replace("\\/", "/");
            string signature = SXFHelper.sign(waitSignStr, APICommonData.SXFConfig.DrasariaSxfPrikey.Trim(), "UTF-8");
            requestOrderMaster.sign = signature;
            string reqData = JsonHelper<RequestOrderMaster<T>>.ConvertObject2Json(requestOrderMaster);
            reqData = reqData.Replace("\\/", "/");
            return RsaHelper.httpPost(PostUrl, reqData);
        }
        /// <summary>
        /// Returns the parsed reply as it is, so callers must check code themselves. When anything
        /// throws, such as a network failure or malformed JSON, the exception is logged and a fresh
        /// ResponseDataMaster comes back with only msg filled in; code and respData stay null.
        /// </summary>
        public static ResponseDataMaster<ReturnOrderMaster> RSAreverseScan(string ordNo, string Amt, string PayCode, string Paytype)
        {
            ResponseDataMaster<ReturnOrderMaster> responseDataMaster = new ResponseDataMaster<ReturnOrderMaster>();
            try
            {
                DealOrderMaster dealOrderMaster = new DealOrderMaster
                {
                    mno = APICommonData.SXFConfig.DrasariaSxfMno.Trim(),
                    ordNo = ordNo,
                    authCode = PayCode,
                    amt = Amt,
                    payType = Paytype,
                    subject = "商品",
                    timeExpire = "2",
                    notifyUrl = ""
                };
                string postUrl = string.Format("{0}/reverseScan", APICommonData.HttpRsaURL);
                string shareRsaRequest = RSAPayBLL.ShareRSARequest<DealOrderMaster>(dealOrderMaster, postUrl);
                Log.SaveLogOnlinePay("随行付支付(主扫)返回参数:" + shareRsaRequest);
                return JsonHelper<ResponseDataMaster<ReturnOrderMaster>>.ConvertJson2Object<ResponseDataMaster<ReturnOrderMaster>>(shareRsaRequest);
            }
            catch (Exception ex)
            {
                responseDataMaster.msg = string.Format("随行付支付失败,错误描述:{0}", "请检查网络、DNS、支付参数是否存在问题及是否安装.net framework4.5版本");
                Log.SaveLogOnlinePay("随行付支付(主扫)返回参数:" + ex.ToString());
                return responseDataMaster;
            }
        }

        /// <summary>
        /// Returns only the payUrl string, and null unless the reply parses and its code equals
        /// RSACode.SXF0000 ignoring case. A matching code with a null respData throws inside the
        /// try and also ends in null.
        /// </summary>
        public static string RSAactiveScan(string ordNo, string Amt, string PayCode, string Paytype)
        {
            try
            {
                DealOrderMaster dealOrderMaster = new DealOrderMaster
                {
                    mno = APICommonData.SXFConfig.DrasariaSxfMno.Trim(),
                    ordNo = ordNo,
                    authCode = PayCode,
                    amt = Amt,
                    payType = Paytype,
                    subject = "商品",
                    timeExpire = "2",
                    notifyUrl = ""
                };
                string postUrl = string.Format("{0}/activeScan", APICommonData.HttpRsaURL);
                string shareRsaRequest = RSAPayBLL.ShareRSARequest<DealOrderMaster>(dealOrderMaster, postUrl);
                ResponseDataMaster<ReturnOrderMaster> responseDataMaster = JsonHelper<ResponseDataMaster<ReturnOrderMaster>>.ConvertJson2Object<ResponseDataMaster<ReturnOrderMaster>>(shareRsaRequest);
                if (responseDataMaster != null && string.Compare(responseDataMaster.code, RSACode.SXF0000.ToString(), true) == 0)
                    return responseDataMaster.respData.payUrl;
                return null;
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay("随行付支付(主扫)失败错误码:" + ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Returns the parsed query reply, or null after logging when the request or the parsing
        /// throws; RSAqueryOrder builds on this result.
        /// </summary>
        public static ResponseDataMaster<ReturnQueryOrderMaster> RSAqueryOrderExtend(string ordNo, string uuid)
        {
            try
            {
                QueryOrderMaster queryOrderMaster = new QueryOrderMaster
                {
                    mno = APICommonData.SXFConfig.DrasariaSxfMno.Trim(),
                    ordNo = ordNo,
                    uuid = uuid
                };
                string postUrl = string.Format("{0}/query", APICommonData.HttpRsaURL);
                string shareRsaRequest = RSAPayBLL.ShareRSARequest<QueryOrderMaster>(queryOrderMaster, postUrl);
                Log.SaveLogOnlinePay("随行付订单查询返回参数:" + shareRsaRequest);
                return JsonHelper<ResponseDataMaster<ReturnQueryOrderMaster>>.ConvertJson2Object<ResponseDataMaster<ReturnQueryOrderMaster>>(shareRsaRequest);
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay("随行付查询订单失败错误码:" + ex.Message);
                return null;
            }
        }

        // 订单已支付成功时返回true
        public static bool RSAqueryOrder(string ordNo, string uuid)
        {
            // All five checks must hold: a reply, a respData, a code equal to RSACode.Success, a
            // bizCode equal to RSA_Bus_Code0000 and a tranSts equal to RSA_Bus_CodeSUCCESS, each
            // compared ignoring case. The null checks come first, so the && short-circuit stops
            // before respData is read.
            ResponseDataMaster<ReturnQueryOrderMaster> retu = RSAqueryOrderExtend(ordNo, uuid);
            return retu != null && retu.respData != null && string.Compare(retu.code, RSACode.Success.ToString(), true) == 0
                && string.Compare(retu.respData.bizCode, RSABusCode.RSA_Bus_Code0000, true) == 0 && string.Compare(retu.respData.tranSts, RSABusCode.RSA_Bus_CodeSUCCESS, true) == 0;
        }

        /// <summary>
        /// There is no try block, so a null refundApply, or any exception from signing, posting or
        /// parsing, reaches the caller. The original payment is identified by origUuid, taken from
        /// ThirdOrderID, while origOrderNo is sent empty.
        /// </summary>
        public static ResponseDataMaster<ReturnRefundMaster> RSArefundOrder(RefundApplyMaster refundApply)
        {
            RefundMaster refundMaster = new RefundMaster();
            refundMaster.mno = APICommonData.SXFConfig.DrasariaSxfMno.Trim();
            refundMaster.ordNo = refundApply.RefundOrderID;
            refundMaster.origUuid = refundApply.ThirdOrderID;
            refundMaster.origOrderNo = "";
            refundMaster.amt = refundApply.RefundAmt;
            refundMaster.notifyUrl = "";
            string postUrl = string.Format("{0}/refund", APICommonData.HttpRsaURL);
            return JsonHelper<ResponseDataMaster<ReturnRefundMaster>>.ConvertJson2Object<ResponseDataMaster<ReturnRefundMaster>>(RSAPayBLL.ShareRSARequest<RefundMaster>(refundMaster, postUrl));
        }

        /// <summary>
        /// Trim on order_no, store_id or rawdata throws when that field is null, and with no try
        /// block the exception reaches the caller.
        /// </summary>
        public static ResponseDataMaster<ReturnOrderMaster> RSAGetAuthInfo(WXpayFaceMaster wXpayFaceMaster)
        {
            WXFaceMaster wxFaceMaster = new WXFaceMaster();
            wxFaceMaster.mno = APICommonData.SXFConfig.DrasariaSxfMno.Trim();
            wxFaceMaster.ordNo = wXpayFaceMaster.order_no.Trim();
            wxFaceMaster.storeId = wXpayFaceMaster.store_id.Trim();
            wxFaceMaster.rawdata = wXpayFaceMaster.rawdata.Trim();
            wxFaceMaster.wxTrmNo = "9900";
            wxFaceMaster.subMchId = "YOUR_SUB_MCH_ID";
            string postUrl = string.Format("{0}/getAuthInfo", APICommonData.HttpRsaURL);
            string shareRsaRequest = RSAPayBLL.ShareRSARequest<WXFaceMaster>(wxFaceMaster, postUrl);
            Log.SaveLogOnlinePay("随行付微信刷脸返回参数:" + shareRsaRequest);
            return JsonHelper<ResponseDataMaster<ReturnOrderMaster>>.ConvertJson2Object<ResponseDataMaster<ReturnOrderMaster>>(shareRsaRequest);
        }
    }
}
