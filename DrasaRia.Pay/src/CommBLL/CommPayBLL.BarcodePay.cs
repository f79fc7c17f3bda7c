/*
 * Turns a barcode payment on any supported channel into one PayReturnMaster that the caller can
 * check the same way for every channel. Pay switches on ePayWay and calls that channel's business
 * class. It collapses the reply into two flags, paid and paying, using Eq for case-insensitive
 * code matching. PayState turns the flags into a trade state, and PayResult fills in the return
 * fields. PayNoReply covers a channel that answers nothing. ABF re-enters Pay with the channel
 * named in global settings. The FY branch rewrites payMaster.PayChannel on the caller's object.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.Pay.ABYXFJ;
using DrasaRia.Pay.BCFBLL;
using DrasaRia.Pay.CCBBLL;
using DrasaRia.Pay.CJBLL;
using DrasaRia.Pay.ESXFBLL;
using DrasaRia.Pay.FBBLL;
using DrasaRia.Pay.FHBBLL;
using DrasaRia.Pay.FYBLL;
using DrasaRia.Pay.GTJXBLL;
using DrasaRia.Pay.HDBLL;
using DrasaRia.Pay.HFTXBLL;
using DrasaRia.Pay.HKMQBLL;
using DrasaRia.Pay.HLBBLL;
using DrasaRia.Pay.HLMBLL;
using DrasaRia.Pay.HLTXBLL;
using DrasaRia.Pay.HNNXBLL;
using DrasaRia.Pay.HSBBLL;
using DrasaRia.Pay.HSMBLL;
using DrasaRia.Pay.HYQBBLL;
using DrasaRia.Pay.ICBCBLL;
using DrasaRia.Pay.JBKBLL;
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
using DrasaRia.Pay.LTFBLL;
using DrasaRia.Pay.NXYJHZF;
using DrasaRia.Pay.RSABLL;
using DrasaRia.Pay.SBBLL;
using DrasaRia.Pay.SBZFBLL;
using DrasaRia.Pay.SDDBLL;
using DrasaRia.Pay.SFTBLL;
using DrasaRia.Pay.SMBLL;
using DrasaRia.Pay.SQBBLL;
using DrasaRia.Pay.SQBPOSBLL;
using DrasaRia.Pay.SYFBLL;
using DrasaRia.Pay.TLBLL;
using DrasaRia.Pay.TXYBLL;
using DrasaRia.Pay.TYZFBLL;
using DrasaRia.Pay.WFTBLL;
using DrasaRia.Pay.WFTZFBLL;
using DrasaRia.Pay.WXBLL;
using DrasaRia.Pay.WYFBLL;
using DrasaRia.Pay.XABLL;
using DrasaRia.Pay.XDLBLL;
using DrasaRia.Pay.XYJHZFBLL;
using DrasaRia.Pay.XYZFBLL;
using DrasaRia.Pay.YBBLL;
using DrasaRia.Pay.YLJHBLL;
using DrasaRia.Pay.YLPOSBLL;
using DrasaRia.Pay.YSBLL;
using DrasaRia.Pay.YSZFBLL;
using DrasaRia.Pay.YZBLL;
using DrasaRia.Pay.ZFBBLL;
using DrasaRia.Pay.ZFNHBLL;
using DrasaRia.Pay.YHFBLL;
using RALDALIN.SDK.RaldalinPay;
using System;
using System.Collections.Generic;
using System.Web;

namespace DrasaRia.Pay.CommBLL
{
    public partial class CommPayBLL : IPayAPI
    {
        /// <summary>
        /// 条码支付：按ePayWay调用对应通道的付款接口。
        /// trade_state：PaySUCCESS已付款，PayUSERPAYING待用户输入密码(调用方再查询)，PayPAYERROR失败。
        /// </summary>
        public PayReturnMaster Pay(PayMaster payMaster, ePayWay ePayWay)
        {
            try
            {
                // Each branch first returns PayNoReply when the channel call, or a nested payload
                // it needs, is null. It then derives the paid and paying flags; a reply matching
                // neither becomes PayPAYERROR and carries the channel's own code and message.
                switch (ePayWay)
                {
                    case ePayWay.ZFB:
                        Returntrade_pay_response zfbRet = ZFBPayBLL.ZFBPayExend(payMaster);
                        // Both the wrapper and the inner alipay_trade_pay_response must exist,
                        // because every later read goes through the inner object.
                        if (null == zfbRet || null == zfbRet.alipay_trade_pay_response) return PayNoReply();
                        trade_pay_response zfbData = zfbRet.alipay_trade_pay_response;
                        // Paid on ZFBPay0000, paying on ZFBPay0001. sub_code is preferred over
                        // code as the error code. msg and sub_msg are joined with a comma even
                        // when one of them is null.
                        PayReturnMaster zfbPay = PayResult(PayState(Eq(zfbData.code, ZFBCode.ZFBPay0000), Eq(zfbData.code, ZFBCode.ZFBPay0001)), zfbData.trade_no, zfbData.sub_code ?? zfbData.code, zfbData.msg + "," + zfbData.sub_msg);
                        // buyer_id receives out_trade_no here, not a buyer identifier.
                        zfbPay.buyer_id = zfbData.out_trade_no;
                        return zfbPay;
                    case ePayWay.WX:
                        ReturnWXPayMaster wxRet = WXPayBLL.WXMicropayExend(payMaster);
                        if (null == wxRet) return PayNoReply();
                        // Paid needs both return_code and result_code equal to WXPay0000. Paying
                        // needs a successful return_code plus err_code WXTrade0005. The order
                        // number falls back to out_trade_no when transaction_id is null.
                        PayReturnMaster wxPay = PayResult(PayState(Eq(wxRet.return_code, WXCode.WXPay0000) && Eq(wxRet.result_code, WXCode.WXPay0000), Eq(wxRet.return_code, WXCode.WXPay0000) && Eq(wxRet.err_code, WXCode.WXTrade0005)), wxRet.transaction_id ?? wxRet.out_trade_no, wxRet.err_code ?? wxRet.return_code, wxRet.return_msg);
                        wxPay.buyer_id = wxRet.out_trade_no;
                        return wxPay;
                    case ePayWay.SB:
                        SBBLL.ReturnPayMaster sbRet = SBPayBLL.SBPay(payMaster);
                        if (null == sbRet) return PayNoReply();
                        // return_code must be SBCode01 either way; result_code SBCode01 then means
                        // paid and SBCode03 means paying.
                        return PayResult(PayState(Eq(sbRet.return_code, SBCode.SBCode01) && Eq(sbRet.result_code, SBCode.SBCode01), Eq(sbRet.return_code, SBCode.SBCode01) && Eq(sbRet.result_code, SBCode.SBCode03)), sbRet.out_trade_no, sbRet.return_code, sbRet.return_msg);
                    case ePayWay.LS:
                        LSPayMaster lsRet = LSPayBLL.LSpay(payMaster);
                        if (null == lsRet) return PayNoReply();
                        // lsOk requires both resp_code and result_code to match LSResultCode0.
                        // Status then decides: LSCode2 is paid and LSCode0 is paying. error_msg is
                        // preferred over resp_msg.
                        bool lsOk = Eq(lsRet.resp_code, LSCode.LSResultCode0) && Eq(lsRet.result_code, LSCode.LSResultCode0);
                        return PayResult(PayState(lsOk && Eq(lsRet.status, LSCode.LSCode2), lsOk && Eq(lsRet.status, LSCode.LSCode0)), lsRet.leshua_order_id, lsRet.resp_code, lsRet.error_msg ?? lsRet.resp_msg);
                    case ePayWay.JL:
                        JLBLL.ReturnPayMaster jlRet = JLPayBLL.JLpay(payMaster);
                        if (null == jlRet) return PayNoReply();
                        // Only ret_code gates the reply; status JLCode2 is paid and JLCode1 is
                        // paying.
                        bool jlOk = Eq(jlRet.ret_code, JLCode.JLCode00);
                        return PayResult(PayState(jlOk && Eq(jlRet.status, JLCode.JLCode2), jlOk && Eq(jlRet.status, JLCode.JLCode1)), jlRet.transaction_id, jlRet.ret_code, jlRet.ret_msg);
                    case ePayWay.XH:
                    case ePayWay.XHT:
                    case ePayWay.QHNX:
                    case ePayWay.GSNX:
                    case ePayWay.HHYH:
                        // Five payment ways share this one channel call and the same mapping:
                        // orderStat XAPay02 is paid and XAPay01 is paying. The order number falls
                        // back to the local PayOrdNo when order_no is null.
                        XABLL.ReturnPayMaster xaRet = XAPayBLL.XAPay(payMaster);
                        if (null == xaRet) return PayNoReply();
                        bool xaOk = Eq(xaRet.return_code, XACode.XAPay00);
                        return PayResult(PayState(xaOk && Eq(xaRet.orderStat, XACode.XAPay02), xaOk && Eq(xaRet.orderStat, XACode.XAPay01)), xaRet.order_no ?? payMaster.PayOrdNo, xaRet.return_code, xaRet.return_msg);
                    case ePayWay.WFT:
                        ReturnWFTPayMaster wftRet = WFTPayBLL.WFTmicropay(payMaster);
                        if (null == wftRet) return PayNoReply();
                        bool wftOk = Eq(wftRet.status, WFTCode.WFTCode0);
                        // Paying is true when need_query is "Y" or trade_state is USERPAYING, even
                        // if result_code is not success. Because PayState tests paid first, a
                        // success result_code still wins over need_query.
                        return PayResult(PayState(wftOk && Eq(wftRet.result_code, WFTCode.WFTCode0), wftOk && (Eq(wftRet.need_query, "Y") || Eq(wftRet.trade_state, WFTCode.WFTCodeUSERPAYING))), wftRet.transaction_id ?? payMaster.PayOrdNo, wftRet.err_code ?? wftRet.status, wftRet.err_msg ?? wftRet.message);
                    case ePayWay.CJ:
                        CJReturnPayMaster cjRet = CJPayBLL.CJMicropay(payMaster);
                        if (null == cjRet) return PayNoReply();
                        bool cjOk = Eq(cjRet.code, CJCode.CJCode0);
                        // The reply's order number is not used; ThreeOrderID is the local
                        // PayOrdNo.
                        return PayResult(PayState(cjOk && Eq(cjRet.trade_state, CJCode.CJCode1), cjOk && Eq(cjRet.trade_state, CJCode.CJCode0)), payMaster.PayOrdNo, cjRet.code, cjRet.err_msg);
                    case ePayWay.HD:
                        RetrunPayMaster hdRet = HDPayBLL.HDMicropay(payMaster);
                        if (null == hdRet) return PayNoReply();
                        bool hdOk = Eq(hdRet.resultCode, HDCode.HDPay1);
                        // When resultCode matches HDPay1, an empty tradeStatus is treated as
                        // paying, the same as HDPay1 itself; only HDPay2 counts as paid. The
                        // channel's own order number goes into buyer_id.
                        PayReturnMaster hdPay = PayResult(PayState(hdOk && Eq(hdRet.tradeStatus, HDCode.HDPay2), hdOk && (string.IsNullOrEmpty(hdRet.tradeStatus) || Eq(hdRet.tradeStatus, HDCode.HDPay1))), hdRet.outOrderNo, hdRet.errorCode ?? hdRet.resultCode, hdRet.errorDesc);
                        hdPay.buyer_id = hdRet.channelOrderNo;
                        return hdPay;
                    case ePayWay.XDL:
                        XDLBLL.ReturnPayMaster xdlRet = XDLPayBLL.XDLmicropay(payMaster);
                        if (null == xdlRet) return PayNoReply();
                        bool xdlOk = Eq(xdlRet.returnCode, XDLCode.XDLCode000000);
                        // The channel's message is URL-decoded before it reaches return_msg.
                        return PayResult(PayState(xdlOk && Eq(xdlRet.result, XDLCode.XDLCodeS), xdlOk && Eq(xdlRet.result, XDLCode.XDLCodeA)), xdlRet.orderNo, xdlRet.returnCode, HttpUtility.UrlDecode(xdlRet.message));
                    case ePayWay.LF:
                        LFPayMaster lfRet = LFPayBLL.LFscanpay(payMaster);
                        if (null == lfRet) return PayNoReply();
                        // lfOk includes the null check on data, so the && chain in the next line
                        // reads data.trade_status only when data exists. NOTPAY counts as paying,
                        // and the order number is always the local PayOrdNo.
                        bool lfOk = Eq(lfRet.status, LFCode.LFCode1) && null != lfRet.data;
                        return PayResult(PayState(lfOk && Eq(lfRet.data.trade_status, LFCode.LFCodeSUCCESS), lfOk && Eq(lfRet.data.trade_status, LFCode.LFCodeNOTPAY)), payMaster.PayOrdNo, lfRet.status, lfRet.msg);
                    case ePayWay.SQB:
                        ReturnSQBMaster sqbRet = SQBPayBLL.SQBpay(payMaster);
                        if (null == sqbRet) return PayNoReply();
                        // sqbOk needs result_code 200 and a non-null biz_response with data. The
                        // paying test reads biz_response.result_code, not data.order_status, so it
                        // can be true while order_status is anything other than PAID.
                        bool sqbOk = Eq(sqbRet.result_code, SQBCode.SQBCode200) && null != sqbRet.biz_response && null != sqbRet.biz_response.data;
                        // An error message nested in biz_response takes priority over the outer
                        // error_message when it is non-empty.
                        string sqbMsg = null != sqbRet.biz_response && !string.IsNullOrEmpty(sqbRet.biz_response.error_message) ? sqbRet.biz_response.error_message : sqbRet.error_message;
                        // The order number sn is taken only when sqbOk holds. The return code
                        // comes from biz_response whenever it exists, even if data is missing.
                        return PayResult(PayState(sqbOk && Eq(sqbRet.biz_response.data.order_status, SQBCode.SQBPAID), sqbOk && Eq(sqbRet.biz_response.result_code, SQBCode.SQBPAY_IN_PROGRESS)), sqbOk ? sqbRet.biz_response.data.sn : null, null != sqbRet.biz_response ? sqbRet.biz_response.result_code : sqbRet.result_code, sqbMsg);
                    case ePayWay.LFT:
                    case ePayWay.LFTHY:
                        LTFBLL.ReturnMaster ltfRet = LTFPayBLL.LTFMicropay(payMaster);
                        if (null == ltfRet) return PayNoReply();
                        bool ltfOk = Eq(ltfRet.code, LTFCode.LTFSUCCESS);
                        // Paying is accepted from either orderStatus or subCode being USER_PAYING.
                        // outTransactionId is preferred when non-empty, else outTradeNo.
                        return PayResult(PayState(ltfOk && Eq(ltfRet.orderStatus, LTFCode.LTFSUCCESS), ltfOk && (Eq(ltfRet.orderStatus, LTFCode.LTFUSER_PAYING) || Eq(ltfRet.subCode, LTFCode.LTFUSER_PAYING))), !string.IsNullOrEmpty(ltfRet.outTransactionId) ? ltfRet.outTransactionId : ltfRet.outTradeNo, ltfRet.subCode ?? ltfRet.code, ltfRet.msg + "," + ltfRet.subMsg);
                    case ePayWay.FY:
                        // 富友order_type与QueryPay的FY分支转换一致
                        switch (payMaster.PayChannel)
                        {
                            // The rewrite changes the caller's PayMaster, so after this call
                            // PayChannel reads, for example, "WECHAT" instead of "WXPAY"; any
                            // other value passes through unchanged.
                            case "WXPAY":
                                payMaster.PayChannel = "WECHAT";
                                break;
                            case "YLPAY":
                                payMaster.PayChannel = "BESTPAY";
                                break;
                        }
                        FYBLL.ReturnMaster fyRet = FYPayBLL.FYMicropay(payMaster);
                        // fyRet.xml carries every field used below, so a missing xml node counts
                        // as no reply.
                        if (null == fyRet || null == fyRet.xml) return PayNoReply();
                        // Only result_code decides: FY000000 is paid and FY030020 is paying.
                        // reserved_mchnt_order_no is preferred over mchnt_order_no.
                        PayReturnMaster fyPay = PayResult(PayState(Eq(fyRet.xml.result_code, FYERRORCode.FY000000), Eq(fyRet.xml.result_code, FYERRORCode.FY030020)), fyRet.xml.reserved_mchnt_order_no ?? fyRet.xml.mchnt_order_no, fyRet.xml.result_code, fyRet.xml.result_msg);
                        fyPay.buyer_id = fyRet.xml.buyer_id;
                        return fyPay;
                    case ePayWay.SXF:
                        ReturnSXFPayMaster sxfRet = SXFPayBLL.SXFreverseScan(payMaster);
                        if (null == sxfRet) return PayNoReply();
                        // Paid needs both the outer code and respData.bizCode to be
                        // RSA_Bus_Code0000; bizCode RSA_Bus_Code2002 is paying. Without respData,
                        // the outer code and msg are reported.
                        bool sxfOk = Eq(sxfRet.code, RSABusCode.RSA_Bus_Code0000) && null != sxfRet.respData;
                        return PayResult(PayState(sxfOk && Eq(sxfRet.respData.bizCode, RSABusCode.RSA_Bus_Code0000), sxfOk && Eq(sxfRet.respData.bizCode, RSABusCode.RSA_Bus_Code2002)), null != sxfRet.respData ? sxfRet.respData.sxfUuid : null, null != sxfRet.respData ? sxfRet.respData.bizCode : sxfRet.code, null != sxfRet.respData ? sxfRet.respData.bizMsg : sxfRet.msg);
                    case ePayWay.YZ:
                        YZBLL.ReturnPayMaster yzRet = YZPayBLL.YZpay(payMaster);
                        if (null == yzRet) return PayNoReply();
                        // biz_content is a JSON string, parsed only when code is YZCode10000 or
                        // YZCode100010105. Any other code leaves yzBiz null, so the result is
                        // failure with the outer code and msg.
                        bizMaster yzBiz = (Eq(yzRet.code, YZCode.YZCode10000) || Eq(yzRet.code, YZCode.YZCode100010105)) && null != yzRet.biz_content ? new JsonFile<bizMaster>().GetInstanceByStr(yzRet.biz_content) : null;
                        return PayResult(PayState(null != yzBiz && Eq(yzBiz.trade_status, YZCode.YZCodeSUCCESS), null != yzBiz && Eq(yzBiz.trade_status, YZCode.YZCodeWAIT_BUYER_PAY)), null != yzBiz ? yzBiz.out_trade_no : null, yzRet.code, yzRet.msg);
                    case ePayWay.CCB:
                        // The channel name "eCNY", matched ignoring case, selects the
                        // digital-currency call. Both calls map RESULT Y to paid and Q to paying.
                        if (string.Compare(payMaster.PayChannel, "eCNY", true) == 0)
                        {
                            CCBCNYReturnPayMaster ccbCnyRet = CCBPayBLL.CCBeCNYPay(payMaster);
                            if (null == ccbCnyRet) return PayNoReply();
                            return PayResult(PayState(Eq(ccbCnyRet.RESULT, CCBCode.CCBCodeY), Eq(ccbCnyRet.RESULT, CCBCode.CCBCodeQ)), ccbCnyRet.ORDERID, ccbCnyRet.ERRORCODE ?? ccbCnyRet.RESULT, ccbCnyRet.ERRORCODE + ccbCnyRet.ERRORMSG);
                        }
                        CCBReturnPayMaster ccbRet = CCBPayBLL.CCBPay(payMaster);
                        if (null == ccbRet) return PayNoReply();
                        // The message concatenates ERRCODE and ERRMSG with no separator; null
                        // parts simply vanish.
                        return PayResult(PayState(Eq(ccbRet.RESULT, CCBCode.CCBCodeY), Eq(ccbRet.RESULT, CCBCode.CCBCodeQ)), ccbRet.ORDERID, ccbRet.ERRCODE ?? ccbRet.RESULT, ccbRet.ERRCODE + ccbRet.ERRMSG);
                    case ePayWay.TL:
                        ReturnTLMaster tlRet = TLPayBLL.TLscanqrpay(payMaster);
                        if (null == tlRet) return PayNoReply();
                        bool tlOk = Eq(tlRet.retcode, TLCode.TLSUCCESS);
                        // retcode gates the reply; trxstatus TL0000 is paid, and TL2000 or TL2008
                        // is paying. trxstatus is preferred over retcode as the reported code.
                        return PayResult(PayState(tlOk && Eq(tlRet.trxstatus, TLCode.TL0000), tlOk && (Eq(tlRet.trxstatus, TLCode.TL2000) || Eq(tlRet.trxstatus, TLCode.TL2008))), tlRet.trxid, tlRet.trxstatus ?? tlRet.retcode, tlRet.errmsg + "," + tlRet.retmsg);
                    case ePayWay.YLJH:
                        ReturnYLJHMaster yljhRet = YLJHPayBLL.YLJHmicropay(payMaster);
                        if (null == yljhRet) return PayNoReply();
                        bool yljhOk = Eq(yljhRet.status, YLJHCode.WFTCode0) && Eq(yljhRet.result_code, YLJHCode.WFTCode0);
                        // Paid needs both status and result_code to be success, with trade_state
                        // empty or SUCCESS. Paying checks only status, so result_code may be
                        // anything when need_query is "Y" or trade_state is USERPAYING.
                        return PayResult(PayState(yljhOk && (string.IsNullOrEmpty(yljhRet.trade_state) || Eq(yljhRet.trade_state, YLJHCode.WFTCodeSUCCESS)), Eq(yljhRet.status, YLJHCode.WFTCode0) && (Eq(yljhRet.need_query, "Y") || Eq(yljhRet.trade_state, YLJHCode.WFTCodeUSERPAYING))), yljhRet.transaction_id ?? payMaster.PayOrdNo, yljhRet.err_code ?? yljhRet.status, yljhRet.err_msg ?? yljhRet.message);
                    case ePayWay.TXY:
                        ReturnTXYPayMaster txyRet = TXYPayBLL.TXYmicro_pay(payMaster);
                        // The reply body is a JSON string in response_content; an empty one counts
                        // as no reply, and every field below is read from it by node name.
                        if (null == txyRet || string.IsNullOrEmpty(txyRet.response_content)) return PayNoReply();
                        Newtonsoft.Json.Linq.JToken txyJson = YHFPayHelper.ReadJSON(txyRet.response_content);
                        string txyStatus = YHFPayHelper.JSON_SeleteNode(txyJson, "status");
                        string txyState = YHFPayHelper.JSON_SeleteNode(txyJson, "current_trade_state");
                        bool txyOk = Eq(txyStatus, TXYCode.TXYStatus0);
                        // status TXYStatus0 gates the reply. current_trade_state TXYOrderState2 is
                        // paid, and TXYOrderState9 or TXYOrderState4 is paying.
                        return PayResult(PayState(txyOk && Eq(txyState, TXYCode.TXYOrderState2), txyOk && (Eq(txyState, TXYCode.TXYOrderState9) || Eq(txyState, TXYCode.TXYOrderState4))), YHFPayHelper.JSON_SeleteNode(txyJson, "out_trade_no"), txyStatus, YHFPayHelper.JSON_SeleteNode(txyJson, "description"));
                    case ePayWay.XXH:
                        ReturnPayNewMaster xxhRet = XAPayNewBLLL.XXAscanPay(payMaster);
                        if (null == xxhRet) return PayNoReply();
                        bool xxhOk = Eq(xxhRet.code, XACode.XAPay200) && null != xxhRet.data;
                        // tradeId is used only when the reply is ok and tradeId is non-empty, else
                        // the local PayOrdNo. The reported code is orderStatus when ok, else the
                        // outer code.
                        return PayResult(PayState(xxhOk && Eq(xxhRet.data.orderStatus, XACode.XAPay0), xxhOk && Eq(xxhRet.data.orderStatus, XACode.XAPay3)), xxhOk && !string.IsNullOrEmpty(xxhRet.data.tradeId) ? xxhRet.data.tradeId : payMaster.PayOrdNo, xxhOk ? xxhRet.data.orderStatus : xxhRet.code, xxhRet.message);
                    case ePayWay.KDB:
                        OpResult<TradeInfoOutDto> kdbRet = KDBPaySDKBLL.KDBMicropay(payMaster);
                        if (null == kdbRet) return PayNoReply();
                        bool kdbOk = kdbRet.Successed && null != kdbRet.Data;
                        // TradeState and Code are converted with ToString before comparison, so
                        // KDBCode constants must match the enum value's text form, ignoring case.
                        return PayResult(PayState(kdbOk && Eq(kdbRet.Data.TradeState.ToString(), KDBCode.KDBCode3), kdbOk && Eq(kdbRet.Data.TradeState.ToString(), KDBCode.KDBCode1)), kdbOk ? kdbRet.Data.OrderId : null, kdbRet.Code.ToString(), kdbRet.Message);
                    case ePayWay.JLJH:
                        JLJHBLL.ReturnPayMaster jljhRet = JLJHPayBLL.JLJHbarcodepay(payMaster);
                        if (null == jljhRet) return PayNoReply();
                        bool jljhOk = Eq(jljhRet.return_code, JLJHCode.JLJHreturnCode01);
                        // return_code gates the reply; result_code JLJHresultCode01 is paid and
                        // JLJHresultCode03 is paying.
                        return PayResult(PayState(jljhOk && Eq(jljhRet.result_code, JLJHCode.JLJHresultCode01), jljhOk && Eq(jljhRet.result_code, JLJHCode.JLJHresultCode03)), jljhRet.out_trade_no, jljhRet.result_code ?? jljhRet.return_code, jljhRet.return_msg);
                    case ePayWay.NLKL:
                        returnPayMaster nlklRet = LKLPayApiBLL.XLKLmicropay(payMaster);
                        if (null == nlklRet) return PayNoReply();
                        // retCode alone decides both states; the trade number is read only when
                        // respData exists.
                        return PayResult(PayState(Eq(nlklRet.retCode, LKLCode.NLKLretCode000000), Eq(nlklRet.retCode, LKLCode.NLKretCodePT00C0)), null != nlklRet.respData ? nlklRet.respData.tradeNo : null, nlklRet.retCode, nlklRet.retMsg);
                    case ePayWay.FB:
                    case ePayWay.FBPOS:
                        returnFBPayMaster fbRet = FBPayBLL.FBpay(payMaster);
                        if (null == fbRet) return PayNoReply();
                        // FB and FBPOS share one call; data must be present before trade_state is
                        // read.
                        bool fbOk = Eq(fbRet.result_code, FBCode.FBresult_code) && null != fbRet.data;
                        PayReturnMaster fbPay = PayResult(PayState(fbOk && Eq(fbRet.data.trade_state, FBCode.FBorderSUCCESS), fbOk && Eq(fbRet.data.trade_state, FBCode.FBorderUSERPAYING)), fbOk ? fbRet.data.order_sn : null, fbRet.result_code, fbRet.result_message);
                        // buyer_id carries the channel trade_no when the reply is ok.
                        fbPay.buyer_id = fbOk ? fbRet.data.trade_no : null;
                        return fbPay;
                    case ePayWay.KDLQ:
                        returnKDLQPayMaster kdlqRet = KDLQPayBLL.KDLQpay(payMaster);
                        if (null == kdlqRet) return PayNoReply();
                        bool kdlqOk = Eq(kdlqRet.code, KDLQCode.KDLQCode00) && null != kdlqRet.data;
                        // data.payStatus P-coded is paid and I-coded is paying; outChannelNo is
                        // taken only when ok.
                        return PayResult(PayState(kdlqOk && Eq(kdlqRet.data.payStatus, KDLQCode.KDLQpayStatusP), kdlqOk && Eq(kdlqRet.data.payStatus, KDLQCode.KDLQpayStatusI)), kdlqOk ? kdlqRet.data.outChannelNo : null, kdlqRet.code, kdlqRet.message);
                    case ePayWay.SDD:
                        Dictionary<string, string> sddRet = SDDPayBLL.SDDpay(payMaster);
                        if (null == sddRet) return PayNoReply();
                        // The reply is a plain dictionary, so each absent key becomes an empty
                        // string instead of throwing a KeyNotFoundException.
                        string sddCode = sddRet.ContainsKey("returnCode") ? sddRet["returnCode"] : string.Empty;
                        string sddResult = sddRet.ContainsKey("result") ? sddRet["result"] : string.Empty;
                        bool sddOk = Eq(sddCode, SDDCode.SDDReCodeMCA00000);
                        // When returnCode is ok, the reported code is the result value, else
                        // returnCode. oOrderId falls back to PayOrdNo, and returnMessage is
                        // URL-decoded.
                        return PayResult(PayState(sddOk && Eq(sddResult, SDDCode.SDDresultS), sddOk && Eq(sddResult, SDDCode.SDDresultA)), sddRet.ContainsKey("oOrderId") ? sddRet["oOrderId"] : payMaster.PayOrdNo, sddOk ? sddResult : sddCode, sddRet.ContainsKey("returnMessage") ? HttpUtility.UrlDecode(sddRet["returnMessage"]) : string.Empty);
                    case ePayWay.YS:
                        returnYSpayMaster ysRet = YSPayBLL.YSbarcodepay(payMaster);
                        // Every field is read from ysepay_online_barcodepay_response, so its
                        // absence counts as no reply.
                        if (null == ysRet || null == ysRet.ysepay_online_barcodepay_response) return PayNoReply();
                        YsPayMater ysData = ysRet.ysepay_online_barcodepay_response;
                        bool ysOk = Eq(ysData.code, YSCode.YSCode10000);
                        // Three trade statuses count as paying: PROCESS, USERPAYING and
                        // WAIT_BUYER_PAY. Only SUCCESS counts as paid.
                        return PayResult(PayState(ysOk && Eq(ysData.trade_status, YSCode.YStradeSUCCESS), ysOk && (Eq(ysData.trade_status, YSCode.YStradePROCESS) || Eq(ysData.trade_status, YSCode.YStradeUSERPAYING) || Eq(ysData.trade_status, YSCode.YStradeWAIT_BUYER_PAY))), ysData.out_trade_no, ysData.code, ysData.msg + "," + ysData.sub_msg);
                    case ePayWay.ABF:
                        // 百通按全局配置的通道付款，与QueryPay、Refund的ABF分支一致。
                        string abfChannel = DrasaRia.API.APICommonData.GetInstance().ABFPayChannel;
                        // The setting is read on each call. Only the six listed names re-dispatch,
                        // with Enum.Parse ignoring case. ABF itself is not listed, so this branch
                        // cannot call back into itself.
                        switch (abfChannel)
                        {
                            case "YS":
                            case "LS":
                            case "HKMQ":
                            case "FY":
                            case "HFTX":
                            case "HD":
                                return Pay(payMaster, (ePayWay)Enum.Parse(typeof(ePayWay), abfChannel, true));
                        }
                        // Passing PayPAYERROR as the code makes return_code PayPAYERROR rather
                        // than a channel code.
                        return PayResult(PayCode.PayPAYERROR, null, PayCode.PayPAYERROR, "不支持该支付方式");
                    case ePayWay.ICBC:
                        returnICBCPayMaster icbcRet = ICBCPayBLL.ICBCpay(payMaster);
                        if (null == icbcRet || null == icbcRet.response_biz_content) return PayNoReply();
                        response_biz_content icbcData = icbcRet.response_biz_content;
                        // return_code gates the reply; pay_status ICBCpay_status1 is paid and
                        // ICBCpay_status0 is paying.
                        bool icbcOk = Eq(icbcData.return_code, ICBCCode.ICBCreturn0);
                        return PayResult(PayState(icbcOk && Eq(icbcData.pay_status, ICBCCode.ICBCpay_status1), icbcOk && Eq(icbcData.pay_status, ICBCCode.ICBCpay_status0)), icbcData.order_id, icbcData.return_code, icbcData.return_msg);
                    case ePayWay.HLM:
                        returnHLMPayMaster hlmRet = HLMPayBLL.HLMauthCodePay(payMaster);
                        if (null == hlmRet) return PayNoReply();
                        // data is a JSON string, parsed only when resp_code is HLMrespcode10000
                        // and data is non-empty. Otherwise hlmData is null, and the outer
                        // resp_code and resp_desc are reported.
                        HLMQuerySubClassMaster hlmData = Eq(hlmRet.resp_code, HLMCode.HLMrespcode10000) && !string.IsNullOrEmpty(hlmRet.data) ? new JsonFile<HLMQuerySubClassMaster>().GetInstanceByStr(hlmRet.data) : null;
                        return PayResult(PayState(null != hlmData && Eq(hlmData.trans_stat, HLMCode.HLMtrans_statS), null != hlmData && (Eq(hlmData.trans_stat, HLMCode.HLMtrans_statP) || Eq(hlmData.trans_stat, HLMCode.HLMtrans_statI))), null != hlmData ? hlmData.party_order_id : null, null != hlmData ? hlmData.org_resp_code : hlmRet.resp_code, null != hlmData ? hlmData.org_resp_desc : hlmRet.resp_desc);
                    case ePayWay.KG:
                        ReturnKGPayMaster kgRet = KGPayBLL.KGPay(payMaster);
                        if (null == kgRet) return PayNoReply();
                        // responseCode KGCode00 is paid and "8040" is paying. The card transaction
                        // id falls back to PayOrdNo.
                        return PayResult(PayState(Eq(kgRet.responseCode, KGPayCode.KGCode00), Eq(kgRet.responseCode, "8040")), kgRet.kargoCardTransactionID ?? payMaster.PayOrdNo, kgRet.responseCode, kgRet.responseMessage);
                    case ePayWay.HYQB:
                        // 下单接口只返回受理结果，付款结果由调用方随后查询。
                        ReturenHYQBPayMaster hyqbRet = HYQBPayBLL.HYQBPay(payMaster);
                        if (null == hyqbRet) return PayNoReply();
                        // paid is fixed false, so the best outcome is PayUSERPAYING when status is
                        // HYQBStatus200; any other status is a failure.
                        return PayResult(PayState(false, Eq(hyqbRet.status, HYQBCode.HYQBStatus200)), payMaster.PayOrdNo, hyqbRet.status, hyqbRet.msg);
                    case ePayWay.HLTX:
                        ReturnHLTXPayMaster hltxRet = HLTXPayBLL.HLTXpay(payMaster);
                        if (null == hltxRet) return PayNoReply();
                        bool hltxOk = Eq(hltxRet.code, HLTXCode.HLTXCode0000);
                        // The reported code is tradeStatus when code is HLTXCode0000, else code.
                        // tradeStatusR counts as paying.
                        return PayResult(PayState(hltxOk && Eq(hltxRet.tradeStatus, HLTXCode.tradeStatusS), hltxOk && Eq(hltxRet.tradeStatus, HLTXCode.tradeStatusR)), hltxRet.orderNo, hltxOk ? hltxRet.tradeStatus : hltxRet.code, hltxRet.message);
                    case ePayWay.JHF:
                        ReturnJHFPayMaster jhfRet = JHFPayBLL.BarcodePay(payMaster);
                        if (null == jhfRet) return PayNoReply();
                        bool jhfOk = Eq(jhfRet.resp_code, JHFCode.JHFcode0) && Eq(jhfRet.result_code, JHFCode.JHFcode0);
                        // Paid needs resp_code and result_code success with status JHFstatus3;
                        // JHFstatus1 or JHFstatus0 is paying. Both codes and both messages are
                        // joined with commas.
                        PayReturnMaster jhfPay = PayResult(PayState(jhfOk && Eq(jhfRet.status, JHFCode.JHFstatus3), jhfOk && (Eq(jhfRet.status, JHFCode.JHFstatus1) || Eq(jhfRet.status, JHFCode.JHFstatus0))), jhfRet.out_trade_no, jhfRet.resp_code + "," + jhfRet.result_code, jhfRet.resp_msg + "," + jhfRet.result_msg);
                        // Define1 carries the channel's pay_time and is set whatever the trade
                        // state.
                        jhfPay.Define1 = jhfRet.pay_time;
                        return jhfPay;
                    case ePayWay.YLPOS:
                        YLPOSReturnPayMaster ylposRet = YLPOSPayBLL.Pay(payMaster);
                        if (null == ylposRet) return PayNoReply();
                        // paying is fixed false, so this channel yields either PaySUCCESS or
                        // PayPAYERROR and never asks for a follow-up query.
                        return PayResult(PayState(Eq(ylposRet.errCode, YLPOSCode.YLPOSCode00), false), ylposRet.orderId, ylposRet.errCode, ylposRet.errInfo);
                    case ePayWay.ABYXFJ:
                        // Define6为预下单通道时走预下单，付款结果由调用方查询(QueryPay按Define4区分)。
                        ReturnABXFJPayMaster abyRet = payMaster.Define6 == APICommonData.ABYXFJPayChannelCode ? ABYXFJPayBLL.ABYXFJDoPreOrder(payMaster) : ABYXFJPayBLL.ABYXFJDoPayOrder(payMaster);
                        if (null == abyRet) return PayNoReply();
                        // abyOk needs code ABYXFJCode0 and data. Status ABYXFJStatus2 is paid, and
                        // ABYXFJStatus1 or ABYXFJStatus0 is paying. errorCode is preferred over
                        // code.
                        bool abyOk = Eq(abyRet.code, ABYXFJCode.ABYXFJCode0) && null != abyRet.data;
                        PayReturnMaster abyPay = PayResult(PayState(abyOk && Eq(abyRet.data.payStatus, ABYXFJCode.ABYXFJStatus2), abyOk && (Eq(abyRet.data.payStatus, ABYXFJCode.ABYXFJStatus1) || Eq(abyRet.data.payStatus, ABYXFJCode.ABYXFJStatus0))), abyOk ? abyRet.data.salesNo : null, abyRet.errorCode ?? abyRet.code, abyRet.msg);
                        if (abyOk)
                        {
                            // These extra fields are filled only when the reply is ok: customer
                            // details, a buyer_id of the form custCode plus ",会员名称:" plus custName
                            // (empty without a customer), and the paid amount in Define2.
                            abyPay.ABYXFJCust = abyRet.data.posCustomerExtVo;
                            abyPay.buyer_id = null != abyRet.data.posCustomerExtVo ? abyRet.data.posCustomerExtVo.custCode + ",会员名称:" + abyRet.data.posCustomerExtVo.custName : string.Empty;
                            abyPay.Define2 = abyRet.data.payAmt;
                        }
                        return abyPay;
                    case ePayWay.ESXF:
                        RetrununifiedOrderClass esxfRet = ESXFPayBLL.ESXFPay(payMaster);
                        if (null == esxfRet) return PayNoReply();
                        string respCode = esxfRet.respCode;
                        string txnState = esxfRet.txnState;
                        // Paid needs respCode ESXFCode0000 or ESXFCode0001 together with txnState
                        // ESXFState00 or ESXFState01.
                        bool esxfPaid = (Eq(respCode, ESXFCode.ESXFCode0000) || Eq(respCode, ESXFCode.ESXFCode0001)) && (Eq(txnState, ESXFState.ESXFState00) || Eq(txnState, ESXFState.ESXFState01));
                        // Paying matches any listed respCode or any listed txnState on its own.
                        // Because paid is tested first in PayState, a reply meeting both keeps
                        // PaySUCCESS.
                        bool esxfPaying = Eq(respCode, ESXFCode.ESXFCode0002) || Eq(respCode, ESXFCode.ESXFCode0010) || Eq(respCode, ESXFCode.ESXFCode0011) || Eq(respCode, ESXFCode.ESXFCode0020) || Eq(respCode, ESXFCode.ESXFCode0021) || Eq(respCode, ESXFCode.ESXFCode0022) || Eq(respCode, ESXFCode.ESXFCode0045) || Eq(txnState, ESXFState.ESXFState10) || Eq(txnState, ESXFState.ESXFState11) || Eq(txnState, ESXFState.ESXFState02) || Eq(txnState, ESXFState.ESXFState21) || Eq(txnState, ESXFState.ESXFState22) || Eq(txnState, ESXFState.ESXFState45);
                        // respTxnSsn falls back to the local PayOrdNo; respCode is reported as is.
                        return PayResult(PayState(esxfPaid, esxfPaying), esxfRet.respTxnSsn ?? payMaster.PayOrdNo, respCode, esxfRet.respMsg);
                    case ePayWay.SMBMP:
                        ReturnPayCode smRet = SMPayBLL.SMBMPPay(payMaster);
                        if (null == smRet) return PayNoReply();
                        bool smOk = Eq(smRet.code, SMPayCode.SMPayCodeSUCCESS);
                        // Both PROCESSING and NOPAY count as paying when code is SMPayCodeSUCCESS;
                        // out_trade_no falls back to PayOrdNo.
                        return PayResult(PayState(smOk && Eq(smRet.trade_state, SMReturnPayTradeState.SMStateCodeSUCCESS), smOk && (Eq(smRet.trade_state, SMReturnPayTradeState.SMStateCodePROCESSING) || Eq(smRet.trade_state, SMReturnPayTradeState.SMStateCodeNOPAY))), smRet.out_trade_no ?? payMaster.PayOrdNo, smRet.code, smRet.message);
                    case ePayWay.JQB:
                    case ePayWay.YHFZF:
                        // JQB and YHFZF share this call. errCode and errMsg inside data are
                        // preferred when non-empty, else the outer code and msg.
                        ReturnJQBPayMaster jqbRet = JQBPayBLL.JQBpay(payMaster);
                        if (null == jqbRet) return PayNoReply();
                        bool jqbOk = Eq(jqbRet.code, JQBCode.JQBcode0) && null != jqbRet.data;
                        return PayResult(PayState(jqbOk && Eq(jqbRet.data.orderState, JQBCode.JQBorderState2), jqbOk && (Eq(jqbRet.data.orderState, JQBCode.JQBorderState1) || Eq(jqbRet.data.orderState, JQBCode.JQBorderState0))), null != jqbRet.data ? jqbRet.data.payOrderId : null, null != jqbRet.data && !string.IsNullOrEmpty(jqbRet.data.errCode) ? jqbRet.data.errCode : jqbRet.code, null != jqbRet.data && !string.IsNullOrEmpty(jqbRet.data.errMsg) ? jqbRet.data.errMsg : jqbRet.msg);
                    case ePayWay.SBZF:
                        ReturnSBZFPayMaster sbzfRet = SBZFPayBLL.SBZFpay(payMaster);
                        if (null == sbzfRet) return PayNoReply();
                        bool sbzfOk = Eq(sbzfRet.return_code, SBZFCode.SBZFSUCCESS);
                        // qd_trade_no is preferred over trade_no. Codes and messages are reported
                        // as return_code,result_code.
                        return PayResult(PayState(sbzfOk && Eq(sbzfRet.result_code, SBZFCode.SBZFPAY_SUCCESS), sbzfOk && Eq(sbzfRet.result_code, SBZFCode.SBZFPAY_IN_PROCESS)), sbzfRet.qd_trade_no ?? sbzfRet.trade_no, sbzfRet.return_code + "," + sbzfRet.result_code, sbzfRet.return_msg);
                    case ePayWay.BCF:
                        ReturnBCFPayMaster bcfRet = BCFPayBLL.BCFPay(payMaster);
                        // content carries every field used, so its absence counts as no reply.
                        if (null == bcfRet || null == bcfRet.content) return PayNoReply();
                        PayContent bcfData = bcfRet.content;
                        // Paid needs returnCode BCFCode and status SUCCESS. Paying checks only
                        // status, USERPAYING or WAITING, whatever returnCode is.
                        PayReturnMaster bcfPay = PayResult(PayState(Eq(bcfData.returnCode, BCFPayCode.BCFCode) && Eq(bcfData.status, BCFPayCode.BCFStaSUCCESS), Eq(bcfData.status, BCFPayCode.BCFStaUSERPAYING) || Eq(bcfData.status, BCFPayCode.BCFStaWAITING)), bcfData.outTradeNo, bcfData.returnCode, bcfData.returnMsg);
                        bcfPay.buyer_id = bcfData.id;
                        return bcfPay;
                    case ePayWay.LKL:
                        returnPayNewMaster lklRet = LKLPayNewBLL.LKLmicropay(payMaster);
                        if (null == lklRet) return PayNoReply();
                        // 付款接口BBS10000表示交易处理中，需查询结果。
                        PayReturnMaster lklPay = PayResult(PayState(Eq(lklRet.code, LKLCode.LKLCode00000), Eq(lklRet.code, LKLCode.LKLCode10000)), null != lklRet.resp_data ? lklRet.resp_data.out_trade_no : payMaster.PayOrdNo, lklRet.code, lklRet.msg);
                        // buyer_id carries the channel trade_no when resp_data exists; the order
                        // number falls back to PayOrdNo without it.
                        lklPay.buyer_id = null != lklRet.resp_data ? lklRet.resp_data.trade_no : null;
                        return lklPay;
                    case ePayWay.NXYJH:
                        NXYJHReturnPayMaster<NXYJHData> nxyjhRet = NXYJHPayBLL.NXYJHOpenMicroPay(payMaster);
                        if (null == nxyjhRet) return PayNoReply();
                        // return_code NXYJHCode0000 and data gate the reply. err_code and err_msg
                        // are preferred over the return fields.
                        bool nxyjhOk = Eq(nxyjhRet.return_code, NXYJHCode.NXYJHCode0000) && null != nxyjhRet.data;
                        PayReturnMaster nxyjhPay = PayResult(PayState(nxyjhOk && Eq(nxyjhRet.data.order_state, NXYJHCode.NXYJHStateSUCCESS), nxyjhOk && Eq(nxyjhRet.data.order_state, NXYJHCode.NXYJHStateUSERPAYING)), null != nxyjhRet.data ? nxyjhRet.data.mer_order_no : null, nxyjhRet.err_code ?? nxyjhRet.return_code, nxyjhRet.err_msg ?? nxyjhRet.return_msg);
                        nxyjhPay.buyer_id = null != nxyjhRet.data ? nxyjhRet.data.source_order_no : null;
                        return nxyjhPay;
                    case ePayWay.HSM:
                        HSMPayMaster<HSMPayData> hsmRet = HSMPayBLL.HSMpassScan(payMaster);
                        if (null == hsmRet) return PayNoReply();
                        // HSM reuses HSMCode for both the outer code and payStatus: Status2 is
                        // paid, and Status0 or Status1 is paying.
                        bool hsmOk = Eq(hsmRet.code, HSMCode.HSMCode200) && null != hsmRet.data;
                        PayReturnMaster hsmPay = PayResult(PayState(hsmOk && Eq(hsmRet.data.payStatus, HSMCode.HSMStatus2), hsmOk && (Eq(hsmRet.data.payStatus, HSMCode.HSMStatus0) || Eq(hsmRet.data.payStatus, HSMCode.HSMStatus1))), null != hsmRet.data ? hsmRet.data.platformOrderNo : null, hsmRet.code, null != hsmRet.data ? hsmRet.data.payStatusDesc : hsmRet.msg);
                        hsmPay.buyer_id = null != hsmRet.data ? hsmRet.data.threeTransOrderNo : null;
                        return hsmPay;
                    case ePayWay.JBK:
                        JBKReturnPayMaster jbkRet = JBKPayBLL.JBKCreate(payMaster);
                        if (null == jbkRet) return PayNoReply();
                        // result is a boolean flag. orderState JBKOrderState7 is paid and
                        // JBKOrderState1 is paying. orderState is reported as the code, and
                        // orderStateDes is preferred over message.
                        return PayResult(PayState(jbkRet.result && Eq(jbkRet.orderState, JBKCode.JBKOrderState7), jbkRet.result && Eq(jbkRet.orderState, JBKCode.JBKOrderState1)), jbkRet.orderId, jbkRet.orderState, jbkRet.orderStateDes ?? jbkRet.message);
                    case ePayWay.SQBPOS:
                        SQBPOSReturnPayMaster sqbposRet = SQBPOSPayBLL.SQBPOSipay(payMaster);
                        // The reply nests response then body; either missing counts as no reply,
                        // while a missing biz_response is handled below.
                        if (null == sqbposRet || null == sqbposRet.response || null == sqbposRet.response.body) return PayNoReply();
                        SQBPOSBizResponseMaster sqbposBiz = sqbposRet.response.body.biz_response;
                        // Both the body-level and the biz-level result_code must be SQBPOSCode200,
                        // and biz data must exist, before order_status is trusted.
                        bool sqbposOk = Eq(sqbposRet.response.body.result_code, SQBPOSCode.SQBPOSCode200) && null != sqbposBiz && Eq(sqbposBiz.result_code, SQBPOSCode.SQBPOSCode200) && null != sqbposBiz.data;
                        string sqbposStatus = sqbposOk ? sqbposBiz.data.order_status : null;
                        // The first tender's tender_sn is preferred as the order number; order_sn
                        // is used when there are no tenders.
                        string sqbposOrder = sqbposOk ? (null != sqbposBiz.data.tenders && sqbposBiz.data.tenders.Count > 0 ? sqbposBiz.data.tenders[0].tender_sn : sqbposBiz.data.order_sn) : null;
                        // Status "4" is paid, and "1" or "3" is paying, compared exactly rather
                        // than through Eq. error_code is preferred over the biz result_code, and
                        // the body result_code is used when biz_response is missing.
                        PayReturnMaster sqbposPay = PayResult(PayState(sqbposStatus == "4", sqbposStatus == "1" || sqbposStatus == "3"), sqbposOrder, null != sqbposBiz ? sqbposBiz.error_code ?? sqbposBiz.result_code : sqbposRet.response.body.result_code, null != sqbposBiz ? sqbposBiz.error_message : null);
                        sqbposPay.buyer_id = sqbposOk ? sqbposBiz.data.order_sn : null;
                        return sqbposPay;
                    case ePayWay.WFTZF:
                        ReturnWFTZFPayMaster wftzfRet = WFTZFPayBLL.WFTZFscan_pay(payMaster);
                        if (null == wftzfRet) return PayNoReply();
                        bool wftzfOk = Eq(wftzfRet.return_code, WFTZFCode.WFTZFCodeSUCCESS);
                        // An empty return_msg is replaced by "支付失败"; otherwise it is URL-decoded.
                        PayReturnMaster wftzfPay = PayResult(PayState(wftzfOk && Eq(wftzfRet.result_code, WFTZFCode.WFTZFresuCodeSUCCESS), wftzfOk && Eq(wftzfRet.result_code, WFTZFCode.WFTZFresuCodePAYING)), wftzfRet.out_trade_no, wftzfRet.return_code, !string.IsNullOrEmpty(wftzfRet.return_msg) ? HttpUtility.UrlDecode(wftzfRet.return_msg) : "支付失败");
                        wftzfPay.buyer_id = wftzfRet.trade_no;
                        return wftzfPay;
                    case ePayWay.FHB:
                        FHBPayMaster<FHBPayData> fhbRet = FHBPayBLL.FHBpassScan(payMaster);
                        if (null == fhbRet) return PayNoReply();
                        // FHB maps exactly like HSM, using the same HSMCode constants for code and
                        // payStatus.
                        bool fhbOk = Eq(fhbRet.code, HSMCode.HSMCode200) && null != fhbRet.data;
                        PayReturnMaster fhbPay = PayResult(PayState(fhbOk && Eq(fhbRet.data.payStatus, HSMCode.HSMStatus2), fhbOk && (Eq(fhbRet.data.payStatus, HSMCode.HSMStatus0) || Eq(fhbRet.data.payStatus, HSMCode.HSMStatus1))), null != fhbRet.data ? fhbRet.data.platformOrderNo : null, fhbRet.code, null != fhbRet.data ? fhbRet.data.payStatusDesc : fhbRet.msg);
                        fhbPay.buyer_id = null != fhbRet.data ? fhbRet.data.threeTransOrderNo : null;
                        return fhbPay;
                    case ePayWay.KLXFJ:
                        KLXFJReturnMaster klxfjRet = KLXFJPayBLL.KLXFJPay(payMaster);
                        if (null == klxfjRet) return PayNoReply();
                        // A missing data object is treated as inner code "1", so the payment
                        // fails; the comparisons use == and are case-sensitive.
                        string klxfjStatus = null != klxfjRet.data ? klxfjRet.data.code : "1";
                        // paying is fixed false, so only the outer success code with inner code
                        // "0" yields PaySUCCESS. The order number is the local PayOrdNo.
                        return PayResult(PayState(klxfjRet.code == KLXFJPayCode.KLXFJSUCCESS && klxfjStatus == "0", false), payMaster.PayOrdNo, klxfjRet.code, null != klxfjRet.data ? klxfjRet.data.msg : "未返回结果");
                    case ePayWay.ZFNH:
                        returnZFNHPayMaster zfnhRet = ZFNHPayBLL.ZFNHCreate(payMaster);
                        if (null == zfnhRet) return PayNoReply();
                        // Only code decides: ZFNHCode200 is paid and ZFNHCode201 is paying.
                        // transaction_id goes into buyer_id.
                        PayReturnMaster zfnhPay = PayResult(PayState(Eq(zfnhRet.code, ZFNHCode.ZFNHCode200), Eq(zfnhRet.code, ZFNHCode.ZFNHCode201)), zfnhRet.out_trade_no, zfnhRet.code, zfnhRet.message);
                        zfnhPay.buyer_id = zfnhRet.transaction_id;
                        return zfnhPay;
                    case ePayWay.GTJX:
                        GTJXReturnPayMaster gtjxRet = GTJXPayBLL.GTJXScanQrPay(payMaster);
                        if (null == gtjxRet) return PayNoReply();
                        bool gtjxOk = Eq(gtjxRet.retCode, GTJXCode.GTJXCodeSUCCESS);
                        // retCode and trxStatus are concatenated with no separator for the
                        // reported code; trxMsg is preferred over retMsg.
                        return PayResult(PayState(gtjxOk && Eq(gtjxRet.trxStatus, GTJXCode.GTJXStatus202), gtjxOk && Eq(gtjxRet.trxStatus, GTJXCode.GTJXStatus201)), gtjxRet.thirdOrderNo, gtjxRet.retCode + gtjxRet.trxStatus, gtjxRet.trxMsg ?? gtjxRet.retMsg);
                    case ePayWay.HKMQ:
                        ReturnHKMQPayMaster hkmqRet = HKMQPayBLL.HKMQpassivepay(payMaster);
                        if (null == hkmqRet) return PayNoReply();
                        bool hkmqOk = Eq(hkmqRet.return_code, HKMQCode.HKMQCoode);
                        // The channel_trade_no is preferred over trade_no. Return and error codes,
                        // and return and error messages, are each joined with commas.
                        return PayResult(PayState(hkmqOk && Eq(hkmqRet.trade_status, HKMQCode.HKMQSta1), hkmqOk && Eq(hkmqRet.trade_status, HKMQCode.HKMQSta3)), hkmqRet.channel_trade_no ?? hkmqRet.trade_no, hkmqRet.return_code + "," + hkmqRet.error_code, hkmqRet.return_msg + "," + hkmqRet.error_msg);
                    case ePayWay.LDYS:
                        ReturnLDYSPayMaster ldysRet = LDYSPayBLL.LDYSbarCodePay(payMaster);
                        if (null == ldysRet) return PayNoReply();
                        bool ldysOk = Eq(ldysRet.code, LDYSCode.LDYSCode0);
                        // code LDYSCode0 gates the reply; orderStatus LDYSsta4 is paid and
                        // LDYSsta3 is paying.
                        PayReturnMaster ldysPay = PayResult(PayState(ldysOk && Eq(ldysRet.orderStatus, LDYSCode.LDYSsta4), ldysOk && Eq(ldysRet.orderStatus, LDYSCode.LDYSsta3)), ldysRet.orderNo, ldysRet.code, ldysRet.msg);
                        ldysPay.buyer_id = ldysRet.channelTransOrderNo;
                        return ldysPay;
                    case ePayWay.LJNCSYYH:
                        ReturnLJNCSYYHPayDataMaster ljncRet = LJNCSYYHPayBLL.LJNCSYYHPay(payMaster);
                        if (null == ljncRet) return PayNoReply();
                        bool ljncOk = Eq(ljncRet.errcode, LJNCSYYHCode.LJNCSYYHErrcode0);
                        // With errcode ok, every status other than Sta1 and Sta4 counts as paying:
                        // Sta1 wins as paid first, and only Sta4 is a failure.
                        PayReturnMaster ljncPay = PayResult(PayState(ljncOk && Eq(ljncRet.status, LJNCSYYHCode.LJNCSYYHSta1), ljncOk && !Eq(ljncRet.status, LJNCSYYHCode.LJNCSYYHSta4)), ljncRet.ord_no, ljncRet.errcode, ljncRet.msg);
                        ljncPay.buyer_id = ljncRet.trade_no;
                        return ljncPay;
                    case ePayWay.HSB:
                        ReturnHSBPayMaster<HSBPayMaster> hsbRet = HSBPayBLL.HSBunifiedOrder(payMaster);
                        if (null == hsbRet) return PayNoReply();
                        bool hsbOk = Eq(hsbRet.code, HSBCode.HSBcode0) && null != hsbRet.data;
                        // data.errMsg is preferred when non-empty; platformMchOrderNo goes into
                        // buyer_id.
                        PayReturnMaster hsbPay = PayResult(PayState(hsbOk && Eq(hsbRet.data.orderState, HSBCode.HSBState2), hsbOk && Eq(hsbRet.data.orderState, HSBCode.HSBState1)), null != hsbRet.data ? hsbRet.data.payOrderId : null, hsbRet.code, null != hsbRet.data && !string.IsNullOrEmpty(hsbRet.data.errMsg) ? hsbRet.data.errMsg : hsbRet.msg);
                        hsbPay.buyer_id = null != hsbRet.data ? hsbRet.data.platformMchOrderNo : null;
                        return hsbPay;
                    case ePayWay.HLB:
                        HLBPayExendMaster hlbRet = HLBPayBLL.HLBPassive(payMaster);
                        if (null == hlbRet) return PayNoReply();
                        bool hlbOk = Eq(hlbRet.responseCode, HLBCode.HLBCode0000) && null != hlbRet.data;
                        // DOING and RECEIVE both count as paying when responseCode is HLBCode0000
                        // and data exists.
                        return PayResult(PayState(hlbOk && Eq(hlbRet.data.orderStatus, HLBCode.HLBStaSUCCESS), hlbOk && (Eq(hlbRet.data.orderStatus, HLBCode.HLBStaDOING) || Eq(hlbRet.data.orderStatus, HLBCode.HLBStaRECEIVE))), null != hlbRet.data ? hlbRet.data.orderNo : null, hlbRet.responseCode, hlbRet.responseMessage);
                    case ePayWay.YSZF:
                        ReturnYSZFPayMaster<ReturnYSZFPayData> yszfRet = YSZFPayBLL.YSZFscanPay(payMaster);
                        if (null == yszfRet) return PayNoReply();
                        bool yszfOk = Eq(yszfRet.sysRetcode, YSZFCode.YSZFRetcode000000) && null != yszfRet.data;
                        // sysRetcode gates the reply and data.finRetcode decides: 00 is paid, and
                        // 99 or 98 is paying. finRetcode is reported when data exists.
                        return PayResult(PayState(yszfOk && Eq(yszfRet.data.finRetcode, YSZFCode.YSZFRetcode00), yszfOk && (Eq(yszfRet.data.finRetcode, YSZFCode.YSZFRetcode99) || Eq(yszfRet.data.finRetcode, YSZFCode.YSZFRetcode98))), null != yszfRet.data ? yszfRet.data.outTrace : null, null != yszfRet.data ? yszfRet.data.finRetcode : yszfRet.sysRetcode, null != yszfRet.data && !string.IsNullOrEmpty(yszfRet.data.appendRetmsg) ? yszfRet.data.appendRetmsg : yszfRet.sysRetmsg);
                    case ePayWay.YB:
                        ReturnYBPayMaster ybRet = YBPayBLL.YBPay(payMaster);
                        // Every field is read from result, so a missing result counts as no reply.
                        if (null == ybRet || null == ybRet.result) return PayNoReply();
                        // Either of two success codes, OPR00000 or 00000, is accepted before
                        // status is checked.
                        bool ybOk = Eq(ybRet.result.code, YBCode.YBcodeOPR00000) || Eq(ybRet.result.code, YBCode.YBcode00000);
                        PayReturnMaster ybPay = PayResult(PayState(ybOk && Eq(ybRet.result.status, YBCode.YBstaSUCCESS), ybOk && Eq(ybRet.result.status, YBCode.YBstaPROCESSING)), ybRet.result.orderId, ybRet.result.code, ybRet.result.message);
                        ybPay.buyer_id = ybRet.result.bankOrderId;
                        return ybPay;
                    case ePayWay.TYZF:
                        ReturnTYZFPayMaster tyzfRet = TYZFPayBLL.TYZFscan_pay(payMaster);
                        if (null == tyzfRet) return PayNoReply();
                        bool tyzfOk = Eq(tyzfRet.Code, TYZFCode.TYZFCode00);
                        // Code gates the reply; respcode TYZFRespcodeCode00 is paid, and NP or RB
                        // is paying. respExplain is preferred over result.
                        return PayResult(PayState(tyzfOk && Eq(tyzfRet.respcode, TYZFCode.TYZFRespcodeCode00), tyzfOk && (Eq(tyzfRet.respcode, TYZFCode.TYZFRespcodeCodeNP) || Eq(tyzfRet.respcode, TYZFCode.TYZFRespcodeCodeRB))), tyzfRet.orderid, tyzfRet.respcode ?? tyzfRet.Code, tyzfRet.respExplain ?? tyzfRet.result);
                    case ePayWay.KLZF:
                        ReturnKLZFQueryMaster klzfRet = KLZFPayBLL.KLZFmicro_payExtend(payMaster);
                        if (null == klzfRet) return PayNoReply();
                        bool klzfOk = Eq(klzfRet.return_code, KLZFCode.KLZFCode000000);
                        // org_txn_state KLZFstate1 is paid, and P or 9 is paying. third_order_no
                        // goes into buyer_id.
                        PayReturnMaster klzfPay = PayResult(PayState(klzfOk && Eq(klzfRet.org_txn_state, KLZFCode.KLZFstate1), klzfOk && (Eq(klzfRet.org_txn_state, KLZFCode.KLZFstateP) || Eq(klzfRet.org_txn_state, KLZFCode.KLZFstate9))), klzfRet.out_order_no, klzfRet.return_code, klzfRet.return_msg);
                        klzfPay.buyer_id = klzfRet.third_order_no;
                        return klzfPay;
                    case ePayWay.SYF:
                        ReturnSYFPayMaster<ReturnSYFPayData> syfRet = SYFPayBLL.SYFmicro_pay(payMaster);
                        if (null == syfRet) return PayNoReply();
                        bool syfOk = Eq(syfRet.code, SYFCode.SYFCode0000) && null != syfRet.data;
                        // Paying needs a non-zero pay_result together with need_query "Y". A
                        // non-zero result without need_query is a failure.
                        return PayResult(PayState(syfOk && Eq(syfRet.data.pay_result, SYFCode.SYFresult0), syfOk && !Eq(syfRet.data.pay_result, SYFCode.SYFresult0) && Eq(syfRet.data.need_query, "Y")), null != syfRet.data ? syfRet.data.out_trade_no : null, syfRet.code, syfRet.msg);
                    case ePayWay.JYEF:
                        // JYEF reuses this channel's call. Status XYJHZFsta00 is paid and
                        // XYJHZFsta05 is paying.
                        ReturnXYJHZFPayMaster jyefRet = XYJHZFPayBLL.XYJHZFQrCodePay(payMaster);
                        if (null == jyefRet) return PayNoReply();
                        bool jyefOk = Eq(jyefRet.code, XYJHZFPayCode.XYJHZF0000);
                        return PayResult(PayState(jyefOk && Eq(jyefRet.status, XYJHZFPayCode.XYJHZFsta00), jyefOk && Eq(jyefRet.status, XYJHZFPayCode.XYJHZFsta05)), jyefRet.trade_no, jyefRet.code, jyefRet.message);
                    case ePayWay.SFT:
                        ReturnSFTPayMaster sftRet = SFTPayBLL.SFTauthPay(payMaster);
                        if (null == sftRet) return PayNoReply();
                        bool sftOk = Eq(sftRet.returnCode, SFTCode.SFTCodeSUCCESS) && Eq(sftRet.resultCode, SFTCode.SFTCodeSUCCESS);
                        // Paid needs both returnCode and resultCode success with status SUCCESS;
                        // PAY_ING or PAY_INIT is paying.
                        return PayResult(PayState(sftOk && Eq(sftRet.status, SFTCode.SFTStaSUCCESS), sftOk && (Eq(sftRet.status, SFTCode.SFTStaPAY_ING) || Eq(sftRet.status, SFTCode.SFTStaPAY_INIT))), sftRet.outTradeNo, sftRet.returnCode + "," + sftRet.errorCode, sftRet.returnMsg + "," + sftRet.errorCodeDes);
                    case ePayWay.WYF:
                        ReturnWYFPayMaster wyfRet = WYFPayBLL.WYFmicroPay(payMaster);
                        if (null == wyfRet) return PayNoReply();
                        bool wyfOk = Eq(wyfRet.result_code, WYFCode.WYFCodesu);
                        // result_code gates the reply; pay_status decides, and both are reported
                        // as result_code,pay_status.
                        return PayResult(PayState(wyfOk && Eq(wyfRet.pay_status, WYFCode.WYFCodeStaSu), wyfOk && Eq(wyfRet.pay_status, WYFCode.WYFCodeStaIng)), wyfRet.transaction_id, wyfRet.result_code + "," + wyfRet.pay_status, wyfRet.error_msg);
                    case ePayWay.HFTX:
                        HFTXRequestPayMaster hftxRet = HFTXPayBLL.HFTXmicropay(payMaster);
                        if (null == hftxRet || null == hftxRet.data) return PayNoReply();
                        HFTXRequestPayData hftxData = hftxRet.data;
                        return PayResult(PayState(Eq(hftxData.trans_stat, HFTXPayCode.HFTXstatS), Eq(hftxData.trans_stat, HFTXPayCode.HFTXstatP) || Eq(hftxData.trans_stat, HFTXPayCode.HFTXstatI)), hftxData.party_order_id, hftxData.resp_code, hftxData.resp_desc);
                    case ePayWay.XYZF:
                        XYZFReturnPayMaster xyzfRet = XYZFPayBLL.XYZFScanByMerchant(payMaster);
                        if (null == xyzfRet) return PayNoReply();
                        // code alone decides: XYZYCode000000 is paid and XYZYCode222222 is paying.
                        // torderNo is read only when data exists.
                        return PayResult(PayState(Eq(xyzfRet.code, XYZFCode.XYZYCode000000), Eq(xyzfRet.code, XYZFCode.XYZYCode222222)), null != xyzfRet.data ? xyzfRet.data.torderNo : null, xyzfRet.code, xyzfRet.msg);
                    case ePayWay.HNNX:
                        HNNXReturnPayMaster hnnxRet = HNNXPayBLL.HNNXpay(payMaster);
                        if (null == hnnxRet) return PayNoReply();
                        bool hnnxOk = Eq(hnnxRet.code, HNNXCode.HNNXcode000000);
                        // TransStatus HNNXSta0 is paid and HNNXSta5 is paying; the order number is
                        // always the local PayOrdNo.
                        return PayResult(PayState(hnnxOk && Eq(hnnxRet.TransStatus, HNNXCode.HNNXSta0), hnnxOk && Eq(hnnxRet.TransStatus, HNNXCode.HNNXSta5)), payMaster.PayOrdNo, hnnxRet.code, hnnxRet.message);
                    case ePayWay.JSNS:
                        JSNSPayMaster jsnsRet = JSNSPayBLL.JSNSMcpReq(payMaster);
                        if (null == jsnsRet || null == jsnsRet.Message) return PayNoReply();
                        MCPRes jsnsRes = jsnsRet.Message.MCPRes;
                        // jsnsOk needs MCPRes with Head and Body and SysRtnCd JSNSCd000000.
                        // BizStsCd S is paid and P is paying.
                        bool jsnsOk = null != jsnsRes && null != jsnsRes.Head && null != jsnsRes.Body && Eq(jsnsRes.Head.SysRtnCd, JSNSPayCode.JSNSCd000000);
                        // The error code and description come only from ErrorRes; without it the
                        // code is null and the message defaults to "交易失败".
                        Head jsnsErr = null != jsnsRet.Message.ErrorRes ? jsnsRet.Message.ErrorRes.Head : null;
                        return PayResult(PayState(jsnsOk && Eq(jsnsRes.Body.BizStsCd, JSNSPayCode.JSNSStsCdS), jsnsOk && Eq(jsnsRes.Body.BizStsCd, JSNSPayCode.JSNSStsCdP)), jsnsOk ? jsnsRes.Body.OrdrId : null, null != jsnsErr ? jsnsErr.SysRtnCd : null, null != jsnsErr && null != jsnsErr.SysRtnDesc ? jsnsErr.SysRtnDesc : "交易失败");
                    // 以下通道的BLL不在本程序中，与未知支付方式一样返回失败。
                    case ePayWay.HJ:
                    case ePayWay.ZG:
                    case ePayWay.EMF:
                    case ePayWay.YHF:
                    case ePayWay.HMQ:
                    case ePayWay.JDJH:
                    case ePayWay.NS:
                    case ePayWay.JFZF:
                    case ePayWay.XXF:
                    case ePayWay.NYYH:
                    case ePayWay.TG:
                    case ePayWay.YZZF:
                    case ePayWay.NYYHNEW:
                    case ePayWay.YNNX:
                    case ePayWay.JC:
                    case ePayWay.YZF:
                    case ePayWay.HRT:
                    case ePayWay.XYYHGF:
                    case ePayWay.ZYZHF:
                    case ePayWay.YCF:
                    case ePayWay.YGZXFJ:
                    case ePayWay.LSY:
                    case ePayWay.WGJ:
                    case ePayWay.YXZF:
                    case ePayWay.HFZF:
                    default:
                        // These ways and any unlisted ePayWay value build the failure directly
                        // rather than through PayResult; ThreeOrderID stays unset.
                        PayReturnMaster retPay = new PayReturnMaster();
                        retPay.return_code = PayCode.PayPAYERROR;
                        retPay.result_code = PayCode.PayPAYERROR;
                        retPay.trade_state = PayCode.PayPAYERROR;
                        retPay.return_msg = "不支持该支付方式";
                        return retPay;
                }
            }
            catch
            {
                // 与QueryPay一样，任何异常都返回null，调用方按支付失败处理。
                return null;
            }
        }

        private static bool Eq(string a, string b)
        {
            // The comparison ignores case. Two nulls compare equal, while null against a non-null
            // value does not, so an absent field never matches a non-null code constant.
            return string.Compare(a, b, true) == 0;
        }

        private static string PayState(bool paid, bool paying)
        {
            // Paid is tested first, so paid=true with paying=true gives PaySUCCESS; both false
            // gives PayPAYERROR.
            return paid ? PayCode.PaySUCCESS : (paying ? PayCode.PayUSERPAYING : PayCode.PayPAYERROR);
        }

        /// <summary>
        /// 通道已应答：return_code、result_code为PaySUCCESS，trade_state为状态；失败时return_code带通道返回码。
        /// </summary>
        private static PayReturnMaster PayResult(string state, string threeOrderID, string code, string msg)
        {
            PayReturnMaster retPay = new PayReturnMaster();
            // Any state other than PayPAYERROR counts as answered, so PayUSERPAYING also gets
            // PaySUCCESS in return_code and result_code, and the caller must read trade_state.
            bool answered = state != PayCode.PayPAYERROR;
            // On failure the channel code is surfaced. For example, code "X1" gives return_code
            // "X1", while a null or empty code falls back to PayPAYERROR.
            retPay.return_code = answered ? PayCode.PaySUCCESS : (string.IsNullOrEmpty(code) ? PayCode.PayPAYERROR : code);
            retPay.result_code = answered ? PayCode.PaySUCCESS : PayCode.PayPAYERROR;
            retPay.trade_state = state;
            retPay.ThreeOrderID = threeOrderID;
            retPay.return_msg = msg;
            return retPay;
        }

        private static PayReturnMaster PayNoReply()
        {
            // The no-reply case reuses PayResult, so the return code, result code and trade state
            // all come out as PayPAYERROR, with no order number.
            return PayResult(PayCode.PayPAYERROR, null, PayCode.PayPAYERROR, "支付接口无返回信息(请检查网络、DNS、支付参数是否存在问题)");
        }
    }
}
