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
        /// 条码支付(IPayAPI)：按ePayWay调用对应通道的付款接口。
        /// trade_state：PaySUCCESS已付款，PayUSERPAYING待用户输入密码(调用方再查询)，PayPAYERROR失败。
        /// </summary>
        public PayReturnMaster Pay(PayMaster payMaster, ePayWay ePayWay)
        {
            try
            {
                switch (ePayWay)
                {
                    case ePayWay.ZFB:
                        Returntrade_pay_response zfbRet = ZFBPayBLL.ZFBPayExend(payMaster);
                        if (null == zfbRet || null == zfbRet.alipay_trade_pay_response) return PayNoReply();
                        trade_pay_response zfbData = zfbRet.alipay_trade_pay_response;
                        PayReturnMaster zfbPay = PayResult(PayState(Eq(zfbData.code, ZFBCode.ZFBPay0000), Eq(zfbData.code, ZFBCode.ZFBPay0001)), zfbData.trade_no, zfbData.sub_code ?? zfbData.code, zfbData.msg + "," + zfbData.sub_msg);
                        zfbPay.buyer_id = zfbData.out_trade_no;
                        return zfbPay;
                    case ePayWay.WX:
                        ReturnWXPayMaster wxRet = WXPayBLL.WXMicropayExend(payMaster);
                        if (null == wxRet) return PayNoReply();
                        PayReturnMaster wxPay = PayResult(PayState(Eq(wxRet.return_code, WXCode.WXPay0000) && Eq(wxRet.result_code, WXCode.WXPay0000), Eq(wxRet.trade_state, WXCode.WXTrade0005)), wxRet.transaction_id, wxRet.result_code ?? wxRet.return_code, wxRet.return_msg);
                        wxPay.buyer_id = wxRet.out_trade_no;
                        return wxPay;
                    case ePayWay.SB:
                        SBBLL.ReturnPayMaster sbRet = SBPayBLL.SBPay(payMaster);
                        if (null == sbRet) return PayNoReply();
                        return PayResult(PayState(Eq(sbRet.return_code, SBCode.SBCode01) && Eq(sbRet.result_code, SBCode.SBCode01), Eq(sbRet.return_code, SBCode.SBCode01) && Eq(sbRet.result_code, SBCode.SBCode03)), sbRet.out_trade_no, sbRet.return_code, sbRet.return_msg);
                    case ePayWay.LS:
                        LSPayMaster lsRet = LSPayBLL.LSpay(payMaster);
                        if (null == lsRet) return PayNoReply();
                        bool lsOk = Eq(lsRet.resp_code, LSCode.LSResultCode0) && Eq(lsRet.result_code, LSCode.LSResultCode0);
                        return PayResult(PayState(lsOk && Eq(lsRet.status, LSCode.LSCode2), lsOk && Eq(lsRet.status, LSCode.LSCode0)), lsRet.leshua_order_id, lsRet.resp_code, lsRet.error_msg ?? lsRet.resp_msg);
                    case ePayWay.JL:
                        JLBLL.ReturnPayMaster jlRet = JLPayBLL.JLpay(payMaster);
                        if (null == jlRet) return PayNoReply();
                        bool jlOk = Eq(jlRet.ret_code, JLCode.JLCode00);
                        return PayResult(PayState(jlOk && Eq(jlRet.status, JLCode.JLCode2), jlOk && Eq(jlRet.status, JLCode.JLCode1)), jlRet.transaction_id, jlRet.ret_code, jlRet.ret_msg);
                    case ePayWay.XH:
                    case ePayWay.XHT:
                    case ePayWay.QHNX:
                    case ePayWay.GSNX:
                    case ePayWay.HHYH:
                        XABLL.ReturnPayMaster xaRet = XAPayBLL.XAPay(payMaster);
                        if (null == xaRet) return PayNoReply();
                        bool xaOk = Eq(xaRet.return_code, XACode.XAPay00);
                        return PayResult(PayState(xaOk && Eq(xaRet.orderStat, XACode.XAPay02), xaOk && Eq(xaRet.orderStat, XACode.XAPay01)), xaRet.order_no ?? payMaster.PayOrdNo, xaRet.return_code, xaRet.return_msg);
                    case ePayWay.WFT:
                        ReturnWFTPayMaster wftRet = WFTPayBLL.WFTmicropay(payMaster);
                        if (null == wftRet) return PayNoReply();
                        bool wftOk = Eq(wftRet.status, WFTCode.WFTCode0);
                        return PayResult(PayState(wftOk && Eq(wftRet.result_code, WFTCode.WFTCode0), wftOk && (Eq(wftRet.need_query, "Y") || Eq(wftRet.trade_state, WFTCode.WFTCodeUSERPAYING))), wftRet.transaction_id ?? payMaster.PayOrdNo, wftRet.err_code ?? wftRet.status, wftRet.err_msg ?? wftRet.message);
                    case ePayWay.CJ:
                        CJReturnPayMaster cjRet = CJPayBLL.CJMicropay(payMaster);
                        if (null == cjRet) return PayNoReply();
                        bool cjOk = Eq(cjRet.code, CJCode.CJCode0);
                        return PayResult(PayState(cjOk && Eq(cjRet.trade_state, CJCode.CJCode1), cjOk && Eq(cjRet.trade_state, CJCode.CJCode0)), payMaster.PayOrdNo, cjRet.code, cjRet.err_msg);
                    case ePayWay.HD:
                        RetrunPayMaster hdRet = HDPayBLL.HDMicropay(payMaster);
                        if (null == hdRet) return PayNoReply();
                        bool hdOk = Eq(hdRet.resultCode, HDCode.HDPay1);
                        PayReturnMaster hdPay = PayResult(PayState(hdOk && Eq(hdRet.tradeStatus, HDCode.HDPay2), hdOk && (string.IsNullOrEmpty(hdRet.tradeStatus) || Eq(hdRet.tradeStatus, HDCode.HDPay1))), hdRet.outOrderNo, hdRet.errorCode ?? hdRet.resultCode, hdRet.errorDesc);
                        hdPay.buyer_id = hdRet.channelOrderNo;
                        return hdPay;
                    case ePayWay.XDL:
                        XDLBLL.ReturnPayMaster xdlRet = XDLPayBLL.XDLmicropay(payMaster);
                        if (null == xdlRet) return PayNoReply();
                        bool xdlOk = Eq(xdlRet.returnCode, XDLCode.XDLCode000000);
                        return PayResult(PayState(xdlOk && Eq(xdlRet.result, XDLCode.XDLCodeS), xdlOk && Eq(xdlRet.result, XDLCode.XDLCodeA)), xdlRet.orderNo, xdlRet.returnCode, HttpUtility.UrlDecode(xdlRet.message));
                    case ePayWay.LF:
                        LFPayMaster lfRet = LFPayBLL.LFscanpay(payMaster);
                        if (null == lfRet) return PayNoReply();
                        bool lfOk = Eq(lfRet.status, LFCode.LFCode1) && null != lfRet.data;
                        return PayResult(PayState(lfOk && Eq(lfRet.data.trade_status, LFCode.LFCodeSUCCESS), lfOk && Eq(lfRet.data.trade_status, LFCode.LFCodeNOTPAY)), payMaster.PayOrdNo, lfRet.status, lfRet.msg);
                    case ePayWay.SQB:
                        ReturnSQBMaster sqbRet = SQBPayBLL.SQBpay(payMaster);
                        if (null == sqbRet) return PayNoReply();
                        bool sqbOk = Eq(sqbRet.result_code, SQBCode.SQBCode200) && null != sqbRet.biz_response && null != sqbRet.biz_response.data;
                        string sqbMsg = null != sqbRet.biz_response && !string.IsNullOrEmpty(sqbRet.biz_response.error_message) ? sqbRet.biz_response.error_message : sqbRet.error_message;
                        return PayResult(PayState(sqbOk && Eq(sqbRet.biz_response.data.order_status, SQBCode.SQBPAID), sqbOk && Eq(sqbRet.biz_response.result_code, SQBCode.SQBPAY_IN_PROGRESS)), sqbOk ? sqbRet.biz_response.data.sn : null, null != sqbRet.biz_response ? sqbRet.biz_response.result_code : sqbRet.result_code, sqbMsg);
                    case ePayWay.LFT:
                    case ePayWay.LFTHY:
                        LTFBLL.ReturnMaster ltfRet = LTFPayBLL.LTFMicropay(payMaster);
                        if (null == ltfRet) return PayNoReply();
                        bool ltfOk = Eq(ltfRet.code, LTFCode.LTFSUCCESS);
                        return PayResult(PayState(ltfOk && Eq(ltfRet.orderStatus, LTFCode.LTFSUCCESS), ltfOk && (Eq(ltfRet.orderStatus, LTFCode.LTFUSER_PAYING) || Eq(ltfRet.subCode, LTFCode.LTFUSER_PAYING))), !string.IsNullOrEmpty(ltfRet.outTransactionId) ? ltfRet.outTransactionId : ltfRet.outTradeNo, ltfRet.subCode ?? ltfRet.code, ltfRet.msg + "," + ltfRet.subMsg);
                    case ePayWay.FY:
                        FYBLL.ReturnMaster fyRet = FYPayBLL.FYMicropay(payMaster);
                        if (null == fyRet || null == fyRet.xml) return PayNoReply();
                        PayReturnMaster fyPay = PayResult(PayState(Eq(fyRet.xml.result_code, FYERRORCode.FY000000), Eq(fyRet.xml.result_code, FYERRORCode.FY030020)), fyRet.xml.reserved_mchnt_order_no ?? fyRet.xml.mchnt_order_no, fyRet.xml.result_code, fyRet.xml.result_msg);
                        fyPay.buyer_id = fyRet.xml.buyer_id;
                        return fyPay;
                    case ePayWay.SXF:
                        ReturnSXFPayMaster sxfRet = SXFPayBLL.SXFreverseScan(payMaster);
                        if (null == sxfRet) return PayNoReply();
                        bool sxfOk = Eq(sxfRet.code, RSABusCode.RSA_Bus_Code0000) && null != sxfRet.respData;
                        return PayResult(PayState(sxfOk && Eq(sxfRet.respData.bizCode, RSABusCode.RSA_Bus_Code0000), sxfOk && Eq(sxfRet.respData.bizCode, RSABusCode.RSA_Bus_Code2002)), null != sxfRet.respData ? sxfRet.respData.sxfUuid : null, null != sxfRet.respData ? sxfRet.respData.bizCode : sxfRet.code, null != sxfRet.respData ? sxfRet.respData.bizMsg : sxfRet.msg);
                    case ePayWay.YZ:
                        YZBLL.ReturnPayMaster yzRet = YZPayBLL.YZpay(payMaster);
                        if (null == yzRet) return PayNoReply();
                        bizMaster yzBiz = (Eq(yzRet.code, YZCode.YZCode10000) || Eq(yzRet.code, YZCode.YZCode100010105)) && null != yzRet.biz_content ? new JsonFile<bizMaster>().GetInstanceByStr(yzRet.biz_content) : null;
                        return PayResult(PayState(null != yzBiz && Eq(yzBiz.trade_status, YZCode.YZCodeSUCCESS), null != yzBiz && Eq(yzBiz.trade_status, YZCode.YZCodeWAIT_BUYER_PAY)), null != yzBiz ? yzBiz.out_trade_no : null, yzRet.code, yzRet.msg);
                    case ePayWay.CCB:
                        if (string.Compare(payMaster.PayChannel, "eCNY", true) == 0)
                        {
                            CCBCNYReturnPayMaster ccbCnyRet = CCBPayBLL.CCBeCNYPay(payMaster);
                            if (null == ccbCnyRet) return PayNoReply();
                            return PayResult(PayState(Eq(ccbCnyRet.RESULT, CCBCode.CCBCodeY), Eq(ccbCnyRet.RESULT, CCBCode.CCBCodeQ)), ccbCnyRet.ORDERID, ccbCnyRet.ERRORCODE ?? ccbCnyRet.RESULT, ccbCnyRet.ERRORCODE + ccbCnyRet.ERRORMSG);
                        }
                        CCBReturnPayMaster ccbRet = CCBPayBLL.CCBPay(payMaster);
                        if (null == ccbRet) return PayNoReply();
                        return PayResult(PayState(Eq(ccbRet.RESULT, CCBCode.CCBCodeY), Eq(ccbRet.RESULT, CCBCode.CCBCodeQ)), ccbRet.ORDERID, ccbRet.ERRCODE ?? ccbRet.RESULT, ccbRet.ERRCODE + ccbRet.ERRMSG);
                    case ePayWay.TL:
                        ReturnTLMaster tlRet = TLPayBLL.TLscanqrpay(payMaster);
                        if (null == tlRet) return PayNoReply();
                        bool tlOk = Eq(tlRet.retcode, TLCode.TLSUCCESS);
                        return PayResult(PayState(tlOk && Eq(tlRet.trxstatus, TLCode.TL0000), tlOk && (Eq(tlRet.trxstatus, TLCode.TL2000) || Eq(tlRet.trxstatus, TLCode.TL2008))), tlRet.trxid, tlRet.trxstatus ?? tlRet.retcode, tlRet.errmsg + "," + tlRet.retmsg);
                    case ePayWay.YLJH:
                        ReturnYLJHMaster yljhRet = YLJHPayBLL.YLJHmicropay(payMaster);
                        if (null == yljhRet) return PayNoReply();
                        bool yljhOk = Eq(yljhRet.status, YLJHCode.WFTCode0) && Eq(yljhRet.result_code, YLJHCode.WFTCode0);
                        return PayResult(PayState(yljhOk && (string.IsNullOrEmpty(yljhRet.trade_state) || Eq(yljhRet.trade_state, YLJHCode.WFTCodeSUCCESS)), Eq(yljhRet.status, YLJHCode.WFTCode0) && (Eq(yljhRet.need_query, "Y") || Eq(yljhRet.trade_state, YLJHCode.WFTCodeUSERPAYING))), yljhRet.transaction_id ?? payMaster.PayOrdNo, yljhRet.err_code ?? yljhRet.status, yljhRet.err_msg ?? yljhRet.message);
                    case ePayWay.TXY:
                        ReturnTXYPayMaster txyRet = TXYPayBLL.TXYmicro_pay(payMaster);
                        if (null == txyRet || string.IsNullOrEmpty(txyRet.response_content)) return PayNoReply();
                        Newtonsoft.Json.Linq.JToken txyJson = YHFPayHelper.ReadJSON(txyRet.response_content);
                        string txyStatus = YHFPayHelper.JSON_SeleteNode(txyJson, "status");
                        string txyState = YHFPayHelper.JSON_SeleteNode(txyJson, "current_trade_state");
                        bool txyOk = Eq(txyStatus, TXYCode.TXYStatus0);
                        return PayResult(PayState(txyOk && Eq(txyState, TXYCode.TXYOrderState2), txyOk && (Eq(txyState, TXYCode.TXYOrderState9) || Eq(txyState, TXYCode.TXYOrderState4))), YHFPayHelper.JSON_SeleteNode(txyJson, "out_trade_no"), txyStatus, YHFPayHelper.JSON_SeleteNode(txyJson, "description"));
                    case ePayWay.XXH:
                        ReturnPayNewMaster xxhRet = XAPayNewBLLL.XXAscanPay(payMaster);
                        if (null == xxhRet) return PayNoReply();
                        bool xxhOk = Eq(xxhRet.code, XACode.XAPay200) && null != xxhRet.data;
                        return PayResult(PayState(xxhOk && Eq(xxhRet.data.orderStatus, XACode.XAPay0), xxhOk && Eq(xxhRet.data.orderStatus, XACode.XAPay3)), xxhOk && !string.IsNullOrEmpty(xxhRet.data.tradeId) ? xxhRet.data.tradeId : payMaster.PayOrdNo, xxhOk ? xxhRet.data.orderStatus : xxhRet.code, xxhRet.message);
                    case ePayWay.KDB:
                        OpResult<TradeInfoOutDto> kdbRet = KDBPaySDKBLL.KDBMicropay(payMaster);
                        if (null == kdbRet) return PayNoReply();
                        bool kdbOk = kdbRet.Successed && null != kdbRet.Data;
                        return PayResult(PayState(kdbOk && Eq(kdbRet.Data.TradeState.ToString(), KDBCode.KDBCode3), kdbOk && Eq(kdbRet.Data.TradeState.ToString(), KDBCode.KDBCode1)), kdbOk ? kdbRet.Data.OrderId : null, ((int)kdbRet.Code).ToString(), kdbRet.Message);
                    case ePayWay.JLJH:
                        JLJHBLL.ReturnPayMaster jljhRet = JLJHPayBLL.JLJHbarcodepay(payMaster);
                        if (null == jljhRet) return PayNoReply();
                        bool jljhOk = Eq(jljhRet.return_code, JLJHCode.JLJHreturnCode01);
                        return PayResult(PayState(jljhOk && Eq(jljhRet.result_code, JLJHCode.JLJHresultCode01), jljhOk && Eq(jljhRet.result_code, JLJHCode.JLJHresultCode03)), jljhRet.out_trade_no, jljhRet.result_code ?? jljhRet.return_code, jljhRet.return_msg);
                    case ePayWay.NLKL:
                        returnPayMaster nlklRet = LKLPayApiBLL.XLKLmicropay(payMaster);
                        if (null == nlklRet) return PayNoReply();
                        return PayResult(PayState(Eq(nlklRet.retCode, LKLCode.NLKLretCode000000), Eq(nlklRet.retCode, LKLCode.NLKretCodePT00C0)), null != nlklRet.respData ? nlklRet.respData.tradeNo : null, nlklRet.retCode, nlklRet.retMsg);
                    case ePayWay.FB:
                    case ePayWay.FBPOS:
                        returnFBPayMaster fbRet = FBPayBLL.FBpay(payMaster);
                        if (null == fbRet) return PayNoReply();
                        bool fbOk = Eq(fbRet.result_code, FBCode.FBresult_code) && null != fbRet.data;
                        PayReturnMaster fbPay = PayResult(PayState(fbOk && Eq(fbRet.data.trade_state, FBCode.FBorderSUCCESS), fbOk && Eq(fbRet.data.trade_state, FBCode.FBorderUSERPAYING)), fbOk ? fbRet.data.order_sn : null, fbRet.result_code, fbRet.result_message);
                        fbPay.buyer_id = fbOk ? fbRet.data.trade_no : null;
                        return fbPay;
                    case ePayWay.KDLQ:
                        returnKDLQPayMaster kdlqRet = KDLQPayBLL.KDLQpay(payMaster);
                        if (null == kdlqRet) return PayNoReply();
                        bool kdlqOk = Eq(kdlqRet.code, KDLQCode.KDLQCode00) && null != kdlqRet.data;
                        return PayResult(PayState(kdlqOk && Eq(kdlqRet.data.payStatus, KDLQCode.KDLQpayStatusP), kdlqOk && Eq(kdlqRet.data.payStatus, KDLQCode.KDLQpayStatusI)), kdlqOk ? kdlqRet.data.outChannelNo : null, kdlqRet.code, kdlqRet.message);
                    case ePayWay.SDD:
                        Dictionary<string, string> sddRet = SDDPayBLL.SDDpay(payMaster);
                        if (null == sddRet) return PayNoReply();
                        string sddCode = sddRet.ContainsKey("returnCode") ? sddRet["returnCode"] : string.Empty;
                        string sddResult = sddRet.ContainsKey("result") ? sddRet["result"] : string.Empty;
                        bool sddOk = Eq(sddCode, SDDCode.SDDReCodeMCA00000);
                        return PayResult(PayState(sddOk && Eq(sddResult, SDDCode.SDDresultS), sddOk && Eq(sddResult, SDDCode.SDDresultA)), sddRet.ContainsKey("oOrderId") ? sddRet["oOrderId"] : payMaster.PayOrdNo, sddOk ? sddResult : sddCode, sddRet.ContainsKey("returnMessage") ? HttpUtility.UrlDecode(sddRet["returnMessage"]) : string.Empty);
                    case ePayWay.YS:
                        returnYSpayMaster ysRet = YSPayBLL.YSbarcodepay(payMaster);
                        if (null == ysRet || null == ysRet.ysepay_online_barcodepay_response) return PayNoReply();
                        YsPayMater ysData = ysRet.ysepay_online_barcodepay_response;
                        bool ysOk = Eq(ysData.code, YSCode.YSCode10000);
                        return PayResult(PayState(ysOk && Eq(ysData.trade_status, YSCode.YStradeSUCCESS), ysOk && (Eq(ysData.trade_status, YSCode.YStradePROCESS) || Eq(ysData.trade_status, YSCode.YStradeUSERPAYING) || Eq(ysData.trade_status, YSCode.YStradeWAIT_BUYER_PAY))), ysData.out_trade_no, ysData.code, ysData.msg + "," + ysData.sub_msg);
                    case ePayWay.ABF:
                        // 百通按全局配置的通道付款，与QueryPay、Refund的ABF分支一致。
                        string abfChannel = DrasaRia.API.APICommonData.GetInstance().ABFPayChannel;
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
                        return PayResult(PayCode.PayPAYERROR, null, PayCode.PayPAYERROR, "不支持该支付方式");
                    case ePayWay.ICBC:
                        returnICBCPayMaster icbcRet = ICBCPayBLL.ICBCpay(payMaster);
                        if (null == icbcRet || null == icbcRet.response_biz_content) return PayNoReply();
                        response_biz_content icbcData = icbcRet.response_biz_content;
                        bool icbcOk = Eq(icbcData.return_code, ICBCCode.ICBCreturn0);
                        return PayResult(PayState(icbcOk && Eq(icbcData.pay_status, ICBCCode.ICBCpay_status1), icbcOk && Eq(icbcData.pay_status, ICBCCode.ICBCpay_status0)), icbcData.order_id, icbcData.return_code, icbcData.return_msg);
                    case ePayWay.HLM:
                        returnHLMPayMaster hlmRet = HLMPayBLL.HLMauthCodePay(payMaster);
                        if (null == hlmRet) return PayNoReply();
                        HLMQuerySubClassMaster hlmData = Eq(hlmRet.resp_code, HLMCode.HLMrespcode10000) && !string.IsNullOrEmpty(hlmRet.data) ? new JsonFile<HLMQuerySubClassMaster>().GetInstanceByStr(hlmRet.data) : null;
                        return PayResult(PayState(null != hlmData && Eq(hlmData.trans_stat, HLMCode.HLMtrans_statS), null != hlmData && (Eq(hlmData.trans_stat, HLMCode.HLMtrans_statP) || Eq(hlmData.trans_stat, HLMCode.HLMtrans_statI))), null != hlmData ? hlmData.party_order_id : null, null != hlmData ? hlmData.org_resp_code : hlmRet.resp_code, null != hlmData ? hlmData.org_resp_desc : hlmRet.resp_desc);
                    case ePayWay.KG:
                        ReturnKGPayMaster kgRet = KGPayBLL.KGPay(payMaster);
                        if (null == kgRet) return PayNoReply();
                        return PayResult(PayState(Eq(kgRet.responseCode, KGPayCode.KGCode00), Eq(kgRet.responseCode, "8040")), kgRet.kargoCardTransactionID ?? payMaster.PayOrdNo, kgRet.responseCode, kgRet.responseMessage);
                    case ePayWay.HYQB:
                        // 下单接口只返回受理结果，付款结果由调用方随后查询。
                        ReturenHYQBPayMaster hyqbRet = HYQBPayBLL.HYQBPay(payMaster);
                        if (null == hyqbRet) return PayNoReply();
                        return PayResult(PayState(false, Eq(hyqbRet.status, HYQBCode.HYQBStatus200)), payMaster.PayOrdNo, hyqbRet.status, hyqbRet.msg);
                    case ePayWay.HLTX:
                        ReturnHLTXPayMaster hltxRet = HLTXPayBLL.HLTXpay(payMaster);
                        if (null == hltxRet) return PayNoReply();
                        bool hltxOk = Eq(hltxRet.code, HLTXCode.HLTXCode0000);
                        return PayResult(PayState(hltxOk && Eq(hltxRet.tradeStatus, HLTXCode.tradeStatusS), hltxOk && Eq(hltxRet.tradeStatus, HLTXCode.tradeStatusR)), hltxRet.orderNo, hltxOk ? hltxRet.tradeStatus : hltxRet.code, hltxRet.message);
                    case ePayWay.JHF:
                        ReturnJHFPayMaster jhfRet = JHFPayBLL.BarcodePay(payMaster);
                        if (null == jhfRet) return PayNoReply();
                        bool jhfOk = Eq(jhfRet.resp_code, JHFCode.JHFcode0) && Eq(jhfRet.result_code, JHFCode.JHFcode0);
                        PayReturnMaster jhfPay = PayResult(PayState(jhfOk && Eq(jhfRet.status, JHFCode.JHFstatus3), jhfOk && (Eq(jhfRet.status, JHFCode.JHFstatus1) || Eq(jhfRet.status, JHFCode.JHFstatus0))), jhfRet.out_trade_no, jhfRet.resp_code + "," + jhfRet.result_code, jhfRet.resp_msg + "," + jhfRet.result_msg);
                        jhfPay.Define1 = jhfRet.pay_time;
                        return jhfPay;
                    case ePayWay.YLPOS:
                        YLPOSReturnPayMaster ylposRet = YLPOSPayBLL.Pay(payMaster);
                        if (null == ylposRet) return PayNoReply();
                        return PayResult(PayState(Eq(ylposRet.errCode, YLPOSCode.YLPOSCode00), false), ylposRet.orderId, ylposRet.errCode, ylposRet.errInfo);
                    case ePayWay.ABYXFJ:
                        // Define6为预下单通道时走预下单，付款结果由调用方查询(QueryPay按Define4区分)。
                        ReturnABXFJPayMaster abyRet = payMaster.Define6 == APICommonData.ABYXFJPayChannelCode ? ABYXFJPayBLL.ABYXFJDoPreOrder(payMaster) : ABYXFJPayBLL.ABYXFJDoPayOrder(payMaster);
                        if (null == abyRet) return PayNoReply();
                        bool abyOk = Eq(abyRet.code, ABYXFJCode.ABYXFJCode0) && null != abyRet.data;
                        PayReturnMaster abyPay = PayResult(PayState(abyOk && Eq(abyRet.data.payStatus, ABYXFJCode.ABYXFJStatus2), abyOk && (Eq(abyRet.data.payStatus, ABYXFJCode.ABYXFJStatus1) || Eq(abyRet.data.payStatus, ABYXFJCode.ABYXFJStatus0))), abyOk ? abyRet.data.salesNo : null, abyRet.errorCode ?? abyRet.code, abyRet.msg);
                        if (abyOk)
                        {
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
                        bool esxfPaid = (Eq(respCode, ESXFCode.ESXFCode0000) || Eq(respCode, ESXFCode.ESXFCode0001)) && (Eq(txnState, ESXFState.ESXFState00) || Eq(txnState, ESXFState.ESXFState01));
                        bool esxfPaying = Eq(respCode, ESXFCode.ESXFCode0002) || Eq(respCode, ESXFCode.ESXFCode0010) || Eq(respCode, ESXFCode.ESXFCode0011) || Eq(respCode, ESXFCode.ESXFCode0020) || Eq(respCode, ESXFCode.ESXFCode0021) || Eq(respCode, ESXFCode.ESXFCode0022) || Eq(respCode, ESXFCode.ESXFCode0045) || Eq(txnState, ESXFState.ESXFState10) || Eq(txnState, ESXFState.ESXFState11) || Eq(txnState, ESXFState.ESXFState02) || Eq(txnState, ESXFState.ESXFState21) || Eq(txnState, ESXFState.ESXFState22) || Eq(txnState, ESXFState.ESXFState45);
                        return PayResult(PayState(esxfPaid, esxfPaying), esxfRet.respTxnSsn ?? payMaster.PayOrdNo, respCode, esxfRet.respMsg);
                    case ePayWay.SMBMP:
                        ReturnPayCode smRet = SMPayBLL.SMBMPPay(payMaster);
                        if (null == smRet) return PayNoReply();
                        bool smOk = Eq(smRet.code, SMPayCode.SMPayCodeSUCCESS);
                        return PayResult(PayState(smOk && Eq(smRet.trade_state, SMReturnPayTradeState.SMStateCodeSUCCESS), smOk && (Eq(smRet.trade_state, SMReturnPayTradeState.SMStateCodePROCESSING) || Eq(smRet.trade_state, SMReturnPayTradeState.SMStateCodeNOPAY))), smRet.out_trade_no ?? payMaster.PayOrdNo, smRet.code, smRet.message);
//BATCH3
                    default:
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
            return string.Compare(a, b, true) == 0;
        }

        private static string PayState(bool paid, bool paying)
        {
            return paid ? PayCode.PaySUCCESS : (paying ? PayCode.PayUSERPAYING : PayCode.PayPAYERROR);
        }

        /// <summary>
        /// 通道已应答：return_code、result_code为PaySUCCESS，trade_state为状态；失败时return_code带通道返回码。
        /// </summary>
        private static PayReturnMaster PayResult(string state, string threeOrderID, string code, string msg)
        {
            PayReturnMaster retPay = new PayReturnMaster();
            bool answered = state != PayCode.PayPAYERROR;
            retPay.return_code = answered ? PayCode.PaySUCCESS : (string.IsNullOrEmpty(code) ? PayCode.PayPAYERROR : code);
            retPay.result_code = answered ? PayCode.PaySUCCESS : PayCode.PayPAYERROR;
            retPay.trade_state = state;
            retPay.ThreeOrderID = threeOrderID;
            retPay.return_msg = msg;
            return retPay;
        }

        private static PayReturnMaster PayNoReply()
        {
            return PayResult(PayCode.PayPAYERROR, null, PayCode.PayPAYERROR, "支付接口无返回信息(请检查网络、DNS、支付参数是否存在问题)");
        }
    }
}
