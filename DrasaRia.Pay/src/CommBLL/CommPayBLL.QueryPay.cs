/*
 * Answers a status query for one order by calling the payment provider that ePayWay selects and
 * turning its reply into one QueryReturnMaster. QueryPay picks a switch case and, in many cases,
 * first sleeps for one to four seconds on the calling thread. It then calls that provider's query
 * method with the same QueryPayMaster and maps the provider's codes onto PayCode values in
 * return_code, result_code and trade_state. Order numbers, codes and messages are copied into
 * ThreeOrderID, buyer_id, errCode, messageCode and the message fields. Some cases read shared
 * settings rather than the request: WFTPayBLL.sign_type, the FY merchant ids and ABFPayChannel.
 * The FY and HLB cases write PayChannelExent on the request before calling their query, and every
 * case returns from inside one try block whose catch turns any exception into a null result.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.Pay.ABYXFJ;
using DrasaRia.Pay.BCFBLL;
using DrasaRia.Pay.CCBBLL;
using DrasaRia.Pay.CJBLL;
using DrasaRia.Pay.EMFBLL;
using DrasaRia.Pay.ESXFBLL;
using DrasaRia.Pay.FBBLL;
using DrasaRia.Pay.FHBBLL;
using DrasaRia.Pay.FYBLL;
using DrasaRia.Pay.GTJXBLL;
using DrasaRia.Pay.HDBLL;
using DrasaRia.Pay.HFTXBLL;
using DrasaRia.Pay.HFZFBLL;
using DrasaRia.Pay.HJBLL;
using DrasaRia.Pay.HKMQBLL;
using DrasaRia.Pay.HLBBLL;
using DrasaRia.Pay.HLMBLL;
using DrasaRia.Pay.HLTXBLL;
using DrasaRia.Pay.HMQBLL;
using DrasaRia.Pay.HNNXBLL;
using DrasaRia.Pay.HRTBLL;
using DrasaRia.Pay.HSBBLL;
using DrasaRia.Pay.HSMBLL;
using DrasaRia.Pay.HYQBBLL;
using DrasaRia.Pay.ICBCBLL;
using DrasaRia.Pay.JBKBLL;
using DrasaRia.Pay.JCBLL;
using DrasaRia.Pay.JDJHBLL;
using DrasaRia.Pay.JFBLL;
using DrasaRia.Pay.JHFBLL;
using DrasaRia.Pay.JLBLL;
using DrasaRia.Pay.JLJHBLL;
using DrasaRia.Pay.JQBBLL;
using DrasaRia.Pay.JSNSBLL;
using DrasaRia.Pay.KDBBLL;
using DrasaRia.Pay.KDLQBLL;
using DrasaRia.Pay.KGBLL;
using DrasaRia.Pay.KLXFJBLL;
using DrasaRia.Pay.KLZFBLL;
using DrasaRia.Pay.LDYSBLL;
using DrasaRia.Pay.LFBLL;
using DrasaRia.Pay.LJNCSYYHBLL;
using DrasaRia.Pay.LKLBLL;
using DrasaRia.Pay.LSBLL;
using DrasaRia.Pay.LSYBLL;
using DrasaRia.Pay.LTFBLL;
using DrasaRia.Pay.NSBLL;
using DrasaRia.Pay.NXYJHZF;
using DrasaRia.Pay.NYYHBLL;
using DrasaRia.Pay.NYYHNEWBLL;
using DrasaRia.Pay.RSABLL;
using DrasaRia.Pay.SBBLL;
using DrasaRia.Pay.SBZFBLL;
using DrasaRia.Pay.SDDBLL;
using DrasaRia.Pay.SFTBLL;
using DrasaRia.Pay.SMBLL;
using DrasaRia.Pay.SQBBLL;
using DrasaRia.Pay.SQBPOSBLL;
using DrasaRia.Pay.SYFBLL;
using DrasaRia.Pay.TGBLL;
using DrasaRia.Pay.TLBLL;
using DrasaRia.Pay.TXYBLL;
using DrasaRia.Pay.TYZFBLL;
using DrasaRia.Pay.WFTBLL;
using DrasaRia.Pay.WFTZFBLL;
using DrasaRia.Pay.WGJBLL;
using DrasaRia.Pay.WXBLL;
using DrasaRia.Pay.WYFBLL;
using DrasaRia.Pay.XABLL;
using DrasaRia.Pay.XDLBLL;
using DrasaRia.Pay.XXFBLL;
using DrasaRia.Pay.XYJHZFBLL;
using DrasaRia.Pay.XYYHBLL;
using DrasaRia.Pay.XYZFBLL;
using DrasaRia.Pay.YBBLL;
using DrasaRia.Pay.YCFBLL;
using DrasaRia.Pay.YGZXFJBLL;
using DrasaRia.Pay.YHFBLL;
using DrasaRia.Pay.YLJHBLL;
using DrasaRia.Pay.YLPOSBLL;
using DrasaRia.Pay.YNNXBLL;
using DrasaRia.Pay.YSBLL;
using DrasaRia.Pay.YSZFBLL;
using DrasaRia.Pay.YXZFBLL;
using DrasaRia.Pay.YZBLL;
using DrasaRia.Pay.YZFBLL;
using DrasaRia.Pay.YZZFBLL;
using DrasaRia.Pay.ZFBBLL;
using DrasaRia.Pay.ZFNHBLL;
using DrasaRia.Pay.ZGBLL;
using DrasaRia.Pay.ZYZHFBLL;
using RALDALIN.SDK.RaldalinPay;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Web;

namespace DrasaRia.Pay.CommBLL
{
    /// <summary>
    /// Implements IPayAPI by sending one status query to the provider chosen by ePayWay and folding
    /// that provider's reply into one QueryReturnMaster. Every branch fills three fields the same
    /// way. return_code says whether the query itself was answered. result_code says what happened
    /// to the payment: PaySUCCESS means paid, PayUSERPAYING means still paying and worth asking
    /// again, PayPAYERROR means failed. trade_state is mostly a marker that is set to PaySUCCESS
    /// whenever a usable reply came back, even when the payment failed. Some providers are not
    /// fully folded: their raw code is copied into return_code or result_code, so callers must
    /// treat any value other than the three PayCode values as not paid.
    /// </summary>
    public partial class CommPayBLL : IPayAPI
    {
        /// <summary>
        /// 查询接口(IPayAPI)
        /// </summary>
        /// <param name="queryPayMaster"></param>
        /// <param name="ePayWay"></param>
        /// <returns></returns>
        public QueryReturnMaster QueryPay(QueryPayMaster queryPayMaster, ePayWay ePayWay)
        {
            // This starts as null so the catch below can hand back null. Any exception raised
            // while querying or mapping a reply, in any provider branch, therefore reaches the
            // caller as a null result rather than a filled object.
            QueryReturnMaster retQuery = null;
            // Everything runs inside this try: building the result object, the switch, the
            // Thread.Sleep pauses and each provider call. An exception from a provider's query, a
            // JSON read or a field access on a missing object therefore lands in the catch at the
            // end.
            try
            {
                // A fresh result object is made for every call, and each case returns it directly.
                // Fields a branch does not set keep their default values, so which fields are
                // filled depends on the provider and on the outcome.
                retQuery = new QueryReturnMaster();//返回公共类
                // Each case ends with its own return, and the default case answers unknown pay
                // ways with an error. A new provider must therefore add its own case, and must
                // return from it, or the call falls to the default and is reported as an
                // unsupported payment method.
                switch (ePayWay)
                {
                    // Alipay is treated as paid only when the response block is present, the
                    // gateway code matches ZFBPay0000 and trade_status matches ZFBStatus0004. All
                    // comparisons in this method use string.Compare with ignoreCase true, so a
                    // provider may send its codes in any letter case.
                    case ePayWay.ZFB:
                        // The result of this call is checked for null before use. A null reply
                        // falls to the outer else and gives the shared "no reply from the query
                        // interface" error.
                        Returntrade_query_respones zfbQueryret = ZFBPayBLL.ZFBQueryExend(queryPayMaster);
                        // Only a non-null reply is inspected. The paid and waiting tests below
                        // also need the nested response block, so a reply object without that
                        // block is settled by isScan alone. Scan orders report paying, and
                        // non-scan orders go to the error mapping.
                        if (null != zfbQueryret)
                        {
                            // The success test requires the nested alipay_trade_query_response
                            // object as well as the two codes. The next two branches repeat the
                            // same null check, so a reply without that block skips both and
                            // reaches the final else.
                            if (null != zfbQueryret.alipay_trade_query_response && string.Compare(zfbQueryret.alipay_trade_query_response.code, ZFBCode.ZFBPay0000.ToString(), true) == 0 && string.Compare(zfbQueryret.alipay_trade_query_response.trade_status, ZFBCode.ZFBStatus0004.ToString(), true) == 0)
                            {
                                // On success the provider's trade_no goes into ThreeOrderID and
                                // the merchant's out_trade_no into buyer_id. Later providers reuse
                                // buyer_id the same way, to carry a second order number rather
                                // than a buyer.
                                retQuery.return_code = PayCode.PaySUCCESS;
                                // return_code alone does not mean paid. It is also PaySUCCESS in
                                // the waiting branch and the scan branch, so callers must read
                                // result_code to learn whether the payment went through.
                                retQuery.result_code = PayCode.PaySUCCESS;

                                //状态，标记用。
                                retQuery.trade_state = PayCode.PaySUCCESS;

                                //订单号
                                retQuery.ThreeOrderID = zfbQueryret.alipay_trade_query_response.trade_no;
                                // buyer_id is filled with the merchant-side order number here, not
                                // with a buyer identity.
                                retQuery.buyer_id = zfbQueryret.alipay_trade_query_response.out_trade_no;
                            }
                            else if (null != zfbQueryret.alipay_trade_query_response && string.Compare(zfbQueryret.alipay_trade_query_response.code, ZFBCode.ZFBPay0000.ToString(), true) == 0 && (string.Compare(zfbQueryret.alipay_trade_query_response.trade_status, ZFBCode.ZFBStatusWAIT_BUYER_PAY.ToString(), true) == 0 || string.Compare(zfbQueryret.alipay_trade_query_response.trade_status, ZFBCode.ZFBStatus0001.ToString(), true) == 0))
                            {
                                // WAIT_BUYER_PAY or ZFBStatus0001 with a good gateway code means
                                // the buyer has not finished yet. It is reported as still paying
                                // so the caller keeps polling instead of closing the order.
                                retQuery.return_code = PayCode.PaySUCCESS;
                                // Example: code ZFBPay0000 with trade_status ZFBStatus0001 ends
                                // here as PaySUCCESS / PayUSERPAYING / PaySUCCESS. ThreeOrderID
                                // and buyer_id stay unset, because only the paid branch copies
                                // order numbers.
                                retQuery.result_code = PayCode.PayUSERPAYING;
                                retQuery.trade_state = PayCode.PaySUCCESS;
                            }
                            else
                            {
                                // For scan orders any reply that is neither paid nor waiting is
                                // still reported as paying. A scan payment is only ever confirmed
                                // later, and is never failed by this query. Only non-scan orders
                                // get the error mapping below.
                                if (queryPayMaster.isScan)
                                {
                                    // With isScan set, a reply that reached this point is reported
                                    // as still paying, whatever its code or trade_status.
                                    retQuery.return_code = PayCode.PaySUCCESS;
                                    // No provider text is copied on this scan path. messageCode,
                                    // errCode and the message fields keep their defaults even when
                                    // the reply carried an error code.
                                    retQuery.result_code = PayCode.PayUSERPAYING;
                                    retQuery.trade_state = PayCode.PaySUCCESS;
                                }
                                else
                                {
                                    // For non-scan orders this reads fields of
                                    // alipay_trade_query_response, so it relies on that block
                                    // being present in the reply. messageCode and errCode are
                                    // assigned twice here; the later lines win, so errCode ends up
                                    // holding code and not sub_code.
                                    retQuery.return_code = PayCode.PayPAYERROR;
                                    retQuery.messageCode = zfbQueryret.alipay_trade_query_response.code;
                                    retQuery.errCode = zfbQueryret.alipay_trade_query_response.sub_code;
                                    retQuery.result_code = PayCode.PayPAYERROR;

                                    //状态，标记用。
                                    retQuery.trade_state = PayCode.PaySUCCESS;
                                    // The provider's msg goes to result_msg and return_msg stays
                                    // unset, while the no-reply branch below fills return_msg
                                    // instead. Code that shows the reason to a user has to look at
                                    // both fields.
                                    retQuery.result_msg = zfbQueryret.alipay_trade_query_response.msg;
                                    retQuery.messageCode = zfbQueryret.alipay_trade_query_response.code;
                                    retQuery.errCode = zfbQueryret.alipay_trade_query_response.code;
                                }
                            }
                        }
                        else
                        {
                            // A null reply from the provider call is the only case where
                            // trade_state is set to PayPAYERROR in this branch. Callers can use
                            // that to tell "no answer" apart from "answered: failed".
                            retQuery.return_code = PayCode.PayPAYERROR;
                            // All three fields set to PayPAYERROR is the no-reply pattern. The
                            // answered-failure branch above never produces it, because it keeps
                            // trade_state at PaySUCCESS.
                            retQuery.result_code = PayCode.PayPAYERROR;
                            retQuery.trade_state = PayCode.PayPAYERROR;
                            retQuery.return_msg = "查询接口无返回信息";
                        }
                        // Each case returns its own result, so nothing after the switch runs for a
                        // handled pay way. Only the catch can still replace the object with null.
                        return retQuery;
                    // WeChat Pay requires return_code, result_code and trade_state to all match
                    // before the order counts as paid. transaction_id goes into ThreeOrderID and
                    // out_trade_no into buyer_id.
                    case ePayWay.WX:
                        // This case has no isScan split. Scan and non-scan orders that are neither
                        // paid nor waiting both get the error mapping below.
                        ReturnWXPayMaster wxRet = WXPayBLL.WXOrderQueryExend(queryPayMaster);
                        // A null reply skips all three tests and gets the shared no-reply values
                        // in the else at the end of this case.
                        if (null != wxRet)
                        {
                            // All three codes are compared case-insensitively against WXCode
                            // constants. Any one mismatch moves on to the next test.
                            if (string.Compare(wxRet.return_code, WXCode.WXPay0000, true) == 0 && string.Compare(wxRet.result_code, WXCode.WXPay0000, true) == 0 && string.Compare(wxRet.trade_state, WXCode.WXTrade0000, true) == 0)
                            {
                                retQuery.return_code = PayCode.PaySUCCESS;
                                retQuery.result_code = PayCode.PaySUCCESS;

                                //状态，标记用。
                                retQuery.trade_state = PayCode.PaySUCCESS;

                                // transaction_id and out_trade_no are copied only on success. The
                                // waiting and error branches leave ThreeOrderID and buyer_id
                                // empty.
                                retQuery.ThreeOrderID = wxRet.transaction_id;
                                retQuery.buyer_id = wxRet.out_trade_no;
                            }
                            else if (string.Compare(wxRet.return_code, WXCode.WXPay0000, true) == 0 && string.Compare(wxRet.result_code, WXCode.WXPay0000, true) == 0 && string.Compare(wxRet.trade_state, WXCode.WXTrade0005, true) == 0)
                            {
                                // Example: return_code and result_code WXPay0000 with trade_state
                                // WXTrade0005 gives PaySUCCESS / PayUSERPAYING. Good codes with
                                // any other trade_state fall through to the error branch, so that
                                // state ends the order as failed.
                                retQuery.return_code = PayCode.PaySUCCESS;
                                retQuery.result_code = PayCode.PayUSERPAYING;
                                retQuery.trade_state = PayCode.PaySUCCESS;
                            }
                            else
                            {
                                // The WeChat return_code and result_code are kept in messageCode
                                // and errCode so the checkout can show why the query failed. Both
                                // are set twice with the same values.
                                retQuery.return_code = PayCode.PayPAYERROR;
                                retQuery.messageCode = wxRet.return_code;
                                retQuery.errCode = wxRet.result_code;
                                retQuery.result_code = PayCode.PayPAYERROR;

                                //状态，标记用。
                                retQuery.trade_state = PayCode.PaySUCCESS;
                                // The provider's return_msg is stored in result_msg, not in
                                // return_msg, so return_msg stays empty on this failure path.
                                retQuery.result_msg = wxRet.return_msg;
                                retQuery.messageCode = wxRet.return_code;

                                retQuery.errCode = wxRet.result_code;
                            }
                        }
                        else
                        {
                            // A null reply sets all three fields to PayPAYERROR and puts the fixed
                            // text "查询接口无返回信息" in return_msg. Most later cases repeat this block
                            // word for word.
                            retQuery.return_code = PayCode.PayPAYERROR;
                            retQuery.result_code = PayCode.PayPAYERROR;
                            retQuery.trade_state = PayCode.PayPAYERROR;
                            retQuery.return_msg = "查询接口无返回信息";
                        }
                        return retQuery;
                    // This provider is given a fixed two-second pause before it is queried. The
                    // pause happens on every call, so each call blocks the calling thread for at
                    // least that long.
                    case ePayWay.SB:
                        // Thread.Sleep blocks the calling thread for two seconds before the query.
                        // Several cases below do the same with delays from one to four seconds.
                        Thread.Sleep(2000);
                        // Several imported provider namespaces each define a type named
                        // ReturnPayMaster, so the SBBLL prefix selects this provider's version.
                        SBBLL.ReturnPayMaster sbRet = SBPayBLL.SBquery(queryPayMaster);
                        if (null != sbRet)
                        {
                            // Scan orders treat SBCode02 as still paying and return early.
                            // Otherwise they use the same code-to-status mapping as non-scan
                            // orders.
                            if (queryPayMaster.isScan)
                            {
                                // SBCode02 is tested against return_code, not result_code. A scan
                                // reply whose return_code is SBCode02 reports paying whatever its
                                // result_code says.
                                if (string.Compare(sbRet.return_code, SBCode.SBCode02, true) == 0)
                                {
                                    retQuery.return_code = PayCode.PaySUCCESS;
                                    retQuery.result_code = PayCode.PayUSERPAYING;
                                    retQuery.trade_state = PayCode.PaySUCCESS;
                                }
                                else
                                {
                                    // return_code is PaySUCCESS only for SBCode01. result_code
                                    // maps SBCode01 to paid, SBCode03 to still paying and anything
                                    // else to error. For example, return_code "01" with
                                    // result_code "03" gives PaySUCCESS / PayUSERPAYING, and the
                                    // caller keeps polling.
                                    retQuery.return_code = string.Compare(sbRet.return_code, SBCode.SBCode01, true) == 0 ? PayCode.PaySUCCESS : PayCode.PayPAYERROR;
                                    retQuery.messageCode = sbRet.return_code;
                                    retQuery.errCode = sbRet.result_code;
                                    // Example: result_code SBCode01 gives PaySUCCESS and SBCode03
                                    // gives PayUSERPAYING. A result_code of SBCode02 maps to
                                    // PayPAYERROR here, because the result test only knows
                                    // SBCode01 and SBCode03.
                                    retQuery.result_code = string.Compare(sbRet.result_code, SBCode.SBCode01, true) == 0 ? PayCode.PaySUCCESS : (string.Compare(sbRet.result_code, SBCode.SBCode03, true) == 0 ? PayCode.PayUSERPAYING : PayCode.PayPAYERROR);

                                    //状态，标记用。
                                    retQuery.trade_state = PayCode.PaySUCCESS;
                                    retQuery.result_msg = sbRet.return_msg;
                                    // out_trade_no is copied for every answered reply, paid or
                                    // not. The ZFB and WX cases copy order numbers only on
                                    // success.
                                    retQuery.ThreeOrderID = sbRet.out_trade_no;
                                    retQuery.messageCode = sbRet.return_code;
                                    retQuery.errCode = sbRet.result_code;
                                }
                            }
                            else
                            {
                                // The non-scan path is the same mapping as the scan else-branch
                                // above, without the SBCode02 shortcut.
                                retQuery.return_code = string.Compare(sbRet.return_code, SBCode.SBCode01, true) == 0 ? PayCode.PaySUCCESS : PayCode.PayPAYERROR;
                                retQuery.messageCode = sbRet.return_code;
                                retQuery.errCode = sbRet.result_code;
                                retQuery.result_code = string.Compare(sbRet.result_code, SBCode.SBCode01, true) == 0 ? PayCode.PaySUCCESS : (string.Compare(sbRet.result_code, SBCode.SBCode03, true) == 0 ? PayCode.PayUSERPAYING : PayCode.PayPAYERROR);

                                //状态，标记用。
                                retQuery.trade_state = PayCode.PaySUCCESS;
                                retQuery.result_msg = sbRet.return_msg;
                                retQuery.ThreeOrderID = sbRet.out_trade_no;
                                retQuery.messageCode = sbRet.return_code;
                                retQuery.errCode = sbRet.result_code;
                            }
                        }
                        else
                        {
                            // The two-second pause runs before the call, so even a null reply is
                            // reported only after that wait.
                            retQuery.return_code = PayCode.PayPAYERROR;
                            retQuery.result_code = PayCode.PayPAYERROR;
                            retQuery.trade_state = PayCode.PayPAYERROR;
                            retQuery.return_msg = "查询接口无返回信息";
                        }
                        return retQuery;
                    // This provider has separate rules for scan and non-scan orders. The scan side
                    // also accepts error_code "-4006" as a sign that the payment is still open.
                    case ePayWay.LS:
                        // The pause runs before the isScan split, so scan and non-scan orders both
                        // wait two seconds.
                        Thread.Sleep(2000);
                        // The same LSquery is called again by the LS route inside the ABF case
                        // further down. That route has no pause and no scan path.
                        LSPayMaster lsRet = LSPayBLL.LSquery(queryPayMaster);
                        if (null != lsRet)
                        {
                            if (queryPayMaster.isScan)
                            {
                                // For scan orders, a good resp_code together with either
                                // error_code "-4006" or status LSCode0 means still paying. This
                                // test runs before the paid test, so a reply with error_code
                                // "-4006" is reported as paying whatever its status says.
                                if (string.Compare(lsRet.resp_code, LSCode.LSResultCode0, true) == 0 && (string.Compare(lsRet.error_code, "-4006", true) == 0 || string.Compare(lsRet.status, LSCode.LSCode0, true) == 0))
                                {
                                    retQuery.return_code = PayCode.PaySUCCESS;
                                    retQuery.result_code = PayCode.PayUSERPAYING;
                                    retQuery.trade_state = PayCode.PaySUCCESS;
                                }
                                else if (string.Compare(lsRet.resp_code, LSCode.LSResultCode0, true) == 0 && string.Compare(lsRet.result_code, LSCode.LSResultCode0, true) == 0 && string.Compare(lsRet.status, LSCode.LSCode2, true) == 0)
                                {
                                    // Paid needs resp_code and result_code both LSResultCode0 and
                                    // status LSCode2. The scan paying test above does not look at
                                    // result_code at all.
                                    retQuery.return_code = PayCode.PaySUCCESS;
                                    retQuery.result_code = PayCode.PaySUCCESS;
                                    retQuery.trade_state = PayCode.PaySUCCESS;

                                    // leshua_order_id is the only order number this case copies,
                                    // and only when the order is paid.
                                    retQuery.ThreeOrderID = lsRet.leshua_order_id;
                                }
                                else
                                {
                                    // Scan orders that are neither paying nor paid are marked with
                                    // trade_state PayPAYERROR as well, unlike the non-scan failure
                                    // branch below, where trade_state is not set.
                                    retQuery.return_code = PayCode.PayPAYERROR;
                                    retQuery.result_code = PayCode.PayPAYERROR;
                                    retQuery.trade_state = PayCode.PayPAYERROR;
                                    // error_msg goes to result_msg, resp_code to messageCode and
                                    // result_code to errCode. The non-scan failure branch puts
                                    // resp_code in errCode instead, so errCode holds a different
                                    // field depending on isScan.
                                    retQuery.result_msg = lsRet.error_msg;
                                    retQuery.messageCode = lsRet.resp_code;
                                    retQuery.errCode = lsRet.result_code;
                                }
                            }
                            else
                            {
                                // The non-scan path checks paid first, then still paying (status
                                // LSCode0).
                                if (string.Compare(lsRet.resp_code, LSCode.LSResultCode0, true) == 0 && string.Compare(lsRet.result_code, LSCode.LSResultCode0, true) == 0 && string.Compare(lsRet.status, LSCode.LSCode2, true) == 0)
                                {
                                    retQuery.return_code = PayCode.PaySUCCESS;
                                    retQuery.result_code = PayCode.PaySUCCESS;
                                    retQuery.trade_state = PayCode.PaySUCCESS;

                                    retQuery.ThreeOrderID = lsRet.leshua_order_id;
                                }
                                else if (string.Compare(lsRet.resp_code, LSCode.LSResultCode0, true) == 0 && string.Compare(lsRet.result_code, LSCode.LSResultCode0, true) == 0 && string.Compare(lsRet.status, LSCode.LSCode0, true) == 0)
                                {
                                    // Example: resp_code and result_code LSResultCode0 with status
                                    // LSCode0 gives PaySUCCESS / PayUSERPAYING. error_code is not
                                    // consulted on this path, so an error_code of "-4006" alone
                                    // does not make a non-scan order paying.
                                    retQuery.return_code = PayCode.PaySUCCESS;
                                    retQuery.result_code = PayCode.PayUSERPAYING;
                                    retQuery.trade_state = PayCode.PaySUCCESS;
                                }
                                else
                                {
                                    // A non-scan failure still reports return_code PaySUCCESS,
                                    // because the query was answered, and puts the failure in
                                    // result_code only. The message goes to return_msg here, while
                                    // the scan path uses result_msg.
                                    retQuery.return_code = PayCode.PaySUCCESS;
                                    // resp_code fills both messageCode and errCode. result_code
                                    // and status are not kept, so the caller cannot see which of
                                    // them caused the failure.
                                    retQuery.messageCode = lsRet.resp_code;
                                    retQuery.errCode = lsRet.resp_code;
                                    retQuery.result_code = PayCode.PayPAYERROR;
                                    retQuery.return_msg = lsRet.error_msg;
                                }
                            }
                        }
                        else
                        {
                            retQuery.return_code = PayCode.PayPAYERROR;
                            retQuery.result_code = PayCode.PayPAYERROR;
                            retQuery.trade_state = PayCode.PayPAYERROR;
                            retQuery.return_msg = "查询接口无返回信息";
                        }
                        return retQuery;
                    // return_code follows rb_Code and result_code follows ra_Status, each on its
                    // own. The two can disagree. For example, rb_Code HJ100 with ra_Status HJ102
                    // gives PaySUCCESS / PayUSERPAYING.
                    case ePayWay.HJ:
                        Thread.Sleep(2000);
                        HJReturnQueryMaster hjRet = HJPayBLL.HJquery(queryPayMaster);
                        if (null != hjRet)
                        {
                            // Example: rb_Code other than HJ100 with ra_Status HJ100 gives
                            // PayPAYERROR / PaySUCCESS. This is the reverse of the disagreement
                            // described above, so callers must read both fields.
                            retQuery.return_code = string.Compare(hjRet.rb_Code, HJCode.HJ100, true) == 0 ? PayCode.PaySUCCESS : PayCode.PayPAYERROR;
                            // HJ100 in ra_Status means paid and HJ102 means still paying. Any
                            // other status, including an empty or null one, is an error.
                            retQuery.result_code = string.Compare(hjRet.ra_Status, HJCode.HJ100, true) == 0 ? PayCode.PaySUCCESS : (string.Compare(hjRet.ra_Status, HJCode.HJ102, true) == 0 ? PayCode.PayUSERPAYING : PayCode.PayPAYERROR);
                            retQuery.messageCode = hjRet.rb_Code;
                            // messageCode and errCode keep the raw rb_Code and ra_Status that the
                            // two results were derived from.
                            retQuery.errCode = hjRet.ra_Status;
                            //状态，标记用。
                            retQuery.trade_state = PayCode.PaySUCCESS;
                            retQuery.result_msg = hjRet.rc_CodeMsg;
                            // r2_OrderNo is copied for every reply, so ThreeOrderID is filled even
                            // when the payment failed.
                            retQuery.ThreeOrderID = hjRet.r2_OrderNo;
                        }
                        else
                        {
                            retQuery.return_code = PayCode.PayPAYERROR;
                            retQuery.result_code = PayCode.PayPAYERROR;
                            retQuery.trade_state = PayCode.PayPAYERROR;
                            retQuery.return_msg = "查询接口无返回信息";
                        }
                        return retQuery;
                    // This one waits 2.2 seconds, slightly longer than the usual two-second pause.
                    // status JLCode2 means paid, JLCode1 means still paying, anything else is an
                    // error.
                    case ePayWay.JL:
                        Thread.Sleep(2200);
                        JLBLL.ReturnPayMaster jlRet = JLPayBLL.JLquery(queryPayMaster);
                        if (null != jlRet)
                        {
                            // ret_code JLCode00 gives return_code PaySUCCESS, computed apart from
                            // status. Example: ret_code JLCode00 with status JLCode1 gives
                            // PaySUCCESS / PayUSERPAYING. A null status gives PayPAYERROR, because
                            // string.Compare ranks null below any text.
                            retQuery.return_code = string.Compare(jlRet.ret_code, JLCode.JLCode00, true) == 0 ? PayCode.PaySUCCESS : PayCode.PayPAYERROR;
                            retQuery.result_code = string.Compare(jlRet.status, JLCode.JLCode2, true) == 0 ? PayCode.PaySUCCESS : (string.Compare(jlRet.status, JLCode.JLCode1, true) == 0 ? PayCode.PayUSERPAYING : PayCode.PayPAYERROR);
                            // messageCode is set here and again below with the same value.
                            retQuery.messageCode = jlRet.ret_code;
                            //状态，标记用。
                            retQuery.trade_state = PayCode.PaySUCCESS;
                            retQuery.result_msg = jlRet.ret_msg;
                            retQuery.messageCode = jlRet.ret_code;
                            // errCode holds the raw status, so a caller can see which status led
                            // to a PayPAYERROR result.
                            retQuery.errCode = jlRet.status;
                            // transaction_id is copied for every answered reply, paid or not.
                            retQuery.ThreeOrderID = jlRet.transaction_id;
                        }
                        else
                        {
                            retQuery.return_code = PayCode.PayPAYERROR;
                            retQuery.result_code = PayCode.PayPAYERROR;
                            retQuery.trade_state = PayCode.PayPAYERROR;
                            retQuery.return_msg = "查询接口无返回信息";
                        }
                        return retQuery;
                    // The wait is three seconds here. The result is judged on fcode alone, and
                    // return_code is always PaySUCCESS once any reply arrives.
                    case ePayWay.ZG:
                        Thread.Sleep(3000);
                        // The ZG reply carries its result in fcode and its text in fmsg. No other
                        // field of the reply is read.
                        ZGPayMaster zgRet = ZGPayBLL.ZGquery(queryPayMaster);
                        if (null != zgRet)
                        {
                            retQuery.return_code = PayCode.PaySUCCESS;
                            // fcode ZGCode10000 means paid, ZGCode10003 means still paying, and
                            // any other fcode is an error.
                            retQuery.result_code = string.Compare(zgRet.fcode, ZGCode.ZGCode10000, true) == 0 ? PayCode.PaySUCCESS : (string.Compare(zgRet.fcode, ZGCode.ZGCode10003, true) == 0 ? PayCode.PayUSERPAYING : PayCode.PayPAYERROR);
                            // Only fcode is kept, in messageCode. errCode stays unset, so fmsg in
                            // result_msg is the only readable reason on failure.
                            retQuery.messageCode = zgRet.fcode;
                            retQuery.trade_state = PayCode.PaySUCCESS;
                            retQuery.result_msg = zgRet.fmsg;
                            // The reply supplies no order number, so the caller's own QueryOrder
                            // is echoed back as ThreeOrderID.
                            retQuery.ThreeOrderID = queryPayMaster.QueryOrder;
                        }
                        else
                        {
                            retQuery.return_code = PayCode.PayPAYERROR;
                            retQuery.result_code = PayCode.PayPAYERROR;
                            retQuery.trade_state = PayCode.PayPAYERROR;
                            retQuery.return_msg = "查询接口无返回信息";
                        }
                        return retQuery;
                    // Five pay ways share one back end and one mapping. Adding another way that
                    // uses this interface only needs another case label here.
                    case ePayWay.XH:
                    case ePayWay.XHT:
                    case ePayWay.QHNX:
                    case ePayWay.GSNX:
                    case ePayWay.HHYH:
                        // All five pay ways in this group share the two-second pause as well as
                        // the query.
                        Thread.Sleep(2000);
                        XABLL.ReturnPayMaster xaRet = XAPayBLL.XAquery(queryPayMaster);
                        if (null != xaRet)
                        {
                            // orderStat XAPay02 means paid and XAPay01 means still paying.
                            // return_msg is copied into both errCode and result_msg.
                            retQuery.return_code = string.Compare(xaRet.return_code, XACode.XAPay00, true) == 0 ? PayCode.PaySUCCESS : PayCode.PayPAYERROR;
                            // messageCode keeps the raw return_code, and result_code is derived
                            // from orderStat on the line after next.
                            retQuery.messageCode = xaRet.return_code;
                            retQuery.errCode = xaRet.return_msg;
                            // Example: return_code XAPay00 with orderStat XAPay01 gives PaySUCCESS
                            // / PayUSERPAYING. A null orderStat gives PayPAYERROR, because it
                            // matches neither constant.
                            retQuery.result_code = string.Compare(xaRet.orderStat, XACode.XAPay02, true) == 0 ? PayCode.PaySUCCESS : (string.Compare(xaRet.orderStat, XACode.XAPay01, true) == 0 ? PayCode.PayUSERPAYING : PayCode.PayPAYERROR);
                            retQuery.trade_state = PayCode.PaySUCCESS;
                            retQuery.result_msg = xaRet.return_msg;
                            // As with ZG, ThreeOrderID is the caller's QueryOrder and not a value
                            // taken from the reply.
                            retQuery.ThreeOrderID = queryPayMaster.QueryOrder;
                        }
                        else
                        {
                            retQuery.return_code = PayCode.PayPAYERROR;
                            retQuery.result_code = PayCode.PayPAYERROR;
                            retQuery.trade_state = PayCode.PayPAYERROR;
                            retQuery.return_msg = "查询接口无返回信息";
                        }
                        return retQuery;
                    // The mapping depends on the signing type set on WFTPayBLL. MD5 replies and
                    // other replies handle missing fields differently, so check both paths when
                    // changing this case.
                    case ePayWay.WFT:
                        Thread.Sleep(2000);
                        // One ReturnWFTPayMaster reply is read on both signing paths. Only the
                        // tests applied to it depend on sign_type.
                        ReturnWFTPayMaster wftRet = WFTPayBLL.WFTquery(queryPayMaster);
                        if (null != wftRet)
                        {
                            // sign_type is a setting on WFTPayBLL and is not part of this reply.
                            // The same reply can therefore map differently depending on that
                            // setting.
                            if (string.Compare(WFTPayBLL.sign_type, "MD5", true) == 0)
                            {
                                // Paid needs status, result_code and trade_state all good, the
                                // same as the WeChat rule.
                                if (string.Compare(wftRet.status, WFTCode.WFTCode0, true) == 0 && string.Compare(wftRet.result_code, WFTCode.WFTCode0, true) == 0 && string.Compare(wftRet.trade_state, WFTCode.WFTCodeSUCCESS, true) == 0)
                                {
                                    // Only the two paid branches of this case copy transaction_id.
                                    // The waiting branches leave ThreeOrderID unset.
                                    retQuery.return_code = PayCode.PaySUCCESS;
                                    retQuery.result_code = PayCode.PaySUCCESS;
                                    retQuery.trade_state = PayCode.PaySUCCESS;
                                    retQuery.ThreeOrderID = wftRet.transaction_id;
                                }
                                else if (!string.IsNullOrEmpty(wftRet.trade_state) && string.Compare(wftRet.status, WFTCode.WFTCode0, true) == 0 && string.Compare(wftRet.result_code, WFTCode.WFTCode0, true) == 0 && string.Compare(wftRet.trade_state, WFTCode.WFTCodeUSERPAYING, true) == 0)
                                {
                                    // trade_state must be non-empty here. That keeps this branch
                                    // apart from the next one, which handles a missing
                                    // trade_state.
                                    retQuery.return_code = PayCode.PaySUCCESS;
                                    retQuery.result_code = PayCode.PayUSERPAYING;
                                    retQuery.trade_state = PayCode.PaySUCCESS;
                                }
                                else if (string.IsNullOrEmpty(wftRet.trade_state) && (string.Compare(wftRet.need_query, "Y", true) == 0 || string.IsNullOrEmpty(wftRet.need_query)))
                                {
                                    // Example: trade_state null with need_query "N" matches
                                    // neither waiting test and ends as an error. With need_query
                                    // "y" the reply counts as paying, since the compare ignores
                                    // case.
                                    retQuery.return_code = PayCode.PaySUCCESS;
                                    retQuery.result_code = PayCode.PayUSERPAYING;
                                    retQuery.trade_state = PayCode.PaySUCCESS;
                                }
                                else
                                {
                                    // The MD5 failure path keeps trade_state PaySUCCESS, while the
                                    // other path below sets it to PayPAYERROR. Callers that read
                                    // trade_state see a different value for what is the same kind
                                    // of failure.
                                    retQuery.return_code = PayCode.PayPAYERROR;
                                    retQuery.messageCode = wftRet.status;
                                    retQuery.errCode = wftRet.message;
                                    retQuery.result_code = PayCode.PayPAYERROR;
                                    retQuery.trade_state = PayCode.PaySUCCESS;
                                    // err_msg goes to result_msg and trade_state_desc to
                                    // return_msg. messageCode gets status, and errCode gets the
                                    // provider's message text.
                                    retQuery.result_msg = wftRet.err_msg;
                                    retQuery.return_msg = wftRet.trade_state_desc;
                                }
                            }
                            else
                            {
                                // The non-MD5 path checks the same three fields in a different
                                // order. The result is the same.
                                if (string.Compare(wftRet.result_code, WFTCode.WFTCode0, true) == 0 && string.Compare(wftRet.status, WFTCode.WFTCode0, true) == 0 && string.Compare(wftRet.trade_state, WFTCode.WFTCodeSUCCESS, true) == 0)
                                {
                                    retQuery.result_code = PayCode.PaySUCCESS;
                                    retQuery.return_code = PayCode.PaySUCCESS;
                                    retQuery.trade_state = PayCode.PaySUCCESS;
                                    retQuery.ThreeOrderID = wftRet.transaction_id;
                                }
                                else if (null == wftRet.trade_state || string.Compare(wftRet.trade_state, WFTCode.WFTCodeUSERPAYING, true) == 0)
                                {
                                    // A null trade_state alone means paying here, with no check on
                                    // status or result_code. An empty trade_state is not null and
                                    // does not match WFTCodeUSERPAYING, so it falls to the error
                                    // branch.
                                    retQuery.result_code = PayCode.PayUSERPAYING;
                                    retQuery.return_code = PayCode.PaySUCCESS;
                                    retQuery.trade_state = PayCode.PaySUCCESS;
                                }
                                else
                                {
                                    // On failure the transaction id is still passed back when the
                                    // provider sent one.
                                    retQuery.return_code = PayCode.PayPAYERROR;
                                    retQuery.messageCode = wftRet.status;
                                    retQuery.errCode = wftRet.message;
                                    retQuery.result_code = PayCode.PayPAYERROR;
                                    retQuery.trade_state = PayCode.PayPAYERROR;
                                    retQuery.result_msg = wftRet.err_msg;
                                    retQuery.return_msg = wftRet.trade_state_desc;
                                    retQuery.ThreeOrderID = wftRet.transaction_id;
                                }
                            }
                        }
                        else
                        {
                            retQuery.return_code = PayCode.PayPAYERROR;
                            retQuery.result_code = PayCode.PayPAYERROR;
                            retQuery.trade_state = PayCode.PayPAYERROR;
                            retQuery.return_msg = "查询接口无返回信息";
                        }
                        return retQuery;
                    // Either YZCode10000 or YZCode100010105 counts as a good query. The payment
                    // status itself lives in biz_content, a JSON string that is parsed separately.
                    case ePayWay.YZ:
                        Thread.Sleep(2000);
                        YZBLL.ReturnPayMaster yzRet = YZPayBLL.YZquery(queryPayMaster);
                        if (null != yzRet)
                        {
                            // Example: code YZCode100010105 gives return_code PaySUCCESS, the same
                            // as YZCode10000. Any other code gives PayPAYERROR, even when
                            // biz_content later says the order is paid.
                            retQuery.return_code = string.Compare(yzRet.code, YZCode.YZCode10000, true) == 0 || string.Compare(yzRet.code, YZCode.YZCode100010105, true) == 0 ? PayCode.PaySUCCESS : PayCode.PayPAYERROR;
                            retQuery.messageCode = yzRet.code;
                            retQuery.errCode = yzRet.msg;
                            // trade_state is PaySUCCESS for every non-null reply, set before
                            // biz_content is examined.
                            retQuery.trade_state = PayCode.PaySUCCESS;
                            // Without biz_content the query still counts as answered but the
                            // payment is reported as an error, so the caller does not poll again.
                            if (null != yzRet.biz_content)
                            {
                                // A new JsonFile<bizMaster> is made on each call to turn the
                                // biz_content text into a typed object.
                                JsonFile<bizMaster> jFile = new JsonFile<bizMaster>();
                                // biz_content is a JSON string that is parsed into bizMaster. The
                                // nested ternaries give PayPAYERROR whenever the parse yields
                                // null.
                                bizMaster yzbizMaster = jFile.GetInstanceByStr(yzRet.biz_content);
                                // trade_status YZCodeSUCCESS means paid and YZCodeWAIT_BUYER_PAY
                                // means still paying. A null yzbizMaster gives PayPAYERROR.
                                retQuery.result_code = yzbizMaster != null ? string.Compare(yzbizMaster.trade_status, YZCode.YZCodeSUCCESS, true) == 0 ? PayCode.PaySUCCESS : (yzbizMaster != null ? string.Compare(yzbizMaster.trade_status, YZCode.YZCodeWAIT_BUYER_PAY, true) == 0 ? PayCode.PayUSERPAYING : PayCode.PayPAYERROR : PayCode.PayPAYERROR) : PayCode.PayPAYERROR;
                                // ThreeOrderID falls back to an empty string when the parse fails
                                // or out_trade_no is missing, so it is never null here.
                                retQuery.ThreeOrderID = yzbizMaster != null ? yzbizMaster.out_trade_no != null ? yzbizMaster.out_trade_no : string.Empty : string.Empty;
                                // This line reads trade_status from yzbizMaster without the null
                                // guard used on the two lines above.
                                retQuery.errCode = yzbizMaster.trade_status;

                            }
                            else
                            {
                                // return_code is set again here and replaces the value computed
                                // from code above. A reply without biz_content therefore always
                                // reads as answered but failed.
                                retQuery.return_code = PayCode.PaySUCCESS;
                                retQuery.result_code = PayCode.PayPAYERROR;
                            }
                        }
                        else
                        {
                            retQuery.return_code = PayCode.PayPAYERROR;
                            retQuery.result_code = PayCode.PayPAYERROR;
                            retQuery.trade_state = PayCode.PayPAYERROR;
                            retQuery.return_msg = "查询接口无返回信息";
                        }
                        return retQuery;
                    // This provider gets the longest fixed wait, four seconds. The reply is a
                    // loose dictionary, so every key is looked up with ContainsKey and a missing
                    // key becomes an empty string, which then maps to error.
                    case ePayWay.EMF:
                        Thread.Sleep(4000);
                        // EMFQuery returns an untyped dictionary. The keys read below are plain
                        // text names, and every value must be turned into text before it is
                        // compared.
                        Dictionary<string, object> emfRet = EMFPayBLL.EMFQuery(queryPayMaster);
                        // An empty dictionary is treated the same as no reply at all.
                        if (null != emfRet && emfRet.Count > 0)
                        {
                            // The values are stored as object and turned into text with ToString.
                            // A missing respCode becomes an empty string, which does not match
                            // EMFCode000000 and so gives PayPAYERROR.
                            string respCode = emfRet.ContainsKey("respCode") ? emfRet["respCode"].ToString() : string.Empty;
                            // A key that is present must hold a non-null value, because ToString
                            // is called on it directly. A null value raises an exception, and the
                            // outer catch turns it into a null result.
                            string orderStatus = emfRet.ContainsKey("orderStatus") ? emfRet["orderStatus"].ToString() : string.Empty;
                            retQuery.return_code = string.Compare(respCode, EMFCode.EMFCode000000, true) == 0 ? PayCode.PaySUCCESS : PayCode.PayPAYERROR;
                            retQuery.messageCode = respCode;
                            // respMsg goes into errCode and errMsg into result_msg, so the
                            // readable texts sit in two different fields. return_msg stays unset
                            // on answered replies.
                            retQuery.errCode = emfRet.ContainsKey("respMsg") ? emfRet["respMsg"].ToString() : string.Empty;
                            // orderStatus EMFCode1 means paid and EMFCode2 means still paying.
                            retQuery.result_code = string.Compare(orderStatus, EMFCode.EMFCode1, true) == 0 ? PayCode.PaySUCCESS : (string.Compare(orderStatus, EMFCode.EMFCode2, true) == 0 ? PayCode.PayUSERPAYING : PayCode.PayPAYERROR);
                            retQuery.trade_state = PayCode.PaySUCCESS;
                            retQuery.result_msg = emfRet.ContainsKey("errMsg") ? emfRet["errMsg"].ToString() : string.Empty;
                            // orderNo is copied for every answered reply and becomes an empty
                            // string when the key is missing.
                            retQuery.ThreeOrderID = emfRet.ContainsKey("orderNo") ? emfRet["orderNo"].ToString() : string.Empty;
                        }
                        else
                        {
                            retQuery.return_code = PayCode.PayPAYERROR;
                            retQuery.result_code = PayCode.PayPAYERROR;
                            retQuery.trade_state = PayCode.PayPAYERROR;
                            retQuery.return_msg = "查询接口无返回信息";
                        }
                        return retQuery;
                    // The construction bank has two query paths. PayChannel "eCNY", compared
                    // case-insensitively, uses the JSON query with a two-second wait. Every other
                    // channel uses the typed query with a three-second wait.
                    case ePayWay.CCB:
                        if (String.Compare(queryPayMaster.PayChannel, "eCNY", true) == 0)
                        {
                            Thread.Sleep(2000);
                            // The eCNY query returns raw JSON text. Its fields are read with the
                            // JSON helpers from YHFPayHelper.
                            string retStr = CCBPayBLL.CCBeCNYQuery(queryPayMaster);
                            if (null != retStr)
                            {
                                // The text is parsed once, and each field is then picked out by
                                // name. The node names used here are written in upper case.
                                Newtonsoft.Json.Linq.JToken json = YHFPayHelper.ReadJSON(retStr);
                                string success = YHFPayHelper.JSON_SeleteNode(json, "SUCCESS");
                                string statuscode = YHFPayHelper.JSON_SeleteNode(json, "STATUSCODE");
                                string orderode = YHFPayHelper.JSON_SeleteNode(json, "ORDERID");
                                // SUCCESS must be the text "true", in any case, for return_code to
                                // be PaySUCCESS.
                                retQuery.return_code = !string.IsNullOrEmpty(success) && string.Compare(success, "true", true) == 0 ? PayCode.PaySUCCESS : PayCode.PayPAYERROR;
                                // trade_state becomes PaySUCCESS as soon as any text came back,
                                // even when SUCCESS is not "true".
                                retQuery.trade_state = PayCode.PaySUCCESS;
                                // STATUSCODE CCBCode00 means paid and CCBCode02 means still
                                // paying. An empty or missing code is an error.
                                retQuery.result_code = !string.IsNullOrEmpty(statuscode) && string.Compare(statuscode, CCBCode.CCBCode00, true) == 0 ? PayCode.PaySUCCESS : (!string.IsNullOrEmpty(statuscode) && string.Compare(statuscode, CCBCode.CCBCode02, true) == 0 ? PayCode.PayUSERPAYING : PayCode.PayPAYERROR);
                                // ORDERID is copied for every answered reply, whatever the
                                // outcome.
                                retQuery.ThreeOrderID = orderode;
                                // return_msg is the two raw values joined with no separator. For
                                // example, "true" and "00" become "true00".
                                retQuery.return_msg = success + statuscode;
                            }
                            else
                            {
                                retQuery.return_code = PayCode.PayPAYERROR;
                                retQuery.result_code = PayCode.PayPAYERROR;
                                retQuery.trade_state = PayCode.PayPAYERROR;
                                retQuery.return_msg = "查询接口无返回信息";

                            }
                            // This return ends the eCNY path. The typed path below has its own
                            // return, so only one of the two queries runs per call.
                            return retQuery;
                        }
                        else
                        {
                            Thread.Sleep(3000);
                            // The typed path calls CCBQuery rather than CCBeCNYQuery and receives
                            // a CCBReturnPayMaster instead of raw text.
                            CCBReturnPayMaster ccbRet = CCBPayBLL.CCBQuery(queryPayMaster);
                            if (null != ccbRet)
                            {
                                // In the typed path return_code is always PaySUCCESS once a reply
                                // arrives. The outcome is read from RESULT alone: CCBCodeY means
                                // paid, CCBCodeQ means still paying.
                                retQuery.return_code = PayCode.PaySUCCESS;
                                retQuery.trade_state = PayCode.PaySUCCESS;
                                retQuery.result_code = string.Compare(ccbRet.RESULT, CCBCode.CCBCodeY, true) == 0 ? PayCode.PaySUCCESS : (string.Compare(ccbRet.RESULT, CCBCode.CCBCodeQ, true) == 0 ? PayCode.PayUSERPAYING : PayCode.PayPAYERROR);
                                // ORDERID is copied for every answered reply, paid or not.
                                retQuery.ThreeOrderID = ccbRet.ORDERID;
                                // ERRCODE and ERRMSG are joined with no separator.
                                retQuery.return_msg = ccbRet.ERRCODE + ccbRet.ERRMSG;
                                // messageCode keeps the raw RESULT that result_code was derived
                                // from. errCode is not set on this path.
                                retQuery.messageCode = ccbRet.RESULT;
                            }
                            else
                            {
                                retQuery.return_code = PayCode.PayPAYERROR;
                                retQuery.result_code = PayCode.PayPAYERROR;
                                retQuery.trade_state = PayCode.PayPAYERROR;
                                retQuery.return_msg = "查询接口无返回信息";
                            }
                            return retQuery;
                        }
                    // trade_state CJCode1 means paid and CJCode0 means still paying. The order
                    // number passed back is the caller's PayOrder and not a value taken from the
                    // reply.
                    case ePayWay.CJ:
                        Thread.Sleep(2000);
                        CJReturnPayMaster cjRet = CJPayBLL.CJQuery(queryPayMaster);
                        if (null != cjRet)
                        {
                            // Example: code CJCode0 with trade_state CJCode0 gives PaySUCCESS /
                            // PayUSERPAYING. The same constant marks a good query when it is in
                            // code and still paying when it is in trade_state.
                            retQuery.return_code = string.Compare(cjRet.code, CJCode.CJCode0, true) == 0 ? PayCode.PaySUCCESS : PayCode.PayPAYERROR;
                            retQuery.result_code = string.Compare(cjRet.trade_state, CJCode.CJCode1, true) == 0 ? PayCode.PaySUCCESS : (string.Compare(cjRet.trade_state, CJCode.CJCode0, true) == 0 ? PayCode.PayUSERPAYING : PayCode.PayPAYERROR);
                            retQuery.trade_state = PayCode.PaySUCCESS;
                            retQuery.return_msg = cjRet.err_msg;
                            retQuery.ThreeOrderID = queryPayMaster.PayOrder;
                            retQuery.messageCode = cjRet.code;
                            // errCode keeps the raw trade_state and messageCode the raw code, so
                            // both source values stay visible.
                            retQuery.errCode = cjRet.trade_state;
                        }
                        else
                        {
                            retQuery.return_code = PayCode.PayPAYERROR;
                            retQuery.result_code = PayCode.PayPAYERROR;
                            retQuery.trade_state = PayCode.PayPAYERROR;
                            retQuery.return_msg = "查询接口无返回信息";
                        }
                        return retQuery;
                    // This provider is queried with no pause. The status field read depends on
                    // isZFBPYPChannel: that channel reports pushStatus, the others report
                    // tradeStatus.
                    case ePayWay.HD:
                        RetrunQueryMaster HDRet = HDPayBLL.HDQuery(queryPayMaster);
                        if (null != HDRet)
                        {
                            // resultCode HDPay1 means the query was answered. The same constant
                            // HDPay1 means still paying when it appears in tradeStatus on the
                            // non-channel path.
                            retQuery.return_code = string.Compare(HDRet.resultCode, HDCode.HDPay1, true) == 0 ? PayCode.PaySUCCESS : PayCode.PayPAYERROR;
                            // For the isZFBPYPChannel path, WAIT_PAY and INIT both mean still
                            // paying and PAID means paid. The order number passed back is the
                            // caller's PayOrder.
                            if (queryPayMaster.isZFBPYPChannel)
                            {
                                retQuery.ThreeOrderID = queryPayMaster.PayOrder;
                                // Example: pushStatus HDPStaINIT gives PayUSERPAYING and
                                // HDPStaPAID gives PaySUCCESS. A null pushStatus matches none of
                                // the three constants and gives PayPAYERROR.
                                retQuery.result_code = string.Compare(HDRet.pushStatus, HDCode.HDPStaWAIT_PAY, true) == 0 || string.Compare(HDRet.pushStatus, HDCode.HDPStaINIT, true) == 0 ? PayCode.PayUSERPAYING
                                    : string.Compare(HDRet.pushStatus, HDCode.HDPStaPAID, true) == 0 ? PayCode.PaySUCCESS : PayCode.PayPAYERROR;
                            }
                            else
                            {
                                // On this path the reply's outOrderNo becomes ThreeOrderID, in
                                // place of the caller's PayOrder.
                                retQuery.ThreeOrderID = HDRet.outOrderNo;
                                // In the other path an empty or null tradeStatus, or HDPay1, is
                                // read as still paying, and HDPay2 means paid. A reply that leaves
                                // the status out therefore keeps the caller polling instead of
                                // failing the order.
                                retQuery.result_code = HDRet.tradeStatus == "" || HDRet.tradeStatus == null || string.Compare(HDRet.tradeStatus, HDCode.HDPay1, true) == 0 ? PayCode.PayUSERPAYING : (string.Compare(HDRet.tradeStatus, HDCode.HDPay2, true) == 0 ? PayCode.PaySUCCESS : PayCode.PayPAYERROR);
                            }
                            // trade_state is set after the channel split, so both paths share it
                            // and it is PaySUCCESS for every answered reply.
                            retQuery.trade_state = PayCode.PaySUCCESS;
                            // When errorDesc is null the default failure text is used. It is set
                            // on successful replies too, so read it only when result_code is an
                            // error.
                            retQuery.return_msg = HDRet.errorDesc != null ? HDRet.errorDesc : "支付失败";
                            // result_msg takes tradeStatusDesc even on the isZFBPYPChannel path,
                            // where result_code comes from pushStatus instead.
                            retQuery.result_msg = HDRet.tradeStatusDesc;
                            // buyer_id carries the channel's order number here.
                            retQuery.buyer_id = HDRet.channelOrderNo;
                            retQuery.messageCode = HDRet.resultCode;
                            // errCode keeps tradeStatus on both paths. On the isZFBPYPChannel path
                            // it does not show the pushStatus that decided the result.
                            retQuery.errCode = HDRet.tradeStatus;
                        }
                        else
                        {
                            retQuery.return_code = PayCode.PayPAYERROR;
                            retQuery.result_code = PayCode.PayPAYERROR;
                            retQuery.trade_state = PayCode.PayPAYERROR;
                            retQuery.return_msg = "查询接口无返回信息";
                        }
                        return retQuery;
                    // The message is URL-decoded before it is stored, because this provider sends
                    // it URL-encoded. The same decoded text goes into return_msg and result_msg.
                    case ePayWay.XDL:
                        Thread.Sleep(2000);
                        XDLBLL.ReturnPayMaster XDLRet = XDLPayBLL.XDLquery(queryPayMaster);
                        if (null != XDLRet)
                        {
                            // The XDLCode constants are turned into text with ToString before each
                            // compare. Example: returnCode matching XDLCode000000 with result
                            // XDLCodeA gives PaySUCCESS / PayUSERPAYING.
                            retQuery.return_code = string.Compare(XDLRet.returnCode, XDLCode.XDLCode000000.ToString(), true) == 0 ? PayCode.PaySUCCESS : PayCode.PayPAYERROR;
                            // result XDLCodeS means paid and XDLCodeA means still paying.
                            retQuery.result_code = string.Compare(XDLRet.result, XDLCode.XDLCodeS.ToString(), true) == 0 ? PayCode.PaySUCCESS : (string.Compare(XDLRet.result, XDLCode.XDLCodeA.ToString(), true) == 0 ? PayCode.PayUSERPAYING : PayCode.PayPAYERROR);
                            retQuery.trade_state = PayCode.PaySUCCESS;
                            retQuery.return_msg = HttpUtility.UrlDecode(XDLRet.message);
                            retQuery.result_msg = HttpUtility.UrlDecode(XDLRet.message);
                            // orderNo from the reply is copied for every answered reply.
                            retQuery.ThreeOrderID = XDLRet.orderNo;
                            retQuery.messageCode = XDLRet.returnCode;
                            // messageCode and errCode keep the raw returnCode and result that the
                            // two codes were derived from.
                            retQuery.errCode = XDLRet.result;
                        }
                        else
                        {
                            retQuery.return_code = PayCode.PayPAYERROR;
                            retQuery.result_code = PayCode.PayPAYERROR;
                            retQuery.trade_state = PayCode.PayPAYERROR;
                            retQuery.return_msg = "查询接口无返回信息";
                        }
                        return retQuery;
                    // This provider has no still-paying state. Any trade_status other than
                    // LFCodeSUCCESS, or a missing data block, is an error.
                    case ePayWay.LF:
                        // No pause is taken before this query, unlike most of the cases above it.
                        LFPayMaster LFRet = LFPayBLL.LFquery(queryPayMaster);
                        if (null != LFRet)
                        {
                            // Example: status LFCode1 with data.trade_status other than
                            // LFCodeSUCCESS gives PaySUCCESS / PayPAYERROR. A missing data block
                            // gives the same pair.
                            retQuery.return_code = string.Compare(LFRet.status, LFCode.LFCode1.ToString(), true) == 0 ? PayCode.PaySUCCESS : PayCode.PayPAYERROR;
                            retQuery.result_code = LFRet.data != null ? string.Compare(LFRet.data.trade_status, LFCode.LFCodeSUCCESS.ToString(), true) == 0 ? PayCode.PaySUCCESS : PayCode.PayPAYERROR : PayCode.PayPAYERROR;
                            retQuery.trade_state = PayCode.PaySUCCESS;
                            retQuery.return_msg = LFRet.msg;
                            // The reply supplies no order number that is used, so the caller's
                            // PayOrder is echoed back in ThreeOrderID.
                            retQuery.ThreeOrderID = queryPayMaster.PayOrder;
                            retQuery.messageCode = LFRet.status;
                            // Like the line above it, this line checks data for null before
                            // reading data.trade_status.
                            retQuery.errCode = LFRet.data != null ? LFRet.data.trade_status : string.Empty;
                        }
                        else
                        {
                            retQuery.return_code = PayCode.PayPAYERROR;
                            retQuery.result_code = PayCode.PayPAYERROR;
                            retQuery.trade_state = PayCode.PayPAYERROR;
                            retQuery.return_msg = "查询接口无返回信息";
                        }
                        return retQuery;
                    // Paid needs the outer result_code SQBCode200, a biz_response with data, a biz
                    // result of SQBSUCCESS or SQBPAY_SUCCESS, and order_status SQBPAID.
                    case ePayWay.SQB:
                        // No pause is taken before this query. The reply has an outer result_code
                        // and a nested biz_response, and both levels must be good for the order to
                        // be paid or paying.
                        ReturnSQBMaster sqbRetQuery = SQBPayBLL.SQBquery(queryPayMaster);
                        if (null != sqbRetQuery)
                        {
                            if (string.Compare(sqbRetQuery.result_code, SQBCode.SQBCode200, true) == 0 && sqbRetQuery.biz_response != null && sqbRetQuery.biz_response.data != null && (string.Compare(sqbRetQuery.biz_response.result_code, SQBCode.SQBSUCCESS, true) == 0 || string.Compare(sqbRetQuery.biz_response.result_code, SQBCode.SQBPAY_SUCCESS, true) == 0) && string.Compare(sqbRetQuery.biz_response.data.order_status, SQBCode.SQBPAID, true) == 0)
                            {
                                retQuery.return_code = PayCode.PaySUCCESS;
                                retQuery.result_code = PayCode.PaySUCCESS;
                                retQuery.trade_state = PayCode.PaySUCCESS;
                                // sn is turned into text with ToString before it is stored as the
                                // provider's order number.
                                retQuery.ThreeOrderID = sqbRetQuery.biz_response.data.sn.ToString();
                            }
                            else if (string.Compare(sqbRetQuery.result_code, SQBCode.SQBCode200, true) == 0 && sqbRetQuery.biz_response != null && sqbRetQuery.biz_response.data != null && (string.Compare(sqbRetQuery.biz_response.result_code, SQBCode.SQBSUCCESS, true) == 0 || string.Compare(sqbRetQuery.biz_response.result_code, SQBCode.SQBPAY_SUCCESS, true) == 0 || string.Compare(sqbRetQuery.biz_response.result_code, SQBCode.SQBPAY_IN_PROGRESS, true) == 0) && string.Compare(sqbRetQuery.biz_response.data.order_status, SQBCode.SQBCREATED, true) == 0)
                            {
                                // Example: outer SQBCode200 with biz result SQBPAY_IN_PROGRESS and
                                // order_status SQBPAID matches neither test. The paid test rejects
                                // that biz result and this test needs SQBCREATED, so the reply
                                // fails.
                                retQuery.return_code = PayCode.PaySUCCESS;
                                retQuery.result_code = PayCode.PayUSERPAYING;
                                retQuery.trade_state = PayCode.PaySUCCESS;
                            }
                            else
                            {
                                // trade_state stays PaySUCCESS on this answered-failure path,
                                // marking that a reply arrived.
                                retQuery.return_code = PayCode.PayPAYERROR;
                                retQuery.result_code = PayCode.PayPAYERROR;
                                retQuery.trade_state = PayCode.PaySUCCESS;

                                // The message is taken from biz_response first and from the outer
                                // reply when that one is empty or missing.
                                string retMsg = sqbRetQuery.biz_response != null ? sqbRetQuery.biz_response.error_message : string.Empty;
                                // The null check on sqbRetQuery is always true here, because this
                                // branch is inside the non-null test. Only the IsNullOrEmpty part
                                // decides which message is kept.
                                retMsg = null != sqbRetQuery && string.IsNullOrEmpty(retMsg) ? sqbRetQuery.error_message : retMsg;
                                retQuery.return_msg = retMsg;
                                // messageCode holds the outer result_code, and errCode below holds
                                // the inner biz result code.
                                retQuery.messageCode = sqbRetQuery.result_code;
                                // errCode is read from biz_response with the same null check used
                                // for retMsg two lines above.
                                retQuery.errCode = sqbRetQuery.biz_response != null ? sqbRetQuery.biz_response.result_code : string.Empty;
                            }
                        }
                        else
                        {
                            retQuery.return_code = PayCode.PayPAYERROR;
                            retQuery.result_code = PayCode.PayPAYERROR;
                            retQuery.trade_state = PayCode.PayPAYERROR;
                            retQuery.return_msg = "查询接口无返回信息";
                        }
                        return retQuery;
                    // Two pay ways share this mapping. Scan and non-scan orders differ only in how
                    // strict the still-paying test is.
                    case ePayWay.LFT:
                    case ePayWay.LFTHY:
                        // The one-second pause is shared by LFT and LFTHY and runs before the scan
                        // split.
                        Thread.Sleep(1000);
                        LTFBLL.ReturnMaster LTFRet = LTFPayBLL.LTFquery(queryPayMaster);
                        if (null != LTFRet)
                        {
                            if (queryPayMaster.isScan)
                            {
                                // Paid needs both code and orderStatus to equal LTFSUCCESS. Both
                                // are checked for null before the comparisons.
                                if (LTFRet.code != null && LTFRet.orderStatus != null && string.Compare(LTFRet.code, LTFCode.LTFSUCCESS.ToString(), true) == 0 && string.Compare(LTFRet.orderStatus, LTFCode.LTFSUCCESS.ToString(), true) == 0)
                                {
                                    retQuery.return_code = PayCode.PaySUCCESS;
                                    retQuery.result_code = PayCode.PaySUCCESS;
                                    retQuery.trade_state = PayCode.PaySUCCESS;
                                    // merchantId is used here to pass the discount amount back,
                                    // not a merchant id.
                                    retQuery.merchantId = LTFRet.discountAmount;
                                    // ThreeOrderID uses the outside transaction id when present
                                    // and otherwise the merchant trade number. In this scan path
                                    // an empty id also falls back; the non-scan path below only
                                    // falls back on null.
                                    retQuery.ThreeOrderID = LTFRet.outTransactionId != "" && !string.IsNullOrEmpty(LTFRet.outTransactionId) ? LTFRet.outTransactionId.ToString() : LTFRet.outTradeNo;
                                }
                                else if (LTFRet.code != null && LTFRet.orderStatus != null && string.Compare(LTFRet.code, LTFCode.LTFFAILED.ToString(), true) == 0 && string.Compare(LTFRet.orderStatus, LTFCode.LTFNOTPAY.ToString(), true) == 0)
                                {
                                    // Scan orders treat code LTFFAILED with orderStatus LTFNOTPAY
                                    // as still paying, without looking at subCode.
                                    retQuery.return_code = PayCode.PaySUCCESS;
                                    retQuery.result_code = PayCode.PayUSERPAYING;
                                    retQuery.trade_state = PayCode.PaySUCCESS;
                                }
                                else
                                {
                                    retQuery.return_code = PayCode.PayPAYERROR;
                                    retQuery.result_code = PayCode.PayPAYERROR;
                                    // On failure trade_state holds the provider's subCode instead
                                    // of a PayCode value.
                                    retQuery.trade_state = LTFRet.subCode;
                                    // msg goes to return_msg and subMsg to result_msg. messageCode
                                    // and errCode carry the raw code and orderStatus.
                                    retQuery.return_msg = LTFRet.msg;
                                    retQuery.result_msg = LTFRet.subMsg;
                                    retQuery.messageCode = LTFRet.code;
                                    retQuery.errCode = LTFRet.orderStatus;
                                }
                            }
                            else
                            {
                                if (LTFRet.code != null && LTFRet.orderStatus != null && string.Compare(LTFRet.code, LTFCode.LTFSUCCESS.ToString(), true) == 0 && string.Compare(LTFRet.orderStatus, LTFCode.LTFSUCCESS.ToString(), true) == 0)
                                {
                                    retQuery.return_code = PayCode.PaySUCCESS;
                                    retQuery.result_code = PayCode.PaySUCCESS;
                                    retQuery.trade_state = PayCode.PaySUCCESS;
                                    retQuery.merchantId = LTFRet.discountAmount;
                                    // Only a null outTransactionId falls back to outTradeNo here,
                                    // so an empty id is stored as an empty string.
                                    retQuery.ThreeOrderID = LTFRet.outTransactionId != null ? LTFRet.outTransactionId.ToString() : LTFRet.outTradeNo;

                                }
                                else if (LTFRet.code != null && LTFRet.orderStatus != null && string.Compare(LTFRet.code, LTFCode.LTFFAILED.ToString(), true) == 0 && string.Compare(LTFRet.orderStatus, LTFCode.LTFNOTPAY.ToString(), true) == 0 && string.Compare(LTFRet.subCode, LTFCode.LTFUSER_PAYING.ToString(), true) == 0)
                                {
                                    // Non-scan orders also need subCode LTFUSER_PAYING. Example:
                                    // code LTFFAILED, orderStatus LTFNOTPAY and another subCode
                                    // gives PayPAYERROR here, while the same reply on a scan order
                                    // gives PayUSERPAYING.
                                    retQuery.return_code = PayCode.PaySUCCESS;
                                    retQuery.result_code = PayCode.PayUSERPAYING;
                                    retQuery.trade_state = PayCode.PaySUCCESS;
                                }
                                else
                                {
                                    retQuery.return_code = PayCode.PayPAYERROR;
                                    retQuery.result_code = PayCode.PayPAYERROR;
                                    // trade_state receives subCode, as on the scan path, so a null
                                    // subCode leaves trade_state null.
                                    retQuery.trade_state = LTFRet.subCode;
                                    retQuery.return_msg = LTFRet.msg;
                                    retQuery.result_msg = LTFRet.subMsg;
                                    retQuery.messageCode = LTFRet.code;
                                    retQuery.errCode = LTFRet.orderStatus;
                                }
                            }
                        }
                        else
                        {
                            retQuery.return_code = PayCode.PayPAYERROR;
                            retQuery.result_code = PayCode.PayPAYERROR;
                            retQuery.trade_state = PayCode.PayPAYERROR;
                            retQuery.return_msg = "查询接口无返回信息";
                        }
                        return retQuery;
                    // This provider has only paid or failed. There is no still-paying result, so
                    // an unfinished payment is reported as an error.
                    case ePayWay.YHF:
                        // No pause is taken. YHFquery returns raw JSON text, which is read with
                        // the YHFPayHelper functions also used by later cases.
                        string YHFret = YHFPayBLL.YHFquery(queryPayMaster);
                        if (null != YHFret)
                        {
                            Newtonsoft.Json.Linq.JToken json = YHFPayHelper.ReadJSON(YHFret);
                            string YHFStatus = YHFPayHelper.JSON_SeleteNode(json, "status");
                            string YHFResultcode = YHFPayHelper.JSON_SeleteNode(json, "result_code");
                            string YHFtradeState = YHFPayHelper.JSON_SeleteNode(json, "trade_state");
                            // status and result_code must both equal YHFPay0, and trade_state must
                            // equal YHFSUCCESS. All three values must be present.
                            if (YHFStatus != null && YHFResultcode != null && YHFtradeState != null && string.Compare(YHFStatus, YHFCode.YHFPay0.ToString(), true) == 0 && string.Compare(YHFResultcode, YHFCode.YHFPay0.ToString(), true) == 0 && string.Compare(YHFtradeState, YHFCode.YHFSUCCESS.ToString(), true) == 0)
                            {
                                retQuery.return_code = PayCode.PaySUCCESS;
                                retQuery.result_code = PayCode.PaySUCCESS;
                                retQuery.trade_state = PayCode.PaySUCCESS;
                                // transaction_id is read from the JSON only on success. No other
                                // outcome fills ThreeOrderID.
                                retQuery.ThreeOrderID = YHFPayHelper.JSON_SeleteNode(json, "transaction_id");
                            }
                            else
                            {
                                // Every answered reply that is not paid gets trade_state
                                // PayPAYERROR here. For this provider, trade_state cannot tell an
                                // unpaid order apart from a failed query.
                                retQuery.return_code = PayCode.PayPAYERROR;
                                retQuery.result_code = PayCode.PayPAYERROR;
                                retQuery.trade_state = PayCode.PayPAYERROR;
                                // The null check guards the case where the reply text could not be
                                // read as JSON.
                                string returnMsg = null != json ? YHFPayHelper.JSON_SeleteNode(json, "message") : string.Empty;
                                string resultMsg = null != json ? YHFPayHelper.JSON_SeleteNode(json, "err_msg") : string.Empty;
                                retQuery.return_msg = returnMsg;
                                retQuery.result_msg = resultMsg;
                                // messageCode and errCode take the result_code and trade_state
                                // values read before the test.
                                retQuery.messageCode = YHFResultcode;
                                retQuery.errCode = YHFtradeState;
                            }
                        }
                        else
                        {
                            retQuery.return_code = PayCode.PayPAYERROR;
                            retQuery.result_code = PayCode.PayPAYERROR;
                            retQuery.trade_state = PayCode.PayPAYERROR;
                            retQuery.return_msg = "查询接口无返回信息";
                        }
                        return retQuery;
                    // This provider has no still-paying state. Only trade_state HMQ_Bus_Code1
                    // means paid.
                    case ePayWay.HMQ:
                        // No pause is taken before this call.
                        HMQBLL.ReturnOrderMaster HMQret = HMQPayBLL.HMQrefresh(queryPayMaster);
                        if (null != HMQret)
                        {
                            // Example: code HMQ0000 with a trade_state other than HMQ_Bus_Code1
                            // gives PaySUCCESS / PayPAYERROR. An order that is not yet finished is
                            // therefore reported as failed.
                            retQuery.return_code = string.Compare(HMQret.code, HMQCode.HMQ0000.ToString(), true) == 0 ? PayCode.PaySUCCESS : PayCode.PayPAYERROR;
                            retQuery.result_code = string.Compare(HMQret.trade_state, HMQTradeCode.HMQ_Bus_Code1, true) == 0 ? PayCode.PaySUCCESS : PayCode.PayPAYERROR;
                            retQuery.return_msg = HMQret.err_msg;
                            // trade_id is copied for every answered reply, whatever the outcome.
                            retQuery.ThreeOrderID = HMQret.trade_id;
                            retQuery.trade_state = PayCode.PaySUCCESS;
                            retQuery.messageCode = HMQret.code;
                            retQuery.errCode = HMQret.trade_state;
                        }
                        else
                        {
                            retQuery.return_code = PayCode.PayPAYERROR;
                            retQuery.result_code = PayCode.PayPAYERROR;
                            retQuery.trade_state = PayCode.PayPAYERROR;
                            retQuery.return_msg = "查询接口无返回信息";
                        }
                        return retQuery;
                    // The pay channel name is translated to this provider's own naming in
                    // PayChannelExent before the query is sent. Channels not listed here leave
                    // PayChannelExent as it was.
                    case ePayWay.FY:
                        // The channel is matched with a string switch, which is exact and
                        // case-sensitive. "wxpay" in lower case matches no case and leaves
                        // PayChannelExent unchanged.
                        string fyPayChannel = queryPayMaster.PayChannel;
                        switch (fyPayChannel)
                        {
                            case "WXPAY":
                                // This provider names WeChat "WECHAT", unlike HLB below, which
                                // keeps "WXPAY".
                                queryPayMaster.PayChannelExent = "WECHAT";
                                break;
                            case "ALIPAY":
                                queryPayMaster.PayChannelExent = "ALIPAY";
                                break;
                            case "UNIONPAY":
                                queryPayMaster.PayChannelExent = "UNIONPAY";
                                break;
                            case "YLPAY":
                                // YLPAY is sent to this provider as "BESTPAY".
                                queryPayMaster.PayChannelExent = "BESTPAY";
                                break;
                        }
                        // The one-second pause happens after the channel mapping and before the
                        // query.
                        Thread.Sleep(1000);
                        // FYquery is called after PayChannelExent has been set above, on the same
                        // request object it receives.
                        FYBLL.ReturnMaster FYRet = FYPayBLL.FYquery(queryPayMaster);
                        // Non-scan and scan orders share the same status mapping. The scan path
                        // also treats result_code "1010" as still paying before anything else is
                        // checked.
                        if (null != FYRet && null != FYRet.xml && (!queryPayMaster.isScan))
                        {
                            retQuery.return_code = string.Compare(FYRet.xml.result_code, FYERRORCode.FY000000.ToString(), true) == 0 ? PayCode.PaySUCCESS : PayCode.PayPAYERROR;
                            // trans_stat SUCCESS means paid. USERPAYING and NOTPAY both mean still
                            // paying, so an order the buyer has not yet opened is not failed.
                            retQuery.result_code = string.Compare(FYRet.xml.trans_stat, FYERRORCode.FYTrans_statSUCCESS.ToString(), true) == 0 ? PayCode.PaySUCCESS
                                : ((string.Compare(FYRet.xml.trans_stat, FYERRORCode.FYTrans_statUSERPAYING.ToString(), true) == 0 || string.Compare(FYRet.xml.trans_stat, FYERRORCode.FYTrans_statNOTPAY.ToString(), true) == 0) ? PayCode.PayUSERPAYING : PayCode.PayPAYERROR);
                            retQuery.trade_state = PayCode.PaySUCCESS;
                            // mchnt_order_no becomes ThreeOrderID, and the reply's own buyer_id
                            // field is copied to buyer_id.
                            retQuery.ThreeOrderID = FYRet.xml.mchnt_order_no;
                            retQuery.buyer_id = FYRet.xml.buyer_id;
                            retQuery.return_msg = FYRet.xml.result_msg;
                            retQuery.messageCode = FYRet.xml.result_code;
                            retQuery.errCode = FYRet.xml.trans_stat;
                            // The merchant id is taken from the FYP settings when
                            // isCustRechargeIsPBank is set, and from the FY settings otherwise.
                            // merchantId then becomes "mchId,PayOrder". For example, "1001" and
                            // order "A9" give "1001,A9".
                            string fymchId = queryPayMaster.isCustRechargeIsPBank ? APICommonData.FYPConfig.mchId.Trim() : APICommonData.FYConfig.mchId.Trim();
                            retQuery.merchantId = string.Format("{0},{1}", fymchId, queryPayMaster.PayOrder);
                        }
                        else if (null != FYRet && null != FYRet.xml && queryPayMaster.isScan)
                        {
                            // result_code "1010" on a scan order is read as still paying, whatever
                            // trans_stat says.
                            if (string.Compare(FYRet.xml.result_code, "1010", true) == 0)
                            {
                                retQuery.return_code = PayCode.PaySUCCESS;
                                retQuery.result_code = PayCode.PayUSERPAYING;
                                retQuery.trade_state = PayCode.PaySUCCESS;
                            }
                            else
                            {
                                // Apart from the "1010" shortcut, the scan mapping is the same as
                                // the non-scan one above. The only other difference is how the
                                // merchant id is picked.
                                retQuery.return_code = string.Compare(FYRet.xml.result_code, FYERRORCode.FY000000.ToString(), true) == 0 ? PayCode.PaySUCCESS : PayCode.PayPAYERROR;
                                retQuery.result_code = string.Compare(FYRet.xml.trans_stat, FYERRORCode.FYTrans_statSUCCESS.ToString(), true) == 0 ? PayCode.PaySUCCESS
                                    : ((string.Compare(FYRet.xml.trans_stat, FYERRORCode.FYTrans_statUSERPAYING.ToString(), true) == 0 || string.Compare(FYRet.xml.trans_stat, FYERRORCode.FYTrans_statNOTPAY.ToString(), true) == 0) ? PayCode.PayUSERPAYING : PayCode.PayPAYERROR);
                                retQuery.trade_state = PayCode.PaySUCCESS;
                                retQuery.ThreeOrderID = FYRet.xml.mchnt_order_no;
                                retQuery.buyer_id = FYRet.xml.buyer_id;
                                retQuery.return_msg = FYRet.xml.result_msg;
                                retQuery.messageCode = FYRet.xml.result_code;
                                retQuery.errCode = FYRet.xml.trans_stat;
                                // The scan path always uses the FY merchant settings and ignores
                                // isCustRechargeIsPBank.
                                retQuery.merchantId = string.Format("{0},{1}", APICommonData.FYConfig.mchId.Trim(), queryPayMaster.PayOrder);

                            }
                        }
                        else
                        {
                            // This branch also takes a reply whose xml block is null. That reply
                            // is reported the same way as no reply at all.
                            retQuery.return_code = PayCode.PayPAYERROR;
                            retQuery.result_code = PayCode.PayPAYERROR;
                            retQuery.trade_state = PayCode.PayPAYERROR;
                            retQuery.return_msg = "查询接口无返回信息";
                        }
                        return retQuery;
                    // Codes are compared against RSABusCode constants. This branch has no else for
                    // a null reply: a null SXFret returns the fresh result object with none of its
                    // codes set.
                    case ePayWay.SXF:
                        Thread.Sleep(1000);
                        ReturnSXFQueryMaster SXFret = SXFPayBLL.SXFtradeQuery(queryPayMaster);
                        if (null != SXFret)
                        {
                            // retRetMsg starts empty. It is replaced first by the outer msg, then
                            // by the respData messages when respData is present.
                            string retRetMsg = string.Empty;
                            // trade_state is set before any code is examined, so it is PaySUCCESS
                            // for every non-null reply.
                            retQuery.trade_state = PayCode.PaySUCCESS;
                            retQuery.messageCode = SXFret.code;
                            // return_code follows the outer code. The payment status comes only
                            // from respData.
                            retQuery.return_code = string.Compare(SXFret.code, RSABusCode.RSA_Bus_Code0000, true) == 0 ? PayCode.PaySUCCESS : PayCode.PayPAYERROR;
                            retRetMsg = SXFret.msg;
                            if (SXFret.respData != null)
                            {
                                // Paid needs bizCode RSA_Bus_Code0000 together with tranSts
                                // SUCCESS. PAYING with the same bizCode means still paying.
                                retQuery.result_code = (string.Compare(SXFret.respData.bizCode, RSABusCode.RSA_Bus_Code0000, true) == 0 && string.Compare(SXFret.respData.tranSts, RSABusCode.RSA_Bus_CodeSUCCESS, true) == 0) ? PayCode.PaySUCCESS
                                : (string.Compare(SXFret.respData.bizCode, RSABusCode.RSA_Bus_Code0000, true) == 0 && string.Compare(SXFret.respData.tranSts, RSABusCode.RSA_Bus_CodePAYING, true) == 0 ? PayCode.PayUSERPAYING : PayCode.PayPAYERROR);
                                // sxfUuid is copied for every reply that has respData, paid or
                                // not.
                                retQuery.ThreeOrderID = SXFret.respData.sxfUuid;
                                retQuery.errCode = SXFret.respData.bizCode;
                                // When respData is present its two messages replace the outer msg
                                // in return_msg.
                                retRetMsg = string.Format("{0},{1}", SXFret.respData.bizMsg, SXFret.respData.tradeMsg);
                            }
                            else
                            {
                                // Without respData the payment counts as failed even when
                                // return_code is PaySUCCESS. errCode and ThreeOrderID stay unset.
                                retQuery.result_code = PayCode.PayPAYERROR;
                            }
                            retQuery.return_msg = retRetMsg;
                        }
                        return retQuery;
                    // trxstatus TL0000 means paid. TL2000 and TL2008 both mean still paying.
                    case ePayWay.TL:
                        Thread.Sleep(2000);
                        ReturnTLMaster TLret = TLPayBLL.TLquery(queryPayMaster);
                        if (null != TLret)
                        {
                            // Example: retcode TLSUCCESS with trxstatus TL2008 gives PaySUCCESS /
                            // PayUSERPAYING. The same retcode with an unknown trxstatus gives
                            // PaySUCCESS / PayPAYERROR.
                            retQuery.return_code = string.Compare(TLret.retcode, TLCode.TLSUCCESS, true) == 0 ? PayCode.PaySUCCESS : PayCode.PayPAYERROR;
                            retQuery.result_code = string.Compare(TLret.trxstatus, TLCode.TL0000, true) == 0 ? PayCode.PaySUCCESS : (string.Compare(TLret.trxstatus, TLCode.TL2000, true) == 0 || string.Compare(TLret.trxstatus, TLCode.TL2008, true) == 0 ? PayCode.PayUSERPAYING : PayCode.PayPAYERROR);
                            retQuery.trade_state = PayCode.PaySUCCESS;
                            // errmsg and retmsg are joined with a comma. A missing part leaves an
                            // empty field beside the comma.
                            retQuery.return_msg = TLret.errmsg + "," + TLret.retmsg;
                            retQuery.messageCode = TLret.retcode;
                            retQuery.errCode = TLret.trxstatus;
                            // trxid is copied for every answered reply, and errCode keeps the raw
                            // trxstatus.
                            retQuery.ThreeOrderID = TLret.trxid;
                        }
                        else
                        {
                            retQuery.return_code = PayCode.PayPAYERROR;
                            retQuery.result_code = PayCode.PayPAYERROR;
                            retQuery.trade_state = PayCode.PayPAYERROR;
                            retQuery.return_msg = "查询接口无返回信息";
                        }
                        return retQuery;
                    // The code constants for this provider are named after WFT, but the mapping is
                    // this provider's own: status for return_code, and result_code with
                    // trade_state for the payment.
                    case ePayWay.YLJH:
                        Thread.Sleep(2000);
                        ReturnYLJHMaster YLJHret = YLJHPayBLL.YLJHquery(queryPayMaster);
                        if (null != YLJHret)
                        {
                            // return_code follows status alone, while result_code needs both
                            // result_code and trade_state from the reply. Example: status
                            // WFTCode0, result_code WFTCode0 and trade_state WFTCodeUSERPAYING
                            // gives PaySUCCESS / PayUSERPAYING.
                            retQuery.return_code = string.Compare(YLJHret.status, YLJHCode.WFTCode0, true) == 0 ? PayCode.PaySUCCESS : PayCode.PayPAYERROR;
                            retQuery.messageCode = YLJHret.status;
                            retQuery.errCode = YLJHret.message;
                            // Paid and still paying both need result_code WFTCode0. A good
                            // trade_state alone is not enough.
                            retQuery.result_code = (string.Compare(YLJHret.result_code, YLJHCode.WFTCode0, true) == 0 && string.Compare(YLJHret.trade_state, YLJHCode.WFTCodeSUCCESS, true) == 0) ? PayCode.PaySUCCESS
                                : ((string.Compare(YLJHret.result_code, YLJHCode.WFTCode0, true) == 0 && string.Compare(YLJHret.trade_state, YLJHCode.WFTCodeUSERPAYING, true) == 0) ? PayCode.PayUSERPAYING : PayCode.PayPAYERROR);
                            retQuery.trade_state = PayCode.PaySUCCESS;
                            retQuery.result_msg = YLJHret.err_msg;
                            retQuery.return_msg = YLJHret.trade_state_desc;
                            // transaction_id is copied for every answered reply, along with
                            // err_msg and trade_state_desc.
                            retQuery.ThreeOrderID = YLJHret.transaction_id;
                        }
                        else
                        {
                            retQuery.return_code = PayCode.PayPAYERROR;
                            retQuery.result_code = PayCode.PayPAYERROR;
                            retQuery.trade_state = PayCode.PayPAYERROR;
                            retQuery.return_msg = "查询接口无返回信息";
                        }
                        return retQuery;
                    // The reply carries a JSON text in response_content, and the fields are read
                    // from it. status TXYStatus0 means the query succeeded.
                    case ePayWay.TXY:
                        Thread.Sleep(3000);
                        // TXYquery_order returns a typed object, but only its response_content
                        // text is read. Every field below comes from that JSON.
                        ReturnTXYPayMaster TXYRet = TXYPayBLL.TXYquery_order(queryPayMaster);
                        if (null != TXYRet)
                        {
                            Newtonsoft.Json.Linq.JToken json = YHFPayHelper.ReadJSON(TXYRet.response_content);
                            string status = YHFPayHelper.JSON_SeleteNode(json, "status");
                            string current_trade_state = YHFPayHelper.JSON_SeleteNode(json, "current_trade_state");
                            string out_trade_no = YHFPayHelper.JSON_SeleteNode(json, "out_trade_no");
                            string trade_state_desc = YHFPayHelper.JSON_SeleteNode(json, "trade_state_desc");
                            string description = YHFPayHelper.JSON_SeleteNode(json, "description");
                            // The null test and IsNullOrEmpty together require a non-empty status
                            // before it is compared. The same guard is used for
                            // current_trade_state.
                            retQuery.return_code = (null != status && !string.IsNullOrEmpty(status) && string.Compare(status, TXYCode.TXYStatus0, true) == 0) ? PayCode.PaySUCCESS : PayCode.PayPAYERROR;
                            // current_trade_state TXYOrderState2 means paid. TXYOrderState9 and
                            // TXYOrderState4 both mean still paying.
                            retQuery.result_code = (null != current_trade_state && !string.IsNullOrEmpty(current_trade_state) && string.Compare(current_trade_state, TXYCode.TXYOrderState2, true) == 0)
                                ? PayCode.PaySUCCESS : (null != current_trade_state && !string.IsNullOrEmpty(current_trade_state) && (string.Compare(current_trade_state, TXYCode.TXYOrderState9, true) == 0 || string.Compare(current_trade_state, TXYCode.TXYOrderState4, true) == 0) ? PayCode.PayUSERPAYING : PayCode.PayPAYERROR);
                            retQuery.trade_state = PayCode.PaySUCCESS;
                            // description and trade_state_desc are joined with a comma. Example:
                            // "ok" and "paid" give "ok,paid", and a missing description gives
                            // ",paid".
                            retQuery.return_msg = description + "," + trade_state_desc;
                            retQuery.messageCode = status;
                            retQuery.errCode = current_trade_state;
                            // out_trade_no from the JSON becomes ThreeOrderID for every answered
                            // reply.
                            retQuery.ThreeOrderID = out_trade_no;
                        }
                        else
                        {
                            retQuery.return_code = PayCode.PayPAYERROR;
                            retQuery.result_code = PayCode.PayPAYERROR;
                            retQuery.trade_state = PayCode.PayPAYERROR;
                            // This provider's "no reply" message also asks the user to check the
                            // network, DNS, payment settings and that .NET Framework 4.5 is
                            // installed.
                            retQuery.return_msg = "查询接口无返回信息(请检查网络、DNS、支付参数是否存在问题及是否安装.net framework4.5版本)";
                        }
                        return retQuery;
                    // Only a non-empty text reply is parsed. A null or empty reply gives the
                    // network error message.
                    case ePayWay.JDJH:
                        Thread.Sleep(1500);
                        string JDJHret = JDJHPayBLL.JDJHquery(queryPayMaster);
                        if (null != JDJHret && !string.IsNullOrEmpty(JDJHret))
                        {
                            Newtonsoft.Json.Linq.JToken json = YHFPayHelper.ReadJSON(JDJHret);
                            string result = YHFPayHelper.JSON_SeleteNode(json, "result");
                            // result must equal JDJHCodeSuccess before status and payStatus are
                            // read at all. Otherwise the reply's errorCode and errorMsg are passed
                            // on as the failure.
                            if (null != result && !string.IsNullOrEmpty(result) && string.Compare(result, JDJHCode.JDJHCodeSuccess, true) == 0)
                            {
                                // return_code is fixed at PaySUCCESS once result matches, before
                                // status or payStatus is read.
                                retQuery.return_code = PayCode.PaySUCCESS;
                                string status = YHFPayHelper.JSON_SeleteNode(json, "status");
                                // Example: status null with payStatus JDJHCodeINIT fails the first
                                // two tests and matches the last, giving PayUSERPAYING. status
                                // JDJHCodeINIT with payStatus JDJHCodePAYING gives PayUSERPAYING
                                // through the middle test.
                                string payStatus = YHFPayHelper.JSON_SeleteNode(json, "payStatus");
                                // status JDJHCodeSuccess means paid. status JDJHCodeINIT with
                                // payStatus JDJHCodePAYING means still paying, and so does
                                // payStatus JDJHCodeINIT on its own. Anything else is an error.
                                retQuery.result_code = (null != status && !string.IsNullOrEmpty(status) && string.Compare(status, JDJHCode.JDJHCodeSuccess, true) == 0) ? PayCode.PaySUCCESS :
                                    (null != status && !string.IsNullOrEmpty(status) && null != payStatus && !string.IsNullOrEmpty(payStatus) && string.Compare(status, JDJHCode.JDJHCodeINIT, true) == 0 && string.Compare(payStatus, JDJHCode.JDJHCodePAYING, true) == 0) ? PayCode.PayUSERPAYING :
                                    (string.Compare(payStatus, JDJHCode.JDJHCodeINIT, true) == 0 ? PayCode.PayUSERPAYING : PayCode.PayPAYERROR);
                                retQuery.trade_state = PayCode.PaySUCCESS;
                                string retMsg = YHFPayHelper.JSON_SeleteNode(json, "payRemark");
                                // messageCode and errCode both hold "status,payStatus". For
                                // example, "INIT" and "PAYING" give "INIT,PAYING".
                                retQuery.messageCode = string.Format("{0},{1}", status, payStatus);
                                retQuery.return_msg = retMsg;
                                retQuery.errCode = string.Format("{0},{1}", status, payStatus);
                                // bankOutTradeNum becomes ThreeOrderID for every reply whose
                                // result matched.
                                string retTOrderNo = YHFPayHelper.JSON_SeleteNode(json, "bankOutTradeNum");
                                retQuery.ThreeOrderID = retTOrderNo;
                            }
                            else
                            {
                                retQuery.return_code = PayCode.PayPAYERROR;
                                retQuery.result_code = PayCode.PayPAYERROR;
                                retQuery.trade_state = PayCode.PayPAYERROR;
                                string errendMsg = YHFPayHelper.JSON_SeleteNode(json, "errorCode");
                                string errendMsgMsg = YHFPayHelper.JSON_SeleteNode(json, "errorMsg");
                                // On this path errorCode goes to messageCode, not errCode, and
                                // errorMsg goes to return_msg.
                                retQuery.messageCode = errendMsg;
                                retQuery.return_msg = errendMsgMsg;
                            }
                        }
                        else
                        {
                            retQuery.return_code = PayCode.PayPAYERROR;
                            retQuery.result_code = PayCode.PayPAYERROR;
                            retQuery.trade_state = PayCode.PayPAYERROR;
                            // This case's no-reply text adds a hint to check the network, DNS and
                            // payment settings.
                            retQuery.return_msg = "查询接口无返回信息(请检查网络、DNS、支付参数是否存在问题)";
                        }
                        return retQuery;
                    // The order number passed back is the caller's QueryOrder. The failure message
                    // also tells the user to press the query button by hand to get the order
                    // status.
                    case ePayWay.XXH:
                        Thread.Sleep(1000);
                        // The reply type comes from XABLL, but the query goes through
                        // XAPayNewBLLL, a separate class from the XAPayBLL used by the XH group.
                        XABLL.ReturnOrderMaster XXHRet = XAPayNewBLLL.XXAquery(queryPayMaster);
                        if (null != XXHRet)
                        {
                            // code XAPay200 gives return_code PaySUCCESS. The XH group tests
                            // XAPay00 instead, so the two XA queries accept different codes.
                            retQuery.return_code = string.Compare(XXHRet.code, XACode.XAPay200, true) == 0 ? PayCode.PaySUCCESS : PayCode.PayPAYERROR;
                            retQuery.trade_state = PayCode.PaySUCCESS;
                            // orderStatus XAPay0 means paid and XAPay3 means still paying. Both
                            // need the data block to be present.
                            retQuery.result_code = (null != XXHRet.data && string.Compare(XXHRet.data.orderStatus, XACode.XAPay0, true) == 0) ? PayCode.PaySUCCESS
                                : ((null != XXHRet.data && string.Compare(XXHRet.data.orderStatus, XACode.XAPay3, true) == 0) ? PayCode.PayUSERPAYING : PayCode.PayPAYERROR);
                            string retOrderMsg = null != XXHRet.data ? XXHRet.data.orderMesg : string.Empty;
                            // Example: message "ok" with orderMesg "paid" gives "ok,paid". With no
                            // data block it gives "ok," because orderMesg falls back to empty.
                            retQuery.return_msg = string.Format("{0},{1}", XXHRet.message, retOrderMsg);
                            retQuery.messageCode = XXHRet.code;
                            // errCode falls back to the outer code when there is no data block.
                            retQuery.errCode = null != XXHRet.data ? XXHRet.data.orderStatus : XXHRet.code;
                            retQuery.ThreeOrderID = queryPayMaster.QueryOrder;
                        }
                        else
                        {
                            retQuery.return_code = PayCode.PayPAYERROR;
                            retQuery.result_code = PayCode.PayPAYERROR;
                            retQuery.trade_state = PayCode.PayPAYERROR;
                            retQuery.return_msg = "查询接口无返回信息(请检查网络、DNS、支付参数是否存在问题),手动点击查询订单获取订单状态";
                        }
                        return retQuery;
                    // The SDK reports a numeric code. It is turned into text to compare with
                    // KDBCode200, and on mismatch that number text itself becomes return_code
                    // instead of PayPAYERROR.
                    case ePayWay.KDB:
                        Thread.Sleep(1500);
                        // The SDK result wraps a TradeInfoOutDto together with Code, Successed and
                        // Message.
                        OpResult<TradeInfoOutDto> KDBret = KDBPaySDKBLL.KDBquery(queryPayMaster);
                        if (null != KDBret)
                        {
                            retQuery.return_code = string.Compare(KDBret.Code.ToString(), KDBCode.KDBCode200, true) == 0 ? PayCode.PaySUCCESS : KDBret.Code.ToString();
                            // Paid and still paying both need Successed to be true. TradeState is
                            // turned into text and compared with KDBCode3 (paid) or KDBCode1
                            // (still paying).
                            retQuery.result_code = (KDBret.Successed && string.Compare(KDBret.Data.TradeState.ToString(), KDBCode.KDBCode3, true) == 0) ? PayCode.PaySUCCESS
                                : (KDBret.Successed && string.Compare(KDBret.Data.TradeState.ToString(), KDBCode.KDBCode1, true) == 0) ? PayCode.PayUSERPAYING : PayCode.PayPAYERROR;
                            // result_code above reaches Data.TradeState only when Successed is
                            // true. This line guards Data itself before reading it.
                            retQuery.errCode = null != KDBret.Data ? KDBret.Data.TradeState.ToString() : string.Empty;
                            retQuery.trade_state = PayCode.PaySUCCESS;
                            retQuery.result_msg = KDBret.Message;
                            // OrderId comes from Data when Data is present, and ThreeOrderID is
                            // empty otherwise.
                            retQuery.ThreeOrderID = null != KDBret.Data ? KDBret.Data.OrderId : string.Empty;
                        }
                        else
                        {
                            retQuery.return_code = PayCode.PayPAYERROR;
                            retQuery.result_code = PayCode.PayPAYERROR;
                            retQuery.trade_state = PayCode.PayPAYERROR;
                            retQuery.return_msg = "查询接口无返回信息";
                        }
                        return retQuery;
                    // return_code JLJHreturnCode01 means the query succeeded. result_code
                    // JLJHresultCode01 means paid and JLJHresultCode03 means still paying.
                    case ePayWay.JLJH:
                        Thread.Sleep(1000);
                        JLJHBLL.ReturnPayMaster JLJHRet = JLJHPayBLL.JLJHquery(queryPayMaster);
                        if (null != JLJHRet)
                        {
                            // Example: return_code JLJHreturnCode01 with result_code
                            // JLJHresultCode03 gives PaySUCCESS / PayUSERPAYING. Any other
                            // result_code gives PayPAYERROR.
                            retQuery.return_code = string.Compare(JLJHRet.return_code, JLJHCode.JLJHreturnCode01, true) == 0 ? PayCode.PaySUCCESS : PayCode.PayPAYERROR;
                            retQuery.trade_state = PayCode.PaySUCCESS;
                            retQuery.result_code = string.Compare(JLJHRet.result_code, JLJHCode.JLJHresultCode01, true) == 0 ? PayCode.PaySUCCESS : (string.Compare(JLJHRet.result_code, JLJHCode.JLJHresultCode03, true) == 0 ? PayCode.PayUSERPAYING : PayCode.PayPAYERROR);
                            retQuery.messageCode = JLJHRet.return_code;
                            retQuery.errCode = JLJHRet.result_code;
                            retQuery.return_msg = JLJHRet.return_msg;
                            // out_trade_no is copied for every answered reply.
                            retQuery.ThreeOrderID = JLJHRet.out_trade_no;
                        }
                        else
                        {
                            retQuery.return_code = PayCode.PayPAYERROR;
                            retQuery.result_code = PayCode.PayPAYERROR;
                            retQuery.trade_state = PayCode.PayPAYERROR;
                            retQuery.return_msg = "查询接口无返回信息";
                        }
                        return retQuery;
                    // orderStatus NSorSta3 means paid.
                    case ePayWay.NS:
                        Thread.Sleep(1000);
                        ReturnNSMaster NSRet = NSPayBLL.NSorderQuery(queryPayMaster);
                        if (null != NSRet)
                        {
                            // resultCode NSresult00 decides return_code, apart from orderStatus.
                            retQuery.return_code = string.Compare(NSRet.resultCode, NSCode.NSresult00, true) == 0 ? PayCode.PaySUCCESS : PayCode.PayPAYERROR;
                            retQuery.trade_state = PayCode.PaySUCCESS;
                            // NSorSta2, or a reply orderStatus that parses to 1 or less or to more
                            // than 8, means still paying. Any other status is an error.
                            retQuery.result_code = string.Compare(NSRet.orderStatus, NSCode.NSorSta3, true) == 0 ? PayCode.PaySUCCESS : (string.Compare(NSRet.orderStatus, NSCode.NSorSta2, true) == 0 || TData.DataParse.GetDecimal(NSRet.orderStatus) <= 1 || TData.DataParse.GetDecimal(NSRet.orderStatus) > 8 ? PayCode.PayUSERPAYING : PayCode.PayPAYERROR);
                            retQuery.messageCode = NSRet.resultCode;
                            // errCode keeps the raw orderStatus that the numeric tests above were
                            // applied to.
                            retQuery.errCode = NSRet.orderStatus;
                            // return_msg is set here and then overwritten two lines down with the
                            // message and the error description joined.
                            retQuery.return_msg = NSRet.resultMessage;
                            string retErrDesc = NSRet.errorDesc != null ? NSRet.errorDesc : string.Empty;
                            // Example: resultMessage "ok" with a null errorDesc gives "ok,", since
                            // errorDesc was first replaced by an empty string.
                            retQuery.return_msg = NSRet.resultMessage + "," + retErrDesc;
                            // itpOrderId is copied for every answered reply.
                            retQuery.ThreeOrderID = NSRet.itpOrderId;
                        }
                        else
                        {
                            retQuery.return_code = PayCode.PayPAYERROR;
                            retQuery.result_code = PayCode.PayPAYERROR;
                            retQuery.trade_state = PayCode.PayPAYERROR;
                            retQuery.return_msg = "查询接口无返回信息";
                        }
                        return retQuery;
                    // return_code is always PaySUCCESS once a reply arrives. retCode alone decides
                    // the outcome: NLKLretCode000000 means paid and NLKretCodePT00C0 means still
                    // paying.
                    case ePayWay.NLKL:
                        Thread.Sleep(1500);
                        // This query uses LKLPayApiBLL and its returnPayMaster reply. The LKL case
                        // further down uses LKLPayNewBLL and a different reply type.
                        returnPayMaster NLKLRet = LKLPayApiBLL.XLKLquery(queryPayMaster);
                        if (null != NLKLRet)
                        {
                            retQuery.return_code = PayCode.PaySUCCESS;
                            retQuery.result_code = string.Compare(NLKLRet.retCode, LKLCode.NLKLretCode000000, true) == 0 ? PayCode.PaySUCCESS
                                : (string.Compare(NLKLRet.retCode, LKLCode.NLKretCodePT00C0, true) == 0 ? PayCode.PayUSERPAYING : PayCode.PayPAYERROR);
                            // Only errCode keeps the raw retCode, and messageCode stays unset.
                            retQuery.errCode = NLKLRet.retCode;
                            retQuery.trade_state = PayCode.PaySUCCESS;
                            retQuery.result_msg = NLKLRet.retMsg;
                            // tradeNo comes from respData when respData is present, and
                            // ThreeOrderID is empty otherwise.
                            retQuery.ThreeOrderID = null != NLKLRet.respData ? NLKLRet.respData.tradeNo : string.Empty;
                        }
                        else
                        {
                            retQuery.return_code = PayCode.PayPAYERROR;
                            retQuery.result_code = PayCode.PayPAYERROR;
                            retQuery.trade_state = PayCode.PayPAYERROR;
                            retQuery.return_msg = "查询接口无返回信息";
                        }
                        return retQuery;
                    // status JFstatus1 means paid and JFstatus0 means still paying.
                    case ePayWay.JFZF:
                        Thread.Sleep(2000);
                        JFBLL.ReturnPayMaster JFRet = JFPayBLL.JFquery(queryPayMaster);
                        if (null != JFRet)
                        {
                            // Example: code JFCode0 with status JFstatus0 gives PaySUCCESS /
                            // PayUSERPAYING. A good code with status JFstatus1 gives PaySUCCESS /
                            // PaySUCCESS.
                            retQuery.return_code = string.Compare(JFRet.code, JFCode.JFCode0, true) == 0 ? PayCode.PaySUCCESS : PayCode.PayPAYERROR;
                            retQuery.result_code = string.Compare(JFRet.status, JFCode.JFstatus1, true) == 0 ? PayCode.PaySUCCESS : (string.Compare(JFRet.status, JFCode.JFstatus0, true) == 0 ? PayCode.PayUSERPAYING : PayCode.PayPAYERROR);
                            // errCode holds code, the query-level value, not the payment status.
                            retQuery.errCode = JFRet.code;
                            retQuery.trade_state = PayCode.PaySUCCESS;
                            retQuery.result_msg = JFRet.msg;
                            // tradeId is copied for every answered reply.
                            retQuery.ThreeOrderID = JFRet.tradeId;
                        }
                        else
                        {
                            retQuery.return_code = PayCode.PayPAYERROR;
                            retQuery.result_code = PayCode.PayPAYERROR;
                            retQuery.trade_state = PayCode.PayPAYERROR;
                            retQuery.return_msg = "查询接口无返回信息";
                        }
                        return retQuery;
                    // pay_status XXFState3 means paid. XXFState1 and XXFState2 both mean still
                    // paying.
                    case ePayWay.XXF:
                        Thread.Sleep(2000);
                        ReturnconfirmMaster XXFRet = XXFPayBLL.XXFquery(queryPayMaster);
                        if (null != XXFRet)
                        {
                            // respcd XXFrespcd0000 decides return_code on its own.
                            retQuery.return_code = string.Compare(XXFRet.respcd, XXFCode.XXFrespcd0000, true) == 0 ? PayCode.PaySUCCESS : PayCode.PayPAYERROR;
                            // Example: pay_status XXFState2 gives PayUSERPAYING. A reply without a
                            // data block gives PayPAYERROR even when respcd is good.
                            retQuery.result_code = (XXFRet.data != null && string.Compare(XXFRet.data.pay_status, XXFCode.XXFState3, true) == 0) ? PayCode.PaySUCCESS :
                                (XXFRet.data != null && (string.Compare(XXFRet.data.pay_status, XXFCode.XXFState1, true) == 0 ||
                                string.Compare(XXFRet.data.pay_status, XXFCode.XXFState2, true) == 0)) ? PayCode.PayUSERPAYING : PayCode.PayPAYERROR;
                            retQuery.errCode = XXFRet.respcd;
                            retQuery.trade_state = PayCode.PaySUCCESS;
                            // result_msg reads data.pay_status_desc with the same data null check
                            // used on the lines around it.
                            retQuery.result_msg = XXFRet.respmsg + "," + (null != XXFRet.data ? XXFRet.data.pay_status_desc : string.Empty);
                            // trade_id comes from data when data is present, and ThreeOrderID is
                            // empty otherwise.
                            retQuery.ThreeOrderID = null != XXFRet.data ? XXFRet.data.trade_id : string.Empty;
                        }
                        else
                        {
                            retQuery.return_code = PayCode.PayPAYERROR;
                            retQuery.result_code = PayCode.PayPAYERROR;
                            retQuery.trade_state = PayCode.PayPAYERROR;
                            retQuery.return_msg = "查询接口无返回信息";
                        }
                        return retQuery;
                    // The reply is JSON whose Data node is itself a JSON string. It is parsed
                    // twice: once for the outer object and once for Data.
                    case ePayWay.NYYH:
                        Thread.Sleep(1000);
                        // The reply is one JSON string. An empty string is treated the same as no
                        // reply.
                        String strRetData = NYYHPayBLL.NYYHquery(queryPayMaster);
                        if (null != strRetData && !string.IsNullOrEmpty(strRetData))
                        {
                            Newtonsoft.Json.Linq.JToken json = YHFPayHelper.ReadJSON(strRetData);
                            // The text of the Data node is parsed a second time into jtoken, and
                            // every field below except ErrorMessage is read from it.
                            Newtonsoft.Json.Linq.JToken jtoken = YHFPayHelper.ReadJSON(YHFPayHelper.JSON_SeleteNode(json, "Data"));
                            string Status = YHFPayHelper.JSON_SeleteNode(jtoken, "Status");
                            string ReturnCode = YHFPayHelper.JSON_SeleteNode(jtoken, "ReturnCode");
                            string retCodes = YHFPayHelper.JSON_SeleteNode(jtoken, "code");
                            string retMsgs = YHFPayHelper.JSON_SeleteNode(jtoken, "msg");
                            string retMsg = YHFPayHelper.JSON_SeleteNode(jtoken, "message");
                            string ThreeOderid = YHFPayHelper.JSON_SeleteNode(jtoken, "OrderNo");
                            string retError = YHFPayHelper.JSON_SeleteNode(jtoken, "errorCode");
                            // ErrorMessage is read from the outer object, while the other fields
                            // come from the inner Data object.
                            string retErrorMsg = YHFPayHelper.JSON_SeleteNode(json, "ErrorMessage");
                            // Define5 and Define6 hold OrderDate and OrderTime, which are joined
                            // into Define1 further down.
                            string Define5 = YHFPayHelper.JSON_SeleteNode(jtoken, "OrderDate");
                            string Define6 = YHFPayHelper.JSON_SeleteNode(jtoken, "OrderTime");

                            // The inner code must be "0" before the order status is used. Any
                            // other value is treated as a failed query.
                            if (retCodes != null && !string.IsNullOrEmpty(retCodes) && string.Compare(retCodes, "0", true) == 0)
                            {
                                // The inner code must be "0" before ReturnCode decides
                                // return_code. Example: code "0", ReturnCode NYYHReturnCode0000
                                // and Status NYYHStatus02 give PaySUCCESS / PayUSERPAYING.
                                retQuery.return_code = ReturnCode != "" && !string.IsNullOrEmpty(ReturnCode) && string.Compare(ReturnCode, NYYHCode.NYYHReturnCode0000, true) == 0 ? PayCode.PaySUCCESS : PayCode.PayPAYERROR;
                                // Status NYYHStatus04 or NYYHStatus03 means paid. NYYHStatus01 or
                                // NYYHStatus02 means still paying.
                                retQuery.result_code = (Status != "" && !string.IsNullOrEmpty(Status) && (string.Compare(Status, NYYHCode.NYYHStatus04, true) == 0 || string.Compare(Status, NYYHCode.NYYHStatus03, true) == 0)) ? PayCode.PaySUCCESS
                                    : ((Status != "" && !string.IsNullOrEmpty(Status) && (string.Compare(Status, NYYHCode.NYYHStatus01, true) == 0 || string.Compare(Status, NYYHCode.NYYHStatus02, true) == 0)) ? PayCode.PayUSERPAYING : PayCode.PayPAYERROR);
                                // errCode holds ReturnCode and Status joined by a comma.
                                retQuery.errCode = string.Format("{0},{1}", ReturnCode, Status);
                                retQuery.trade_state = PayCode.PaySUCCESS;
                                // Status "99" replaces the provider's message with the fixed text
                                // "交易失败" (transaction failed).
                                retQuery.result_msg = Status != "" && !string.IsNullOrEmpty(Status) && string.Compare(Status, "99", true) == 0 ? "交易失败" : retMsg;
                                // OrderNo from the inner Data object becomes ThreeOrderID for
                                // every reply whose code is "0".
                                retQuery.ThreeOrderID = ThreeOderid;
                                // Define1 carries the provider's order date and time, joined with
                                // a comma.
                                retQuery.Define1 = Define5 + "," + Define6;
                            }
                            else
                            {
                                // When the inner code is not "0", the reply is treated like a
                                // failed query, with trade_state PayPAYERROR.
                                retQuery.return_code = PayCode.PayPAYERROR;
                                retQuery.result_code = PayCode.PayPAYERROR;
                                retQuery.trade_state = PayCode.PayPAYERROR;
                                retQuery.errCode = retError;
                                // msg from the inner Data object and ErrorMessage from the outer
                                // object are joined with a comma.
                                retQuery.return_msg = string.Format("{0},{1}", retMsgs, retErrorMsg);
                            }
                        }
                        else
                        {
                            retQuery.return_code = PayCode.PayPAYERROR;
                            retQuery.result_code = PayCode.PayPAYERROR;
                            retQuery.trade_state = PayCode.PayPAYERROR;
                            retQuery.return_msg = "查询接口无返回信息";
                        }
                        return retQuery;
                    // The FB and FBPOS pay ways share this query and its mapping.
                    case ePayWay.FB:
                    case ePayWay.FBPOS:
                        // No pause is taken before this query, for either FB or FBPOS.
                        returnFBPayMaster FBret = FBPayBLL.FBquery(queryPayMaster);
                        if (null != FBret)
                        {
                            // Example: result_code FBresult_code with data.trade_state
                            // FBorderUSERPAYING gives PaySUCCESS / PayUSERPAYING.
                            retQuery.return_code = string.Compare(FBret.result_code, FBCode.FBresult_code, true) == 0 ? PayCode.PaySUCCESS : PayCode.PayPAYERROR;
                            // trade_state FBorderSUCCESS means paid and FBorderUSERPAYING means
                            // still paying. A missing data block gives an error.
                            retQuery.result_code = FBret.data != null && string.Compare(FBret.data.trade_state, FBCode.FBorderSUCCESS, true) == 0 ? PayCode.PaySUCCESS : (FBret.data != null && string.Compare(FBret.data.trade_state, FBCode.FBorderUSERPAYING, true) == 0 ? PayCode.PayUSERPAYING : PayCode.PayPAYERROR);
                            // errCode holds the outer result_code, not the data block's
                            // trade_state.
                            retQuery.errCode = FBret.result_code;
                            retQuery.trade_state = PayCode.PaySUCCESS;
                            retQuery.return_msg = FBret.result_message;
                            // order_sn comes from data when data is present, and ThreeOrderID is
                            // empty otherwise.
                            retQuery.ThreeOrderID = FBret.data != null ? FBret.data.order_sn : string.Empty;
                            // buyer_id carries the provider's trade number.
                            retQuery.buyer_id = FBret.data != null ? FBret.data.trade_no : string.Empty;
                        }
                        else
                        {
                            retQuery.return_code = PayCode.PayPAYERROR;
                            retQuery.result_code = PayCode.PayPAYERROR;
                            retQuery.trade_state = PayCode.PayPAYERROR;
                            retQuery.return_msg = "查询接口无返回信息";
                        }
                        return retQuery;
                    case ePayWay.KDLQ:
                        // The second argument is passed as false on every call from here.
                        returnKDLQPayMaster KDLQret = KDLQPayBLL.KDLQquery(queryPayMaster, false);
                        if (null != KDLQret)
                        {
                            // Example: code KDLQCode00 with payStatus KDLQpayStatusI gives
                            // PaySUCCESS / PayUSERPAYING. A missing data block gives PayPAYERROR.
                            retQuery.return_code = string.Compare(KDLQret.code, KDLQCode.KDLQCode00, true) == 0 ? PayCode.PaySUCCESS : PayCode.PayPAYERROR;
                            // payStatus KDLQpayStatusP means paid and KDLQpayStatusI means still
                            // paying.
                            retQuery.result_code = KDLQret.data != null && string.Compare(KDLQret.data.payStatus, KDLQCode.KDLQpayStatusP, true) == 0 ? PayCode.PaySUCCESS : (KDLQret.data != null && string.Compare(KDLQret.data.payStatus, KDLQCode.KDLQpayStatusI, true) == 0 ? PayCode.PayUSERPAYING : PayCode.PayPAYERROR);
                            // errCode keeps the raw outer code.
                            retQuery.errCode = KDLQret.code;
                            retQuery.trade_state = PayCode.PaySUCCESS;
                            retQuery.return_msg = KDLQret.message;
                            // outChannelNo comes from data when data is present, and ThreeOrderID
                            // is empty otherwise.
                            retQuery.ThreeOrderID = KDLQret.data != null ? KDLQret.data.outChannelNo : string.Empty;
                        }
                        else
                        {
                            retQuery.return_code = PayCode.PayPAYERROR;
                            retQuery.result_code = PayCode.PayPAYERROR;
                            retQuery.trade_state = PayCode.PayPAYERROR;
                            retQuery.return_msg = "查询接口无返回信息";
                        }
                        return retQuery;
                    // This provider returns a string dictionary. A code that does not match is
                    // passed on raw in return_code or result_code instead of being mapped to
                    // PayPAYERROR.
                    case ePayWay.SDD:
                        // The dictionary holds strings, so the ToString calls below return the
                        // stored text unchanged.
                        Dictionary<string, string> SDDRet = SDDPayBLL.SDDquery(queryPayMaster);
                        if (null != SDDRet)
                        {
                            string returnCode = SDDRet.ContainsKey("returnCode") ? SDDRet["returnCode"].ToString() : string.Empty;
                            string result = SDDRet.ContainsKey("result") ? SDDRet["result"].ToString() : string.Empty;
                            // For example, a returnCode other than SDDReCodeMCA00000 is copied
                            // into return_code as it is.
                            retQuery.return_code = string.Compare(returnCode, SDDCode.SDDReCodeMCA00000, true) == 0 ? PayCode.PaySUCCESS : returnCode;
                            // result SDDresultS means paid and SDDresultA means still paying. Any
                            // other result text is copied into result_code as it is, so callers
                            // see a value that is not a PayCode.
                            retQuery.result_code = string.Compare(result, SDDCode.SDDresultS, true) == 0 ? PayCode.PaySUCCESS : (string.Compare(result, SDDCode.SDDresultA, true) == 0 ? PayCode.PayUSERPAYING : result);
                            // trade_state is PaySUCCESS for every answered reply. errCode and
                            // messageCode are not set on this path.
                            retQuery.trade_state = PayCode.PaySUCCESS;
                            // oOrderId is copied for every answered reply and becomes empty when
                            // the key is missing.
                            retQuery.ThreeOrderID = SDDRet.ContainsKey("oOrderId") ? SDDRet["oOrderId"].ToString() : string.Empty;
                            // The message is URL-decoded before it is stored.
                            retQuery.return_msg = SDDRet.ContainsKey("returnMessage") ? HttpUtility.UrlDecode(SDDRet["returnMessage"].ToString()) : string.Empty;
                        }
                        else
                        {
                            retQuery.return_code = PayCode.PayPAYERROR;
                            retQuery.result_code = PayCode.PayPAYERROR;
                            retQuery.trade_state = PayCode.PayPAYERROR;
                            retQuery.return_msg = "查询接口无返回信息";
                        }
                        return retQuery;
                    // Three trade_status values count as still paying: ABNORMALITY, PROCESS and
                    // WAIT_BUYER_PAY. An irregular order is therefore polled again and not failed.
                    case ePayWay.YS:
                        // A reply object without ysepay_online_trade_query_response is reported as
                        // no reply, the same as a null reply.
                        returnQueryMaster YSRet = YSPayBLL.YSquery(queryPayMaster);
                        if (null != YSRet && null != YSRet.ysepay_online_trade_query_response)
                        {
                            // Example: code YSCode10000 with trade_status YStradePROCESS gives
                            // PaySUCCESS / PayUSERPAYING.
                            retQuery.return_code = string.Compare(YSRet.ysepay_online_trade_query_response.code, YSCode.YSCode10000, true) == 0 ? PayCode.PaySUCCESS : PayCode.PayPAYERROR;
                            retQuery.result_code = string.Compare(YSRet.ysepay_online_trade_query_response.trade_status, YSCode.YStradeSUCCESS, true) == 0 ? PayCode.PaySUCCESS : ((string.Compare(YSRet.ysepay_online_trade_query_response.trade_status, YSCode.YStradeABNORMALITY, true) == 0 || string.Compare(YSRet.ysepay_online_trade_query_response.trade_status, YSCode.YStradePROCESS, true) == 0 || string.Compare(YSRet.ysepay_online_trade_query_response.trade_status, YSCode.YStradeWAIT_BUYER_PAY, true) == 0) ? PayCode.PayUSERPAYING : PayCode.PayPAYERROR);
                            // errCode holds code and trade_status joined by a comma.
                            retQuery.errCode = string.Format("{0},{1}", YSRet.ysepay_online_trade_query_response.code, YSRet.ysepay_online_trade_query_response.trade_status);
                            retQuery.trade_state = PayCode.PaySUCCESS;
                            retQuery.return_msg = YSRet.ysepay_online_trade_query_response.msg;
                            // out_trade_no is copied for every answered reply.
                            retQuery.ThreeOrderID = YSRet.ysepay_online_trade_query_response.out_trade_no;
                            // buyer_id is the caller's own Define1, echoed back unchanged.
                            retQuery.buyer_id = queryPayMaster.Define1;
                        }
                        else
                        {
                            retQuery.return_code = PayCode.PayPAYERROR;
                            retQuery.result_code = PayCode.PayPAYERROR;
                            retQuery.trade_state = PayCode.PayPAYERROR;
                            retQuery.return_msg = "查询接口无返回信息";
                        }
                        return retQuery;
                    // state TGstate0 means paid. TGstate4, or no state at all, means still paying.
                    case ePayWay.TG:
                        Thread.Sleep(2000);
                        // The reply is JSON text. Both null and empty text are treated as no
                        // reply.
                        string TGret = TGPayBLL.TGorderQuery(queryPayMaster);
                        if (null != TGret && !string.IsNullOrEmpty(TGret))
                        {
                            Newtonsoft.Json.Linq.JToken json = YHFPayHelper.ReadJSON(TGret);
                            string retState = YHFPayHelper.JSON_SeleteNode(json, "state");
                            string retMsg = YHFPayHelper.JSON_SeleteNode(json, "message");
                            string retStatus = YHFPayHelper.JSON_SeleteNode(json, "status");
                            string retUpOrderid = YHFPayHelper.JSON_SeleteNode(json, "upOrderId");
                            // Example: status TGstatus100 with state TGstate4 gives PaySUCCESS /
                            // PayUSERPAYING. A state other than TGstate0 or TGstate4 gives
                            // PayPAYERROR.
                            retQuery.return_code = string.Compare(retStatus, TGCode.TGstatus100, true) == 0 ? PayCode.PaySUCCESS : PayCode.PayPAYERROR;
                            retQuery.result_code = string.Compare(retState, TGCode.TGstate0, true) == 0 ? PayCode.PaySUCCESS
                                : ((string.Compare(retState, TGCode.TGstate4, true) == 0 || retState == null) ? PayCode.PayUSERPAYING : PayCode.PayPAYERROR);
                            // errCode is "state,status". A null state gives an empty field before
                            // the comma, since string.Format writes null as empty text.
                            retQuery.errCode = string.Format("{0},{1}", retState, retStatus);
                            retQuery.trade_state = PayCode.PaySUCCESS;
                            retQuery.return_msg = retMsg;
                            // upOrderId becomes ThreeOrderID for every answered reply.
                            retQuery.ThreeOrderID = retUpOrderid;
                        }
                        else
                        {
                            retQuery.return_code = PayCode.PayPAYERROR;
                            retQuery.result_code = PayCode.PayPAYERROR;
                            retQuery.trade_state = PayCode.PayPAYERROR;
                            retQuery.return_msg = "查询接口无返回信息";
                        }
                        return retQuery;
                    // A return_code other than ICBCreturn0 is copied into the result's return_code
                    // as it is. pay_status ICBCpay_status1 means paid and ICBCpay_status0 means
                    // still paying.
                    case ePayWay.ICBC:
                        // No pause is taken before this query. The reply must carry
                        // response_biz_content, or it counts as no reply.
                        returnICBCPayMaster ICBCRet = ICBCPayBLL.ICBCpaystatus(queryPayMaster);
                        if (null != ICBCRet && null != ICBCRet.response_biz_content)
                        {
                            retQuery.return_code = string.Compare(ICBCRet.response_biz_content.return_code, ICBCCode.ICBCreturn0, true) == 0 ? PayCode.PaySUCCESS : ICBCRet.response_biz_content.return_code;
                            // Example: pay_status ICBCpay_status0 gives PayUSERPAYING, and any
                            // value other than ICBCpay_status1 or ICBCpay_status0 gives
                            // PayPAYERROR.
                            retQuery.result_code = string.Compare(ICBCRet.response_biz_content.pay_status, ICBCCode.ICBCpay_status1, true) == 0 ? PayCode.PaySUCCESS : (string.Compare(ICBCRet.response_biz_content.pay_status, ICBCCode.ICBCpay_status0, true) == 0 ?
                                PayCode.PayUSERPAYING : PayCode.PayPAYERROR);
                            retQuery.trade_state = PayCode.PaySUCCESS;
                            // errCode holds return_code and pay_status joined by a comma.
                            retQuery.errCode = string.Format("{0},{1}", ICBCRet.response_biz_content.return_code, ICBCRet.response_biz_content.pay_status);
                            // order_id is copied for every answered reply.
                            retQuery.ThreeOrderID = ICBCRet.response_biz_content.order_id;
                            retQuery.return_msg = ICBCRet.response_biz_content.return_msg;
                        }
                        else
                        {
                            retQuery.return_code = PayCode.PayPAYERROR;
                            retQuery.result_code = PayCode.PayPAYERROR;
                            retQuery.trade_state = PayCode.PayPAYERROR;
                            retQuery.return_msg = "查询接口无返回信息";
                        }
                        return retQuery;
                    // The repeated null test has the same effect as one check.
                    case ePayWay.YZZF:
                        Thread.Sleep(2000);
                        YZZFBLL.ReturnQueryMaster YZZFRet = YZZFPayBLL.YZZFquery(queryPayMaster);
                        // Paid needs result_code, status and trade_state all good. transaction_id
                        // is passed back for both paid and still-paying replies.
                        if (null != YZZFRet && YZZFRet != null && string.Compare(YZZFRet.result_code, YZZFCode.YZZFsucode0, true) == 0 && string.Compare(YZZFRet.status, YZZFCode.YZZFstatus0, true) == 0 && string.Compare(YZZFRet.trade_state, YZZFCode.YZZFstateSUCCESS, true) == 0)
                        {
                            retQuery.return_code = PayCode.PaySUCCESS;
                            retQuery.result_code = PayCode.PaySUCCESS;
                            retQuery.trade_state = PayCode.PaySUCCESS;
                            retQuery.ThreeOrderID = YZZFRet.transaction_id;
                        }
                        else if (null != YZZFRet && YZZFRet != null && string.Compare(YZZFRet.result_code, YZZFCode.YZZFsucode0, true) == 0 && string.Compare(YZZFRet.status, YZZFCode.YZZFstatus0, true) == 0 && string.Compare(YZZFRet.trade_state, YZZFCode.YZZFstateUSERPAYING, true) == 0)
                        {
                            retQuery.return_code = PayCode.PaySUCCESS;
                            retQuery.result_code = PayCode.PayUSERPAYING;
                            retQuery.trade_state = PayCode.PaySUCCESS;
                            retQuery.ThreeOrderID = YZZFRet.transaction_id;
                        }
                        else
                        {
                            // Failure sets trade_state to PayPAYERROR as well. In trade_state, an
                            // answered failure looks the same as a failed query for this provider.
                            retQuery.return_code = PayCode.PayPAYERROR;
                            retQuery.result_code = PayCode.PayPAYERROR;
                            retQuery.trade_state = PayCode.PayPAYERROR;
                            // The failure branch checks the reply for null before reading its
                            // fields, because a null reply also leads to this branch.
                            retQuery.errCode = null != YZZFRet ? string.Format("{0},{1}", YZZFRet.result_code, YZZFRet.trade_state) : string.Empty;
                            // Example: message "x" with err_msg "y" gives "x,y". A null reply
                            // gives the no-reply text instead.
                            retQuery.return_msg = null != YZZFRet ? string.Format("{0},{1}", YZZFRet.message, YZZFRet.err_msg) : "查询接口无返回信息";
                        }
                        return retQuery;
                    // The data field is a JSON string. It is read twice: typed into
                    // HLMQuerySubClassMaster for the good case, and as raw JSON for the error
                    // fields.
                    case ePayWay.HLM:
                        // No pause is taken before this query.
                        returnHLMPayMaster HLMRet = HLMPayBLL.HLMtransQuery(queryPayMaster);
                        if (null != HLMRet)
                        {
                            // The new object is replaced on the next lines by the parse result, so
                            // only the parse decides whether subMaster is null.
                            var subMaster = new HLMQuerySubClassMaster();
                            JsonFile<HLMQuerySubClassMaster> jsonFile = new JsonFile<HLMQuerySubClassMaster>();
                            subMaster = jsonFile.GetInstanceByStr(HLMRet.data);
                            // The same data text is also read as a JToken, which only the failure
                            // branch uses.
                            Newtonsoft.Json.Linq.JToken json = YHFPayHelper.ReadJSON(HLMRet.data);
                            // A good resp_code with data that parses as a typed object is needed
                            // before trans_stat is used.
                            if (string.Compare(HLMRet.resp_code, HLMCode.HLMrespcode10000, true) == 0 && null != subMaster)
                            {
                                // The six fields are copied into locals, but only trans_stat
                                // decides the outcome. The rest feed the order number and the
                                // message fields.
                                string retTransstat = subMaster.trans_stat;
                                string retPartyOrderID = subMaster.party_order_id;
                                string retOrgRespDesc = subMaster.org_resp_desc;
                                string retOrgRespCode = subMaster.org_resp_code;
                                string retBankMsg = subMaster.bank_message;
                                string retBankcode = subMaster.bank_code;
                                retQuery.return_code = PayCode.PaySUCCESS;
                                retQuery.trade_state = PayCode.PaySUCCESS;
                                // trans_stat HLMtrans_statS means paid. HLMtrans_statP and
                                // HLMtrans_statI both mean still paying.
                                retQuery.result_code = string.Compare(retTransstat, HLMCode.HLMtrans_statS, true) == 0 ? PayCode.PaySUCCESS
                                    : ((string.Compare(retTransstat, HLMCode.HLMtrans_statP, true) == 0 || string.Compare(retTransstat, HLMCode.HLMtrans_statI, true) == 0) ? PayCode.PayUSERPAYING : PayCode.PayPAYERROR);
                                retQuery.ThreeOrderID = retPartyOrderID;
                                // Example: org_resp_desc "a" with bank_message "b" gives "a,b".
                                // errCode is built the same way from org_resp_code and bank_code.
                                retQuery.return_msg = string.Format("{0},{1}", retOrgRespDesc, retBankMsg);
                                retQuery.errCode = string.Format("{0},{1}", retOrgRespCode, retBankcode);
                            }
                            else
                            {
                                // The failure branch reads its texts from the raw JSON, because
                                // subMaster may be null here.
                                string retOrgRespDesc = YHFPayHelper.JSON_SeleteNode(json, "org_resp_desc");
                                string retOrgRespCode = YHFPayHelper.JSON_SeleteNode(json, "org_resp_code");
                                // On failure the raw resp_code is copied into return_code, and
                                // result_code is left at its default.
                                retQuery.return_code = HLMRet.resp_code;
                                retQuery.return_msg = HLMRet.resp_desc;
                                retQuery.errCode = retOrgRespCode;
                                retQuery.result_msg = retOrgRespDesc;
                            }
                        }
                        else
                        {
                            retQuery.return_code = PayCode.PayPAYERROR;
                            retQuery.result_code = PayCode.PayPAYERROR;
                            retQuery.trade_state = PayCode.PayPAYERROR;
                            retQuery.return_msg = "查询接口无返回信息";
                        }
                        return retQuery;
                    // Paid needs both responseCode and originalTransactionResponseCode to be
                    // KGCode00.
                    case ePayWay.KG:
                        // No pause is taken before this query.
                        ReturnKGQueryMaster KGRet = KGPayBLL.KGStatus(queryPayMaster);
                        if (null != KGRet)
                        {
                            string retRetCode = KGRet.responseCode;
                            string retTransCode = KGRet.originalTransactionResponseCode;
                            // Paid needs both responseCode and originalTransactionResponseCode to
                            // be KGCode00. A null in either fails the test.
                            if (string.Compare(retRetCode, KGPayCode.KGCode00, true) == 0 && string.Compare(retTransCode, KGPayCode.KGCode00, true) == 0)
                            {
                                retQuery.return_code = PayCode.PaySUCCESS;
                                retQuery.trade_state = PayCode.PaySUCCESS;
                                retQuery.result_code = PayCode.PaySUCCESS;
                            }
                            else if (string.Compare(retRetCode, "8040", true) == 0)
                            {
                                // Response code "8040" alone is treated as still paying, whatever
                                // the original transaction code says.
                                retQuery.return_code = PayCode.PaySUCCESS;
                                retQuery.trade_state = PayCode.PaySUCCESS;
                                retQuery.result_code = PayCode.PayUSERPAYING;
                            }
                            else
                            {
                                // On failure the original transaction code, when there is one,
                                // becomes return_code. Otherwise PayPAYERROR is used.
                                retQuery.return_code = null == retTransCode ? PayCode.PayPAYERROR : retTransCode;
                                retQuery.result_code = PayCode.PayPAYERROR;
                                // An answered failure gets trade_state PayPAYERROR here, the same
                                // as no reply.
                                retQuery.trade_state = PayCode.PayPAYERROR;
                            }
                        }
                        else
                        {
                            retQuery.return_code = PayCode.PayPAYERROR;
                            retQuery.result_code = PayCode.PayPAYERROR;
                            retQuery.trade_state = PayCode.PayPAYERROR;
                            retQuery.return_msg = "查询接口无返回信息";
                        }
                        return retQuery;
                    // The status, order number and message come from data.detail. They stay empty
                    // when that block is missing, which then maps to error.
                    case ePayWay.HYQB:
                        ReturnHYQBQueryMaster HYQBRet = HYQBPayBLL.HYQBQuery(queryPayMaster);
                        if (null != HYQBRet)
                        {
                            // The three locals start empty, so the mapping below still works when
                            // data or detail is missing.
                            string retStatus = string.Empty;
                            string retOrderNo = string.Empty;
                            string retMessage = string.Empty;
                            if (null != HYQBRet.data && null != HYQBRet.data.detail)
                            {
                                retStatus = HYQBRet.data.detail.Status;
                                retOrderNo = HYQBRet.data.detail.order_no;
                                retMessage = HYQBRet.data.detail.msg;
                            }
                            // return_code follows the outer status alone. The payment result comes
                            // from detail.Status.
                            retQuery.return_code = string.Compare(HYQBRet.status, HYQBCode.HYQBStatus200, true) == 0 ? PayCode.PaySUCCESS : PayCode.PayPAYERROR;
                            // Status HYQBStatus1 means paid and HYQBStatus0 means still paying.
                            retQuery.result_code = string.Compare(retStatus, HYQBCode.HYQBStatus1, true) == 0 ? PayCode.PaySUCCESS : (string.Compare(retStatus, HYQBCode.HYQBStatus0, true) == 0 ? PayCode.PayUSERPAYING : PayCode.PayPAYERROR);
                            // errCode holds the outer status and the detail Status joined by a
                            // comma.
                            retQuery.errCode = string.Format("{0},{1}", HYQBRet.status, retStatus);
                            retQuery.trade_state = PayCode.PaySUCCESS;
                            // Example: outer msg "ok" with no detail block gives "ok,".
                            retQuery.return_msg = HYQBRet.msg + "," + retMessage;
                            retQuery.ThreeOrderID = retOrderNo;
                        }
                        else
                        {
                            retQuery.return_code = PayCode.PayPAYERROR;
                            retQuery.result_code = PayCode.PayPAYERROR;
                            retQuery.trade_state = PayCode.PayPAYERROR;
                            retQuery.return_msg = "查询接口无返回信息";
                        }
                        return retQuery;
                    // A code other than HLTXCode0000 is copied into return_code as it is.
                    // tradeStatus S means paid and R means still paying.
                    case ePayWay.HLTX:
                        // No pause is taken before this query.
                        ReturnHLTXPayMaster HLTXRet = HLTXPayBLL.HLTXqueryOrder(queryPayMaster);
                        if (null != HLTXRet)
                        {
                            retQuery.return_code = string.Compare(HLTXRet.code, HLTXCode.HLTXCode0000, true) == 0 ? PayCode.PaySUCCESS : HLTXRet.code;
                            retQuery.trade_state = PayCode.PaySUCCESS;
                            // Example: code HLTXCode0000 with tradeStatus tradeStatusR gives
                            // PaySUCCESS / PayUSERPAYING. An unknown tradeStatus gives
                            // PayPAYERROR.
                            retQuery.result_code = string.Compare(HLTXRet.tradeStatus, HLTXCode.tradeStatusS, true) == 0 ? PayCode.PaySUCCESS : (string.Compare(HLTXRet.tradeStatus, HLTXCode.tradeStatusR, true) == 0 ? PayCode.PayUSERPAYING : PayCode.PayPAYERROR);
                            retQuery.errCode = HLTXRet.tradeStatus;
                            // orderNo is copied for every answered reply, and errCode keeps the
                            // raw tradeStatus.
                            retQuery.ThreeOrderID = HLTXRet.orderNo;
                            retQuery.return_msg = HLTXRet.message;
                        }
                        else
                        {
                            retQuery.return_code = PayCode.PayPAYERROR;
                            retQuery.result_code = PayCode.PayPAYERROR;
                            retQuery.trade_state = PayCode.PayPAYERROR;
                            retQuery.return_msg = "查询接口无返回信息";
                        }
                        return retQuery;
                    // Both resp_code and result_code must be JHFcode0 for return_code to be
                    // PaySUCCESS. Otherwise the two raw codes, joined with a comma, become
                    // return_code.
                    case ePayWay.JHF:
                        // No pause is taken before this query.
                        ReturnJHFPayMaster JHFRet = JHFPayBLL.QueryOrder(queryPayMaster);
                        if (null != JHFRet)
                        {
                            retQuery.return_code = string.Compare(JHFRet.resp_code, JHFCode.JHFcode0, true) == 0 && string.Compare(JHFRet.result_code, JHFCode.JHFcode0, true) == 0 ? PayCode.PaySUCCESS : JHFRet.resp_code + "," + JHFRet.result_code;
                            retQuery.trade_state = PayCode.PaySUCCESS;
                            // status JHFstatus3 means paid. JHFstatus1 and JHFstatus0 both mean
                            // still paying.
                            retQuery.result_code = string.Compare(JHFRet.status, JHFCode.JHFstatus3, true) == 0 ? PayCode.PaySUCCESS : (string.Compare(JHFRet.status, JHFCode.JHFstatus1, true) == 0 || string.Compare(JHFRet.status, JHFCode.JHFstatus0, true) == 0 ? PayCode.PayUSERPAYING : PayCode.PayPAYERROR);
                            // errCode gets the same "resp_code,result_code" text that return_code
                            // gets on failure. On success return_code is PaySUCCESS, but errCode
                            // still holds both codes.
                            retQuery.errCode = JHFRet.resp_code + "," + JHFRet.result_code;
                            retQuery.ThreeOrderID = JHFRet.out_trade_no;
                            // Example: resp_msg "a" with result_msg "b" gives "a,b".
                            retQuery.return_msg = JHFRet.resp_msg + "," + JHFRet.result_msg;
                            // Define1 carries the provider's pay time.
                            retQuery.Define1 = JHFRet.pay_time;
                        }
                        else
                        {
                            retQuery.return_code = PayCode.PayPAYERROR;
                            retQuery.result_code = PayCode.PayPAYERROR;
                            retQuery.trade_state = PayCode.PayPAYERROR;
                            retQuery.return_msg = "查询接口无返回信息";
                        }
                        return retQuery;
                    // This provider has no still-paying state. Paid needs errCode YLPOSCode00 and
                    // queryResCode YLPOSQueryCode0. Any other reply is passed on as failed, with
                    // its own code and text when there is a reply.
                    case ePayWay.YLPOS:
                        // No pause is taken before this query.
                        YLPOSReturnQueryMaster YLPOSRet = YLPOSPayBLL.Query(queryPayMaster);
                        if (null != YLPOSRet && string.Compare(YLPOSRet.errCode, YLPOSCode.YLPOSCode00, true) == 0 && string.Compare(YLPOSRet.queryResCode, YLPOSCode.YLPOSQueryCode0, true) == 0)
                        {
                            retQuery.return_code = PayCode.PaySUCCESS;
                            retQuery.result_code = PayCode.PaySUCCESS;
                            retQuery.trade_state = PayCode.PaySUCCESS;
                            retQuery.ThreeOrderID = YLPOSRet.orderId;
                        }
                        else
                        {
                            // Example: a reply with errCode YLPOSCode00 but another queryResCode
                            // also lands here. return_code then holds that YLPOSCode00 text while
                            // result_code is PayPAYERROR.
                            retQuery.return_code = null != YLPOSRet ? YLPOSRet.errCode : PayCode.PayPAYERROR;
                            retQuery.result_code = PayCode.PayPAYERROR;
                            retQuery.trade_state = PayCode.PayPAYERROR;
                            // errInfo is passed back when there is a reply, and the no-reply text
                            // is used otherwise.
                            retQuery.return_msg = null != YLPOSRet ? YLPOSRet.errInfo : "查询接口无返回信息";
                        }
                        return retQuery;
                    // Code NYYHNEWCode00 means paid and NYYHNEWCode01 means not yet paid. Any
                    // other code is copied into return_code as the failure.
                    case ePayWay.NYYHNEW:
                        ReturnNYYHNEWPayMaster NYYHNEWRet = NYYHNewPayBLL.NYYHNEWGetStatus(queryPayMaster);
                        if (null != NYYHNEWRet)
                        {
                            // Code alone decides all three outcomes. No other status field is
                            // read.
                            string code = NYYHNEWRet.Code;
                            //success.
                            if (string.Compare(code, NYYHNEWCode.NYYHNEWCode00, true) == 0)
                            {
                                retQuery.return_code = PayCode.PaySUCCESS;
                                retQuery.result_code = PayCode.PaySUCCESS;
                                retQuery.trade_state = PayCode.PaySUCCESS;
                                // OrderNo is copied only when the order is paid.
                                retQuery.ThreeOrderID = NYYHNEWRet.OrderNo;
                            }
                            else if (string.Compare(code, NYYHNEWCode.NYYHNEWCode01, true) == 0)//未支付。
                            {
                                retQuery.return_code = PayCode.PaySUCCESS;
                                retQuery.trade_state = PayCode.PaySUCCESS;
                                retQuery.result_code = PayCode.PayUSERPAYING;
                            }
                            else
                            {
                                // The raw code becomes return_code and errCode, and trade_state
                                // stays PaySUCCESS to mark that a reply arrived.
                                retQuery.return_code = code;
                                retQuery.trade_state = PayCode.PaySUCCESS;
                                retQuery.errCode = code;
                                retQuery.result_code = PayCode.PayPAYERROR;
                                retQuery.return_msg = NYYHNEWRet.Msg;
                            }
                        }
                        else
                        {
                            retQuery.return_code = PayCode.PayPAYERROR;
                            retQuery.result_code = PayCode.PayPAYERROR;
                            retQuery.trade_state = PayCode.PayPAYERROR;
                            retQuery.return_msg = "查询接口无返回信息";
                        }
                        return retQuery;
                    // Define4 equal to ABYXFJPayChannelCode means a pre-order and uses the
                    // pre-order status query. Otherwise the normal pay status query is used.
                    case ePayWay.ABYXFJ:
                        // The variable starts as null and is filled by whichever of the two
                        // queries runs.
                        ReturnABXFJPayMaster ABYXFJRet = null;
                        // This is an exact == comparison, not the case-insensitive string.Compare
                        // used for the codes.
                        if (queryPayMaster.Define4 == APICommonData.ABYXFJPayChannelCode)
                        {
                            ABYXFJRet = ABYXFJPayBLL.ABYXFJQueryPreOrderPayStatus(queryPayMaster);
                            if (null != ABYXFJRet)
                            {
                                string code = ABYXFJRet.code;
                                // payStatus is empty when there is no data block, and an empty
                                // status matches neither paid nor paying.
                                string status = null != ABYXFJRet.data ? ABYXFJRet.data.payStatus : string.Empty;
                                // Paid needs code ABYXFJCode0 and status ABYXFJStatus2. The data
                                // block is read without a null test here, because status could
                                // only match if data was present.
                                if (string.Compare(code, ABYXFJCode.ABYXFJCode0, true) == 0 && string.Compare(status, ABYXFJCode.ABYXFJStatus2, true) == 0)
                                {
                                    retQuery.return_code = PayCode.PaySUCCESS;
                                    retQuery.result_code = PayCode.PaySUCCESS;
                                    retQuery.trade_state = PayCode.PaySUCCESS;
                                    // On success the member details come back too: ABYXFJCust
                                    // holds the member object, buyer_id holds "code,会员名称:name",
                                    // and Define2 holds the paid amount.
                                    retQuery.ThreeOrderID = ABYXFJRet.data.salesNo;
                                    // ABYXFJCust receives the member object from the reply, which
                                    // may itself be null.
                                    retQuery.ABYXFJCust = ABYXFJRet.data.posCustomerExtVo;
                                    // Example: custCode "C1" with custName "N" gives "C1,会员名称:N".
                                    // Without a member object buyer_id is empty.
                                    retQuery.buyer_id = null != ABYXFJRet.data.posCustomerExtVo ? ABYXFJRet.data.posCustomerExtVo.custCode + ",会员名称:" + ABYXFJRet.data.posCustomerExtVo.custName : string.Empty;
                                    // Define2 carries payAmt from the reply.
                                    retQuery.Define2 = ABYXFJRet.data.payAmt;
                                }
                                else if (string.Compare(code, ABYXFJCode.ABYXFJCode0, true) == 0 && (string.Compare(status, ABYXFJCode.ABYXFJStatus1, true) == 0 || string.Compare(status, ABYXFJCode.ABYXFJStatus0, true) == 0))//未支付。
                                {
                                    // The pre-order path accepts ABYXFJStatus1 or ABYXFJStatus0 as
                                    // paying. The normal path below accepts only ABYXFJStatus1.
                                    retQuery.return_code = PayCode.PaySUCCESS;
                                    retQuery.trade_state = PayCode.PaySUCCESS;
                                    retQuery.result_code = PayCode.PayUSERPAYING;
                                }
                                else
                                {
                                    // Example: code ABYXFJCode0 with an empty status still lands
                                    // here. return_code and errCode then hold that code's own text
                                    // rather than PaySUCCESS.
                                    retQuery.return_code = code;
                                    retQuery.trade_state = PayCode.PaySUCCESS;
                                    retQuery.errCode = code;
                                    retQuery.result_code = PayCode.PayPAYERROR;
                                    retQuery.return_msg = ABYXFJRet.msg;
                                }
                            }
                            else
                            {
                                retQuery.return_code = PayCode.PayPAYERROR;
                                retQuery.result_code = PayCode.PayPAYERROR;
                                retQuery.trade_state = PayCode.PayPAYERROR;
                                retQuery.return_msg = "查询接口无返回信息";
                            }
                        }
                        else
                        {
                            // The normal path calls ABYXFJQueryPayStatus with the same request and
                            // maps its reply almost the same way.
                            ABYXFJRet = ABYXFJPayBLL.ABYXFJQueryPayStatus(queryPayMaster);
                            if (null != ABYXFJRet)
                            {
                                string code = ABYXFJRet.code;
                                string status = null != ABYXFJRet.data ? ABYXFJRet.data.payStatus : string.Empty;
                                if (string.Compare(code, ABYXFJCode.ABYXFJCode0, true) == 0 && string.Compare(status, ABYXFJCode.ABYXFJStatus2, true) == 0)
                                {
                                    retQuery.return_code = PayCode.PaySUCCESS;
                                    retQuery.result_code = PayCode.PaySUCCESS;
                                    retQuery.trade_state = PayCode.PaySUCCESS;
                                    retQuery.ThreeOrderID = ABYXFJRet.data.salesNo;
                                    // ABYXFJCust is assigned twice with the same value on this
                                    // path.
                                    retQuery.ABYXFJCust = ABYXFJRet.data.posCustomerExtVo;
                                    retQuery.buyer_id = null != ABYXFJRet.data.posCustomerExtVo ? ABYXFJRet.data.posCustomerExtVo.custCode + ",会员名称:" + ABYXFJRet.data.posCustomerExtVo.custName : string.Empty;
                                    retQuery.ABYXFJCust = ABYXFJRet.data.posCustomerExtVo;
                                    retQuery.Define2 = ABYXFJRet.data.payAmt;
                                }
                                else if (string.Compare(code, ABYXFJCode.ABYXFJCode0, true) == 0 && string.Compare(status, ABYXFJCode.ABYXFJStatus1, true) == 0)//未支付。
                                {
                                    // Only ABYXFJStatus1 means paying here. A status of
                                    // ABYXFJStatus0, which the pre-order path treats as paying,
                                    // fails on this path.
                                    retQuery.return_code = PayCode.PaySUCCESS;
                                    retQuery.trade_state = PayCode.PaySUCCESS;
                                    retQuery.result_code = PayCode.PayUSERPAYING;
                                }
                                else
                                {
                                    retQuery.return_code = code;
                                    retQuery.trade_state = PayCode.PaySUCCESS;
                                    retQuery.errCode = code;
                                    retQuery.result_code = PayCode.PayPAYERROR;
                                    retQuery.return_msg = ABYXFJRet.msg;
                                }
                            }
                            else
                            {
                                retQuery.return_code = PayCode.PayPAYERROR;
                                retQuery.result_code = PayCode.PayPAYERROR;
                                retQuery.trade_state = PayCode.PayPAYERROR;
                                retQuery.return_msg = "查询接口无返回信息";
                            }
                        }
                        return retQuery;
                    // Paid needs code and subCode both YNNXCode000000 with state YNNXstate1. state
                    // YNNXstate0 means still paying.
                    case ePayWay.YNNX:
                        YNNXBLL.ReturnPayMaster YLNXRet = YNNXPayBLL.YLNXQueryTrxState(queryPayMaster);
                        // The reply must carry a response block, or it is reported as no reply.
                        if (null != YLNXRet && null != YLNXRet.response)
                        {
                            // Paid needs three good values: code and subCode both YNNXCode000000
                            // and state YNNXstate1.
                            if (string.Compare(YLNXRet.response.code, YNNXCode.YNNXCode000000, true) == 0 && string.Compare(YLNXRet.response.subCode, YNNXCode.YNNXCode000000, true) == 0 && string.Compare(YLNXRet.response.state, YNNXCode.YNNXstate1, true) == 0)
                            {
                                retQuery.return_code = PayCode.PaySUCCESS;
                                retQuery.result_code = PayCode.PaySUCCESS;
                                retQuery.trade_state = PayCode.PaySUCCESS;
                                // orderId is copied only when the order is paid.
                                retQuery.ThreeOrderID = YLNXRet.response.orderId;
                            }
                            else if (string.Compare(YLNXRet.response.code, YNNXCode.YNNXCode000000, true) == 0 && string.Compare(YLNXRet.response.subCode, YNNXCode.YNNXCode000000, true) == 0 && string.Compare(YLNXRet.response.state, YNNXCode.YNNXstate0, true) == 0)
                            {
                                retQuery.return_code = PayCode.PaySUCCESS;
                                retQuery.result_code = PayCode.PayUSERPAYING;
                                retQuery.trade_state = PayCode.PaySUCCESS;
                            }
                            else
                            {
                                // On failure, return_code holds the raw response.code and errCode
                                // the subCode. trade_state stays PaySUCCESS.
                                retQuery.return_code = YLNXRet.response.code;
                                retQuery.trade_state = PayCode.PaySUCCESS;
                                retQuery.errCode = YLNXRet.response.subCode;
                                retQuery.result_code = PayCode.PayPAYERROR;
                                // state "2" adds the text "支付失败" (payment failed) to the message.
                                // Any other state adds nothing after the last comma.
                                string findMsg = YLNXRet.response.state == "2" ? "支付失败" : string.Empty;
                                // Example: msg "m" and subMsg "s" with state "2" give "m,s,支付失败".
                                // Any other state gives "m,s,".
                                retQuery.return_msg = YLNXRet.response.msg + "," + YLNXRet.response.subMsg + "," + findMsg;
                            }
                        }
                        else
                        {
                            retQuery.return_code = PayCode.PayPAYERROR;
                            retQuery.result_code = PayCode.PayPAYERROR;
                            retQuery.trade_state = PayCode.PayPAYERROR;
                            retQuery.return_msg = "查询接口无返回信息";
                        }
                        return retQuery;
                    // Wait four seconds. Paid needs respCode 0000 or 0001 together with txnState
                    // 00 or 01.
                    case ePayWay.ESXF:
                        Thread.Sleep(4000);
                        // ESXFQuery returns a typed reply whose respCode and txnState drive the
                        // whole mapping.
                        RetrununifiedOrderClass ESXFRet = ESXFPayBLL.ESXFQuery(queryPayMaster);
                        if (null != ESXFRet)
                        {
                            string respCode = ESXFRet.respCode;
                            string txnState = ESXFRet.txnState;

                            // Example: respCode ESXFCode0001 with txnState ESXFState01 counts as
                            // paid. So does ESXFCode0000 with ESXFState00.
                            if ((string.Compare(respCode, ESXFCode.ESXFCode0000, true) == 0 || string.Compare(respCode, ESXFCode.ESXFCode0001, true) == 0) && (string.Compare(txnState, ESXFState.ESXFState00, true) == 0 || string.Compare(txnState, ESXFState.ESXFState01, true) == 0))
                            {
                                retQuery.return_code = PayCode.PaySUCCESS;
                                retQuery.result_code = PayCode.PaySUCCESS;
                                retQuery.trade_state = PayCode.PaySUCCESS;

                            }
                            else if (string.Compare(respCode, ESXFCode.ESXFCode0002, true) == 0 || string.Compare(respCode, ESXFCode.ESXFCode0010, true) == 0 || string.Compare(respCode, ESXFCode.ESXFCode0011, true) == 0 || string.Compare(respCode, ESXFCode.ESXFCode0020, true) == 0 || string.Compare(respCode, ESXFCode.ESXFCode0021, true) == 0 || string.Compare(respCode, ESXFCode.ESXFCode0022, true) == 0 || string.Compare(respCode, ESXFCode.ESXFCode0045, true) == 0 || string.Compare(txnState, ESXFState.ESXFState10, true) == 0 || string.Compare(txnState, ESXFState.ESXFState11, true) == 0 || string.Compare(txnState, ESXFState.ESXFState02, true) == 0 || string.Compare(txnState, ESXFState.ESXFState21, true) == 0 || string.Compare(txnState, ESXFState.ESXFState22, true) == 0 || string.Compare(txnState, ESXFState.ESXFState45, true) == 0)
                            {
                                // The paying test is an OR over seven respCodes and six txnStates,
                                // and any one match is enough once the paid test has failed. A
                                // paying respCode wins whatever txnState says, and a paying
                                // txnState wins whatever respCode says.
                                retQuery.return_code = PayCode.PaySUCCESS;
                                retQuery.result_code = PayCode.PayUSERPAYING;
                                retQuery.trade_state = PayCode.PaySUCCESS;
                            }
                            else
                            {
                                // Failure puts respCode in messageCode and respMsg in errCode.
                                // return_msg stays unset.
                                retQuery.return_code = PayCode.PayPAYERROR;
                                retQuery.messageCode = respCode;
                                retQuery.errCode = ESXFRet.respMsg;
                                retQuery.result_code = PayCode.PayPAYERROR;
                                // An answered failure gets trade_state PayPAYERROR here, the same
                                // as no reply.
                                retQuery.trade_state = PayCode.PayPAYERROR;
                            }
                            // ThreeOrderID is the caller's QueryOrder for every outcome in this
                            // branch.
                            retQuery.ThreeOrderID = queryPayMaster.QueryOrder;
                        }
                        else
                        {
                            retQuery.return_code = PayCode.PayPAYERROR;
                            retQuery.result_code = PayCode.PayPAYERROR;
                            retQuery.trade_state = PayCode.PayPAYERROR;
                            retQuery.return_msg = "查询接口无返回信息";
                        }
                        return retQuery;
                    // Wait four seconds. The still-paying test looks only at trade_state
                    // (PROCESSING or NOPAY), whatever the top-level code says.
                    case ePayWay.SMBMP:
                        Thread.Sleep(4000);
                        // The reply is typed, and only its code, trade_state and message are read.
                        ReturnTradeQuery SMBMPRet = SMPayBLL.tradeQuery(queryPayMaster);
                        if (null != SMBMPRet)
                        {
                            string OrderCode = SMBMPRet.code;
                            string StateCode = SMBMPRet.trade_state;

                            // Paid needs both code and trade_state to be SUCCESS. Example:
                            // trade_state SUCCESS with a different code is not paid, is not
                            // PROCESSING or NOPAY, and so fails.
                            if (string.Compare(OrderCode, SMPayCode.SMPayCodeSUCCESS, true) == 0 && string.Compare(StateCode, SMReturnPayTradeState.SMStateCodeSUCCESS, true) == 0)
                            {
                                retQuery.return_code = PayCode.PaySUCCESS;
                                retQuery.result_code = PayCode.PaySUCCESS;
                                retQuery.trade_state = PayCode.PaySUCCESS;

                            }
                            else if (string.Compare(StateCode, SMReturnPayTradeState.SMStateCodePROCESSING, true) == 0 || string.Compare(StateCode, SMReturnPayTradeState.SMStateCodeNOPAY, true) == 0)
                            {
                                // The paying test ignores code, so a reply with a bad code but
                                // trade_state PROCESSING still counts as paying.
                                retQuery.return_code = PayCode.PaySUCCESS;
                                retQuery.result_code = PayCode.PayUSERPAYING;
                                retQuery.trade_state = PayCode.PaySUCCESS;
                            }
                            else
                            {
                                // code goes to messageCode and message to errCode. trade_state is
                                // set to PayPAYERROR on this answered failure.
                                retQuery.return_code = PayCode.PayPAYERROR;
                                retQuery.messageCode = OrderCode;
                                retQuery.errCode = SMBMPRet.message;
                                retQuery.result_code = PayCode.PayPAYERROR;
                                retQuery.trade_state = PayCode.PayPAYERROR;
                            }
                            // The caller's QueryOrder becomes ThreeOrderID for every answered
                            // outcome.
                            retQuery.ThreeOrderID = queryPayMaster.QueryOrder;
                        }
                        else
                        {
                            retQuery.return_code = PayCode.PayPAYERROR;
                            retQuery.result_code = PayCode.PayPAYERROR;
                            retQuery.trade_state = PayCode.PayPAYERROR;
                            retQuery.return_msg = "查询接口无返回信息";
                        }
                        return retQuery;
                    // The reply text is turned into an object with DeserializeToObject. status and
                    // result_code must be JCPay0 and trade_state JCSUCCESS for the order to count
                    // as paid.
                    case ePayWay.JC:
                        // No pause is taken. The query is served by OrangePayBLL, and its codes
                        // are compared against OrangeCode.
                        string JCRet = OrangePayBLL.JCquery(queryPayMaster);
                        if (null != JCRet)
                        {
                            // DeserializeToObject, not GetInstanceByStr, turns the reply text into
                            // JCBLL.xml here.
                            JsonFile<JCBLL.xml> jFile = new JsonFile<JCBLL.xml>();
                            JCBLL.xml JCxml = jFile.DeserializeToObject(JCRet);
                            string status = JCxml.status;
                            string result_code = JCxml.result_code;
                            string trade_state = JCxml.trade_state;
                            // All three fields must be present. status and result_code must be
                            // JCPay0 and trade_state JCSUCCESS.
                            if (null != status && null != result_code && null != trade_state && string.Compare(status, OrangeCode.JCPay0.ToString(), true) == 0 && string.Compare(result_code, OrangeCode.JCPay0.ToString(), true) == 0 && string.Compare(trade_state, OrangeCode.JCSUCCESS.ToString(), true) == 0)
                            {
                                retQuery.return_code = PayCode.PaySUCCESS;
                                retQuery.result_code = PayCode.PaySUCCESS;
                                retQuery.trade_state = PayCode.PaySUCCESS;
                                // The caller's PayOrder becomes ThreeOrderID on success, since no
                                // order number is read from the reply.
                                retQuery.ThreeOrderID = queryPayMaster.PayOrder;
                            }
                            else if (null != status && null != result_code && null != trade_state && string.Compare(status, OrangeCode.JCPay0.ToString(), true) == 0 && string.Compare(result_code, OrangeCode.JCPay0.ToString(), true) == 0 && string.Compare(trade_state, OrangeCode.JCUSERPAYING.ToString(), true) == 0)
                            {
                                retQuery.return_code = PayCode.PaySUCCESS;
                                retQuery.result_code = PayCode.PayUSERPAYING;
                                retQuery.trade_state = PayCode.PaySUCCESS;
                            }
                            else
                            {
                                retQuery.return_code = PayCode.PayPAYERROR;
                                retQuery.result_code = PayCode.PayPAYERROR;
                                retQuery.trade_state = PayCode.PayPAYERROR;
                                // The null checks on JCxml come after its fields have already been
                                // read above.
                                string retMessage = null != JCxml ? JCxml.message : string.Empty;
                                string retErrmsg = null != JCxml ? JCxml.err_msg : string.Empty;
                                retQuery.return_msg = retErrmsg;
                                retQuery.result_msg = retMessage;
                                // messageCode keeps result_code and errCode keeps trade_state.
                                // err_msg goes to return_msg and message to result_msg.
                                retQuery.messageCode = result_code;
                                retQuery.errCode = trade_state;
                            }
                        }
                        else
                        {
                            retQuery.return_code = PayCode.PayPAYERROR;
                            retQuery.result_code = PayCode.PayPAYERROR;
                            retQuery.trade_state = PayCode.PayPAYERROR;
                            retQuery.return_msg = "查询接口无返回信息";
                        }
                        return retQuery;
                    // code YZFCode20000 on its own means still paying. Only YZFCode10000 with data
                    // that reads as JSON leads on to order_status.
                    case ePayWay.YZF:
                        ReturnYZFPayMaster YZFRet = YZFPayBLL.YZFQuery(queryPayMaster);
                        if (null != YZFRet)
                        {
                            string code = YZFRet.code;
                            // data is parsed before code is checked. The parse runs even on the
                            // YZFCode20000 path, where its result is not used.
                            Newtonsoft.Json.Linq.JToken json = YHFPayHelper.ReadJSON(YZFRet.data);
                            if (string.Compare(code, YZFCode.YZFCode20000, true) == 0)
                            {
                                retQuery.return_code = PayCode.PaySUCCESS;
                                retQuery.result_code = PayCode.PayUSERPAYING;
                                retQuery.trade_state = PayCode.PaySUCCESS;
                            }
                            else if (string.Compare(code, YZFCode.YZFCode10000, true) == 0 && null != json)
                            {
                                // order_status and trans_no are read only when code is
                                // YZFCode10000 and the parse gave a token.
                                string retOrderStatus = YHFPayHelper.JSON_SeleteNode(json, "order_status");
                                string retTransNo = YHFPayHelper.JSON_SeleteNode(json, "trans_no");
                                retQuery.return_code = PayCode.PaySUCCESS;
                                retQuery.trade_state = PayCode.PaySUCCESS;
                                // order_status YZFO_SSUCCESS means paid and YZFO_SWAIT_PAY means
                                // still paying. The provider's trans_no goes into Define1 and the
                                // caller's PayOrder into ThreeOrderID.
                                retQuery.result_code = string.Compare(retOrderStatus, YZFCode.YZFO_SSUCCESS, true) == 0 ? PayCode.PaySUCCESS : string.Compare(retOrderStatus, YZFCode.YZFO_SWAIT_PAY, true) == 0 ? PayCode.PayUSERPAYING : PayCode.PayPAYERROR;
                                retQuery.Define1 = retTransNo;
                                retQuery.ThreeOrderID = queryPayMaster.PayOrder;
                                // return_msg holds the raw order_status text, not a message.
                                retQuery.return_msg = retOrderStatus;
                            }
                            else
                            {
                                // The value returned by this call is not used.
                                YHFPayHelper.JSON_SeleteNode(json, "order_status");
                                // Example: code YZFCode10000 with data that could not be parsed
                                // lands here too. return_code and errCode then hold that code's
                                // own text, and trade_state stays PaySUCCESS.
                                retQuery.return_code = code;
                                retQuery.trade_state = PayCode.PaySUCCESS;
                                retQuery.errCode = code;
                                retQuery.result_code = PayCode.PayPAYERROR;
                                string retMessage = YZFRet.msg;
                                retQuery.return_msg = retMessage;
                            }
                        }
                        else
                        {
                            retQuery.return_code = PayCode.PayPAYERROR;
                            retQuery.result_code = PayCode.PayPAYERROR;
                            retQuery.trade_state = PayCode.PayPAYERROR;
                            retQuery.return_msg = "查询接口无返回信息";
                        }
                        return retQuery;
                    // The JQB and YHFZF pay ways share this query. State JQBorderState2 means
                    // paid; JQBorderState1 and JQBorderState0 mean still paying.
                    case ePayWay.JQB:
                    case ePayWay.YHFZF:
                        // No pause is taken before this query, for either JQB or YHFZF.
                        ReturnJQBQueryMaster JQBRet = JQBPayBLL.JQBquery(queryPayMaster);
                        if (null != JQBRet)
                        {
                            // Paid needs a data block, code JQBcode0 and State JQBorderState2.
                            if (null != JQBRet.data && string.Compare(JQBRet.code, JQBCode.JQBcode0, true) == 0 && string.Compare(JQBRet.data.State, JQBCode.JQBorderState2, true) == 0)
                            {
                                retQuery.return_code = PayCode.PaySUCCESS;
                                retQuery.result_code = PayCode.PaySUCCESS;
                                retQuery.trade_state = PayCode.PaySUCCESS;
                                // payOrderId from the data block is copied only on success.
                                retQuery.ThreeOrderID = JQBRet.data.payOrderId;
                            }
                            else if (null != JQBRet.data && string.Compare(JQBRet.code, JQBCode.JQBcode0, true) == 0 && (string.Compare(JQBRet.data.State, JQBCode.JQBorderState1, true) == 0 || string.Compare(JQBRet.data.State, JQBCode.JQBorderState0, true) == 0))
                            {
                                retQuery.return_code = PayCode.PaySUCCESS;
                                retQuery.trade_state = PayCode.PaySUCCESS;
                                retQuery.result_code = PayCode.PayUSERPAYING;
                            }
                            else
                            {
                                // On failure the provider's raw code is copied into return_code,
                                // and trade_state is left at its default.
                                retQuery.return_code = JQBRet.code;
                                retQuery.return_msg = JQBRet.msg;
                                // result_code is PayPAYERROR here, while return_code carries the
                                // raw code on the line above.
                                retQuery.result_code = PayCode.PayPAYERROR;
                            }
                        }
                        else
                        {
                            retQuery.return_code = PayCode.PayPAYERROR;
                            retQuery.result_code = PayCode.PayPAYERROR;
                            retQuery.trade_state = PayCode.PayPAYERROR;
                            retQuery.return_msg = "查询接口无返回信息";
                        }
                        return retQuery;
                    // A card payment query is used when Define3 is "Pay" or there is no PayAuthNo.
                    // Otherwise the ordinary order query is used. The two queries give orderStatus
                    // different meanings.
                    case ePayWay.HRT:
                        // Example: Define3 "pay" in any case selects the card query. So does an
                        // empty or null PayAuthNo, whatever Define3 holds.
                        if (String.Compare(queryPayMaster.Define3, "Pay", true) == 0 || queryPayMaster.PayAuthNo == "" || string.IsNullOrEmpty(queryPayMaster.PayAuthNo))
                        {
                            // The card query returns the same ReturnHRTPayMaster type as the
                            // ordinary query, but its orderStatus values mean different things.
                            ReturnHRTPayMaster hrtQuery = HRTPayBLL.HRTCardPayQuery(queryPayMaster);
                            if (null != hrtQuery)
                            {
                                // For the card query, orderStatus HRTstatus0 means paid and
                                // HRTstatus2 means still paying.
                                if (string.Compare(hrtQuery.status, HRTCode.HRTCode0, true) == 0 && string.Compare(hrtQuery.orderStatus, HRTCode.HRTstatus0, true) == 0)
                                {
                                    retQuery.return_code = PayCode.PaySUCCESS;
                                    retQuery.result_code = PayCode.PaySUCCESS;
                                    retQuery.trade_state = PayCode.PaySUCCESS;
                                    // The marker "HRTSK" in buyer_id identifies a card payment.
                                    // The caller's PayOrder is used as the order number.
                                    retQuery.buyer_id = "HRTSK";
                                    retQuery.ThreeOrderID = queryPayMaster.PayOrder;
                                }
                                else if (string.Compare(hrtQuery.status, HRTCode.HRTCode0, true) == 0 && string.Compare(hrtQuery.orderStatus, HRTCode.HRTstatus2, true) == 0)
                                {
                                    retQuery.return_code = PayCode.PaySUCCESS;
                                    retQuery.trade_state = PayCode.PaySUCCESS;
                                    retQuery.result_code = PayCode.PayUSERPAYING;
                                }
                                else
                                {
                                    // On failure the raw status and orderStatus are copied into
                                    // return_code and result_code, so result_code is not a PayCode
                                    // value here.
                                    retQuery.return_code = hrtQuery.status;
                                    // msg is passed back in return_code's companion return_msg.
                                    // trade_state is left at its default.
                                    retQuery.return_msg = hrtQuery.msg;
                                    retQuery.result_code = hrtQuery.orderStatus;
                                }
                            }
                            else
                            {
                                retQuery.return_code = PayCode.PayPAYERROR;
                                retQuery.result_code = PayCode.PayPAYERROR;
                                retQuery.trade_state = PayCode.PayPAYERROR;
                                retQuery.return_msg = "查询接口无返回信息";
                            }
                        }
                        else
                        {
                            // The ordinary query runs only when Define3 is not "Pay" and PayAuthNo
                            // has a value.
                            ReturnHRTPayMaster hrtRet = HRTPayBLL.HRTquery(queryPayMaster);
                            if (null != hrtRet)
                            {
                                // For the ordinary query, orderStatus HRTstatus1 means paid and
                                // HRTstatus0 means still paying. HRTstatus0 therefore means paid
                                // on the card path and still paying here.
                                if (string.Compare(hrtRet.status, HRTCode.HRTCode0, true) == 0 && string.Compare(hrtRet.orderStatus, HRTCode.HRTstatus1, true) == 0)
                                {
                                    retQuery.return_code = PayCode.PaySUCCESS;
                                    retQuery.result_code = PayCode.PaySUCCESS;
                                    retQuery.trade_state = PayCode.PaySUCCESS;
                                    // On this path the reply's orderNo becomes ThreeOrderID, where
                                    // the card path uses the caller's PayOrder.
                                    retQuery.ThreeOrderID = hrtRet.orderNo;
                                }
                                else if (string.Compare(hrtRet.status, HRTCode.HRTCode0, true) == 0 && string.Compare(hrtRet.orderStatus, HRTCode.HRTstatus0, true) == 0)
                                {
                                    retQuery.return_code = PayCode.PaySUCCESS;
                                    retQuery.trade_state = PayCode.PaySUCCESS;
                                    retQuery.result_code = PayCode.PayUSERPAYING;
                                }
                                else
                                {
                                    // As on the card path, the raw status and orderStatus become
                                    // return_code and result_code on failure.
                                    retQuery.return_code = hrtRet.status;
                                    retQuery.return_msg = hrtRet.msg;
                                    retQuery.result_code = hrtRet.orderStatus;
                                }
                            }
                            else
                            {
                                retQuery.return_code = PayCode.PayPAYERROR;
                                retQuery.result_code = PayCode.PayPAYERROR;
                                retQuery.trade_state = PayCode.PayPAYERROR;
                                retQuery.return_msg = "查询接口无返回信息";
                            }
                        }
                        return retQuery;
                    // Paid needs status, result_code and trade_state all good, the same pattern as
                    // WeChat Pay.
                    case ePayWay.XYYHGF:
                        // No pause is taken before this query.
                        ReturnXYYHQueryMaster XYYHRet = XYYHPayBLL.XYYHQuery(queryPayMaster);
                        if (null != XYYHRet)
                        {
                            // Paid needs status and result_code both XYYHCode0 and trade_state
                            // XYYHCodeSUCCESS.
                            if (string.Compare(XYYHRet.status, XYYHCode.XYYHCode0, true) == 0 && string.Compare(XYYHRet.result_code, XYYHCode.XYYHCode0, true) == 0 && string.Compare(XYYHRet.trade_state, XYYHCode.XYYHCodeSUCCESS, true) == 0)
                            {
                                retQuery.return_code = PayCode.PaySUCCESS;
                                retQuery.result_code = PayCode.PaySUCCESS;
                                retQuery.trade_state = PayCode.PaySUCCESS;
                                // transaction_id is copied only on success.
                                retQuery.ThreeOrderID = XYYHRet.transaction_id;
                            }
                            else if (string.Compare(XYYHRet.status, XYYHCode.XYYHCode0, true) == 0 && string.Compare(XYYHRet.result_code, XYYHCode.XYYHCode0, true) == 0 && string.Compare(XYYHRet.trade_state, XYYHCode.XYYHCodeUSERPAYING, true) == 0)
                            {
                                retQuery.return_code = PayCode.PaySUCCESS;
                                retQuery.trade_state = PayCode.PaySUCCESS;
                                retQuery.result_code = PayCode.PayUSERPAYING;
                            }
                            else
                            {
                                // From here on most providers report return_code PaySUCCESS on
                                // failure, because the query was answered, and leave trade_state
                                // at its default.
                                retQuery.return_code = PayCode.PaySUCCESS;
                                // Example: msg "a", err_msg "b" and trade_state_desc "c" give
                                // "a,b,c".
                                retQuery.return_msg = XYYHRet.msg + "," + XYYHRet.err_msg + "," + XYYHRet.trade_state_desc;
                                retQuery.result_code = PayCode.PayPAYERROR;
                                // errCode holds err_code and code joined by a comma, and err_msg
                                // is also copied to result_msg.
                                retQuery.errCode = XYYHRet.err_code + "," + XYYHRet.code;
                                retQuery.result_msg = XYYHRet.err_msg;
                            }
                        }
                        else
                        {
                            retQuery.return_code = PayCode.PayPAYERROR;
                            retQuery.result_code = PayCode.PayPAYERROR;
                            retQuery.trade_state = PayCode.PayPAYERROR;
                            retQuery.return_msg = "查询接口无返回信息";
                        }
                        return retQuery;
                    // result_code SBZFPAY_SUCCESS means paid and SBZFPAY_IN_PROCESS means still
                    // paying. Both need return_code SBZFSUCCESS.
                    case ePayWay.SBZF:
                        // No pause is taken before this query.
                        ReturnSBZFPayMaster SBZFRet = SBZFPayBLL.SBZFquery(queryPayMaster);
                        if (null != SBZFRet)
                        {
                            if (string.Compare(SBZFRet.return_code, SBZFCode.SBZFSUCCESS, true) == 0 && string.Compare(SBZFRet.result_code, SBZFCode.SBZFPAY_SUCCESS, true) == 0)
                            {
                                retQuery.return_code = PayCode.PaySUCCESS;
                                retQuery.result_code = PayCode.PaySUCCESS;
                                retQuery.trade_state = PayCode.PaySUCCESS;
                                // qd_trade_no is the order number copied on success.
                                retQuery.ThreeOrderID = SBZFRet.qd_trade_no;
                            }
                            else if (string.Compare(SBZFRet.return_code, SBZFCode.SBZFSUCCESS, true) == 0 && string.Compare(SBZFRet.result_code, SBZFCode.SBZFPAY_IN_PROCESS, true) == 0)
                            {
                                retQuery.return_code = PayCode.PaySUCCESS;
                                retQuery.trade_state = PayCode.PaySUCCESS;
                                retQuery.result_code = PayCode.PayUSERPAYING;
                            }
                            else
                            {
                                // The failure keeps return_code at PaySUCCESS and leaves
                                // trade_state at its default.
                                retQuery.return_code = PayCode.PaySUCCESS;
                                retQuery.return_msg = SBZFRet.return_msg;
                                retQuery.result_code = PayCode.PayPAYERROR;
                                // Example: return_code "X" with result_code "Y" gives errCode
                                // "X,Y".
                                retQuery.errCode = SBZFRet.return_code + "," + SBZFRet.result_code;
                            }
                        }
                        else
                        {
                            retQuery.return_code = PayCode.PayPAYERROR;
                            retQuery.result_code = PayCode.PayPAYERROR;
                            retQuery.trade_state = PayCode.PayPAYERROR;
                            retQuery.return_msg = "查询接口无返回信息";
                        }
                        return retQuery;
                    // data is a JSON string. It is parsed only when code is ZYZFCode0 and data is
                    // not empty; otherwise the whole query counts as failed.
                    case ePayWay.ZYZHF:
                        returnZYZHFPayMaster ZYZHFret = ZYZHFPayBLL.ZYZHFOrderQuery(queryPayMaster);
                        if (ZYZHFret != null)
                        {
                            // code must be ZYZFCode0 and data non-empty. The == "" test and
                            // IsNullOrEmpty together give that guard.
                            if (string.Compare(ZYZHFret.code, ZYZHFCode.ZYZFCode0, true) == 0 && ZYZHFret.data != "" && !string.IsNullOrEmpty(ZYZHFret.data))
                            {
                                JsonFile<ZYZHFPayData> jsonFile = new JsonFile<ZYZHFPayData>();
                                // Parsing into ZYZHFPayData may give null, so each test below
                                // checks that first.
                                ZYZHFPayData zyzhfpaydata = jsonFile.GetInstanceByStr(ZYZHFret.data);
                                // busiCode and respCode must both be ZYZFCode01. payStatus
                                // ZYZHFSta1 means paid, and ZYZHFSta0 or ZYZHFSta2 mean still
                                // paying.
                                if (zyzhfpaydata != null && string.Compare(zyzhfpaydata.busiCode, ZYZHFCode.ZYZFCode01, true) == 0 && string.Compare(zyzhfpaydata.respCode, ZYZHFCode.ZYZFCode01, true) == 0 && string.Compare(zyzhfpaydata.payStatus, ZYZHFCode.ZYZHFSta1, true) == 0)
                                {
                                    retQuery.return_code = PayCode.PaySUCCESS;
                                    retQuery.result_code = PayCode.PaySUCCESS;
                                    retQuery.trade_state = PayCode.PaySUCCESS;
                                    // orderNo goes to ThreeOrderID and outTradeNo to buyer_id,
                                    // only on success.
                                    retQuery.ThreeOrderID = zyzhfpaydata.orderNo;
                                    retQuery.buyer_id = zyzhfpaydata.outTradeNo;
                                }
                                else if (zyzhfpaydata != null && string.Compare(zyzhfpaydata.busiCode, ZYZHFCode.ZYZFCode01, true) == 0 && string.Compare(zyzhfpaydata.respCode, ZYZHFCode.ZYZFCode01, true) == 0 && (string.Compare(zyzhfpaydata.payStatus, ZYZHFCode.ZYZHFSta0, true) == 0 || string.Compare(zyzhfpaydata.payStatus, ZYZHFCode.ZYZHFSta2, true) == 0))
                                {
                                    retQuery.return_code = PayCode.PaySUCCESS;
                                    retQuery.trade_state = PayCode.PaySUCCESS;
                                    retQuery.result_code = PayCode.PayUSERPAYING;
                                }
                                else
                                {
                                    // On this failure errCode holds the outer code, which already
                                    // matched ZYZFCode0. It does not show the inner busiCode,
                                    // respCode or payStatus.
                                    retQuery.return_code = PayCode.PaySUCCESS;
                                    retQuery.return_msg = ZYZHFret.msg;
                                    retQuery.result_code = PayCode.PayPAYERROR;
                                    retQuery.errCode = ZYZHFret.code;
                                }
                            }
                            else
                            {
                                retQuery.return_code = PayCode.PayPAYERROR;
                                retQuery.result_code = PayCode.PayPAYERROR;
                                retQuery.trade_state = PayCode.PayPAYERROR;
                                // An empty msg is replaced by a fixed failure text. This branch
                                // and the null-reply text use traditional Chinese characters,
                                // unlike the rest of the file.
                                retQuery.return_msg = ZYZHFret.msg != "" ? ZYZHFret.msg : "支付失敗";
                            }
                        }
                        else
                        {
                            retQuery.return_code = PayCode.PayPAYERROR;
                            retQuery.result_code = PayCode.PayPAYERROR;
                            retQuery.trade_state = PayCode.PayPAYERROR;
                            retQuery.return_msg = "查詢接口無返回信息";
                        }
                        return retQuery;
                    // The still-paying test looks only at status (USERPAYING or WAITING), not at
                    // returnCode.
                    case ePayWay.BCF:
                        ReturnBCFPayMaster BCFRet = BCFPayBLL.BCFQuery(queryPayMaster);
                        // The reply must carry a content block, or it is reported as no reply.
                        if (null != BCFRet && null != BCFRet.content)
                        {
                            string retReturnCode = BCFRet.content.returnCode;
                            string retStatus = BCFRet.content.status;
                            // Paid needs returnCode BCFCode and status BCFStaSUCCESS. Example:
                            // status BCFStaSUCCESS with another returnCode is neither paid nor
                            // paying, so it fails.
                            if (string.Compare(retReturnCode, BCFPayCode.BCFCode, true) == 0 && string.Compare(retStatus, BCFPayCode.BCFStaSUCCESS, true) == 0)
                            {
                                retQuery.return_code = PayCode.PaySUCCESS;
                                retQuery.result_code = PayCode.PaySUCCESS;
                                retQuery.trade_state = PayCode.PaySUCCESS;
                                retQuery.ThreeOrderID = BCFRet.content.outTradeNo;
                                // buyer_id carries the provider's id field.
                                retQuery.buyer_id = BCFRet.content.id;
                            }
                            else if (string.Compare(retStatus, BCFPayCode.BCFStaUSERPAYING, true) == 0 || string.Compare(retStatus, BCFPayCode.BCFStaWAITING, true) == 0)
                            {
                                // Example: a bad returnCode with status BCFStaWAITING still reads
                                // as PayUSERPAYING, because only status is tested here.
                                retQuery.return_code = PayCode.PaySUCCESS;
                                retQuery.trade_state = PayCode.PaySUCCESS;
                                retQuery.result_code = PayCode.PayUSERPAYING;
                            }
                            else
                            {
                                // returnMsg and returnCode go to return_msg and errCode.
                                // trade_state is left at its default.
                                retQuery.return_code = PayCode.PaySUCCESS;
                                retQuery.return_msg = BCFRet.content.returnMsg;
                                retQuery.result_code = PayCode.PayPAYERROR;
                                retQuery.errCode = BCFRet.content.returnCode;
                            }
                        }
                        else
                        {
                            retQuery.return_code = PayCode.PayPAYERROR;
                            retQuery.result_code = PayCode.PayPAYERROR;
                            retQuery.trade_state = PayCode.PayPAYERROR;
                            retQuery.return_msg = "查询接口无返回信息";
                        }
                        return retQuery;
                    // trade_state DEAL and UNKNOWN both count as still paying, so an unclear
                    // result is polled again instead of failed.
                    case ePayWay.LKL:
                        // This query uses LKLPayNewBLL and its returnQueryNewMaster reply, not the
                        // NLKL classes above.
                        returnQueryNewMaster LKLRet = LKLPayNewBLL.LKLquery(queryPayMaster);
                        if (null != LKLRet)
                        {
                            string retCode = LKLRet.code;
                            // Paid needs a resp_data block, code LKLCode00000 and trade_state
                            // LKLstateSUCCESS.
                            if (null != LKLRet.resp_data && string.Compare(retCode, LKLCode.LKLCode00000, true) == 0 && string.Compare(LKLRet.resp_data.trade_state, LKLCode.LKLstateSUCCESS, true) == 0)
                            {
                                retQuery.return_code = PayCode.PaySUCCESS;
                                retQuery.result_code = PayCode.PaySUCCESS;
                                retQuery.trade_state = PayCode.PaySUCCESS;
                                // out_trade_no goes to ThreeOrderID and trade_no to buyer_id, only
                                // on success.
                                retQuery.ThreeOrderID = LKLRet.resp_data.out_trade_no;
                                retQuery.buyer_id = LKLRet.resp_data.trade_no;
                            }
                            else if (null != LKLRet.resp_data && string.Compare(retCode, LKLCode.LKLCode00000, true) == 0 && (string.Compare(LKLRet.resp_data.trade_state, LKLCode.LKLstateDEAL, true) == 0 || string.Compare(LKLRet.resp_data.trade_state, LKLCode.LKLstateUNKNOWN, true) == 0))
                            {
                                retQuery.return_code = PayCode.PaySUCCESS;
                                retQuery.trade_state = PayCode.PaySUCCESS;
                                retQuery.result_code = PayCode.PayUSERPAYING;
                            }
                            else
                            {
                                // msg and code go to return_msg and errCode. trade_state is left
                                // at its default.
                                retQuery.return_code = PayCode.PaySUCCESS;
                                retQuery.return_msg = LKLRet.msg;
                                retQuery.result_code = PayCode.PayPAYERROR;
                                retQuery.errCode = LKLRet.code;
                            }
                        }
                        else
                        {
                            retQuery.return_code = PayCode.PayPAYERROR;
                            retQuery.result_code = PayCode.PayPAYERROR;
                            retQuery.trade_state = PayCode.PayPAYERROR;
                            retQuery.return_msg = "查询接口无返回信息";
                        }
                        return retQuery;
                    // The order of tests matters. Codes 9022, 9030 and 9607 mean still paying
                    // whatever txnSta says, and they are checked before the txnSta states 02, 99
                    // and 01.
                    case ePayWay.YCF:
                        YCFReturnQueryMaster YCFRet = YCFPayBLL.YCForderQuery(queryPayMaster);
                        if (null != YCFRet)
                        {
                            // respCd and txnSta are copied into locals because the three tests
                            // below read them repeatedly.
                            string retCode = YCFRet.respCd;
                            string retStatus = YCFRet.txnSta;
                            // Paid needs respCd YCFCode0000 and txnSta YCFSta03.
                            if (string.Compare(retCode, YCFCode.YCFCode0000, true) == 0 && string.Compare(retStatus, YCFCode.YCFSta03, true) == 0)
                            {
                                retQuery.return_code = PayCode.PaySUCCESS;
                                retQuery.result_code = PayCode.PaySUCCESS;
                                retQuery.trade_state = PayCode.PaySUCCESS;
                                // reqTraceID is the order number copied on success.
                                retQuery.ThreeOrderID = YCFRet.reqTraceID;
                            }
                            else if (string.Compare(retCode, YCFCode.YCFCode9022, true) == 0 || string.Compare(retCode, YCFCode.YCFCode9030, true) == 0 || string.Compare(retCode, YCFCode.YCFCode9607, true) == 0)
                            {
                                // Example: respCd YCFCode9022 with txnSta YCFSta03 is reported as
                                // paying, because the paid test above needs YCFCode0000.
                                retQuery.return_code = PayCode.PaySUCCESS;
                                retQuery.trade_state = PayCode.PaySUCCESS;
                                retQuery.result_code = PayCode.PayUSERPAYING;
                            }
                            else if (string.Compare(retCode, YCFCode.YCFCode0000, true) == 0 && (string.Compare(retStatus, YCFCode.YCFSta02, true) == 0 || string.Compare(retStatus, YCFCode.YCFSta99, true) == 0 || string.Compare(retStatus, YCFCode.YCFSta01, true) == 0))
                            {
                                // With respCd YCFCode0000, txnSta YCFSta02, YCFSta99 or YCFSta01
                                // all read as still paying.
                                retQuery.return_code = PayCode.PaySUCCESS;
                                retQuery.trade_state = PayCode.PaySUCCESS;
                                retQuery.result_code = PayCode.PayUSERPAYING;
                            }
                            else
                            {
                                // respDesc and respCd go to return_msg and errCode. trade_state is
                                // left at its default.
                                retQuery.return_code = PayCode.PaySUCCESS;
                                retQuery.return_msg = YCFRet.respDesc;
                                retQuery.result_code = PayCode.PayPAYERROR;
                                retQuery.errCode = YCFRet.respCd;
                            }
                        }
                        else
                        {
                            retQuery.return_code = PayCode.PayPAYERROR;
                            retQuery.result_code = PayCode.PayPAYERROR;
                            retQuery.trade_state = PayCode.PayPAYERROR;
                            retQuery.return_msg = "查询接口无返回信息";
                        }
                        return retQuery;
                    // order_state SUCCESS means paid and USERPAYING means still paying. Both need
                    // return_code NXYJHCode0000 and a data block.
                    case ePayWay.NXYJH:
                        // The reply is generic over NXYJHData, which holds order_state and the
                        // order numbers.
                        NXYJHReturnPayMaster<NXYJHData> NXYIJRet = NXYJHPayBLL.NXYJOpenQuery(queryPayMaster);
                        if (null != NXYIJRet)
                        {
                            // Paid needs a data block, return_code NXYJHCode0000 and order_state
                            // NXYJHStateSUCCESS.
                            if (null != NXYIJRet.data && string.Compare(NXYIJRet.return_code, NXYJHCode.NXYJHCode0000, true) == 0 && string.Compare(NXYIJRet.data.order_state, NXYJHCode.NXYJHStateSUCCESS, true) == 0)
                            {
                                retQuery.return_code = PayCode.PaySUCCESS;
                                retQuery.result_code = PayCode.PaySUCCESS;
                                retQuery.trade_state = PayCode.PaySUCCESS;
                                // mer_order_no goes to ThreeOrderID and source_order_no to
                                // buyer_id, only on success.
                                retQuery.ThreeOrderID = NXYIJRet.data.mer_order_no;
                                retQuery.buyer_id = NXYIJRet.data.source_order_no;
                            }
                            else if (null != NXYIJRet.data && string.Compare(NXYIJRet.return_code, NXYJHCode.NXYJHCode0000, true) == 0 && string.Compare(NXYIJRet.data.order_state, NXYJHCode.NXYJHStateUSERPAYING, true) == 0)
                            {
                                retQuery.return_code = PayCode.PaySUCCESS;
                                retQuery.trade_state = PayCode.PaySUCCESS;
                                retQuery.result_code = PayCode.PayUSERPAYING;
                            }
                            else
                            {
                                // return_msg and return_code go to return_msg and errCode.
                                // trade_state is left at its default.
                                retQuery.return_code = PayCode.PaySUCCESS;
                                retQuery.return_msg = NXYIJRet.return_msg;
                                retQuery.result_code = PayCode.PayPAYERROR;
                                retQuery.errCode = NXYIJRet.return_code;
                            }
                        }
                        else
                        {
                            retQuery.return_code = PayCode.PayPAYERROR;
                            retQuery.result_code = PayCode.PayPAYERROR;
                            retQuery.trade_state = PayCode.PayPAYERROR;
                            retQuery.return_msg = "查询接口无返回信息";
                        }
                        return retQuery;
                    // payStatus HSMStatus2 means paid. HSMStatus0 and HSMStatus1 both mean still
                    // paying.
                    case ePayWay.HSM:
                        // The reply is generic over HSMPayData, which holds payStatus and the
                        // order numbers.
                        HSMPayMaster<HSMPayData> HSMRet = HSMPayBLL.HSMpayStatusQuery(queryPayMaster);
                        if (null != HSMRet)
                        {
                            // Paid needs a data block, code HSMCode200 and payStatus HSMStatus2.
                            if (null != HSMRet.data && string.Compare(HSMRet.code, HSMCode.HSMCode200, true) == 0 && string.Compare(HSMRet.data.payStatus, HSMCode.HSMStatus2, true) == 0)
                            {
                                retQuery.return_code = PayCode.PaySUCCESS;
                                retQuery.result_code = PayCode.PaySUCCESS;
                                retQuery.trade_state = PayCode.PaySUCCESS;
                                // platformOrderNo goes to ThreeOrderID and threeTransOrderNo to
                                // buyer_id, only on success.
                                retQuery.ThreeOrderID = HSMRet.data.platformOrderNo;
                                retQuery.buyer_id = HSMRet.data.threeTransOrderNo;
                            }
                            else if (null != HSMRet.data && string.Compare(HSMRet.code, HSMCode.HSMCode200, true) == 0 && (string.Compare(HSMRet.data.payStatus, HSMCode.HSMStatus0, true) == 0 || string.Compare(HSMRet.data.payStatus, HSMCode.HSMStatus1, true) == 0))
                            {
                                retQuery.return_code = PayCode.PaySUCCESS;
                                retQuery.trade_state = PayCode.PaySUCCESS;
                                retQuery.result_code = PayCode.PayUSERPAYING;
                            }
                            else
                            {
                                // Example: code HSMCode200 with data and an unknown payStatus
                                // fails. errCode then holds the good code, and return_msg holds
                                // payStatusDesc.
                                retQuery.return_code = PayCode.PaySUCCESS;
                                retQuery.errCode = HSMRet.code;
                                retQuery.result_code = PayCode.PayPAYERROR;
                                // The message uses the data block's status description when there
                                // is a data block, and the outer msg otherwise.
                                retQuery.return_msg = null != HSMRet.data ? HSMRet.data.payStatusDesc : HSMRet.msg;
                            }
                        }
                        else
                        {
                            retQuery.return_code = PayCode.PayPAYERROR;
                            retQuery.result_code = PayCode.PayPAYERROR;
                            retQuery.trade_state = PayCode.PayPAYERROR;
                            retQuery.return_msg = "查询接口无返回信息";
                        }
                        return retQuery;
                    // The result flag must be true. orderState JBKOrderState7 means paid and
                    // JBKOrderState1 means still paying.
                    case ePayWay.JBK:
                        // No pause is taken before this query.
                        JBKReturnPayMaster JBKRet = JBKPayBLL.JBKQuery(queryPayMaster);
                        if (null != JBKRet)
                        {
                            // result is a true/false flag on the reply. It must be true before
                            // orderState is looked at.
                            if (JBKRet.result && string.Compare(JBKRet.orderState, JBKCode.JBKOrderState7, true) == 0)
                            {
                                retQuery.return_code = PayCode.PaySUCCESS;
                                retQuery.result_code = PayCode.PaySUCCESS;
                                retQuery.trade_state = PayCode.PaySUCCESS;
                                // orderId is copied only on success.
                                retQuery.ThreeOrderID = JBKRet.orderId;
                            }
                            else if (JBKRet.result && string.Compare(JBKRet.orderState, JBKCode.JBKOrderState1, true) == 0)
                            {
                                retQuery.return_code = PayCode.PaySUCCESS;
                                retQuery.trade_state = PayCode.PaySUCCESS;
                                retQuery.result_code = PayCode.PayUSERPAYING;
                            }
                            else
                            {
                                // orderStateDes and orderState go to return_msg and errCode.
                                // trade_state is left at its default.
                                retQuery.return_code = PayCode.PaySUCCESS;
                                retQuery.return_msg = JBKRet.orderStateDes;
                                retQuery.result_code = PayCode.PayPAYERROR;
                                retQuery.errCode = JBKRet.orderState;
                            }
                        }
                        else
                        {
                            retQuery.return_code = PayCode.PayPAYERROR;
                            retQuery.result_code = PayCode.PayPAYERROR;
                            retQuery.trade_state = PayCode.PayPAYERROR;
                            retQuery.return_msg = "查询接口无返回信息";
                        }
                        return retQuery;
                    // The reply is deeply nested. Each level is checked for null before
                    // order_status is read, and both result codes must be SQBPOSCode200.
                    case ePayWay.SQBPOS:
                        // No pause is taken before this query.
                        SQBPOSReturnPayMaster SQBPOSret = SQBPOSPayBLL.SQBPOSquery(queryPayMaster);
                        if (null != SQBPOSret)
                        {
                            // Both result codes, outer and inner, must be SQBPOSCode200 before
                            // order_status is read.
                            if (null != SQBPOSret.response && null != SQBPOSret.response.body && null != SQBPOSret.response.body.biz_response && null != SQBPOSret.response.body.biz_response.data && string.Compare(SQBPOSret.response.body.result_code, SQBPOSCode.SQBPOSCode200, true) == 0 && string.Compare(SQBPOSret.response.body.biz_response.result_code, SQBPOSCode.SQBPOSCode200, true) == 0)
                            {
                                string StatusCode = SQBPOSret.response.body.biz_response.data.order_status;
                                // The switch on order_status is exact and case-sensitive. "1", "3"
                                // and "4" are the only values with a case of their own.
                                switch (StatusCode)
                                {
                                    // Order statuses "1" and "3" both mean still paying. Only "4"
                                    // means paid, and every other status goes to the failure
                                    // default.
                                    case "1":
                                        retQuery.return_code = PayCode.PaySUCCESS;
                                        retQuery.trade_state = PayCode.PaySUCCESS;
                                        retQuery.result_code = PayCode.PayUSERPAYING;
                                        break;
                                    case "3":
                                        retQuery.return_code = PayCode.PaySUCCESS;
                                        retQuery.trade_state = PayCode.PaySUCCESS;
                                        retQuery.result_code = PayCode.PayUSERPAYING;
                                        break;
                                    case "4":
                                        retQuery.return_code = PayCode.PaySUCCESS;
                                        retQuery.result_code = PayCode.PaySUCCESS;
                                        retQuery.trade_state = PayCode.PaySUCCESS;
                                        // internal_transaction_sn on the order itself is tried
                                        // first. It may be null, which leads to the tender
                                        // fallback.
                                        string retIntransSn = SQBPOSret.response.body.biz_response.data.internal_transaction_sn;
                                        // Only the first tender is read. The internal transaction
                                        // number comes from the order itself when present,
                                        // otherwise from that first tender.
                                        string retErrDesc = null != retIntransSn ? retIntransSn : SQBPOSret.response.body.biz_response.data.tenders[0].internal_transaction_sn;
                                        // The paid path expects at least one tender, because
                                        // tenders[0] is read directly. With none, the indexer
                                        // throws and the outer catch returns null.
                                        retQuery.ThreeOrderID = SQBPOSret.response.body.biz_response.data.tenders[0].tender_sn;
                                        // Paychannel is filled with the first tender's
                                        // description, so the checkout can show which method paid.
                                        retQuery.Paychannel = SQBPOSret.response.body.biz_response.data.tenders[0].sub_tender_desc;
                                        // Example: with the order's internal_transaction_sn null
                                        // and the tender's also null, buyer_id falls back to
                                        // order_sn.
                                        retQuery.buyer_id = null != retErrDesc ? retErrDesc : SQBPOSret.response.body.biz_response.data.order_sn;
                                        break;
                                    // Any other order_status, including null, is an answered
                                    // failure. return_code stays PaySUCCESS and the raw status
                                    // goes to errCode.
                                    default:
                                        retQuery.return_code = PayCode.PaySUCCESS;
                                        retQuery.return_msg = "支付失败";
                                        retQuery.result_code = PayCode.PayPAYERROR;
                                        retQuery.errCode = SQBPOSret.response.body.biz_response.data.order_status;
                                        break;
                                }
                            }
                            else
                            {
                                // A failure of either result code, or a missing level, is reported
                                // with trade_state PayPAYERROR like no reply.
                                retQuery.return_code = PayCode.PayPAYERROR;
                                retQuery.result_code = PayCode.PayPAYERROR;
                                retQuery.trade_state = PayCode.PayPAYERROR;
                                // error_code and error_message are read only when response, body
                                // and biz_response are all present. The message goes into
                                // messageCode, not return_msg.
                                retQuery.errCode = null != SQBPOSret.response && null != SQBPOSret.response.body && null != SQBPOSret.response.body.biz_response ? SQBPOSret.response.body.biz_response.error_code : string.Empty;
                                retQuery.messageCode = null != SQBPOSret.response && null != SQBPOSret.response.body && null != SQBPOSret.response.body.biz_response ? SQBPOSret.response.body.biz_response.error_message : string.Empty;
                            }
                        }
                        else
                        {
                            retQuery.return_code = PayCode.PayPAYERROR;
                            retQuery.result_code = PayCode.PayPAYERROR;
                            retQuery.trade_state = PayCode.PayPAYERROR;
                            retQuery.return_msg = "查询接口无返回信息";
                        }
                        return retQuery;
                    // code must be "200". sub_code GZXFJSUCCESS means paid and GZXFJPAYING means
                    // still paying.
                    case ePayWay.YGZXFJ:
                        // No pause is taken before this query.
                        YGZXFJReturnDataMaster YGZXFJRet = YGZXFJPayBLL.tradeQuery(queryPayMaster);
                        if (null != YGZXFJRet)
                        {
                            string code = YGZXFJRet.code;
                            string sub_code = YGZXFJRet.sub_code;
                            // code must be the text "200". Paid then needs sub_code GZXFJSUCCESS.
                            if (string.Compare(code, "200", true) == 0 && string.Compare(sub_code, YGZXFJCode.GZXFJSUCCESS, true) == 0)
                            {
                                // merchantId is used here to pass back the provider's user_no.
                                retQuery.merchantId = YGZXFJRet.data.user_no;
                                retQuery.return_code = PayCode.PaySUCCESS;
                                retQuery.result_code = PayCode.PaySUCCESS;
                                retQuery.trade_state = PayCode.PaySUCCESS;
                            }
                            else if (string.Compare(code, "200", true) == 0 && string.Compare(sub_code, YGZXFJCode.GZXFJPAYING, true) == 0)
                            {
                                // sub_code GZXFJPAYING with code "200" reads as still paying.
                                retQuery.return_code = PayCode.PaySUCCESS;
                                retQuery.result_code = PayCode.PayUSERPAYING;
                                retQuery.trade_state = PayCode.PaySUCCESS;

                            }
                            else
                            {
                                // code goes to messageCode and msg to errCode, and trade_state is
                                // PayPAYERROR on this answered failure.
                                retQuery.return_code = PayCode.PayPAYERROR;
                                retQuery.messageCode = code;
                                retQuery.errCode = YGZXFJRet.msg;
                                retQuery.result_code = PayCode.PayPAYERROR;
                                retQuery.trade_state = PayCode.PayPAYERROR;
                            }
                            // The caller's PayOrder becomes ThreeOrderID for every answered
                            // outcome.
                            retQuery.ThreeOrderID = queryPayMaster.PayOrder;
                        }
                        else
                        {
                            retQuery.return_code = PayCode.PayPAYERROR;
                            retQuery.result_code = PayCode.PayPAYERROR;
                            retQuery.trade_state = PayCode.PayPAYERROR;
                            retQuery.return_msg = "查询接口无返回信息";
                        }
                        return retQuery;
                    // result_code WFTZFresuCodeSUCCESS means paid and WFTZFresuCodePAYING means
                    // still paying.
                    case ePayWay.WFTZF:
                        // No pause is taken before this query.
                        ReturnWFTZFPayMaster WFTZFret = WFTZFPayBLL.WFTZForder_query(queryPayMaster);
                        if (null != WFTZFret)
                        {
                            // Paid needs return_code WFTZFCodeSUCCESS and result_code
                            // WFTZFresuCodeSUCCESS.
                            if (string.Compare(WFTZFret.return_code, WFTZFCode.WFTZFCodeSUCCESS, true) == 0 && string.Compare(WFTZFret.result_code, WFTZFCode.WFTZFresuCodeSUCCESS, true) == 0)
                            {
                                retQuery.return_code = PayCode.PaySUCCESS;
                                retQuery.result_code = PayCode.PaySUCCESS;
                                retQuery.trade_state = PayCode.PaySUCCESS;
                                // out_trade_no goes to ThreeOrderID and trade_no to buyer_id, only
                                // on success.
                                retQuery.ThreeOrderID = WFTZFret.out_trade_no;
                                retQuery.buyer_id = WFTZFret.trade_no;
                            }
                            else if (string.Compare(WFTZFret.return_code, WFTZFCode.WFTZFCodeSUCCESS, true) == 0 && string.Compare(WFTZFret.result_code, WFTZFCode.WFTZFresuCodePAYING, true) == 0)
                            {
                                retQuery.return_code = PayCode.PaySUCCESS;
                                retQuery.trade_state = PayCode.PaySUCCESS;
                                retQuery.result_code = PayCode.PayUSERPAYING;
                            }
                            else
                            {
                                // The failure keeps return_code at PaySUCCESS and leaves
                                // trade_state at its default.
                                retQuery.return_code = PayCode.PaySUCCESS;
                                // The message is URL-decoded when present. An empty message is
                                // replaced by "支付失败" (payment failed).
                                retQuery.return_msg = WFTZFret.return_msg != "" ? HttpUtility.UrlDecode(WFTZFret.return_msg) : "支付失败";
                                retQuery.result_code = PayCode.PayPAYERROR;
                                retQuery.errCode = WFTZFret.return_code;
                            }
                        }
                        else
                        {
                            retQuery.return_code = PayCode.PayPAYERROR;
                            retQuery.result_code = PayCode.PayPAYERROR;
                            retQuery.trade_state = PayCode.PayPAYERROR;
                            retQuery.return_msg = "查询接口无返回信息";
                        }
                        return retQuery;
                    // result_code LSYresPAY_SUCCESS means paid and LSYresPAY_IN_PROCESS means
                    // still paying.
                    case ePayWay.LSY:
                        // No pause is taken before this query.
                        ReturnLSYPayMaster LSYret = LSYPayBLL.LSYqueryorder(queryPayMaster);
                        if (null != LSYret)
                        {
                            // Paid needs return_code LSYCodeSUCCESS and result_code
                            // LSYresPAY_SUCCESS.
                            if (string.Compare(LSYret.return_code, LSYCode.LSYCodeSUCCESS, true) == 0 && string.Compare(LSYret.result_code, LSYCode.LSYresPAY_SUCCESS, true) == 0)
                            {
                                retQuery.return_code = PayCode.PaySUCCESS;
                                retQuery.result_code = PayCode.PaySUCCESS;
                                retQuery.trade_state = PayCode.PaySUCCESS;
                                // trade_no is copied only on success.
                                retQuery.ThreeOrderID = LSYret.trade_no;
                            }
                            else if (string.Compare(LSYret.return_code, LSYCode.LSYCodeSUCCESS, true) == 0 && string.Compare(LSYret.result_code, LSYCode.LSYresPAY_IN_PROCESS, true) == 0)
                            {
                                retQuery.return_code = PayCode.PaySUCCESS;
                                retQuery.trade_state = PayCode.PaySUCCESS;
                                retQuery.result_code = PayCode.PayUSERPAYING;
                            }
                            else
                            {
                                // return_msg and return_code go to return_msg and errCode.
                                // trade_state is left at its default.
                                retQuery.return_code = PayCode.PaySUCCESS;
                                retQuery.return_msg = LSYret.return_msg;
                                retQuery.result_code = PayCode.PayPAYERROR;
                                retQuery.errCode = LSYret.return_code;
                            }
                        }
                        else
                        {
                            retQuery.return_code = PayCode.PayPAYERROR;
                            retQuery.result_code = PayCode.PayPAYERROR;
                            retQuery.trade_state = PayCode.PayPAYERROR;
                            retQuery.return_msg = "查询接口无返回信息";
                        }
                        return retQuery;
                    // This provider is compared against the HSM code constants. The status values
                    // are shared with the HSM case above.
                    case ePayWay.FHB:
                        // The reply is generic over FHBPayData, read with the same field names as
                        // the HSM reply.
                        FHBPayMaster<FHBPayData> FHBRet = FHBPayBLL.FHBpayStatusQuery(queryPayMaster);
                        if (null != FHBRet)
                        {
                            // Paid needs a data block, code HSMCode200 and payStatus HSMStatus2,
                            // the same test as HSM.
                            if (null != FHBRet.data && string.Compare(FHBRet.code, HSMCode.HSMCode200, true) == 0 && string.Compare(FHBRet.data.payStatus, HSMCode.HSMStatus2, true) == 0)
                            {
                                retQuery.return_code = PayCode.PaySUCCESS;
                                retQuery.result_code = PayCode.PaySUCCESS;
                                retQuery.trade_state = PayCode.PaySUCCESS;
                                // platformOrderNo goes to ThreeOrderID and threeTransOrderNo to
                                // buyer_id, only on success.
                                retQuery.ThreeOrderID = FHBRet.data.platformOrderNo;
                                retQuery.buyer_id = FHBRet.data.threeTransOrderNo;
                            }
                            else if (null != FHBRet.data && string.Compare(FHBRet.code, HSMCode.HSMCode200, true) == 0 && (string.Compare(FHBRet.data.payStatus, HSMCode.HSMStatus0, true) == 0 || string.Compare(FHBRet.data.payStatus, HSMCode.HSMStatus1, true) == 0))
                            {
                                retQuery.return_code = PayCode.PaySUCCESS;
                                retQuery.trade_state = PayCode.PaySUCCESS;
                                retQuery.result_code = PayCode.PayUSERPAYING;
                            }
                            else
                            {
                                // Failure keeps return_code at PaySUCCESS, puts code in errCode
                                // and takes the message from the data block when there is one.
                                retQuery.return_code = PayCode.PaySUCCESS;
                                retQuery.errCode = FHBRet.code;
                                retQuery.result_code = PayCode.PayPAYERROR;
                                retQuery.return_msg = null != FHBRet.data ? FHBRet.data.payStatusDesc : FHBRet.msg;
                            }
                        }
                        else
                        {
                            retQuery.return_code = PayCode.PayPAYERROR;
                            retQuery.result_code = PayCode.PayPAYERROR;
                            retQuery.trade_state = PayCode.PayPAYERROR;
                            retQuery.return_msg = "查询接口无返回信息";
                        }
                        return retQuery;
                    // The empty object made here is replaced at once by the query result.
                    case ePayWay.KLXFJ:
                        KLXFJReturnMaster KLXFJRet = new KLXFJReturnMaster();
                        KLXFJRet = KLXFJPayBLL.tradeQuery(queryPayMaster);
                        if (null != KLXFJRet)
                        {
                            // The outer code is kept in a local and compared further down with an
                            // exact ==.
                            string retReturnCode = KLXFJRet.code;
                            // With no data block the status defaults to "1" and the message to
                            // "未返回结果" (no result returned). That never matches "0", so the reply
                            // counts as failed.
                            string retstatus = null != KLXFJRet.data ? KLXFJRet.data.code : "1";
                            // retMsg comes from the data block, with a fixed fallback text when
                            // that block is missing.
                            string retMsg = null != KLXFJRet.data ? KLXFJRet.data.msg : "未返回结果";
                            // There is no still-paying state here. Only code KLXFJSUCCESS with
                            // status "0" means paid; anything else is failed.
                            if (retReturnCode == KLXFJPayCode.KLXFJSUCCESS && retstatus == "0")
                            {
                                retQuery.return_code = PayCode.PaySUCCESS;
                                retQuery.result_code = PayCode.PaySUCCESS;
                                retQuery.trade_state = PayCode.PaySUCCESS;
                                // The caller's PayOrder becomes ThreeOrderID on success.
                                retQuery.ThreeOrderID = queryPayMaster.PayOrder;
                            }
                            else
                            {
                                // return_code gets retstatus, the inner data code, not the outer
                                // code. Example: an outer code other than KLXFJSUCCESS with
                                // data.code "0" still fails, and return_code then holds "0".
                                retQuery.return_code = retstatus;
                                retQuery.trade_state = PayCode.PayPAYERROR;
                                retQuery.errCode = retstatus;
                                retQuery.result_code = PayCode.PayPAYERROR;
                                retQuery.return_msg = retMsg;
                            }
                        }
                        else
                        {
                            retQuery.return_code = PayCode.PayPAYERROR;
                            retQuery.result_code = PayCode.PayPAYERROR;
                            retQuery.trade_state = PayCode.PayPAYERROR;
                            retQuery.return_msg = "查询接口无返回信息";
                        }
                        return retQuery;
                    // Wait three seconds. The outcome comes from code alone: ZFNHCode200 means
                    // paid and ZFNHCode201 means still paying.
                    case ePayWay.ZFNH:
                        Thread.Sleep(3000);
                        // ZFNHQuery is called after a three-second pause, and code is the only
                        // field that decides the outcome.
                        returnZFNHPayMaster ZFNHRet = ZFNHPayBLL.ZFNHQuery(queryPayMaster);
                        if (null != ZFNHRet)
                        {
                            // code ZFNHCode200 alone means paid, with no separate status field
                            // tested.
                            if (string.Compare(ZFNHRet.code, ZFNHCode.ZFNHCode200, true) == 0)
                            {
                                retQuery.return_code = PayCode.PaySUCCESS;
                                retQuery.result_code = PayCode.PaySUCCESS;
                                retQuery.trade_state = PayCode.PaySUCCESS;
                                // out_trade_no goes to ThreeOrderID and transaction_id to
                                // buyer_id, only on success.
                                retQuery.ThreeOrderID = ZFNHRet.out_trade_no;
                                retQuery.buyer_id = ZFNHRet.transaction_id;
                            }
                            else if (string.Compare(ZFNHRet.code, ZFNHCode.ZFNHCode201, true) == 0)
                            {
                                retQuery.return_code = PayCode.PaySUCCESS;
                                retQuery.trade_state = PayCode.PaySUCCESS;
                                retQuery.result_code = PayCode.PayUSERPAYING;
                            }
                            else
                            {
                                // code and message go to errCode and return_msg. trade_state is
                                // left at its default.
                                retQuery.return_code = PayCode.PaySUCCESS;
                                retQuery.errCode = ZFNHRet.code;
                                retQuery.result_code = PayCode.PayPAYERROR;
                                retQuery.return_msg = ZFNHRet.message;
                            }
                        }
                        else
                        {
                            retQuery.return_code = PayCode.PayPAYERROR;
                            retQuery.result_code = PayCode.PayPAYERROR;
                            retQuery.trade_state = PayCode.PayPAYERROR;
                            retQuery.return_msg = "查询接口无返回信息";
                        }
                        return retQuery;
                    // trxStatus GTJXStatus202 means paid and GTJXStatus201 means still paying. The
                    // order number passed back is the caller's PayThirdOrderNo.
                    case ePayWay.GTJX:
                        // No pause is taken before this query.
                        GTJXReturnPayMaster GTJXRet = GTJXPayBLL.GTJXQueryOrder(queryPayMaster);
                        if (null != GTJXRet)
                        {
                            // Paid needs retCode GTJXCodeSUCCESS and trxStatus GTJXStatus202.
                            if (string.Compare(GTJXRet.retCode, GTJXCode.GTJXCodeSUCCESS, true) == 0 && string.Compare(GTJXRet.trxStatus, GTJXCode.GTJXStatus202, true) == 0)
                            {
                                retQuery.return_code = PayCode.PaySUCCESS;
                                retQuery.result_code = PayCode.PaySUCCESS;
                                retQuery.trade_state = PayCode.PaySUCCESS;
                                retQuery.ThreeOrderID = queryPayMaster.PayThirdOrderNo;
                            }
                            else if (string.Compare(GTJXRet.retCode, GTJXCode.GTJXCodeSUCCESS, true) == 0 && string.Compare(GTJXRet.trxStatus, GTJXCode.GTJXStatus201, true) == 0)
                            {
                                retQuery.return_code = PayCode.PaySUCCESS;
                                retQuery.trade_state = PayCode.PaySUCCESS;
                                retQuery.result_code = PayCode.PayUSERPAYING;
                            }
                            else
                            {
                                // Failure keeps return_code at PaySUCCESS and leaves trade_state
                                // at its default. trxMsg becomes return_msg.
                                retQuery.return_code = PayCode.PaySUCCESS;
                                // retCode and trxStatus are joined with no separator.
                                retQuery.errCode = GTJXRet.retCode + GTJXRet.trxStatus;
                                retQuery.result_code = PayCode.PayPAYERROR;
                                retQuery.return_msg = GTJXRet.trxMsg;
                            }
                        }
                        else
                        {
                            retQuery.return_code = PayCode.PayPAYERROR;
                            retQuery.result_code = PayCode.PayPAYERROR;
                            retQuery.trade_state = PayCode.PayPAYERROR;
                            retQuery.return_msg = "查询接口无返回信息";
                        }
                        return retQuery;
                    // order_status WGJStatus1 means paid. WGJStatus0 and WGJStatus2 both mean
                    // still paying.
                    case ePayWay.WGJ:
                        // The reply is generic over WGJReturnOrderMaster and carries its status in
                        // Data.
                        WGJPayMaster<WGJReturnOrderMaster> WGJRet = WGJPayBLL.WGJQueryOrder(queryPayMaster);
                        if (null != WGJRet)
                        {
                            // Paid needs code WGJCode0000, a Data block and order_status
                            // WGJStatus1.
                            if (string.Compare(WGJRet.code, WGJCode.WGJCode0000, true) == 0 && null != WGJRet.Data && string.Compare(WGJRet.Data.order_status, WGJCode.WGJStatus1, true) == 0)
                            {
                                retQuery.return_code = PayCode.PaySUCCESS;
                                retQuery.result_code = PayCode.PaySUCCESS;
                                retQuery.trade_state = PayCode.PaySUCCESS;
                                // trade_no is copied only on success.
                                retQuery.ThreeOrderID = WGJRet.Data.trade_no;
                            }
                            else if (string.Compare(WGJRet.code, WGJCode.WGJCode0000, true) == 0 && null != WGJRet.Data && (string.Compare(WGJRet.Data.order_status, WGJCode.WGJStatus0, true) == 0 || string.Compare(WGJRet.Data.order_status, WGJCode.WGJStatus2, true) == 0))
                            {
                                retQuery.return_code = PayCode.PaySUCCESS;
                                retQuery.trade_state = PayCode.PaySUCCESS;
                                retQuery.result_code = PayCode.PayUSERPAYING;
                            }
                            else
                            {
                                // code and msg go to errCode and return_msg. trade_state is left
                                // at its default.
                                retQuery.return_code = PayCode.PaySUCCESS;
                                retQuery.errCode = WGJRet.code;
                                retQuery.result_code = PayCode.PayPAYERROR;
                                retQuery.return_msg = WGJRet.msg;
                            }
                        }
                        else
                        {
                            retQuery.return_code = PayCode.PayPAYERROR;
                            retQuery.result_code = PayCode.PayPAYERROR;
                            retQuery.trade_state = PayCode.PayPAYERROR;
                            retQuery.return_msg = "查询接口无返回信息";
                        }
                        return retQuery;
                    // Only order_status YXZFStatusS means paid and only YXZFStatusF means failed.
                    // Every other value, including a missing one, is read as still paying.
                    case ePayWay.YXZF:
                        // No pause is taken before this query.
                        YXReturnPayMaster YXZFRet = YXZFPayBLL.YXZFQuery(queryPayMaster);
                        if (null != YXZFRet)
                        {
                            if (string.Compare(YXZFRet.order_status, YXZFCode.YXZFStatusS, true) == 0)
                            {
                                retQuery.return_code = PayCode.PaySUCCESS;
                                retQuery.result_code = PayCode.PaySUCCESS;
                                retQuery.trade_state = PayCode.PaySUCCESS;
                                // client_sn is copied only on success.
                                retQuery.ThreeOrderID = YXZFRet.client_sn;
                            }
                            else if (string.Compare(YXZFRet.order_status, YXZFCode.YXZFStatusF, true) != 0)
                            {
                                // Example: a null order_status does not match YXZFStatusS, and it
                                // also differs from YXZFStatusF, so it lands here as
                                // PayUSERPAYING.
                                retQuery.return_code = PayCode.PaySUCCESS;
                                retQuery.trade_state = PayCode.PaySUCCESS;
                                retQuery.result_code = PayCode.PayUSERPAYING;
                            }
                            else
                            {
                                // Only order_status YXZFStatusF reaches this branch. The raw
                                // status goes to errCode.
                                retQuery.return_code = PayCode.PaySUCCESS;
                                retQuery.errCode = YXZFRet.order_status;
                                retQuery.result_code = PayCode.PayPAYERROR;
                                // Example: order_message "m" with result "r" gives "m,r".
                                retQuery.return_msg = YXZFRet.order_message + "," + YXZFRet.result;
                            }
                        }
                        else
                        {
                            retQuery.return_code = PayCode.PayPAYERROR;
                            retQuery.result_code = PayCode.PayPAYERROR;
                            retQuery.trade_state = PayCode.PayPAYERROR;
                            retQuery.return_msg = "查询接口无返回信息";
                        }
                        return retQuery;
                    // trade_status HKMQSta1 means paid and HKMQSta3 means still paying. Both need
                    // the good return_code.
                    case ePayWay.HKMQ:
                        // No pause is taken before this query.
                        ReturnHKMQPayMaster HKMQRet = HKMQPayBLL.HKMQquery(queryPayMaster);
                        if (null != HKMQRet)
                        {
                            // Paid needs return_code HKMQCoode and trade_status HKMQSta1.
                            if (string.Compare(HKMQRet.return_code, HKMQCode.HKMQCoode, true) == 0 && string.Compare(HKMQRet.trade_status, HKMQCode.HKMQSta1, true) == 0)
                            {
                                retQuery.return_code = PayCode.PaySUCCESS;
                                retQuery.result_code = PayCode.PaySUCCESS;
                                retQuery.trade_state = PayCode.PaySUCCESS;
                                // channel_trade_no is copied only on success.
                                retQuery.ThreeOrderID = HKMQRet.channel_trade_no;
                            }
                            else if (string.Compare(HKMQRet.return_code, HKMQCode.HKMQCoode, true) == 0 && string.Compare(HKMQRet.trade_status, HKMQCode.HKMQSta3, true) == 0)
                            {
                                retQuery.return_code = PayCode.PaySUCCESS;
                                retQuery.trade_state = PayCode.PaySUCCESS;
                                retQuery.result_code = PayCode.PayUSERPAYING;
                            }
                            else
                            {
                                retQuery.return_code = PayCode.PaySUCCESS;
                                // Example: return_code "A" with error_code "B" gives errCode
                                // "A,B". return_msg is built the same way from the two messages.
                                retQuery.errCode = HKMQRet.return_code + "," + HKMQRet.error_code;
                                retQuery.result_code = PayCode.PayPAYERROR;
                                retQuery.return_msg = HKMQRet.return_msg + "," + HKMQRet.error_msg;
                            }
                        }
                        else
                        {
                            retQuery.return_code = PayCode.PayPAYERROR;
                            retQuery.result_code = PayCode.PayPAYERROR;
                            retQuery.trade_state = PayCode.PayPAYERROR;
                            retQuery.return_msg = "查询接口无返回信息";
                        }
                        return retQuery;
                    // orderStatus LDYSsta4 means paid and LDYSsta3 means still paying.
                    case ePayWay.LDYS:
                        // No pause is taken before this query.
                        ReturnLDYSPayMaster LDYSRet = LDYSPayBLL.LDYSorder(queryPayMaster);
                        if (null != LDYSRet)
                        {
                            // Paid needs code LDYSCode0 and orderStatus LDYSsta4.
                            if (string.Compare(LDYSRet.code, LDYSCode.LDYSCode0, true) == 0 && string.Compare(LDYSRet.orderStatus, LDYSCode.LDYSsta4, true) == 0)
                            {
                                retQuery.return_code = PayCode.PaySUCCESS;
                                retQuery.result_code = PayCode.PaySUCCESS;
                                retQuery.trade_state = PayCode.PaySUCCESS;
                                // orderNo goes to ThreeOrderID and channelTransOrderNo to buyer_id
                                // below, only on success.
                                retQuery.ThreeOrderID = LDYSRet.orderNo;
                                retQuery.buyer_id = LDYSRet.channelTransOrderNo;
                            }
                            else if (string.Compare(LDYSRet.code, LDYSCode.LDYSCode0, true) == 0 && string.Compare(LDYSRet.orderStatus, LDYSCode.LDYSsta3, true) == 0)
                            {
                                retQuery.return_code = PayCode.PaySUCCESS;
                                retQuery.trade_state = PayCode.PaySUCCESS;
                                retQuery.result_code = PayCode.PayUSERPAYING;
                            }
                            else
                            {
                                // code and msg go to errCode and return_msg. trade_state is left
                                // at its default.
                                retQuery.return_code = PayCode.PaySUCCESS;
                                retQuery.errCode = LDYSRet.code;
                                retQuery.result_code = PayCode.PayPAYERROR;
                                retQuery.return_msg = LDYSRet.msg;
                            }
                        }
                        else
                        {
                            retQuery.return_code = PayCode.PayPAYERROR;
                            retQuery.result_code = PayCode.PayPAYERROR;
                            retQuery.trade_state = PayCode.PayPAYERROR;
                            retQuery.return_msg = "查询接口无返回信息";
                        }
                        return retQuery;
                    // Any status other than LJNCSYYHSta4, with a good errcode, is read as still
                    // paying. Only LJNCSYYHSta4 or a bad errcode leads to failure.
                    case ePayWay.LJNCSYYH:
                        // No pause is taken before this query, and the null test is built into
                        // each branch condition.
                        ReturnLJNCSYYHPayDataMaster LJNCSYYHRet = LJNCSYYHPayBLL.LJNCSYYHQuery(queryPayMaster);
                        // Paid needs errcode LJNCSYYHErrcode0 and status LJNCSYYHSta1.
                        if (null != LJNCSYYHRet && string.Compare(LJNCSYYHRet.errcode, LJNCSYYHCode.LJNCSYYHErrcode0, true) == 0 && string.Compare(LJNCSYYHRet.status, LJNCSYYHCode.LJNCSYYHSta1, true) == 0)
                        {
                            retQuery.return_code = PayCode.PaySUCCESS;
                            retQuery.result_code = PayCode.PaySUCCESS;
                            retQuery.trade_state = PayCode.PaySUCCESS;
                            // ord_no goes to ThreeOrderID and trade_no to buyer_id, only on
                            // success.
                            retQuery.ThreeOrderID = LJNCSYYHRet.ord_no;
                            retQuery.buyer_id = LJNCSYYHRet.trade_no;
                        }
                        else if (null != LJNCSYYHRet && string.Compare(LJNCSYYHRet.errcode, LJNCSYYHCode.LJNCSYYHErrcode0, true) == 0 && string.Compare(LJNCSYYHRet.status, LJNCSYYHCode.LJNCSYYHSta4, true) != 0)
                        {
                            // Example: errcode LJNCSYYHErrcode0 with a null status is not
                            // LJNCSYYHSta4, so it reads as still paying.
                            retQuery.return_code = PayCode.PaySUCCESS;
                            retQuery.trade_state = PayCode.PaySUCCESS;
                            retQuery.result_code = PayCode.PayUSERPAYING;
                        }
                        else
                        {
                            // The failure branch checks the reply for null before reading its
                            // fields, because a null reply also leads here.
                            retQuery.return_code = PayCode.PaySUCCESS;
                            // errcode goes to errCode, and return_code stays PaySUCCESS even when
                            // the reply was null.
                            retQuery.errCode = null != LJNCSYYHRet ? LJNCSYYHRet.errcode : string.Empty;
                            retQuery.result_code = PayCode.PayPAYERROR;
                            retQuery.return_msg = null != LJNCSYYHRet ? LJNCSYYHRet.msg : string.Empty;
                        }
                        return retQuery;
                    // state HSBState2 means paid and HSBState1 means still paying.
                    case ePayWay.HSB:
                        // The reply is generic over HSBQueryMaster, and the null test is built
                        // into each branch condition.
                        ReturnHSBPayMaster<HSBQueryMaster> HSBRet = HSBPayBLL.HSBquery(queryPayMaster);
                        // Paid needs code HSBcode0, a data block and state HSBState2.
                        if (null != HSBRet && string.Compare(HSBRet.code, HSBCode.HSBcode0, true) == 0 && null != HSBRet.data && string.Compare(HSBRet.data.state, HSBCode.HSBState2, true) == 0)
                        {
                            retQuery.return_code = PayCode.PaySUCCESS;
                            retQuery.result_code = PayCode.PaySUCCESS;
                            retQuery.trade_state = PayCode.PaySUCCESS;
                            // payOrderId goes to ThreeOrderID and platformMchOrderNo to buyer_id,
                            // only on success.
                            retQuery.ThreeOrderID = HSBRet.data.payOrderId;
                            retQuery.buyer_id = HSBRet.data.platformMchOrderNo;
                        }
                        else if (null != HSBRet && string.Compare(HSBRet.code, HSBCode.HSBcode0, true) == 0 && null != HSBRet.data && string.Compare(HSBRet.data.state, HSBCode.HSBState1, true) == 0)
                        {
                            retQuery.return_code = PayCode.PaySUCCESS;
                            retQuery.trade_state = PayCode.PaySUCCESS;
                            retQuery.result_code = PayCode.PayUSERPAYING;
                        }
                        else
                        {
                            // A null reply also lands here. It keeps return_code at PaySUCCESS,
                            // and errCode and return_msg become empty.
                            retQuery.return_code = PayCode.PaySUCCESS;
                            retQuery.errCode = null != HSBRet ? HSBRet.code : string.Empty;
                            retQuery.result_code = PayCode.PayPAYERROR;
                            retQuery.return_msg = null != HSBRet ? HSBRet.msg : string.Empty;
                        }
                        return retQuery;
                    // This provider keeps the names WXPAY, ALIPAY and UNIONPAY as they are. Unlike
                    // FY it has no mapping for YLPAY.
                    case ePayWay.HLB:
                        // The channel is matched with a string switch, which is exact and
                        // case-sensitive. YLPAY and any unlisted channel leave PayChannelExent as
                        // it was.
                        string hlbPayChannel = queryPayMaster.PayChannel;
                        switch (hlbPayChannel)
                        {
                            case "WXPAY":
                                queryPayMaster.PayChannelExent = "WXPAY";
                                break;
                            case "ALIPAY":
                                queryPayMaster.PayChannelExent = "ALIPAY";
                                break;
                            case "UNIONPAY":
                                queryPayMaster.PayChannelExent = "UNIONPAY";
                                break;
                        }
                        // HLBQuery is called after PayChannelExent has been set, with no pause
                        // before it.
                        HLBPayExendMaster hlbQueryExend = HLBPayBLL.HLBQuery(queryPayMaster);
                        // orderStatus HLBStaSUCCESS means paid and HLBStaDOING means still paying.
                        // Both need responseCode HLBCode0000 and a data block.
                        if (null != hlbQueryExend && string.Compare(hlbQueryExend.responseCode, HLBCode.HLBCode0000, true) == 0 && null != hlbQueryExend.data && string.Compare(hlbQueryExend.data.orderStatus, HLBCode.HLBStaSUCCESS, true) == 0)
                        {
                            retQuery.return_code = PayCode.PaySUCCESS;
                            retQuery.result_code = PayCode.PaySUCCESS;
                            retQuery.trade_state = PayCode.PaySUCCESS;
                            // orderNo goes to ThreeOrderID and channelOrderId to buyer_id, only on
                            // success.
                            retQuery.ThreeOrderID = hlbQueryExend.data.orderNo;
                            retQuery.buyer_id = hlbQueryExend.data.channelOrderId;
                        }
                        else if (null != hlbQueryExend && string.Compare(hlbQueryExend.responseCode, HLBCode.HLBCode0000, true) == 0 && null != hlbQueryExend.data && string.Compare(hlbQueryExend.data.orderStatus, HLBCode.HLBStaDOING, true) == 0)
                        {
                            retQuery.return_code = PayCode.PaySUCCESS;
                            retQuery.trade_state = PayCode.PaySUCCESS;
                            retQuery.result_code = PayCode.PayUSERPAYING;
                        }
                        else
                        {
                            // A null reply also lands here. It keeps return_code at PaySUCCESS
                            // with empty errCode and return_msg.
                            retQuery.return_code = PayCode.PaySUCCESS;
                            retQuery.errCode = null != hlbQueryExend ? hlbQueryExend.responseCode : string.Empty;
                            retQuery.result_code = PayCode.PayPAYERROR;
                            retQuery.return_msg = null != hlbQueryExend ? hlbQueryExend.responseMessage : string.Empty;
                        }
                        return retQuery;
                    // finRetcode YSZFRetcode00 means paid. YSZFRetcode99 and YSZFRetcode98 both
                    // mean still paying.
                    case ePayWay.YSZF:
                        // The reply is generic over ReturnYSZFPayData. sysRetcode is the outer
                        // code, and finRetcode in data is the payment result.
                        ReturnYSZFPayMaster<ReturnYSZFPayData> YSZFRet = YSZFPayBLL.YSZFtradeQuery(queryPayMaster);
                        // Paid needs sysRetcode YSZFRetcode000000, a data block and finRetcode
                        // YSZFRetcode00.
                        if (null != YSZFRet && string.Compare(YSZFRet.sysRetcode, YSZFCode.YSZFRetcode000000, true) == 0 && null != YSZFRet.data && string.Compare(YSZFRet.data.finRetcode, YSZFCode.YSZFRetcode00, true) == 0)
                        {
                            retQuery.return_code = PayCode.PaySUCCESS;
                            retQuery.result_code = PayCode.PaySUCCESS;
                            retQuery.trade_state = PayCode.PaySUCCESS;
                            // outTrace is copied only on success.
                            retQuery.ThreeOrderID = YSZFRet.data.outTrace;
                        }
                        else if (null != YSZFRet && string.Compare(YSZFRet.sysRetcode, YSZFCode.YSZFRetcode000000, true) == 0 && null != YSZFRet.data && string.Compare(YSZFRet.data.finRetcode, YSZFCode.YSZFRetcode99, true) == 0)
                        {
                            retQuery.return_code = PayCode.PaySUCCESS;
                            retQuery.trade_state = PayCode.PaySUCCESS;
                            retQuery.result_code = PayCode.PayUSERPAYING;
                        }
                        else if (null != YSZFRet && string.Compare(YSZFRet.sysRetcode, YSZFCode.YSZFRetcode000000, true) == 0 && null != YSZFRet.data && string.Compare(YSZFRet.data.finRetcode, YSZFCode.YSZFRetcode98, true) == 0)
                        {
                            // YSZFRetcode98 gets the same still-paying result as YSZFRetcode99,
                            // through a separate branch.
                            retQuery.return_code = PayCode.PaySUCCESS;
                            retQuery.trade_state = PayCode.PaySUCCESS;
                            retQuery.result_code = PayCode.PayUSERPAYING;
                        }
                        else
                        {
                            retQuery.return_code = PayCode.PaySUCCESS;
                            // Example: a reply with a data block but a bad sysRetcode puts
                            // finRetcode in errCode, not sysRetcode. Only without data does
                            // sysRetcode appear.
                            retQuery.errCode = null != YSZFRet && null != YSZFRet.data ? YSZFRet.data.finRetcode : (null != YSZFRet ? YSZFRet.sysRetcode : string.Empty);
                            retQuery.result_code = PayCode.PayPAYERROR;
                            retQuery.return_msg = null != YSZFRet && null != YSZFRet.data ? YSZFRet.data.appendRetmsg : (null != YSZFRet ? YSZFRet.sysRetmsg : string.Empty);
                        }
                        return retQuery;
                    // status YBstaSUCCESS means paid and YBstaPROCESSING means still paying. Both
                    // need code YBcodeOPR00000.
                    case ePayWay.YB:
                        // No pause is taken before this query.
                        ReturnYBPayMaster YBRet = YBPayBLL.YBQuery(queryPayMaster);
                        // Paid needs a result block, code YBcodeOPR00000 and status YBstaSUCCESS.
                        if (null != YBRet && null != YBRet.result && string.Compare(YBRet.result.code, YBCode.YBcodeOPR00000, true) == 0 && string.Compare(YBRet.result.status, YBCode.YBstaSUCCESS, true) == 0)
                        {
                            retQuery.return_code = PayCode.PaySUCCESS;
                            retQuery.result_code = PayCode.PaySUCCESS;
                            retQuery.trade_state = PayCode.PaySUCCESS;
                            // orderId goes to ThreeOrderID and bankOrderId to buyer_id, only on
                            // success.
                            retQuery.ThreeOrderID = YBRet.result.orderId;
                            retQuery.buyer_id = YBRet.result.bankOrderId;
                        }
                        else if (null != YBRet && null != YBRet.result && string.Compare(YBRet.result.code, YBCode.YBcodeOPR00000, true) == 0 && string.Compare(YBRet.result.status, YBCode.YBstaPROCESSING, true) == 0)
                        {
                            retQuery.return_code = PayCode.PaySUCCESS;
                            retQuery.trade_state = PayCode.PaySUCCESS;
                            retQuery.result_code = PayCode.PayUSERPAYING;
                        }
                        else
                        {
                            // A null reply or a missing result block also lands here, with empty
                            // errCode and return_msg.
                            retQuery.return_code = PayCode.PaySUCCESS;
                            retQuery.errCode = null != YBRet && null != YBRet.result ? YBRet.result.code : string.Empty;
                            retQuery.result_code = PayCode.PayPAYERROR;
                            retQuery.return_msg = null != YBRet && null != YBRet.result ? YBRet.result.message : string.Empty;
                        }
                        return retQuery;
                    // This pay way routes to another provider, chosen by the ABFPayChannel
                    // setting. Each inner case repeats that provider's own mapping without the
                    // pauses used above. An unknown setting matches no inner case and returns the
                    // empty result object.
                    case ePayWay.ABF:
                        // The provider is picked from the process-wide ABFPayChannel setting and
                        // not from the request itself.
                        switch (APICommonData.GetInstance().ABFPayChannel)
                        {
                            // The inner string switch is exact and case-sensitive. "ys" in lower
                            // case matches no inner case.
                            case "YS":
                                // The type is written as YSBLL.returnQueryMaster here, and the
                                // mapping is the same as the YS case above.
                                YSBLL.returnQueryMaster YSRetquery = YSPayBLL.YSquery(queryPayMaster);
                                if (null != YSRetquery && null != YSRetquery.ysepay_online_trade_query_response)
                                {
                                    retQuery.return_code = string.Compare(YSRetquery.ysepay_online_trade_query_response.code, YSCode.YSCode10000, true) == 0 ? PayCode.PaySUCCESS : PayCode.PayPAYERROR;
                                    retQuery.result_code = string.Compare(YSRetquery.ysepay_online_trade_query_response.trade_status, YSCode.YStradeSUCCESS, true) == 0 ? PayCode.PaySUCCESS : ((string.Compare(YSRetquery.ysepay_online_trade_query_response.trade_status, YSCode.YStradeABNORMALITY, true) == 0 || string.Compare(YSRetquery.ysepay_online_trade_query_response.trade_status, YSCode.YStradePROCESS, true) == 0 || string.Compare(YSRetquery.ysepay_online_trade_query_response.trade_status, YSCode.YStradeWAIT_BUYER_PAY, true) == 0) ? PayCode.PayUSERPAYING : PayCode.PayPAYERROR);
                                    retQuery.errCode = string.Format("{0},{1}", YSRetquery.ysepay_online_trade_query_response.code, YSRetquery.ysepay_online_trade_query_response.trade_status);
                                    retQuery.trade_state = PayCode.PaySUCCESS;
                                    retQuery.return_msg = YSRetquery.ysepay_online_trade_query_response.msg;
                                    retQuery.ThreeOrderID = YSRetquery.ysepay_online_trade_query_response.out_trade_no;
                                    retQuery.buyer_id = queryPayMaster.Define1;
                                }
                                else
                                {
                                    retQuery.return_code = PayCode.PayPAYERROR;
                                    retQuery.result_code = PayCode.PayPAYERROR;
                                    retQuery.trade_state = PayCode.PayPAYERROR;
                                    retQuery.return_msg = "查询接口无返回信息";
                                }
                                // Each inner case ends with break, not return. Control continues
                                // to the single return after the inner switch.
                                break;
                            // This copy of the LS mapping has no scan-order path.
                            case "LS":
                                // This LS route calls LSquery with no pause, where the LS case
                                // above waits two seconds first.
                                LSPayMaster LSretquery = LSPayBLL.LSquery(queryPayMaster);
                                if (null != LSretquery)
                                {
                                    if (string.Compare(LSretquery.resp_code, LSCode.LSResultCode0, true) == 0 && string.Compare(LSretquery.result_code, LSCode.LSResultCode0, true) == 0 && string.Compare(LSretquery.status, LSCode.LSCode2, true) == 0)
                                    {
                                        retQuery.return_code = PayCode.PaySUCCESS;
                                        retQuery.result_code = PayCode.PaySUCCESS;
                                        retQuery.trade_state = PayCode.PaySUCCESS;

                                        retQuery.ThreeOrderID = LSretquery.leshua_order_id;
                                    }
                                    else if (string.Compare(LSretquery.resp_code, LSCode.LSResultCode0, true) == 0 && string.Compare(LSretquery.result_code, LSCode.LSResultCode0, true) == 0 && string.Compare(LSretquery.status, LSCode.LSCode0, true) == 0)
                                    {
                                        retQuery.return_code = PayCode.PaySUCCESS;
                                        retQuery.result_code = PayCode.PayUSERPAYING;
                                        retQuery.trade_state = PayCode.PaySUCCESS;
                                    }
                                    else
                                    {
                                        retQuery.return_code = PayCode.PaySUCCESS;
                                        retQuery.messageCode = LSretquery.resp_code;
                                        retQuery.errCode = LSretquery.resp_code;
                                        retQuery.result_code = PayCode.PayPAYERROR;
                                        retQuery.return_msg = LSretquery.error_msg;
                                    }
                                }
                                else
                                {
                                    retQuery.return_code = PayCode.PayPAYERROR;
                                    retQuery.result_code = PayCode.PayPAYERROR;
                                    retQuery.trade_state = PayCode.PayPAYERROR;
                                    retQuery.return_msg = "查询接口无返回信息";
                                }
                                break;
                            // This HKMQ route has the same tests and fields as the HKMQ case
                            // above.
                            case "HKMQ":
                                ReturnHKMQPayMaster HKMQRetquery = HKMQPayBLL.HKMQquery(queryPayMaster);
                                if (null != HKMQRetquery)
                                {
                                    if (string.Compare(HKMQRetquery.return_code, HKMQCode.HKMQCoode, true) == 0 && string.Compare(HKMQRetquery.trade_status, HKMQCode.HKMQSta1, true) == 0)
                                    {
                                        retQuery.return_code = PayCode.PaySUCCESS;
                                        retQuery.result_code = PayCode.PaySUCCESS;
                                        retQuery.trade_state = PayCode.PaySUCCESS;
                                        retQuery.ThreeOrderID = HKMQRetquery.channel_trade_no;
                                    }
                                    else if (string.Compare(HKMQRetquery.return_code, HKMQCode.HKMQCoode, true) == 0 && string.Compare(HKMQRetquery.trade_status, HKMQCode.HKMQSta3, true) == 0)
                                    {
                                        retQuery.return_code = PayCode.PaySUCCESS;
                                        retQuery.trade_state = PayCode.PaySUCCESS;
                                        retQuery.result_code = PayCode.PayUSERPAYING;
                                    }
                                    else
                                    {
                                        retQuery.return_code = PayCode.PaySUCCESS;
                                        retQuery.errCode = HKMQRetquery.return_code + "," + HKMQRetquery.error_code;
                                        retQuery.result_code = PayCode.PayPAYERROR;
                                        retQuery.return_msg = HKMQRetquery.return_msg + "," + HKMQRetquery.error_msg;
                                    }
                                }
                                else
                                {
                                    retQuery.return_code = PayCode.PayPAYERROR;
                                    retQuery.result_code = PayCode.PayPAYERROR;
                                    retQuery.trade_state = PayCode.PayPAYERROR;
                                    retQuery.return_msg = "查询接口无返回信息";
                                }
                                break;
                            // This copy of the FY mapping has no scan path and always uses
                            // FYConfig for the merchant id, without trimming it.
                            case "FY":
                                // The channel translation is the same as in the FY case, and it
                                // also writes PayChannelExent on the request.
                                string abfFyPayChannel = queryPayMaster.PayChannel;
                                switch (abfFyPayChannel)
                                {
                                    case "WXPAY":
                                        queryPayMaster.PayChannelExent = "WECHAT";
                                        break;
                                    case "ALIPAY":
                                        queryPayMaster.PayChannelExent = "ALIPAY";
                                        break;
                                    case "UNIONPAY":
                                        queryPayMaster.PayChannelExent = "UNIONPAY";
                                        break;
                                    case "YLPAY":
                                        queryPayMaster.PayChannelExent = "BESTPAY";
                                        break;
                                }
                                // FYquery is called with no pause, where the FY case above waits
                                // one second.
                                FYBLL.ReturnMaster FYRetquery = FYPayBLL.FYquery(queryPayMaster);
                                if (null != FYRetquery && null != FYRetquery.xml)
                                {
                                    retQuery.return_code = string.Compare(FYRetquery.xml.result_code, FYERRORCode.FY000000.ToString(), true) == 0 ? PayCode.PaySUCCESS : PayCode.PayPAYERROR;
                                    retQuery.result_code = string.Compare(FYRetquery.xml.trans_stat, FYERRORCode.FYTrans_statSUCCESS.ToString(), true) == 0 ? PayCode.PaySUCCESS
                                        : ((string.Compare(FYRetquery.xml.trans_stat, FYERRORCode.FYTrans_statUSERPAYING.ToString(), true) == 0 || string.Compare(FYRetquery.xml.trans_stat, FYERRORCode.FYTrans_statNOTPAY.ToString(), true) == 0) ? PayCode.PayUSERPAYING : PayCode.PayPAYERROR);
                                    retQuery.trade_state = PayCode.PaySUCCESS;
                                    retQuery.ThreeOrderID = FYRetquery.xml.mchnt_order_no;
                                    retQuery.buyer_id = FYRetquery.xml.buyer_id;
                                    retQuery.return_msg = FYRetquery.xml.result_msg;
                                    retQuery.messageCode = FYRetquery.xml.result_code;
                                    retQuery.errCode = FYRetquery.xml.trans_stat;
                                    string fymchId = APICommonData.FYConfig.mchId;
                                    // Example: FYConfig.mchId "1001" with PayOrder "A9" gives
                                    // "1001,A9", taken as is with no Trim.
                                    retQuery.merchantId = string.Format("{0},{1}", fymchId, queryPayMaster.PayOrder);
                                }
                                else
                                {
                                    retQuery.return_code = PayCode.PayPAYERROR;
                                    retQuery.result_code = PayCode.PayPAYERROR;
                                    retQuery.trade_state = PayCode.PayPAYERROR;
                                    retQuery.return_msg = "查询接口无返回信息";
                                }
                                break;
                            // HFTX codes are compared with Equals, which is case-sensitive, unlike
                            // most comparisons in this method.
                            case "HFTX":
                                // The HFTX route reads trans_stat only after checking that the
                                // reply, its data block and trans_stat are present.
                                HFTXRequestPayMaster HFTXRetquery = HFTXPayBLL.HFTXquery(queryPayMaster);
                                if (null != HFTXRetquery && null != HFTXRetquery.data && !string.IsNullOrEmpty(HFTXRetquery.data.trans_stat) && HFTXRetquery.data.trans_stat.Equals(HFTXPayCode.HFTXstatS))
                                {
                                    retQuery.return_code = PayCode.PaySUCCESS;
                                    retQuery.result_code = PayCode.PaySUCCESS;
                                    retQuery.trade_state = PayCode.PaySUCCESS;
                                    retQuery.ThreeOrderID = HFTXRetquery.data.party_order_id;
                                }
                                else if (null != HFTXRetquery && null != HFTXRetquery.data && !string.IsNullOrEmpty(HFTXRetquery.data.trans_stat) && (HFTXRetquery.data.trans_stat.Equals(HFTXPayCode.HFTXstatP) || HFTXRetquery.data.trans_stat.Equals(HFTXPayCode.HFTXstatI)))
                                {
                                    retQuery.return_code = PayCode.PaySUCCESS;
                                    retQuery.trade_state = PayCode.PaySUCCESS;
                                    retQuery.result_code = PayCode.PayUSERPAYING;
                                }
                                else
                                {
                                    retQuery.return_code = PayCode.PaySUCCESS;
                                    retQuery.errCode = null != HFTXRetquery && null != HFTXRetquery.data ? HFTXRetquery.data.resp_code : string.Empty;
                                    retQuery.result_code = PayCode.PayPAYERROR;
                                    retQuery.return_msg = null != HFTXRetquery && null != HFTXRetquery.data ? HFTXRetquery.data.resp_desc : string.Empty;
                                }
                                break;
                            // This copy repeats the HD mapping, including the isZFBPYPChannel
                            // switch.
                            case "HD":
                                // This HD route calls HDQuery with the same request, and its
                                // mapping matches the HD case above field for field.
                                RetrunQueryMaster HDRetQuery = HDPayBLL.HDQuery(queryPayMaster);
                                if (null != HDRetQuery)
                                {
                                    retQuery.return_code = string.Compare(HDRetQuery.resultCode, HDCode.HDPay1, true) == 0 ? PayCode.PaySUCCESS : PayCode.PayPAYERROR;
                                    if (queryPayMaster.isZFBPYPChannel)
                                    {
                                        retQuery.ThreeOrderID = queryPayMaster.PayOrder;
                                        retQuery.result_code = string.Compare(HDRetQuery.pushStatus, HDCode.HDPStaWAIT_PAY, true) == 0 || string.Compare(HDRetQuery.pushStatus, HDCode.HDPStaINIT, true) == 0 ? PayCode.PayUSERPAYING
                                            : string.Compare(HDRetQuery.pushStatus, HDCode.HDPStaPAID, true) == 0 ? PayCode.PaySUCCESS : PayCode.PayPAYERROR;
                                    }
                                    else
                                    {
                                        retQuery.ThreeOrderID = HDRetQuery.outOrderNo;
                                        retQuery.result_code = HDRetQuery.tradeStatus == "" || HDRetQuery.tradeStatus == null || string.Compare(HDRetQuery.tradeStatus, HDCode.HDPay1, true) == 0 ? PayCode.PayUSERPAYING : (string.Compare(HDRetQuery.tradeStatus, HDCode.HDPay2, true) == 0 ? PayCode.PaySUCCESS : PayCode.PayPAYERROR);
                                    }
                                    retQuery.trade_state = PayCode.PaySUCCESS;
                                    retQuery.return_msg = HDRetQuery.errorDesc != null ? HDRetQuery.errorDesc : "支付失败";
                                    retQuery.result_msg = HDRetQuery.tradeStatusDesc;
                                    retQuery.buyer_id = HDRetQuery.channelOrderNo;
                                    retQuery.messageCode = HDRetQuery.resultCode;
                                    retQuery.errCode = HDRetQuery.tradeStatus;
                                }
                                else
                                {
                                    retQuery.return_code = PayCode.PayPAYERROR;
                                    retQuery.result_code = PayCode.PayPAYERROR;
                                    retQuery.trade_state = PayCode.PayPAYERROR;
                                    retQuery.return_msg = "查询接口无返回信息";
                                }
                                break;
                        }
                        // Every inner case breaks out to here. When ABFPayChannel matches none of
                        // them, retQuery is returned with no codes set.
                        return retQuery;
                    // respcode TYZFRespcodeCode00 means paid. NP and RB both mean still paying.
                    case ePayWay.TYZF:
                        // No pause is taken before this query.
                        ReturnTYZFPayMaster TYZFRetquery = TYZFPayBLL.TYZFquery(queryPayMaster);
                        // Paid needs Code TYZFCode00 and respcode TYZFRespcodeCode00.
                        if (null != TYZFRetquery && string.Compare(TYZFRetquery.Code, TYZFCode.TYZFCode00, true) == 0 && string.Compare(TYZFRetquery.respcode, TYZFCode.TYZFRespcodeCode00, true) == 0)
                        {
                            retQuery.return_code = PayCode.PaySUCCESS;
                            retQuery.result_code = PayCode.PaySUCCESS;
                            retQuery.trade_state = PayCode.PaySUCCESS;
                            // orderid is copied only on success.
                            retQuery.ThreeOrderID = TYZFRetquery.orderid;
                        }
                        else if (null != TYZFRetquery && string.Compare(TYZFRetquery.Code, TYZFCode.TYZFCode00, true) == 0 && (string.Compare(TYZFRetquery.respcode, TYZFCode.TYZFRespcodeCodeNP, true) == 0 || string.Compare(TYZFRetquery.respcode, TYZFCode.TYZFRespcodeCodeRB, true) == 0))
                        {
                            retQuery.return_code = PayCode.PaySUCCESS;
                            retQuery.trade_state = PayCode.PaySUCCESS;
                            retQuery.result_code = PayCode.PayUSERPAYING;
                        }

                        else
                        {
                            // A null reply also lands here, with empty errCode and return_msg.
                            // result becomes return_msg when there is a reply.
                            retQuery.return_code = PayCode.PaySUCCESS;
                            retQuery.errCode = null != TYZFRetquery ? TYZFRetquery.Code : string.Empty;
                            retQuery.result_code = PayCode.PayPAYERROR;
                            retQuery.return_msg = null != TYZFRetquery ? TYZFRetquery.result : string.Empty;
                        }
                        return retQuery;
                    // org_txn_state KLZFstate1 means paid. KLZFstateP and KLZFstate9 both mean
                    // still paying.
                    case ePayWay.KLZF:
                        // No pause is taken before this query.
                        ReturnKLZFQueryMaster KLZFRet = KLZFPayBLL.KLZFquery(queryPayMaster);
                        // Paid needs return_code KLZFCode000000 and org_txn_state KLZFstate1.
                        if (null != KLZFRet && string.Compare(KLZFRet.return_code, KLZFCode.KLZFCode000000, true) == 0 && string.Compare(KLZFRet.org_txn_state, KLZFCode.KLZFstate1, true) == 0)
                        {
                            retQuery.return_code = PayCode.PaySUCCESS;
                            retQuery.result_code = PayCode.PaySUCCESS;
                            retQuery.trade_state = PayCode.PaySUCCESS;
                            // out_order_no goes to ThreeOrderID and third_order_no to buyer_id,
                            // only on success.
                            retQuery.ThreeOrderID = KLZFRet.out_order_no;
                            retQuery.buyer_id = KLZFRet.third_order_no;
                        }
                        else if (null != KLZFRet && string.Compare(KLZFRet.return_code, KLZFCode.KLZFCode000000, true) == 0 && (string.Compare(KLZFRet.org_txn_state, KLZFCode.KLZFstateP, true) == 0 || string.Compare(KLZFRet.org_txn_state, KLZFCode.KLZFstate9, true) == 0))
                        {
                            retQuery.return_code = PayCode.PaySUCCESS;
                            retQuery.trade_state = PayCode.PaySUCCESS;
                            retQuery.result_code = PayCode.PayUSERPAYING;
                        }

                        else
                        {
                            // A null reply also lands here, with empty errCode and return_msg.
                            retQuery.return_code = PayCode.PaySUCCESS;
                            retQuery.errCode = null != KLZFRet ? KLZFRet.return_code : string.Empty;
                            retQuery.result_code = PayCode.PayPAYERROR;
                            retQuery.return_msg = null != KLZFRet ? KLZFRet.return_msg : string.Empty;
                        }
                        return retQuery;
                    // trade_state SYFstate1 means paid and SYFstate0 means still paying.
                    case ePayWay.SYF:
                        // The reply is generic over ReturnSYFQueryData, which carries trade_state
                        // and out_trade_no.
                        ReturnSYFPayMaster<ReturnSYFQueryData> SYFRet = SYFPayBLL.SYFquery(queryPayMaster);
                        // Paid needs a data block, code SYFCode0000 and trade_state SYFstate1.
                        if (null != SYFRet && null != SYFRet.data && string.Compare(SYFRet.code, SYFCode.SYFCode0000, true) == 0 && string.Compare(SYFRet.data.trade_state, SYFCode.SYFstate1, true) == 0)
                        {
                            retQuery.return_code = PayCode.PaySUCCESS;
                            retQuery.result_code = PayCode.PaySUCCESS;
                            retQuery.trade_state = PayCode.PaySUCCESS;
                            // out_trade_no from the data block is copied only on success.
                            retQuery.ThreeOrderID = SYFRet.data.out_trade_no;
                        }
                        else if (null != SYFRet && null != SYFRet.data && string.Compare(SYFRet.code, SYFCode.SYFCode0000, true) == 0 && string.Compare(SYFRet.data.trade_state, SYFCode.SYFstate0, true) == 0)
                        {
                            retQuery.return_code = PayCode.PaySUCCESS;
                            retQuery.trade_state = PayCode.PaySUCCESS;
                            retQuery.result_code = PayCode.PayUSERPAYING;
                        }
                        else
                        {
                            // A null reply also lands here, with empty errCode and return_msg.
                            retQuery.return_code = PayCode.PaySUCCESS;
                            retQuery.errCode = null != SYFRet ? SYFRet.code : string.Empty;
                            retQuery.result_code = PayCode.PayPAYERROR;
                            retQuery.return_msg = null != SYFRet ? SYFRet.msg : string.Empty;
                        }
                        return retQuery;
                    // The JYEF pay way is served by XYJHZFPayBLL. The codes are compared with
                    // Equals, which is case-sensitive.
                    case ePayWay.JYEF:
                        // No pause is taken before this query.
                        ReturnXYJHZFPayMaster XYJHZFRet = XYJHZFPayBLL.XYJHZFTradeStatus(queryPayMaster);
                        // Equals is called on the reply's own code and status, so both must be
                        // non-null. A null one raises an exception that the outer catch turns into
                        // a null result.
                        if (null != XYJHZFRet && XYJHZFRet.code.Equals(XYJHZFPayCode.XYJHZF0000) && XYJHZFRet.status.Equals(XYJHZFPayCode.XYJHZFsta00))
                        {
                            retQuery.return_code = PayCode.PaySUCCESS;
                            retQuery.result_code = PayCode.PaySUCCESS;
                            retQuery.trade_state = PayCode.PaySUCCESS;
                            // trade_no is copied only on success.
                            retQuery.ThreeOrderID = XYJHZFRet.trade_no;
                            // buyer_id carries the caller's cashierId.
                            retQuery.buyer_id = queryPayMaster.cashierId;
                        }
                        else if (null != XYJHZFRet && XYJHZFRet.code.Equals(XYJHZFPayCode.XYJHZF0000) && XYJHZFRet.status.Equals(XYJHZFPayCode.XYJHZFsta05))
                        {
                            retQuery.return_code = PayCode.PaySUCCESS;
                            retQuery.trade_state = PayCode.PaySUCCESS;
                            retQuery.result_code = PayCode.PayUSERPAYING;
                        }

                        else
                        {
                            // A null reply also lands here, with empty errCode and return_msg.
                            retQuery.return_code = PayCode.PaySUCCESS;
                            retQuery.errCode = null != XYJHZFRet ? XYJHZFRet.code : string.Empty;
                            retQuery.result_code = PayCode.PayPAYERROR;
                            retQuery.return_msg = null != XYJHZFRet ? XYJHZFRet.message : string.Empty;
                        }
                        return retQuery;
                    // returnCode and resultCode must both equal SFTCodeSUCCESS. PAY_ING and
                    // PAY_INIT both mean still paying.
                    case ePayWay.SFT:
                        // No pause is taken before this query.
                        ReturnSFTPayMaster SFTRet = SFTPayBLL.SFTqueryOrder(queryPayMaster);
                        // Equals is called on returnCode, resultCode and status, so each must be
                        // non-null for the tests to finish. A null one ends in the outer catch.
                        if (null != SFTRet && SFTRet.returnCode.Equals(SFTCode.SFTCodeSUCCESS) && SFTRet.resultCode.Equals(SFTCode.SFTCodeSUCCESS) && SFTRet.status.Equals(SFTCode.SFTStaSUCCESS))
                        {
                            retQuery.return_code = PayCode.PaySUCCESS;
                            retQuery.result_code = PayCode.PaySUCCESS;
                            retQuery.trade_state = PayCode.PaySUCCESS;
                            // outTradeNo is copied only on success.
                            retQuery.ThreeOrderID = SFTRet.outTradeNo;
                        }
                        else if (null != SFTRet && SFTRet.returnCode.Equals(SFTCode.SFTCodeSUCCESS) && SFTRet.resultCode.Equals(SFTCode.SFTCodeSUCCESS) && (SFTRet.status.Equals(SFTCode.SFTStaPAY_ING) || SFTRet.status.Equals(SFTCode.SFTStaPAY_INIT)))
                        {
                            retQuery.return_code = PayCode.PaySUCCESS;
                            retQuery.trade_state = PayCode.PaySUCCESS;
                            retQuery.result_code = PayCode.PayUSERPAYING;
                        }

                        else
                        {
                            retQuery.return_code = PayCode.PaySUCCESS;
                            // Example: returnCode "A" with errorCode "B" gives "A,B". return_msg
                            // is built the same way from returnMsg and errorCodeDes.
                            retQuery.errCode = null != SFTRet ? SFTRet.returnCode + "," + SFTRet.errorCode : string.Empty;
                            retQuery.result_code = PayCode.PayPAYERROR;
                            retQuery.return_msg = null != SFTRet ? SFTRet.returnMsg + "," + SFTRet.errorCodeDes : string.Empty;
                        }
                        return retQuery;
                    // order_status WYFSta1 means paid and WYFSta2 means still paying.
                    case ePayWay.WYF:
                        // No pause is taken before this query.
                        ReturnWYFQueryMaster WYFRet = WYFPayBLL.WYFquery(queryPayMaster);
                        // result_code and order_status are compared with Equals, case-sensitive,
                        // and must both be non-null.
                        if (null != WYFRet && WYFRet.result_code.Equals(WYFCode.WYFCodesu) && WYFRet.order_status.Equals(WYFCode.WYFSta1))
                        {
                            retQuery.return_code = PayCode.PaySUCCESS;
                            retQuery.result_code = PayCode.PaySUCCESS;
                            retQuery.trade_state = PayCode.PaySUCCESS;
                            // transaction_id is copied only on success.
                            retQuery.ThreeOrderID = WYFRet.transaction_id;
                        }
                        else if (null != WYFRet && WYFRet.result_code.Equals(WYFCode.WYFCodesu) && WYFRet.order_status.Equals(WYFCode.WYFSta2))
                        {
                            retQuery.return_code = PayCode.PaySUCCESS;
                            retQuery.trade_state = PayCode.PaySUCCESS;
                            retQuery.result_code = PayCode.PayUSERPAYING;
                        }

                        else
                        {
                            retQuery.return_code = PayCode.PaySUCCESS;
                            // Example: result_code "A" with order_status "B" gives errCode "A,B".
                            // error_msg becomes return_msg.
                            retQuery.errCode = null != WYFRet ? WYFRet.result_code + "," + WYFRet.order_status : string.Empty;
                            retQuery.result_code = PayCode.PayPAYERROR;
                            retQuery.return_msg = null != WYFRet ? WYFRet.error_msg : string.Empty;
                        }
                        return retQuery;
                    // state HFZFstate2 means paid and HFZFstate1 means still paying.
                    case ePayWay.HFZF:
                        // The reply is generic over HFZFReturnPayData, which carries state and
                        // orderNo.
                        HFZFReturnPayMaster<HFZFReturnPayData> HFZFRet = HFZFPayBLL.HFZFQueryOrder(queryPayMaster);
                        // Paid needs a data block, code HFZFCoode and state HFZFstate2, compared
                        // case-sensitively with Equals.
                        if (null != HFZFRet && null != HFZFRet.data && HFZFRet.code.Equals(HFZFCode.HFZFCoode) && HFZFRet.data.state.Equals(HFZFCode.HFZFstate2))
                        {
                            retQuery.return_code = PayCode.PaySUCCESS;
                            retQuery.result_code = PayCode.PaySUCCESS;
                            retQuery.trade_state = PayCode.PaySUCCESS;
                            // orderNo from the data block is copied only on success.
                            retQuery.ThreeOrderID = HFZFRet.data.orderNo;
                        }
                        else if (null != HFZFRet && null != HFZFRet.data && HFZFRet.code.Equals(HFZFCode.HFZFCoode) && HFZFRet.data.state.Equals(HFZFCode.HFZFstate1))
                        {
                            retQuery.return_code = PayCode.PaySUCCESS;
                            retQuery.trade_state = PayCode.PaySUCCESS;
                            retQuery.result_code = PayCode.PayUSERPAYING;
                        }

                        else
                        {
                            // A null reply also lands here, with empty errCode and return_msg.
                            retQuery.return_code = PayCode.PaySUCCESS;
                            retQuery.errCode = null != HFZFRet ? HFZFRet.code : string.Empty;
                            retQuery.result_code = PayCode.PayPAYERROR;
                            retQuery.return_msg = null != HFZFRet ? HFZFRet.msg : string.Empty;
                        }
                        return retQuery;
                    // The mapping here matches the HFTX route inside the ABF case, including its
                    // case-sensitive Equals tests.
                    case ePayWay.HFTX:
                        // No pause is taken before this query.
                        HFTXRequestPayMaster HFTXRet = HFTXPayBLL.HFTXquery(queryPayMaster);
                        if (null != HFTXRet && null != HFTXRet.data && !string.IsNullOrEmpty(HFTXRet.data.trans_stat) && HFTXRet.data.trans_stat.Equals(HFTXPayCode.HFTXstatS))
                        {
                            retQuery.return_code = PayCode.PaySUCCESS;
                            retQuery.result_code = PayCode.PaySUCCESS;
                            retQuery.trade_state = PayCode.PaySUCCESS;
                            // party_order_id from the data block is copied only on success.
                            retQuery.ThreeOrderID = HFTXRet.data.party_order_id;
                        }
                        else if (null != HFTXRet && null != HFTXRet.data && !string.IsNullOrEmpty(HFTXRet.data.trans_stat) && (HFTXRet.data.trans_stat.Equals(HFTXPayCode.HFTXstatP) || HFTXRet.data.trans_stat.Equals(HFTXPayCode.HFTXstatI)))
                        {
                            retQuery.return_code = PayCode.PaySUCCESS;
                            retQuery.trade_state = PayCode.PaySUCCESS;
                            retQuery.result_code = PayCode.PayUSERPAYING;
                        }

                        else
                        {
                            // resp_code and resp_desc are read from the data block. A missing
                            // reply or data block gives empty values.
                            retQuery.return_code = PayCode.PaySUCCESS;
                            retQuery.errCode = null != HFTXRet && null != HFTXRet.data ? HFTXRet.data.resp_code : string.Empty;
                            retQuery.result_code = PayCode.PayPAYERROR;
                            retQuery.return_msg = null != HFTXRet && null != HFTXRet.data ? HFTXRet.data.resp_desc : string.Empty;
                        }
                        return retQuery;
                    // The code alone decides the outcome: XYZYCode000000 means paid and
                    // XYZYCode222222 means still paying.
                    case ePayWay.XYZF:
                        // No pause is taken before this query.
                        XYZFReturnPayMaster XYZFRet = XYZFPayBLL.XYZFOrderQuery(queryPayMaster);
                        // code must be non-empty before Equals is called on it, and code alone
                        // decides paid or paying.
                        if (null != XYZFRet && !string.IsNullOrEmpty(XYZFRet.code) && XYZFRet.code.Equals(XYZFCode.XYZYCode000000))
                        {
                            retQuery.return_code = PayCode.PaySUCCESS;
                            retQuery.result_code = PayCode.PaySUCCESS;
                            retQuery.trade_state = PayCode.PaySUCCESS;
                            // On success the data block is read directly for torderNo, so a paid
                            // reply is expected to carry it.
                            retQuery.ThreeOrderID = XYZFRet.data.torderNo;
                        }
                        else if (null != XYZFRet && !string.IsNullOrEmpty(XYZFRet.code) && XYZFRet.code.Equals(XYZFCode.XYZYCode222222))
                        {
                            retQuery.return_code = PayCode.PaySUCCESS;
                            retQuery.trade_state = PayCode.PaySUCCESS;
                            retQuery.result_code = PayCode.PayUSERPAYING;
                        }

                        else
                        {
                            // A null reply also lands here, with empty errCode and return_msg.
                            retQuery.return_code = PayCode.PaySUCCESS;
                            retQuery.errCode = null != XYZFRet ? XYZFRet.code : string.Empty;
                            retQuery.result_code = PayCode.PayPAYERROR;
                            retQuery.return_msg = null != XYZFRet ? XYZFRet.msg : string.Empty;
                        }
                        return retQuery;
                    // TransStatus HNNXSta0 means paid and HNNXSta5 means still paying. The order
                    // number passed back is the caller's PayOrder.
                    case ePayWay.HNNX:
                        // No pause is taken before this query.
                        HNNXReturnPayMaster HNNXRet = HNNXPayBLL.HNNXQuery(queryPayMaster);
                        // Paid needs code HNNXcode000000 and TransStatus HNNXSta0.
                        if (null != HNNXRet && string.Compare(HNNXRet.code, HNNXCode.HNNXcode000000, true) == 0 && string.Compare(HNNXRet.TransStatus, HNNXCode.HNNXSta0, true) == 0)
                        {
                            retQuery.return_code = PayCode.PaySUCCESS;
                            retQuery.result_code = PayCode.PaySUCCESS;
                            retQuery.trade_state = PayCode.PaySUCCESS;
                            // The caller's PayOrder becomes ThreeOrderID on success.
                            retQuery.ThreeOrderID = queryPayMaster.PayOrder;
                        }
                        else if (null != HNNXRet && string.Compare(HNNXRet.code, HNNXCode.HNNXcode000000, true) == 0 && string.Compare(HNNXRet.TransStatus, HNNXCode.HNNXSta5, true) == 0)
                        {
                            retQuery.return_code = PayCode.PaySUCCESS;
                            retQuery.trade_state = PayCode.PaySUCCESS;
                            retQuery.result_code = PayCode.PayUSERPAYING;
                        }
                        else
                        {
                            // A null reply also lands here, with empty errCode and return_msg.
                            retQuery.return_code = PayCode.PaySUCCESS;
                            retQuery.errCode = null != HNNXRet ? HNNXRet.code : string.Empty;
                            retQuery.result_code = PayCode.PayPAYERROR;
                            retQuery.return_msg = null != HNNXRet ? HNNXRet.message : string.Empty;
                        }
                        return retQuery;
                    // Every level of the SOQRes reply must be present. BizStsCd S means paid and P
                    // means still paying.
                    case ePayWay.JSNS:
                        // No pause is taken before this query.
                        JSNSQueryMaster JSNSRet = JSNSPayBLL.JSNSSoqReq(queryPayMaster);
                        // Message, SOQRes, Head and Body must all be present. Paid then needs
                        // SysRtnCd JSNSCd000000 and BizStsCd S.
                        if (null != JSNSRet && null != JSNSRet.Message && null != JSNSRet.Message.SOQRes && null != JSNSRet.Message.SOQRes.Head && null != JSNSRet.Message.SOQRes.Body && string.Compare(JSNSRet.Message.SOQRes.Head.SysRtnCd, JSNSPayCode.JSNSCd000000, true) == 0 && string.Compare(JSNSRet.Message.SOQRes.Body.BizStsCd, JSNSPayCode.JSNSStsCdS, true) == 0)
                        {
                            retQuery.return_code = PayCode.PaySUCCESS;
                            retQuery.result_code = PayCode.PaySUCCESS;
                            retQuery.trade_state = PayCode.PaySUCCESS;
                            // OrdrId from the body is copied only on success.
                            retQuery.ThreeOrderID = JSNSRet.Message.SOQRes.Body.OrdrId;
                        }
                        else if (null != JSNSRet && null != JSNSRet.Message && null != JSNSRet.Message.SOQRes && null != JSNSRet.Message.SOQRes.Head && null != JSNSRet.Message.SOQRes.Body && string.Compare(JSNSRet.Message.SOQRes.Head.SysRtnCd, JSNSPayCode.JSNSCd000000, true) == 0 && string.Compare(JSNSRet.Message.SOQRes.Body.BizStsCd, JSNSPayCode.JSNSStsCdP, true) == 0)
                        {
                            retQuery.return_code = PayCode.PaySUCCESS;
                            retQuery.result_code = PayCode.PayUSERPAYING;
                            retQuery.trade_state = PayCode.PaySUCCESS;
                        }
                        else
                        {
                            retQuery.return_code = PayCode.PaySUCCESS;
                            // On failure the code and text come from the separate ErrorRes block.
                            // The message falls back to "交易失败" (transaction failed).
                            retQuery.errCode = null != JSNSRet && null != JSNSRet.Message && null != JSNSRet.Message.ErrorRes && JSNSRet.Message.ErrorRes.Head.SysRtnCd != null ? JSNSRet.Message.ErrorRes.Head.SysRtnCd : string.Empty;
                            retQuery.result_code = PayCode.PayPAYERROR;
                            // The failure text is read from ErrorRes.Head, which is expected to be
                            // present whenever ErrorRes is.
                            retQuery.return_msg = null != JSNSRet && null != JSNSRet.Message && null != JSNSRet.Message.ErrorRes && JSNSRet.Message.ErrorRes.Head.SysRtnDesc != null ? JSNSRet.Message.ErrorRes.Head.SysRtnDesc : "交易失败";
                        }
                        return retQuery;
                    // Pay ways without a case are reported as failed with the message "不支持该支付方式"
                    // (this payment method is not supported), instead of raising an error.
                    default:
                        // The default returns a fresh error result without calling any provider or
                        // pausing.
                        retQuery.return_code = PayCode.PayPAYERROR;
                        retQuery.result_code = PayCode.PayPAYERROR;
                        retQuery.trade_state = PayCode.PayPAYERROR;
                        retQuery.return_msg = "不支持该支付方式";
                        return retQuery;
                }
            }
            catch
            {
                // Any exception in any branch gives the caller null, so callers must check for
                // null before reading fields.
                retQuery = null;
            }
            // Every case and the default return from inside the try, so this line is reached only
            // after the catch has set retQuery to null.
            return retQuery;

        }



    }
}
