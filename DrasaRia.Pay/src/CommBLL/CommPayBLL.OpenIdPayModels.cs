/*
 * Resolves a payer's WeChat openid or channel user id from a payment request, maps that id to a
 * store customer, and relays one unified-order call; the request and result models those steps use
 * are declared here too. GetOpenId switches on ePayWay, checks the matching config held in
 * API.APICommonData, calls that channel's BLL and copies the id into an OpenIdReturnMaster,
 * marking failure with PayCode.PayPAYERROR. GetOpenIdToCust takes the id from CommGetOpenId and
 * either builds a grade-based member or looks one up by openid. PostPayOrder acts only for YGZXFJ
 * and turns that channel's codes into a QueryReturnMaster.
 */
using DrasaRia.Pay.ABYXFJ;
using DrasaRia.Pay.CJBLL;
using DrasaRia.Pay.FYBLL;
using DrasaRia.Pay.HDBLL;
using DrasaRia.Pay.HFTXBLL;
using DrasaRia.Pay.KDBBLL;
using DrasaRia.Pay.LKLBLL;
using DrasaRia.Pay.LSBLL;
using DrasaRia.Pay.LTFBLL;
using DrasaRia.Pay.SBBLL;
using DrasaRia.Pay.SQBBLL;
using DrasaRia.Pay.WFTZFBLL;
using DrasaRia.Pay.WXBLL;
using DrasaRia.Pay.YBBLL;
using DrasaRia.Pay.YGZXFJBLL;
using DrasaRia.Pay.YSBLL;
using DrasaRia.Pay.YSZFBLL;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DrasaRia.Pay.CommBLL
{
    /// <summary>
    /// 支付BLL
    /// </summary>
    public partial class CommPayBLL : IPayAPI
    {
        private KDBPaySDKBLL KDBPaySDKBLL = new KDBPaySDKBLL();
        /// <summary>
        /// 获取微信OpenId或支付宝buyer_id
        /// </summary>
        public OpenIdReturnMaster GetOpenId(PayMaster payMaster, ePayWay ePayWay)
        {
            // Every channel call and every read of its response runs inside this try; any
            // exception makes the method return null instead of an OpenIdReturnMaster, so callers
            // must handle both a null result and the PAYERROR codes.
            try
            {
                // Outside the LFT branch, only failure paths set return_code and result_code; on
                // success both stay null and openid alone carries the result, so a caller tests
                // openid rather than comparing the codes with PayCode.PaySUCCESS.
                OpenIdReturnMaster returnMaster = new OpenIdReturnMaster();
                // Most cases return from inside their block; the break after a block is reached
                // only when that channel's config is null, and control then falls to the shared
                // return after the switch.
                switch (ePayWay)
                {
                    case ePayWay.SB:
                        {
                            // A null SBConfig means no request is sent; the two error codes are
                            // set and the break leads to the shared return.
                            if (API.APICommonData.SBConfig == null)
                            {
                                returnMaster.return_code = PayCode.PayPAYERROR;
                                returnMaster.result_code = PayCode.PayPAYERROR;
                            }
                            else
                            {
                                // Any non-null SB response counts as success here, and its
                                // sub_openid is copied as it is, even when empty; a null response
                                // gives the error codes.
                                var payReturn = SBPayBLL.SBGetauthcodeopenid(payMaster);
                                if (payReturn != null)
                                {
                                    returnMaster.openid = payReturn.sub_openid;
                                }
                                else
                                {
                                    returnMaster.return_code = PayCode.PayPAYERROR;
                                    returnMaster.result_code = PayCode.PayPAYERROR;
                                }

                                return returnMaster;
                            }
                        }

                        break;
                    case ePayWay.SQB:
                        {
                            if (API.APICommonData.SQBConfig == null)
                            {
                                returnMaster.return_code = PayCode.PayPAYERROR;
                                returnMaster.result_code = PayCode.PayPAYERROR;
                            }
                            else
                            {

                                var payReturn = SQBPayBLL.SQBgetOpenId(payMaster);

                                // Success needs all of these: a response, a biz_response with
                                // data, a top-level result_code equal to SQBCode.SQBCode200 and a
                                // biz_response result_code of QUERY_SUCCESS. Both compares ignore
                                // case, so "query_success" also passes; any other biz code gives
                                // PAYERROR.
                                if (payReturn != null && payReturn.biz_response != null && payReturn.biz_response.data != null && string.Compare(payReturn.result_code, SQBCode.SQBCode200, true) == 0 && string.Compare(payReturn.biz_response.result_code, "QUERY_SUCCESS", true) == 0)
                                {
                                    string remark6 = API.APICommonData.SQBConfig.remark6;
                                    // A non-empty remark6 in SQBConfig selects sub_openid; when
                                    // remark6 is null or empty the plain openid is used. LKL, YS
                                    // and HFTX choose between their two ids by the same remark6
                                    // rule.
                                    if (remark6 != "" && !string.IsNullOrEmpty(remark6))
                                    {
                                        returnMaster.openid = payReturn.biz_response.data.sub_openid;
                                    }
                                    else
                                    {
                                        returnMaster.openid = payReturn.biz_response.data.openid;
                                    }
                                }
                                else
                                {
                                    returnMaster.return_code = PayCode.PayPAYERROR;
                                    returnMaster.result_code = PayCode.PayPAYERROR;
                                }
                                return returnMaster;
                            }
                        }

                        break;
                    case ePayWay.WX:
                        {
                            if (API.APICommonData.WXConfig == null)
                            {
                                returnMaster.return_code = PayCode.PayPAYERROR;
                                returnMaster.result_code = PayCode.PayPAYERROR;
                            }
                            else
                            {
                                // WX makes the sub_openid/openid choice from the response itself
                                // rather than from a config field.
                                var payReturn = WXPayBLL.WXgetOpenId(payMaster);
                                if (payReturn != null)
                                {
                                    // sub_openid wins when it is neither null nor empty; for
                                    // example, sub_openid "" with openid set returns openid.
                                    if (payReturn.sub_openid != null && payReturn.sub_openid != "")
                                    {
                                        returnMaster.openid = payReturn.sub_openid;
                                    }
                                    else
                                    {
                                        returnMaster.openid = payReturn.openid;
                                    }
                                }
                                else
                                {
                                    returnMaster.return_code = PayCode.PayPAYERROR;
                                    returnMaster.result_code = PayCode.PayPAYERROR;
                                }
                                return returnMaster;
                            }
                        }

                        break;
                    case ePayWay.LFT:
                        {
                            // Both error codes are set before the LFT call and are never cleared,
                            // so even a found openid comes back with PAYERROR codes; for this
                            // channel success is seen only in a filled openid. LFTConfig is read
                            // without a null check, so a null config throws and the outer catch
                            // returns null.
                            returnMaster.return_code = PayCode.PayPAYERROR;
                            returnMaster.result_code = PayCode.PayPAYERROR;
                            //是否身份码取客户映射等级
                            if (!string.IsNullOrEmpty(API.APICommonData.LFTConfig.payStoreAuthToken) && API.APICommonData.LFTConfig.payStoreAuthToken.Equals("1"))
                            {
                                LTFBLL.ReturnOpenIdMaster ltfopenIdMaster = LTFPayBLL.LTFgetAuthCodeToMember(payMaster);
                                if (ltfopenIdMaster != null && ltfopenIdMaster.member != null)
                                {

                                    returnMaster.openid = ltfopenIdMaster.member.openId;
                                    // mappingLevelId is filled only on this path; GetOpenIdToCust
                                    // matches it against CustGradeMaster.gradeLevel to pick a
                                    // discount grade.
                                    returnMaster.mappingLevelId = ltfopenIdMaster.member.mappingLevelId;
                                }
                            }
                            else  //不是身份码，取微信openid
                            {
                                LTFBLL.ReturnOpenIdMaster ltfopenIdMaster = LTFPayBLL.LTFgetAuthCodeToOpenId(payMaster);
                                if (ltfopenIdMaster != null)
                                {
                                    // In this mode the id comes from the response's result field;
                                    // a null response leaves openid null next to the preset error
                                    // codes.
                                    returnMaster.openid = ltfopenIdMaster.result;
                                }
                            }
                            return returnMaster;
                        }

                        break;
                    case ePayWay.WFTZF:
                        {
                            if (API.APICommonData.WFTZFConfig == null)
                            {
                                returnMaster.return_code = PayCode.PayPAYERROR;
                                returnMaster.result_code = PayCode.PayPAYERROR;
                            }
                            else
                            {
                                // WFTZF copies openId from any non-null response, with no status
                                // field checked.
                                var payReturn = WFTZFPayBLL.WFTZQueryOpenid(payMaster);
                                if (payReturn != null)
                                {
                                    returnMaster.openid = payReturn.openId;
                                }
                                else
                                {
                                    returnMaster.return_code = PayCode.PayPAYERROR;
                                    returnMaster.result_code = PayCode.PayPAYERROR;
                                }
                                return returnMaster;
                            }
                        }
                        break;
                    case ePayWay.FY:
                        {
                            if (API.APICommonData.FYConfig == null)
                            {
                                returnMaster.return_code = PayCode.PayPAYERROR;
                                returnMaster.result_code = PayCode.PayPAYERROR;
                            }
                            else
                            {
                                var payReturn = FYPayBLL.FYgetOpenid(payMaster);
                                // FY wraps its fields in xml; a null xml counts as failure, and as
                                // in the WX case a non-empty sub_openid is preferred over openid.
                                if (payReturn != null && payReturn.xml != null)
                                {
                                    if (payReturn.xml.sub_openid != null && payReturn.xml.sub_openid != "")
                                    {
                                        returnMaster.openid = payReturn.xml.sub_openid;
                                    }
                                    else
                                    {
                                        returnMaster.openid = payReturn.xml.openid;
                                    }
                                }
                                else
                                {
                                    returnMaster.return_code = PayCode.PayPAYERROR;
                                    returnMaster.result_code = PayCode.PayPAYERROR;
                                }
                                return returnMaster;
                            }
                        }

                        break;
                    case ePayWay.LKL:
                        {
                            if (API.APICommonData.LKLConfig == null)
                            {
                                returnMaster.return_code = PayCode.PayPAYERROR;
                                returnMaster.result_code = PayCode.PayPAYERROR;
                            }
                            else
                            {
                                var payReturn = LKLPayNewBLL.LKLwx_openId(payMaster);
                                // Success needs retCode equal to LKLCode.LKLCode00000, ignoring
                                // case; the id is then chosen from respData by the remark6 rule.
                                if (payReturn != null && string.Compare(payReturn.retCode, LKLCode.LKLCode00000, true) == 0)
                                {
                                    if (API.APICommonData.LKLConfig.remark6 != "" && !string.IsNullOrEmpty(API.APICommonData.LKLConfig.remark6))
                                    {
                                        returnMaster.openid = payReturn.respData.subOpenId;
                                    }
                                    else
                                    {
                                        returnMaster.openid = payReturn.respData.openId;
                                    }
                                }
                                else
                                {
                                    returnMaster.return_code = PayCode.PayPAYERROR;
                                    returnMaster.result_code = PayCode.PayPAYERROR;
                                }
                            }
                            // This return sits outside the else, so a null LKLConfig also returns
                            // here with the error codes instead of going through the break.
                            return returnMaster;
                        }

                        break;
                    case ePayWay.LS:
                        {
                            if (API.APICommonData.LSConfig == null)
                            {
                                returnMaster.return_code = PayCode.PayPAYERROR;
                                returnMaster.result_code = PayCode.PayPAYERROR;
                            }
                            else
                            {
                                var payReturn = LSPayBLL.LSgetWXOpenId(payMaster);
                                // Both resp_code and result_code must equal LSCode.LSCode0,
                                // ignoring case; then a non-empty sub_openid is taken, otherwise
                                // openid.
                                if (payReturn != null && string.Compare(payReturn.resp_code, LSCode.LSCode0, true) == 0 && string.Compare(payReturn.result_code, LSCode.LSCode0, true) == 0)
                                {
                                    returnMaster.openid = (payReturn.sub_openid != "" && !string.IsNullOrEmpty(payReturn.sub_openid)) ? payReturn.sub_openid : payReturn.openid;
                                }
                                else
                                {
                                    returnMaster.return_code = PayCode.PayPAYERROR;
                                    returnMaster.result_code = PayCode.PayPAYERROR;
                                }
                                return returnMaster;
                            }
                        }

                        break;
                    case ePayWay.YS:
                        {
                            if (API.APICommonData.YSConfig == null)
                            {
                                returnMaster.return_code = PayCode.PayPAYERROR;
                                returnMaster.result_code = PayCode.PayPAYERROR;
                            }
                            else
                            {
                                var payReturn = YSPayBLL.YSwxToOpenid(payMaster);
                                // YS nests its result in ysepay_online_wxpayQueryOpenId_response;
                                // its code must equal YSCode.YSCode10000 ignoring case, and
                                // remark6 in YSConfig picks subOpenId over openid.
                                if (payReturn != null && payReturn.ysepay_online_wxpayQueryOpenId_response != null && string.Compare(payReturn.ysepay_online_wxpayQueryOpenId_response.code, YSCode.YSCode10000, true) == 0)
                                {
                                    if (API.APICommonData.YSConfig.remark6 != "" && !string.IsNullOrEmpty(API.APICommonData.YSConfig.remark6))
                                    {
                                        returnMaster.openid = payReturn.ysepay_online_wxpayQueryOpenId_response.subOpenId;
                                    }
                                    else
                                    {
                                        returnMaster.openid = payReturn.ysepay_online_wxpayQueryOpenId_response.openid;
                                    }
                                }
                                else
                                {
                                    returnMaster.return_code = PayCode.PayPAYERROR;
                                    returnMaster.result_code = PayCode.PayPAYERROR;
                                }
                                return returnMaster;
                            }
                        }
                        break;
                    case ePayWay.YSZF:
                        {
                            if (API.APICommonData.YSZFConfig == null)
                            {
                                returnMaster.return_code = PayCode.PayPAYERROR;
                                returnMaster.result_code = PayCode.PayPAYERROR;
                            }
                            else
                            {
                                var payReturn = YSZFPayBLL.YSZFgetOpenid(payMaster);
                                // Two levels must succeed: sysRetcode equals
                                // YSZFCode.YSZFRetcode000000 and data.oriFinRetcode equals
                                // YSZFCode.YSZFRetcode00, both ignoring case.
                                if (payReturn != null && string.Compare(payReturn.sysRetcode, YSZFCode.YSZFRetcode000000, true) == 0 && payReturn.data != null && string.Compare(payReturn.data.oriFinRetcode, YSZFCode.YSZFRetcode00, true) == 0)
                                {
                                    // For YSZF the id is taken from payerOtherInfo, not from a
                                    // field named openid.
                                    returnMaster.openid = payReturn.data.payerOtherInfo;
                                }
                                else
                                {
                                    returnMaster.return_code = PayCode.PayPAYERROR;
                                    returnMaster.result_code = PayCode.PayPAYERROR;
                                }
                                return returnMaster;
                            }
                        }
                        break;
                    case ePayWay.HD:
                        {
                            if (API.APICommonData.HDConfig == null)
                            {
                                returnMaster.return_code = PayCode.PayPAYERROR;
                                returnMaster.result_code = PayCode.PayPAYERROR;
                            }
                            else
                            {
                                var payReturn = HDPayBLL.HDQuery_openid(payMaster);
                                // resultCode is compared with Equals, which is case-sensitive,
                                // unlike the string.Compare(..., true) checks used for the other
                                // channels.
                                if (payReturn != null && payReturn.resultCode.Equals(HDCode.HDPay1))
                                {
                                    // subOpenId is used when it is neither null nor empty, so a
                                    // whitespace-only subOpenId is returned as it is; the HD
                                    // branch under ABF tests with IsNullOrWhiteSpace instead and
                                    // falls back to openId in that case.
                                    returnMaster.openid = !string.IsNullOrEmpty(payReturn.subOpenId) ? payReturn.subOpenId : payReturn.openId;
                                }
                                else
                                {
                                    returnMaster.return_code = PayCode.PayPAYERROR;
                                    returnMaster.result_code = PayCode.PayPAYERROR;
                                }
                                return returnMaster;
                            }
                        }
                        break;
                    case ePayWay.YB:
                        {
                            // YB is called without any config check; success needs result.code
                            // equal to YBCode.YBcode00000 ignoring case, and the id comes from
                            // result.userId.
                            var payReturn = YBPayBLL.YBGetOpenId(payMaster);
                            if (payReturn != null && payReturn.result != null && string.Compare(payReturn.result.code, YBCode.YBcode00000, true) == 0)
                            {
                                returnMaster.openid = payReturn.result.userId;
                            }
                            else
                            {
                                returnMaster.return_code = PayCode.PayPAYERROR;
                                returnMaster.result_code = PayCode.PayPAYERROR;
                            }
                            return returnMaster;
                        }
                        break;
                    case ePayWay.ABF:
                        {
                            // ABF forwards to the channel named by ABFPayChannel on the shared
                            // APICommonData instance; each inner case repeats the checks of the
                            // matching top-level case.
                            string payChannel = API.APICommonData.GetInstance().ABFPayChannel;
                            // An ABFPayChannel other than YS, LS, FY, HFTX or HD, including null,
                            // matches no case, so the method returns a master with no codes and no
                            // openid set.
                            switch (payChannel)
                            {
                                case "YS":
                                    if (API.APICommonData.YSConfig == null)
                                    {
                                        returnMaster.return_code = PayCode.PayPAYERROR;
                                        returnMaster.result_code = PayCode.PayPAYERROR;
                                    }
                                    else
                                    {
                                        // Same response and remark6 checks as the top-level YS
                                        // case.
                                        var payReturn = YSPayBLL.YSwxToOpenid(payMaster);
                                        if (payReturn != null && payReturn.ysepay_online_wxpayQueryOpenId_response != null && string.Compare(payReturn.ysepay_online_wxpayQueryOpenId_response.code, YSCode.YSCode10000, true) == 0)
                                        {
                                            if (API.APICommonData.YSConfig.remark6 != "" && !string.IsNullOrEmpty(API.APICommonData.YSConfig.remark6))
                                            {
                                                returnMaster.openid = payReturn.ysepay_online_wxpayQueryOpenId_response.subOpenId;
                                            }
                                            else
                                            {
                                                returnMaster.openid = payReturn.ysepay_online_wxpayQueryOpenId_response.openid;
                                            }
                                        }
                                        else
                                        {
                                            returnMaster.return_code = PayCode.PayPAYERROR;
                                            returnMaster.result_code = PayCode.PayPAYERROR;
                                        }

                                    }
                                    break;
                                case "LS":
                                    if (API.APICommonData.LSConfig == null)
                                    {
                                        returnMaster.return_code = PayCode.PayPAYERROR;
                                        returnMaster.result_code = PayCode.PayPAYERROR;
                                    }
                                    else
                                    {
                                        // Same two-code check and sub_openid preference as the
                                        // top-level LS case.
                                        var payReturn = LSPayBLL.LSgetWXOpenId(payMaster);
                                        if (payReturn != null && string.Compare(payReturn.resp_code, LSCode.LSCode0, true) == 0 && string.Compare(payReturn.result_code, LSCode.LSCode0, true) == 0)
                                        {
                                            returnMaster.openid = (payReturn.sub_openid != "" && !string.IsNullOrEmpty(payReturn.sub_openid)) ? payReturn.sub_openid : payReturn.openid;
                                        }
                                        else
                                        {
                                            returnMaster.return_code = PayCode.PayPAYERROR;
                                            returnMaster.result_code = PayCode.PayPAYERROR;
                                        }
                                    }
                                    break;
                                case "FY":
                                    if (API.APICommonData.FYConfig == null)
                                    {
                                        returnMaster.return_code = PayCode.PayPAYERROR;
                                        returnMaster.result_code = PayCode.PayPAYERROR;
                                    }
                                    else
                                    {
                                        // Same xml check and sub_openid preference as the
                                        // top-level FY case.
                                        var payReturn = FYPayBLL.FYgetOpenid(payMaster);
                                        if (payReturn != null && payReturn.xml != null)
                                        {
                                            if (payReturn.xml.sub_openid != null && payReturn.xml.sub_openid != "")
                                            {
                                                returnMaster.openid = payReturn.xml.sub_openid;
                                            }
                                            else
                                            {
                                                returnMaster.openid = payReturn.xml.openid;
                                            }
                                        }
                                        else
                                        {
                                            returnMaster.return_code = PayCode.PayPAYERROR;
                                            returnMaster.result_code = PayCode.PayPAYERROR;
                                        }

                                    }
                                    break;
                                case "HFTX":
                                    // HFTXConfig is read through GetInstance(), while the YS, LS,
                                    // FY and HD configs are read as static members of
                                    // APICommonData.
                                    if (API.APICommonData.GetInstance().HFTXConfig == null)
                                    {
                                        returnMaster.return_code = PayCode.PayPAYERROR;
                                        returnMaster.result_code = PayCode.PayPAYERROR;
                                    }
                                    else
                                    {
                                        var payReturn = HFTXPayBLL.HFTXWxOpenId(payMaster);
                                        // Any non-null HFTX response is accepted; remark6 picks
                                        // sub_open_id, otherwise open_id.
                                        if (payReturn != null)
                                        {
                                            if (API.APICommonData.GetInstance().HFTXConfig.remark6 != "" && !string.IsNullOrEmpty(API.APICommonData.GetInstance().HFTXConfig.remark6))
                                            {
                                                returnMaster.openid = payReturn.sub_open_id;
                                            }
                                            else
                                            {
                                                returnMaster.openid = payReturn.open_id;
                                            }

                                        }
                                        else
                                        {
                                            returnMaster.return_code = PayCode.PayPAYERROR;
                                            returnMaster.result_code = PayCode.PayPAYERROR;
                                        }
                                    }
                                    break;
                                case "HD":
                                    if (API.APICommonData.HDConfig == null)
                                    {
                                        returnMaster.return_code = PayCode.PayPAYERROR;
                                        returnMaster.result_code = PayCode.PayPAYERROR;
                                    }
                                    else
                                    {
                                        var payReturn = HDPayBLL.HDQuery_openid(payMaster);
                                        if (payReturn != null && payReturn.resultCode.Equals(HDCode.HDPay1))
                                        {
                                            // IsNullOrWhiteSpace here means a blank subOpenId of
                                            // spaces falls back to openId, unlike the top-level HD
                                            // case.
                                            returnMaster.openid = !string.IsNullOrWhiteSpace(payReturn.subOpenId) ? payReturn.subOpenId : payReturn.openId;
                                        }
                                        else
                                        {
                                            returnMaster.return_code = PayCode.PayPAYERROR;
                                            returnMaster.result_code = PayCode.PayPAYERROR;
                                        }
                                        return returnMaster;
                                    }
                                    break;
                            }
                            // Every ABF channel ends here, whether its lookup succeeded or failed,
                            // except HD with a config, which returns inside its case with the same
                            // result.
                            return returnMaster;
                        }
                        break;
                    case ePayWay.HFTX:
                        {
                            if (API.APICommonData.GetInstance().HFTXConfig == null)
                            {
                                returnMaster.return_code = PayCode.PayPAYERROR;
                                returnMaster.result_code = PayCode.PayPAYERROR;
                            }
                            else
                            {
                                // Same HFTX call and remark6 choice as under ABF; any non-null
                                // response counts as success.
                                var payReturn = HFTXPayBLL.HFTXWxOpenId(payMaster);
                                if (payReturn != null)
                                {
                                    if (API.APICommonData.GetInstance().HFTXConfig.remark6 != "" && !string.IsNullOrEmpty(API.APICommonData.GetInstance().HFTXConfig.remark6))
                                    {
                                        returnMaster.openid = payReturn.sub_open_id;
                                    }
                                    else
                                    {
                                        returnMaster.openid = payReturn.open_id;
                                    }
                                }
                                else
                                {
                                    returnMaster.return_code = PayCode.PayPAYERROR;
                                    returnMaster.result_code = PayCode.PayPAYERROR;
                                }
                                return returnMaster;
                            }
                        }
                        break;
                    default:
                        // Any ePayWay without its own case, YGZXFJ among them, gets the two error
                        // codes and no openid.
                        returnMaster.return_code = PayCode.PayPAYERROR;
                        returnMaster.result_code = PayCode.PayPAYERROR;
                        break;
                }

                // Reached after a null config (through a break) or the default case; every lookup
                // that ran has already returned.
                return returnMaster;
            }
            catch
            {

                // The exception is swallowed without logging, and the caller receives null rather
                // than an OpenIdReturnMaster with error codes.
                return null;
            }
        }

        /// <summary>
        /// 获取OPenid判断是否是会员,只获取微信的openid
        /// </summary>
        public CustManage.Entity.CustMaster GetOpenIdToCust(PayMaster payMaster, List<CustManage.Entity.CustGradeMaster> custGradeList)
        {
            // customer stays null unless a member is built or found; null tells the caller the
            // payer is not a member or no id was resolved.
            CustManage.Entity.CustMaster customer = null;
            // The id comes from CommGetOpenId; a null master or a null or empty openid skips both
            // lookups and the method returns null.
            OpenIdReturnMaster returnMaster = CommGetOpenId(payMaster);
            if (returnMaster != null && returnMaster.openid != "" && !string.IsNullOrEmpty(returnMaster.openid))
            {
                // The grade path needs all of these: PayWay exactly "LFT" (case-sensitive), a
                // non-null LFTConfig whose payStoreAuthToken is "1", and a non-null custGradeList;
                // otherwise the openid is looked up as a WeChat customer, even for LFT.
                if (!string.IsNullOrEmpty(payMaster.PayWay) && payMaster.PayWay.Equals("LFT") && API.APICommonData.LFTConfig != null && !string.IsNullOrEmpty(API.APICommonData.LFTConfig.payStoreAuthToken) && API.APICommonData.LFTConfig.payStoreAuthToken.Equals("1") && custGradeList != null)
                {
                    //贴身卡支付
                    string strLevelId = returnMaster.mappingLevelId; //身份码支付接口

                    // The first grade whose non-empty gradeLevel equals the level id wins; for
                    // example, level "2" against grades "1", "2", "2" picks the first "2". A null
                    // level id matches nothing, because Equals(null) is false.
                    var custGrade = custGradeList.FirstOrDefault(p => !string.IsNullOrEmpty(p.gradeLevel) && p.gradeLevel.Equals(strLevelId));
                    if (custGrade != null)
                    {
                        // No stored customer is loaded here: every member on this path gets the
                        // same id and custCode and status "Y", and only gradeId, discountRate and
                        // discountType come from the matched grade.
                        customer = new CustManage.Entity.CustMaster();
                        customer.id = "LFT888888";
                        customer.custCode = "888888";
                        customer.gradeId = custGrade.id;
                        customer.status = "Y";
                        customer.custName = "联富通会员";
                        customer.discountRate = custGrade.discountRate;
                        customer.discountType = custGrade.discountType;
                    }
                    else
                    {
                        // An unmatched level is logged and customer stays null.
                        TLog.Log.SaveLogByPayAPI(string.Format("未匹配mappingLevelld:{0}", strLevelId));
                    }
                }
                else
                {
                    //微信支付
                    customer = CustManage.BLL.CustomerBLL.GetInstance().GetOpenIdToCust(returnMaster.openid);
                }

                // Logs the openid whenever no customer resulted on either path, so an unmatched
                // LFT level is logged twice, once here and once above.
                if (customer == null && !string.IsNullOrEmpty(returnMaster.openid))
                {
                    TLog.Log.SaveLogByPayAPI(string.Format("wxid:{0}", returnMaster.openid));
                }
            }

            return customer;
        }

        /// <summary>
        /// 下面这些接口G+智能机专用,柜台需要中转
        /// </summary>
        public QueryReturnMaster PostPayOrder(QueryPayMaster queryPayMaster, ePayWay ePayWay)
        {
            // Any exception returns null instead of a QueryReturnMaster.
            try
            {
                // For any ePayWay other than YGZXFJ this master is returned with every field null,
                // which callers cannot tell apart from an unanswered request by the codes alone.
                QueryReturnMaster returnMaster = new QueryReturnMaster();
                //涌购
                if (ePayWay == ePayWay.YGZXFJ)
                {
                    // Sends the order through YGZXFJPayBLL.tradeUnifiedorder and maps its
                    // code/sub_code pair onto return_code, result_code and trade_state.
                    YGZXFJReturnDataMaster returnYGDataMaster = YGZXFJPayBLL.tradeUnifiedorder(queryPayMaster);
                    if (returnYGDataMaster != null)
                    {
                        string code = returnYGDataMaster.code; //返回码
                        string sub_Code = returnYGDataMaster.sub_code;//数据返回码 返回码
                        // Code "200" with sub_code GZXFJSUCCESS, both compared ignoring case,
                        // means the payment is finished, so all three fields become PaySUCCESS.
                        if (string.Compare(code, "200", true) == 0 && string.Compare(sub_Code, YGZXFJCode.GZXFJSUCCESS, true) == 0)
                        {
                            returnMaster.return_code = PayCode.PaySUCCESS;
                            returnMaster.result_code = PayCode.PaySUCCESS;
                            returnMaster.trade_state = PayCode.PaySUCCESS;
                        }
                        else if (string.Compare(code, "200", true) == 0 && string.Compare(sub_Code, YGZXFJCode.GZXFJPAYING, true) == 0)
                        {
                            // A pending payment keeps return_code and trade_state at PaySUCCESS
                            // and shows the wait only through result_code PayUSERPAYING, so
                            // callers must read result_code to tell paid from pending.
                            returnMaster.return_code = PayCode.PaySUCCESS;
                            returnMaster.result_code = PayCode.PayUSERPAYING;
                            returnMaster.trade_state = PayCode.PaySUCCESS;
                        }
                        else
                        {
                            // Any other pair, including code "200" with an unknown sub_code, is a
                            // failure; the raw code goes to messageCode and the message text to
                            // errCode.
                            returnMaster.return_code = PayCode.PayPAYERROR;
                            returnMaster.messageCode = code;
                            returnMaster.errCode = returnYGDataMaster.msg;
                            returnMaster.result_code = PayCode.PayPAYERROR;
                            returnMaster.trade_state = PayCode.PayPAYERROR;
                        }
                        // ThreeOrderID is copied from the request's QueryOrder, not from the
                        // response, and it is set for every non-null response, failures included.
                        returnMaster.ThreeOrderID = queryPayMaster.QueryOrder;
                    }
                    else
                    {
                        returnMaster.return_code = PayCode.PayPAYERROR;
                        returnMaster.result_code = PayCode.PayPAYERROR;
                        returnMaster.trade_state = PayCode.PayPAYERROR;
                        // Only the null-response case fills return_msg; the other failures report
                        // through messageCode and errCode.
                        returnMaster.return_msg = "查询接口无返回信息";
                    }
                    return returnMaster;
                }
                return returnMaster;
            }
            catch
            {
                return null;
            }
        }
    }

    /// <summary>
    /// 微信/支付宝OpenI返回
    /// </summary>
    public class OpenIdReturnMaster
    {
        /// <summary>
        /// GetOpenId fills this model: the code fields hold PayCode values only on failure, and
        /// openid holds the resolved id, which for some channels is a sub_openid, a user id or
        /// payerOtherInfo.
        /// </summary>
        public string return_code { get; set; } //微信返回状态码 SUCCESS
        public string return_msg { get; set; }//微信返回信息 OK
        public string result_code { get; set; } //微信业务结果 SUCCESS
        public string result_msg { get; set; } //微信错误信息 SUCCESS
        public string openid { get; set; } //微信openid
        /// <summary>
        /// Set only by GetOpenId's LFT identity-code branch; GetOpenIdToCust matches it against
        /// CustGradeMaster.gradeLevel.
        /// </summary>
        public string mappingLevelId { get; set; }
    }

    /// <summary>
    /// 支付状态码
    /// </summary>
    public class PayCode
    {
        /// <summary>
        /// These are the values written into return_code, result_code and trade_state by the
        /// methods in this file.
        /// </summary>
        public static readonly string PaySUCCESS = "SUCCESS";
        /// <summary>
        /// PostPayOrder uses this as result_code for a payment still waiting on the payer, next to
        /// a return_code of PaySUCCESS.
        /// </summary>
        public static readonly string PayUSERPAYING = "USERPAYING";
        /// <summary>
        /// The single failure value; GetOpenId and PostPayOrder set it on both code fields whenever
        /// a lookup or order fails.
        /// </summary>
        public static readonly string PayPAYERROR = "PAYERROR";
    }

    /// <summary>
    /// 支付明细
    /// </summary>
    public class PayItemMaster
    {
        /// <summary>
        /// 订单号
        /// </summary>
        public string ItemId { get; set; }
        /// <summary>
        /// 商品代码
        /// </summary>
        public string ItemCode { get; set; }
        /// <summary>
        /// 商品名称
        /// </summary>
        public string ItemName { get; set; }
        /// <summary>
        /// 商品数量
        /// </summary>
        public string ItemQty { get; set; }
        /// <summary>
        /// 商品价格
        /// </summary>
        public string ItemPrice { get; set; }
        /// <summary>
        /// 商品称重商品总量
        /// </summary>
        public string weight { get; set; }
        /// <summary>
        /// 销售金额 
        /// </summary>
        public string SalesAmt { get; set; }
        /// <summary>
        /// 商品规格价格英文单位
        /// </summary>
        public string unit { get; set; }
        /// <summary>
        /// 商品类型食品:sp药品:yp
        /// </summary>
        public string type { get; set; }
        /// <summary>
        /// 标志为条码为"P",取重为"W"
        /// </summary>
        public string MeasureFlag { get; set; } = "P";
    }

    /// <summary>
    /// 条码付款参数
    /// </summary>
    public class PayMaster
    {
        /// <summary>
        /// Posid
        /// </summary>
        public string PayOrdNo { get; set; }
        /// <summary>
        /// 付款金额(扣除优惠券和支付优惠后)比如10元传10
        /// </summary>
        public decimal PayAmt { get; set; }
        /// <summary>
        /// 付款码
        /// </summary>
        public string PayAuthNo { get; set; }
        /// <summary>
        /// 支付通道
        /// </summary>
        public string PayChannel { get; set; }
        /// <summary>
        /// 支付方式
        /// </summary>
        public string PayWay { get; set; }
        /// <summary>
        /// yyyy-MM-dd HH:mm:ss
        /// </summary>
        public string Paytime { get; set; }
        /// <summary>
        /// 机器号
        /// </summary>
        public string DeviceNo { get; set; }
        /// <summary>
        /// pos端ip
        /// </summary>
        public string PayIP { get; set; }
        /// <summary>
        /// 收银编码
        /// </summary>
        public string StoreCode { get; set; }
        /// <summary>
        /// 用户登陆账号
        /// </summary>
        public string LoginID { get; set; }
        /// <summary>
        /// 门店Id
        /// </summary>
        public string StoreId { get; set; }
        /// <summary>
        /// 门店名称
        /// </summary>
        public string StoreName { get; set; }
        /// <summary>
        /// 价格表集合
        /// </summary>
        public List<PayItemMaster> lstPayItem { get; set; }
        /// <summary>
        /// 订单中文说明
        /// </summary>
        public string Define1 { get; set; }
        /// <summary>
        /// 付款类型
        /// </summary>
        public string Define2 { get; set; }
        /// <summary>
        /// 订单备注
        /// </summary>
        public string Define3 { get; set; }
        /// <summary>
        /// 是否是贴身卡支付
        /// </summary>
        public string Define4 { get; set; }

        /// <summary>
        /// 先锋雲台的支付方式
        /// </summary>
        public string XFJPayType { get; set; }

        /// <summary>
        /// pos端外网Ip
        /// </summary>
        public string InternetIP { get; set; }
        /// <summary>
        /// pos端Mac地址
        /// </summary>
        public string PMac { get; set; }

        //是否是会员储值
        public bool isCustRechargeIsPBank { get; set; }

        /// <summary>
        /// 支付子码
        /// </summary>
        public string Paytype { get; set; }

        /// <summary>
        /// 1:前台付款 2:后台付款 3:体验单付款
        /// </summary>
        public int pattern { get; set; }

        /// <summary>
        /// 会员支付信息
        /// </summary>
        public string Define5 { get; set; }
        /// <summary>
        /// 返回付款金额给柜台
        /// </summary>
        public string Define6 { get; set; }
        public string Define7 { get; set; }
        public string Define8 { get; set; }

        /// <summary>
        /// 实付金额
        /// </summary>
        public decimal OrgPayAmt { get; set; }
    }

    /// <summary>
    /// 支付返回model
    /// </summary>
    public class PayReturnMaster
    {
        /// <summary>
        /// Shares the four code and message fields of OpenIdReturnMaster and adds trade_state and
        /// order data.
        /// </summary>
        public string return_code { get; set; } //微信返回状态码 SUCCESS
        public string return_msg { get; set; }//微信返回信息 OK
        public string result_code { get; set; } //微信业务结果 SUCCESS
        public string result_msg { get; set; } //微信错误信息 SUCCESS
        public string trade_state { get; set; } //支付返回状态码 SUCCESS 
        public string ThreeOrderID { get; set; } //三方订单号
        public string buyer_id { get; set; } //支付宝用户ID
        public string merchantId { get; set; } //商户号
        public string Define1 { get; set; } //预留1
        public string Define2 { get; set; } //预留2
        public string PayQrCode { get; set; } //加密出来的二维码
        public PosCustomerData ABYXFJCust { get; set; } //安币友信附加客户资料
        /// <summary>
        /// 输入密码错误收银台继续输入密码调用
        /// </summary>
        public bool isZFBPYPChannel { get; set; }//是否是支付宝口碑通道
    }

    /// <summary>
    /// 查询获取优惠劵信息
    /// </summary>
    public class QueryCouponReturnMaster
    {
        public string msg { get; set; } //返回信息
        public string code { get; set; } //返回状态码
        public List<CouponMaster> lstcoupon { get; set; }//优惠劵信息
    }

    /// <summary>
    /// 查询请求参数
    /// </summary>
    public class QueryPayMaster
    {
        /// <summary>
        /// 聚合支付交易单
        /// </summary>
        public string QueryOrder { get; set; }
        /// <summary>
        /// 支付方式
        /// </summary>
        public string PayWay { get; set; }
        /// <summary>
        /// 金额
        /// </summary>
        public decimal Amt { get; set; }
        /// <summary>
        /// 收银订单号
        /// </summary>
        public string PayOrder { get; set; }
        /// <summary>
        /// yyyy-MM-dd HH:mm:ss付款时间
        /// </summary>
        public string PayTime { get; set; }
        /// <summary>
        /// yyyyMMdd付款日期
        /// </summary>
        public string PayDate { get; set; }
        public string DeviceNo { get; set; }
        /// <summary>
        /// 支付通道
        /// </summary>
        public string PayChannel { get; set; }
        /// <summary>
        /// 付款码
        /// </summary>
        public string PayAuthNo { get; set; }
        /// <summary>
        /// 付款码链接
        /// </summary>
        public string PayAuthNoUrl { get; set; }
        /// <summary>
        /// 收银编码
        /// </summary>
        public string StoreCode { get; set; }
        /// <summary>
        /// 终端外网IP
        /// </summary>
        public string PayIP { get; set; }
        /// <summary>
        /// 终端内网IP
        /// </summary>
        public string InternetIP { get; set; }
        /// <summary>
        /// 备用通道
        /// </summary>
        public string PayChannelExent { get; set; }


        /// <summary>
        /// Separate from QueryOrder, which is the value PostPayOrder copies into ThreeOrderID.
        /// </summary>
        public string QueryOrderId { get; set; }


        /// <summary>
        /// 预留1
        /// </summary>
        public string Define1 { get; set; }
        /// <summary>
        /// 订单备注
        /// </summary>
        public string Define2 { get; set; }
        /// <summary>
        /// 门店Id
        /// </summary>
        public string StoreId { get; set; }
        /// <summary>
        /// 会员卡优惠金额
        /// </summary>
        public decimal VipDiscountsAmt { get; set; }
        /// <summary>
        /// 传入收银POS机器范畴值
        /// </summary>
        public decimal OrigAmount { get; set; }
        //是否是会员储值
        public bool isCustRechargeIsPBank { get; set; }
        //是否是扫码枪
        public bool isScan { get; set; }
        /// <summary>
        /// 付款码集合
        /// </summary>
        public List<string> lstPayAuthNo { get; set; }
        /// <summary>
        /// 付款人，如银豹/快钱/微信/支付宝
        /// </summary>
        public int UserCount { get; set; }
        /// <summary>
        /// 支付方式 快钱付款使用
        /// </summary>
        public string Paytype { get; set; }
        /// <summary>
        /// 1:前台付款 2:后台付款 3:体验单付款
        /// </summary>
        public int pattern { get; set; }
        /// <summary>
        /// 卡劵验证使用
        /// </summary>
        public string PayUserCode { get; set; }

        /// <summary>
        /// 存储付款码已经使用过多少次
        /// </summary>
        public string Define3 { get; set; }

        /// <summary>
        /// 存储付款码已经使用过多少次
        /// </summary>
        public string Define4 { get; set; }
        /// <summary>
        /// 付款接口返回的三方订单号
        /// </summary>
        public string PayThirdOrderNo { get; set; }
        /// <summary>
        /// 收银员ID
        /// </summary>
        public string cashierId { get; set; }
        /// <summary>
        /// 收银员编码
        /// </summary>
        public string cashierCode { get; set; }
        /// <summary>
        /// 收银员名称
        /// </summary>
        public string cashierName { get; set; }

        /// <summary>
        /// 输入密码错误收银台继续输入密码调用
        /// </summary>
        public bool isZFBPYPChannel { get; set; }//是否是支付宝口碑通道
    }

    /// <summary>
    /// 查询返回信息
    /// </summary>
    public class QueryReturnMaster
    {
        /// <summary>
        /// PostPayOrder fills this: return_code, result_code and trade_state take PayCode values,
        /// and on failure messageCode and errCode carry the provider's own code and message.
        /// </summary>
        public string return_code { get; set; } //返回状态码 SUCCESS
        public string return_msg { get; set; }//返回信息 
        public string result_code { get; set; } //微信业务结果 SUCCESS
        public string result_msg { get; set; } //微信错误信息 SUCCESS
        public string trade_state { get; set; } //支付返回状态码 SUCCESS 
        public string ThreeOrderID { get; set; } //三方订单号
        /// <summary>
        /// On a YGZXFJ failure PostPayOrder stores the provider's top-level code here, for example
        /// any code other than "200".
        /// </summary>
        public string messageCode { get; set; } //返回状态码 SUCCESS
        /// <summary>
        /// PostPayOrder puts the provider's msg text here, not a code.
        /// </summary>
        public string errCode { get; set; }  //失败详情代码 SUCCESS
        public string buyer_id { get; set; }  //支付宝用户ID
        public string merchantId { get; set; }  //商户号
        public string Define1 { get; set; }  //附件1
        public string Define2 { get; set; }  //附件2
        public string Paychannel { get; set; }  //返回支付通道给剩余查询的金额查询其他接口
        public PosCustomerData ABYXFJCust { get; set; }  //安币绿信附加客户资料
    }

    /// <summary>
    /// 查询参数
    /// </summary>
    public class RefundApplyMaster
    {
        public string orderID { get; set; }//收银系统订单号
        public string ThirdOrderID { get; set; } //第三方单号
        public string RefundOrderID { get; set; }//退款申请单据号=退单号
        /// <summary>
        /// Unlike the decimal amounts in PayMaster and QueryPayMaster, the order and refund amounts
        /// here are strings.
        /// </summary>
        public string OrderAmt { get; set; }//订单金额
        public string RefundAmt { get; set; } //退款金额
        public string PayWay { get; set; } //退款支付方式
        public string Define1 { get; set; } //订单中文说明	不含退款原因
        public string Define2 { get; set; } //备注
        public string Define3 { get; set; } //备注退货原因原样带回
        public string DeviceNo { get; set; }//消费机号
        public string password { get; set; }
        public string PayIP { get; set; }//ip
        public string StoreId { get; set; } //门店编号
        public string StoreName { get; set; } //门店名称
        public string StoreCode { get; set; }//门店代码
        public string LogIn { get; set; } //当前收银员
        public string Define4 { get; set; } //原样带回
        public string RefundTime { get; set; }//退款时间
        //是否是会员储值
        public bool isCustRechargeIsPBank { get; set; }
    }

    /// <summary>
    /// 退款请求返回
    /// </summary>
    public class ReturnRefundMaster
    {
        /// <summary>
        /// Refund result: err_code and err_code_des describe a failure next to the SUCCESS-style
        /// code fields.
        /// </summary>
        public string return_code { get; set; }//返回状态码 SUCCESS
        public string return_msg { get; set; }//返回信息 SUCCESS
        public string result_code { get; set; }//业务结果 SUCCESS
        public string err_code { get; set; }  //失败详情代码 SUCCESS
        public string err_code_des { get; set; } //失败代码描述
    }
}
