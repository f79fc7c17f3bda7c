/*
 * Calls the newer signed JSON API for scanned-code payment, payment query and refund, each at its
 * own path under PostUrl. It also looks up an OpenID from a payment code at a separate fixed
 * address. Each operation builds a request model from APICommonData.LKLConfig and its argument and
 * wraps it, using GetCommon for the first three. It serializes the result once and uses that same
 * JSON string both as the signed body in LKLHelper.GetAuthorizationHeader and as the posted bytes.
 * The reply is logged and parsed by JsonFile; an exception anywhere is logged and returns null.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.Pay.CommBLL;
using DrasaRia.Pay.LKLBLL;
using DrasaRia.TLog;
using System;
using System.Text;

namespace DrasaRia.Pay.LKLBLL
{
    public class LKLPayNewBLL
    {
        public static string PostUrl = "https://s2.lakala.com/api/v3/labs";

        /// <summary>
        /// 通用
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="t"></param>
        /// <returns></returns>
        public static requestCommonNewMaster<T> GetCommon<T>(T t)
        {
            // req_time is local time as yyyyMMddHHmmss, while the timestamp signed in the
            // Authorization header is Unix seconds taken in UTC, so the two fields differ in clock
            // and format. out_org_code is the same configured appid that is signed into the
            // header.
            return new requestCommonNewMaster<T>()
            {
                req_time = DateTime.Now.ToString("yyyyMMddHHmmss"),
                version = "3.0",
                out_org_code = APICommonData.LKLConfig.appid.Trim(),
                req_data = t
            };
        }

        /// <summary>
        /// 拉卡拉支付
        /// </summary>
        /// <param name="payMaster"></param>
        /// <returns></returns>
        public static returnPayNewMaster LKLmicropay(PayMaster payMaster)
        {
            try
            {
                string postUrl = string.Format("{0}/trans/micropay", PostUrl);
                // total_amount is in integer hundredths with no padding: PayAmt 12.34 gives
                // "1234". Convert.ToInt32 rounds to the nearest whole number with ties to even,
                // and an overflow throws into the catch.
                int amount = Convert.ToInt32(payMaster.PayAmt * 100);
                requestPayNewMaster requestPayModel = new requestPayNewMaster();
                // merchant_no takes mchId and term_no takes payStoreNo from LKLConfig. The older
                // client reads its own config, NLKLConfig, and pairs these fields the other way
                // round, with payStoreNo as shopNo and mchId as termId.
                requestPayModel.merchant_no = APICommonData.LKLConfig.mchId.Trim();
                requestPayModel.term_no = APICommonData.LKLConfig.payStoreNo;
                requestPayModel.out_trade_no = payMaster.PayOrdNo.Trim();
                requestPayModel.auth_code = payMaster.PayAuthNo.Trim();
                requestPayModel.total_amount = amount.ToString();
                location_infoMaster locationModle = new location_infoMaster();
                locationModle.request_ip = payMaster.InternetIP;
                requestPayModel.location_info = locationModle;

                string json = Newtonsoft.Json.JsonConvert.SerializeObject(LKLPayNewBLL.GetCommon<requestPayNewMaster>(requestPayModel));

                Log.SaveLogOnlinePay(string.Format("拉卡拉支付接口,请求参数:{0},请求地址:{1}", CommBLL.DESHelper.AesEncrypt(json),postUrl));
                
                // The signature covers exactly this json string. It must not be re-serialized or
                // altered between here and the post, or the signature no longer matches the body.
                // The serial number comes from sysServiceProviderId, and the private key from
                // remark2, which must hold the bare Base64 key that DecodePemPrivateKey accepts.
                string authorizationHeader = LKLHelper.GetAuthorizationHeader(APICommonData.LKLConfig.appid.Trim(),//appId
                                                                APICommonData.LKLConfig.sysServiceProviderId.Trim(),//serial_no
                                                                LKLHelper.getTimespan().ToString(),//timestamp
                                                                System.Guid.NewGuid().ToString().Replace(" -", "").Substring(0, 32).Trim(),//nonce_str
                                                                json,//strBody
                                                                APICommonData.LKLConfig.remark2.Trim());
			    
                byte[] postData = System.Text.Encoding.UTF8.GetBytes(json);
			    
                // This httpPost overload returns an empty string rather than null when the request
                // fails, and that empty text is logged and parsed like any other reply.
                string retContent = LKLHelper.httpPost(postUrl, postData, authorizationHeader);

                Log.SaveLogOnlinePay(string.Format("拉卡拉支付接口,返回参数:{0}", retContent));
                JsonFile<returnPayNewMaster> jsonFile = new JsonFile<returnPayNewMaster>();
                returnPayNewMaster returnModel = new returnPayNewMaster();
                return jsonFile.GetInstanceByStr(retContent);
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("拉卡拉支付接口失败,错误码:{0}",ex.ToString()));
                return null;
            }
        }

        /// <summary>
        /// 拉卡拉查询
        /// </summary>
        /// <param name="querypayMaster"></param>
        /// <returns></returns>
        public static returnQueryNewMaster LKLquery(QueryPayMaster querypayMaster)
        {
            try
            {
                string postUrl = string.Format("{0}/query/tradequery", PostUrl);
                requestNewQueryMaster queryModel = new requestNewQueryMaster();
                queryModel.merchant_no = APICommonData.LKLConfig.mchId.Trim();
                queryModel.term_no = APICommonData.LKLConfig.payStoreNo;
                // The query identifies the payment only by merchant, terminal and the order number
                // in PayOrder.
                queryModel.out_trade_no = querypayMaster.PayOrder.Trim();

                string json = Newtonsoft.Json.JsonConvert.SerializeObject(LKLPayNewBLL.GetCommon<requestNewQueryMaster>(queryModel));

                Log.SaveLogOnlinePay(string.Format("拉卡拉查询接口,请求参数:{0}", CommBLL.DESHelper.AesEncrypt(json)));

                string authorizationHeader = LKLHelper.GetAuthorizationHeader(APICommonData.LKLConfig.appid.Trim(),//appId
                                                                APICommonData.LKLConfig.sysServiceProviderId.Trim(),//serial_no
                                                                LKLHelper.getTimespan().ToString(),//timestamp
                                                                System.Guid.NewGuid().ToString().Replace(" -", "").Substring(0, 32).Trim(),//nonce_str
                                                                json,//strBody
                                                                APICommonData.LKLConfig.remark2.Trim());

                byte[] postData = System.Text.Encoding.UTF8.GetBytes(json);

                string retContent = LKLHelper.httpPost(postUrl, postData, authorizationHeader);

                Log.SaveLogOnlinePay(string.Format("拉卡拉查询接口,返回参数:{0}", retContent));
                JsonFile<returnQueryNewMaster> jsonFile = new JsonFile<returnQueryNewMaster>();
                returnQueryNewMaster returnModel = new returnQueryNewMaster();
                return jsonFile.GetInstanceByStr(retContent);
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("拉卡拉查询接口失败,错误码:{0}", ex.ToString()));
                return null;
            }
        }

        /// <summary>
        /// 拉卡拉退款
        /// </summary>
        /// <param name="refundApply">退款申请</param>
        /// <returns></returns>
        public static returnPayNewMaster LKLrefund(RefundApplyMaster refundApply)
        {
            try
            {
                string postUrl = string.Format("{0}/relation/refund", PostUrl);
                // The refund amount passes through Convert.ToDecimal and is scaled to integer
                // hundredths without padding, so 5.5 becomes "550".
                int amount = Convert.ToInt32(Convert.ToDecimal(refundApply.RefundAmt) * 100);
                requestRefundNewMaster queryModel = new requestRefundNewMaster();
                queryModel.merchant_no = APICommonData.LKLConfig.mchId.Trim();
                queryModel.term_no = APICommonData.LKLConfig.payStoreNo;
                // The refund's own number goes in out_trade_no and ThirdOrderID goes in
                // origin_out_trade_no; neither is trimmed.
                queryModel.out_trade_no = refundApply.RefundOrderID;
                queryModel.refund_amount = amount.ToString();
                queryModel.origin_out_trade_no = refundApply.ThirdOrderID;

                location_infoMaster locationModle = new location_infoMaster();
                // The IP from PayIP is sent in location_info, in the same way the payment sends
                // InternetIP.
                locationModle.request_ip = refundApply.PayIP;
                queryModel.location_info = locationModle;

                string json = Newtonsoft.Json.JsonConvert.SerializeObject(LKLPayNewBLL.GetCommon<requestRefundNewMaster>(queryModel));

                Log.SaveLogOnlinePay(string.Format("拉卡拉退款接口,请求参数:{0}", CommBLL.DESHelper.AesEncrypt(json)));

                string authorizationHeader = LKLHelper.GetAuthorizationHeader(APICommonData.LKLConfig.appid.Trim(),//appId
                                                                APICommonData.LKLConfig.sysServiceProviderId.Trim(),//serial_no
                                                                LKLHelper.getTimespan().ToString(),//timestamp
                                                                System.Guid.NewGuid().ToString().Replace(" -", "").Substring(0, 32).Trim(),//nonce_str
                                                                json,//strBody
                                                                APICommonData.LKLConfig.remark2.Trim());

                byte[] postData = System.Text.Encoding.UTF8.GetBytes(json);

                string retContent = LKLHelper.httpPost(postUrl, postData, authorizationHeader);

                Log.SaveLogOnlinePay(string.Format("拉卡拉退款接口,返回参数:{0}", retContent));
                JsonFile<returnPayNewMaster> jsonFile = new JsonFile<returnPayNewMaster>();
                returnPayNewMaster returnModel = new returnPayNewMaster();
                return jsonFile.GetInstanceByStr(retContent);
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("拉卡拉退款接口失败,错误码:{0}", ex.ToString()));
                return null;
            }
        }


        /// <summary>
        /// 拉卡拉通过付款码获取OpenID
        /// </summary>
        /// <param name="payMaster"></param>
        /// <returns></returns>
        public static ReturnLKLPayOpenIdMaster LKLwx_openId(PayMaster payMaster)
        {
            try
            {
                // This lookup uses its own fixed address and envelope instead of PostUrl and
                // GetCommon, but it is signed with the same Authorization scheme.
                string postUrl = string.Format("https://s2.lakala.com/api/v2/saas/query/wx_openid_query");
                requestCommonOpenidMaster<LKLOpenidMaster> queryCommonModel = new requestCommonOpenidMaster<LKLOpenidMaster>();
                // timestamp here is local time as yyyyMMddHHmmss. rnd and reqId come from two
                // separate GUIDs with the hyphens removed, each leaving 32 hex characters.
                queryCommonModel.timestamp = DateTime.Now.ToString("yyyyMMddHHmmss");
                queryCommonModel.rnd = Guid.NewGuid().ToString().Replace("-","").Trim();
                queryCommonModel.ver = "1.0.0";
                queryCommonModel.reqId = Guid.NewGuid().ToString().Replace("-", "").Trim();
                LKLOpenidMaster queryModel = new LKLOpenidMaster();
                queryModel.mercId = APICommonData.LKLConfig.mchId.Trim();
                queryModel.termNo = APICommonData.LKLConfig.payStoreNo;
                // authCode is sent exactly as PayAuthNo holds it, without trimming.
                queryModel.authCode = payMaster.PayAuthNo;
                queryModel.tradeCode = "010304";//微信公众号：010303，微信小程序：010304
                queryModel.subAppid = APICommonData.LKLConfig.remark6;//当交易代码为010304 时，此字段必需，填写小程序方向的appid
                queryCommonModel.reqData = queryModel;

                string json = Newtonsoft.Json.JsonConvert.SerializeObject(queryCommonModel);

                Log.SaveLogOnlinePay(string.Format("拉卡拉支付通过付款码获取OpenID,请求参数:{0},请求地址:{1}", CommBLL.DESHelper.AesEncrypt(json), postUrl));

                string authorizationHeader = LKLHelper.GetAuthorizationHeader(APICommonData.LKLConfig.appid.Trim(),//appId
                                                                APICommonData.LKLConfig.sysServiceProviderId.Trim(),//serial_no
                                                                LKLHelper.getTimespan().ToString(),//timestamp
                                                                System.Guid.NewGuid().ToString().Replace(" -", "").Substring(0, 32).Trim(),//nonce_str
                                                                json,//strBody
                                                                APICommonData.LKLConfig.remark2.Trim());

                byte[] postData = System.Text.Encoding.UTF8.GetBytes(json);

                string retContent = LKLHelper.httpPost(postUrl, postData, authorizationHeader);
                Log.SaveLogOnlinePay(string.Format("拉卡拉支付通过付款码获取OpenID,返回参数:{0}", retContent));
                JsonFile<ReturnLKLPayOpenIdMaster> jsonFile = new JsonFile<ReturnLKLPayOpenIdMaster>();
                ReturnLKLPayOpenIdMaster returnModel = new ReturnLKLPayOpenIdMaster();
                // The reply is parsed into ReturnLKLPayOpenIdMaster. An empty reply from a failed
                // post reaches GetInstanceByStr in the same way.
                return jsonFile.GetInstanceByStr(retContent);
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("拉卡拉支付通过付款码获取OpenID失败,错误码:{0}", ex.ToString()));
                return null;
            }
        }
    }
}
