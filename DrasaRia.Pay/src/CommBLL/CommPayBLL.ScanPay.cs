/*
 * Routes refund status queries and scan payments to the right gateway and turns each gateway's
 * reply into one shared result shape. Each method switches on ePayWay, calls that gateway's static
 * BLL method and copies its reply into a unified result object. Success sets PayCode.PaySUCCESS,
 * and failure copies the gateway's own codes and messages. Before calling a gateway, SCANPay
 * checks its configuration on APICommonData and, for some gateways, rewrites payMaster.PayChannel.
 * Both methods catch every exception and return null, so callers must treat null as a failed call,
 * distinct from a failure the gateway reported.
 */
using DrasaRia.API;
using DrasaRia.Pay.FYBLL;
using DrasaRia.Pay.HDBLL;
using DrasaRia.Pay.HLMBLL;
using DrasaRia.Pay.JQBBLL;
using DrasaRia.Pay.LSBLL;
using DrasaRia.Pay.LTFBLL;
using DrasaRia.Pay.RSABLL;
using DrasaRia.Pay.SBBLL;
using DrasaRia.Pay.SQBBLL;
using DrasaRia.Pay.WFTZFBLL;
using DrasaRia.Pay.YHFBLL;
using DrasaRia.Pay.YSBLL;
using DrasaRia.Pay.YZFBLL;
using DrasaRia.Pay.ZFBBLL;
using Newtonsoft.Json.Linq;
using System.Web;
namespace DrasaRia.Pay.CommBLL
{
    /// <summary>
    /// 文 件 名:  CommPayBLL.cs
    /// 创建时间:  2015年8月27日 23:46:56
    /// 功能描述:  通用支付处理类
    /// </summary>
    public partial class CommPayBLL : IPayAPI
    {
        #region IPayAPI 成员
        #region 退款查询
        /// <summary>
        /// 退款查询
        /// </summary>
        /// <param name="refundApply">退款申请</param>
        /// <param name="ePayWay"></param>
        /// <returns></returns>
        public ReturnRefundMaster RefundQuery(RefundApplyMaster refundApply, ePayWay ePayWay)
        {
            // Any exception thrown while querying or reading a gateway reply, including one thrown
            // inside a gateway BLL call, is swallowed by the bare catch below, and the method then
            // returns null rather than a partly filled result.
            try
            {
                // Starts with every field unset; an ePayWay with no case below (this switch has no
                // default) is returned in exactly this empty state, with no return_code at all.
                ReturnRefundMaster returnRefundMaster = new ReturnRefundMaster();
                // Each case follows the same pattern: one gateway query call, one compound success
                // test, then either PaySUCCESS in both return_code and result_code or the
                // gateway's error fields copied over, with empty strings when the reply object
                // itself is null.
                switch (ePayWay)
                {
                    #region 【收钱吧】退款查询
                    // Success needs a transport-level success code plus a refund status inside
                    // biz_response.data; a fully refunded and a partially refunded order both
                    // count as success.
                    case ePayWay.SQB:
                        #region 完成过程
                        //发起【退款查询】
                        ReturnSQBMaster retSQB = SQBPayBLL.SQBrefundQuery(refundApply);
                        // string.Compare with ignoreCase true returns 0 on a case-insensitive
                        // match, so a gateway that answers in lower case still passes; the null
                        // checks on biz_response and data must come first because the nested test
                        // reads biz_response.data.order_status.
                        if (retSQB != null && string.Compare(retSQB.result_code, SQBCode.SQBCode200, true) == 0
                       && retSQB.biz_response != null && retSQB.biz_response.data != null)
                        {
                            #region 发起【退款查询】网络请求成功
                            // Reaching here means the request itself succeeded, so a non-refunded
                            // order_status is reported through the error fields even though
                            // result_code from the gateway was the success code.
                            if (string.Compare(retSQB.biz_response.data.order_status, SQBCode.SQBREFUNDED, true) == 0
                                || string.Compare(retSQB.biz_response.data.order_status, SQBCode.SQBPARTIAL_REFUNDED, true) == 0)
                            {
                                returnRefundMaster.return_code = PayCode.PaySUCCESS;
                                returnRefundMaster.result_code = PayCode.PaySUCCESS;
                            }
                            else
                            {
                                // The top-level result_code and error_message describe the
                                // request, while biz_response.error_code and error_message
                                // describe the business outcome, so both pairs are copied into
                                // separate fields of the unified result.
                                returnRefundMaster.return_code = retSQB != null ? retSQB.result_code : string.Empty;
                                returnRefundMaster.return_msg = retSQB != null ? retSQB.error_message : string.Empty;

                                returnRefundMaster.result_code = (retSQB != null && retSQB.biz_response != null)
                                    ? retSQB.biz_response.error_code
                                    : string.Empty;
                                returnRefundMaster.err_code_des = (retSQB != null && retSQB.biz_response != null)
                                    ? retSQB.biz_response.error_message
                                    : string.Empty;
                            }
                            #endregion
                        }
                        else
                        {
                            // Covers a null reply as well as a failed request; with a null reply
                            // all four fields become empty strings instead of throwing.
                            returnRefundMaster.return_code = retSQB != null ? retSQB.result_code : string.Empty;
                            returnRefundMaster.return_msg = retSQB != null ? retSQB.error_message : string.Empty;

                            returnRefundMaster.result_code = (retSQB != null && retSQB.biz_response != null)
                                ? retSQB.biz_response.error_code
                                : string.Empty;
                            returnRefundMaster.err_code_des = (retSQB != null && retSQB.biz_response != null)
                                ? retSQB.biz_response.error_message
                                : string.Empty;
                        }
                        break;
                        #endregion
                    #endregion
                    #region 【WFTZF】退款查询
                    // Both the protocol-level return_code and the business-level result_code must
                    // match their success constants; failing either one takes the error path.
                    case ePayWay.WFTZF:
                        #region 完成过程
                        //发起【退款查询】
                        ReturnWFTZFPayMaster retWFTZF = WFTZFPayBLL.WFTZFrefund_query(refundApply);
                        // On the failure path result_code is never written, so it keeps whatever
                        // default ReturnRefundMaster gives it; callers should test return_code.
                        if (retWFTZF != null && string.Compare(retWFTZF.return_code, WFTZFCode.WFTZFCodeSUCCESS, true) == 0
                            && string.Compare(retWFTZF.result_code, WFTZFCode.WFTZFresuCodeSUCCESS, true) == 0)
                        {
                            returnRefundMaster.return_code = PayCode.PaySUCCESS;
                            returnRefundMaster.result_code = PayCode.PaySUCCESS;
                        }
                        else
                        {
                            returnRefundMaster.return_code = retWFTZF != null ? retWFTZF.return_code : string.Empty;
                            // The gateway's return_msg is URL-decoded before it is stored, so a
                            // percent-encoded message is stored as readable text.
                            returnRefundMaster.err_code_des = retWFTZF != null ? HttpUtility.UrlDecode(retWFTZF.return_msg) : string.Empty;
                        }
                        break;
                        #endregion
                    #endregion
                    #region 【随行付】退款查询
                    // The outer code and respData.bizCode are both compared against the same
                    // RSA_Bus_Code0000 constant, and tranSts must equal RSA_Bus_CodeREFUNDSUC; all
                    // four conditions must hold.
                    case ePayWay.SXF:
                        #region 完成过程
                        //发起【退款查询】
                        ReturnSXFQueryMaster retSXF = SXFPayBLL.SXFrefundQuery(refundApply);
                        if (retSXF != null && retSXF.respData != null
                             && string.Compare(retSXF.code, RSABusCode.RSA_Bus_Code0000, true) == 0
                             && string.Compare(retSXF.respData.bizCode, RSABusCode.RSA_Bus_Code0000, true) == 0
                             && string.Compare(retSXF.respData.tranSts, RSABusCode.RSA_Bus_CodeREFUNDSUC, true) == 0)
                        {
                            returnRefundMaster.return_code = PayCode.PaySUCCESS;
                            returnRefundMaster.result_code = PayCode.PaySUCCESS;
                        }
                        else
                        {
                            // The failure path reports respData.bizCode and bizMsg rather than the
                            // outer code, so a reply whose respData is null yields empty strings
                            // even if its outer code says why.
                            returnRefundMaster.return_code = (retSXF != null && retSXF.respData != null) ? retSXF.respData.bizCode : string.Empty;
                            returnRefundMaster.err_code_des = (retSXF != null && retSXF.respData != null) ? retSXF.respData.bizMsg : string.Empty;
                        }
                        break;
                        #endregion
                    #endregion
                    #region 【好哒】退款查询
                    // The gateway reply type shares its simple name with the unified result, so it
                    // is written with the HDBLL namespace prefix to pick the gateway's own type.
                    case ePayWay.HD:
                        #region 完成过程
                        //发起【退款查询】
                        HDBLL.ReturnRefundMaster retHD = HDPayBLL.HDRefund_query(refundApply);
                        // Success needs resultCode equal to HDPay1 and tradeStatus equal to
                        // HDPay2; a request that succeeded but whose refund is not yet in that
                        // status is reported with errorCode and errorDesc.
                        if (retHD != null && string.Compare(retHD.resultCode, HDCode.HDPay1, true) == 0
                          && string.Compare(retHD.tradeStatus, HDCode.HDPay2, true) == 0)
                        {
                            returnRefundMaster.return_code = PayCode.PaySUCCESS;
                            returnRefundMaster.result_code = PayCode.PaySUCCESS;
                        }
                        else
                        {
                            returnRefundMaster.return_code = retHD != null ? retHD.errorCode : string.Empty;
                            returnRefundMaster.err_code_des = retHD != null ? retHD.errorDesc : string.Empty;
                        }
                        break;
                        #endregion
                    #endregion
                    #region 【联富通】退款查询
                    // Only the single code field is tested here; no separate refund status is
                    // checked for this gateway.
                    case ePayWay.LFT:
                        #region 完成过程
                        //发起【退款查询】
                        LTFBLL.ReturnMaster retLFT = LTFPayBLL.LTFrefundquery(refundApply); ;
                        if (retLFT != null && string.Compare(retLFT.code, LTFCode.LTFSUCCESS, true) == 0)
                        {
                            returnRefundMaster.return_code = PayCode.PaySUCCESS;
                            returnRefundMaster.result_code = PayCode.PaySUCCESS;
                        }
                        else
                        {
                            returnRefundMaster.return_code = retLFT != null ? retLFT.code : string.Empty;
                            returnRefundMaster.err_code_des = retLFT != null ? retLFT.msg : string.Empty;
                        }
                        break;
                        #endregion
                    #endregion
                    #region 【富友】退款查询
                    // The reply wraps its payload in an xml member; it must be non-null, and both
                    // result_code and trans_stat inside it must match their success constants.
                    case ePayWay.FY:
                        #region 完成过程
                        //发起【退款查询】
                        FYBLL.ReturnMaster retFY = FYPayBLL.FYrefundQuery(refundApply);
                        if (retFY != null && retFY.xml != null
                          && string.Compare(retFY.xml.result_code, FYERRORCode.FY000000, true) == 0
                          && string.Compare(retFY.xml.trans_stat, FYERRORCode.FYTrans_statSUCCESS, true) == 0)
                        {
                            returnRefundMaster.return_code = PayCode.PaySUCCESS;
                            returnRefundMaster.result_code = PayCode.PaySUCCESS;
                        }
                        else
                        {
                            // Error fields come from inside xml, so a reply whose xml member is
                            // null reports empty strings.
                            returnRefundMaster.return_code = (retFY != null && retFY.xml != null) ? retFY.xml.result_code : string.Empty;
                            returnRefundMaster.err_code_des = (retFY != null && retFY.xml != null) ? retFY.xml.result_msg : string.Empty;
                        }
                        break;
                        #endregion
                    #endregion
                    #region 【汇联民】退款查询
                    // These locals sit directly in a switch section, whose scope is the whole
                    // switch block, so their names cannot be reused by any other case in this
                    // method.
                    case ePayWay.HLM:
                        #region 完成过程
                        // Initialised to empty so that they hold a defined value when the reply is
                        // null, although that branch does not read them.
                        string trans_stat = string.Empty,
                               resp_desc = string.Empty,
                               resp_code = string.Empty,
                               sub_resp_desc = string.Empty,
                               sub_resp_code = string.Empty;
                        //发起【退款查询】
                        returnHLMPayMaster retHLM = HLMPayBLL.HLMrefundQuery(refundApply);
                        // The status fields live in a JSON string in retHLM.data, so it is parsed
                        // once into a JToken and each field is pulled out by name before the
                        // checks.
                        if (retHLM != null)
                        {
                            JToken jt = YHFPayHelper.ReadJSON(retHLM.data);
                            trans_stat = YHFPayHelper.JSON_SeleteNode(jt, "trans_stat");
                            resp_desc = YHFPayHelper.JSON_SeleteNode(jt, "resp_desc");
                            resp_code = YHFPayHelper.JSON_SeleteNode(jt, "resp_code");
                            sub_resp_desc = YHFPayHelper.JSON_SeleteNode(jt, "sub_resp_desc");
                            sub_resp_code = YHFPayHelper.JSON_SeleteNode(jt, "sub_resp_code");
                            // The outer retHLM.resp_code comes from the reply object, while the
                            // local resp_code read from the JSON is a different value; success
                            // uses the outer one plus the JSON trans_stat equal to HLMtrans_statS.
                            if (string.Compare(retHLM.resp_code, HLMCode.HLMrespcode10000, true) == 0
                              && string.Compare(trans_stat, HLMCode.HLMtrans_statS, true) == 0)
                            {
                                returnRefundMaster.return_code = PayCode.PaySUCCESS;
                                returnRefundMaster.result_code = PayCode.PaySUCCESS;
                            }
                            else
                            {
                                // Primary and sub codes are joined with a comma, so resp_code "A"
                                // and sub_resp_code "B" give return_code "A,B", and the
                                // descriptions are joined the same way.
                                returnRefundMaster.return_code = string.Format("{0},{1}", resp_code, sub_resp_code);
                                returnRefundMaster.err_code_des = string.Format("{0},{1}", resp_desc, sub_resp_desc);
                            }
                        }
                        else
                        {
                            // A null reply leaves result_code unset and writes empty strings to
                            // the code and description.
                            returnRefundMaster.return_code = string.Empty;
                            returnRefundMaster.err_code_des = string.Empty;
                        }
                        break;
                        #endregion
                    #endregion
                    #region 【乐刷】退款查询
                    // Three fields must match: resp_code and result_code against LSCode0 and
                    // status against LSCode11.
                    case ePayWay.LS:
                        #region 完成过程
                        //发起【退款查询】
                        LSPayMaster retLS = LSPayBLL.LSrefundQuery(refundApply);
                        if (retLS != null && string.Compare(retLS.resp_code, LSCode.LSCode0, true) == 0
                           && string.Compare(retLS.result_code, LSCode.LSCode0, true) == 0
                           && string.Compare(retLS.status, LSCode.LSCode11, true) == 0)
                        {
                            returnRefundMaster.return_code = PayCode.PaySUCCESS;
                            returnRefundMaster.result_code = PayCode.PaySUCCESS;
                        }
                        else
                        {
                            returnRefundMaster.return_code = retLS != null ? retLS.error_code : string.Empty;
                            returnRefundMaster.err_code_des = retLS != null ? retLS.error_msg : string.Empty;
                        }
                        break;
                        #endregion
                    #endregion
                    #region 【沅胜】退款查询
                    // ePayWay.YS and ePayWay.ABF fall into the same section and use the same query
                    // call, so both get identical handling.
                    case ePayWay.YS:
                    case ePayWay.ABF:
                        #region 完成过程
                        //发起【退款查询】
                        returnYSRefundQueryMaster retYS = YSPayBLL.YSrefundquery(refundApply);
                        // Only refund_state inside ysepay_online_trade_refund_query_response is
                        // checked; the response's code field is not part of the success test.
                        if (retYS != null && retYS.ysepay_online_trade_refund_query_response != null
                            && string.Compare(retYS.ysepay_online_trade_refund_query_response.refund_state, YSCode.YSrefundState, true) == 0)
                        {
                            returnRefundMaster.return_code = PayCode.PaySUCCESS;
                            returnRefundMaster.result_code = PayCode.PaySUCCESS;
                        }
                        else
                        {
                            // Without the nested response object there is no code or msg to
                            // report, so both error fields fall back to empty strings.
                            returnRefundMaster.return_code = retYS != null && retYS.ysepay_online_trade_refund_query_response != null
                                ? retYS.ysepay_online_trade_refund_query_response.code
                                : string.Empty;
                            returnRefundMaster.err_code_des = retYS != null && retYS.ysepay_online_trade_refund_query_response != null
                                ? retYS.ysepay_online_trade_refund_query_response.msg
                                : string.Empty;
                        }
                        break;
                        #endregion
                    #endregion
                    #region 【扫呗】退款查询
                    // return_code and result_code must both equal SBCode01, and trade_state must
                    // equal SBCodeSUCCESS.
                    case ePayWay.SB:
                        #region 完成过程
                        //发起【退款查询】
                        SBBLL.ReturnPayMaster retSB = SBPayBLL.SBrefundQuery(refundApply);
                        if (retSB != null && string.Compare(retSB.return_code, SBCode.SBCode01, true) == 0
                            && string.Compare(retSB.result_code, SBCode.SBCode01, true) == 0
                            && string.Compare(retSB.trade_state, SBCode.SBCodeSUCCESS, true) == 0)
                        {
                            returnRefundMaster.return_code = PayCode.PaySUCCESS;
                            returnRefundMaster.result_code = PayCode.PaySUCCESS;
                        }
                        else
                        {
                            // The failure path copies return_code and return_msg, so a reply whose
                            // business fields failed while return_code matched still reports that
                            // matching return_code.
                            returnRefundMaster.return_code = retSB != null ? retSB.return_code : string.Empty;
                            returnRefundMaster.err_code_des = retSB != null ? retSB.return_msg : string.Empty;
                        }
                        #endregion
                        break;
                        #endregion
                }
                // Reached after every case breaks, including an ePayWay with no matching case,
                // which returns the empty object created above.
                return returnRefundMaster;
            }
            catch { return null; }
        }
        #endregion
        #region 正扫支付
        /// <summary>
        /// 正扫支付
        /// </summary>
        /// <param name="payMaster"></param>
        /// <param name="ePayWay"></param>
        /// <returns></returns>
        public PayReturnMaster SCANPay(PayMaster payMaster, ePayWay ePayWay)
        {
            // As with RefundQuery, any exception from the gateway calls or from reading their
            // replies turns into a null return rather than a filled error result.
            try
            {
                // Fields left unset by a branch keep the object's defaults; success branches never
                // write trade_state, for example.
                PayReturnMaster returnPayMaster = new PayReturnMaster();
                // Cases exist for ZFB, SQB, FY, SB, LFT, HD, YZF, JQB and LS; any other value,
                // including SXF, WFTZF, YS and ABF handled in RefundQuery, falls to the default
                // branch.
                switch (ePayWay)
                {
                    #region 【支付宝】正扫支付
                    // Each case begins with a configuration guard: a null config on APICommonData
                    // writes PayPAYERROR to return_code, result_code and trade_state and breaks
                    // out before any gateway call.
                    case ePayWay.ZFB:
                        #region 支付宝官方配置
                        if (APICommonData.ZFBConfig == null)
                        {
                            returnPayMaster.return_code = PayCode.PayPAYERROR;
                            returnPayMaster.result_code = PayCode.PayPAYERROR;
                            returnPayMaster.trade_state = PayCode.PayPAYERROR;
                            returnPayMaster.return_msg = "未获取到支付宝官方配置信息(请确定是否已开通支付宝官方支付)";
                            break;
                        }
                        #endregion
                        #region 【支付宝扫码支付】
                        // Asks the gateway to pre-create an order and return a QR code string for
                        // the payer to scan.
                        ReturnZFBScanPayMaster retZFB = ZFBPayBLL.ZFBScanPay(payMaster);
                        if (retZFB != null)
                        {
                            // A reply object without its alipay_trade_precreate_response member is
                            // handled like no reply at all.
                            if (retZFB.alipay_trade_precreate_response != null)
                            {
                                // return_code becomes PaySUCCESS only when the gateway code
                                // matches ZFBPay0000; otherwise the raw gateway code is kept, so
                                // return_code is the field that tells success from failure.
                                returnPayMaster.return_code = string.Compare(retZFB.alipay_trade_precreate_response.code, ZFBCode.ZFBPay0000.ToString(), true) == 0
                                    ? PayCode.PaySUCCESS : retZFB.alipay_trade_precreate_response.code;
                                // result_code is set to PaySUCCESS whenever the nested response
                                // exists, even when the gateway code failed, so callers must not
                                // rely on result_code alone.
                                returnPayMaster.result_code = PayCode.PaySUCCESS;
                                returnPayMaster.PayQrCode = retZFB.alipay_trade_precreate_response.qr_code != null ? retZFB.alipay_trade_precreate_response.qr_code : string.Empty;
                                returnPayMaster.ThreeOrderID = retZFB.alipay_trade_precreate_response.out_trade_no;
                                // String concatenation treats null as empty, so msg "Success" with
                                // a null sub_msg gives "Success,".
                                returnPayMaster.return_msg = retZFB.alipay_trade_precreate_response.msg + "," + retZFB.alipay_trade_precreate_response.sub_msg;
                            }
                            else
                            {
                                // Both failure paths set the same three PayPAYERROR fields and the
                                // same message, so callers cannot tell which one occurred.
                                returnPayMaster.return_code = PayCode.PayPAYERROR;
                                returnPayMaster.result_code = PayCode.PayPAYERROR;
                                returnPayMaster.trade_state = PayCode.PayPAYERROR;
                                returnPayMaster.return_msg = "支付接口无返回信息(请检查网络、DNS、支付参数是否存在问题)";
                            } break;
                        }
                        else
                        {
                            returnPayMaster.return_code = PayCode.PayPAYERROR;
                            returnPayMaster.result_code = PayCode.PayPAYERROR;
                            returnPayMaster.trade_state = PayCode.PayPAYERROR;
                            returnPayMaster.return_msg = "支付接口无返回信息(请检查网络、DNS、支付参数是否存在问题)";
                            break;
                        }
                        #endregion
                    #endregion
                    #region 【收钱吧】正扫支付
                    // Before the call, the generic channel names are rewritten to this gateway's
                    // channel values.
                    case ePayWay.SQB:
                        #region 收钱吧配置
                        if (APICommonData.SQBConfig == null)
                        {
                            returnPayMaster.return_code = PayCode.PayPAYERROR;
                            returnPayMaster.result_code = PayCode.PayPAYERROR;
                            returnPayMaster.trade_state = PayCode.PayPAYERROR;
                            returnPayMaster.return_msg = "未获取到收钱吧支付配置信息(请确定是否已开通收钱吧支付)";
                            break;
                        }
                        // The rewrite changes the caller's payMaster object in place, and the
                        // caller still sees it after return; values other than WXPAY and ALIPAY
                        // pass through unchanged, so an object already rewritten is not changed
                        // again.
                        switch (payMaster.PayChannel)
                        {
                            case "WXPAY": //转变为【0=通道扫码，2=支付宝，3=微信】
                                payMaster.PayChannel = "3";
                                break;
                            case "ALIPAY":
                                payMaster.PayChannel = "2";
                                break;
                        }
                        #endregion
                        #region 【收钱吧扫码支付】
                        // Success needs the success result_code plus non-null biz_response and
                        // biz_response.data; qr_code inside data becomes PayQrCode, or empty if it
                        // is null.
                        ReturnSQBScanMaster retSQB = SQBPayBLL.SQBScanpay(payMaster);
                        if (retSQB != null)
                        {
                            if (string.Compare(retSQB.result_code, SQBCode.SQBCode200, true) == 0
                            && retSQB.biz_response != null
                            && retSQB.biz_response.data != null)
                            {
                                returnPayMaster.return_code = PayCode.PaySUCCESS;
                                returnPayMaster.result_code = PayCode.PaySUCCESS;
                                returnPayMaster.PayQrCode = retSQB.biz_response.data.qr_code != null ? retSQB.biz_response.data.qr_code : string.Empty;
                            }
                            else
                            {
                                // retSQB is non-null here, so its top-level result_code is copied
                                // as is.
                                returnPayMaster.return_code = retSQB.result_code;
                                // The business result_code is copied only when biz_response exists
                                // and its result_code is not SQBPAY_SUCCESS; otherwise result_code
                                // is empty, so a business success that failed elsewhere shows no
                                // business code.
                                returnPayMaster.result_code = (retSQB.biz_response != null && string.Compare(retSQB.biz_response.result_code, SQBCode.SQBPAY_SUCCESS, true) != 0)
                                     ? retSQB.biz_response.result_code
                                     : string.Empty;
                                returnPayMaster.trade_state = PayCode.PayPAYERROR;
                                // Prefers the business-level error message and falls back to the
                                // top-level error_message when that is null or empty.
                                string errmsg = retSQB.biz_response != null ? retSQB.biz_response.error_message : string.Empty;
                                errmsg = (retSQB != null && string.IsNullOrEmpty(errmsg)) ? retSQB.error_message : errmsg;
                                returnPayMaster.return_msg = errmsg;
                            }
                        }
                        else
                        {
                            returnPayMaster.return_code = PayCode.PayPAYERROR;
                            returnPayMaster.result_code = PayCode.PayPAYERROR;
                            returnPayMaster.trade_state = PayCode.PayPAYERROR;
                            returnPayMaster.return_msg = "支付接口无返回信息(请检查网络、DNS、支付参数是否存在问题)";
                        }
                        break;
                        #endregion
                    #endregion
                    #region 【富友】正扫支付
                    // WXPAY is rewritten to WECHAT; ALIPAY is assigned its own value, so it stays
                    // the same.
                    case ePayWay.FY:
                        #region 富友配置
                        if (APICommonData.FYConfig == null)
                        {
                            returnPayMaster.return_code = PayCode.PayPAYERROR;
                            returnPayMaster.result_code = PayCode.PayPAYERROR;
                            returnPayMaster.trade_state = PayCode.PayPAYERROR;
                            returnPayMaster.return_msg = "未获取到富友支付配置信息(请确定是否已开通富友支付)";
                            break;
                        }
                        switch (payMaster.PayChannel)
                        {
                            case "WXPAY": //转变为【WECHAT ALIPAY】
                                payMaster.PayChannel = "WECHAT";
                                break;
                            case "ALIPAY":
                                payMaster.PayChannel = "ALIPAY";
                                break;
                        }
                        #endregion
                        #region 【富友扫码支付】
                        ReturnFYScanPayMaster retFY = FYPayBLL.FYScanpay(payMaster);
                        // Only a non-null xml payload is required here; success or failure is then
                        // read from xml.result_code.
                        if (retFY != null && retFY.xml != null)
                        {
                            // A non-matching result_code is kept raw in return_code, while
                            // result_code below is PaySUCCESS regardless, so return_code decides
                            // the outcome.
                            returnPayMaster.return_code = string.Compare(retFY.xml.result_code, FYERRORCode.FY000000.ToString(), true) == 0 ? PayCode.PaySUCCESS : retFY.xml.result_code;
                            returnPayMaster.result_code = PayCode.PaySUCCESS;
                            returnPayMaster.PayQrCode = retFY.xml.qr_code != null ? retFY.xml.qr_code : string.Empty;
                            returnPayMaster.return_msg = retFY.xml.result_msg;
                        }
                        else
                        {
                            returnPayMaster.return_code = PayCode.PayPAYERROR;
                            returnPayMaster.result_code = PayCode.PayPAYERROR;
                            returnPayMaster.trade_state = PayCode.PayPAYERROR;
                            returnPayMaster.return_msg = "支付接口无返回信息(请检查网络、DNS、支付参数是否存在问题)";
                        }
                        break;
                        #endregion
                    #endregion
                    #region 【扫呗】正扫支付
                    // No channel rewrite is done for this gateway; payMaster goes to SBScanPay
                    // unchanged.
                    case ePayWay.SB:
                        #region 扫呗配置
                        if (APICommonData.SBConfig == null)
                        {
                            returnPayMaster.return_code = PayCode.PayPAYERROR;
                            returnPayMaster.result_code = PayCode.PayPAYERROR;
                            returnPayMaster.trade_state = PayCode.PayPAYERROR;
                            returnPayMaster.return_msg = "未获取到扫呗支付配置信息(请确定是否已开通扫呗支付)";
                            break;
                        }
                        #endregion
                        #region 【扫呗扫码支付】
                        ReturnSBScanPayMaster retSB = SBPayBLL.SBScanPay(payMaster);
                        if (retSB != null)
                        {
                            // SBCode01 in return_code maps to PaySUCCESS; any other value is
                            // passed through, and result_code is still set to PaySUCCESS.
                            returnPayMaster.return_code = string.Compare(retSB.return_code, SBCode.SBCode01, true) == 0 ? PayCode.PaySUCCESS : retSB.return_code;
                            returnPayMaster.result_code = PayCode.PaySUCCESS;
                            // The gateway's qr_url field is used as the QR content, with empty
                            // string when it is null.
                            returnPayMaster.PayQrCode = retSB.qr_url != null ? retSB.qr_url : string.Empty;
                            returnPayMaster.ThreeOrderID = retSB.out_trade_no;
                            returnPayMaster.return_msg = retSB.return_msg;
                        }
                        else
                        {
                            returnPayMaster.return_code = PayCode.PayPAYERROR;
                            returnPayMaster.result_code = PayCode.PayPAYERROR;
                            returnPayMaster.trade_state = PayCode.PayPAYERROR;
                            returnPayMaster.return_msg = "支付接口无返回信息(请检查网络、DNS、支付参数是否存在问题)";
                        }
                        break;
                        #endregion
                    #endregion
                    #region 【联富通】正扫支付
                    // Calls LTFScanJsPay, and its url field becomes the QR content.
                    case ePayWay.LFT:
                        #region 联富通配置
                        if (APICommonData.LFTConfig == null)
                        {
                            returnPayMaster.return_code = PayCode.PayPAYERROR;
                            returnPayMaster.result_code = PayCode.PayPAYERROR;
                            returnPayMaster.trade_state = PayCode.PayPAYERROR;
                            returnPayMaster.return_msg = "未获取到联富通支付配置信息(请确定是否已开通联富通支付)";
                            break;
                        }
                        #endregion
                        #region 【联富通扫码支付】
                        ReturnLTFScanPayMaster retLTF = LTFPayBLL.LTFScanJsPay(payMaster);
                        if (retLTF != null)
                        {
                            // A null code skips the comparison and, through the ternary's false
                            // branch, leaves return_code null rather than PayPAYERROR.
                            returnPayMaster.return_code = retLTF.code != null && string.Compare(retLTF.code, LTFCode.LTFSUCCESS, true) == 0
                                ? PayCode.PaySUCCESS : retLTF.code;
                            returnPayMaster.result_code = PayCode.PaySUCCESS;
                            returnPayMaster.PayQrCode = retLTF.url != null ? retLTF.url : string.Empty;
                            returnPayMaster.ThreeOrderID = retLTF.outTradeNo;
                            returnPayMaster.return_msg = retLTF.msg;
                        }
                        else
                        {
                            returnPayMaster.return_code = PayCode.PayPAYERROR;
                            returnPayMaster.result_code = PayCode.PayPAYERROR;
                            returnPayMaster.trade_state = PayCode.PayPAYERROR;
                            returnPayMaster.return_msg = "支付接口无返回信息(请检查网络、DNS、支付参数是否存在问题)";
                        }
                        break;
                        #endregion
                    #endregion
                    #region 【好哒】正扫支付
                    // Uses HDAggre_order; its qrCode becomes PayQrCode and orderNo becomes
                    // ThreeOrderID.
                    case ePayWay.HD:
                        #region 好哒配置
                        if (APICommonData.HDConfig == null)
                        {
                            returnPayMaster.return_code = PayCode.PayPAYERROR;
                            returnPayMaster.result_code = PayCode.PayPAYERROR;
                            returnPayMaster.trade_state = PayCode.PayPAYERROR;
                            returnPayMaster.return_msg = "未获取到好哒支付配置信息(请确定是否已开通好哒支付)";
                            break;
                        }
                        #endregion
                        #region 【好哒聚合扫码支付】
                        RetrunScanPayMaster retHD = HDPayBLL.HDAggre_order(payMaster);
                        if (retHD != null)
                        {
                            returnPayMaster.return_code = retHD.resultCode != null && string.Compare(retHD.resultCode, HDCode.HDPay1, true) == 0
                                ? PayCode.PaySUCCESS : retHD.resultCode;
                            returnPayMaster.result_code = PayCode.PaySUCCESS;
                            returnPayMaster.PayQrCode = retHD.qrCode != null ? retHD.qrCode : string.Empty;
                            returnPayMaster.ThreeOrderID = retHD.orderNo;
                            // errorDesc is copied even on success, so return_msg may be empty or
                            // null when the call succeeded.
                            returnPayMaster.return_msg = retHD.errorDesc;
                        }
                        else
                        {
                            returnPayMaster.return_code = PayCode.PayPAYERROR;
                            returnPayMaster.result_code = PayCode.PayPAYERROR;
                            returnPayMaster.trade_state = PayCode.PayPAYERROR;
                            returnPayMaster.return_msg = "支付接口无返回信息(请检查网络、DNS、支付参数是否存在问题)";
                        }
                        break;
                        #endregion
                    #endregion
                    #region 【云支付】正扫支付
                    // WXPAY and ALIPAY are rewritten to the lowercase values wechat and alipay
                    // this gateway takes, again on the caller's object.
                    case ePayWay.YZF:
                        #region 云支付配置
                        if (APICommonData.YZFConfig == null)
                        {
                            returnPayMaster.return_code = PayCode.PayPAYERROR;
                            returnPayMaster.result_code = PayCode.PayPAYERROR;
                            returnPayMaster.trade_state = PayCode.PayPAYERROR;
                            returnPayMaster.return_msg = "未获取到云支付配置信息(请确定是否已开通云支付)";
                            break;
                        }
                        switch (payMaster.PayChannel)
                        {
                            case "WXPAY": //转变为【wechat=微信支付 alipay=支付宝支付】
                                payMaster.PayChannel = "wechat";
                                break;
                            case "ALIPAY":
                                payMaster.PayChannel = "alipay";
                                break;
                        }
                        #endregion
                        #region 【云支付扫码支付】
                        // The reply carries its payload as a JSON string in data, so the QR code
                        // is read from the parsed JSON rather than from a typed field.
                        ReturnYZFPayMaster retYZF = YZFPayBLL.YZFScanPay(payMaster);
                        if (retYZF != null)
                        {
                            string return_code = retYZF.code;
                            JToken jt = YHFPayHelper.ReadJSON(retYZF.data);
                            // Both the YZFCode10000 code and a non-null parsed JSON are needed; a
                            // success code with missing JSON goes to the failure branch.
                            if (string.Compare(return_code, YZFCode.YZFCode10000, true) == 0 && jt != null)
                            {
                                string qr_code = YHFPayHelper.JSON_SeleteNode(jt, "qr_code");
                                returnPayMaster.return_code = PayCode.PaySUCCESS;
                                returnPayMaster.result_code = PayCode.PaySUCCESS;
                                returnPayMaster.PayQrCode = qr_code;
                                // ThreeOrderID takes the caller's own PayOrdNo rather than a
                                // gateway order number, unlike the other branches.
                                returnPayMaster.ThreeOrderID = payMaster.PayOrdNo;
                            }
                            else
                            {
                                // On failure only the raw code and msg are written; result_code
                                // and trade_state are left unset instead of PayPAYERROR.
                                returnPayMaster.return_code = return_code;
                                returnPayMaster.return_msg = retYZF.msg;
                            }
                        }
                        else
                        {
                            returnPayMaster.return_code = PayCode.PayPAYERROR;
                            returnPayMaster.result_code = PayCode.PayPAYERROR;
                            returnPayMaster.trade_state = PayCode.PayPAYERROR;
                            returnPayMaster.return_msg = "支付接口无返回信息(请检查网络、DNS、支付参数是否存在问题)";
                        }
                        break;
                        #endregion
                    #endregion
                    #region 【进钱吧】正扫支付
                    // The QR content and order id both sit under data, so each is guarded against
                    // a null data member.
                    case ePayWay.JQB:
                        #region 进钱吧配置
                        if (APICommonData.JQBConfig == null)
                        {
                            returnPayMaster.return_code = PayCode.PayPAYERROR;
                            returnPayMaster.result_code = PayCode.PayPAYERROR;
                            returnPayMaster.trade_state = PayCode.PayPAYERROR;
                            returnPayMaster.return_msg = "未获取到进钱吧支付配置信息(请确定是否已开通进钱吧支付)";
                            break;
                        }
                        #endregion
                        #region 【进钱吧扫码支付】
                        ReturnJQBScanPayMaster retJQB = JQBPayBLL.JQBScanPay(payMaster);
                        if (retJQB != null)
                        {
                            // JQBcode0 maps to PaySUCCESS, and any other code, including null, is
                            // copied raw.
                            returnPayMaster.return_code = retJQB.code != null && string.Compare(retJQB.code, JQBCode.JQBcode0, true) == 0
                                 ? PayCode.PaySUCCESS : retJQB.code;
                            returnPayMaster.result_code = PayCode.PaySUCCESS;
                            returnPayMaster.PayQrCode = (retJQB.data != null && retJQB.data.payData != null) ? retJQB.data.payData : string.Empty;
                            // payOrderId is copied as is when data exists, so it may still be null
                            // there.
                            returnPayMaster.ThreeOrderID = retJQB.data != null ? retJQB.data.payOrderId : string.Empty;
                            returnPayMaster.return_msg = retJQB.msg;
                        }
                        else
                        {
                            returnPayMaster.return_code = PayCode.PayPAYERROR;
                            returnPayMaster.result_code = PayCode.PayPAYERROR;
                            returnPayMaster.trade_state = PayCode.PayPAYERROR;
                            returnPayMaster.return_msg = "支付接口无返回信息(请检查网络、DNS、支付参数是否存在问题)";
                        }
                        break;
                        #endregion
                    #endregion
                    #region 【乐刷】正扫支付
                    // Uses LSgetCode, whose jspay_url becomes the QR content.
                    case ePayWay.LS:
                        #region 乐刷配置
                        if (APICommonData.LSConfig == null)
                        {
                            returnPayMaster.return_code = PayCode.PayPAYERROR;
                            returnPayMaster.result_code = PayCode.PayPAYERROR;
                            returnPayMaster.trade_state = PayCode.PayPAYERROR;
                            returnPayMaster.return_msg = "未获取到乐刷支付配置信息(请确定是否已开通乐刷支付)";
                            break;
                        }
                        #endregion
                        #region 【乐刷扫码支付】
                        LSPaycodeMaster retLS = LSPayBLL.LSgetCode(payMaster);
                        if (retLS != null)
                        {
                            // Both resp_code and result_code must match LSResultCode0; on mismatch
                            // only resp_code is reported, not result_code.
                            returnPayMaster.return_code = (string.Compare(retLS.resp_code, LSCode.LSResultCode0, true) == 0
                                && string.Compare(retLS.result_code, LSCode.LSResultCode0, true) == 0) ? PayCode.PaySUCCESS : retLS.resp_code;
                            returnPayMaster.result_code = PayCode.PaySUCCESS;
                            // Not null-guarded like the other branches, so a null jspay_url stays
                            // null in PayQrCode.
                            returnPayMaster.PayQrCode = retLS.jspay_url;
                            returnPayMaster.ThreeOrderID = retLS.leshua_order_id;
                            returnPayMaster.return_msg = retLS.resp_msg;
                        }
                        else
                        {
                            returnPayMaster.return_code = PayCode.PayPAYERROR;
                            returnPayMaster.result_code = PayCode.PayPAYERROR;
                            returnPayMaster.trade_state = PayCode.PayPAYERROR;
                            returnPayMaster.return_msg = "支付接口无返回信息(请检查网络、DNS、支付参数是否存在问题)";
                        }
                        break;
                        #endregion
                    #endregion

                    #region 不支持的支付方式
                    // Only return_code and the message are set here; result_code and trade_state
                    // stay at their defaults.
                    default:
                        returnPayMaster.return_code = PayCode.PayPAYERROR;
                        returnPayMaster.return_msg = "该支付方式不支持主扫";
                        break;
                    #endregion
                }
                // Every case ends in break, including the early config-guard exits, so each path
                // returns the same object.
                return returnPayMaster;
            }
            catch { return null; }
        }
        #endregion

        #endregion
    }
}
