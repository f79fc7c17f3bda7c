/*
 * Runs a WeChat face payment through one of several payment channels. WXPayFaceExtend drives the
 * sequence: it reads raw data from the face SDK and calls GetFacePayParameter to get appid, mch_id
 * and authinfo from the channel named by PayWay. It passes those to the SDK to obtain a face_code,
 * then calls WXFacePay to charge with that code, and on success reports the result back to the
 * SDK. The WXpayFaceMaster passed in is shared state across these steps: rawdata, order_no and
 * PayAuthNo are written into it by one step and read by later ones. InitWXPayFace has to run
 * before a payment, and ReleaseWxpayface frees the SDK afterwards.
 */
using Newtonsoft.Json;
using DrasaRia.Pay.CommBLL;
using DrasaRia.Pay.FYBLL;
using DrasaRia.Pay.JLBLL;
using DrasaRia.Pay.LSBLL;
using DrasaRia.Pay.LTFBLL;
using DrasaRia.Pay.RSABLL;
using DrasaRia.Pay.SBBLL;
using DrasaRia.Pay.SQBBLL;
using DrasaRia.Pay.WXBLL;
using DrasaRia.Pay.WXPayfaceBLL.WXPayfaceSDK;
using DrasaRia.Pay.YHFBLL;
using DrasaRia.Pay.YSBLL;
using DrasaRia.TLog;
using System;

namespace DrasaRia.Pay.WXPayfaceBLL.WXPayfaceAPI
{
    /// <summary>
    /// Static methods only, with no fields; between calls, state is kept only in the
    /// WXpayFaceMaster passed in and in whatever WxpayFaceSDKBLL holds.
    /// </summary>
    public class WXFacePayCommonBLL
    {

        /// <summary>
        /// 初始化微信刷脸支付
        /// </summary>
        public static void InitWXPayFace()
        {
            // All four arguments are passed as null. Call this before payments; WXPayFaceExtend
            // also calls it when the SDK answers "Need Init First".
            WxpayFaceSDKBLL.InitWxpayface(null, null, null, null);
        }

        /// <summary>
        /// 释放微信刷脸支付资源
        /// </summary>
        public static void ReleaseWxpayface()
        {
            // Counterpart of InitWXPayFace; call InitWXPayFace again before any later payment.
            WxpayFaceSDKBLL.ReleaseWxpayface();
        }

        /// <summary>
        /// 微信商密级1.1(新刷脸支付)
        /// </summary>
        /// <returns></returns>
        public static ReturnPayMaster WXPayFaceExtend(WXpayFaceMaster wXpayFaceMaster)
        {
            // The request is logged before the try block and before any step changes it, so the
            // log shows the order_no the caller sent, not the one rewritten for FY, and no
            // rawdata.
            Log.SaveLogOnlinePay(string.Format("刷脸请求参数:{0}", JsonConvert.SerializeObject(wXpayFaceMaster)));

            // storeId falls back to "8888" when store_id is null or empty, and it is used only for
            // the SDK authinfo call; the pay-result report below and DeviceNo in WXFacePay read
            // store_id directly. This line is outside the try block, so a null wXpayFaceMaster
            // throws to the caller instead of producing a null result.
            var storeId = !string.IsNullOrEmpty(wXpayFaceMaster.store_id) ? wXpayFaceMaster.store_id : "8888";

            // Starts with every field unset; each failure branch below fills returnCode and
            // returnMessage from whichever step failed, using string.Empty when that step returned
            // null or left the field null.
            ReturnPayMaster returnPayMaster = new ReturnPayMaster();
            try
            {
                // The SDK raw data must be non-empty before any channel is contacted; otherwise
                // the else branch at the end reports the SDK's return_code and return_msg.
                ReturnRawdataMaster returnRawdataMaster = WxpayFaceSDKBLL.GetWxpayfaceRawdata();
#pragma warning disable CS0472 // 此表达式的结果始终不等于 "null"
                if (returnRawdataMaster != null && returnRawdataMaster.rawdata != null && !string.IsNullOrEmpty(returnRawdataMaster.rawdata))
#pragma warning restore CS0472 // 此表达式的结果始终不等于 "null"
                {
                    // Stored on the shared request object because the WX case of
                    // GetFacePayParameter reads wXpayFaceMaster.rawdata; the other channel calls
                    // receive the whole object as well.
                    wXpayFaceMaster.rawdata = returnRawdataMaster.rawdata;
                    //获取刷脸支付参数
                    ReturnFaceMaster returnFaceMaster = GetFacePayParameter(wXpayFaceMaster);
                    // GetFacePayParameter returns an object on every path, so a null here can only
                    // mean an exception, which the catch block handles. The comparison ignores
                    // case, as every code comparison in this file does.
                    if (returnFaceMaster != null && string.Compare(returnFaceMaster.errCode, PayCode.PaySUCCESS, true) == 0)
                    {
                        // The channel's authinfo, appid and mch_id go to the SDK together with
                        // storeId and the caller's screen_index; a successful reply carries
                        // face_code.
                        ReturnWxpayfaceauthinfoMaster returnWxpayfaceauthinfoMaster = WxpayFaceSDKBLL.get_wxpayface_authinfoExtend(string.Empty, string.Empty, "FACEPAY", returnFaceMaster.authinfo, storeId, returnFaceMaster.appid, returnFaceMaster.mch_id, wXpayFaceMaster.screen_index);
                        if (returnWxpayfaceauthinfoMaster != null && string.Compare(returnWxpayfaceauthinfoMaster.return_code, PayCode.PaySUCCESS, true) == 0)
                        {
                            // face_code becomes PayAuthNo, the credential WXFacePay sends to the
                            // channel. Trim needs face_code to be non-null; otherwise the
                            // exception ends in the catch block and the method returns null.
                            wXpayFaceMaster.PayAuthNo = returnWxpayfaceauthinfoMaster.face_code.Trim();
                            //微信刷脸支付
                            PayReturnMaster payReturnMaster = WXFacePay(wXpayFaceMaster);
                            //上报
                            if (payReturnMaster != null && string.Compare(payReturnMaster.return_code, PayCode.PaySUCCESS, true) == 0)
                            {
                                // Only a successful payment is reported back to the SDK. store_id
                                // is passed as received, without the "8888" fallback, and appid
                                // and mch_id are trimmed, so both must be non-null.
                                WxpayFaceSDKBLL.UpdateWxpayfacePayResultExtend(PayCode.PaySUCCESS, returnFaceMaster.authinfo, wXpayFaceMaster.store_id, returnFaceMaster.appid.Trim(), returnFaceMaster.mch_id.Trim());
                                // transaction_id takes the channel's own order reference,
                                // ThreeOrderID, not order_no.
                                returnPayMaster.transaction_id = payReturnMaster.ThreeOrderID;
                                returnPayMaster.returnCode = "SUCCESS";
                                // order_no here is the value after GetFacePayParameter may have
                                // rewritten it for FY, so the log shows the number that was
                                // actually sent to the channel.
                                Log.SaveLogOnlinePay(string.Format("微信刷脸支付成功,支付金额:{0},支付订单号:{1},第三方订单号:{2}", wXpayFaceMaster.amt.ToString(), wXpayFaceMaster.order_no.Trim(), returnPayMaster.transaction_id));
                            }
                        }
                        else
                        {
                            // The SDK authinfo step failed: its return_code and return_msg are
                            // passed through, with string.Empty when the reply or the field is
                            // null.
                            returnPayMaster.returnCode = returnWxpayfaceauthinfoMaster != null && returnWxpayfaceauthinfoMaster.return_code != null ? returnWxpayfaceauthinfoMaster.return_code : string.Empty;
                            returnPayMaster.returnMessage = returnWxpayfaceauthinfoMaster != null && returnWxpayfaceauthinfoMaster.return_msg != null ? returnWxpayfaceauthinfoMaster.return_msg : string.Empty;
                        }
                    }
                    else
                    {
                        // The channel step failed: errCode and errMsg from GetFacePayParameter are
                        // passed through, including the "Fail" code it sets when a channel's
                        // configuration is missing.
                        returnPayMaster.returnCode = returnFaceMaster != null && returnFaceMaster.errCode != null ? returnFaceMaster.errCode : string.Empty;
                        returnPayMaster.returnMessage = returnFaceMaster != null && returnFaceMaster.errMsg != null ? returnFaceMaster.errMsg : string.Empty;
                    }
                }
                else
                {
                    returnPayMaster.returnCode = returnRawdataMaster != null && returnRawdataMaster.return_code != null ? returnRawdataMaster.return_code : string.Empty;
                    returnPayMaster.returnMessage = returnRawdataMaster != null && returnRawdataMaster.return_msg != null ? returnRawdataMaster.return_msg : string.Empty;
                    // A "Need Init First" reply, in any letter case, re-initialises the SDK, but
                    // this call still returns the failure; the caller has to start a new payment
                    // to use the fresh initialisation.
                    if (returnPayMaster.returnMessage != "" && string.Compare(returnPayMaster.returnMessage, "Need Init First", true) == 0)
                    {
                        InitWXPayFace();
                    }
                }
                // When WXFacePay returns null or a non-success code, no branch above sets
                // returnCode or returnMessage, so they reach the caller at their default values.
                return returnPayMaster;
            }
            catch (Exception ex)
            {
                // Any exception lands here and is logged with its full text. Sources include the
                // SDK, a channel call, Enum.Parse on an unknown PayWay, a Substring on a short
                // order_no, or a Trim on a null field. The caller then gets null, which carries no
                // code or message and has to be treated as its own failure case.
                Log.SaveLogOnlinePay(string.Format("微信刷脸支付失败,错误码:{0}", ex.ToString()));
                return null;
            }
        }

        /// <summary>
        /// 获取刷脸支付参数
        /// </summary>
        /// <param name="wXpayFaceMaster"></param>
        /// <returns></returns>
        public static ReturnFaceMaster GetFacePayParameter(WXpayFaceMaster wXpayFaceMaster)
        {
            // Returned on every path; fields that a branch does not set stay at their defaults, so
            // a PayWay without a case yields an object whose errCode is unset.
            ReturnFaceMaster returnFaceMaster = new ReturnFaceMaster();
            // PayWay is parsed ignoring case, so "fy" gives ePayWay.FY. A null or unknown name
            // makes Enum.Parse throw, and WXPayFaceExtend's catch turns that into a null result.
            // Every case returns, so none falls through.
            ePayWay eRpayWay = (ePayWay)Enum.Parse(typeof(ePayWay), wXpayFaceMaster.PayWay, true);
            switch (eRpayWay)
            {
                // Each channel case follows one pattern. It checks that the channel's
                // configuration was loaded, then requests authinfo. On success it copies appid,
                // authinfo, mch_id and sub_mch_id into the common result with errCode set to
                // PayCode.PaySUCCESS; on failure it copies the channel's own code and message.
                case ePayWay.FY:

#pragma warning disable CS0472 // 此表达式的结果始终不等于 "null"
                    // A missing configuration returns errCode "Fail" with a channel-specific
                    // message, without calling the channel.
                    if (DrasaRia.API.APICommonData.FYConfig == null)
#pragma warning restore CS0472 // 此表达式的结果始终不等于 "null"
                    {
                        returnFaceMaster.errCode = "Fail";
                        returnFaceMaster.errMsg = "未获取富友支付参数";
                        return returnFaceMaster;
                    }
                    var sts = "1428" + DateTime.Now.ToString("yyyyMMdd");
                    // FY needs a rewritten order number: "1428", then today's date as yyyyMMdd (8
                    // digits), then the first 18 characters of order_no, so 4 + 8 + 18 = 30
                    // characters. Substring throws if order_no has fewer than 18 characters. The
                    // new value is written into the shared object, so WXFacePay later pays under
                    // it; a second run on the same object would take its 18 characters from the
                    // already prefixed number.
                    wXpayFaceMaster.order_no = string.Format("{0}{1}", sts, wXpayFaceMaster.order_no.Substring(0, 18));
                    ReturnFYFaceMaster returnFYFaceMaster = FYPayBLL.FYWxpayfacegetAuthinfo(wXpayFaceMaster);
#pragma warning disable CS0472 // 此表达式的结果始终不等于 "null"
                    // Success requires a response, its xml body, and a result_code equal to
                    // FYERRORCode.FY000000.
                    if (returnFYFaceMaster != null && returnFYFaceMaster.xml != null && string.Compare(returnFYFaceMaster.xml.result_code, FYERRORCode.FY000000, true) == 0)
#pragma warning restore CS0472 // 此表达式的结果始终不等于 "null"
                    {
                        returnFaceMaster.appid = returnFYFaceMaster.xml.appid;
                        returnFaceMaster.authinfo = returnFYFaceMaster.xml.authinfo;
                        returnFaceMaster.mch_id = returnFYFaceMaster.xml.mch_id;
                        returnFaceMaster.sub_mch_id = returnFYFaceMaster.xml.sub_mch_id;
                        returnFaceMaster.errCode = PayCode.PaySUCCESS;
                    }
                    else
                    {
                        returnFaceMaster.errCode = returnFYFaceMaster != null && returnFYFaceMaster.xml != null ? returnFYFaceMaster.xml.result_code : string.Empty;
                        // When the response or its xml body is null, errCode is string.Empty and
                        // errMsg is the fixed fallback message that every channel case here uses.
                        returnFaceMaster.errMsg = returnFYFaceMaster != null && returnFYFaceMaster.xml != null ? returnFYFaceMaster.xml.result_msg : "接口无错误描述返回";
                    }
                    return returnFaceMaster;
                case ePayWay.WX:
#pragma warning disable CS0472 // 此表达式的结果始终不等于 "null"
                    if (DrasaRia.API.APICommonData.WXConfig == null)
#pragma warning restore CS0472 // 此表达式的结果始终不等于 "null"
                    {
                        returnFaceMaster.errCode = "Fail";
                        returnFaceMaster.errMsg = "未获取微信支付参数";
                        return returnFaceMaster;
                    }
                    // WX is the only case that passes the SDK rawdata itself, trimmed, along with
                    // store_id and store_name; WXPayFaceExtend has already checked that rawdata is
                    // not empty.
                    ReturnWXfaceAuthinfoMaster returnWXfaceAuthinfoMaster = WXPayAPIBLL.GetAuthinfo(wXpayFaceMaster.rawdata.Trim(), wXpayFaceMaster.store_id, wXpayFaceMaster.store_name, 100);
#pragma warning disable CS0472 // 此表达式的结果始终不等于 "null"
                    // Only return_code is checked here, against the literal "SUCCESS".
                    if (returnWXfaceAuthinfoMaster != null && string.Compare(returnWXfaceAuthinfoMaster.return_code, "SUCCESS", true) == 0)
#pragma warning restore CS0472 // 此表达式的结果始终不等于 "null"
                    {
                        returnFaceMaster.appid = returnWXfaceAuthinfoMaster.appid;
                        returnFaceMaster.authinfo = returnWXfaceAuthinfoMaster.authinfo;
                        returnFaceMaster.mch_id = returnWXfaceAuthinfoMaster.mch_id;
                        returnFaceMaster.sub_mch_id = returnWXfaceAuthinfoMaster.sub_mch_id;
                        returnFaceMaster.errCode = PayCode.PaySUCCESS;
                    }
                    else
                    {
                        // errCode joins result_code and return_code with a comma, so result_code
                        // "A" and return_code "B" give "A,B"; a null reply gives string.Empty.
                        returnFaceMaster.errCode = returnWXfaceAuthinfoMaster != null ? string.Format("{0},{1}", returnWXfaceAuthinfoMaster.result_code, returnWXfaceAuthinfoMaster.return_code) : string.Empty;
                        returnFaceMaster.errMsg = returnWXfaceAuthinfoMaster != null ? returnWXfaceAuthinfoMaster.return_msg : "接口无错误描述返回";
                    }
                    return returnFaceMaster;
                case ePayWay.SXF:
                    // SXF hands the request to RSAGetAuthInfo and returns the result object with
                    // appid, authinfo and errCode left unset.
                    RSAPayBLL.RSAGetAuthInfo(wXpayFaceMaster);
                    return returnFaceMaster;
                case ePayWay.LFT:
#pragma warning disable CS0472 // 此表达式的结果始终不等于 "null"
                    if (DrasaRia.API.APICommonData.LFTConfig == null)
#pragma warning restore CS0472 // 此表达式的结果始终不等于 "null"
                    {
                        returnFaceMaster.errCode = "Fail";
                        returnFaceMaster.errMsg = "未获取联富通支付参数";
                        return returnFaceMaster;
                    }
                    ReturnLTFFaceMaster returnLTFFaceMaster = LTFPayBLL.LTFWxpayfacegetAuthinfo(wXpayFaceMaster);
#pragma warning disable CS0472 // 此表达式的结果始终不等于 "null"
                    // LFT success is a code equal to LTFCode.LTFSUCCESS; the reply's serveAppId,
                    // authInfo, mchId and subMchId map onto the four common fields.
                    if (returnLTFFaceMaster != null && string.Compare(returnLTFFaceMaster.code, LTFCode.LTFSUCCESS, true) == 0)
#pragma warning restore CS0472 // 此表达式的结果始终不等于 "null"
                    {
                        returnFaceMaster.appid = returnLTFFaceMaster.serveAppId;
                        returnFaceMaster.authinfo = returnLTFFaceMaster.authInfo;
                        returnFaceMaster.mch_id = returnLTFFaceMaster.mchId;
                        returnFaceMaster.sub_mch_id = returnLTFFaceMaster.subMchId;
                        returnFaceMaster.errCode = PayCode.PaySUCCESS;
                    }
                    else
                    {
                        returnFaceMaster.errCode = returnLTFFaceMaster != null ? returnLTFFaceMaster.code : string.Empty;
                        returnFaceMaster.errMsg = returnLTFFaceMaster != null ? returnLTFFaceMaster.msg : "接口无错误描述返回";
                    }
                    return returnFaceMaster;
                case ePayWay.JL:
#pragma warning disable CS0472 // 此表达式的结果始终不等于 "null"
                    if (DrasaRia.API.APICommonData.JLConfig == null)
#pragma warning restore CS0472 // 此表达式的结果始终不等于 "null"
                    {
                        returnFaceMaster.errCode = "Fail";
                        returnFaceMaster.errMsg = "未获取嘉联支付参数";
                        return returnFaceMaster;
                    }
                    ReturnJLFaceMaster returnJLFaceMaster = JLPayBLL.JLWxpayfacegetAuthinfo(wXpayFaceMaster);
#pragma warning disable CS0472 // 此表达式的结果始终不等于 "null"
                    // JL success is a ret_code equal to JLCode.JLCode00; app_id, auth_info, mch_id
                    // and sub_mch_id map straight across.
                    if (returnJLFaceMaster != null && string.Compare(returnJLFaceMaster.ret_code, JLCode.JLCode00, true) == 0)
#pragma warning restore CS0472 // 此表达式的结果始终不等于 "null"
                    {
                        returnFaceMaster.appid = returnJLFaceMaster.app_id;
                        returnFaceMaster.authinfo = returnJLFaceMaster.auth_info;
                        returnFaceMaster.mch_id = returnJLFaceMaster.mch_id;
                        returnFaceMaster.sub_mch_id = returnJLFaceMaster.sub_mch_id;
                        returnFaceMaster.errCode = PayCode.PaySUCCESS;
                    }
                    else
                    {
                        returnFaceMaster.errCode = returnJLFaceMaster != null ? returnJLFaceMaster.ret_code : string.Empty;
                        returnFaceMaster.errMsg = returnJLFaceMaster != null ? returnJLFaceMaster.ret_msg : "接口无错误描述返回";
                    }
                    return returnFaceMaster;
                case ePayWay.SB:
#pragma warning disable CS0472 // 此表达式的结果始终不等于 "null"
                    if (DrasaRia.API.APICommonData.SBConfig == null)
#pragma warning restore CS0472 // 此表达式的结果始终不等于 "null"
                    {
                        returnFaceMaster.errCode = "Fail";
                        returnFaceMaster.errMsg = "未获取扫呗支付参数";
                        return returnFaceMaster;
                    }
                    ReturnSBWXFaceMaster returnSBWXFaceMaster = SBPayBLL.SBWxpayfacegetAuthinfo(wXpayFaceMaster);
#pragma warning disable CS0472 // 此表达式的结果始终不等于 "null"
                    // SB requires both return_code and result_code to equal SBCode.SBCode01.
                    if (returnSBWXFaceMaster != null && string.Compare(returnSBWXFaceMaster.return_code, SBCode.SBCode01, true) == 0 && string.Compare(returnSBWXFaceMaster.result_code, SBCode.SBCode01, true) == 0)
#pragma warning restore CS0472 // 此表达式的结果始终不等于 "null"
                    {
                        // The SB reply nests the merchant identifiers in the sub_mchid_info JSON.
                        // sub_serv_appid becomes appid, sub_serv_no becomes mch_id and sub_appid
                        // becomes sub_mch_id, while authinfo comes from the top level of the
                        // reply.
                        var model = YHFPayHelper.ReadJSON(returnSBWXFaceMaster.sub_mchid_info);
                        string sub_serv_appid = YHFPayHelper.JSON_SeleteNode(model, "sub_serv_appid");
                        string sub_serv_no = YHFPayHelper.JSON_SeleteNode(model, "sub_serv_no");
                        string sub_appid = YHFPayHelper.JSON_SeleteNode(model, "sub_appid");

                        returnFaceMaster.appid = sub_serv_appid;
                        returnFaceMaster.authinfo = returnSBWXFaceMaster.authinfo;
                        returnFaceMaster.mch_id = sub_serv_no;
                        returnFaceMaster.sub_mch_id = sub_appid;
                        returnFaceMaster.errCode = PayCode.PaySUCCESS;
                    }
                    else
                    {
                        returnFaceMaster.errCode = returnSBWXFaceMaster != null ? returnSBWXFaceMaster.return_code : string.Empty;
                        returnFaceMaster.errMsg = returnSBWXFaceMaster != null ? returnSBWXFaceMaster.return_msg : "接口无错误描述返回";
                    }
                    return returnFaceMaster;
                case ePayWay.SQB:
#pragma warning disable CS0472 // 此表达式的结果始终不等于 "null"
                    if (DrasaRia.API.APICommonData.SQBConfig == null)
#pragma warning restore CS0472 // 此表达式的结果始终不等于 "null"
                    {
                        returnFaceMaster.errCode = "Fail";
                        returnFaceMaster.errMsg = "未获取收钱吧支付参数";
                        return returnFaceMaster;
                    }
                    ReturnSQBWXFaceMaster returnSQBWXFaceMaster = SQBPayBLL.SQBgetWxpayfaceAuthinfo(wXpayFaceMaster);
#pragma warning disable CS0472 // 此表达式的结果始终不等于 "null"
                    // SQB success needs a result_code of SQBCode.SQBCode200 and a non-null
                    // biz_response.data, from which all four fields are read.
                    if (returnSQBWXFaceMaster != null && string.Compare(returnSQBWXFaceMaster.result_code, SQBCode.SQBCode200, true) == 0 && returnSQBWXFaceMaster.biz_response != null && returnSQBWXFaceMaster.biz_response.data != null)
#pragma warning restore CS0472 // 此表达式的结果始终不等于 "null"
                    {
                        returnFaceMaster.appid = returnSQBWXFaceMaster.biz_response.data.appid;
                        returnFaceMaster.authinfo = returnSQBWXFaceMaster.biz_response.data.authinfo;
                        returnFaceMaster.mch_id = returnSQBWXFaceMaster.biz_response.data.mch_id;
                        returnFaceMaster.sub_mch_id = returnSQBWXFaceMaster.biz_response.data.sub_mch_id;
                        returnFaceMaster.errCode = PayCode.PaySUCCESS;
                    }
                    else
                    {
                        var returnErrorCode = returnSQBWXFaceMaster != null && !string.IsNullOrEmpty(returnSQBWXFaceMaster.error_code) ? returnSQBWXFaceMaster.error_code : string.Empty;
                        var returnErrorMessage = returnSQBWXFaceMaster != null && !string.IsNullOrEmpty(returnSQBWXFaceMaster.error_message) ? returnSQBWXFaceMaster.error_message : string.Empty;

                        returnFaceMaster.errCode = returnErrorCode != null ? returnErrorCode : returnSQBWXFaceMaster != null && returnSQBWXFaceMaster.biz_response != null ? returnSQBWXFaceMaster.biz_response.error_code : string.Empty;
                        returnFaceMaster.errMsg = returnErrorMessage != null ? returnErrorMessage : returnSQBWXFaceMaster != null && returnSQBWXFaceMaster.biz_response != null ? returnSQBWXFaceMaster.biz_response.error_message : "接口无错误描述返回";
                    }
                    return returnFaceMaster;
                case ePayWay.LS:
#pragma warning disable CS0472 // 此表达式的结果始终不等于 "null"
                    // LS also requires a configured appid, because on success appid and mch_id
                    // come from LSConfig (appid and payStoreNo, both trimmed) rather than from the
                    // reply; payStoreNo must therefore be non-null too.
                    if (DrasaRia.API.APICommonData.LSConfig == null || DrasaRia.API.APICommonData.LSConfig.appid == null)
#pragma warning restore CS0472 // 此表达式的结果始终不等于 "null"
                    {
                        returnFaceMaster.errCode = "Fail";
                        returnFaceMaster.errMsg = "未获取乐刷支付参数";
                        return returnFaceMaster;
                    }
                    LSAuthinfoMaster lSAuthinfoMaster = LSPayBLL.LSgetWXpayface_Authinfo(wXpayFaceMaster);
#pragma warning disable CS0472 // 此表达式的结果始终不等于 "null"
                    if (lSAuthinfoMaster != null && string.Compare(lSAuthinfoMaster.resp_code, LSCode.LSCode0, true) == 0)
#pragma warning restore CS0472 // 此表达式的结果始终不等于 "null"
                    {
                        // Only resp_code is checked, against LSCode.LSCode0; sub_mch_id is left as
                        // string.Empty.
                        returnFaceMaster.appid = DrasaRia.API.APICommonData.LSConfig.appid.Trim();
                        returnFaceMaster.authinfo = lSAuthinfoMaster.auth_info;
                        returnFaceMaster.mch_id = DrasaRia.API.APICommonData.LSConfig.payStoreNo.Trim();
                        returnFaceMaster.sub_mch_id = string.Empty;
                        returnFaceMaster.errCode = PayCode.PaySUCCESS;
                    }
                    else
                    {
                        returnFaceMaster.errCode = lSAuthinfoMaster != null ? lSAuthinfoMaster.resp_code : string.Empty;
                        returnFaceMaster.errMsg = lSAuthinfoMaster != null ? lSAuthinfoMaster.resp_msg : "接口无错误描述返回";
                    }
                    return returnFaceMaster;
                case ePayWay.YS:
#pragma warning disable CS0472 // 此表达式的结果始终不等于 "null"
                    // YS likewise requires YSConfig.appid. On success, though, appid and mch_id
                    // come from the YSWXFaceAppid and YSWXFaceSubMchId settings of the
                    // APICommonData instance, and authinfo is the reply's channelRecvSn.
                    if (DrasaRia.API.APICommonData.YSConfig == null || DrasaRia.API.APICommonData.YSConfig.appid == null)
#pragma warning restore CS0472 // 此表达式的结果始终不等于 "null"
                    {
                        returnFaceMaster.errCode = "Fail";
                        returnFaceMaster.errMsg = "未获取银盛支付参数";
                        return returnFaceMaster;
                    }
                    returnYSWXpayfaceMaster returnYSWXpayfaceMaster = YSPayBLL.YSgetwxpayface(wXpayFaceMaster);
#pragma warning disable CS0472 // 此表达式的结果始终不等于 "null"
                    // respCode must equal YSCode.YSCode00 inside the
                    // ysepay_trade_channel_getwxpayface_response wrapper, and both the reply and
                    // the wrapper must be non-null.
                    if (returnYSWXpayfaceMaster != null && returnYSWXpayfaceMaster.ysepay_trade_channel_getwxpayface_response != null && string.Compare(returnYSWXpayfaceMaster.ysepay_trade_channel_getwxpayface_response.respCode, YSCode.YSCode00, true) == 0)
#pragma warning restore CS0472 // 此表达式的结果始终不等于 "null"
                    {
                        returnFaceMaster.appid = DrasaRia.API.APICommonData.GetInstance().YSWXFaceAppid;
                        returnFaceMaster.authinfo = returnYSWXpayfaceMaster.ysepay_trade_channel_getwxpayface_response.channelRecvSn;
                        returnFaceMaster.mch_id = DrasaRia.API.APICommonData.GetInstance().YSWXFaceSubMchId;
                        returnFaceMaster.sub_mch_id = string.Empty;
                        returnFaceMaster.errCode = PayCode.PaySUCCESS;
                    }
                    else
                    {
                        returnFaceMaster.errCode = returnYSWXpayfaceMaster != null && returnYSWXpayfaceMaster.ysepay_trade_channel_getwxpayface_response != null ? returnYSWXpayfaceMaster.ysepay_trade_channel_getwxpayface_response.respCode : string.Empty;
                        returnFaceMaster.errMsg = returnYSWXpayfaceMaster != null && returnYSWXpayfaceMaster.ysepay_trade_channel_getwxpayface_response != null ? returnYSWXpayfaceMaster.ysepay_trade_channel_getwxpayface_response.respMsg : "接口无错误描述返回";
                    }
                    return returnFaceMaster;
                case ePayWay.ABF:
                    // ABF picks its channel from the ABFPayChannel setting. eRpayWay is reused
                    // only to spell "YS" through ToString, and the comparison ignores case, so
                    // "ys" also selects YS. The YS, FY and LS branches below repeat those cases;
                    // the YS and FY branches differ only in their missing-configuration message.
                    string payChannel = DrasaRia.API.APICommonData.GetInstance().ABFPayChannel;
                    eRpayWay = ePayWay.YS;
                    if (string.Compare(payChannel, eRpayWay.ToString(), true) == 0)
                    {
#pragma warning disable CS0472 // 此表达式的结果始终不等于 "null"
                        if (DrasaRia.API.APICommonData.YSConfig == null || DrasaRia.API.APICommonData.YSConfig.appid == null)
#pragma warning restore CS0472 // 此表达式的结果始终不等于 "null"
                        {
                            returnFaceMaster.errCode = "Fail";
                            returnFaceMaster.errMsg = "未获取聚合付支付参数";
                            return returnFaceMaster;
                        }
                        var ysReturnPayFaceModel = YSPayBLL.YSgetwxpayface(wXpayFaceMaster);
#pragma warning disable CS0472 // 此表达式的结果始终不等于 "null"
                        if (ysReturnPayFaceModel != null && ysReturnPayFaceModel.ysepay_trade_channel_getwxpayface_response != null && string.Compare(ysReturnPayFaceModel.ysepay_trade_channel_getwxpayface_response.respCode, YSCode.YSCode00, true) == 0)
#pragma warning restore CS0472 // 此表达式的结果始终不等于 "null"
                        {
                            returnFaceMaster.appid = DrasaRia.API.APICommonData.GetInstance().YSWXFaceAppid;
                            returnFaceMaster.authinfo = ysReturnPayFaceModel.ysepay_trade_channel_getwxpayface_response.channelRecvSn;
                            returnFaceMaster.mch_id = DrasaRia.API.APICommonData.GetInstance().YSWXFaceSubMchId;
                            returnFaceMaster.sub_mch_id = string.Empty;
                            returnFaceMaster.errCode = PayCode.PaySUCCESS;
                        }
                        else
                        {
                            returnFaceMaster.errCode = ysReturnPayFaceModel != null && ysReturnPayFaceModel.ysepay_trade_channel_getwxpayface_response != null ? ysReturnPayFaceModel.ysepay_trade_channel_getwxpayface_response.respCode : string.Empty;
                            returnFaceMaster.errMsg = ysReturnPayFaceModel != null && ysReturnPayFaceModel.ysepay_trade_channel_getwxpayface_response != null ? ysReturnPayFaceModel.ysepay_trade_channel_getwxpayface_response.respMsg : "接口无错误描述返回";
                        }
                    }
                    else
                    {
                        // The setting is read again for the FY test. Any value other than "YS" or
                        // "FY" in any case, null and empty included, falls through to the LS
                        // branch.
                        string payChannelss = DrasaRia.API.APICommonData.GetInstance().ABFPayChannel;
                        eRpayWay = ePayWay.FY;
                        if (string.Compare(payChannelss, eRpayWay.ToString(), true) == 0)
                        {
#pragma warning disable CS0472 // 此表达式的结果始终不等于 "null"
                            if (DrasaRia.API.APICommonData.FYConfig == null)
#pragma warning restore CS0472 // 此表达式的结果始终不等于 "null"
                            {
                                returnFaceMaster.errCode = "Fail";
                                returnFaceMaster.errMsg = "未获取聚合付支付参数";
                                return returnFaceMaster;
                            }
                            // Same order-number rewrite as the FY case, with the same 18-character
                            // minimum and the same effect on the order number WXFacePay later
                            // sends.
                            var payDate = "1428" + DateTime.Now.ToString("yyyyMMdd");
                            wXpayFaceMaster.order_no = string.Format("{0}{1}", payDate, wXpayFaceMaster.order_no.Substring(0, 18));
                            ReturnFYFaceMaster fyReturnFaceMaster = FYPayBLL.FYWxpayfacegetAuthinfo(wXpayFaceMaster);
#pragma warning disable CS0472 // 此表达式的结果始终不等于 "null"
                            if (fyReturnFaceMaster != null && fyReturnFaceMaster.xml != null && string.Compare(fyReturnFaceMaster.xml.result_code, FYERRORCode.FY000000, true) == 0)
#pragma warning restore CS0472 // 此表达式的结果始终不等于 "null"
                            {
                                returnFaceMaster.appid = fyReturnFaceMaster.xml.appid;
                                returnFaceMaster.authinfo = fyReturnFaceMaster.xml.authinfo;
                                returnFaceMaster.mch_id = fyReturnFaceMaster.xml.mch_id;
                                returnFaceMaster.sub_mch_id = fyReturnFaceMaster.xml.sub_mch_id;
                                returnFaceMaster.errCode = PayCode.PaySUCCESS;
                            }
                            else
                            {
                                returnFaceMaster.errCode = fyReturnFaceMaster != null && fyReturnFaceMaster.xml != null ? fyReturnFaceMaster.xml.result_code : string.Empty;
                                returnFaceMaster.errMsg = fyReturnFaceMaster != null && fyReturnFaceMaster.xml != null ? fyReturnFaceMaster.xml.result_msg : "接口无错误描述返回";
                            }
                        }
                        else
                        {
#pragma warning disable CS0472 // 此表达式的结果始终不等于 "null"
                            // The LS fallback reports the LS missing-configuration message, not
                            // the ABF one.
                            if (DrasaRia.API.APICommonData.LSConfig == null || DrasaRia.API.APICommonData.LSConfig.appid == null)
#pragma warning restore CS0472 // 此表达式的结果始终不等于 "null"
                            {
                                returnFaceMaster.errCode = "Fail";
                                returnFaceMaster.errMsg = "未获取乐刷支付参数";
                                return returnFaceMaster;
                            }
                            LSAuthinfoMaster lSAuthinfoMaters = LSPayBLL.LSgetWXpayface_Authinfo(wXpayFaceMaster);
#pragma warning disable CS0472 // 此表达式的结果始终不等于 "null"
                            if (lSAuthinfoMaters != null && string.Compare(lSAuthinfoMaters.resp_code, LSCode.LSCode0, true) == 0)
#pragma warning restore CS0472 // 此表达式的结果始终不等于 "null"
                            {
                                returnFaceMaster.appid = DrasaRia.API.APICommonData.LSConfig.appid.Trim();
                                returnFaceMaster.authinfo = lSAuthinfoMaters.auth_info;
                                returnFaceMaster.mch_id = DrasaRia.API.APICommonData.LSConfig.payStoreNo.Trim();
                                returnFaceMaster.sub_mch_id = string.Empty;
                                returnFaceMaster.errCode = PayCode.PaySUCCESS;
                            }
                            else
                            {
                                returnFaceMaster.errCode = lSAuthinfoMaters != null ? lSAuthinfoMaters.resp_code : string.Empty;
                                returnFaceMaster.errMsg = lSAuthinfoMaters != null ? lSAuthinfoMaters.resp_msg : "接口无错误描述返回";
                            }
                        }

                    }
                    // The ABF branches return early only when a configuration is missing;
                    // otherwise whichever branch ran leaves its result for this return.
                    return returnFaceMaster;
                default:
                    break;
            }
            // Reached by PayWay values that have no case, with every field of the result still
            // unset.
            return returnFaceMaster;
        }

        /// <summary>
        /// 微信刷脸支付
        /// </summary>
        /// <returns></returns>
        public static PayReturnMaster WXFacePay(WXpayFaceMaster wXpayFaceMaster)
        {

            // Each channel case below fills return_code and ThreeOrderID on success. On failure
            // the message goes to result_msg, except in the two FY branches, which write
            // return_msg.
            PayReturnMaster returnPayMaster = new PayReturnMaster();
            // payMaster is the common request that most channels receive; WX alone builds its call
            // from wXpayFaceMaster instead.
            PayMaster payMaster = new PayMaster();
            payMaster.PayAmt = wXpayFaceMaster.amt;
            // Trim requires order_no and PayAuthNo to be non-null. order_no may already have been
            // rewritten for FY by GetFacePayParameter, and PayAuthNo is the face_code that
            // WXPayFaceExtend stored.
            payMaster.PayOrdNo = wXpayFaceMaster.order_no.Trim();
            payMaster.PayAuthNo = wXpayFaceMaster.PayAuthNo.Trim();
            payMaster.PayChannel = "WECHAT";
            // DeviceNo takes store_id, or an empty value when it is missing, with no "8888"
            // fallback, unlike the authinfo step.
            payMaster.DeviceNo = wXpayFaceMaster.store_id != null ? wXpayFaceMaster.store_id.Trim() : string.Empty;
            // storeCode is trimmed without a null check, so the caller has to set it.
            payMaster.StoreCode = wXpayFaceMaster.storeCode.Trim();
            // Payment time is the local clock formatted as yyyyMMddHHmmss, 14 digits.
            payMaster.Paytime = DateTime.Now.ToString("yyyyMMddHHmmss");
            payMaster.PayIP = wXpayFaceMaster.PayIP;
            payMaster.InternetIP = wXpayFaceMaster.InternetIP;

            // PayWay is parsed again here, on its own, with the same case-insensitive rules as in
            // GetFacePayParameter.
            ePayWay eRpayWay = (ePayWay)System.Enum.Parse(typeof(ePayWay), wXpayFaceMaster.PayWay, true);
            switch (eRpayWay)
            {
                case ePayWay.FY:
                    FYBLL.ReturnMaster returnFYMaster = FYPayBLL.FYFaceMicropay(payMaster);
#pragma warning disable CS0472 // 此表达式的结果始终不等于 "null"
                    // FY success is a result_code equal to FYERRORCode.FY000000, and the channel's
                    // order reference is xml.reserved_mchnt_order_no.
                    if (returnFYMaster != null && returnFYMaster.xml != null && returnFYMaster.xml.result_code != null && string.Compare(returnFYMaster.xml.result_code, FYERRORCode.FY000000.ToString(), true) == 0)
#pragma warning restore CS0472 // 此表达式的结果始终不等于 "null"
                    {
                        returnPayMaster.return_code = PayCode.PaySUCCESS;
                        returnPayMaster.ThreeOrderID = returnFYMaster.xml.reserved_mchnt_order_no.ToString();
                    }
                    else
                    {
                        returnPayMaster.return_code = returnFYMaster != null && returnFYMaster.xml != null ? returnFYMaster.xml.result_code : string.Empty;
                        returnPayMaster.return_msg = returnFYMaster != null && returnFYMaster.xml != null ? returnFYMaster.xml.result_msg : string.Empty;
                    }
                    return returnPayMaster;
                case ePayWay.WX:
#pragma warning disable CS0472 // 此表达式的结果始终不等于 "null"
                    // The amount is scaled by 100 to a whole number, so 12.34 becomes 1234 and is
                    // sent as "1234"; Convert.ToInt32 rounds any remaining fraction and throws on
                    // overflow.
                    int iCommodityAmt = Convert.ToInt32(wXpayFaceMaster.amt * 100);
#pragma warning restore CS0472 // 此表达式的结果始终不等于 "null"
                    string out_trade_amount = (iCommodityAmt).ToString();
                    ReturnWXPayMaster returnMaster = WXPayBLL.WXMicropay(wXpayFaceMaster.order_no.Trim(), out_trade_amount, wXpayFaceMaster.PayAuthNo.Trim());
#pragma warning disable CS0472 // 此表达式的结果始终不等于 "null"
                    // Both codes must match: return_code against WXCode.WXPay0000 and result_code
                    // against WXCode.WXTrade0000.
                    if (returnMaster != null && string.Compare(returnMaster.return_code, WXCode.WXPay0000, true) == 0 && string.Compare(returnMaster.result_code, WXCode.WXTrade0000, true) == 0)
#pragma warning restore CS0472 // 此表达式的结果始终不等于 "null"
                    {
                        returnPayMaster.return_code = PayCode.PaySUCCESS;
                        returnPayMaster.ThreeOrderID = returnMaster.transaction_id;
                    }
                    else
                    {
                        // The failure code joins return_code and result_code with a comma, the
                        // reverse order of the WX authinfo case.
                        returnPayMaster.return_code = returnMaster != null ? string.Format("{0},{1}", returnMaster.return_code, returnMaster.result_code) : string.Empty;
                        returnPayMaster.result_msg = returnMaster != null ? returnMaster.return_msg : string.Empty;
                    }
                    return returnPayMaster;
                case ePayWay.LFT:
                    LTFBLL.ReturnMaster returnLTFMaster = LTFPayBLL.LTFFaceMicropay(payMaster);
#pragma warning disable CS0472 // 此表达式的结果始终不等于 "null"
                    // LFT requires code and orderStatus both equal to LTFCode.LTFSUCCESS. A
                    // success with no outTransactionId records a fixed text as ThreeOrderID in
                    // place of an order reference.
                    if (returnLTFMaster != null && returnLTFMaster.code != null && string.Compare(returnLTFMaster.code, LTFCode.LTFSUCCESS.ToString(), true) == 0 && string.Compare(returnLTFMaster.orderStatus, LTFCode.LTFSUCCESS.ToString(), true) == 0)
#pragma warning restore CS0472 // 此表达式的结果始终不等于 "null"
                    {
                        returnPayMaster.return_code = PayCode.PaySUCCESS;
                        returnPayMaster.ThreeOrderID = returnLTFMaster.outTransactionId != null ? returnLTFMaster.outTransactionId.ToString() : "代金券支付";
                    }
                    else
                    {
                        string returncode = returnLTFMaster != null ? returnLTFMaster.code : string.Empty;
                        string returnmsg = returnLTFMaster != null ? returnLTFMaster.msg : string.Empty;
                        string returnSubMsg = returnLTFMaster != null ? returnLTFMaster.subCode : string.Empty;
                        string resultMsg = returnLTFMaster != null ? returnLTFMaster.subMsg : string.Empty;

                        // return_code becomes "code,subCode" and result_msg becomes "msg,subMsg";
                        // returnSubMsg holds subCode and resultMsg holds subMsg. A null reply
                        // gives "," for both.
                        returnPayMaster.return_code = string.Format("{0},{1}", returncode, returnSubMsg);
                        returnPayMaster.result_msg = string.Format("{0},{1}", returnmsg, resultMsg);
                    }
                    return returnPayMaster;
                case ePayWay.JL:
                    JLBLL.ReturnPayMaster jlReturnMaster = JLPayBLL.JLpay(payMaster);

#pragma warning disable CS0472 // 此表达式的结果始终不等于 "null"
                    // JL success needs a ret_code equal to JLCode.JLCode00 and a status equal to
                    // JLCode.JLCode2; out_trade_no becomes ThreeOrderID.
                    if (jlReturnMaster != null && string.Compare(jlReturnMaster.ret_code, JLCode.JLCode00, true) == 0 && string.Compare(jlReturnMaster.status, JLCode.JLCode2, true) == 0)
#pragma warning restore CS0472 // 此表达式的结果始终不等于 "null"
                    {
                        returnPayMaster.return_code = PayCode.PaySUCCESS;
                        returnPayMaster.ThreeOrderID = jlReturnMaster.out_trade_no;
                    }
                    else
                    {
                        string returncode = jlReturnMaster != null ? jlReturnMaster.ret_code : string.Empty;
                        string returnmsg = jlReturnMaster != null ? jlReturnMaster.ret_msg : string.Empty;

                        // string.Format with "{0}" turns a null code or message into string.Empty.
                        returnPayMaster.return_code = string.Format("{0}", returncode);
                        returnPayMaster.result_msg = string.Format("{0}", returnmsg);
                    }
                    return returnPayMaster;
                case ePayWay.SB:
                    SBBLL.ReturnPayMaster returnSBPayMaster = SBPayBLL.SBFacePay(payMaster);
#pragma warning disable CS0472 // 此表达式的结果始终不等于 "null"
                    // SB needs both return_code and result_code equal to SBCode.SBCode01, as in
                    // the authinfo step.
                    if (returnSBPayMaster != null && string.Compare(returnSBPayMaster.return_code, SBCode.SBCode01, true) == 0 && string.Compare(returnSBPayMaster.result_code, SBCode.SBCode01, true) == 0)
#pragma warning restore CS0472 // 此表达式的结果始终不等于 "null"
                    {
                        returnPayMaster.return_code = PayCode.PaySUCCESS;
                        returnPayMaster.ThreeOrderID = returnSBPayMaster.out_trade_no;
                    }
                    else
                    {
                        string returncode = returnSBPayMaster != null ? returnSBPayMaster.return_code : string.Empty;
                        string returnmsg = returnSBPayMaster != null ? returnSBPayMaster.return_msg : string.Empty;

                        returnPayMaster.return_code = string.Format("{0}", returncode);
                        returnPayMaster.result_msg = string.Format("{0}", returnmsg);
                    }
                    return returnPayMaster;

                case ePayWay.SQB:
                    ReturnSQBMaster returnSQBMaster = SQBPayBLL.SQBpay(payMaster);

#pragma warning disable CS0472 // 此表达式的结果始终不等于 "null"
                    // SQB success is checked in three layers: a result_code of SQBCode200 with
                    // biz_response.data present, then a biz result_code of SQBPAY_SUCCESS or
                    // SQBSUCCESS, then an order_status of SQBPAID. Only when all three hold does
                    // data.sn become the order reference.
                    if (string.Compare(returnSQBMaster.result_code, SQBCode.SQBCode200, true) == 0 && returnSQBMaster.biz_response != null && returnSQBMaster.biz_response.data != null)
#pragma warning restore CS0472 // 此表达式的结果始终不等于 "null"
                    {
                        if (string.Compare(returnSQBMaster.biz_response.result_code, SQBCode.SQBPAY_SUCCESS, true) == 0 || string.Compare(returnSQBMaster.biz_response.result_code, SQBCode.SQBSUCCESS, true) == 0)
                        {
                            if (string.Compare(returnSQBMaster.biz_response.data.order_status, SQBCode.SQBPAID, true) == 0)
                            {
                                returnPayMaster.return_code = PayCode.PaySUCCESS;
                                returnPayMaster.ThreeOrderID = returnSQBMaster.biz_response != null && returnSQBMaster.biz_response.data != null ? returnSQBMaster.biz_response.data.sn : string.Empty;
                            }
                            else
                            {
                                // When the order is not paid, return_code carries the top-level
                                // result_code. result_code carries the biz result_code unless that
                                // is SQBPAY_SUCCESS, in which case it is string.Empty. The message
                                // prefers biz_response.error_message and falls back to the
                                // top-level error_message when that is null or empty.
                                returnPayMaster.return_code = returnSQBMaster.result_code;
                                returnPayMaster.result_code = returnSQBMaster.biz_response != null && string.Compare(returnSQBMaster.biz_response.result_code, SQBCode.SQBPAY_SUCCESS, true) != 0 ? returnSQBMaster.biz_response.result_code : string.Empty;
                                string resultMessage = returnSQBMaster.biz_response != null ? returnSQBMaster.biz_response.error_message : string.Empty;
                                resultMessage = returnSQBMaster != null && string.IsNullOrEmpty(resultMessage) ? returnSQBMaster.error_message : resultMessage;
                                returnPayMaster.result_msg = resultMessage;
                            }
                        }
                        else
                        {
                            // The same mapping is used when the biz result_code is neither of the
                            // two success values.
                            returnPayMaster.return_code = returnSQBMaster.result_code;
                            returnPayMaster.result_code = returnSQBMaster.biz_response != null && string.Compare(returnSQBMaster.biz_response.result_code, SQBCode.SQBPAY_SUCCESS, true) != 0 ? returnSQBMaster.biz_response.result_code : string.Empty;
                            var resultMessage = returnSQBMaster.biz_response != null ? returnSQBMaster.biz_response.error_message : string.Empty;
                            resultMessage = returnSQBMaster != null && string.IsNullOrEmpty(resultMessage) ? returnSQBMaster.error_message : resultMessage;
                            returnPayMaster.result_msg = resultMessage;
                        }
                    }
                    else
                    {
                        // The same mapping again when the outer check fails. With a null
                        // biz_response, for example, result_code is string.Empty and the message
                        // falls back to the top-level error_message.
                        returnPayMaster.return_code = returnSQBMaster.result_code;
                        returnPayMaster.result_code = returnSQBMaster.biz_response != null && string.Compare(returnSQBMaster.biz_response.result_code, SQBCode.SQBPAY_SUCCESS, true) != 0 ? returnSQBMaster.biz_response.result_code : string.Empty;
                        var resultMessage = returnSQBMaster.biz_response != null ? returnSQBMaster.biz_response.error_message : string.Empty;
                        resultMessage = returnSQBMaster != null && string.IsNullOrEmpty(resultMessage) ? returnSQBMaster.error_message : resultMessage;
                        returnPayMaster.result_msg = resultMessage;
                    }
                    return returnPayMaster;
                case ePayWay.LS:
                    LSPayMaster lSPayMaster = LSPayBLL.LSFacepay(payMaster);
#pragma warning disable CS0472 // 此表达式的结果始终不等于 "null"
                    // LS payment success needs resp_code and result_code equal to
                    // LSCode.LSResultCode0 and a status of LSCode.LSCode2; the authinfo step
                    // compared resp_code with LSCode.LSCode0 instead.
                    if (lSPayMaster != null && string.Compare(lSPayMaster.resp_code, LSCode.LSResultCode0, true) == 0 && string.Compare(lSPayMaster.result_code, LSCode.LSResultCode0, true) == 0 && string.Compare(lSPayMaster.status, LSCode.LSCode2, true) == 0)
#pragma warning restore CS0472 // 此表达式的结果始终不等于 "null"
                    {
                        returnPayMaster.return_code = PayCode.PaySUCCESS;
                        returnPayMaster.ThreeOrderID = lSPayMaster.leshua_order_id;
                    }
                    else
                    {
                        returnPayMaster.return_code = lSPayMaster.resp_code;
                        var resultMessage = lSPayMaster.resp_msg != null ? lSPayMaster.resp_msg : string.Empty;

                        returnPayMaster.result_msg = resultMessage;
                    }
                    return returnPayMaster;
                case ePayWay.YS:
                    // For YS the "WECHAT" channel value is replaced with a fixed YS channel value.
                    // payMaster is local to this call, so the change reaches nothing else.
                    payMaster.PayChannel = "1902000";
                    returnYSpayMaster returnYSpayMaster = YSPayBLL.YSbarcodepay(payMaster);
#pragma warning disable CS0472 // 此表达式的结果始终不等于 "null"
                    // Success requires a code of YSCode.YSCode10000 and a trade_status of
                    // YStradeSUCCESS; on failure, a code or msg that is null or empty becomes
                    // string.Empty.
                    if (returnYSpayMaster != null && returnYSpayMaster.ysepay_online_barcodepay_response != null && string.Compare(returnYSpayMaster.ysepay_online_barcodepay_response.code, YSCode.YSCode10000, true) == 0 && string.Compare(returnYSpayMaster.ysepay_online_barcodepay_response.trade_status, YSCode.YStradeSUCCESS, true) == 0)
#pragma warning restore CS0472 // 此表达式的结果始终不等于 "null"
                    {
                        returnPayMaster.return_code = PayCode.PaySUCCESS;
                        returnPayMaster.ThreeOrderID = returnYSpayMaster.ysepay_online_barcodepay_response.out_trade_no;
                    }
                    else
                    {
                        returnPayMaster.return_code = returnYSpayMaster != null && returnYSpayMaster.ysepay_online_barcodepay_response != null && !string.IsNullOrEmpty(returnYSpayMaster.ysepay_online_barcodepay_response.code) ? returnYSpayMaster.ysepay_online_barcodepay_response.code : string.Empty;
                        var resultMessage = returnYSpayMaster != null && returnYSpayMaster.ysepay_online_barcodepay_response != null && !string.IsNullOrEmpty(returnYSpayMaster.ysepay_online_barcodepay_response.msg) ? returnYSpayMaster.ysepay_online_barcodepay_response.msg : string.Empty;
                        returnPayMaster.result_msg = resultMessage;
                    }
                    return returnPayMaster;
                // As in GetFacePayParameter, "YS" is compared case-insensitively to ABFPayChannel.
                // "FY" goes to FYFaceMicropay and every other value goes to LSFacepay here.
                case ePayWay.ABF:
                    // ABFPayChannel is read here at pay time, separately from GetFacePayParameter,
                    // so each step follows whatever the setting holds when it runs.
                    string payChannel = DrasaRia.API.APICommonData.GetInstance().ABFPayChannel;
                    eRpayWay = ePayWay.YS;
                    if (string.Compare(payChannel, eRpayWay.ToString(), true) == 0)
                    {
                        // Same YS handling as the YS case, including the channel value override.
                        payMaster.PayChannel = "1902000";
                        returnYSpayMaster returnYSMaster = YSPayBLL.YSbarcodepay(payMaster);
#pragma warning disable CS0472 // 此表达式的结果始终不等于 "null"
                        if (returnYSMaster != null && returnYSMaster.ysepay_online_barcodepay_response != null && string.Compare(returnYSMaster.ysepay_online_barcodepay_response.code, YSCode.YSCode10000, true) == 0 && string.Compare(returnYSMaster.ysepay_online_barcodepay_response.trade_status, YSCode.YStradeSUCCESS, true) == 0)
#pragma warning restore CS0472 // 此表达式的结果始终不等于 "null"
                        {
                            returnPayMaster.return_code = PayCode.PaySUCCESS;
                            returnPayMaster.ThreeOrderID = returnYSMaster.ysepay_online_barcodepay_response.out_trade_no;
                        }
                        else
                        {
                            returnPayMaster.return_code = returnYSMaster != null && returnYSMaster.ysepay_online_barcodepay_response != null && !string.IsNullOrEmpty(returnYSMaster.ysepay_online_barcodepay_response.code) ? returnYSMaster.ysepay_online_barcodepay_response.code : string.Empty;
                            var resultMessage = returnYSMaster != null && returnYSMaster.ysepay_online_barcodepay_response != null && !string.IsNullOrEmpty(returnYSMaster.ysepay_online_barcodepay_response.msg) ? returnYSMaster.ysepay_online_barcodepay_response.msg : string.Empty;
                            returnPayMaster.result_msg = resultMessage;
                        }
                    }
                    else if (string.Compare(payChannel, ePayWay.FY.ToString(), true) == 0)
                    {
                        // Same FY handling as the FY case. The order number was already rewritten
                        // if the ABF branch of GetFacePayParameter also chose FY.
                        FYBLL.ReturnMaster abfFYMaster = FYPayBLL.FYFaceMicropay(payMaster);
                        if (abfFYMaster != null && abfFYMaster.xml != null && abfFYMaster.xml.result_code != null && string.Compare(abfFYMaster.xml.result_code, FYERRORCode.FY000000.ToString(), true) == 0)
                        {
                            returnPayMaster.return_code = PayCode.PaySUCCESS;
                            returnPayMaster.ThreeOrderID = abfFYMaster.xml.reserved_mchnt_order_no.ToString();
                        }
                        else
                        {
                            returnPayMaster.return_code = abfFYMaster != null && abfFYMaster.xml != null ? abfFYMaster.xml.result_code : string.Empty;
                            returnPayMaster.return_msg = abfFYMaster != null && abfFYMaster.xml != null ? abfFYMaster.xml.result_msg : string.Empty;
                        }
                    }
                    else
                    {
                        // Any other setting value, null included, pays through LS with the LS
                        // success rules.
                        LSPayMaster lSFacePayMaster = LSPayBLL.LSFacepay(payMaster);
#pragma warning disable CS0472 // 此表达式的结果始终不等于 "null"
                        if (lSFacePayMaster != null && string.Compare(lSFacePayMaster.resp_code, LSCode.LSResultCode0, true) == 0 && string.Compare(lSFacePayMaster.result_code, LSCode.LSResultCode0, true) == 0 && string.Compare(lSFacePayMaster.status, LSCode.LSCode2, true) == 0)
#pragma warning restore CS0472 // 此表达式的结果始终不等于 "null"
                        {
                            returnPayMaster.return_code = PayCode.PaySUCCESS;
                            returnPayMaster.ThreeOrderID = lSFacePayMaster.leshua_order_id;
                        }
                        else
                        {
                            returnPayMaster.return_code = lSFacePayMaster.resp_code;
                            var resultMessages = lSFacePayMaster.resp_msg != null ? lSFacePayMaster.resp_msg : string.Empty;

                            returnPayMaster.result_msg = resultMessages;
                        }
                    }
                    // Each ABF branch leaves its outcome in returnPayMaster for this single
                    // return.
                    return returnPayMaster;
                default:
                    break;
            }
            // PayWay values without a case here, such as SXF, get null rather than an empty
            // object, and WXPayFaceExtend then skips the success path.
            return null;
        }
    }
}
