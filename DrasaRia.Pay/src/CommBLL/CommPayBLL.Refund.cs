/*
 * Refunds a payment through the gateway chosen by ePayWay and folds that gateway's reply into one
 * ReturnRefundMaster. Refund switches on the pay way and sends the RefundApplyMaster to that
 * gateway's refund call. It then either judges the reply at once or polls the gateway's query
 * call, sleeping before each try, until a success state appears or the attempts run out. A
 * confirmed refund is marked with PaySUCCESS in both return_code and result_code, while failures
 * copy the gateway's own codes and messages. A few branches write into refundApply before
 * querying, and the polling branches block the calling thread, for over two minutes at worst.
 */
using System;
using System.Collections.Generic;

namespace DrasaRia.Pay.CommBLL
{
    /// <summary>
    /// 普通支付方式
    /// </summary>
    public partial class CommPayBLL : IPayAPI
    {
  
        /// <summary>
        /// 退货
        /// </summary>
        /// <param name="refundApply">参数</param>
        /// <param name="ePayWay">接口</param>
        /// <returns></returns>
        public ReturnRefundMaster Refund(RefundApplyMaster refundApply, ePayWay ePayWay)
        {
            // Any exception thrown by a gateway call, a JSON read or a field access on a null
            // response is caught at the end, and the caller then gets PayPAYERROR in both codes
            // with the exception's message in return_msg.
            try
            {
                // Every case fills and returns this one instance. A field that a branch does not
                // set keeps whatever the ReturnRefundMaster constructor leaves there. Most failure
                // paths set only return_code and err_code_des or return_msg, so result_code on a
                // failed refund is usually that default and not a gateway value.
                ReturnRefundMaster returnMaster = new ReturnRefundMaster();

                string code = string.Empty;
                string msg = string.Empty;
                string msgDes = string.Empty;

                // Each case ends in its own return, so control never falls from one gateway into
                // the next. Grouped labels share one body: XH through HHYH, LFT and LFTHY, FB and
                // FBPOS, and JQB and YHFZF. Any ePayWay value with no case reaches default.
                switch (ePayWay)
                {
                    //支付宝
                    case ePayWay.ZFB:
                        // The refund request goes out once per call. Only the later status query
                        // is repeated, so this method never sends ZFBRefund a second time for the
                        // same refundApply.
                        ZFBBLL.ReturnRefundMaster returnApply = ZFBBLL.ZFBPayBLL.ZFBRefund(refundApply);
                        // string.Compare with ignoreCase true does not throw on null arguments; a
                        // null code compares unequal to the constant, so a reply with a missing
                        // code drops to the else branch. The method uses this comparison almost
                        // everywhere, which is why most conditions null-check only the objects
                        // that hold the strings and not the strings themselves.
                        if (returnApply != null && returnApply.alipay_trade_refund_response != null && string.Compare(returnApply.alipay_trade_refund_response.code, ZFBBLL.ZFBCode.ZFBPay0000, true) == 0)
                        {
                            // This instance is replaced by every query in the loop. After the loop
                            // it holds the reply of the last query made, and the timeout branch
                            // reads it.
                            ZFBBLL.ReturnRefundQueryMaster returnQuery = new ZFBBLL.ReturnRefundQueryMaster();
                            int _len = 0;
                            bool issuccess = false;
                            // _i runs from 0 through 10, so at most 11 queries are sent. The sleep
                            // comes before each query, so even an immediate confirmation costs 5
                            // s. A refund that never confirms holds the thread for about 11 × 5 =
                            // 55 s plus the time of the calls themselves.
                            for (int _i = 0; _i <= 10; _i++)
                            {
                                System.Threading.Thread.Sleep(5000);
                                returnQuery = ZFBBLL.ZFBPayBLL.ZFBRefundquery(refundApply);
                                // A query counts as done only when its code matches ZFBPay0000 and
                                // trade_no, refund_amount and out_request_no are all non-empty.
                                // For example, a reply with the right code but an empty
                                // refund_amount is treated as not yet settled, and the loop keeps
                                // waiting.
                                if (returnQuery != null && returnQuery.alipay_trade_fastpay_refund_query_response != null && string.Compare(returnQuery.alipay_trade_fastpay_refund_query_response.code, ZFBBLL.ZFBCode.ZFBPay0000, true) == 0
                                    && returnQuery.alipay_trade_fastpay_refund_query_response.trade_no != null && !string.IsNullOrEmpty(returnQuery.alipay_trade_fastpay_refund_query_response.trade_no)
                                    && returnQuery.alipay_trade_fastpay_refund_query_response.refund_amount != null && !string.IsNullOrEmpty(returnQuery.alipay_trade_fastpay_refund_query_response.refund_amount)
                                    && returnQuery.alipay_trade_fastpay_refund_query_response.out_request_no != null && !string.IsNullOrEmpty(returnQuery.alipay_trade_fastpay_refund_query_response.out_request_no)
                                   )
                                {
                                    issuccess = true;
                                    break;
                                }
                            }

                            if (issuccess)
                            {
                                // Both codes become PaySUCCESS; this pair is the success marker
                                // that every confirming branch of the method writes.
                                returnMaster.return_code = PayCode.PaySUCCESS;
                                returnMaster.result_code = PayCode.PaySUCCESS;
                            }
                            else
                            {
                                // After a timeout the code and msg of the final query are
                                // reported, and a null final reply leaves both as empty strings.
                                // This branch puts the text in err_code_des, while the refund-call
                                // failure below puts it in return_msg, so both fields need reading
                                // to see why a ZFB refund failed.
                                returnMaster.return_code = returnQuery != null && returnQuery.alipay_trade_fastpay_refund_query_response != null ? returnQuery.alipay_trade_fastpay_refund_query_response.code : string.Empty;
                                returnMaster.err_code_des = returnQuery != null && returnQuery.alipay_trade_fastpay_refund_query_response != null ? returnQuery.alipay_trade_fastpay_refund_query_response.msg : string.Empty;
                            }

                        }
                        else
                        {
                            // If ZFBRefund returned nothing or a reply without
                            // alipay_trade_refund_response, return_code falls back to PayPAYERROR
                            // and return_msg to an empty string. Otherwise the gateway's own code
                            // and msg pass through unchanged.
                            returnMaster.return_code = returnApply!=null && returnApply.alipay_trade_refund_response!=null? returnApply.alipay_trade_refund_response.code : PayCode.PayPAYERROR;
                            returnMaster.return_msg = returnApply!=null && returnApply.alipay_trade_refund_response !=null ? returnApply.alipay_trade_refund_response.msg : string.Empty;
                        }

                        return returnMaster;
                    //微信
                    case ePayWay.WX:

                        string subMchId = refundApply.Define3; ;

                        // The WX refund reply must carry a matching return_code and a matching
                        // result_code before any query is made. Both are compared against
                        // WXBLL.WXCode constants without regard to case.
                        WXBLL.ReturnRefundWXMaster returnWXMaster = WXBLL.WXPayBLL.WXOrderRefund(refundApply);
                        if (returnWXMaster != null && string.Compare(returnWXMaster.return_code, WXBLL.WXCode.WXPay0000, true) == 0
                            && string.Compare(returnWXMaster.result_code, WXBLL.WXCode.WXTrade0000, true) == 0)
                        {
                            // The refund_id from the refund reply, not the caller's order number,
                            // is what WXOrderRefundQuery receives. The query therefore depends on
                            // the refund call having returned that id.
                            string framework = returnWXMaster.refund_id;
                            WXBLL.ReturnRefundWXMaster returnWXMaster1 = new WXBLL.ReturnRefundWXMaster();
                            int _len = 0;
                            bool issuccess = false;
                            // Up to 11 queries, 5 s apart with a sleep before the first, which is
                            // about 55 s before the timeout branch runs. Success needs both codes
                            // of the query reply to match, the same two tests applied to the
                            // refund reply.
                            for (int _i = 0; _i <= 10; _i++)
                            {
                                System.Threading.Thread.Sleep(5000);
                                returnWXMaster1 = WXBLL.WXPayBLL.WXOrderRefundQuery(framework);
                                if (returnWXMaster1 != null && string.Compare(returnWXMaster1.return_code, WXBLL.WXCode.WXPay0000, true) == 0
                                    && string.Compare(returnWXMaster1.result_code, WXBLL.WXCode.WXTrade0000, true) == 0)
                                {
                                    issuccess = true;
                                    break;
                                }
                            }

                            if (issuccess)
                            {
                                returnMaster.return_code = PayCode.PaySUCCESS;
                                returnMaster.result_code = PayCode.PaySUCCESS;
                            }
                            else
                            {
                                // This reads from the last query result. If that query returned
                                // null, the access throws and the outer catch reports PayPAYERROR.
                                returnMaster.return_code = returnWXMaster1.return_code;
                                returnMaster.err_code_des = returnWXMaster1.return_msg;
                            }

                        }

                        return returnMaster;

                    case ePayWay.SXF:
                        // SXFrefund is judged at two levels. The outer code says whether the
                        // gateway accepted the request, and respData's bizCode and tranSts say
                        // what happened to the refund itself.
                        RSABLL.ReturnSXFRefundMaster returnRSAMaster = RSABLL.SXFPayBLL.SXFrefund(refundApply);
                        if (returnRSAMaster != null && string.Compare(returnRSAMaster.code, RSABLL.RSABusCode.RSA_Bus_Code0000, true) == 0)
                        {
                            // return_code becomes PaySUCCESS as soon as the outer code matches,
                            // and return_msg keeps the gateway msg; result_code is set below only
                            // when the refund is known to be complete. If respData is missing or
                            // carries another bizCode, the method returns with return_code
                            // PaySUCCESS and no result_code, so for SXF result_code is what
                            // separates a finished refund from an accepted request.
                            returnMaster.return_code = PayCode.PaySUCCESS;
                            returnMaster.return_msg = returnRSAMaster.msg;

                            // The refund is final only when bizCode matches RSA_Bus_Code0000 and
                            // tranSts matches RSA_Bus_CodeREFUNDSUC. Then no query is needed and
                            // both codes are marked at once.
                            if (returnRSAMaster.respData != null
                                && string.Compare(returnRSAMaster.respData.bizCode, RSABLL.RSABusCode.RSA_Bus_Code0000, true) == 0
                                && string.Compare(returnRSAMaster.respData.tranSts, RSABLL.RSABusCode.RSA_Bus_CodeREFUNDSUC, true) == 0)
                            {
                                returnMaster.return_code = PayCode.PaySUCCESS;
                                returnMaster.result_code = PayCode.PaySUCCESS;
                            }
                            else if (returnRSAMaster.respData != null
                            && (string.Compare(returnRSAMaster.respData.bizCode, RSABLL.RSABusCode.RSA_Bus_Code0000, true) == 0
                            || string.Compare(returnRSAMaster.respData.bizCode, RSABLL.RSABusCode.RSA_Bus_Code2002, true) == 0
                            )
                            )
                            {
                                // Reached when bizCode is RSA_Bus_Code0000 with a tranSts other
                                // than REFUNDSUC, or bizCode is RSA_Bus_Code2002. In both cases
                                // SXFrefundQuery is polled with the same refundApply.
                                RSABLL.ReturnSXFQueryMaster returnSXFQueryMaster = new RSABLL.ReturnSXFQueryMaster();
                                int _len = 0;
                                bool issuccess = false;
                                // At most 11 queries, each after a 5 s sleep, about 55 s in total.
                                // A query must pass the outer code, bizCode and tranSts tests, the
                                // same three conditions that would have made the refund reply
                                // final.
                                for (int _i = 0; _i <= 10; _i++)
                                {
                                    System.Threading.Thread.Sleep(5000);
                                    returnSXFQueryMaster = RSABLL.SXFPayBLL.SXFrefundQuery(refundApply);
                                    if (returnSXFQueryMaster != null && returnSXFQueryMaster.respData != null && string.Compare(returnSXFQueryMaster.code, RSABLL.RSABusCode.RSA_Bus_Code0000, true) == 0
                                        && string.Compare(returnSXFQueryMaster.respData.bizCode, RSABLL.RSABusCode.RSA_Bus_Code0000, true) == 0
                                        && string.Compare(returnSXFQueryMaster.respData.tranSts, RSABLL.RSABusCode.RSA_Bus_CodeREFUNDSUC, true) == 0
                                        )
                                    {
                                        issuccess = true;
                                        break;
                                    }
                                }

                                if (issuccess)
                                {
                                    returnMaster.return_code = PayCode.PaySUCCESS;
                                    returnMaster.result_code = PayCode.PaySUCCESS;
                                }
                                else
                                {
                                    // The failure details come from respData of the last query. A
                                    // null query result or a null respData throws, and the outer
                                    // catch reports PayPAYERROR.
                                    returnMaster.return_code = returnSXFQueryMaster.respData.bizCode;
                                    returnMaster.err_code_des = returnSXFQueryMaster.respData.bizMsg;
                                }
                            }
                        }
                        else
                        {
                            // This else is also reached when SXFrefund returned null. Reading code
                            // from a null reply throws, and the outer catch turns that into
                            // PayPAYERROR.
                            returnMaster.return_code = returnRSAMaster.code;
                            returnMaster.err_code_des = returnRSAMaster.msg;
                        }

                        return returnMaster;

                    case ePayWay.LKL:
                        // LKLrefund's reply is taken as an accepted request when its code equals
                        // any of four LKLCode constants: LKLCode00000, LKLCode10000, LKLCode11105
                        // or LKLCode11112. Each is compared without case, and one match is enough
                        // to start polling.
                        LKLBLL.returnPayNewMaster returnpayMaster = LKLBLL.LKLPayNewBLL.LKLrefund(refundApply);
                        if (returnpayMaster != null)
                        {
                            if (string.Compare(returnpayMaster.code, LKLBLL.LKLCode.LKLCode00000, true) == 0
                               || string.Compare(returnpayMaster.code, LKLBLL.LKLCode.LKLCode10000, true) == 0
                               || string.Compare(returnpayMaster.code, LKLBLL.LKLCode.LKLCode11105, true) == 0
                               || string.Compare(returnpayMaster.code, LKLBLL.LKLCode.LKLCode11112, true) == 0
                               )
                            {
                                QueryPayMaster queryMaster = new QueryPayMaster();
                                LKLBLL.returnQueryNewMaster returnquery = new LKLBLL.returnQueryNewMaster();

                                int _len = 0;
                                bool issuccess = false;
                                // Up to 11 queries with a 5 s sleep before each, about 55 s. The
                                // queryMaster object is built once outside the loop and reused on
                                // every pass.
                                for (int _i = 0; _i <= 10; _i++)
                                {
                                    System.Threading.Thread.Sleep(5000);
                                    // PayOrder is set to RefundOrderID on every pass, so LKLquery
                                    // looks up the refund order rather than the original payment.
                                    // The value is the same each time.
                                    queryMaster.PayOrder = refundApply.RefundOrderID;
                                    returnquery = LKLBLL.LKLPayNewBLL.LKLquery(queryMaster);
                                    // A query succeeds on resp_data present, code LKLCode00000 and
                                    // trade_state LKLstateSUCCESS. returnquery itself is read
                                    // without a null check, so a null query reply throws and ends
                                    // in the outer catch.
                                    if (returnquery.resp_data != null && string.Compare(returnquery.code, LKLBLL.LKLCode.LKLCode00000, true) == 0
                                        && string.Compare(returnquery.resp_data.trade_state, LKLBLL.LKLCode.LKLstateSUCCESS, true) == 0)
                                    {
                                        issuccess = true;
                                        break;
                                    }
                                }

                                if (issuccess)
                                {
                                    returnMaster.return_code = PayCode.PaySUCCESS;
                                    returnMaster.result_code = PayCode.PaySUCCESS;
                                }
                                else
                                {
                                    // After 11 unsuccessful queries, about 55 s, the last query's
                                    // code and msg become return_code and err_code_des.
                                    returnMaster.return_code = returnquery.code;
                                    returnMaster.err_code_des = returnquery.msg;
                                }

                            }
                            else
                            {
                                // Here the refund call answered with a code outside the four
                                // accepted ones. result_code is filled with the gateway's msg text
                                // rather than a code, and err_code_des repeats that text. The null
                                // checks in this branch always pass, since returnpayMaster was
                                // already tested above.
                                returnMaster.return_code = returnpayMaster != null ? returnpayMaster.code : string.Empty;
                                returnMaster.result_code = returnpayMaster != null ? returnpayMaster.msg : string.Empty;
                                returnMaster.err_code_des = returnpayMaster != null ? returnpayMaster.msg : string.Empty;
                            }
                        }
                        else
                        {
                            // Reached only when LKLrefund returned null, so all three fields end
                            // up as empty strings.
                            returnMaster.return_code = returnpayMaster != null ? returnpayMaster.code : string.Empty;
                            returnMaster.result_code = returnpayMaster != null ? returnpayMaster.msg : string.Empty;
                            returnMaster.err_code_des = returnpayMaster != null ? returnpayMaster.msg : string.Empty;
                        }
                        return returnMaster;
                    case ePayWay.XDL:
                        // XDLrefund is judged once, with no follow-up query. Success needs
                        // returnCode XDLCode000000 and result XDLCodeS, both compared without
                        // case.
                        XDLBLL.ReturnPayMaster returnxdlpayMaster = XDLBLL.XDLPayBLL.XDLrefund(refundApply);
                        if (returnxdlpayMaster != null && string.Compare(returnxdlpayMaster.returnCode, XDLBLL.XDLCode.XDLCode000000, true) == 0
                            && string.Compare(returnxdlpayMaster.result, XDLBLL.XDLCode.XDLCodeS, true) == 0)
                        {
                            returnMaster.return_code = PayCode.PaySUCCESS;
                            returnMaster.result_code = PayCode.PaySUCCESS;
                        }
                        else
                        {
                            // On failure the gateway's result goes into return_code and its
                            // returnCode into result_code. Code reading this result for XDL should
                            // expect that pairing.
                            returnMaster.return_code = returnxdlpayMaster != null ? returnxdlpayMaster.result : string.Empty;
                            returnMaster.result_code = returnxdlpayMaster != null ? returnxdlpayMaster.returnCode : string.Empty;
                            // message is URL-decoded before it is stored, so a plus sign becomes a
                            // space and %XX escapes become characters. HttpUtility.UrlDecode
                            // returns null for a null message.
                            returnMaster.err_code_des = returnxdlpayMaster != null ? System.Web.HttpUtility.UrlDecode(returnxdlpayMaster.message) : string.Empty;
                        }
                        return returnMaster;
                    case ePayWay.SQB:
                        // SQBrefund's reply can settle the refund at once. That needs outer
                        // result_code SQBCode200, biz_response.result_code SQBREFUND_SUCCESS, and
                        // an order_status of either SQBREFUNDED or SQBPARTIAL_REFUNDED. A partial
                        // refund therefore counts as success just like a full one.
                        SQBBLL.ReturnSQBMaster returnsqbMaster = SQBBLL.SQBPayBLL.SQBrefund(refundApply);
                        if (returnsqbMaster != null && returnsqbMaster.biz_response != null && returnsqbMaster.biz_response.data != null
                            && string.Compare(returnsqbMaster.result_code, SQBBLL.SQBCode.SQBCode200, true) == 0
                            && string.Compare(returnsqbMaster.biz_response.result_code, SQBBLL.SQBCode.SQBREFUND_SUCCESS, true) == 0
                            && (string.Compare(returnsqbMaster.biz_response.data.order_status, SQBBLL.SQBCode.SQBREFUNDED, true) == 0
                                || string.Compare(returnsqbMaster.biz_response.data.order_status, SQBBLL.SQBCode.SQBPARTIAL_REFUNDED, true) == 0
                                )
                            )
                        {
                            returnMaster.return_code = PayCode.PaySUCCESS;
                            returnMaster.result_code = PayCode.PaySUCCESS;
                        }
                        //查询
                        else if (returnsqbMaster != null
                            && string.Compare(returnsqbMaster.result_code, SQBBLL.SQBCode.SQBCode200, true) == 0)
                        {
                            // Reached when the outer result_code is SQBCode200 but the biz part
                            // does not yet show a refunded order. The gateway accepted the call,
                            // so the order is polled.
                            SQBBLL.ReturnSQBMaster returnQueryMaster = new SQBBLL.ReturnSQBMaster();
                            int _len = 0;
                            bool issuccess = false;
                            // Up to 11 queries after 5 s sleeps each, about 55 s. A query succeeds
                            // on outer SQBCode200 plus order_status REFUNDED or PARTIAL_REFUNDED;
                            // biz_response.result_code is not tested here.
                            for (int _i = 0; _i <= 10; _i++)
                            {
                                System.Threading.Thread.Sleep(5000);
                                returnQueryMaster = SQBBLL.SQBPayBLL.SQBrefundQuery(refundApply);
                                if (returnQueryMaster != null
                                    && string.Compare(returnQueryMaster.result_code, SQBBLL.SQBCode.SQBCode200, true) == 0 &&
                                    returnQueryMaster.biz_response != null && returnQueryMaster.biz_response.data != null &&
                                    (string.Compare(returnQueryMaster.biz_response.data.order_status, SQBBLL.SQBCode.SQBREFUNDED, true) == 0
                                    || string.Compare(returnQueryMaster.biz_response.data.order_status, SQBBLL.SQBCode.SQBPARTIAL_REFUNDED, true) == 0
                                    )
                                   )
                                {
                                    issuccess = true;
                                    break;
                                }

                            }
                            if (issuccess)
                            {
                                returnMaster.return_code = PayCode.PaySUCCESS;
                                returnMaster.result_code = PayCode.PaySUCCESS;
                            }
                            else
                            {
                                // The last query's outer result_code and error_message go into
                                // return_code and return_msg. A missing query reply yields empty
                                // strings.
                                returnMaster.return_code = returnQueryMaster != null ? returnQueryMaster.result_code : string.Empty;
                                returnMaster.return_msg = returnQueryMaster != null ? returnQueryMaster.error_message : string.Empty;
                                returnMaster.result_code = returnQueryMaster != null && returnQueryMaster.biz_response != null ? returnsqbMaster.biz_response.error_code : string.Empty;
                                returnMaster.err_code_des = returnQueryMaster != null && returnQueryMaster.biz_response != null ? returnsqbMaster.biz_response.error_message : string.Empty;
                            }
                        }
                        else
                        {
                            // The outer result_code was not SQBCode200, or the reply was null. The
                            // gateway's two levels of code and message are copied out, and any
                            // missing level becomes an empty string.
                            returnMaster.return_code = returnsqbMaster != null ? returnsqbMaster.result_code : string.Empty;
                            returnMaster.return_msg = returnsqbMaster != null ? returnsqbMaster.error_message : string.Empty;
                            returnMaster.result_code = returnsqbMaster != null && returnsqbMaster.biz_response != null ? returnsqbMaster.biz_response.error_code : string.Empty;
                            returnMaster.err_code_des = returnsqbMaster != null && returnsqbMaster.biz_response != null ? returnsqbMaster.biz_response.error_message : string.Empty;
                        }
                        return returnMaster;
                    case ePayWay.XH:
                    case ePayWay.XHT:
                    case ePayWay.QHNX:
                    case ePayWay.GSNX:
                    case ePayWay.HHYH:
                        // Five pay ways share XArefund, whose reply is read once with no query.
                        // return_code matching XAPay00 is success; anything else copies
                        // return_code and return_msg, with empty strings for missing parts.
                        XABLL.ReturnPayMaster returnXAMaster = XABLL.XAPayBLL.XArefund(refundApply);
                        if (returnXAMaster != null && returnXAMaster.return_code != null
                            && string.Compare(returnXAMaster.return_code, XABLL.XACode.XAPay00, true) == 0)
                        {
                            returnMaster.return_code = PayCode.PaySUCCESS;
                            returnMaster.result_code = PayCode.PaySUCCESS;
                        }
                        else
                        {
                            returnMaster.return_code = returnXAMaster != null && returnXAMaster.return_code != null ? returnXAMaster.return_code : string.Empty;
                            returnMaster.err_code_des = returnXAMaster != null && returnXAMaster.return_msg != null ? returnXAMaster.return_msg : string.Empty;
                        }
                        return returnMaster;
                    case ePayWay.FY:
                        // FYrefund is also judged once. Success needs xml.result_code equal to
                        // FY000000. On failure, xml.result_code and xml.result_msg are copied, or
                        // empty strings when the reply or its xml part is missing.
                        FYBLL.ReturnMaster returnAppMaster = FYBLL.FYPayBLL.FYrefund(refundApply);
                        if (returnAppMaster != null && returnAppMaster.xml != null
                            && returnAppMaster.xml.result_code != null
                            && string.Compare(returnAppMaster.xml.result_code, FYBLL.FYERRORCode.FY000000, true) == 0)
                        {
                            returnMaster.return_code = PayCode.PaySUCCESS;
                            returnMaster.result_code = PayCode.PaySUCCESS;
                        }
                        else
                        {
                            returnMaster.return_code = returnAppMaster != null && returnAppMaster.xml != null ? returnAppMaster.xml.result_code : string.Empty;
                            returnMaster.err_code_des = returnAppMaster != null && returnAppMaster.xml != null ? returnAppMaster.xml.result_msg : string.Empty;
                        }
                        return returnMaster;
                    case ePayWay.EMF:
                        // EMFRefund returns a loose dictionary of reply fields rather than a typed
                        // object. Each field is fetched by key and turned into text with ToString.
                        Dictionary<string, object> dicEFMReturn = EMFBLL.EMFPayBLL.EMFRefund(refundApply);
                        // A null or empty dictionary skips all parsing and goes to the else branch
                        // at the end of this case, which marks both codes PayPAYERROR.
                        if (dicEFMReturn != null && dicEFMReturn.Count > 0)
                        {
                            QueryPayMaster queryMaster = new QueryPayMaster();
                            // The query is keyed by the device number and the trimmed third-party
                            // order id. Trim removes stray spaces; a null ThirdOrderID makes Trim
                            // throw into the outer catch.
                            queryMaster.DeviceNo = refundApply.DeviceNo;
                            queryMaster.QueryOrder = refundApply.ThirdOrderID.Trim();

                            // A missing respCode or orderStatus key becomes an empty string. An
                            // empty string never matches a code constant, so such a reply falls
                            // through to the failure branch.
                            string dicEFM_respCode = dicEFMReturn.ContainsKey("respCode") ? dicEFMReturn["respCode"].ToString() : string.Empty;
                            string dicEFM_orderState = dicEFMReturn.ContainsKey("orderStatus") ? dicEFMReturn["orderStatus"].ToString() : string.Empty;
                            if (string.Compare(dicEFM_respCode, EMFBLL.EMFCode.EMFCode000000, true) == 0
                                && string.Compare(dicEFM_orderState, EMFBLL.EMFCode.EMFCode3, true) == 0)
                            {
                                //3代表已发起正在进行退款
                                //查询

                                int _len = 0;
                                // Three queries at most, each after a 4 s sleep, so about 12 s of
                                // waiting. This branch keeps no issuccess flag; the outcome is
                                // written into returnMaster inside the loop.
                                for (int _i = 0; _i < 3; _i++)
                                {
                                    System.Threading.Thread.Sleep(4 * 1000);
                                    Dictionary<string, object> dictEFM_query = EMFBLL.EMFPayBLL.EMFQuery(queryMaster);
                                    // An empty or null query reply is skipped and not counted. If
                                    // all three replies are empty, the loop ends without writing
                                    // any code into returnMaster.
                                    if (dictEFM_query != null && dictEFM_query.Count > 0)
                                    {
                                        // _len counts only replies that carried data. Failure
                                        // details are therefore written only when the third such
                                        // reply is still not successful. With replies data, null,
                                        // data, _len stops at 2 and nothing is written.
                                        _len = _len + 1;
                                        // respCode is read with the indexer, not through
                                        // ContainsKey. A query reply without that key throws
                                        // KeyNotFoundException, and the outer catch reports
                                        // PayPAYERROR.
                                        string query_respCode = dictEFM_query["respCode"].ToString();
                                        string query_orderState = dictEFM_query.ContainsKey("orderStatus") ? dictEFM_query["orderStatus"].ToString() : string.Empty;
                                        // Success needs respCode EMFCode000000 and orderStatus
                                        // EMFCode1. This is the same pair that marks the initial
                                        // refund reply as already finished further down.
                                        if (string.Compare(query_respCode, EMFBLL.EMFCode.EMFCode000000, true) == 0
                                            && string.Compare(query_orderState, EMFBLL.EMFCode.EMFCode1, true) == 0)
                                        {
                                            returnMaster.return_code = PayCode.PaySUCCESS;
                                            returnMaster.result_code = PayCode.PaySUCCESS;
                                            break;
                                        }
                                        else
                                        {
                                            if (_len >= 3)
                                            {
                                                string returnFailCode = dictEFM_query.ContainsKey("respMsg") ? dictEFM_query["respMsg"].ToString() : string.Empty;
                                                string returnFailDesc = dictEFM_query.ContainsKey("errMsg") ? dictEFM_query["errMsg"].ToString() : string.Empty;
                                                // The reported code depends on which level failed.
                                                // If respCode is not EMFCode000000, the respCode
                                                // itself goes out; otherwise the request was
                                                // accepted, and orderStatus is reported instead.
                                                string return_Code = string.Compare(query_respCode, EMFBLL.EMFCode.EMFCode000000, true) != 0 ? query_respCode : query_orderState;
                                                // The text follows the same choice: respMsg when
                                                // respCode failed, errMsg when only the order state
                                                // was wrong. A missing key gives an empty string.
                                                returnFailCode = string.Compare(query_respCode, EMFBLL.EMFCode.EMFCode000000, true) != 0 ? returnFailCode : returnFailDesc;
                                                returnMaster.return_code = return_Code;
                                                returnMaster.err_code_des = returnFailCode;
                                                break;
                                            }
                                        }
                                    }


                                }

                            }
                            else if (string.Compare(dicEFM_respCode, EMFBLL.EMFCode.EMFCode000000, true) == 0
                                && string.Compare(dicEFM_orderState, EMFBLL.EMFCode.EMFCode1, true) == 0)
                            {
                                //状态1 代表已经退款成功
                                returnMaster.return_code = PayCode.PaySUCCESS;
                                returnMaster.result_code = PayCode.PaySUCCESS;
                            }
                            else
                            {
                                string returnFailCode = dicEFMReturn.ContainsKey("respMsg") ? dicEFMReturn["respMsg"].ToString() : string.Empty;
                                string returnFailDesc = dicEFMReturn.ContainsKey("errMsg") ? dicEFMReturn["errMsg"].ToString() : string.Empty;
                                // This is the same selection as in the query loop, applied to the
                                // refund reply. A failing respCode is reported as is, while an
                                // accepted request with an unexpected orderStatus reports that
                                // status.
                                string return_Code = string.Compare(dicEFM_respCode, EMFBLL.EMFCode.EMFCode000000, true) != 0 ? dicEFM_respCode : dicEFM_orderState;
                                returnFailCode = string.Compare(dicEFM_respCode, EMFBLL.EMFCode.EMFCode000000, true) != 0 ? returnFailCode : returnFailDesc;
                                returnMaster.return_code = return_Code;
                                returnMaster.err_code_des = returnFailCode;
                            }

                        }
                        else
                        {
                            // A null or empty dictionary from EMFRefund sets PayPAYERROR in both
                            // codes, with a fixed message saying that no interface information
                            // came back.
                            returnMaster.return_code = PayCode.PayPAYERROR;
                            returnMaster.result_code = PayCode.PayPAYERROR;
                            returnMaster.err_code_des = "无接口信息";
                        }
                        return returnMaster;
                    case ePayWay.CJ:
                        // CJRefund is judged once. Code CJCode0 is success; anything else copies
                        // code and err_msg, using empty strings for a null reply or null fields.
                        CJBLL.CJReturnPayMaster cjReturnMaster = CJBLL.CJPayBLL.CJRefund(refundApply);
                        if (cjReturnMaster != null && string.Compare(cjReturnMaster.code, CJBLL.CJCode.CJCode0, true) == 0)
                        {
                            returnMaster.return_code = PayCode.PaySUCCESS;
                            returnMaster.result_code = PayCode.PaySUCCESS;
                        }
                        else
                        {
                            returnMaster.return_code = cjReturnMaster != null && cjReturnMaster.code != null ? cjReturnMaster.code : string.Empty;
                            returnMaster.err_code_des = cjReturnMaster != null && cjReturnMaster.err_msg != null ? cjReturnMaster.err_msg : string.Empty;
                        }
                        return returnMaster;
                    case ePayWay.LFT:
                    case ePayWay.LFTHY: 
                        // LFT and LFTHY share LTFrefund. A reply of LTFSUCCESS and one of
                        // LTFREFUNDING both lead to polling, so even a refund that succeeds at
                        // once waits at least one 5 s sleep for confirmation.
                        LTFBLL.ReturnMaster retutnLFTMaster = LTFBLL.LTFPayBLL.LTFrefund(refundApply);
                        if (retutnLFTMaster != null && (string.Compare(retutnLFTMaster.code, LTFBLL.LTFCode.LTFSUCCESS, true) == 0 || string.Compare(retutnLFTMaster.code, LTFBLL.LTFCode.LTFREFUNDING, true) == 0))
                        {
                            LTFBLL.ReturnMaster retutnLFTMaster2 = new LTFBLL.ReturnMaster();
                            int _len = 0;
                            bool issuccess = false;
                            // At most 11 queries, 5 s apart, about 55 s. Only code LTFSUCCESS on a
                            // query reply ends the loop; LTFREFUNDING or any other code keeps it
                            // going.
                            for (int _i = 0; _i <= 10; _i++)
                            {
                                System.Threading.Thread.Sleep(5000);
                                retutnLFTMaster2 = LTFBLL.LTFPayBLL.LTFrefundquery(refundApply);
                                if (retutnLFTMaster2 != null && string.Compare(retutnLFTMaster2.code, LTFBLL.LTFCode.LTFSUCCESS, true) == 0)
                                {
                                    issuccess = true;
                                    break;
                                }
                            }

                            if (issuccess)
                            {
                                returnMaster.return_code = PayCode.PaySUCCESS;
                                returnMaster.result_code = PayCode.PaySUCCESS;
                            }
                            else
                            {
                                // The timeout branch reads code and msg from the last query
                                // without a null check. A null last reply throws, and the outer
                                // catch reports PayPAYERROR.
                                returnMaster.return_code = retutnLFTMaster2.code;
                                returnMaster.err_code_des = retutnLFTMaster2.msg;
                            }
                        }
                        else
                        {
                            // Codes other than the two accepted ones, or a null reply, land here.
                            // The reply code is reported, or an empty string when it is missing.
                            returnMaster.return_code = retutnLFTMaster != null && retutnLFTMaster.code != null ? retutnLFTMaster.code : string.Empty;
                            string retunSubMsg = retutnLFTMaster != null && retutnLFTMaster.subMsg != null ? retutnLFTMaster.subMsg : null;
                            // The description joins msg and subMsg with a comma. String
                            // concatenation treats a null subMsg as empty, so msg X with no subMsg
                            // gives "X,". A null msg yields an empty description even when subMsg
                            // is set.
                            returnMaster.err_code_des = retutnLFTMaster != null && retutnLFTMaster.msg != null ? retutnLFTMaster.msg + "," + retunSubMsg : string.Empty;
                        }


                        return returnMaster;
                    case ePayWay.HD:
                        // HDRefund settles the refund at once when resultCode is HDPay1 and
                        // tradeStatus is HDPay2.
                        HDBLL.ReturnRefundMaster hdReturnMaster = HDBLL.HDPayBLL.HDRefund(refundApply);
                        if (hdReturnMaster != null && string.Compare(hdReturnMaster.resultCode, HDBLL.HDCode.HDPay1, true) == 0
                            && string.Compare(hdReturnMaster.tradeStatus, HDBLL.HDCode.HDPay2, true) == 0)
                        {
                            returnMaster.return_code = PayCode.PaySUCCESS;
                            returnMaster.result_code = PayCode.PaySUCCESS;
                        }
                        else
                        {
                            // With resultCode HDPay1 but a tradeStatus that is empty, null or
                            // HDPay1, the refund is treated as pending and HDRefund_query is
                            // polled. Any other combination is reported as a failure.
                            if (hdReturnMaster != null && string.Compare(hdReturnMaster.resultCode, HDBLL.HDCode.HDPay1, true) == 0
                                && (hdReturnMaster.tradeStatus == "" || hdReturnMaster.tradeStatus == null || string.Compare(hdReturnMaster.tradeStatus, HDBLL.HDCode.HDPay1, true) == 0))
                            {
                                HDBLL.ReturnRefundMaster hdReturnMaster1 = new HDBLL.ReturnRefundMaster();
                                int _len = 0;
                                bool issuccess = false;
                                // Up to 11 queries 5 s apart, about 55 s. A query must show the
                                // same HDPay1 and HDPay2 pair that would have settled the first
                                // reply.
                                for (int _i = 0; _i <= 10; _i++)
                                {
                                    System.Threading.Thread.Sleep(5000);
                                    hdReturnMaster1 = HDBLL.HDPayBLL.HDRefund_query(refundApply);
                                    if (hdReturnMaster1 != null && string.Compare(hdReturnMaster1.resultCode, HDBLL.HDCode.HDPay1, true) == 0
                                        && string.Compare(hdReturnMaster1.tradeStatus, HDBLL.HDCode.HDPay2, true) == 0)
                                    {
                                        issuccess = true;
                                        break;
                                    }
                                }

                                if (issuccess)
                                {
                                    returnMaster.return_code = PayCode.PaySUCCESS;
                                    returnMaster.result_code = PayCode.PaySUCCESS;
                                }
                                else
                                {
                                    // On timeout the last query's errorCode and errorDesc are
                                    // reported. The reply is read without a null check, so a null
                                    // last query throws into the outer catch.
                                    returnMaster.return_code = hdReturnMaster1.errorCode;
                                    returnMaster.err_code_des = hdReturnMaster1.errorDesc;
                                }
                            }
                            else
                            {
                                // A reply that failed outright reports its own errorCode and
                                // errorDesc, each defaulting to an empty string when null.
                                returnMaster.return_code = hdReturnMaster != null && hdReturnMaster.errorCode != null ? hdReturnMaster.errorCode : string.Empty;
                                returnMaster.err_code_des = hdReturnMaster != null && hdReturnMaster.errorDesc != null ? hdReturnMaster.errorDesc : string.Empty;
                            }
                        }
                        return returnMaster;
                    case ePayWay.XXH:
                        // XXArefund's code must be XAPay200 before its data is looked at.
                        // data.orderStatus XAPay0 is a finished refund, and XAPay3 is one still in
                        // progress.
                        XABLL.ReturnRefundMaster xxReturnMaster = XABLL.XAPayNewBLLL.XXArefund(refundApply);
                        if (xxReturnMaster != null)
                        {
                            QueryPayMaster queryMater = new QueryPayMaster();
                            if (string.Compare(xxReturnMaster.code, XABLL.XACode.XAPay200, true) == 0)
                            {
                                // The query order id is the trpOrderId from the refund reply, so
                                // both queries below look up the refund by the gateway's own id.
                                queryMater.QueryOrder = xxReturnMaster.data.trpOrderId;
                                if (xxReturnMaster.data != null && string.Compare(xxReturnMaster.data.orderStatus, XABLL.XACode.XAPay0, true) == 0)
                                {
                                    returnMaster.return_code = PayCode.PaySUCCESS;
                                    returnMaster.result_code = PayCode.PaySUCCESS;
                                }
                                else if (xxReturnMaster.data != null && string.Compare(xxReturnMaster.data.orderStatus, XABLL.XACode.XAPay3, true) == 0)
                                {
                                    // 退款中
                                    XABLL.ReturnOrderMaster xxReturnOrderMaster = XABLL.XAPayNewBLLL.XXAquery(queryMater);
                                    // For an in-progress refund only two queries are made: the
                                    // first immediately with no sleep and, if it still shows
                                    // XAPay3, a second one. Either query showing XAPay0 with code
                                    // XAPay200 marks success.
                                    if (xxReturnOrderMaster != null && string.Compare(xxReturnOrderMaster.code, XABLL.XACode.XAPay200, true) == 0 && xxReturnOrderMaster.data != null &&
                                        string.Compare(xxReturnOrderMaster.data.orderStatus, XABLL.XACode.XAPay0, true) == 0)
                                    {
                                        returnMaster.return_code = PayCode.PaySUCCESS;
                                        returnMaster.result_code = PayCode.PaySUCCESS;
                                    }
                                    else if (xxReturnOrderMaster != null && string.Compare(xxReturnOrderMaster.code, XABLL.XACode.XAPay200, true) == 0 && xxReturnOrderMaster.data != null
                                        && string.Compare(xxReturnOrderMaster.data.orderStatus, XABLL.XACode.XAPay3, true) == 0
                                        )
                                    {
                                        // This 2 s pause is the only wait in the XXH branch, so
                                        // the whole pending path costs about 2 s plus two query
                                        // calls.
                                        System.Threading.Thread.Sleep(2000);
                                        XABLL.ReturnOrderMaster xxReturnOrderMaster1 = XABLL.XAPayNewBLLL.XXAquery(queryMater);
                                        if (xxReturnOrderMaster1 != null && string.Compare(xxReturnOrderMaster1.code, XABLL.XACode.XAPay200, true) == 0 &&
                                            xxReturnOrderMaster1.data != null && string.Compare(xxReturnOrderMaster1.data.orderStatus, XABLL.XACode.XAPay0, true) == 0)
                                        {
                                            returnMaster.return_code = PayCode.PaySUCCESS;
                                            returnMaster.result_code = PayCode.PaySUCCESS;
                                        }

                                    }

                                }
                                else
                                {
                                    // Code XAPay200 with an orderStatus that is neither XAPay0 nor
                                    // XAPay3 reports the reply's code and message as the failure.
                                    returnMaster.return_code = xxReturnMaster.code;
                                    returnMaster.err_code_des = xxReturnMaster.message;
                                }

                            }
                            else
                            {
                                // A code other than XAPay200 reports the reply's code and message,
                                // using empty strings for nulls.
                                returnMaster.return_code = xxReturnMaster != null && xxReturnMaster.code != null ? xxReturnMaster.code : string.Empty;
                                returnMaster.err_code_des = xxReturnMaster != null && xxReturnMaster.message != null ? xxReturnMaster.message : string.Empty;
                            }
                        }
                        else
                        {
                            returnMaster.return_code = xxReturnMaster != null && xxReturnMaster.code != null ? xxReturnMaster.code : string.Empty;
                            returnMaster.err_code_des = xxReturnMaster != null && xxReturnMaster.message != null ? xxReturnMaster.message : string.Empty;
                        }
                        return returnMaster;
                    case ePayWay.SB:
                        // SBrefund is judged once. Both return_code and result_code must equal
                        // SBCode01; failures copy return_code and return_msg, or empty strings
                        // when they are absent.
                        SBBLL.ReturnPayMaster schReturnMaster = SBBLL.SBPayBLL.SBrefund(refundApply);
                        if (schReturnMaster != null && string.Compare(schReturnMaster.return_code, SBBLL.SBCode.SBCode01, true) == 0
                            && schReturnMaster.result_code != null && string.Compare(schReturnMaster.result_code, SBBLL.SBCode.SBCode01, true) == 0)
                        {
                            returnMaster.return_code = PayCode.PaySUCCESS;
                            returnMaster.result_code = PayCode.PaySUCCESS;
                        }
                        else
                        {
                            returnMaster.return_code = schReturnMaster != null && schReturnMaster.return_code != null ? schReturnMaster.return_code : string.Empty;
                            returnMaster.err_code_des = schReturnMaster != null && schReturnMaster.return_msg != null ? schReturnMaster.return_msg : string.Empty;
                        }
                        return returnMaster;
                    case ePayWay.JLJH:
                        JLJHBLL.ReturnPayMaster jljReturnMaster = JLJHBLL.JLJHPayBLL.JLJHrefund(refundApply);
                        // JLJHrefund's result_code separates a finished refund, JLJHresultCode01,
                        // from one still running, JLJHresultCode03. Both cases need return_code
                        // JLJHreturnCode01.
                        if (jljReturnMaster != null && string.Compare(jljReturnMaster.return_code, JLJHBLL.JLJHCode.JLJHreturnCode01, true) == 0
                            && string.Compare(jljReturnMaster.result_code, JLJHBLL.JLJHCode.JLJHresultCode01, true) == 0)
                        {
                            returnMaster.return_code = PayCode.PaySUCCESS;
                            returnMaster.result_code = PayCode.PaySUCCESS;
                        }
                        else if (jljReturnMaster != null && string.Compare(jljReturnMaster.return_code, JLJHBLL.JLJHCode.JLJHreturnCode01, true) == 0
                            && string.Compare(jljReturnMaster.result_code, JLJHBLL.JLJHCode.JLJHresultCode03, true) == 0)
                        {
                            //退款中
                            JLJHBLL.ReturnPayMaster jljReturnMaster1 = new JLJHBLL.ReturnPayMaster();
                            int _len = 0;
                            bool issuccess = false;
                            // Up to 11 queries with 5 s sleeps, about 55 s, each needing
                            // return_code JLJHreturnCode01 and result_code JLJHresultCode01.
                            for (int _i = 0; _i <= 10; _i++)
                            {
                                System.Threading.Thread.Sleep(5000);
                                // Each query passes the trimmed RefundOrderID and the trimmed
                                // out_refund_no from the first reply. A null out_refund_no makes
                                // Trim throw into the outer catch.
                                jljReturnMaster1 = JLJHBLL.JLJHPayBLL.JLJHrefundQuery(refundApply.RefundOrderID.Trim(), jljReturnMaster.out_refund_no.Trim());
                                if (jljReturnMaster1 != null && string.Compare(jljReturnMaster1.return_code, JLJHBLL.JLJHCode.JLJHreturnCode01, true) == 0
                                    && string.Compare(jljReturnMaster1.result_code, JLJHBLL.JLJHCode.JLJHresultCode01, true) == 0
                                    )
                                {
                                    issuccess = true;
                                    break;
                                }
                            }

                            if (issuccess)
                            {
                                returnMaster.return_code = PayCode.PaySUCCESS;
                                returnMaster.result_code = PayCode.PaySUCCESS;
                            }
                            else
                            {
                                // After the loop, the last reply's return_code and return_msg are
                                // reported, or empty strings when missing.
                                returnMaster.return_code = jljReturnMaster1 != null && jljReturnMaster1.return_code != null ? jljReturnMaster1.return_code : string.Empty;
                                returnMaster.err_code_des = jljReturnMaster1 != null && jljReturnMaster1.return_msg != null ? jljReturnMaster1.return_msg : string.Empty;
                            }
                        }
                        else
                        {
                            // Any other result_code, or a null reply, reports the refund reply's
                            // return_code and return_msg.
                            returnMaster.return_code = jljReturnMaster != null && jljReturnMaster.return_code != null ? jljReturnMaster.return_code : string.Empty;
                            returnMaster.err_code_des = jljReturnMaster != null && jljReturnMaster.return_msg != null ? jljReturnMaster.return_msg : string.Empty;
                        }
                        return returnMaster;
                    case ePayWay.NS:
                        NSBLL.ReturnNSMaster returnNSMaster = NSBLL.NSPayBLL.NSrefund(refundApply);
                        // NSrefund settles at once on resultCode NSresult00 with refundStatus
                        // NSrundSta01. refundStatus NSrundSta00 with the same resultCode means the
                        // refund is pending.
                        if (returnNSMaster != null && string.Compare(returnNSMaster.resultCode, NSBLL.NSCode.NSresult00, true) == 0
                            && string.Compare(returnNSMaster.refundStatus, NSBLL.NSCode.NSrundSta01, true) == 0)
                        {
                            returnMaster.return_code = PayCode.PaySUCCESS;
                            returnMaster.result_code = PayCode.PaySUCCESS;
                        }
                        else if (returnNSMaster != null && string.Compare(returnNSMaster.resultCode, NSBLL.NSCode.NSresult00, true) == 0
                              && string.Compare(returnNSMaster.refundStatus, NSBLL.NSCode.NSrundSta00, true) == 0
                              )
                        {
                            NSBLL.ReturnNSMaster returnNSMaster1 = new NSBLL.ReturnNSMaster();
                            int _len = 0;
                            bool issuccess = false;
                            // Up to 11 queries 5 s apart, about 55 s, before the timeout branch
                            // runs.
                            for (int _i = 0; _i <= 10; _i++)
                            {
                                System.Threading.Thread.Sleep(5000);
                                // The query takes the trimmed refund order id and the trimmed
                                // third-party order id. Its success test reads orderStatus rather
                                // than refundStatus and expects NSrundSta01.
                                returnNSMaster1 = NSBLL.NSPayBLL.NSrefundQuery(refundApply.RefundOrderID.Trim(), refundApply.ThirdOrderID.Trim());
                                if (returnNSMaster1 != null && string.Compare(returnNSMaster1.resultCode, NSBLL.NSCode.NSresult00, true) == 0
                                    && string.Compare(returnNSMaster1.orderStatus, NSBLL.NSCode.NSrundSta01, true) == 0)
                                {
                                    issuccess = true;
                                    break;
                                }
                            }

                            if (issuccess)
                            {
                                returnMaster.return_code = PayCode.PaySUCCESS;
                                returnMaster.result_code = PayCode.PaySUCCESS;
                            }
                            else
                            {
                                // On timeout, the last query's resultCode and resultMessage are
                                // reported, or empty strings.
                                returnMaster.return_code = returnNSMaster1 != null && returnNSMaster1.resultCode != null ? returnNSMaster1.resultCode : string.Empty;
                                returnMaster.err_code_des = returnNSMaster1 != null && returnNSMaster1.resultMessage != null ? returnNSMaster1.resultMessage : string.Empty;
                            }
                        }
                        else
                        {
                            // return_code joins resultCode and refundStatus with a comma; for
                            // example resultCode A and refundStatus B give "A,B". When resultCode
                            // is null, the whole code becomes empty.
                            returnMaster.return_code = returnNSMaster != null && returnNSMaster.resultCode != null ? string.Format("{0},{1}", returnNSMaster.resultCode, returnNSMaster.refundStatus) : string.Empty;
                            // err_code_des prefers errorDesc and falls back to resultMessage. When
                            // the reply itself is null, the fallback reads resultMessage from
                            // null, and the outer catch reports PayPAYERROR.
                            returnMaster.err_code_des = returnNSMaster != null && returnNSMaster.errorDesc != null ? returnNSMaster.errorDesc : returnNSMaster.resultMessage;
                        }
                        return returnMaster;
                    case ePayWay.KDB:

                        QueryPayMaster queryKDBMaster = new QueryPayMaster();
                        // KDBPaySDKBLL.KDBrefund is used through var; its reply exposes Successed,
                        // Data and Message. TradeState is compared after ToString, so the KDBCode
                        // constants must match its string form.
                        var returnKDBMaster = KDBPaySDKBLL.KDBrefund(refundApply);
                        // The follow-up query is keyed by the third-party order id, which is set
                        // before the reply is examined.
                        queryKDBMaster.QueryOrderId = refundApply.ThirdOrderID;

                        // Successed true with Data.TradeState KDBCode3 is a finished refund;
                        // KDBCode1 is pending and leads to polling.
                        if (returnKDBMaster != null && returnKDBMaster.Successed && returnKDBMaster.Data != null
                            && string.Compare(returnKDBMaster.Data.TradeState.ToString(), KDBBLL.KDBCode.KDBCode3, true) == 0
                            )
                        {
                            returnMaster.return_code = PayCode.PaySUCCESS;
                            returnMaster.result_code = PayCode.PaySUCCESS;
                        }
                        else if (returnKDBMaster != null && returnKDBMaster.Successed && returnKDBMaster.Data != null
                            && string.Compare(returnKDBMaster.Data.TradeState.ToString(), KDBBLL.KDBCode.KDBCode1, true) == 0)
                        {
                            int _len = 0;
                            bool issucess = false;

                            // _i from 0 through 5 gives six queries, each after a 3 s sleep, about
                            // 18 s in all, which is shorter than most gateways here.
                            for (int _i = 0; _i <= 5; _i++)
                            {
                                System.Threading.Thread.Sleep(3000);
                                var returnKDBMaster2 = KDBPaySDKBLL.KDBquery(queryKDBMaster);
                                if (returnKDBMaster2 != null && returnKDBMaster2.Successed && returnKDBMaster2.Data != null
                                    && string.Compare(returnKDBMaster2.Data.TradeState.ToString(), KDBBLL.KDBCode.KDBCode3, true) == 0
                                    )
                                {
                                    issucess = true;
                                    break;
                                }
                            }

                            if (issucess)
                            {
                                returnMaster.return_code = PayCode.PaySUCCESS;
                                returnMaster.result_code = PayCode.PaySUCCESS;
                            }
                            else
                            {
                                // A refund still pending after six queries is reported as
                                // PayPAYERROR in both codes, with no gateway message attached.
                                returnMaster.return_code = PayCode.PayPAYERROR;
                                returnMaster.result_code = PayCode.PayPAYERROR;
                            }

                        }
                        else
                        {
                            // return_code is set to null, not an empty string, for a failed or
                            // missing KDB reply. Message supplies the description when it is
                            // present.
                            returnMaster.return_code = null;
                            returnMaster.err_code_des = returnKDBMaster != null && returnKDBMaster.Message != null ? returnKDBMaster.Message : string.Empty;
                        }
                        return returnMaster;
                    case ePayWay.NLKL:
                       // XLKLrefund is tested on retCode. NLKLretCode000000 is immediate success,
                       // and NLKretCodePT00C0 is a pending state that leads to polling.
                       LKLBLL.returnPayMaster returnApiMaster = LKLBLL.LKLPayApiBLL.XLKLrefund(refundApply);
                       if (returnApiMaster != null && string.Compare(returnApiMaster.retCode, LKLBLL.LKLCode.NLKLretCode000000, true) == 0)
                       {
                           returnMaster.return_code = PayCode.PaySUCCESS;
                           returnMaster.result_code = PayCode.PaySUCCESS;
                       }
                       else if (returnApiMaster != null && string.Compare(returnApiMaster.retCode, LKLBLL.LKLCode.NLKretCodePT00C0, true) == 0)
                       {
                           LKLBLL.returnPayMaster returnApiMaster1 = new LKLBLL.returnPayMaster();
                           int _len = 0;
                           bool issuccess = false;
                           // Up to 11 queries, 5 s apart, about 55 s. Only retCode
                           // NLKLretCode000000 on a query ends the loop.
                           for (int _i = 0; _i <= 10; _i++)
                           {
                               System.Threading.Thread.Sleep(5000);
                               // The query receives the trimmed third-party order id first and the
                               // trimmed refund order id second. Trim throws on a null value,
                               // which the outer catch turns into PayPAYERROR.
                               returnApiMaster1 = LKLBLL.LKLPayApiBLL.XLKLrefundQuery(refundApply.ThirdOrderID.Trim(), refundApply.RefundOrderID.Trim());
                               if (returnApiMaster1 != null && string.Compare(returnApiMaster1.retCode, LKLBLL.LKLCode.NLKLretCode000000, true) == 0
                                   )
                               {
                                   issuccess = true;
                                   break;
                               }
                           }
                           if (issuccess)
                           {
                               returnMaster.return_code = PayCode.PaySUCCESS;
                               returnMaster.result_code = PayCode.PaySUCCESS;
                           }
                           else
                           {
                               // After the loop, the last retCode and retMsg are reported, or
                               // empty strings when missing.
                               returnMaster.return_code = returnApiMaster1 != null && returnApiMaster1.retCode != null ? returnApiMaster1.retCode : string.Empty;
                               returnMaster.err_code_des = returnApiMaster1 != null && returnApiMaster1.retMsg != null ? returnApiMaster1.retMsg : string.Empty;
                           }
                       }
                       else
                       {
                           returnMaster.return_code = returnApiMaster != null && returnApiMaster.retCode != null ? returnApiMaster.retCode : string.Empty;
                           returnMaster.err_code_des = returnApiMaster != null && returnApiMaster.retMsg != null ? returnApiMaster.retMsg : string.Empty;
                       }
                       return returnMaster;
                    case ePayWay.JFZF:
                        // JFrefund is judged on code JFCode0 together with status. JFstatus1 is
                        // done, and JFstatus0 is pending and triggers polling.
                        JFBLL.ReturnPayMaster returnApiJFMaster = JFBLL.JFPayBLL.JFrefund(refundApply);
                        if (returnApiJFMaster != null && string.Compare(returnApiJFMaster.code, JFBLL.JFCode.JFCode0, true) == 0
                            && string.Compare(returnApiJFMaster.status, JFBLL.JFCode.JFstatus1, true) == 0
                            )
                        {
                            returnMaster.return_code = PayCode.PaySUCCESS;
                            returnMaster.result_code = PayCode.PaySUCCESS;
                        }
                        else if (returnApiJFMaster != null && string.Compare(returnApiJFMaster.code, JFBLL.JFCode.JFCode0, true) == 0
                            && string.Compare(returnApiJFMaster.status, JFBLL.JFCode.JFstatus0, true) == 0)
                        {
                            JFBLL.ReturnPayMaster returnApiJF = new JFBLL.ReturnPayMaster();
                            int _len = 0;
                            bool issuccess = false;
                            // Up to 11 queries after 5 s sleeps, about 55 s in total.
                            for (int _i = 0; _i <= 10; _i++)
                            {
                                System.Threading.Thread.Sleep(5000);
                                // The query uses only RefundOrderID, untrimmed. It needs JFCode0
                                // with JFstatus1 to count as success.
                                returnApiJF = JFBLL.JFPayBLL.JFrefundQuery(refundApply.RefundOrderID);
                                if (returnApiJF != null && string.Compare(returnApiJF.code, JFBLL.JFCode.JFCode0, true) == 0
                                   && string.Compare(returnApiJF.status, JFBLL.JFCode.JFstatus1, true) == 0
                                   )
                                {
                                    issuccess = true;
                                    break;
                                }
                            }
                            if (issuccess)
                            {
                                returnMaster.return_code = PayCode.PaySUCCESS;
                                returnMaster.result_code = PayCode.PaySUCCESS;
                            }
                            else
                            {
                                // The last query reply is read without a null check. A null reply
                                // throws into the outer catch.
                                returnMaster.return_code = returnApiJF.code;
                                returnMaster.err_code_des = returnApiJF.msg;
                            }
                        }
                        else
                        {
                            // This else is also reached with a null refund reply, whose code
                            // cannot be read. The resulting exception becomes PayPAYERROR in the
                            // outer catch.
                            returnMaster.return_code = returnApiJFMaster.code;
                            returnMaster.err_code_des = returnApiJFMaster.msg;
                        }

                        return returnMaster;
                    case ePayWay.XXF:
                        // XXF refunds through XXFcancel. pay_status XXFState3 with respcd
                        // XXFrespcd0000 is success; XXFState2 or XXFState1 is pending and leads to
                        // polling.
                        XXFBLL.ReturnconfirmMaster returnXXFMaster = XXFBLL.XXFPayBLL.XXFcancel(refundApply);
                        if (returnXXFMaster != null && string.Compare(returnXXFMaster.respcd, XXFBLL.XXFCode.XXFrespcd0000, true) == 0
                            && returnXXFMaster.data != null && string.Compare(returnXXFMaster.data.pay_status, XXFBLL.XXFCode.XXFState3, true) == 0
                            )
                        {
                            returnMaster.return_code = PayCode.PaySUCCESS;
                            returnMaster.result_code = PayCode.PaySUCCESS;
                        }
                        else if (returnXXFMaster != null && string.Compare(returnXXFMaster.respcd, XXFBLL.XXFCode.XXFrespcd0000, true) == 0
                            && returnXXFMaster.data != null && (string.Compare(returnXXFMaster.data.pay_status, XXFBLL.XXFCode.XXFState2, true) == 0
                            || string.Compare(returnXXFMaster.data.pay_status, XXFBLL.XXFCode.XXFState1, true) == 0))
                        {
                            XXFBLL.ReturninfoMaster returnXXFMaster1 = new XXFBLL.ReturninfoMaster();
                            int _len = 0;
                            bool issuccess = false;
                            // Up to 11 queries 5 s apart, about 55 s.
                            for (int _i = 0; _i <= 10; _i++)
                            {
                                System.Threading.Thread.Sleep(5000);
                                // Each query fetches order info by the trimmed third-party order
                                // id rather than by a refund id.
                                returnXXFMaster1 = XXFBLL.XXFPayBLL.XXFinfo(refundApply.ThirdOrderID.Trim());
                                // Success here is not a status. The info reply's hand_amt must
                                // equal the requested RefundAmt after both go through
                                // Convert.ToDecimal, so the match is numeric: 10.5 and 10.50
                                // compare equal. A value Convert cannot turn into a decimal
                                // throws, which ends in the outer catch.
                                if (returnXXFMaster1 != null && string.Compare(returnXXFMaster1.respcd, XXFBLL.XXFCode.XXFrespcd0000, true) == 0
                                    && returnXXFMaster1.data != null
                                    && Convert.ToDecimal(refundApply.RefundAmt) == Convert.ToDecimal(returnXXFMaster1.data.hand_amt)
                                    )
                                {
                                    issuccess = true;
                                    break;
                                }
                            }
                            if (issuccess)
                            {
                                returnMaster.return_code = PayCode.PaySUCCESS;
                                returnMaster.result_code = PayCode.PaySUCCESS;
                            }
                            else
                            {
                                // The last info reply's respcd and respmsg are reported. A null
                                // last reply throws into the outer catch.
                                returnMaster.return_code = returnXXFMaster1.respcd;
                                returnMaster.err_code_des = returnXXFMaster1.respmsg;
                            }
                        }
                        else
                        {
                            // Any other pay_status or respcd copies respcd and respmsg of the
                            // cancel reply, or empty strings when the reply is null.
                            returnMaster.return_code = returnXXFMaster != null ? returnXXFMaster.respcd : string.Empty;
                            returnMaster.err_code_des = returnXXFMaster != null ? returnXXFMaster.respmsg : string.Empty;
                        }
                        return returnMaster;
                    case ePayWay.TXY:
                        TXYBLL.ReturnTXYPayMaster returnTXYMaster = TXYBLL.TXYPayBLL.TXYrefund(refundApply);
                        if (returnTXYMaster != null)
                        {


                            // response_content is a JSON string. YHFPayHelper.ReadJSON parses it,
                            // and JSON_SeleteNode pulls single fields by name, so this branch
                            // depends on those field names rather than on a typed model.
                            Newtonsoft.Json.Linq.JToken jsontokem = YHFBLL.YHFPayHelper.ReadJSON(returnTXYMaster.response_content);
                            string status = YHFBLL.YHFPayHelper.JSON_SeleteNode(jsontokem, "status");
                            string state = string.Empty;
                            state = YHFBLL.YHFPayHelper.JSON_SeleteNode(jsontokem, "refund_status");
                            // refund_status wins when present. An empty or missing refund_status
                            // falls back to the state field, so a reply that carries only state
                            // still gets classified.
                            state = state != "" && !string.IsNullOrEmpty(state) ? state : YHFBLL.YHFPayHelper.JSON_SeleteNode(jsontokem, "state");
                            string state_tag = YHFBLL.YHFPayHelper.JSON_SeleteNode(jsontokem, "trade_state_desc");
                            string message = YHFBLL.YHFPayHelper.JSON_SeleteNode(jsontokem, "description");
                            // Success needs status TXYStatus0 and state TXYOrderState2; state
                            // TXYOrderState4 with the same status means pending. A null or empty
                            // state fails both tests and goes to the else branch.
                            if (status != null && !string.IsNullOrEmpty(state) && string.Compare(status, TXYBLL.TXYCode.TXYStatus0, true) == 0
                              && string.Compare(state, TXYBLL.TXYCode.TXYOrderState2, true) == 0
                              )
                            {
                                //退款成功
                                returnMaster.return_code = PayCode.PaySUCCESS;
                                returnMaster.result_code = PayCode.PaySUCCESS;
                            }
                            else if (status != null && !string.IsNullOrEmpty(state) && string.Compare(status, TXYBLL.TXYCode.TXYStatus0, true) == 0
                              && string.Compare(state, TXYBLL.TXYCode.TXYOrderState4, true) == 0)
                            {
                                //待确认 退款中
                                string retFail_Code = string.Empty;
                                string retFail_desc = string.Empty;
                                TXYBLL.ReturnTXYPayMaster returnTXYMaster1 = new TXYBLL.ReturnTXYPayMaster();
                                int _len = 0;
                                bool issuccess = false;
                                // Up to 11 queries 5 s apart, about 55 s. Each query is parsed the
                                // same way as the refund reply, including the
                                // refund_status-then-state fallback.
                                for (int _i = 0; _i <= 10; _i++)
                                {
                                    System.Threading.Thread.Sleep(5000);
                                    returnTXYMaster1 = TXYBLL.TXYPayBLL.TXYrefundQuery(refundApply);
                                    // response_content is read without checking returnTXYMaster1,
                                    // so a null query reply throws and the outer catch reports
                                    // PayPAYERROR.
                                    Newtonsoft.Json.Linq.JToken jsontokemquery = YHFBLL.YHFPayHelper.ReadJSON(returnTXYMaster1.response_content);
                                    // retFail_Code and retFail_desc are rewritten on every pass.
                                    // After a timeout they hold the status and trade_state_desc of
                                    // the final query.
                                    retFail_Code = YHFBLL.YHFPayHelper.JSON_SeleteNode(jsontokemquery, "status");
                                    string queryState = string.Empty;
                                    queryState = YHFBLL.YHFPayHelper.JSON_SeleteNode(jsontokemquery, "refund_status");
                                    queryState = queryState != "" && !string.IsNullOrEmpty(queryState) ? queryState : YHFBLL.YHFPayHelper.JSON_SeleteNode(jsontokemquery, "state");
                                    retFail_desc = YHFBLL.YHFPayHelper.JSON_SeleteNode(jsontokemquery, "trade_state_desc");
                                    string message1 = YHFBLL.YHFPayHelper.JSON_SeleteNode(jsontokemquery, "description");
                                    if (retFail_Code != null && !string.IsNullOrEmpty(queryState) && string.Compare(retFail_Code, TXYBLL.TXYCode.TXYStatus0, true) == 0
                                        && string.Compare(queryState, TXYBLL.TXYCode.TXYOrderState2, true) == 0
                                        )
                                    {
                                        //退款成功
                                        issuccess = true;
                                        break;
                                    }
                                }
                                if (issuccess)
                                {
                                    returnMaster.return_code = PayCode.PaySUCCESS;
                                    returnMaster.result_code = PayCode.PaySUCCESS;
                                }
                                else
                                {
                                    returnMaster.return_code = retFail_Code;
                                    returnMaster.err_code_des = retFail_desc;
                                }

                            }
                            else
                            {
                                // Any other status or state reports the refund reply's status
                                // field as return_code and its description field as err_code_des.
                                returnMaster.return_code = status;
                                returnMaster.err_code_des = message;
                            }
                        }
                        else
                        {
                            // A null TXYrefund reply gives an empty return_code and a fixed
                            // message pointing to the refund log for details.
                            returnMaster.return_code = string.Empty;
                            returnMaster.err_code_des = "退款失败,具体见退款日志详细描述";
                        }
                        return returnMaster;
                    case ePayWay.NYYH:
                        // NYYRefund returns raw JSON text. A null or empty string skips all
                        // parsing.
                        string returnNYYString = NYYHBLL.NYYHPayBLL.NYYRefund(refundApply);
                        if (returnNYYString != null && !string.IsNullOrEmpty(returnNYYString))
                        {
                            Newtonsoft.Json.Linq.JToken jsonFirstToken = YHFBLL.YHFPayHelper.ReadJSON(returnNYYString);
                            // The reply is nested twice. The outer JSON has a Data node whose
                            // content is itself JSON text, so Data is selected and parsed again
                            // before ReturnCode, code and the message fields are read.
                            Newtonsoft.Json.Linq.JToken jsonDataToken = YHFBLL.YHFPayHelper.ReadJSON(YHFBLL.YHFPayHelper.JSON_SeleteNode(jsonFirstToken, "Data"));

                            string nyyFirstReturnCode = YHFBLL.YHFPayHelper.JSON_SeleteNode(jsonDataToken, "ReturnCode");
                            string nyyFirstCode = YHFBLL.YHFPayHelper.JSON_SeleteNode(jsonDataToken, "code");
                            string nyyFirstMsg = YHFBLL.YHFPayHelper.JSON_SeleteNode(jsonDataToken, "msg");
                            string nyyFirstMessage = YHFBLL.YHFPayHelper.JSON_SeleteNode(jsonDataToken, "message");
                            string nyyFirstErrorCode = YHFBLL.YHFPayHelper.JSON_SeleteNode(jsonDataToken, "errorCode");
                            string nyyFirstErrorMessage = YHFBLL.YHFPayHelper.JSON_SeleteNode(jsonDataToken, "ErrorMessage");

                            // The refund is taken as accepted when code is "0" and ReturnCode
                            // matches NYYHReturnCode0000. Everything else reports errorCode and a
                            // joined message in the else branch.
                            if (nyyFirstCode != "" && !string.IsNullOrEmpty(nyyFirstCode) && string.Compare(nyyFirstCode, "0", true) == 0
                                && nyyFirstReturnCode != "" && string.Compare(nyyFirstReturnCode, NYYHBLL.NYYHCode.NYYHReturnCode0000, true) == 0
                                )
                            {

                                string nyyreturnCodeStr = string.Empty;
                                string nyyerrorMessageStr = string.Empty;
                                string nyyerrorCodeStr = string.Empty;
                                //退款中
                                int _len = 0; bool issuccess = false;
                                // Only 3 queries 5 seconds apart, about 15 seconds.
                                for (int _i = 0; _i < 3; _i++)
                                {
                                    System.Threading.Thread.Sleep(5000);
                                    Newtonsoft.Json.Linq.JToken jsonfirstToken = YHFBLL.YHFPayHelper.ReadJSON(NYYHBLL.NYYHPayBLL.NYYRefundQuery(refundApply));
                                    // Each query repeats the two-level parse: the outer JSON
                                    // first, then the Data node as JSON again.
                                    Newtonsoft.Json.Linq.JToken jsonSecondToken = YHFBLL.YHFPayHelper.ReadJSON(YHFBLL.YHFPayHelper.JSON_SeleteNode(jsonfirstToken, "Data"));
                                    string nyyStauts = YHFBLL.YHFPayHelper.JSON_SeleteNode(jsonSecondToken, "Status");
                                    string nyyreturnCode = YHFBLL.YHFPayHelper.JSON_SeleteNode(jsonSecondToken, "ReturnCode");
                                    string nyycode = YHFBLL.YHFPayHelper.JSON_SeleteNode(jsonSecondToken, "code");
                                    string nyymsg = YHFBLL.YHFPayHelper.JSON_SeleteNode(jsonSecondToken, "msg");
                                    nyyerrorMessageStr = YHFBLL.YHFPayHelper.JSON_SeleteNode(jsonSecondToken, "message");
                                    nyyerrorCodeStr = YHFBLL.YHFPayHelper.JSON_SeleteNode(jsonSecondToken, "errorCode");
                                    // ErrorMessage is read from the outer token, not from Data,
                                    // unlike the other fields read on this pass.
                                    nyyreturnCodeStr = YHFBLL.YHFPayHelper.JSON_SeleteNode(jsonfirstToken, "ErrorMessage");

                                    // A query is final when its ReturnCode matches
                                    // NYYHReturnCode0000 and its Status equals NYYHStatus05.
                                    if (nyycode != "" && string.Compare(nyyFirstCode, "0", true) == 0
                                        && string.Compare(nyyreturnCode, NYYHBLL.NYYHCode.NYYHReturnCode0000, true) == 0
                                        && string.Compare(nyyStauts, NYYHBLL.NYYHCode.NYYHStatus05, true) == 0
                                        )
                                    {
                                        issuccess = true;
                                        break;
                                    }

                                }

                                if (issuccess)
                                {
                                    returnMaster.return_code = PayCode.PaySUCCESS;
                                    returnMaster.result_code = PayCode.PaySUCCESS;
                                }
                                else
                                {
                                    // After three failed queries, the last errorCode goes to
                                    // return_code. err_code_des joins message and the outer
                                    // ErrorMessage with a comma, so M and E give "M,E".
                                    returnMaster.return_code = nyyerrorCodeStr;
                                    returnMaster.err_code_des = nyyerrorMessageStr + "," + nyyreturnCodeStr;
                                }

                            }
                            else
                            {
                                // A rejected refund reports errorCode, with message and
                                // ErrorMessage from Data joined by a comma.
                                returnMaster.return_code = nyyFirstErrorCode;
                                returnMaster.err_code_des = nyyFirstMessage + "," + nyyFirstErrorMessage;
                            }
                        }
                        return returnMaster;
                    case ePayWay.FB:
                    case ePayWay.FBPOS:
                        // FB and FBPOS share FBrefund. Any reply with data and result_code
                        // FBresult_code is treated as accepted and then confirmed by polling, even
                        // if it already states success.
                        FBBLL.returnFBRefundMaster returnFBMaster = FBBLL.FBPayBLL.FBrefund(refundApply);
                        if (returnFBMaster != null && returnFBMaster.data != null
                            && string.Compare(returnFBMaster.result_code, FBBLL.FBCode.FBresult_code, true) == 0)
                        {
                            FBBLL.returnFBRefundMaster returnFBMaster1 = new FBBLL.returnFBRefundMaster();
                            int _len = 0;
                            bool issuccess = false;
                            // Up to 11 queries with 7 s sleeps, about 77 s of waiting. Success
                            // needs data, the FBresult_code constant, and refund_status
                            // FBorderREFUND_SUCCESS.
                            for (int _i = 0; _i <= 10; _i++)
                            {
                                System.Threading.Thread.Sleep(7000);
                                returnFBMaster1 = FBBLL.FBPayBLL.FBrefundQuery(refundApply);
                                if (returnFBMaster1 != null && returnFBMaster1.data != null
                                    && string.Compare(returnFBMaster1.result_code, FBBLL.FBCode.FBresult_code, true) == 0
                                    && string.Compare(returnFBMaster1.data.refund_status, FBBLL.FBCode.FBorderREFUND_SUCCESS, true) == 0
                                    )
                                {
                                    issuccess = true;
                                    break;
                                }
                            }

                            if (issuccess)
                            {
                                returnMaster.return_code = PayCode.PaySUCCESS;
                                returnMaster.result_code = PayCode.PaySUCCESS;
                            }
                            else
                            {
                                // After the loop, the last query's result_code and result_message
                                // are read without a null check. A null reply throws into the
                                // outer catch.
                                returnMaster.return_code = returnFBMaster1.result_code;
                                returnMaster.err_code_des = returnFBMaster1.result_message;
                            }

                        }
                        else
                        {
                            // Also reached when FBrefund returned null. Reading result_code from
                            // it throws, and the outer catch reports PayPAYERROR.
                            returnMaster.return_code = returnFBMaster.result_code;
                            returnMaster.err_code_des = returnFBMaster.result_message;
                        }

                        return returnMaster;
                    case ePayWay.KDLQ:
                        KDLQBLL.returnKDLQRefundMaster returnkdlqMaster1 = KDLQBLL.KDLQPayBLL.KDLQrefund(refundApply);
                        // KDLQrefund with code KDLQCode00 and refundStatus KDLQpayStatusR is done
                        // at once; refundStatus KDLQpayStatusI means pending.
                        if (returnkdlqMaster1 != null && returnkdlqMaster1.data != null
                            && string.Compare(returnkdlqMaster1.code, KDLQBLL.KDLQCode.KDLQCode00, true) == 0
                            && string.Compare(returnkdlqMaster1.data.refundStatus, KDLQBLL.KDLQCode.KDLQpayStatusR, true) == 0
                            )
                        {
                            returnMaster.return_code = PayCode.PaySUCCESS;
                            returnMaster.result_code = PayCode.PaySUCCESS;
                        }
                        else if (returnkdlqMaster1 != null && returnkdlqMaster1.data != null
                            && string.Compare(returnkdlqMaster1.code, KDLQBLL.KDLQCode.KDLQCode00, true) == 0
                            && string.Compare(returnkdlqMaster1.data.refundStatus, KDLQBLL.KDLQCode.KDLQpayStatusI, true) == 0
)
                        {
                            QueryPayMaster kdlqQueryMaster = new QueryPayMaster();
                            KDLQBLL.returnKDLQPayMaster kdlqReturnMaster = new KDLQBLL.returnKDLQPayMaster();

                            int _len = 0;
                            bool issuccess = false;
                            // Six queries, 5 s apart, about 30 s.
                            for (int _i = 0; _i <= 5; _i++)
                            {
                                System.Threading.Thread.Sleep(5000);
                                // The query uses refundOrderId from the refund reply's data as
                                // PayOrder, and KDLQquery gets true as its second argument.
                                // Success is read from payStatus, not refundStatus, and expects
                                // KDLQpayStatusR.
                                kdlqQueryMaster.PayOrder = returnkdlqMaster1.data.refundOrderId;
                                kdlqReturnMaster = KDLQBLL.KDLQPayBLL.KDLQquery(kdlqQueryMaster, true);
                                if (kdlqReturnMaster != null && kdlqReturnMaster.data != null
                                    && string.Compare(kdlqReturnMaster.code, KDLQBLL.KDLQCode.KDLQCode00, true) == 0
                                    && string.Compare(kdlqReturnMaster.data.payStatus, KDLQBLL.KDLQCode.KDLQpayStatusR, true) == 0
                                    )
                                {
                                    issuccess = true;
                                    break;
                                }
                            }
                            if (issuccess)
                            {
                                returnMaster.return_code = PayCode.PaySUCCESS;
                                returnMaster.result_code = PayCode.PaySUCCESS;
                            }
                            else
                            {
                                // kdlqReturnMaster starts as a new object and is replaced on each
                                // pass. A null last reply makes this read throw into the outer
                                // catch.
                                returnMaster.return_code = kdlqReturnMaster.code;
                                returnMaster.err_code_des = kdlqReturnMaster.message;
                            }

                        }
                        else
                        {
                            // Other codes or states copy code and message of the refund reply.
                            // With a null reply the read throws into the outer catch.
                            returnMaster.return_code = returnkdlqMaster1.code;
                            returnMaster.err_code_des = returnkdlqMaster1.message;
                        }
                        return returnMaster;
                    case ePayWay.SDD:
                        // SDDrefund returns a string dictionary, which is read once with no query.
                        Dictionary<string, string> returnSDDMaster = SDDBLL.SDDPayBLL.SDDrefund(refundApply);
                        if (returnSDDMaster != null)
                        {
                            string dicretCode = returnSDDMaster.ContainsKey("returnCode") ? returnSDDMaster["returnCode"].ToString() : string.Empty;
                            string dicresult = returnSDDMaster.ContainsKey("result") ? returnSDDMaster["result"].ToString() : string.Empty;
                            // return_code and result_code are translated separately. returnCode
                            // SDDReCodeMCA00000 becomes PaySUCCESS and result SDDresultS becomes
                            // PaySUCCESS, while any other value passes through unchanged. A
                            // matching returnCode with a non-matching result therefore gives
                            // return_code PaySUCCESS and result_code the raw result; only the two
                            // fields together mean success.
                            returnMaster.return_code = string.Compare(dicretCode, SDDBLL.SDDCode.SDDReCodeMCA00000, true) == 0 ? PayCode.PaySUCCESS : dicretCode;
                            returnMaster.result_code = string.Compare(dicresult, SDDBLL.SDDCode.SDDresultS, true) == 0 ? PayCode.PaySUCCESS : dicresult;
                            // returnMessage is URL-decoded when present and is otherwise empty. It
                            // is filled on success as well as on failure.
                            returnMaster.err_code_des = returnSDDMaster.ContainsKey("returnMessage") ? System.Web.HttpUtility.UrlDecode(returnSDDMaster["returnMessage"].ToString()) : string.Empty;
                        }
                        else
                        {
                            // A null dictionary yields an empty return_code and a fixed
                            // refund-failed message.
                            returnMaster.return_code = string.Empty;
                            returnMaster.err_code_des = "退款失败";
                        }

                        return returnMaster;
                    case ePayWay.YZ:
                        YZBLL.ReturnPayMaster returnYZMaster = YZBLL.YZPayBLL.YZrefund(refundApply);
                        // YZrefund with code YZCode10000 always goes on to polling; the refund
                        // reply alone is not taken as proof of a completed refund.
                        if (returnYZMaster != null && string.Compare(returnYZMaster.code, YZBLL.YZCode.YZCode10000, true) == 0)
                        {
                            YZBLL.ReturnPayMaster returnYZMaster1 = new YZBLL.ReturnPayMaster();
                            int _len = 0;
                            bool issuccess = false;
                            for (int _i = 0; _i <= 5; _i++)
                            {
                                System.Threading.Thread.Sleep(5000);
                                returnYZMaster1 = YZBLL.YZPayBLL.YZrefundquery(refundApply);
                                // Success needs code YZCode10000 and, inside the biz_content JSON,
                                // refund_status equal to the literal REFUND_SUCCESS. Six queries 5
                                // s apart give about 30 s.
                                if (returnYZMaster1 != null && string.Compare(returnYZMaster1.code, YZBLL.YZCode.YZCode10000, true) == 0
                                    && string.Compare(YHFBLL.YHFPayHelper.JSON_SeleteNode(YHFBLL.YHFPayHelper.ReadJSON(returnYZMaster1.biz_content), "refund_status"), "REFUND_SUCCESS", true) == 0
                                    )
                                {
                                    issuccess = true;
                                    break;
                                }
                            }
                            if (issuccess)
                            {
                                returnMaster.return_code = PayCode.PaySUCCESS;
                                returnMaster.result_code = PayCode.PaySUCCESS;
                            }
                            else
                            {
                                // The last query reply is read without a null check. A null reply
                                // throws into the outer catch.
                                returnMaster.return_code = returnYZMaster1.code;
                                returnMaster.err_code_des = returnYZMaster1.msg;
                            }
                        }
                        else
                        {
                            // Also reached with a null refund reply, whose fields cannot be read.
                            // The outer catch then reports PayPAYERROR.
                            returnMaster.return_code = returnYZMaster.code;
                            returnMaster.err_code_des = returnYZMaster.msg;
                        }

                        return returnMaster;
                    case ePayWay.YS:
                        YSBLL.returnRefundMaster returnYSMaster = YSBLL.YSPayBLL.YSrefund(refundApply);
                        // Any YSrefund reply that contains ysepay_online_trade_refund_response
                        // goes to polling, whatever its code. The refund state is decided only by
                        // the query.
                        if (returnYSMaster != null && returnYSMaster.ysepay_online_trade_refund_response != null)
                        {
                            YSBLL.returnYSRefundQueryMaster returnYSRefundMaster = new YSBLL.returnYSRefundQueryMaster();
                            int _len = 0;
                            bool issuccess = false;
                            for (int _i = 0; _i <= 10; _i++)
                            {
                                System.Threading.Thread.Sleep(5000);
                                returnYSRefundMaster = YSBLL.YSPayBLL.YSrefundquery(refundApply);
                                // A query succeeds when refund_state equals YSCode.YSrefundState.
                                // There are 11 tries 5 s apart, about 55 s.
                                if (returnYSRefundMaster != null && returnYSRefundMaster.ysepay_online_trade_refund_query_response != null
                                    && string.Compare(returnYSRefundMaster.ysepay_online_trade_refund_query_response.refund_state, YSBLL.YSCode.YSrefundState, true) == 0

                                    )
                                {
                                    issuccess = true;
                                    break;
                                }
                            }
                            if (issuccess)
                            {
                                returnMaster.return_code = PayCode.PaySUCCESS;
                                returnMaster.result_code = PayCode.PaySUCCESS;
                            }
                            else
                            {
                                // On timeout the last query response's code and msg are reported,
                                // or empty strings when the reply or its response part is missing.
                                returnMaster.return_code = returnYSRefundMaster != null && returnYSRefundMaster.ysepay_online_trade_refund_query_response != null ? returnYSRefundMaster.ysepay_online_trade_refund_query_response.code : string.Empty;
                                returnMaster.err_code_des = returnYSRefundMaster != null && returnYSRefundMaster.ysepay_online_trade_refund_query_response != null ? returnYSRefundMaster.ysepay_online_trade_refund_query_response.msg : string.Empty;
                            }
                        }
                        else
                        {
                            returnMaster.return_code = returnYSMaster != null && returnYSMaster.ysepay_online_trade_refund_response != null ? string.Format("{0},{1}", returnYSMaster.ysepay_online_trade_refund_response.code, returnYSMaster.ysepay_online_trade_refund_response.sub_code) : string.Empty;
                            returnMaster.err_code_des = returnYSMaster != null && returnYSMaster.ysepay_online_trade_refund_response != null ? string.Format("{0},{1}", returnYSMaster.ysepay_online_trade_refund_response.msg, returnYSMaster.ysepay_online_trade_refund_response.sub_msg) : string.Empty;
                        }

                        return returnMaster;
                    case ePayWay.TG:
                        // retMessage and retState are declared outside the if, so both the refund
                        // reply and the polling loop can overwrite them and the failure branches
                        // can report them.
                        string retMessage = string.Empty;
                        string retState = string.Empty;
                        //退款

                        string resultString = TGBLL.TGPayBLL.TGrefund(refundApply);
                        // TGrefund returns JSON text. A null or empty string goes to the failure
                        // branch with a fixed refund-failed message.
                        if (resultString != null && !string.IsNullOrEmpty(resultString))
                        {
                            Newtonsoft.Json.Linq.JToken jsontokem = YHFBLL.YHFPayHelper.ReadJSON(resultString);
                            retState = YHFBLL.YHFPayHelper.JSON_SeleteNode(jsontokem, "state");
                            retMessage = YHFBLL.YHFPayHelper.JSON_SeleteNode(jsontokem, "message");
                            // Accepted-and-pending means status TGstatus100 with state TGstate5 or
                            // TGstate6. Any other combination reports state and message at once.
                            if (string.Compare(YHFBLL.YHFPayHelper.JSON_SeleteNode(jsontokem, "status"), TGBLL.TGCode.TGstatus100, true) == 0
                                && (string.Compare(retState, TGBLL.TGCode.TGstate5, true) == 0
                                    || string.Compare(retState, TGBLL.TGCode.TGstate6, true) == 0
                                    ))
                            {
                                //退款中查询
                                string queryOrderStatus = string.Empty;
                                int _len = 0;
                                bool issuccess = false;
                                for (int _i = 0; _i <= 10; _i++)
                                {
                                    System.Threading.Thread.Sleep(5000);
                                    // Each query parses TGqueryRefund's text and needs status
                                    // TGstatus100 with refundState TGstate0. There are up to 11
                                    // queries, 5 s apart.
                                    Newtonsoft.Json.Linq.JToken jsontokem1 = YHFBLL.YHFPayHelper.ReadJSON(TGBLL.TGPayBLL.TGqueryRefund(refundApply));
                                    string refundState = YHFBLL.YHFPayHelper.JSON_SeleteNode(jsontokem1, "refundState");
                                    queryOrderStatus = YHFBLL.YHFPayHelper.JSON_SeleteNode(jsontokem1, "status");
                                    // retMessage is replaced by each query's message. After a
                                    // timeout it holds the final query's text, not the refund
                                    // reply's.
                                    retMessage = YHFBLL.YHFPayHelper.JSON_SeleteNode(jsontokem1, "message");
                                    if (string.Compare(queryOrderStatus, TGBLL.TGCode.TGstatus100, true) == 0
                                        && string.Compare(refundState, TGBLL.TGCode.TGstate0, true) == 0
                                        )
                                    {
                                        issuccess = true;
                                        break;
                                    }
                                }
                                if (issuccess)
                                {
                                    returnMaster.return_code = PayCode.PaySUCCESS;
                                    returnMaster.result_code = PayCode.PaySUCCESS;
                                }
                                else
                                {
                                    // A timeout reports the last query's status as return_code and
                                    // its message as the description.
                                    returnMaster.return_code = queryOrderStatus;
                                    returnMaster.err_code_des = retMessage;
                                }

                            }
                            else
                            {
                                // A rejected refund uses the reply's state, not its status, as
                                // return_code.
                                returnMaster.return_code = retState;
                                returnMaster.err_code_des = retMessage;
                            }
                        }
                        else
                        {
                            returnMaster.return_code = string.Empty;
                            returnMaster.err_code_des = "退款失败";
                        }

                        return returnMaster;
                    case ePayWay.YZZF:
                        YZZFBLL.ReturnRefundMaster returnYZZFMaster = YZZFBLL.YZZFPayBLL.YZZFrefund(refundApply);
                        // YZZFrefund with result_code YZZFsucode0 is accepted and polled. The
                        // refund_id from that reply is passed to every query.
                        if (returnYZZFMaster != null && string.Compare(returnYZZFMaster.result_code, YZZFBLL.YZZFCode.YZZFsucode0, true) == 0)
                        {
                            YZZFBLL.ReturnRefundMaster returnYzzFmaster1 = new YZZFBLL.ReturnRefundMaster();
                            int _len = 0;
                            bool issuccess = false;
                            for (int _i = 0; _i <= 10; _i++)
                            {
                                System.Threading.Thread.Sleep(5000);
                                returnYzzFmaster1 = YZZFBLL.YZZFPayBLL.YZZFrefundQuery(refundApply, returnYZZFMaster.refund_id);
                                // Success needs three fields of the query reply: result_code
                                // YZZFsucode0, status YZZFstatus0 and refund_status
                                // YZZFstateSUCCESS. Up to 11 queries, 5 s apart.
                                if (returnYzzFmaster1 != null && string.Compare(returnYzzFmaster1.result_code, YZZFBLL.YZZFCode.YZZFsucode0, true) == 0
                                    && string.Compare(returnYzzFmaster1.status, YZZFBLL.YZZFCode.YZZFstatus0, true) == 0
                                    && string.Compare(returnYzzFmaster1.refund_status, YZZFBLL.YZZFCode.YZZFstateSUCCESS, true) == 0
)
                                {
                                    issuccess = true;
                                    break;
                                }
                            }

                            if (issuccess)
                            {
                                returnMaster.return_code = PayCode.PaySUCCESS;
                                returnMaster.result_code = PayCode.PaySUCCESS;
                            }
                            else
                            {
                                // The last query's err_code and err_msg are reported. A null last
                                // reply makes this throw into the outer catch.
                                returnMaster.return_code = returnYzzFmaster1.err_code;
                                returnMaster.err_code_des = returnYzzFmaster1.err_msg;
                            }

                        }
                        else
                        {
                            returnMaster.return_code = returnYZZFMaster.err_code;
                            // err_msg falls back to a fixed refund-failed message when null. A
                            // null refund reply throws when err_code is read just before this, and
                            // the outer catch handles it.
                            returnMaster.err_code_des = returnYZZFMaster.err_msg != null ? returnYZZFMaster.err_msg : "退款失败";
                        }
                        return returnMaster;
                    case ePayWay.HLM:
                        HLMBLL.returnHLMPayMaster returnHLMMaster = HLMBLL.HLMPayBLL.HLMrefund(refundApply);
                        if (returnHLMMaster != null)
                        {
                            // The HLM reply keeps its details in data as JSON text. Those fields
                            // come from the parsed token, while resp_code is read from the reply
                            // object itself.
                            Newtonsoft.Json.Linq.JToken jsontoken = YHFBLL.YHFPayHelper.ReadJSON(returnHLMMaster.data);
                            string transState = YHFBLL.YHFPayHelper.JSON_SeleteNode(jsontoken, "trans_stat");
                            string party_order_id = YHFBLL.YHFPayHelper.JSON_SeleteNode(jsontoken, "party_order_id");
                            string retMsg = YHFBLL.YHFPayHelper.JSON_SeleteNode(jsontoken, "resp_desc");
                            string retCode = YHFBLL.YHFPayHelper.JSON_SeleteNode(jsontoken, "resp_code");
                            string subretMsg = YHFBLL.YHFPayHelper.JSON_SeleteNode(jsontoken, "sub_resp_desc");
                            string subretCode = YHFBLL.YHFPayHelper.JSON_SeleteNode(jsontoken, "sub_resp_code");

                            // Outer resp_code HLMrespcode10000 means the gateway took the request.
                            // trans_stat inside data then separates HLMtrans_statS, which is done,
                            // from HLMtrans_statP, which is pending.
                            if (string.Compare(returnHLMMaster.resp_code, HLMBLL.HLMCode.HLMrespcode10000, true) == 0
                               )
                            {
                                if (string.Compare(transState, HLMBLL.HLMCode.HLMtrans_statS, true) == 0)
                                {
                                    returnMaster.return_code = PayCode.PaySUCCESS;
                                    returnMaster.result_code = PayCode.PaySUCCESS;
                                }
                                else if (string.Compare(transState, HLMBLL.HLMCode.HLMtrans_statP, true) == 0)
                                {
                                    //退款中
                                    HLMBLL.returnHLMPayMaster retuenHLMMaster = new HLMBLL.returnHLMPayMaster();
                                    string retFailMsg = string.Empty;
                                    string retFailCode = string.Empty;
                                    string subretFailMsg = string.Empty;
                                    string subretFailCode = string.Empty;

                                    int _len = 0;
                                    bool issuccess = false;
                                    // Up to 11 queries, 5 s apart, about 55 s. Each pass re-parses
                                    // the query's data and keeps its codes and texts for the
                                    // timeout report.
                                    for (int _i = 0; _i <= 10; _i++)
                                    {
                                        System.Threading.Thread.Sleep(5000);
                                        retuenHLMMaster = HLMBLL.HLMPayBLL.HLMrefundQuery(refundApply);
                                        // The query reply's data is read without a null check on
                                        // the reply, so a null query reply throws into the outer
                                        // catch.
                                        Newtonsoft.Json.Linq.JToken jsontokeQuery = YHFBLL.YHFPayHelper.ReadJSON(retuenHLMMaster.data);
                                        string transStateQuery = YHFBLL.YHFPayHelper.JSON_SeleteNode(jsontokeQuery, "trans_stat");
                                        retFailMsg = YHFBLL.YHFPayHelper.JSON_SeleteNode(jsontokeQuery, "resp_desc");
                                        retFailCode = YHFBLL.YHFPayHelper.JSON_SeleteNode(jsontokeQuery, "resp_code");
                                        subretFailMsg = YHFBLL.YHFPayHelper.JSON_SeleteNode(jsontokeQuery, "sub_resp_desc");
                                        subretFailCode = YHFBLL.YHFPayHelper.JSON_SeleteNode(jsontokeQuery, "sub_resp_code");
                                        if (string.Compare(retuenHLMMaster.resp_code, HLMBLL.HLMCode.HLMrespcode10000, true) == 0
                                            && string.Compare(transStateQuery, HLMBLL.HLMCode.HLMtrans_statS, true) == 0
                                            )
                                        {
                                            issuccess = true;
                                            break;
                                        }
                                    }

                                    if (issuccess)
                                    {
                                        returnMaster.return_code = PayCode.PaySUCCESS;
                                        returnMaster.result_code = PayCode.PaySUCCESS;
                                    }
                                    else
                                    {
                                        // A timeout joins resp_code with sub_resp_code, and
                                        // resp_desc with sub_resp_desc, each pair with a comma; a
                                        // code A and sub code B give "A,B".
                                        returnMaster.return_code = string.Format("{0},{1}", retFailCode, subretFailCode);
                                        returnMaster.err_code_des = string.Format("{0},{1}", retFailMsg, subretFailMsg);
                                    }

                                }
                                else
                                {
                                    // A trans_stat that is neither S nor P reports the refund
                                    // reply's codes and texts, joined the same way.
                                    returnMaster.return_code = string.Format("{0},{1}", retCode, subretCode);
                                    returnMaster.err_code_des = string.Format("{0},{1}", retMsg, subretMsg);
                                }


                            }
                        }
                        else
                        {
                            // A null HLMrefund reply reports an empty code and a fixed
                            // refund-failed message.
                            returnMaster.return_code = string.Empty;
                            returnMaster.err_code_des = "退款失败";
                        }

                        return returnMaster;
                    //工行
                    case ePayWay.ICBC:
                        // ICBCrefund is read once. Success is response_biz_content.return_code
                        // equal to ICBCpay_status0.
                        ICBCBLL.returnICBCPayMaster returnICBCMaster = ICBCBLL.ICBCPayBLL.ICBCrefund(refundApply);
                        if (returnICBCMaster != null)
                        {
                            if (returnICBCMaster.response_biz_content != null &&
                                string.Compare(returnICBCMaster.response_biz_content.return_code, ICBCBLL.ICBCCode.ICBCpay_status0, true) == 0)
                            {
                                returnMaster.return_code = PayCode.PaySUCCESS;
                                returnMaster.result_code = PayCode.PaySUCCESS;
                            }
                            else
                            {
                                // For ICBC the failure text is stored in return_msg, not in
                                // err_code_des. Both are empty strings when response_biz_content
                                // is missing.
                                returnMaster.return_code = returnICBCMaster.response_biz_content != null ? returnICBCMaster.response_biz_content.return_code : string.Empty;
                                returnMaster.return_msg = returnICBCMaster.response_biz_content != null ? returnICBCMaster.response_biz_content.return_msg : string.Empty;
                            }
                        }
                        else
                        {
                            // A null ICBCrefund reply gives an empty code and a fixed
                            // refund-failed message in err_code_des.
                            returnMaster.return_code = string.Empty;
                            returnMaster.err_code_des = "退款失败";
                        }

                        return returnMaster;
                    case ePayWay.KG:
                        KGBLL.ReturnKGPayMaster returnkGMaster = KGBLL.KGPayBLL.KGRefund(refundApply);
                        // KGRefund is read once; responseCode KGCode00 is success.
                        if (returnkGMaster != null && string.Compare(returnkGMaster.responseCode, KGBLL.KGPayCode.KGCode00, true) == 0)
                        {
                            returnMaster.return_code = PayCode.PaySUCCESS;
                            returnMaster.result_code = PayCode.PaySUCCESS;
                        }
                        else
                        {
                            // Also reached when KGRefund returned null. Reading responseCode then
                            // throws into the outer catch.
                            returnMaster.return_code = returnkGMaster.responseCode;
                            returnMaster.err_code_des = returnkGMaster.responseMessage;
                        }

                        return returnMaster;
                    case ePayWay.JL:
                        JLBLL.ReturnPayMaster returnJLMaster = JLBLL.JLPayBLL.JLrefund(refundApply);
                        // JLrefund is read once and needs ret_code JLCode00 with status JLCode2. A
                        // null reply throws when the else branch reads ret_code.
                        if (returnJLMaster != null && string.Compare(returnJLMaster.ret_code, JLBLL.JLCode.JLCode00, true) == 0
                            && string.Compare(returnJLMaster.status, JLBLL.JLCode.JLCode2, true) == 0
                            )
                        {
                            returnMaster.return_code = PayCode.PaySUCCESS;
                            returnMaster.result_code = PayCode.PaySUCCESS;
                        }
                        else
                        {
                            returnMaster.return_code = returnJLMaster.ret_code;
                            returnMaster.err_code_des = returnJLMaster.ret_msg;
                        }
                        return returnMaster;
                    case ePayWay.HLTX:
                        HLTXBLL.ReturnHLTXPayMaster returnMaster1 = HLTXBLL.HLTXPayBLL.HLTXrefund(refundApply);
                        // HLTXrefund code HLTXCode0000 with tradeStatus tradeStatusS is done; with
                        // tradeStatusR it is pending.
                        if (returnMaster1 != null && string.Compare(returnMaster1.code, HLTXBLL.HLTXCode.HLTXCode0000, true) == 0
                            && string.Compare(returnMaster1.tradeStatus, HLTXBLL.HLTXCode.tradeStatusS, true) == 0
)
                        {
                            returnMaster.return_code = PayCode.PaySUCCESS;
                            returnMaster.result_code = PayCode.PaySUCCESS;
                        }
                        else if (returnMaster1 != null && string.Compare(returnMaster1.code, HLTXBLL.HLTXCode.HLTXCode0000, true) == 0
    && string.Compare(returnMaster1.tradeStatus, HLTXBLL.HLTXCode.tradeStatusR, true) == 0
)
                        {
                            //退款中，需要查询
                            QueryPayMaster queryMaster = new QueryPayMaster();
                            HLTXBLL.ReturnHLTXPayMaster returnDetailMaster = new HLTXBLL.ReturnHLTXPayMaster();
                            int _len = 0;
                            bool issuccess = false;
                            // Six queries, 5 s apart, about 30 s. Each pass sets PayOrder to the
                            // refund order id and looks it up with HLTXqueryOrder, succeeding on
                            // tradeStatusS.
                            for (int _i = 0; _i <= 5; _i++)
                            {
                                System.Threading.Thread.Sleep(5000);
                                queryMaster.PayOrder = refundApply.RefundOrderID;
                                returnDetailMaster = HLTXBLL.HLTXPayBLL.HLTXqueryOrder(queryMaster);
                                if (returnDetailMaster != null && string.Compare(returnDetailMaster.code, HLTXBLL.HLTXCode.HLTXCode0000, true) == 0
                                    && string.Compare(returnDetailMaster.tradeStatus, HLTXBLL.HLTXCode.tradeStatusS, true) == 0)
                                {
                                    issuccess = true;
                                    break;
                                }
                            }
                            if (issuccess)
                            {
                                returnMaster.return_code = PayCode.PaySUCCESS;
                                returnMaster.result_code = PayCode.PaySUCCESS;
                            }
                            else
                            {
                                // The last reply is read without a null check, so a null reply
                                // throws into the outer catch.
                                returnMaster.return_code = returnDetailMaster.code;
                                returnMaster.err_code_des = returnDetailMaster.message;
                            }
                        }
                        else
                        {
                            // A null refund reply reports the literal Fail as return_code and an
                            // empty description.
                            returnMaster.return_code = returnMaster1 != null ? returnMaster1.code : "Fail";
                            returnMaster.err_code_des = returnMaster1 != null ? returnMaster1.message : string.Empty;
                        }
                        return returnMaster;
                    case ePayWay.JHF:
                        JHFBLL.ReturnJHFPayMaster returnJHFMaster = JHFBLL.JHFPayBLL.Refund(refundApply);
                        // A JHF Refund reply with resp_code and result_code both JHFcode0 is only
                        // an accepted request. The refund is confirmed by the status returned by
                        // QueryRefundOrder.
                        if (returnJHFMaster != null && string.Compare(returnJHFMaster.resp_code, JHFBLL.JHFCode.JHFcode0, true) == 0
                            && string.Compare(returnJHFMaster.result_code, JHFBLL.JHFCode.JHFcode0, true) == 0)
                        {
                            //系统退款中 需要查询
                            JHFBLL.ReturnJHFPayMaster returnJHF = new JHFBLL.ReturnJHFPayMaster();
                            int _len = 0;
                            bool issuccess = false;
                            for (int _i = 0; _i <= 10; _i++)
                            {
                                System.Threading.Thread.Sleep(5000);
                                returnJHF = JHFBLL.JHFPayBLL.QueryRefundOrder(refundApply);
                                // Success needs both codes JHFcode0 plus status JHFstatus6. There
                                // are 11 tries 5 s apart, about 55 s.
                                if (returnJHF != null && string.Compare(returnJHF.resp_code, JHFBLL.JHFCode.JHFcode0, true) == 0
                                    && string.Compare(returnJHF.result_code, JHFBLL.JHFCode.JHFcode0, true) == 0
                                    && string.Compare(returnJHF.status, JHFBLL.JHFCode.JHFstatus6, true) == 0
                                    )
                                {
                                    issuccess = true;
                                    break;
                                }
                            }
                            if (issuccess)
                            {
                                returnMaster.return_code = PayCode.PaySUCCESS;
                                returnMaster.result_code = PayCode.PaySUCCESS;
                            }
                            else
                            {
                                // resp_code and result_code are joined with a comma, as are
                                // resp_msg and result_msg; R and S give "R,S".
                                returnMaster.return_code = returnJHF != null ? returnJHF.resp_code + "," + returnJHF.result_code : string.Empty;
                                returnMaster.err_code_des = returnJHF != null ? returnJHF.resp_msg + "," + returnJHF.result_msg : string.Empty;
                            }
                        }
                        else
                        {
                            // A rejected refund is joined the same way; a null reply reports Fail.
                            returnMaster.return_code = returnJHFMaster != null ? returnJHFMaster.resp_code + "," + returnJHFMaster.result_code : "Fail";
                            returnMaster.err_code_des = returnJHFMaster != null ? returnJHFMaster.resp_msg + "," + returnJHFMaster.result_msg : string.Empty;
                        }
                        return returnMaster;
                    case ePayWay.YLPOS:
                        YLPOSBLL.YLPOSReturnPayMaster returnYLPOSMaster = YLPOSBLL.YLPOSPayBLL.Refund(refundApply);
                        // A YLPOS Refund reply with errCode YLPOSCode00 is accepted and polled
                        // with QueryRefund. The query must also show queryResCode
                        // YLPOSRefundCode00.
                        if (returnYLPOSMaster != null && string.Compare(returnYLPOSMaster.errCode, YLPOSBLL.YLPOSCode.YLPOSCode00, true) == 0)
                        {
                            //系统退款中 需要查询
                            YLPOSBLL.YLPOSReturnQueryMaster returnYLPOS = new YLPOSBLL.YLPOSReturnQueryMaster();
                            int _len = 0;
                            bool issuccess = false;
                            // Up to 11 queries, 5 s apart, about 55 s.
                            for (int _i = 0; _i <= 10; _i++)
                            {
                                System.Threading.Thread.Sleep(5000);
                                returnYLPOS = YLPOSBLL.YLPOSPayBLL.QueryRefund(refundApply);
                                if (returnYLPOS != null && string.Compare(returnYLPOS.errCode, YLPOSBLL.YLPOSCode.YLPOSCode00, true) == 0
                                    && string.Compare(returnYLPOS.queryResCode, YLPOSBLL.YLPOSCode.YLPOSRefundCode00, true) == 0
                                    )
                                {
                                    issuccess = true;
                                    break;
                                }
                            }
                            if (issuccess)
                            {
                                returnMaster.return_code = PayCode.PaySUCCESS;
                                returnMaster.result_code = PayCode.PaySUCCESS;
                            }
                            else
                            {
                                // A timeout joins errCode with queryResCode, and errInfo with
                                // queryResInfo, each pair with a comma.
                                returnMaster.return_code = returnYLPOS != null ? returnYLPOS.errCode + "," + returnYLPOS.queryResCode : string.Empty;
                                returnMaster.err_code_des = returnYLPOS != null ? returnYLPOS.errInfo + "," + returnYLPOS.queryResInfo : string.Empty;
                            }
                        }
                        else
                        {
                            // A null reply gives Fail; otherwise errCode and errInfo pass through.
                            returnMaster.return_code = returnYLPOSMaster != null ? returnYLPOSMaster.errCode : "Fail";
                            returnMaster.err_code_des = returnYLPOSMaster != null ? returnYLPOSMaster.errInfo : string.Empty;
                        }
                        return returnMaster;
                    case ePayWay.WFT:
                        WFTBLL.ReturnWFTPayMaster returnWFTMaster = WFTBLL.WFTPayBLL.WFTrefund(refundApply);
                        // WFTrefund status WFTCode0 is accepted. A query must then show status and
                        // result_code WFTCode0 and refund_status_0 WFTCodeSUCCESS.
                        if (returnWFTMaster != null && string.Compare(returnWFTMaster.status, WFTBLL.WFTCode.WFTCode0, true) == 0)
                        {
                            WFTBLL.ReturnWFTrefundQueryMaster returnWFTMaster1 = new WFTBLL.ReturnWFTrefundQueryMaster();
                            //系统退款中 需要查询
                            int _len = 0;
                            bool issuccess = false;
                            // Up to 11 queries, 5 s apart, about 55 s.
                            for (int _i = 0; _i <= 10; _i++)
                            {
                                System.Threading.Thread.Sleep(5000);
                                returnWFTMaster1 = WFTBLL.WFTPayBLL.WFTrefundquery(refundApply);
                                if (returnWFTMaster1 != null && string.Compare(returnWFTMaster1.status, WFTBLL.WFTCode.WFTCode0, true) == 0
                                    && string.Compare(returnWFTMaster1.result_code, WFTBLL.WFTCode.WFTCode0, true) == 0
                                    && string.Compare(returnWFTMaster1.refund_status_0, WFTBLL.WFTCode.WFTCodeSUCCESS, true) == 0
                                    )
                                {
                                    issuccess = true;
                                    break;
                                }
                            }
                            if (issuccess)
                            {
                                returnMaster.return_code = PayCode.PaySUCCESS;
                                returnMaster.result_code = PayCode.PaySUCCESS;
                            }
                            else
                            {
                                // After the loop, the last query's err_code and err_msg are
                                // reported, or empty strings.
                                returnMaster.return_code = returnWFTMaster1 != null ? returnWFTMaster1.err_code : string.Empty;
                                returnMaster.err_code_des = returnWFTMaster1 != null ? returnWFTMaster1.err_msg : string.Empty;
                            }
                        }
                        else
                        {
                            returnMaster.return_code = returnWFTMaster != null ? returnWFTMaster.err_code : string.Empty;
                            returnMaster.err_code_des = returnWFTMaster != null ? returnWFTMaster.err_msg : string.Empty;
                        }
                        return returnMaster;
                    case ePayWay.NYYHNEW:
                        NYYHNEWBLL.ReturnNYYHNEWPayMaster returnNYYHNEWMaster = NYYHNEWBLL.NYYHNewPayBLL.NYYHNEWRefund(refundApply);
                        // NYYHNEWRefund is read once; Code NYYHNEWCode00 is success.
                        if (returnNYYHNEWMaster != null && string.Compare(returnNYYHNEWMaster.Code, NYYHNEWBLL.NYYHNEWCode.NYYHNEWCode00, true) == 0)
                        {
                            returnMaster.return_code = PayCode.PaySUCCESS;
                            returnMaster.result_code = PayCode.PaySUCCESS;
                        }
                        else
                        {
                            returnMaster.return_code = returnNYYHNEWMaster != null ? returnNYYHNEWMaster.Code : string.Empty;
                            returnMaster.err_code_des = returnNYYHNEWMaster != null ? returnNYYHNEWMaster.Msg : string.Empty;
                        }
                        return returnMaster;
                    case ePayWay.YNNX:
                        YNNXBLL.ReturnPayMaster returnYNNXMaster = YNNXBLL.YNNXPayBLL.YLNXRefund(refundApply);
                        // YNNX needs response.code and subCode YNNXCode000000 with state
                        // YNNXstate0 to start polling. YLNXRefundQuery must then return state
                        // YNNXstate1 with the same two codes.
                        if (returnYNNXMaster != null && returnYNNXMaster.response != null && String.Compare(returnYNNXMaster.response.code, YNNXBLL.YNNXCode.YNNXCode000000, true) == 0
                            && string.Compare(returnYNNXMaster.response.subCode, YNNXBLL.YNNXCode.YNNXCode000000, true) == 0
                            && string.Compare(returnYNNXMaster.response.state, YNNXBLL.YNNXCode.YNNXstate0, true) == 0
                            )
                        {
                            //退款中 需要查询
                            YNNXBLL.ReturnPayMaster returnYNNXMaster1 = new YNNXBLL.ReturnPayMaster();
                            int _len = 0;
                            bool issuccess = false;
                            // Up to 11 queries, 5 s apart, about 55 s.
                            for (int _i = 0; _i <= 10; _i++)
                            {
                                System.Threading.Thread.Sleep(5000);
                                returnYNNXMaster1 = YNNXBLL.YNNXPayBLL.YLNXRefundQuery(refundApply);
                                if (returnYNNXMaster1 != null && returnYNNXMaster1.response != null && string.Compare(returnYNNXMaster1.response.code, YNNXBLL.YNNXCode.YNNXCode000000, true) == 0
                                    && string.Compare(returnYNNXMaster1.response.subCode, YNNXBLL.YNNXCode.YNNXCode000000, true) == 0
                                    && string.Compare(returnYNNXMaster1.response.state, YNNXBLL.YNNXCode.YNNXstate1, true) == 0
                                    )
                                {
                                    issuccess = true;
                                    break;
                                }
                            }
                            if (issuccess)
                            {
                                returnMaster.return_code = PayCode.PaySUCCESS;
                                returnMaster.result_code = PayCode.PaySUCCESS;
                            }
                            else
                            {
                                // From the last query, code and subCode are joined by a comma, and
                                // msg and subMsg likewise.
                                returnMaster.return_code = returnYNNXMaster1 != null && returnYNNXMaster1.response != null ? returnYNNXMaster1.response.code + "," + returnYNNXMaster1.response.subCode : string.Empty;
                                returnMaster.err_code_des = returnYNNXMaster1 != null && returnYNNXMaster1.response != null ? returnYNNXMaster1.response.msg + "," + returnYNNXMaster1.response.subMsg : string.Empty;
                            }
                        }
                        else
                        {
                            // A rejected or null refund reply reports the same joined pairs, or
                            // empty strings.
                            returnMaster.return_code = returnYNNXMaster != null && returnYNNXMaster.response != null ? returnYNNXMaster.response.code + "," + returnYNNXMaster.response.subCode : string.Empty;
                            returnMaster.err_code_des = returnYNNXMaster != null && returnYNNXMaster.response != null ? returnYNNXMaster.response.msg + "," + returnYNNXMaster.response.subMsg : string.Empty;
                        }
                        return returnMaster;
                    case ePayWay.ESXF:
                        ESXFBLL.RetrununifiedOrderClass returnESXFMaster = ESXFBLL.ESXFPayBLL.ESXFRefund(refundApply);
                        if (returnESXFMaster != null)
                        {
                            string retCode = returnESXFMaster.respCode;
                            // ESXFCode0000, ESXFCode0001 and ESXFCode0002 all count as success
                            // without any query. respMsg is copied into both err_code_des and
                            // return_msg.
                            if (string.Compare(retCode, ESXFBLL.ESXFCode.ESXFCode0000, true) == 0
                                || string.Compare(retCode, ESXFBLL.ESXFCode.ESXFCode0001, true) == 0
                                || string.Compare(retCode, ESXFBLL.ESXFCode.ESXFCode0002, true) == 0
                            )
                            {
                                returnMaster.return_code = PayCode.PaySUCCESS;
                                returnMaster.result_code = PayCode.PaySUCCESS;
                                returnMaster.err_code_des = returnESXFMaster.respMsg;
                                returnMaster.return_msg = returnESXFMaster.respMsg;
                            }
                            else
                            {
                                // Any other respCode marks both codes PayPAYERROR and still copies
                                // respMsg into both message fields.
                                returnMaster.return_code = PayCode.PayPAYERROR;
                                returnMaster.result_code = PayCode.PayPAYERROR;
                                returnMaster.err_code_des = returnESXFMaster.respMsg;
                                returnMaster.return_msg = returnESXFMaster.respMsg;
                            }
                        }
                        else
                        {
                            // A null reply gets PayPAYERROR and a fixed message saying the
                            // interface returned nothing.
                            returnMaster.return_code = PayCode.PayPAYERROR;
                            returnMaster.result_code = PayCode.PayPAYERROR;
                            returnMaster.return_msg = "支付接口无返回信息";
                        }
                        return returnMaster;
                    case ePayWay.SMBMP:
                        SMBLL.ReturnRefunding returnsmbMaster = SMBLL.SMPayBLL.SMBMPrefund(refundApply);
                        if (returnsmbMaster != null)
                        {
                            // SMBMPrefund is read once. Code SMPayCodeSUCCESS is success, and
                            // message is copied into both message fields either way.
                            if (string.Compare(returnsmbMaster.code, SMBLL.SMPayCode.SMPayCodeSUCCESS, true) == 0)
                            {
                                returnMaster.return_code = PayCode.PaySUCCESS;
                                returnMaster.result_code = PayCode.PaySUCCESS;
                                returnMaster.err_code_des = returnsmbMaster.message;
                                returnMaster.return_msg = returnsmbMaster.message;
                            }
                            else
                            {
                                returnMaster.return_code = PayCode.PayPAYERROR;
                                returnMaster.result_code = PayCode.PayPAYERROR;
                                returnMaster.err_code_des = returnsmbMaster.message;
                                returnMaster.return_msg = returnsmbMaster.message;
                            }
                        }
                        else
                        {
                            returnMaster.return_code = PayCode.PayPAYERROR;
                            returnMaster.result_code = PayCode.PayPAYERROR;
                            returnMaster.return_msg = "支付接口无返回信息";
                        }
                        return returnMaster;
                    case ePayWay.JC:
                        string rephetorangeStr = JCBLL.OrangePayBLL.JCrefund(refundApply);
                        if (rephetorangeStr != null)
                        {
                            // JCrefund returns text that JsonFile<JCBLL.xml> deserializes into the
                            // xml model. A null deserialization result makes the status read throw
                            // into the outer catch.
                            DrasaRia.Common.JsonFile<JCBLL.xml> reJsonFile = new DrasaRia.Common.JsonFile<JCBLL.xml>();

                            JCBLL.xml returnOrangeMaster = reJsonFile.DeserializeToObject(rephetorangeStr);

                            string orangeStatus = returnOrangeMaster.status;
                            string orangeResult = returnOrangeMaster.result_code;
                            // status and result_code must both equal JCPay0 in string form; then
                            // the refund is checked with JCrefundcheck.
                            if (orangeStatus != null && orangeResult != null
                                && string.Compare(orangeStatus, JCBLL.OrangeCode.JCPay0.ToString(), true) == 0 && string.Compare(orangeResult, JCBLL.OrangeCode.JCPay0.ToString(), true) == 0
                                )
                            {
                                string rephetorangequeryStr = string.Empty;
                                int _len = 0;
                                bool issuccess = false;
                                string orangecheckStatus = string.Empty;
                                string orangecheckstatus = string.Empty;
                                // Six checks, 3 s apart, about 18 s. Success needs status,
                                // result_code and refund_status_0 equal to JCSUCCESS.
                                for (int _i = 0; _i <= 5; _i++)
                                {
                                    System.Threading.Thread.Sleep(3000);
                                    rephetorangequeryStr = JCBLL.OrangePayBLL.JCrefundcheck(refundApply);
                                    DrasaRia.Common.JsonFile<JCBLL.xml> queryHetorangejson = new DrasaRia.Common.JsonFile<JCBLL.xml>();
                                    // A null check reply leaves queryOrangeData null and every
                                    // extracted field null, so that pass simply fails the test.
                                    JCBLL.xml queryOrangeData = rephetorangequeryStr != null ? queryHetorangejson.DeserializeToObject(rephetorangequeryStr) : null;
                                    orangecheckStatus = queryOrangeData != null ? queryOrangeData.status : null;
                                    orangecheckstatus = queryOrangeData != null ? queryOrangeData.result_code : null;
                                    string refund_status_0 = queryOrangeData != null ? queryOrangeData.refund_status_0 : null;

                                    if (string.Compare(orangecheckStatus, JCBLL.OrangeCode.JCPay0.ToString(), true) == 0
                                        && string.Compare(orangecheckstatus, JCBLL.OrangeCode.JCPay0, true) == 0
                                        && string.Compare(refund_status_0, JCBLL.OrangeCode.JCSUCCESS, true) == 0
                                        )
                                    {
                                        issuccess = true;
                                        break;
                                    }
                                }

                                if (issuccess)
                                {
                                    returnMaster.return_code = PayCode.PaySUCCESS;
                                    returnMaster.result_code = PayCode.PaySUCCESS;
                                }
                                else
                                {
                                    // On timeout both reported values are codes. The last
                                    // result_code goes to return_code and the last status to
                                    // err_code_des, each empty when null.
                                    returnMaster.return_code = orangecheckstatus != null ? orangecheckstatus : string.Empty;
                                    returnMaster.err_code_des = orangecheckStatus != null ? orangecheckStatus : string.Empty;
                                }
                            }
                            else
                            {
                                // A rejected refund marks PayPAYERROR, puts err_code in
                                // err_code_des and the reply's message in return_msg.
                                returnMaster.return_code = PayCode.PayPAYERROR;
                                returnMaster.result_code = PayCode.PayPAYERROR;
                                returnMaster.err_code_des = returnOrangeMaster.err_code;
                                returnMaster.return_msg = returnOrangeMaster.message;
                            }
                        }
                        else
                        {
                            returnMaster.return_code = PayCode.PayPAYERROR;
                            returnMaster.result_code = PayCode.PayPAYERROR;
                            returnMaster.return_msg = "退款接口无返回信息";
                        }
                        return returnMaster;
                    //建行
                    case ePayWay.CCB:
                        CCBBLL.returnCCBRefundMaster returnCCBMaster = CCBBLL.CCBPayBLL.CCBRefund(refundApply);
                        if (returnCCBMaster != null)
                        {
                            DrasaRia.Common.JsonFile<CCBBLL.CCBRefundData> jsonCCB = new DrasaRia.Common.JsonFile<CCBBLL.CCBRefundData>();
                            // data is JSON text that is parsed into CCBRefundData only when it is
                            // non-empty. Otherwise the instance is null and the success test
                            // fails.
                            CCBBLL.CCBRefundData instanceCCbRefund = returnCCBMaster.data != "" && !string.IsNullOrEmpty(returnCCBMaster.data) ? jsonCCB.GetInstanceByStr(returnCCBMaster.data) : null;
                            // Success needs code "0" plus busiCode and respCode both "01" in the
                            // parsed data; there is no follow-up query.
                            if (string.Compare(returnCCBMaster.code, "0", true) == 0
                                && instanceCCbRefund != null && string.Compare(instanceCCbRefund.busiCode, "01", true) == 0
                                && string.Compare(instanceCCbRefund.respCode, "01", true) == 0
                                )
                            {
                                returnMaster.return_code = PayCode.PaySUCCESS;
                                returnMaster.result_code = PayCode.PaySUCCESS;
                            }
                            else
                            {
                                // Any other outcome marks PayPAYERROR in both codes with the
                                // reply's msg.
                                returnMaster.return_code = PayCode.PayPAYERROR;
                                returnMaster.result_code = PayCode.PayPAYERROR;
                                returnMaster.err_code_des = returnCCBMaster.msg;
                            }

                        }
                        else
                        {
                            returnMaster.return_code = string.Empty;
                            returnMaster.err_code_des = "退款失败";
                        }
                        return returnMaster;
                    case ePayWay.YZF:
                        YZFBLL.ReturnYZFPayMaster returnZYFMaster = YZFBLL.YZFPayBLL.YZFRefund(refundApply);
                        if (returnZYFMaster != null)
                        {
                            string yzfCode = returnZYFMaster.code;
                            // data is parsed as JSON and refund_status is read from it. A null
                            // token leaves refundState empty, so only the YZFCode20000 path can
                            // still lead to polling.
                            Newtonsoft.Json.Linq.JToken jsonToken = YHFBLL.YHFPayHelper.ReadJSON(returnZYFMaster.data);
                            string refundState = jsonToken != null ? YHFBLL.YHFPayHelper.JSON_SeleteNode(jsonToken, "refund_status") : string.Empty;
                            //退款成功
                            if (string.Compare(yzfCode, YZFBLL.YZFCode.YZFCode10000, true) == 0
                                && string.Compare(refundState, YZFBLL.YZFCode.YZFO_SREFUND_SUCCESS, true) == 0)
                            {
                                returnMaster.return_code = PayCode.PaySUCCESS;
                                returnMaster.result_code = PayCode.PaySUCCESS;
                            }
                            else if (string.Compare(yzfCode, YZFBLL.YZFCode.YZFCode20000, true) == 0
                                || (string.Compare(yzfCode, YZFBLL.YZFCode.YZFCode10000, true) == 0
                               && string.Compare(refundState, YZFBLL.YZFCode.YZFO_SREFUND_INIT, true) == 0)
                               )
                            {
                                //退款中
                                YZFBLL.ReturnYZFPayMaster returnZYFMaster1 = new YZFBLL.ReturnYZFPayMaster();
                                // This path is taken for code YZFCode20000, or for YZFCode10000
                                // with YZFO_SREFUND_INIT; both count as pending.
                                string yzffailCode = string.Empty;
                                string yzffailDes = string.Empty;
                                int _len = 0;
                                bool issuccess = false;
                                // 11 queries 6 s apart, about 66 s. Each must show YZFCode10000
                                // and YZFO_SREFUND_SUCCESS in its data.
                                for (int _i = 0; _i <= 10; _i++)
                                {
                                    System.Threading.Thread.Sleep(6000);
                                    returnZYFMaster1 = YZFBLL.YZFPayBLL.YZFRefundQuery(refundApply);
                                    // The query reply is read without a null check, so a null
                                    // reply throws into the outer catch. code and msg are kept
                                    // from every pass for the timeout report.
                                    string refunStata = YHFBLL.YHFPayHelper.JSON_SeleteNode(YHFBLL.YHFPayHelper.ReadJSON(returnZYFMaster1.data), "refund_status");
                                    yzffailCode = returnZYFMaster1.code;
                                    yzffailDes = returnZYFMaster1.msg;
                                    if (string.Compare(yzffailCode, YZFBLL.YZFCode.YZFCode10000, true) == 0
                                        && string.Compare(refunStata, YZFBLL.YZFCode.YZFO_SREFUND_SUCCESS, true) == 0
                                        )
                                    {
                                        issuccess = true;
                                        break;
                                    }
                                }
                                if (issuccess)
                                {
                                    returnMaster.return_code = PayCode.PaySUCCESS;
                                    returnMaster.result_code = PayCode.PaySUCCESS;
                                }
                                else
                                {
                                    returnMaster.return_code = yzffailCode;
                                    returnMaster.err_code_des = yzffailDes;
                                }
                            }
                            else
                            {
                                // Other codes report the refund reply's code and msg.
                                returnMaster.return_code = returnZYFMaster.code;
                                returnMaster.err_code_des = returnZYFMaster.msg;
                            }

                        }
                        else
                        {
                            returnMaster.return_code = string.Empty;
                            returnMaster.err_code_des = "退款失败";
                        }

                        return returnMaster;
                    case ePayWay.JQB:
                    case ePayWay.YHFZF:
                        // JQB and YHFZF share JQBrefund. Order states JQBorderState0, 1 and 2 all
                        // lead to polling, so even state 2 is confirmed by a query.
                        JQBBLL.ReturnJQBQueryMaster returnJQBMaster = JQBBLL.JQBPayBLL.JQBrefund(refundApply);
                        if (returnJQBMaster != null)
                        {
                            if (string.Compare(returnJQBMaster.code, JQBBLL.JQBCode.JQBcode0, true) == 0 && returnJQBMaster.data != null
                                && (string.Compare(returnJQBMaster.data.State, JQBBLL.JQBCode.JQBorderState0, true) == 0
                                    || string.Compare(returnJQBMaster.data.State, JQBBLL.JQBCode.JQBorderState1, true) == 0
                                    || string.Compare(returnJQBMaster.data.State, JQBBLL.JQBCode.JQBorderState2, true) == 0
                                    ))
                            {
                                JQBBLL.ReturnJQBQueryMaster returnJQBqueryMaster1 = new JQBBLL.ReturnJQBQueryMaster();
                                string retfailCode = string.Empty;
                                string retfailMsg = string.Empty;
                                int _len = 0;
                                bool issuccess = false;
                                // Six queries 6 s apart, about 36 s. Success is code JQBcode0 with
                                // state JQBorderState2.
                                for (int _i = 0; _i <= 5; _i++)
                                {
                                    System.Threading.Thread.Sleep(6000);
                                    returnJQBqueryMaster1 = JQBBLL.JQBPayBLL.JQBrefundquery(refundApply);
                                    if (returnJQBqueryMaster1 != null && returnJQBqueryMaster1.data != null && string.Compare(returnJQBqueryMaster1.code, JQBBLL.JQBCode.JQBcode0, true) == 0
                                        && string.Compare(returnJQBqueryMaster1.data.State, JQBBLL.JQBCode.JQBorderState2, true) == 0
                                        )
                                    {
                                        issuccess = true;
                                        break;
                                    }
                                }
                                if (issuccess)
                                {
                                    returnMaster.return_code = PayCode.PaySUCCESS;
                                    returnMaster.result_code = PayCode.PaySUCCESS;
                                }
                                else
                                {
                                    // On timeout the last query's code and msg are reported, or
                                    // empty strings when it is null.
                                    returnMaster.return_code = returnJQBqueryMaster1 != null ? returnJQBqueryMaster1.code : string.Empty;
                                    returnMaster.err_code_des = returnJQBqueryMaster1 != null ? returnJQBqueryMaster1.msg : string.Empty;
                                }
                            }
                            else
                            {
                                // Other codes or states pass the refund reply's code and msg
                                // through.
                                returnMaster.return_code = returnJQBMaster.code;
                                returnMaster.err_code_des = returnJQBMaster.msg;
                            }
                        }
                        else
                        {
                            returnMaster.return_code = string.Empty;
                            returnMaster.err_code_des = "退款失败";
                        }

                        return returnMaster;
                    case ePayWay.HRT:
                        // Define3 equal to HRTSK, ignoring case, routes to the card refund calls.
                        // Any other value, null included, uses HRTrefund and HRTrefundquery.
                        if (string.Compare(refundApply.Define3, "HRTSK", true) != 0)
                        {

                            HRTBLL.ReturnHRTPayMaster returnHRTMaster = HRTBLL.HRTPayBLL.HRTrefund(refundApply);
                            if (returnHRTMaster != null)
                            {
                                // On the non-card path, status HRTCode0 with orderStatus
                                // HRTstatus3 is done, and HRTstatus4 is pending.
                                if (string.Compare(returnHRTMaster.status, HRTBLL.HRTCode.HRTCode0, true) == 0
                                    && string.Compare(returnHRTMaster.orderStatus, HRTBLL.HRTCode.HRTstatus3, true) == 0
                                    )
                                {
                                    returnMaster.return_code = PayCode.PaySUCCESS;
                                    returnMaster.result_code = PayCode.PaySUCCESS;
                                }
                                else if (string.Compare(returnHRTMaster.status, HRTBLL.HRTCode.HRTCode0, true) == 0
                                    && string.Compare(returnHRTMaster.orderStatus, HRTBLL.HRTCode.HRTstatus4, true) == 0
                                    )
                                {
                                    //退款中
                                    HRTBLL.ReturnHRTPayMaster returnhrt1 = new HRTBLL.ReturnHRTPayMaster();
                                    string retfailMsg = string.Empty;
                                    string retfailCode = string.Empty;
                                    int _len = 0;
                                    bool issuccess = false;
                                    // Six queries 6 s apart, about 36 s. The query's orderStatus
                                    // must reach HRTstatusREFUNDED.
                                    for (int _i = 0; _i <= 5; _i++)
                                    {
                                        System.Threading.Thread.Sleep(6000);
                                        // returnhrt1's orderStatus is read without a null check on
                                        // returnhrt1, so a null query reply throws into the outer
                                        // catch.
                                        returnhrt1 = HRTBLL.HRTPayBLL.HRTrefundquery(refundApply);
                                        if (
                                            string.Compare(returnHRTMaster.status, HRTBLL.HRTCode.HRTCode0, true) == 0
                                            && string.Compare(returnhrt1.orderStatus, HRTBLL.HRTCode.HRTstatusREFUNDED, true) == 0
                                            )
                                        {
                                            issuccess = true;
                                            break;
                                        }
                                    }
                                    if (issuccess)
                                    {
                                        returnMaster.return_code = PayCode.PaySUCCESS;
                                        returnMaster.result_code = PayCode.PaySUCCESS;
                                    }
                                    else
                                    {
                                        // A timeout reports the last query's status and msg.
                                        returnMaster.return_code = returnhrt1 != null ? returnhrt1.status : string.Empty;
                                        returnMaster.err_code_des = returnhrt1 != null ? returnhrt1.msg : string.Empty;
                                    }
                                }
                                else
                                {
                                    // Other states report the refund reply's status and msg.
                                    returnMaster.return_code = returnHRTMaster.status;
                                    returnMaster.err_code_des = returnHRTMaster.msg;
                                }

                            }
                            else
                            {
                                returnMaster.return_code = string.Empty;
                                returnMaster.err_code_des = "退款失败";
                            }
                        }
                        else
                        {
                            // The card path uses other states: HRTstatus0 for done and HRTstatus2
                            // for pending. Its query must return HRTstatus0.
                            HRTBLL.ReturnHRTPayMaster returnHRTMaster = HRTBLL.HRTPayBLL.HRTCardRefund(refundApply);
                            if (returnHRTMaster != null)
                            {
                                if (string.Compare(returnHRTMaster.status, HRTBLL.HRTCode.HRTCode0, true) == 0
                                    && string.Compare(returnHRTMaster.orderStatus, HRTBLL.HRTCode.HRTstatus0, true) == 0
                                    )
                                {
                                    returnMaster.return_code = PayCode.PaySUCCESS;
                                    returnMaster.result_code = PayCode.PaySUCCESS;
                                }
                                else if (string.Compare(returnHRTMaster.status, HRTBLL.HRTCode.HRTCode0, true) == 0
                                    && string.Compare(returnHRTMaster.orderStatus, HRTBLL.HRTCode.HRTstatus2, true) == 0
                                    )
                                {
                                    //退款中
                                    HRTBLL.ReturnHRTPayMaster returnhrt1 = new HRTBLL.ReturnHRTPayMaster();
                                    string retfailMsg = string.Empty;
                                    string retfailCode = string.Empty;
                                    int _len = 0;
                                    bool issuccess = false;
                                    // The card path uses the same six-pass, 6 s schedule as the
                                    // non-card path, about 36 s.
                                    for (int _i = 0; _i <= 5; _i++)
                                    {
                                        System.Threading.Thread.Sleep(6000);
                                        returnhrt1 = HRTBLL.HRTPayBLL.HRTCardRefundQuery(refundApply);
                                        if (
                                            string.Compare(returnHRTMaster.status, HRTBLL.HRTCode.HRTCode0, true) == 0
                                            && string.Compare(returnhrt1.orderStatus, HRTBLL.HRTCode.HRTstatus0, true) == 0
                                            )
                                        {
                                            issuccess = true;
                                            break;
                                        }
                                    }
                                    if (issuccess)
                                    {
                                        returnMaster.return_code = PayCode.PaySUCCESS;
                                        returnMaster.result_code = PayCode.PaySUCCESS;
                                    }
                                    else
                                    {
                                        returnMaster.return_code = returnhrt1 != null ? returnhrt1.status : string.Empty;
                                        returnMaster.err_code_des = returnhrt1 != null ? returnhrt1.msg : string.Empty;
                                    }

                                }
                                else
                                {
                                    returnMaster.return_code = returnHRTMaster.status;
                                    returnMaster.err_code_des = returnHRTMaster.msg;
                                }

                            }
                            else
                            {
                                returnMaster.return_code = string.Empty;
                                returnMaster.err_code_des = "退款失败";
                            }
                        }

                        return returnMaster;
                    case ePayWay.XYYHGF:
                        XYYHBLL.ReturnXYYHQueryMaster returnXYYHGFMaster = XYYHBLL.XYYHPayBLL.XYYHRefund(refundApply);
                        if (returnXYYHGFMaster != null)
                        {
                            // XYYHRefund status and result_code XYYHCode0 mean only that the
                            // request was accepted. The outcome is read from the refund details
                            // returned by XYYHRefundQuery.
                            if (string.Compare(returnXYYHGFMaster.status, XYYHBLL.XYYHCode.XYYHCode0, true) == 0
                            && string.Compare(returnXYYHGFMaster.result_code, XYYHBLL.XYYHCode.XYYHCode0, true) == 0
                            )
                            {
                                //退款中
                                XYYHBLL.ReturnXYYHRefundQueryMaster xyyhReFundquery = new XYYHBLL.ReturnXYYHRefundQueryMaster();
                                string refailCode = string.Empty;
                                string refailMsg = string.Empty;
                                int _len = 0;
                                bool issuccess = false;
                                // Six queries, 6 s apart, about 36 s.
                                for (int _i = 0; _i <= 5; _i++)
                                {
                                    System.Threading.Thread.Sleep(6000);
                                    // The query reply is read without a null check, so a null
                                    // reply throws into the outer catch.
                                    xyyhReFundquery = XYYHBLL.XYYHPayBLL.XYYHRefundQuery(refundApply);
                                    if (string.Compare(xyyhReFundquery.status, XYYHBLL.XYYHCode.XYYHCode0, true) == 0
                                        && string.Compare(xyyhReFundquery.result_code, XYYHBLL.XYYHCode.XYYHCode0, true) == 0
                                        )
                                    {
                                        List<XYYHBLL.RefundDetails> retXYYHFundData = xyyhReFundquery.refundDetails;
                                        if (retXYYHFundData != null)
                                        {
                                            // FindAll keeps every detail whose out_refund_no
                                            // equals this refund's RefundOrderID and whose
                                            // refund_status equals XYYHCodeSUCCESS, and one match
                                            // is enough. These == tests are exact and
                                            // case-sensitive, unlike the string.Compare tests
                                            // elsewhere.
                                            if (retXYYHFundData.FindAll(delegate(XYYHBLL.RefundDetails p)
                                            {
                                                return p.out_refund_no == refundApply.RefundOrderID && p.refund_status == XYYHBLL.XYYHCode.XYYHCodeSUCCESS;
                                            }).Count > 0)
                                            {
                                                issuccess = true;
                                                break;
                                            }
                                        }
                                    }
                                }

                                if (issuccess)
                                {
                                    returnMaster.return_code = PayCode.PaySUCCESS;
                                    returnMaster.result_code = PayCode.PaySUCCESS;
                                }
                                else
                                {
                                    // A timeout reports err_code and msg of the last query.
                                    returnMaster.return_code = xyyhReFundquery != null ? xyyhReFundquery.err_code : string.Empty;
                                    returnMaster.err_code_des = xyyhReFundquery != null ? xyyhReFundquery.msg : string.Empty;
                                }
                            }
                            else
                            {
                                // A rejected refund reports err_code and msg of the refund reply.
                                returnMaster.return_code = returnXYYHGFMaster.err_code;
                                returnMaster.err_code_des = returnXYYHGFMaster.msg;
                            }
                        }
                        else
                        {
                            returnMaster.return_code = string.Empty;
                            returnMaster.err_code_des = "退款失败";
                        }

                        return returnMaster;
                    case ePayWay.SBZF:
                        SBZFBLL.ReturnSBZFPayMaster returnSBZFMaster = SBZFBLL.SBZFPayBLL.SBZFRefund(refundApply);
                        if (returnSBZFMaster != null)
                        {
                            if (string.Compare(returnSBZFMaster.return_code, SBZFBLL.SBZFCode.SBZFSUCCESS, true) == 0)
                            {
                                // SBZF return_code SUCCESS with result_code PAY_SUCCESS or
                                // PAY_IN_PROCESS is polled, so a refund already at PAY_SUCCESS is
                                // still confirmed by a query.
                                if (string.Compare(returnSBZFMaster.result_code, SBZFBLL.SBZFCode.SBZFPAY_SUCCESS, true) == 0
                                    || string.Compare(returnSBZFMaster.result_code, SBZFBLL.SBZFCode.SBZFPAY_IN_PROCESS, true) == 0
                                    )
                                {
                                    SBZFBLL.ReturnSBZFPayMaster returnSBZFMaster1 = new SBZFBLL.ReturnSBZFPayMaster();
                                    string sbzffailCode = string.Empty;
                                    string sbzffailMsg = string.Empty;
                                    int _len = 0;
                                    bool issuccess = false;
                                    // Six queries, 6 s apart, about 36 s.
                                    for (int _i = 0; _i <= 5; _i++)
                                    {
                                        System.Threading.Thread.Sleep(6000);
                                        returnSBZFMaster1 = SBZFBLL.SBZFPayBLL.SBZFRefundQuery(refundApply);
                                        // The query reply's fields are read without a null check,
                                        // so a null reply throws into the outer catch.
                                        if (string.Compare(returnSBZFMaster1.return_code, SBZFBLL.SBZFCode.SBZFSUCCESS, true) == 0
                                            && string.Compare(returnSBZFMaster1.result_code, SBZFBLL.SBZFCode.SBZFPAY_SUCCESS, true) == 0
                                            )
                                        {
                                            issuccess = true;
                                            break;
                                        }
                                    }

                                    if (issuccess)
                                    {
                                        returnMaster.return_code = PayCode.PaySUCCESS;
                                        returnMaster.result_code = PayCode.PaySUCCESS;
                                    }
                                    else
                                    {
                                        returnMaster.return_code = returnSBZFMaster1 != null ? returnSBZFMaster1.return_code : string.Empty;
                                        returnMaster.err_code_des = returnSBZFMaster1 != null ? returnSBZFMaster1.return_msg : string.Empty;
                                    }

                                }
                                else
                                {
                                    // Other result codes report return_code and return_msg of the
                                    // refund reply; the next else does the same for other return
                                    // codes.
                                    returnMaster.return_code = returnSBZFMaster.return_code;
                                    returnMaster.err_code_des = returnSBZFMaster.return_msg;
                                }
                            }
                            else
                            {
                                returnMaster.return_code = returnSBZFMaster.return_code;
                                returnMaster.err_code_des = returnSBZFMaster.return_msg;
                            }
                        }
                        else
                        {
                            returnMaster.return_code = string.Empty;
                            returnMaster.err_code_des = "退款失败";
                        }

                        return returnMaster;
                    case ePayWay.LS:
                        LSBLL.LSPayMaster returnLSMaster = LSBLL.LSPayBLL.LSrefund(refundApply);
                        if (returnLSMaster != null)
                        {
                            // LS needs resp_code and result_code LSCode0, then status LSCode10 or
                            // LSCode11 to start polling. A query succeeds on status LSCode11.
                            if (string.Compare(returnLSMaster.resp_code, LSBLL.LSCode.LSCode0, true) == 0
                                && string.Compare(returnLSMaster.result_code, LSBLL.LSCode.LSCode0, true) == 0)
                            {
                                if (string.Compare(returnLSMaster.status, LSBLL.LSCode.LSCode10, true) == 0
                                    || string.Compare(returnLSMaster.status, LSBLL.LSCode.LSCode11, true) == 0
                                    )
                                {
                                    LSBLL.LSPayMaster returnLSMaster1 = new LSBLL.LSPayMaster();
                                    string lsFailCode = string.Empty;
                                    string lsFailDes = string.Empty;
                                    int _len = 0;
                                    bool issuccess = false;
                                    // Up to 11 queries, 5 s apart, about 55 s.
                                    for (int _i = 0; _i <= 10; _i++)
                                    {
                                        System.Threading.Thread.Sleep(5000);
                                        returnLSMaster1 = LSBLL.LSPayBLL.LSrefundQuery(refundApply);
                                        // Fields of the query reply are read directly, so a null
                                        // reply throws into the outer catch.
                                        if (string.Compare(returnLSMaster1.resp_code, LSBLL.LSCode.LSCode0, true) == 0
                                            && string.Compare(returnLSMaster1.result_code, LSBLL.LSCode.LSCode0, true) == 0
                                            && string.Compare(returnLSMaster1.status, LSBLL.LSCode.LSCode11, true) == 0
                                            )
                                        {
                                            issuccess = true;
                                            break;
                                        }
                                    }

                                    if (issuccess)
                                    {
                                        returnMaster.return_code = PayCode.PaySUCCESS;
                                        returnMaster.result_code = PayCode.PaySUCCESS;
                                    }
                                    else
                                    {
                                        // A timeout reports error_code and error_msg from the last
                                        // query.
                                        returnMaster.return_code = returnLSMaster1 != null ? returnLSMaster1.error_code : string.Empty;
                                        returnMaster.err_code_des = returnLSMaster1 != null ? returnLSMaster1.error_msg : string.Empty;
                                    }

                                }
                                else
                                {
                                    returnMaster.return_code = returnLSMaster.error_code;
                                    returnMaster.err_code_des = returnLSMaster.error_msg;
                                }

                            }
                            else
                            {
                                returnMaster.return_code = returnLSMaster.error_code;
                                returnMaster.err_code_des = returnLSMaster.error_msg;
                            }

                        }
                        else
                        {
                            returnMaster.return_code = string.Empty;
                            returnMaster.err_code_des = "退款失败";
                        }

                        return returnMaster;
                    case ePayWay.BCF:
                        BCFBLL.ReturnBCFPayMaster returnBCFMaster = BCFBLL.BCFPayBLL.BCFRefund(refundApply);
                        // Any BCFRefund reply with content goes to polling; the refund reply's
                        // codes are not checked.
                        if (returnBCFMaster != null && returnBCFMaster.content != null)
                        {
                            BCFBLL.ReturnBCFPayMaster returnBCFMaster1 = new BCFBLL.ReturnBCFPayMaster();
                            string bcffailCode = string.Empty;
                            string bcffailDes = string.Empty;
                            int _len = 0;
                            bool issuccess = false;
                            for (int _i = 0; _i <= 10; _i++)
                            {
                                System.Threading.Thread.Sleep(5000);
                                returnBCFMaster1 = BCFBLL.BCFPayBLL.BCFRefundQuery(refundApply);
                                // A query succeeds on content.returnCode BCFCode and status
                                // BCFStaSUCCESS. There are 11 tries 5 s apart.
                                if (returnBCFMaster1 != null && returnBCFMaster1.content != null
                                    && string.Compare(returnBCFMaster1.content.returnCode, BCFBLL.BCFPayCode.BCFCode, true) == 0
                                    && string.Compare(returnBCFMaster1.content.status, BCFBLL.BCFPayCode.BCFStaSUCCESS, true) == 0
                                    )
                                {
                                    issuccess = true;
                                    break;
                                }
                            }

                            if (issuccess)
                            {
                                returnMaster.return_code = PayCode.PaySUCCESS;
                                returnMaster.result_code = PayCode.PaySUCCESS;
                            }
                            else
                            {
                                returnMaster.return_code = returnBCFMaster1 != null && returnBCFMaster1.content != null ? returnBCFMaster1.content.returnCode : string.Empty;
                                returnMaster.err_code_des = returnBCFMaster1 != null && returnBCFMaster1.content != null ? returnBCFMaster1.content.returnMsg : string.Empty;
                            }

                        }
                        else
                        {
                            // A null reply, or one without content, reports an empty code and a
                            // fixed failure message.
                            returnMaster.return_code = string.Empty;
                            returnMaster.err_code_des = "退款失败";
                        }

                        return returnMaster;
                    case ePayWay.YCF:
                        YCFBLL.YCFReturnQueryMaster returnYCFMaster1 = YCFBLL.YCFPayBLL.YCForderRefund(refundApply);
                        if (returnYCFMaster1 != null)
                        {
                            // Five respCd values, YCFCode9022, 9030, 9607, 0000 and 9998, all send
                            // the refund to polling; no respCd alone counts as final.
                            if (string.Compare(returnYCFMaster1.respCd, YCFBLL.YCFCode.YCFCode9022, true) == 0
                                || string.Compare(returnYCFMaster1.respCd, YCFBLL.YCFCode.YCFCode9030, true) == 0
                                || string.Compare(returnYCFMaster1.respCd, YCFBLL.YCFCode.YCFCode9607, true) == 0
                                || string.Compare(returnYCFMaster1.respCd, YCFBLL.YCFCode.YCFCode0000, true) == 0
                                || string.Compare(returnYCFMaster1.respCd, YCFBLL.YCFCode.YCFCode9998, true) == 0
)
                            {
                                //查询
                                YCFBLL.YCFReturnQueryMaster returnYCFMaster2 = new YCFBLL.YCFReturnQueryMaster();
                                int _len = 0;
                                bool issuccess = false;
                                for (int _i = 0; _i <= 10; _i++)
                                {
                                    System.Threading.Thread.Sleep(5000);
                                    returnYCFMaster2 = YCFBLL.YCFPayBLL.YCFrefundQuery(refundApply);
                                    // A query succeeds on respCd YCFCode0000 with txnSta YCFSta03.
                                    // There are 11 tries 5 s apart.
                                    if (returnYCFMaster2 != null && string.Compare(returnYCFMaster2.respCd, YCFBLL.YCFCode.YCFCode0000, true) == 0
                                        && string.Compare(returnYCFMaster2.txnSta, YCFBLL.YCFCode.YCFSta03, true) == 0
)
                                    {
                                        issuccess = true;
                                        break;
                                    }
                                }

                                if (issuccess)
                                {
                                    returnMaster.return_code = PayCode.PaySUCCESS;
                                    returnMaster.result_code = PayCode.PaySUCCESS;
                                }
                                else
                                {
                                    returnMaster.return_code = returnYCFMaster2 != null ? returnYCFMaster2.respCd : string.Empty;
                                    returnMaster.err_code_des = returnYCFMaster2 != null ? returnYCFMaster2.respDesc : string.Empty;
                                }
                            }
                            else
                            {
                                // Other respCd values report the refund reply's respCd and
                                // respDesc.
                                returnMaster.return_code = returnYCFMaster1.respCd;
                                returnMaster.err_code_des = returnYCFMaster1.respDesc;
                            }
                        }
                        else
                        {
                            // Only a null reply reaches here, so return_code is empty and the
                            // description is the fixed refund-failed text.
                            returnMaster.return_code = returnYCFMaster1 != null ? returnYCFMaster1.respCd : string.Empty;
                            returnMaster.err_code_des = returnYCFMaster1 != null ? returnYCFMaster1.respDesc : "退款失败";
                        }
                        return returnMaster;
                    case ePayWay.ZYZHF:
                        ZYZHFBLL.returnZYZHFPayMaster returnZYZHMaster = ZYZHFBLL.ZYZHFPayBLL.ZYZHFpayRefund(refundApply);
                        // ZYZHF code ZYZFCode0 with data present parses the data string as JSON
                        // into ZYZHFReundData.
                        if (returnZYZHMaster != null && returnZYZHMaster.data != null && string.Compare(returnZYZHMaster.code, ZYZHFBLL.ZYZHFCode.ZYZFCode0, true) == 0)
                        {
                            DrasaRia.Common.JsonFile<ZYZHFBLL.ZYZHFReundData> retJsonFile = new DrasaRia.Common.JsonFile<ZYZHFBLL.ZYZHFReundData>();
                            ZYZHFBLL.ZYZHFReundData retRefund = retJsonFile.GetInstanceByStr(returnZYZHMaster.data);
                            // busiCode and respCode ZYZFCode01 with refundStatus ZYZHFSta4 or
                            // ZYZHFSta6 lead to polling.
                            if (retRefund != null && string.Compare(retRefund.busiCode, ZYZHFBLL.ZYZHFCode.ZYZFCode01, true) == 0
                                && string.Compare(retRefund.respCode, ZYZHFBLL.ZYZHFCode.ZYZFCode01, true) == 0
                                && (string.Compare(retRefund.refundStatus, ZYZHFBLL.ZYZHFCode.ZYZHFSta4, true) == 0 || string.Compare(retRefund.refundStatus, ZYZHFBLL.ZYZHFCode.ZYZHFSta6, true) == 0)
                                )
                            {
                                //退款中
                                ZYZHFBLL.returnZYZHFRefundMaster returnZYZHFMaster1 = new ZYZHFBLL.returnZYZHFRefundMaster();
                                int _len = 0;
                                bool issuccess = false;
                                for (int _i = 0; _i <= 10; _i++)
                                {
                                    System.Threading.Thread.Sleep(5000);
                                    returnZYZHFMaster1 = ZYZHFBLL.ZYZHFPayBLL.ZYZHFRefundQuery(refundApply);
                                    // A query succeeds on fields read straight from the query
                                    // reply: code, busiCode, respCode, and payStatus ZYZHFSta4 as
                                    // the final state. There are 11 tries 5 s apart.
                                    if (returnZYZHFMaster1 != null && string.Compare(returnZYZHFMaster1.code, ZYZHFBLL.ZYZHFCode.ZYZFCode0, true) == 0
                                        && string.Compare(returnZYZHFMaster1.busiCode, ZYZHFBLL.ZYZHFCode.ZYZFCode01, true) == 0
                                        && string.Compare(returnZYZHFMaster1.respCode, ZYZHFBLL.ZYZHFCode.ZYZFCode01, true) == 0
                                        && string.Compare(returnZYZHFMaster1.busiCode, ZYZHFBLL.ZYZHFCode.ZYZFCode01, true) == 0
                                        && string.Compare(returnZYZHFMaster1.payStatus, ZYZHFBLL.ZYZHFCode.ZYZHFSta4, true) == 0
                                        )
                                    {
                                        issuccess = true;
                                        break;

                                    }
                                }

                                if (issuccess)
                                {
                                    returnMaster.return_code = PayCode.PaySUCCESS;
                                    returnMaster.result_code = PayCode.PaySUCCESS;
                                }
                                else
                                {
                                    returnMaster.return_code = returnZYZHFMaster1 != null ? returnZYZHFMaster1.code : string.Empty;
                                    returnMaster.err_code_des = returnZYZHFMaster1 != null ? returnZYZHFMaster1.msg : string.Empty;
                                }


                            }
                        }
                        else
                        {
                            // A non-zero code or missing data reports code and msg, or the fixed
                            // text when the reply is null.
                            returnMaster.return_code = returnZYZHMaster != null ? returnZYZHMaster.code : string.Empty;
                            returnMaster.err_code_des = returnZYZHMaster != null ? returnZYZHMaster.msg : "退款失敗";
                        }

                        return returnMaster;
                    case ePayWay.NXYJH:
                        NXYJHZF.NXYJHReturnPayMaster<NXYJHZF.NXYJHReturnData> returnNXYJHMaster = NXYJHZF.NXYJHPayBLL.NXYJOpenRefund(refundApply);
                        if (returnNXYJHMaster != null)
                        {
                            // NXYJH needs data and return_code NXYJHCode0000. refund_state
                            // REFUNDED or REFUNDING both lead to polling, which accepts only
                            // REFUNDED.
                            if (returnNXYJHMaster.data != null && string.Compare(returnNXYJHMaster.return_code, NXYJHZF.NXYJHCode.NXYJHCode0000, true) == 0)
                            {
                                if (string.Compare(returnNXYJHMaster.data.refund_state, NXYJHZF.NXYJHCode.NXYJHStateREFUNDED, true) == 0
                                    || string.Compare(returnNXYJHMaster.data.refund_state, NXYJHZF.NXYJHCode.NXYJHStateREFUNDING, true) == 0
                                    )
                                {
                                    //退款中
                                    NXYJHZF.NXYJHReturnPayMaster<NXYJHZF.NXYJHReturnData> returnNXYJHMaster1 = new NXYJHZF.NXYJHReturnPayMaster<NXYJHZF.NXYJHReturnData>();
                                    int _len = 0;
                                    bool issuccess = false;
                                    // Up to 11 queries, 5 s apart, about 55 s.
                                    for (int _i = 0; _i <= 10; _i++)
                                    {
                                        System.Threading.Thread.Sleep(5000);
                                        returnNXYJHMaster1 = NXYJHZF.NXYJHPayBLL.NXYJOpenRefundQuery(refundApply);
                                        if (returnNXYJHMaster1 != null && returnNXYJHMaster1.data != null && string.Compare(returnNXYJHMaster1.return_code, NXYJHZF.NXYJHCode.NXYJHCode0000, true) == 0
                                            && string.Compare(returnNXYJHMaster1.data.refund_state, NXYJHZF.NXYJHCode.NXYJHStateREFUNDED, true) == 0
                                            )
                                        {
                                            issuccess = true;
                                            break;
                                        }
                                    }

                                    if (issuccess)
                                    {
                                        returnMaster.return_code = PayCode.PaySUCCESS;
                                        returnMaster.result_code = PayCode.PaySUCCESS;
                                    }
                                    else
                                    {
                                        returnMaster.return_code = returnNXYJHMaster1 != null ? returnNXYJHMaster1.return_code : string.Empty;
                                        returnMaster.err_code_des = returnNXYJHMaster1 != null ? returnNXYJHMaster1.return_msg : string.Empty;
                                    }

                                }
                                else
                                {
                                    // Every non-polling failure in this branch reports an empty
                                    // code with the fixed refund-failed text and no gateway
                                    // detail.
                                    returnMaster.return_code = string.Empty;
                                    returnMaster.err_code_des = "退款失败";
                                }
                            }
                            else
                            {
                                returnMaster.return_code = string.Empty;
                                returnMaster.err_code_des = "退款失败";
                            }
                        }
                        else
                        {
                            returnMaster.return_code = string.Empty;
                            returnMaster.err_code_des = "退款失败";
                        }
                        return returnMaster;
                    case ePayWay.HSM:

                        HSMBLL.HSMPayMaster<HSMBLL.HSMRefundData> returnHSMMaster = HSMBLL.HSMPayBLL.HSMrefundApply(refundApply);
                        if (returnHSMMaster != null)
                        {
                            // HSM code HSMCode200 with data starts polling keyed by the gateway's
                            // transRefundNo.
                            if (returnHSMMaster.data != null && string.Compare(returnHSMMaster.code, HSMBLL.HSMCode.HSMCode200, true) == 0)
                            {
                                HSMBLL.HSMPayMaster<HSMBLL.HSMRefundQueryData> retuenHSMMaster = new HSMBLL.HSMPayMaster<HSMBLL.HSMRefundQueryData>();
                                int i3 = 0;
                                bool isSuccess = false;
                                for (int i = 0; i <= 10; i++)
                                {
                                    // refundApply.orderID is overwritten with transRefundNo on
                                    // each pass before HSMrefundQuery. The caller's
                                    // RefundApplyMaster keeps that value after the method returns.
                                    refundApply.orderID = returnHSMMaster.data.transRefundNo;
                                    System.Threading.Thread.Sleep(5000);

                                    retuenHSMMaster = HSMBLL.HSMPayBLL.HSMrefundQuery(refundApply);
                                    // A query succeeds on code HSMCode200 and refundStatus
                                    // HSMRefundStatus3. There are 11 tries 5 s apart.
                                    if (retuenHSMMaster != null && retuenHSMMaster.data != null && string.Compare(retuenHSMMaster.code, HSMBLL.HSMCode.HSMCode200, true) == 0
                                        && string.Compare(retuenHSMMaster.data.refundStatus, HSMBLL.HSMCode.HSMRefundStatus3, true) == 0)
                                    {
                                        isSuccess = true;
                                        break;

                                    }
                                }

                                if (isSuccess)
                                {
                                    returnMaster.return_code = PayCode.PaySUCCESS;
                                    returnMaster.result_code = PayCode.PaySUCCESS;
                                }
                                else
                                {
                                    returnMaster.return_code = retuenHSMMaster != null ? retuenHSMMaster.code : string.Empty;
                                    // A timeout reports the last code and the resultMsg inside its
                                    // data.
                                    returnMaster.err_code_des = retuenHSMMaster != null && retuenHSMMaster.data != null ? retuenHSMMaster.data.resultMsg : string.Empty;
                                }

                            }
                            else
                            {
                                // A rejected refund reports the reply's code plus the fixed
                                // failure text.
                                returnMaster.return_code = returnHSMMaster.code;
                                returnMaster.err_code_des = "退款失败";
                            }
                        }
                        else
                        {
                            returnMaster.return_code = string.Empty;
                            returnMaster.err_code_des = "退款失败";
                        }
                        return returnMaster;
                    case ePayWay.JBK:
                        JBKBLL.JBKReturnRefundMaster returnJBKMaster = JBKBLL.JBKPayBLL.JBKRefundOrder(refundApply);
                        if (returnJBKMaster != null)
                        {
                            // JBK result true with refundState JBKOrderState9, 10 or 15 goes to
                            // polling, which accepts only JBKOrderState10.
                            if (returnJBKMaster.result
                                && (string.Compare(returnJBKMaster.refundState, JBKBLL.JBKCode.JBKOrderState9, true) == 0
                                    || string.Compare(returnJBKMaster.refundState, JBKBLL.JBKCode.JBKOrderState10, true) == 0
                                    || string.Compare(returnJBKMaster.refundState, JBKBLL.JBKCode.JBKOrderState15, true) == 0
                                  ))
                            {
                                //处理中
                                JBKBLL.JBKReturnRefundMaster returnJBKMaster1 = new JBKBLL.JBKReturnRefundMaster();
                                int _len = 0;
                                bool issuccess = false;
                                // Up to 11 queries, 5 s apart, about 55 s.
                                for (int _i = 0; _i <= 10; _i++)
                                {
                                    System.Threading.Thread.Sleep(5000);
                                    returnJBKMaster1 = JBKBLL.JBKPayBLL.JBKQueryRefund(refundApply);
                                    if (returnJBKMaster1 != null && returnJBKMaster1.result && string.Compare(returnJBKMaster1.refundState, JBKBLL.JBKCode.JBKOrderState10, true) == 0
)
                                    {
                                        issuccess = true;
                                        break;
                                    }
                                }
                                if (issuccess)
                                {
                                    returnMaster.return_code = PayCode.PaySUCCESS;
                                    returnMaster.result_code = PayCode.PaySUCCESS;
                                }
                                else
                                {
                                    returnMaster.return_code = returnJBKMaster1 != null ? returnJBKMaster1.refundState : string.Empty;
                                    returnMaster.err_code_des = returnJBKMaster1 != null ? returnJBKMaster1.message : string.Empty;
                                }
                            }
                            else
                            {
                                // return_code concatenates refundState and message with no
                                // separator, so a state S and message M give "SM".
                                returnMaster.return_code = returnJBKMaster.refundState + returnJBKMaster.message;
                                returnMaster.err_code_des = "退款失败";
                            }
                        }
                        else
                        {
                            returnMaster.return_code = string.Empty;
                            returnMaster.err_code_des = "退款失败";
                        }
                        return returnMaster;

                    case ePayWay.YGZXFJ:

                        // Progress lines go to TLog before and after the call; the second one
                        // records sub_code and msg of a non-null reply.
                        TLog.Log.SaveLogOnlinePay("YGZXFJ支付方式开始退款");
                        YGZXFJBLL.YGZXFJReturnDataMaster ygzxfjReturnMaster = YGZXFJBLL.YGZXFJPayBLL.tradeRefund(refundApply);
                        if (ygzxfjReturnMaster != null)
                        {
                            TLog.Log.SaveLogOnlinePay("YGZXFJ支付方式开始退款结果" + ygzxfjReturnMaster.sub_code + "  MSG:" + ygzxfjReturnMaster.msg);
                            string retYgzxfCode = ygzxfjReturnMaster.code;
                            string retYgzxfSubcode = ygzxfjReturnMaster.sub_code;

                            string retygzxfMsg = ygzxfjReturnMaster.msg;
                            // Success needs code "200" and a sub_code equal to
                            // SMBLL.SMPayCode.SMPayCodeSUCCESS, a constant taken from the SM
                            // gateway's code class. A fixed success text fills both message
                            // fields.
                            if (string.Compare(retYgzxfCode, "200", true) == 0 && string.Compare(retYgzxfSubcode, SMBLL.SMPayCode.SMPayCodeSUCCESS, true) == 0
                                )
                            {
                                returnMaster.return_code = PayCode.PaySUCCESS;
                                returnMaster.result_code = PayCode.PaySUCCESS;
                                returnMaster.err_code_des = "退款成功";
                                returnMaster.return_msg = "退款成功";
                            }
                            else
                            {
                                // Any other code marks PayPAYERROR and copies msg into both
                                // message fields.
                                returnMaster.return_code = PayCode.PayPAYERROR;
                                returnMaster.result_code = PayCode.PayPAYERROR;
                                returnMaster.err_code_des = retygzxfMsg;
                                returnMaster.return_msg = retygzxfMsg;
                            }

                        }
                        else
                        {
                            returnMaster.return_code = PayCode.PayPAYERROR;
                            returnMaster.result_code = PayCode.PayPAYERROR;
                            returnMaster.return_msg = "支付接口无返回信息";
                        }

                        return returnMaster;
                    case ePayWay.SQBPOS:
                        SQBPOSBLL.SQBPOSReturnPayMaster returnSQBPOSMaster = SQBPOSBLL.SQBPOSPayBLL.SQBPOSrefund(refundApply);
                        // SQBPOS takes the refund for polling when body.result_code is
                        // SQBPOSCode200 and biz_response.result_code is SQBPOSCode200 or the
                        // literal 33000.
                        if (returnSQBPOSMaster != null && returnSQBPOSMaster.response != null
                            && returnSQBPOSMaster.response != null && returnSQBPOSMaster.response.body != null
                            && returnSQBPOSMaster.response.body.biz_response != null
                            && string.Compare(returnSQBPOSMaster.response.body.result_code, SQBPOSBLL.SQBPOSCode.SQBPOSCode200, true) == 0)
                        {
                            if (string.Compare(returnSQBPOSMaster.response.body.biz_response.result_code, SQBPOSBLL.SQBPOSCode.SQBPOSCode200, true) == 0
                                || string.Compare(returnSQBPOSMaster.response.body.biz_response.result_code, "33000", true) == 0
                                )
                            {
                                SQBPOSBLL.SQBPOSReturnPayMaster returnSQBPOSMaster1 = new SQBPOSBLL.SQBPOSReturnPayMaster();
                                int _len = 0;
                                bool issuccess = false;
                                // _i from 0 through 16 gives 17 queries with 8 s sleeps, about 136
                                // s, the longest wait in the method.
                                for (int _i = 0; _i <= 16; _i++)
                                {
                                    System.Threading.Thread.Sleep(8000);
                                    // Each query builds a new QueryPayMaster with the device
                                    // number and the refund order id.
                                    returnSQBPOSMaster1 = SQBPOSBLL.SQBPOSPayBLL.SQBPOSquery(new QueryPayMaster { DeviceNo = refundApply.DeviceNo, PayOrder = refundApply.RefundOrderID });
                                    if (returnSQBPOSMaster1 != null && returnSQBPOSMaster1.response != null
                                        && returnSQBPOSMaster1.response.body != null && returnSQBPOSMaster1.response.body.biz_response != null
                                        && returnSQBPOSMaster1.response.body.biz_response.data != null && returnSQBPOSMaster1.response.body.biz_response.data.tenders != null
                                        && returnSQBPOSMaster1.response.body.biz_response.data.tenders.Count > 0
                                        && string.Compare(returnSQBPOSMaster1.response.body.result_code, SQBPOSBLL.SQBPOSCode.SQBPOSCode200, true) == 0
                                        && string.Compare(returnSQBPOSMaster1.response.body.biz_response.result_code, SQBPOSBLL.SQBPOSCode.SQBPOSCode200, true) == 0
                                        )
                                    {
                                        // Only the first tender's pay_status is examined.
                                        // SQBPOSStatus5 ends the loop as success, SQBPOSStatus6
                                        // ends it early as a failure, and any other status keeps
                                        // polling.
                                        if (string.Compare(returnSQBPOSMaster1.response.body.biz_response.data.tenders[0].pay_status, SQBPOSBLL.SQBPOSCode.SQBPOSStatus5, true) == 0)
                                        {
                                            issuccess = true;
                                            break;
                                        }
                                        else if (string.Compare(returnSQBPOSMaster1.response.body.biz_response.data.tenders[0].pay_status, SQBPOSBLL.SQBPOSCode.SQBPOSStatus6, true) == 0)
                                        {
                                            issuccess = false;
                                            break;
                                        }

                                    }

                                }

                                if (issuccess)
                                {
                                    returnMaster.return_code = PayCode.PaySUCCESS;
                                    returnMaster.result_code = PayCode.PaySUCCESS;
                                }
                                else
                                {
                                    // Failure or timeout gives an empty code and a fixed message
                                    // pointing to the payment log.
                                    returnMaster.return_code = string.Empty;
                                    returnMaster.err_code_des = "退款失败,详细见支付日志";
                                }


                            }
                        }
                        return returnMaster;
                    case ePayWay.WFTZF:
                        WFTZFBLL.ReturnWFTZFPayMaster returnWFTMaster2 = WFTZFBLL.WFTZFPayBLL.WFTZFrefund(refundApply);
                        if (returnWFTMaster2 != null)
                        {
                            // WFTZF return_code SUCCESS with result_code SUCCESS or PAYING leads
                            // to polling of WFTZFrefund_query.
                            if (string.Compare(returnWFTMaster2.return_code, WFTZFBLL.WFTZFCode.WFTZFCodeSUCCESS, true) == 0
                                && (string.Compare(returnWFTMaster2.result_code, WFTZFBLL.WFTZFCode.WFTZFresuCodeSUCCESS, true) == 0
                                    || string.Compare(returnWFTMaster2.result_code, WFTZFBLL.WFTZFCode.WFTZFresuCodePAYING, true) == 0
                                    ))
                            {
                                WFTZFBLL.ReturnWFTZFPayMaster returnWFTMaster3 = new WFTZFBLL.ReturnWFTZFPayMaster();
                                int _len = 0;
                                bool issuccess = false;
                                // Up to 11 queries, 5 s apart, about 55 s. A query needs
                                // return_code SUCCESS and result_code SUCCESS.
                                for (int _i = 0; _i <= 10; _i++)
                                {
                                    System.Threading.Thread.Sleep(5000);
                                    returnWFTMaster3 = WFTZFBLL.WFTZFPayBLL.WFTZFrefund_query(refundApply);
                                    if (returnWFTMaster3 != null
                                        && string.Compare(returnWFTMaster3.return_code, WFTZFBLL.WFTZFCode.WFTZFCodeSUCCESS, true) == 0
                                        && string.Compare(returnWFTMaster3.result_code, WFTZFBLL.WFTZFCode.WFTZFresuCodeSUCCESS, true) == 0
                                        )
                                    {
                                        issuccess = true;
                                        break;
                                    }
                                }

                                if (issuccess)
                                {
                                    returnMaster.return_code = PayCode.PaySUCCESS;
                                    returnMaster.result_code = PayCode.PaySUCCESS;
                                }
                                else
                                {
                                    returnMaster.return_code = returnWFTMaster3 != null ? returnWFTMaster3.return_code : string.Empty;
                                    // return_msg is URL-decoded before it is stored.
                                    returnMaster.err_code_des = returnWFTMaster3 != null ? System.Web.HttpUtility.UrlDecode(returnWFTMaster3.return_msg) : string.Empty;
                                }
                            }
                            else
                            {
                                // A rejected refund concatenates return_code and the decoded
                                // return_msg with no separator into return_code; err_code_des gets
                                // the fixed failure text.
                                returnMaster.return_code = returnWFTMaster2.return_code + System.Web.HttpUtility.UrlDecode(returnWFTMaster2.return_msg);
                                returnMaster.err_code_des = "退款失败";
                            }
                        }
                        else
                        {
                            returnMaster.return_code = string.Empty;
                            returnMaster.err_code_des = "退款失败";
                        }


                        return returnMaster;
                    case ePayWay.LSY:
                        LSYBLL.ReturnLSYRefundMaster returnLSXFMaster = LSYBLL.LSYPayBLL.LSYrefund(refundApply);
                        if (returnLSXFMaster != null)
                        {
                            // LSY return_code SUCCESS with PAY_IN_PROCESS or PAY_SUCCESS leads to
                            // polling.
                            if (string.Compare(returnLSXFMaster.return_code, LSYBLL.LSYCode.LSYCodeSUCCESS, true) == 0
                                && (string.Compare(returnLSXFMaster.result_code, LSYBLL.LSYCode.LSYresPAY_IN_PROCESS, true) == 0
                                    || string.Compare(returnLSXFMaster.result_code, LSYBLL.LSYCode.LSYresPAY_SUCCESS, true) == 0
                                    ))
                            {
                                LSYBLL.ReturnLSYRefundMaster returnLSXFMaster1 = new LSYBLL.ReturnLSYRefundMaster();
                                // refundApply.orderID is replaced by the gateway's refund_no
                                // before querying and stays changed on the caller's object.
                                refundApply.orderID = returnLSXFMaster.refund_no;
                                int _len = 0;
                                bool issuccess = false;
                                for (int _i = 0; _i <= 10; _i++)
                                {
                                    System.Threading.Thread.Sleep(5000);
                                    // The query function in LSYPayBLL is WFTZFrefund_query.
                                    // Success needs return_code SUCCESS and result_code
                                    // PAY_SUCCESS, with up to 11 tries 5 s apart.
                                    returnLSXFMaster1 = LSYBLL.LSYPayBLL.WFTZFrefund_query(refundApply);
                                    if (returnLSXFMaster1 != null
                                        && string.Compare(returnLSXFMaster1.return_code, LSYBLL.LSYCode.LSYCodeSUCCESS, true) == 0
                                        && string.Compare(returnLSXFMaster1.result_code, LSYBLL.LSYCode.LSYresPAY_SUCCESS, true) == 0
                                        )
                                    {
                                        issuccess = true;
                                        break;
                                    }
                                }

                                if (issuccess)
                                {
                                    returnMaster.return_code = PayCode.PaySUCCESS;
                                    returnMaster.result_code = PayCode.PaySUCCESS;
                                }
                                else
                                {
                                    returnMaster.return_code = returnLSXFMaster1 != null ? returnLSXFMaster1.return_code : string.Empty;
                                    returnMaster.err_code_des = returnLSXFMaster1 != null ? returnLSXFMaster1.return_msg : string.Empty;
                                }
                            }
                            else
                            {
                                // A rejected refund concatenates return_code and return_msg with
                                // no separator, and err_code_des gets the fixed failure text.
                                returnMaster.return_code = returnLSXFMaster.return_code + returnLSXFMaster.return_msg;
                                returnMaster.err_code_des = "退款失败";
                            }
                        }
                        else
                        {
                            returnMaster.return_code = string.Empty;
                            returnMaster.err_code_des = "退款失败";
                        }
                        return returnMaster;
                    case ePayWay.FHB:
                        FHBBLL.FHBPayMaster<FHBBLL.FHBRefundData> returnFHBMaster = FHBBLL.FHBPayBLL.FHBrefundApply(refundApply);
                        if (returnFHBMaster != null)
                        {
                            // FHB follows the same flow as HSM, and its code and refund-status
                            // tests use HSMBLL.HSMCode constants.
                            if (returnFHBMaster.data != null && string.Compare(returnFHBMaster.code, HSMBLL.HSMCode.HSMCode200, true) == 0)
                            {
                                FHBBLL.FHBPayMaster<FHBBLL.FHBRefundQueryData> retuenFHBMaster = new FHBBLL.FHBPayMaster<FHBBLL.FHBRefundQueryData>();
                                int i3 = 0;
                                bool isSuccess = false;
                                for (int i = 0; i <= 10; i++)
                                {
                                    // orderID on the caller's RefundApplyMaster is set to
                                    // transRefundNo on each pass, as in the HSM branch.
                                    refundApply.orderID = returnFHBMaster.data.transRefundNo;
                                    System.Threading.Thread.Sleep(5000);

                                    retuenFHBMaster = FHBBLL.FHBPayBLL.FHBrefundQuery(refundApply);
                                    if (retuenFHBMaster != null && retuenFHBMaster.data != null && string.Compare(retuenFHBMaster.code, HSMBLL.HSMCode.HSMCode200, true) == 0
                                        && string.Compare(retuenFHBMaster.data.refundStatus, HSMBLL.HSMCode.HSMRefundStatus3, true) == 0)
                                    {
                                        isSuccess = true;
                                        break;
                                    }
                                }

                                if (isSuccess)
                                {
                                    returnMaster.return_code = PayCode.PaySUCCESS;
                                    returnMaster.result_code = PayCode.PaySUCCESS;
                                }
                                else
                                {
                                    returnMaster.return_code = retuenFHBMaster != null ? retuenFHBMaster.code : string.Empty;
                                    returnMaster.err_code_des = retuenFHBMaster != null && retuenFHBMaster.data != null ? retuenFHBMaster.data.resultMsg : string.Empty;
                                }
                            }
                            else
                            {
                                returnMaster.return_code = returnFHBMaster.code;
                                returnMaster.err_code_des = "退款失败";
                            }
                        }
                        else
                        {
                            returnMaster.return_code = string.Empty;
                            returnMaster.err_code_des = "退款失败";
                        }

                        return returnMaster;
                    case ePayWay.KLXFJ:
                        TLog.Log.SaveLogOnlinePay("KLXFJ支付方式开始退款");
                        KLXFJBLL.KLXFJReturnMaster returnKLXFJMaster = KLXFJBLL.KLXFJPayBLL.tradeRefund(refundApply);
                        if (returnKLXFJMaster != null)
                        {
                            TLog.Log.SaveLogOnlinePay("KLXFJ支付方式开始退货结果" + returnKLXFJMaster.code + "  ,Data:" + returnKLXFJMaster.data.data + ",code:" + returnKLXFJMaster.data.code + ",MSG:" + returnKLXFJMaster.data.msg);
                            string retKLfxfCode = returnKLXFJMaster.code;
                            // A null data part gives sub code "1", which never equals "0", so such
                            // a reply always falls to the failure branch with a fixed no-result
                            // message.
                            string retKLsubcode = returnKLXFJMaster.data != null ? returnKLXFJMaster.data.code : "1";

                            string retKLMsg = returnKLXFJMaster.data != null ? returnKLXFJMaster.data.msg : "未返回结果";

                            // Success needs code KLXFJSUCCESS and sub code "0"; a fixed success
                            // text fills both message fields.
                            if (string.Compare(retKLfxfCode, KLXFJBLL.KLXFJPayCode.KLXFJSUCCESS, true) == 0 && string.Compare(retKLsubcode, "0", true) == 0
                                )
                            {
                                returnMaster.return_code = PayCode.PaySUCCESS;
                                returnMaster.result_code = PayCode.PaySUCCESS;
                                returnMaster.err_code_des = "退款成功";
                                returnMaster.return_msg = "退款成功";
                            }
                            else
                            {
                                returnMaster.return_code = PayCode.PayPAYERROR;
                                returnMaster.result_code = PayCode.PayPAYERROR;
                                returnMaster.err_code_des = retKLMsg;
                                returnMaster.return_msg = retKLMsg;
                            }

                        }
                        else
                        {
                            returnMaster.return_code = PayCode.PayPAYERROR;
                            returnMaster.result_code = PayCode.PayPAYERROR;
                            returnMaster.return_msg = "支付接口无返回信息";
                        }

                        return returnMaster;
                    case ePayWay.ZFNH:

                        ZFNHBLL.returnZFNHPayMaster returnZFNHMaster = ZFNHBLL.ZFNHPayBLL.ZFNHRefund(refundApply);
                        if (returnZFNHMaster != null)
                        {
                            // ZFNH code ZFNHCode200 or ZFNHCode201 leads to polling. A query must
                            // return ZFNHCode200.
                            if (string.Compare(returnZFNHMaster.code, ZFNHBLL.ZFNHCode.ZFNHCode200, true) == 0
                                || string.Compare(returnZFNHMaster.code, ZFNHBLL.ZFNHCode.ZFNHCode201, true) == 0)
                            {
                                ZFNHBLL.returnZFNHPayMaster returnZFNH1 = new ZFNHBLL.returnZFNHPayMaster();
                                int _len = 0;
                                bool issuccess = false;
                                // Up to 11 queries, 5 s apart, about 55 s.
                                for (int _i = 0; _i <= 10; _i++)
                                {
                                    System.Threading.Thread.Sleep(5000);
                                    returnZFNH1 = ZFNHBLL.ZFNHPayBLL.ZFNHRefundQuery(refundApply);
                                    if (returnZFNH1 != null && string.Compare(returnZFNH1.code, ZFNHBLL.ZFNHCode.ZFNHCode200, true) == 0
)
                                    {
                                        issuccess = true;
                                        break;

                                    }
                                }

                                if (issuccess)
                                {
                                    returnMaster.return_code = PayCode.PaySUCCESS;
                                    returnMaster.result_code = PayCode.PaySUCCESS;
                                }
                                else
                                {
                                    // A timeout reports the last query's code and message.
                                    returnMaster.return_code = returnZFNH1 != null ? returnZFNH1.code : string.Empty;
                                    returnMaster.err_code_des = returnZFNH1 != null ? returnZFNH1.message : string.Empty;
                                }
                            }

                            else
                            {
                                returnMaster.return_code = returnZFNHMaster.code;
                                returnMaster.err_code_des = returnZFNHMaster.message;
                            }

                        }
                        else
                        {
                            returnMaster.return_code = string.Empty;
                            returnMaster.err_code_des = "退款失败";
                        }
                        return returnMaster;
                    case ePayWay.GTJX:
                        GTJXBLL.GTJXReturnPayMaster returnGTJXMaster = GTJXBLL.GTJXPayBLL.GTJXRefund(refundApply);
                        if (returnGTJXMaster != null)
                        {
                            // GTJX retCode SUCCESS with trxStatus GTJXStatus201 is pending. The
                            // query must reach GTJXStatus202.
                            if (string.Compare(returnGTJXMaster.retCode, GTJXBLL.GTJXCode.GTJXCodeSUCCESS, true) == 0
                                && string.Compare(returnGTJXMaster.trxStatus, GTJXBLL.GTJXCode.GTJXStatus201, true) == 0
                                )
                            {
                                //退款中需要查询 
                                QueryPayMaster queryMaster = new QueryPayMaster();
                                GTJXBLL.GTJXReturnPayMaster returnGTJXMaster1 = new GTJXBLL.GTJXReturnPayMaster();
                                // The query carries PayWay "GTJX" and the refund order id as
                                // PayOrder.
                                queryMaster.PayWay = "GTJX";
                                queryMaster.PayOrder = refundApply.RefundOrderID;
                                int _len = 0;
                                bool isSuccess = false;
                                // 11 queries with 7 s sleeps, about 77 s.
                                for (int _i = 0; _i <= 10; _i++)
                                {
                                    System.Threading.Thread.Sleep(7000);
                                    returnGTJXMaster1 = GTJXBLL.GTJXPayBLL.GTJXQueryOrder(queryMaster);
                                    if (returnGTJXMaster1 != null && string.Compare(returnGTJXMaster1.retCode, GTJXBLL.GTJXCode.GTJXCodeSUCCESS, true) == 0
                                        && string.Compare(returnGTJXMaster1.trxStatus, GTJXBLL.GTJXCode.GTJXStatus202, true) == 0
)
                                    {
                                        isSuccess = true;
                                        break;
                                    }
                                }

                                if (isSuccess)
                                {
                                    returnMaster.return_code = PayCode.PaySUCCESS;
                                    returnMaster.result_code = PayCode.PaySUCCESS;
                                }
                                else
                                {
                                    returnMaster.return_code = returnGTJXMaster1 != null ? returnGTJXMaster1.retCode : string.Empty;
                                    returnMaster.err_code_des = returnGTJXMaster1 != null ? returnGTJXMaster1.retMsg : string.Empty;
                                }
                            }
                            else
                            {
                                // Other statuses report retCode and retMsg of the refund reply.
                                returnMaster.return_code = returnGTJXMaster.retCode;
                                returnMaster.err_code_des = returnGTJXMaster.retMsg;
                            }
                        }
                        else
                        {
                            returnMaster.return_code = string.Empty;
                            returnMaster.err_code_des = "退款失败";
                        }

                        return returnMaster;
                    case ePayWay.WGJ:
                        WGJBLL.WGJPayMaster<WGJBLL.WGJReturnOrderMaster> returnWGJMaster = WGJBLL.WGJPayBLL.WGJRefund(refundApply);
                        if (returnWGJMaster != null)
                        {
                            // WGJ code WGJCode0102 with data is pending and polled; code
                            // WGJCode0101 with data is immediate success.
                            if (returnWGJMaster.Data != null && string.Compare(returnWGJMaster.code, WGJBLL.WGJCode.WGJCode0102, true) == 0)
                            {
                                WGJBLL.WGJPayMaster<WGJBLL.WGJReturnOrderMaster> returnWGJMaster1 = new WGJBLL.WGJPayMaster<WGJBLL.WGJReturnOrderMaster>();
                                int _len = 0;
                                bool issuccess = false;
                                for (int _i = 0; _i <= 10; _i++)
                                {
                                    System.Threading.Thread.Sleep(5000);
                                    returnWGJMaster1 = WGJBLL.WGJPayBLL.WGJRefundQuery(refundApply);
                                    // A query succeeds on code WGJCode0101 and Data.refund_status
                                    // WGJStatus1. There are 11 tries 5 s apart.
                                    if (returnWGJMaster1 != null && returnWGJMaster1.Data != null
                                        && string.Compare(returnWGJMaster1.code, WGJBLL.WGJCode.WGJCode0101, true) == 0
                                        && string.Compare(returnWGJMaster1.Data.refund_status, WGJBLL.WGJCode.WGJStatus1, true) == 0
                                        )
                                    {
                                        issuccess = true;
                                        break;
                                    }
                                }

                                if (issuccess)
                                {
                                    returnMaster.return_code = PayCode.PaySUCCESS;
                                    returnMaster.result_code = PayCode.PaySUCCESS;
                                }
                                else
                                {
                                    returnMaster.return_code = returnWGJMaster1 != null ? returnWGJMaster1.code : string.Empty;
                                    returnMaster.err_code_des = returnWGJMaster1 != null ? returnWGJMaster1.msg : string.Empty;
                                }

                            }
                            else if (returnWGJMaster.Data != null && string.Compare(returnWGJMaster.code, WGJBLL.WGJCode.WGJCode0101, true) == 0)
                            {
                                returnMaster.return_code = PayCode.PaySUCCESS;
                                returnMaster.result_code = PayCode.PaySUCCESS;
                            }
                            else
                            {
                                returnMaster.return_code = returnWGJMaster.code;
                                returnMaster.err_code_des = returnWGJMaster.msg;
                            }

                        }
                        else
                        {
                            returnMaster.return_code = string.Empty;
                            returnMaster.err_code_des = "退款失败";
                        }
                        return returnMaster;
                    case ePayWay.YXZF:
                        YXZFBLL.YXReturnPayMaster returnYXMaster = YXZFBLL.YXZFPayBLL.YXZFRefund(refundApply);
                        if (returnYXMaster != null)
                        {
                            // Every order_status other than YXZFStatusS, null included, is treated
                            // as pending and polled.
                            if (string.Compare(returnYXMaster.order_status, YXZFBLL.YXZFCode.YXZFStatusS, true) != 0)
                            {
                                //退款中
                                QueryPayMaster queryMaster = new QueryPayMaster();
                                // The query is keyed by PayWay "YXZF" and the refund order id.
                                // There are 11 tries 5 s apart.
                                queryMaster.PayWay = "YXZF";
                                queryMaster.PayOrder = refundApply.RefundOrderID;
                                YXZFBLL.YXReturnPayMaster returnYXMaster1 = new YXZFBLL.YXReturnPayMaster();
                                int _len = 0;
                                bool issuccess = false;
                                for (int _i = 0; _i <= 10; _i++)
                                {
                                    System.Threading.Thread.Sleep(5000);
                                    returnYXMaster1 = YXZFBLL.YXZFPayBLL.YXZFQuery(queryMaster);
                                    if (returnYXMaster1 != null && string.Compare(returnYXMaster1.order_status, YXZFBLL.YXZFCode.YXZFStatusS, true) == 0)
                                    {
                                        issuccess = true;
                                        break;
                                    }
                                }
                                if (issuccess)
                                {
                                    returnMaster.return_code = PayCode.PaySUCCESS;
                                    returnMaster.result_code = PayCode.PaySUCCESS;
                                }
                                else
                                {
                                    // A timeout reports the last order_status as return_code and
                                    // its error text.
                                    returnMaster.return_code = returnYXMaster1 != null ? returnYXMaster1.order_status : string.Empty;
                                    returnMaster.err_code_des = returnYXMaster1 != null ? returnYXMaster1.error : string.Empty;
                                }
                            }
                            else if (string.Compare(returnYXMaster.order_status, YXZFBLL.YXZFCode.YXZFStatusS, true) == 0)
                            {
                                returnMaster.return_code = PayCode.PaySUCCESS;
                                returnMaster.result_code = PayCode.PaySUCCESS;
                            }
                            else
                            {
                                returnMaster.return_code = returnYXMaster.order_status;
                                returnMaster.err_code_des = returnYXMaster.error;
                            }
                        }
                        else
                        {
                            returnMaster.return_code = string.Empty;
                            returnMaster.err_code_des = "退款失败";
                        }

                        return returnMaster;

                    case ePayWay.TL:
                        TLBLL.ReturnTLMaster returnTLMaster = TLBLL.TLPayBLL.TLrefund(refundApply);
                        if (returnTLMaster != null)
                        {
                            // TL retcode TLSUCCESS with a trxstatus other than TL0000 is pending.
                            // With trxstatus TL0000 the refund is already done.
                            if (string.Compare(returnTLMaster.retcode, TLBLL.TLCode.TLSUCCESS, true) == 0
                                && string.Compare(returnTLMaster.trxstatus, TLBLL.TLCode.TL0000, true) != 0
                                )
                            {
                                //退款中
                                QueryPayMaster queryTLMaster = new QueryPayMaster();
                                // The query is keyed by PayWay "TL" and the refund order id. It
                                // succeeds on retcode TLSUCCESS with trxstatus TL0000, with up to
                                // 11 tries 5 s apart.
                                queryTLMaster.PayWay = "TL";
                                queryTLMaster.PayOrder = refundApply.RefundOrderID;
                                TLBLL.ReturnTLMaster returnTLMaster1 = new TLBLL.ReturnTLMaster();
                                int _len = 0;
                                bool issuccess = false;
                                for (int _i = 0; _i <= 10; _i++)
                                {
                                    System.Threading.Thread.Sleep(5000);
                                    returnTLMaster1 = TLBLL.TLPayBLL.TLquery(queryTLMaster);
                                    if (returnTLMaster1 != null && string.Compare(returnTLMaster1.retcode, TLBLL.TLCode.TLSUCCESS, true) == 0
                                        && string.Compare(returnTLMaster1.trxstatus, TLBLL.TLCode.TL0000, true) == 0
                                        )
                                    {
                                        issuccess = true;
                                        break;
                                    }
                                }

                                if (issuccess)
                                {
                                    returnMaster.return_code = PayCode.PaySUCCESS;
                                    returnMaster.result_code = PayCode.PaySUCCESS;
                                }
                                else
                                {
                                    returnMaster.return_code = returnTLMaster1 != null ? returnTLMaster1.retcode : string.Empty;
                                    returnMaster.err_code_des = returnTLMaster1 != null ? returnTLMaster1.retmsg : string.Empty;
                                }
                            }
                            else if (string.Compare(returnTLMaster.retcode, TLBLL.TLCode.TLSUCCESS, true) == 0
                                && string.Compare(returnTLMaster.trxstatus, TLBLL.TLCode.TL0000, true) == 0)
                            {
                                returnMaster.return_code = PayCode.PaySUCCESS;
                                returnMaster.result_code = PayCode.PaySUCCESS;
                            }
                            else
                            {
                                // Other retcodes report retcode and retmsg.
                                returnMaster.return_code = returnTLMaster.retcode;
                                returnMaster.err_code_des = returnTLMaster.retmsg;
                            }
                        }
                        else
                        {
                            returnMaster.return_code = string.Empty;
                            returnMaster.err_code_des = "退款失败";
                        }


                        return returnMaster;
                    case ePayWay.HKMQ:
                        HKMQBLL.ReturnHKMQRefundMaster returnHKMQMaster = HKMQBLL.HKMQPayBLL.HKMQrefund(refundApply);
                        if (returnHKMQMaster != null)
                        {
                            // HKMQ return_code HKMQCoode with any refund_status except HKMQSta2 is
                            // polled. The query must return refund_status HKMQSta1.
                            if (string.Compare(returnHKMQMaster.return_code, HKMQBLL.HKMQCode.HKMQCoode, true) == 0
                                && string.Compare(returnHKMQMaster.refund_status, HKMQBLL.HKMQCode.HKMQSta2, true) != 0
                                )
                            {
                                //退款没成功，查询
                                HKMQBLL.ReturnHKMQRefundMaster returenHKMQMaster1 = new HKMQBLL.ReturnHKMQRefundMaster();
                                int _len = 0;
                                bool issuccess = false;
                                // Up to 11 queries, 5 s apart, about 55 s.
                                for (int _i = 0; _i <= 10; _i++)
                                {
                                    System.Threading.Thread.Sleep(5000);
                                    returenHKMQMaster1 = HKMQBLL.HKMQPayBLL.HKMQrefundquery(refundApply);
                                    if (returenHKMQMaster1 != null && string.Compare(returenHKMQMaster1.return_code, HKMQBLL.HKMQCode.HKMQCoode, true) == 0
                                        && string.Compare(returenHKMQMaster1.refund_status, HKMQBLL.HKMQCode.HKMQSta1, true) == 0
                                        )
                                    {
                                        issuccess = true;
                                        break;
                                    }

                                }
                                if (issuccess)
                                {
                                    returnMaster.return_code = PayCode.PaySUCCESS;
                                    returnMaster.result_code = PayCode.PaySUCCESS;
                                }
                                else
                                {
                                    returnMaster.return_code = returenHKMQMaster1 != null ? returenHKMQMaster1.return_code : string.Empty;
                                    returnMaster.err_code_des = returenHKMQMaster1 != null ? returenHKMQMaster1.return_msg : string.Empty;
                                }
                            }
                            else
                            {
                                returnMaster.return_code = returnHKMQMaster.return_code;
                                returnMaster.err_code_des = returnHKMQMaster.return_msg;
                            }

                        }
                        else
                        {
                            returnMaster.return_code = string.Empty;
                            returnMaster.err_code_des = "退款失败";
                        }

                        return returnMaster;
                    case ePayWay.LDYS:
                        LDYSBLL.ReturnLDYSPayMaster returnLDYSMaster = LDYSBLL.LDYSPayBLL.LDYSrefund(refundApply);
                        if (returnLDYSMaster != null)
                        {
                            // LDYS code LDYSCode0 with an orderStatus other than LDYSsta23 is
                            // polled through LDYSrefundOrder until orderStatus reaches LDYSsta22.
                            if (string.Compare(returnLDYSMaster.code, LDYSBLL.LDYSCode.LDYSCode0, true) == 0
                                && string.Compare(returnLDYSMaster.orderStatus, LDYSBLL.LDYSCode.LDYSsta23, true) != 0
)
                            {
                                //退款中
                                LDYSBLL.ReturnLDYSPayMaster returrLDYSMater1 = new LDYSBLL.ReturnLDYSPayMaster();
                                int _len = 0;
                                bool issuccess = false;
                                for (int _i = 0; _i <= 10; _i++)
                                {
                                    System.Threading.Thread.Sleep(5000);
                                    returrLDYSMater1 = LDYSBLL.LDYSPayBLL.LDYSrefundOrder(refundApply);
                                    if (returrLDYSMater1 != null && string.Compare(returrLDYSMater1.code, LDYSBLL.LDYSCode.LDYSCode0, true) == 0
                                        && string.Compare(returrLDYSMater1.orderStatus, LDYSBLL.LDYSCode.LDYSsta22, true) == 0
                                        )
                                    {
                                        issuccess = true;
                                        break;
                                    }
                                }

                                if (issuccess)
                                {
                                    returnMaster.return_code = PayCode.PaySUCCESS;
                                    returnMaster.result_code = PayCode.PaySUCCESS;
                                }
                                else
                                {
                                    // A timeout reports the last reply's code and msg, or empty
                                    // strings.
                                    returnMaster.return_code = returrLDYSMater1 != null ? returrLDYSMater1.code : string.Empty;
                                    returnMaster.err_code_des = returrLDYSMater1 != null ? returrLDYSMater1.msg : string.Empty;
                                }

                            }
                            else
                            {
                                returnMaster.return_code = returnLDYSMaster.code;
                                returnMaster.err_code_des = returnLDYSMaster.msg;
                            }
                        }
                        else
                        {
                            returnMaster.return_code = string.Empty;
                            returnMaster.err_code_des = "退款失败";
                        }
                        return returnMaster;
                    case ePayWay.SDSZ:
                        // The RefundOrderID on the caller's object is prefixed with the literal
                        // 14BF before the call, and the query below also sends the prefixed id.
                        // Calling Refund twice with the same object gives 14BF14BF followed by the
                        // id.
                        refundApply.RefundOrderID = "14BF" + refundApply.RefundOrderID;
                        SDSZBLL.returnSDSZRefundMaster returnSDSZMaster = SDSZBLL.SDSZAPI.SDSZRefund(refundApply);
                        if (returnSDSZMaster != null)
                        {
                            // SDSZ errCode SDSZCode0000 with refundStatus SDSZRefundSUCCESS is
                            // done at once.
                            if (string.Compare(returnSDSZMaster.errCode, SDSZBLL.SDSZCode.SDSZCode0000, true) == 0
                                && string.Compare(returnSDSZMaster.refundStatus, SDSZBLL.SDSZCode.SDSZRefundSUCCESS, true) == 0
)
                            {
                                returnMaster.return_code = PayCode.PaySUCCESS;
                                returnMaster.result_code = PayCode.PaySUCCESS;
                            }
                            else
                            {
                                // A PAYING or UNKNOWN refundStatus with SDSZCode0000 is polled.
                                if (string.Compare(returnSDSZMaster.errCode, SDSZBLL.SDSZCode.SDSZCode0000, true) == 0
                                    && (string.Compare(returnSDSZMaster.refundStatus, SDSZBLL.SDSZCode.SDSZRefundPAYING, true) == 0
                                        || string.Compare(returnSDSZMaster.refundStatus, SDSZBLL.SDSZCode.SDSZRefundUNKNOWN, true) == 0
                                        ))
                                {
                                    SDSZBLL.returnSDSZRefundMaster returnSDSZMaster1 = new SDSZBLL.returnSDSZRefundMaster();
                                    int _len = 0;
                                    bool issuccess = false;
                                    // _i from 0 through 7 gives eight queries with 2 s sleeps,
                                    // about 16 s.
                                    for (int _i = 0; _i <= 7; _i++)
                                    {
                                        System.Threading.Thread.Sleep(2000);
                                        returnSDSZMaster1 = SDSZBLL.SDSZAPI.SDSZRefundQuery(refundApply);
                                        if (returnSDSZMaster1 != null
                                            && string.Compare(returnSDSZMaster1.errCode, SDSZBLL.SDSZCode.SDSZCode0000, true) == 0
                                            && string.Compare(returnSDSZMaster1.refundStatus, SDSZBLL.SDSZCode.SDSZRefundSUCCESS, true) == 0
                                            )
                                        {
                                            issuccess = true;
                                            break;
                                        }
                                    }

                                    if (issuccess)
                                    {
                                        returnMaster.return_code = PayCode.PaySUCCESS;
                                        returnMaster.result_code = PayCode.PaySUCCESS;
                                    }
                                    else
                                    {
                                        returnMaster.return_code = returnSDSZMaster1 != null ? returnSDSZMaster1.errCode : string.Empty;
                                        returnMaster.err_code_des = returnSDSZMaster1 != null ? returnSDSZMaster1.errInfo : string.Empty;
                                    }
                                }
                                else
                                {
                                    // Other statuses report errCode and errInfo of the refund
                                    // reply.
                                    returnMaster.return_code = returnSDSZMaster != null ? returnSDSZMaster.errCode : string.Empty;
                                    returnMaster.err_code_des = returnSDSZMaster != null ? returnSDSZMaster.errInfo : string.Empty;
                                }

                            }
                        }
                        else
                        {
                            returnMaster.return_code = string.Empty;
                            returnMaster.err_code_des = "退款失败";
                        }

                        return returnMaster;
                    case ePayWay.LJNCSYYH:
                        LJNCSYYHBLL.ReturnLJNCSYYHPayDataMaster returnLJNSYYH = LJNCSYYHBLL.LJNCSYYHPayBLL.LJNCSYYHRefund(refundApply);
                        // LJNCSYYH errcode LJNCSYYHErrcode0 is accepted and polled with
                        // LJNCSYYHQuery keyed by the refund order id; status LJNCSYYHSta1 is
                        // success.
                        if (returnLJNSYYH != null && string.Compare(returnLJNSYYH.errcode, LJNCSYYHBLL.LJNCSYYHCode.LJNCSYYHErrcode0, true) == 0
)
                        {
                            LJNCSYYHBLL.ReturnLJNCSYYHPayDataMaster returnLJNSYYH1 = new LJNCSYYHBLL.ReturnLJNCSYYHPayDataMaster();
                            QueryPayMaster queryMaster = new QueryPayMaster();
                            queryMaster.PayOrder = refundApply.RefundOrderID;
                            int _len = 0;
                            bool issuccess = false;
                            for (int _i = 0; _i <= 10; _i++)
                            {
                                System.Threading.Thread.Sleep(5000);
                                returnLJNSYYH1 = LJNCSYYHBLL.LJNCSYYHPayBLL.LJNCSYYHQuery(queryMaster);
                                if (returnLJNSYYH1 != null && string.Compare(returnLJNSYYH1.errcode, LJNCSYYHBLL.LJNCSYYHCode.LJNCSYYHErrcode0, true) == 0
                                    && string.Compare(returnLJNSYYH1.status, LJNCSYYHBLL.LJNCSYYHCode.LJNCSYYHSta1, true) == 0
                                    )
                                {
                                    issuccess = true;
                                    break;
                                }
                            }

                            if (issuccess)
                            {
                                returnMaster.return_code = PayCode.PaySUCCESS;
                                returnMaster.result_code = PayCode.PaySUCCESS;
                            }
                            else
                            {
                                returnMaster.return_code = returnLJNSYYH1 != null ? returnLJNSYYH1.errcode : string.Empty;
                                returnMaster.err_code_des = returnLJNSYYH1 != null ? returnLJNSYYH1.msg : string.Empty;
                            }
                        }
                        else
                        {
                            // A rejected or null reply reports errcode and msg, or the fixed
                            // failure text.
                            returnMaster.return_code = returnLJNSYYH != null ? returnLJNSYYH.errcode : string.Empty;
                            returnMaster.err_code_des = returnLJNSYYH != null ? returnLJNSYYH.msg : "退款失败";
                        }

                        return returnMaster;

                    case ePayWay.HSB:
                        HSBBLL.ReturnHSBPayMaster<HSBBLL.HSBQueryMaster> returnHSBMaster = HSBBLL.HSBPayBLL.HSBRefund(refundApply);
                        if (returnHSBMaster != null)
                        {
                            // HSB code HSBcode0 with state HSBState0, HSBState1 or HSBState2 goes
                            // to polling, which needs HSBState2.
                            if (string.Compare(returnHSBMaster.code, HSBBLL.HSBCode.HSBcode0, true) == 0 && returnHSBMaster.data != null
                                && (string.Compare(returnHSBMaster.data.state, HSBBLL.HSBCode.HSBState1, true) == 0
                                    || string.Compare(returnHSBMaster.data.state, HSBBLL.HSBCode.HSBState2, true) == 0
                                    || string.Compare(returnHSBMaster.data.state, HSBBLL.HSBCode.HSBState0, true) == 0
                                    ))
                            {
                                HSBBLL.ReturnHSBPayMaster<HSBBLL.HSBQueryMaster> returnHSBMaster1 = new HSBBLL.ReturnHSBPayMaster<HSBBLL.HSBQueryMaster>();
                                int _len = 0;
                                bool issuccess = false;
                                for (int _i = 0; _i <= 10; _i++)
                                {
                                    System.Threading.Thread.Sleep(5000);
                                    returnHSBMaster1 = HSBBLL.HSBPayBLL.HSBRefundQuery(refundApply);
                                    if (returnHSBMaster1 != null && string.Compare(returnHSBMaster1.code, HSBBLL.HSBCode.HSBcode0, true) == 0
                                        && returnHSBMaster1.data != null
                                        && string.Compare(returnHSBMaster1.data.state, HSBBLL.HSBCode.HSBState2, true) == 0
                                        )
                                    {
                                        issuccess = true;
                                        break;
                                    }
                                }
                                if (issuccess)
                                {
                                    returnMaster.return_code = PayCode.PaySUCCESS;
                                    returnMaster.result_code = PayCode.PaySUCCESS;
                                }
                                else
                                {
                                    returnMaster.return_code = returnHSBMaster1 != null ? returnHSBMaster1.code : string.Empty;
                                    returnMaster.err_code_des = returnHSBMaster1 != null ? returnHSBMaster1.msg : string.Empty;
                                }

                            }
                            else
                            {
                                // With data present, state and errMsg from data are reported.
                                // Without data, the outer code and msg are used.
                                returnMaster.return_code = returnHSBMaster != null && returnHSBMaster.data != null ? returnHSBMaster.data.state : returnHSBMaster.code;
                                returnMaster.err_code_des = returnHSBMaster != null && returnHSBMaster.data != null ? returnHSBMaster.data.errMsg : returnHSBMaster.msg;
                            }

                        }
                        else
                        {
                            returnMaster.return_code = string.Empty;
                            returnMaster.err_code_des = "退款失败";
                        }
                        return returnMaster;
                    case ePayWay.HLB:
                        HLBBLL.HLBPayExendMaster returnHLBMaster = HLBBLL.HLBPayBLL.HLBRefund(refundApply);
                        if (returnHLBMaster != null)
                        {
                            // HLB responseCode HLBCode0000 with status SUCCESS, DOING or RECEIVE
                            // is polled; only SUCCESS ends the loop.
                            if (string.Compare(returnHLBMaster.responseCode, HLBBLL.HLBCode.HLBCode0000, true) == 0 && returnHLBMaster.data != null
                                && (string.Compare(returnHLBMaster.data.orderStatus, HLBBLL.HLBCode.HLBStaSUCCESS, true) == 0
                                    || string.Compare(returnHLBMaster.data.orderStatus, HLBBLL.HLBCode.HLBStaDOING, true) == 0
                                    || string.Compare(returnHLBMaster.data.orderStatus, HLBBLL.HLBCode.HLBStaRECEIVE, true) == 0
))
                            {
                                HLBBLL.HLBPayExendMaster returnHLB = new HLBBLL.HLBPayExendMaster();
                                int _len = 0;
                                bool isSuccess = false;
                                for (int _i = 0; _i <= 10; _i++)
                                {
                                    System.Threading.Thread.Sleep(5000);
                                    returnHLB = HLBBLL.HLBPayBLL.HLBRefundQuery(refundApply);
                                    if (returnHLB != null && string.Compare(returnHLB.responseCode, HLBBLL.HLBCode.HLBCode0000, true) == 0
                                        && returnHLB.data != null
                                        && string.Compare(returnHLB.data.orderStatus, HLBBLL.HLBCode.HLBStaSUCCESS, true) == 0
)
                                    {
                                        isSuccess = true;
                                        break;
                                    }
                                }
                                if (isSuccess)
                                {
                                    returnMaster.return_code = PayCode.PaySUCCESS;
                                    returnMaster.result_code = PayCode.PaySUCCESS;
                                }
                                else
                                {
                                    returnMaster.return_code = returnHLB != null ? returnHLB.responseCode : string.Empty;
                                    returnMaster.err_code_des = returnHLB != null ? returnHLB.responseMessage : string.Empty;
                                }

                            }
                            else
                            {
                                // Other statuses report responseCode and responseMessage.
                                returnMaster.return_code = returnHLBMaster != null ? returnHLBMaster.responseCode : string.Empty;
                                returnMaster.err_code_des = returnHLBMaster != null ? returnHLBMaster.responseMessage : "退款失败";
                            }
                        }
                        else
                        {
                            returnMaster.return_code = string.Empty;
                            returnMaster.err_code_des = "退款失败";
                        }
                        return returnMaster;
                    case ePayWay.YSZF:
                        YSZFBLL.ReturnYSZFRefundMaster<YSZFBLL.ReturnYSZFRefundData> returnYSZFMaster = YSZFBLL.YSZFPayBLL.YSZFmposrefund(refundApply);

                        if (returnYSZFMaster != null)
                        {
                            // YSZF sysRetCode YSZFRetcode000000 with tradeRetCode YSZFRetcode00,
                            // 98 or 99 goes to polling with YSZFmposfindrefund, which must return
                            // YSZFRetcode00.
                            if (string.Compare(returnYSZFMaster.sysRetCode, YSZFBLL.YSZFCode.YSZFRetcode000000, true) == 0
                                && returnYSZFMaster.bizData != null
                                && (string.Compare(returnYSZFMaster.bizData.tradeRetCode, YSZFBLL.YSZFCode.YSZFRetcode00, true) == 0
                                    || string.Compare(returnYSZFMaster.bizData.tradeRetCode, YSZFBLL.YSZFCode.YSZFRetcode98, true) == 0
                                    || string.Compare(returnYSZFMaster.bizData.tradeRetCode, YSZFBLL.YSZFCode.YSZFRetcode99, true) == 0
))
                            {
                                YSZFBLL.ReturnYSZFRefundMaster<YSZFBLL.ReturnYSZFRefundData> returnYSZFMaster1 = new YSZFBLL.ReturnYSZFRefundMaster<YSZFBLL.ReturnYSZFRefundData>();
                                int _len = 0;
                                bool issuccess = false;
                                for (int _i = 0; _i <= 10; _i++)
                                {
                                    System.Threading.Thread.Sleep(5000);

                                    returnYSZFMaster1 = YSZFBLL.YSZFPayBLL.YSZFmposfindrefund(refundApply);
                                    if (returnYSZFMaster1 != null && string.Compare(returnYSZFMaster1.sysRetCode, YSZFBLL.YSZFCode.YSZFRetcode000000, true) == 0
                                        && returnYSZFMaster1.bizData != null
                                        && string.Compare(returnYSZFMaster1.bizData.tradeRetCode, YSZFBLL.YSZFCode.YSZFRetcode00, true) == 0
                                        )
                                    {
                                        issuccess = true;
                                        break;
                                    }
                                }

                                if (issuccess)
                                {
                                    returnMaster.return_code = PayCode.PaySUCCESS;
                                    returnMaster.result_code = PayCode.PaySUCCESS;
                                }
                                else
                                {
                                    returnMaster.return_code = returnYSZFMaster1 != null ? returnYSZFMaster1.sysRetCode : string.Empty;
                                    returnMaster.err_code_des = returnYSZFMaster1 != null ? returnYSZFMaster1.sysRetMsg : string.Empty;
                                }
                            }
                            else
                            {
                                returnMaster.return_code = returnYSZFMaster.sysRetCode;
                                returnMaster.err_code_des = returnYSZFMaster.sysRetMsg;
                            }
                        }
                        else
                        {
                            returnMaster.return_code = string.Empty;
                            returnMaster.err_code_des = "退款失败";
                        }
                        return returnMaster;
                    case ePayWay.YB:
                        YBBLL.ReturnYBPayMaster returnYBMaster = YBBLL.YBPayBLL.YBRefund(refundApply);
                        if (returnYBMaster != null)
                        {
                            // YB result code YBcodeOPR00000 with status PROCESSING or SUCCESS is
                            // polled until a query shows SUCCESS.
                            if (returnYBMaster.result != null
                                && string.Compare(returnYBMaster.result.code, YBBLL.YBCode.YBcodeOPR00000, true) == 0
                                && (string.Compare(returnYBMaster.result.status, YBBLL.YBCode.YBstaPROCESSING, true) == 0
                                    || string.Compare(returnYBMaster.result.status, YBBLL.YBCode.YBstaSUCCESS, true) == 0
                                    ))
                            {
                                YBBLL.ReturnYBPayMaster returnYBMaster1 = new YBBLL.ReturnYBPayMaster();
                                int _len = 0;
                                bool issuccess = false;
                                for (int _i = 0; _i <= 10; _i++)
                                {
                                    System.Threading.Thread.Sleep(5000);
                                    returnYBMaster1 = YBBLL.YBPayBLL.YBRefundQuery(refundApply);
                                    if (returnYBMaster1 != null && returnYBMaster1.result != null && string.Compare(returnYBMaster1.result.code, YBBLL.YBCode.YBcodeOPR00000, true) == 0
                                        && string.Compare(returnYBMaster1.result.status, YBBLL.YBCode.YBstaSUCCESS, true) == 0
                                        )
                                    {
                                        issuccess = true;
                                        break;
                                    }
                                }

                                if (issuccess)
                                {
                                    returnMaster.return_code = PayCode.PaySUCCESS;
                                    returnMaster.result_code = PayCode.PaySUCCESS;
                                }
                                else
                                {
                                    returnMaster.return_code = returnYBMaster1 != null && returnYBMaster1.result != null ? returnYBMaster1.result.code : string.Empty;
                                    returnMaster.err_code_des = returnYBMaster1 != null && returnYBMaster1.result != null ? returnYBMaster1.result.message : string.Empty;
                                }

                            }
                            else
                            {
                                returnMaster.return_code = returnYBMaster != null && returnYBMaster.result != null ? returnYBMaster.result.code : string.Empty;
                                returnMaster.err_code_des = returnYBMaster != null && returnYBMaster.result != null ? returnYBMaster.result.message : string.Empty;
                            }
                        }
                        else
                        {
                            returnMaster.return_code = string.Empty;
                            returnMaster.err_code_des = "退款失败";
                        }
                        return returnMaster;
                    case ePayWay.ABF:
                        // The ABF sub-channel comes from the shared APICommonData instance, not
                        // from refundApply, so every ABF refund follows whatever channel that
                        // instance holds. The string switch is exact and case-sensitive.
                        string baiTongChannel = API.APICommonData.GetInstance().ABFPayChannel;
                        switch (baiTongChannel)
                        {
                            // YS channel: the same flow as the YS pay way, where any response part
                            // leads to polling on refund_state.
                            case "YS":
                                YSBLL.returnRefundMaster returnABYSMaster = YSBLL.YSPayBLL.YSrefund(refundApply);
                                if (returnABYSMaster != null && returnABYSMaster.ysepay_online_trade_refund_response != null)
                                {
                                    YSBLL.returnYSRefundQueryMaster returnYSRefundMaster = new YSBLL.returnYSRefundQueryMaster();
                                    int _len = 0;
                                    bool issuccess = false;
                                    for (int _i = 0; _i <= 10; _i++)
                                    {
                                        System.Threading.Thread.Sleep(5000);
                                        returnYSRefundMaster = YSBLL.YSPayBLL.YSrefundquery(refundApply);
                                        if (returnYSRefundMaster != null && returnYSRefundMaster.ysepay_online_trade_refund_query_response != null
                                            && string.Compare(returnYSRefundMaster.ysepay_online_trade_refund_query_response.refund_state, YSBLL.YSCode.YSrefundState, true) == 0

                                            )
                                        {
                                            issuccess = true;
                                            break;
                                        }
                                    }
                                    if (issuccess)
                                    {
                                        returnMaster.return_code = PayCode.PaySUCCESS;
                                        returnMaster.result_code = PayCode.PaySUCCESS;
                                    }
                                    else
                                    {
                                        returnMaster.return_code = returnYSRefundMaster != null && returnYSRefundMaster.ysepay_online_trade_refund_query_response != null ? returnYSRefundMaster.ysepay_online_trade_refund_query_response.code : string.Empty;
                                        returnMaster.err_code_des = returnYSRefundMaster != null && returnYSRefundMaster.ysepay_online_trade_refund_query_response != null ? returnYSRefundMaster.ysepay_online_trade_refund_query_response.msg : string.Empty;
                                    }
                                }
                                else
                                {
                                    returnMaster.return_code = returnABYSMaster != null && returnABYSMaster.ysepay_online_trade_refund_response != null ? string.Format("{0},{1}", returnABYSMaster.ysepay_online_trade_refund_response.code, returnABYSMaster.ysepay_online_trade_refund_response.sub_code) : string.Empty;
                                    returnMaster.err_code_des = returnABYSMaster != null && returnABYSMaster.ysepay_online_trade_refund_response != null ? string.Format("{0},{1}", returnABYSMaster.ysepay_online_trade_refund_response.msg, returnABYSMaster.ysepay_online_trade_refund_response.sub_msg) : string.Empty;
                                }
                                // break leaves only the inner switch; control then reaches the
                                // return after it.
                                break;
                            // LS channel: the same flow as the LS pay way.
                            case "LS":
                                LSBLL.LSPayMaster returnABLSMaster = LSBLL.LSPayBLL.LSrefund(refundApply);
                                if (returnABLSMaster != null)
                                {
                                    if (string.Compare(returnABLSMaster.resp_code, LSBLL.LSCode.LSCode0, true) == 0
                                        && string.Compare(returnABLSMaster.result_code, LSBLL.LSCode.LSCode0, true) == 0)
                                    {
                                        if (string.Compare(returnABLSMaster.status, LSBLL.LSCode.LSCode10, true) == 0
                                            || string.Compare(returnABLSMaster.status, LSBLL.LSCode.LSCode11, true) == 0
                                            )
                                        {
                                            LSBLL.LSPayMaster returnLSMaster1 = new LSBLL.LSPayMaster();
                                            string lsFailCode = string.Empty;
                                            string lsFailDes = string.Empty;
                                            int _len = 0;
                                            bool issuccess = false;
                                            for (int _i = 0; _i <= 10; _i++)
                                            {
                                                System.Threading.Thread.Sleep(5000);
                                                returnLSMaster1 = LSBLL.LSPayBLL.LSrefundQuery(refundApply);
                                                if (string.Compare(returnLSMaster1.resp_code, LSBLL.LSCode.LSCode0, true) == 0
                                                    && string.Compare(returnLSMaster1.result_code, LSBLL.LSCode.LSCode0, true) == 0
                                                    && string.Compare(returnLSMaster1.status, LSBLL.LSCode.LSCode11, true) == 0
                                                    )
                                                {
                                                    issuccess = true;
                                                    break;
                                                }
                                            }

                                            if (issuccess)
                                            {
                                                returnMaster.return_code = PayCode.PaySUCCESS;
                                                returnMaster.result_code = PayCode.PaySUCCESS;
                                            }
                                            else
                                            {
                                                returnMaster.return_code = returnLSMaster1 != null ? returnLSMaster1.error_code : string.Empty;
                                                returnMaster.err_code_des = returnLSMaster1 != null ? returnLSMaster1.error_msg : string.Empty;
                                            }

                                        }
                                        else
                                        {
                                            returnMaster.return_code = returnABLSMaster.error_code;
                                            returnMaster.err_code_des = returnABLSMaster.error_msg;
                                        }

                                    }
                                    else
                                    {
                                        returnMaster.return_code = returnABLSMaster.error_code;
                                        returnMaster.err_code_des = returnABLSMaster.error_msg;
                                    }

                                }
                                else
                                {
                                    returnMaster.return_code = string.Empty;
                                    returnMaster.err_code_des = "退款失败";
                                }
                                break;
                            // HKMQ channel: the same flow as the HKMQ pay way.
                            case "HKMQ":
                                HKMQBLL.ReturnHKMQRefundMaster hkmqABMaster = HKMQBLL.HKMQPayBLL.HKMQrefund(refundApply);
                                if (hkmqABMaster != null)
                                {
                                    if (string.Compare(hkmqABMaster.return_code, HKMQBLL.HKMQCode.HKMQCoode, true) == 0
                                        && string.Compare(hkmqABMaster.refund_status, HKMQBLL.HKMQCode.HKMQSta2, true) != 0
                                        )
                                    {
                                        //退款没成功，查询
                                        HKMQBLL.ReturnHKMQRefundMaster returenHKMQMaster1 = new HKMQBLL.ReturnHKMQRefundMaster();
                                        int _len = 0;
                                        bool issuccess = false;
                                        for (int _i = 0; _i <= 10; _i++)
                                        {
                                            System.Threading.Thread.Sleep(5000);
                                            returenHKMQMaster1 = HKMQBLL.HKMQPayBLL.HKMQrefundquery(refundApply);
                                            if (returenHKMQMaster1 != null && string.Compare(returenHKMQMaster1.return_code, HKMQBLL.HKMQCode.HKMQCoode, true) == 0
                                                && string.Compare(returenHKMQMaster1.refund_status, HKMQBLL.HKMQCode.HKMQSta1, true) == 0
                                                )
                                            {
                                                issuccess = true;
                                                break;
                                            }

                                        }
                                        if (issuccess)
                                        {
                                            returnMaster.return_code = PayCode.PaySUCCESS;
                                            returnMaster.result_code = PayCode.PaySUCCESS;
                                        }
                                        else
                                        {
                                            returnMaster.return_code = returenHKMQMaster1 != null ? returenHKMQMaster1.return_code : string.Empty;
                                            returnMaster.err_code_des = returenHKMQMaster1 != null ? returenHKMQMaster1.return_msg : string.Empty;
                                        }
                                    }
                                    else
                                    {
                                        returnMaster.return_code = hkmqABMaster.return_code;
                                        returnMaster.err_code_des = hkmqABMaster.return_msg;
                                    }

                                }
                                else
                                {
                                    returnMaster.return_code = string.Empty;
                                    returnMaster.err_code_des = "退款失败";
                                }
                                break;
                            // FY channel: a single call, the same as the FY pay way.
                            case "FY":
                                FYBLL.ReturnMaster returnFYABMaster = FYBLL.FYPayBLL.FYrefund(refundApply);
                                if (returnFYABMaster != null && returnFYABMaster.xml != null
                                    && returnFYABMaster.xml.result_code != null
                                    && string.Compare(returnFYABMaster.xml.result_code, FYBLL.FYERRORCode.FY000000, true) == 0)
                                {
                                    returnMaster.return_code = PayCode.PaySUCCESS;
                                    returnMaster.result_code = PayCode.PaySUCCESS;
                                }
                                else
                                {
                                    returnMaster.return_code = returnFYABMaster != null && returnFYABMaster.xml != null ? returnFYABMaster.xml.result_code : string.Empty;
                                    returnMaster.err_code_des = returnFYABMaster != null && returnFYABMaster.xml != null ? returnFYABMaster.xml.result_msg : string.Empty;
                                }
                                break;
                            // HFTX channel: trans_stat P or S leads to polling. It is compared
                            // with Equals, which is exact and case-sensitive, unlike
                            // string.Compare with ignoreCase.
                            case "HFTX":
                                HFTXBLL.HFTXRequestPayMaster returnHFTXMaster = HFTXBLL.HFTXPayBLL.HFTXRefund(refundApply);
                                if (returnHFTXMaster != null && returnHFTXMaster.data != null && !string.IsNullOrEmpty(returnHFTXMaster.data.trans_stat)
                                    && (returnHFTXMaster.data.trans_stat.Equals(HFTXBLL.HFTXPayCode.HFTXstatP) || returnHFTXMaster.data.trans_stat.Equals(HFTXBLL.HFTXPayCode.HFTXstatS)))
                                {
                                    HFTXBLL.HFTXRequestPayMaster returnHFTXMasterQuery = new HFTXBLL.HFTXRequestPayMaster();
                                    int _len = 0;
                                    bool issuccess = false;
                                    for (int _i = 0; _i <= 10; _i++)
                                    {
                                        System.Threading.Thread.Sleep(5000);
                                        returnHFTXMasterQuery = HFTXBLL.HFTXPayBLL.HFTXRefundQuery(refundApply);
                                        if (returnHFTXMasterQuery != null && returnHFTXMasterQuery.data != null && !string.IsNullOrEmpty(returnHFTXMasterQuery.data.trans_stat)
                                            && returnHFTXMasterQuery.data.trans_stat.Equals(HFTXBLL.HFTXPayCode.HFTXstatS))
                                        {
                                            issuccess = true;
                                            break;
                                        }
                                    }
                                    if (issuccess)
                                    {
                                        returnMaster.return_code = PayCode.PaySUCCESS;
                                        returnMaster.result_code = PayCode.PaySUCCESS;
                                    }
                                    else
                                    {
                                        returnMaster.return_code = returnHFTXMasterQuery != null && returnHFTXMasterQuery.data != null ? returnHFTXMasterQuery.data.resp_code : string.Empty;
                                        returnMaster.err_code_des = returnHFTXMasterQuery != null && returnHFTXMasterQuery.data != null ? returnHFTXMasterQuery.data.resp_desc : string.Empty;
                                    }
                                }
                                else
                                {
                                    returnMaster.return_code = returnHFTXMaster != null && returnHFTXMaster.data != null ? returnHFTXMaster.data.resp_code : string.Empty;
                                    returnMaster.err_code_des = returnHFTXMaster != null && returnHFTXMaster.data != null ? returnHFTXMaster.data.resp_desc : string.Empty;
                                }
                                break;
                            // HD channel: the same as the HD pay way, including the HDPay1
                            // resultCode and pending tradeStatus test.
                            case "HD":
                                HDBLL.ReturnRefundMaster returnFABHDMaster = HDBLL.HDPayBLL.HDRefund(refundApply);
                                if (returnFABHDMaster != null && string.Compare(returnFABHDMaster.resultCode, HDBLL.HDCode.HDPay1, true) == 0
                                    && string.Compare(returnFABHDMaster.tradeStatus, HDBLL.HDCode.HDPay2, true) == 0)
                                {
                                    returnMaster.return_code = PayCode.PaySUCCESS;
                                    returnMaster.result_code = PayCode.PaySUCCESS;
                                }
                                else
                                {
                                    if (returnFABHDMaster != null && string.Compare(returnFABHDMaster.resultCode, HDBLL.HDCode.HDPay1, true) == 0
                                        && (returnFABHDMaster.tradeStatus == "" || returnFABHDMaster.tradeStatus == null || string.Compare(returnFABHDMaster.tradeStatus, HDBLL.HDCode.HDPay1, true) == 0))
                                    {
                                        HDBLL.ReturnRefundMaster hdReturnMaster1 = new HDBLL.ReturnRefundMaster();
                                        int _len = 0;
                                        bool issuccess = false;
                                        for (int _i = 0; _i <= 10; _i++)
                                        {
                                            System.Threading.Thread.Sleep(5000);
                                            hdReturnMaster1 = HDBLL.HDPayBLL.HDRefund_query(refundApply);
                                            if (hdReturnMaster1 != null && string.Compare(hdReturnMaster1.resultCode, HDBLL.HDCode.HDPay1, true) == 0
                                                && string.Compare(hdReturnMaster1.tradeStatus, HDBLL.HDCode.HDPay2, true) == 0)
                                            {
                                                issuccess = true;
                                                break;
                                            }
                                        }

                                        if (issuccess)
                                        {
                                            returnMaster.return_code = PayCode.PaySUCCESS;
                                            returnMaster.result_code = PayCode.PaySUCCESS;
                                        }
                                        else
                                        {
                                            returnMaster.return_code = hdReturnMaster1.errorCode;
                                            returnMaster.err_code_des = hdReturnMaster1.errorDesc;
                                        }
                                    }
                                    else
                                    {
                                        returnMaster.return_code = returnFABHDMaster != null && returnFABHDMaster.errorCode != null ? returnFABHDMaster.errorCode : string.Empty;
                                        returnMaster.err_code_des = returnFABHDMaster != null && returnFABHDMaster.errorDesc != null ? returnFABHDMaster.errorDesc : string.Empty;
                                    }
                                }
                                break;
                        }

                        // Every inner case arrives here after break and returns the result it
                        // filled in.
                        return returnMaster;
                    case ePayWay.ABYXFJ:
                        DrasaRia.Pay.ABYXFJ.ReturnABYXFJRefundMaster returnABYXFJMaster = DrasaRia.Pay.ABYXFJ.ABYXFJPayBLL.ABYXFJRefundPayOrder(refundApply);
                        // ABYXFJ code ABYXFJCode0 with refundStatus ABYXFJStatus2 is done; with
                        // ABYXFJStatus1 it is pending.
                        if (returnABYXFJMaster != null && returnABYXFJMaster.data != null
                            && string.Compare(returnABYXFJMaster.code, DrasaRia.Pay.ABYXFJ.ABYXFJCode.ABYXFJCode0, true) == 0
                            && string.Compare(returnABYXFJMaster.data.refundStatus, DrasaRia.Pay.ABYXFJ.ABYXFJCode.ABYXFJStatus2, true) == 0)
                        {
                            returnMaster.return_code = PayCode.PaySUCCESS;
                            returnMaster.result_code = PayCode.PaySUCCESS;
                        }
                        else if (returnABYXFJMaster != null && returnABYXFJMaster.data != null
                            && string.Compare(returnABYXFJMaster.code, DrasaRia.Pay.ABYXFJ.ABYXFJCode.ABYXFJCode0, true) == 0
                            && string.Compare(returnABYXFJMaster.data.refundStatus, DrasaRia.Pay.ABYXFJ.ABYXFJCode.ABYXFJStatus1, true) == 0)
                        {
                            //退款中
                            DrasaRia.Pay.ABYXFJ.ReturnABYXFJRefundMaster returnABYXFJMaster1 = new DrasaRia.Pay.ABYXFJ.ReturnABYXFJRefundMaster();
                            int _len = 0;
                            bool issuccess = false;
                            // Up to 11 queries, 5 s apart, about 55 s, each needing ABYXFJStatus2.
                            for (int _i = 0; _i <= 10; _i++)
                            {
                                System.Threading.Thread.Sleep(5000);
                                returnABYXFJMaster1 = DrasaRia.Pay.ABYXFJ.ABYXFJPayBLL.ABYXFJRefundQueryPayOrder(refundApply);
                                if (returnABYXFJMaster1 != null && returnABYXFJMaster1.data != null
                                    && string.Compare(returnABYXFJMaster1.code, DrasaRia.Pay.ABYXFJ.ABYXFJCode.ABYXFJCode0, true) == 0
                                    && string.Compare(returnABYXFJMaster1.data.refundStatus, DrasaRia.Pay.ABYXFJ.ABYXFJCode.ABYXFJStatus2, true) == 0)
                                {
                                    issuccess = true;
                                    break;
                                }
                            }

                            if (issuccess)
                            {
                                returnMaster.return_code = PayCode.PaySUCCESS;
                                returnMaster.result_code = PayCode.PaySUCCESS;
                            }
                            else
                            {
                                // A timeout reports the last code and msg.
                                returnMaster.return_code = returnABYXFJMaster1 != null ? returnABYXFJMaster1.code : string.Empty;
                                returnMaster.err_code_des = returnABYXFJMaster1 != null ? returnABYXFJMaster1.msg : string.Empty;
                            }
                        }
                        else
                        {
                            returnMaster.return_code = returnABYXFJMaster != null ? returnABYXFJMaster.code : string.Empty;
                            returnMaster.err_code_des = returnABYXFJMaster != null ? returnABYXFJMaster.msg : string.Empty;
                        }
                        return returnMaster;
                    case ePayWay.TYZF:
                        TYZFBLL.ReturnTYZFPayMaster returnTYZFMaster = TYZFBLL.TYZFPayBLL.TYZFrefund(refundApply);
                        // Any TYZF reply leads to polling; the refund reply's own fields are used
                        // only when it is null.
                        if (returnTYZFMaster != null)
                        {
                            TYZFBLL.ReturnTYZFPayMaster returnTYZFMaster1 = new TYZFBLL.ReturnTYZFPayMaster();
                            QueryPayMaster queryTYZF = new QueryPayMaster();
                            // The query is keyed by the refund order id. Success needs Code
                            // TYZFCode00 and respcode TYZFRespcodeCode00.
                            queryTYZF.PayOrder = refundApply.RefundOrderID;

                            int _len = 0;
                            bool issucess = false;
                            for (int _i = 0; _i <= 10; _i++)
                            {
                                System.Threading.Thread.Sleep(5000);
                                returnTYZFMaster1 = TYZFBLL.TYZFPayBLL.TYZFquery(queryTYZF);
                                if (returnTYZFMaster1 != null && string.Compare(returnTYZFMaster1.Code, TYZFBLL.TYZFCode.TYZFCode00, true) == 0
                                    && string.Compare(returnTYZFMaster1.respcode, TYZFBLL.TYZFCode.TYZFRespcodeCode00, true) == 0)
                                {
                                    issucess = true;
                                    break;
                                }
                            }

                            if (issucess)
                            {
                                returnMaster.return_code = PayCode.PaySUCCESS;
                                returnMaster.result_code = PayCode.PaySUCCESS;
                            }
                            else
                            {
                                returnMaster.return_code = returnTYZFMaster1 != null ? returnTYZFMaster1.Code : string.Empty;
                                returnMaster.err_code_des = returnTYZFMaster1 != null ? returnTYZFMaster1.respExplain : string.Empty;
                            }
                        }
                        else
                        {
                            // Reached only for a null reply, so both fields become empty strings.
                            returnMaster.return_code = returnTYZFMaster != null ? string.Format("{0},{1}", returnTYZFMaster.Code, returnTYZFMaster.respcode) : string.Empty;
                            returnMaster.err_code_des = returnTYZFMaster != null ? string.Format("{0},{1}", returnTYZFMaster.respExplain, returnTYZFMaster.result) : string.Empty;
                        }

                        return returnMaster;
                    case ePayWay.KLZF:
                        KLZFBLL.ReturnKLZFQueryMaster returnKLZFMaster = KLZFBLL.KLZFPayBLL.KLZFrefund(refundApply);
                        // KLZF: any return_code other than KLZFother, null included, goes to
                        // polling.
                        if (returnKLZFMaster != null && string.Compare(returnKLZFMaster.return_code, KLZFBLL.KLZFCode.KLZFother, true) != 0)
                        {
                            KLZFBLL.ReturnKLZFRefundQueryMaster returnKLZF1 = new KLZFBLL.ReturnKLZFRefundQueryMaster();
                            int _len = 0;
                            bool issuccess = false;
                            for (int _i = 0; _i <= 10; _i++)
                            {
                                System.Threading.Thread.Sleep(5000);
                                returnKLZF1 = KLZFBLL.KLZFPayBLL.KLZFrefundquery(refundApply);
                                if (returnKLZF1 != null)
                                {
                                    // Find returns the first refund_inf entry whose out_refund_no
                                    // equals this refund order id, or null. A missing or empty
                                    // list also gives null, which simply fails the test.
                                    KLZFBLL.KLZFRefundQueryData QueryDataInstance = returnKLZF1.refund_inf != null && returnKLZF1.refund_inf.Count > 0 ? returnKLZF1.refund_inf.Find(delegate(KLZFBLL.KLZFRefundQueryData p)
                                    {
                                        return p.out_refund_no == refundApply.RefundOrderID;
                                    }) : null;
                                    if (QueryDataInstance != null && string.Compare(QueryDataInstance.refund_status, KLZFBLL.KLZFCode.KLZFstateSUCCESS, true) == 0)
                                    {
                                        issuccess = true;
                                        break;
                                    }
                                }

                            }

                            if (issuccess)
                            {
                                returnMaster.return_code = PayCode.PaySUCCESS;
                                returnMaster.result_code = PayCode.PaySUCCESS;
                            }
                            else
                            {
                                // A timeout reports return_code and return_msg of the last query
                                // reply.
                                returnMaster.return_code = returnKLZF1 != null ? returnKLZF1.return_code : string.Empty;
                                returnMaster.err_code_des = returnKLZF1 != null ? returnKLZF1.return_msg : string.Empty;
                            }
                        }
                        else
                        {
                            returnMaster.return_code = returnKLZFMaster != null ? returnKLZFMaster.return_code : string.Empty;
                            returnMaster.err_code_des = returnKLZFMaster != null ? returnKLZFMaster.return_msg : string.Empty;
                        }

                        return returnMaster;
                    case ePayWay.SYF:
                        SYFBLL.ReturnSYFPayMaster<SYFBLL.ReturnSYFPayData> returnSYFMaster = SYFBLL.SYFPayBLL.SYFrefund(refundApply);
                        if (returnSYFMaster != null)
                        {
                            // Any SYF reply leads to polling. Success needs code SYFCode0000 and
                            // data.refund_status SYFstate1, with up to 11 tries 5 s apart.
                            SYFBLL.ReturnSYFPayMaster<SYFBLL.ReturnSYRefundQueryData> returnSYFMaster1 = new SYFBLL.ReturnSYFPayMaster<SYFBLL.ReturnSYRefundQueryData>();
                            int _len = 0;
                            bool issuccess = false;
                            for (int _i = 0; _i <= 10; _i++)
                            {
                                System.Threading.Thread.Sleep(5000);
                                returnSYFMaster1 = SYFBLL.SYFPayBLL.SYFrefundQuery(refundApply);
                                if (returnSYFMaster1 != null && returnSYFMaster1.data != null
                                    && string.Compare(returnSYFMaster1.code, SYFBLL.SYFCode.SYFCode0000, true) == 0
                                    && string.Compare(returnSYFMaster1.data.refund_status, SYFBLL.SYFCode.SYFstate1, true) == 0)
                                {
                                    issuccess = true;
                                    break;
                                }
                            }

                            if (issuccess)
                            {
                                returnMaster.return_code = PayCode.PaySUCCESS;
                                returnMaster.result_code = PayCode.PaySUCCESS;
                            }
                            else
                            {
                                returnMaster.return_code = returnSYFMaster1 != null ? returnSYFMaster1.code : string.Empty;
                                returnMaster.err_code_des = returnSYFMaster1 != null ? returnSYFMaster1.msg : string.Empty;
                            }
                        }
                        else
                        {
                            returnMaster.return_code = returnSYFMaster != null ? returnSYFMaster.code : string.Empty;
                            returnMaster.err_code_des = returnSYFMaster != null ? returnSYFMaster.msg : string.Empty;
                        }

                        return returnMaster;
                    case ePayWay.JYEF:
                        XYJHZFBLL.ReturnXYJHZFPayMaster returnXYJHMaster = XYJHZFBLL.XYJHZFPayBLL.XYJHZFTradeReturn(refundApply);
                        if (returnXYJHMaster != null)
                        {
                            // JYEF uses XYJHZFTradeReturn and then polls XYJHZFTradeStatus keyed
                            // by the refund order id.
                            XYJHZFBLL.ReturnXYJHZFPayMaster returnXYJHMaster1 = new XYJHZFBLL.ReturnXYJHZFPayMaster();
                            QueryPayMaster queryMaster = new QueryPayMaster();
                            queryMaster.PayOrder = refundApply.RefundOrderID;
                            int _len = 0;
                            bool issuccess = false;
                            for (int _i = 0; _i <= 10; _i++)
                            {
                                System.Threading.Thread.Sleep(5000);
                                returnXYJHMaster1 = XYJHZFBLL.XYJHZFPayBLL.XYJHZFTradeStatus(queryMaster);
                                // code and status are compared with Equals called on the reply's
                                // own strings, so a null code or status throws into the outer
                                // catch.
                                if (returnXYJHMaster1 != null && returnXYJHMaster1.code.Equals(XYJHZFBLL.XYJHZFPayCode.XYJHZF0000)
                                    && returnXYJHMaster1.status.Equals(XYJHZFBLL.XYJHZFPayCode.XYJHZFsta00))
                                {
                                    issuccess = true;
                                    break;
                                }
                            }

                            if (issuccess)
                            {
                                returnMaster.return_code = PayCode.PaySUCCESS;
                                returnMaster.result_code = PayCode.PaySUCCESS;
                            }
                            else
                            {
                                returnMaster.return_code = returnXYJHMaster1 != null ? returnXYJHMaster1.code : string.Empty;
                                returnMaster.err_code_des = returnXYJHMaster1 != null ? returnXYJHMaster1.message : string.Empty;
                            }
                        }
                        else
                        {
                            returnMaster.return_code = returnXYJHMaster != null ? returnXYJHMaster.code : string.Empty;
                            returnMaster.err_code_des = returnXYJHMaster != null ? returnXYJHMaster.message : string.Empty;
                        }

                        return returnMaster;
                    case ePayWay.SFT:
                        SFTBLL.ReturnSFTRefundMaster returnSFTMaster = SFTBLL.SFTPayBLL.SFTorderRefund(refundApply);
                        // SFT returnCode is compared with Equals called on the reply's value, so a
                        // null returnCode throws into the outer catch.
                        if (returnSFTMaster != null && returnSFTMaster.returnCode.Equals(SFTBLL.SFTCode.SFTCodeSUCCESS))
                        {
                            SFTBLL.ReturnSFTRefundMaster returnSFTMaster1 = new SFTBLL.ReturnSFTRefundMaster();
                            int _len = 0;
                            bool issucces = false;
                            for (int _i = 0; _i <= 10; _i++)
                            {
                                System.Threading.Thread.Sleep(5000);
                                returnSFTMaster1 = SFTBLL.SFTPayBLL.SFTqueryRefundOrder(refundApply);
                                // A query succeeds on returnCode and resultCode SFTCodeSUCCESS and
                                // refundStatus SFTRefuSUCCESS. There are 11 tries 5 s apart.
                                if (returnSFTMaster1 != null && returnSFTMaster1.returnCode.Equals(SFTBLL.SFTCode.SFTCodeSUCCESS)
                                    && returnSFTMaster1.resultCode.Equals(SFTBLL.SFTCode.SFTCodeSUCCESS)
                                    && returnSFTMaster1.refundStatus.Equals(SFTBLL.SFTCode.SFTRefuSUCCESS)
                                    )
                                {
                                    issucces = true;
                                    break;
                                }
                            }

                            if (issucces)
                            {
                                returnMaster.return_code = PayCode.PaySUCCESS;
                                returnMaster.result_code = PayCode.PaySUCCESS;
                            }
                            else
                            {
                                // A failure joins returnCode with errorCode, and returnMsg with
                                // errorCodeDes, each pair with a comma.
                                returnMaster.return_code = returnSFTMaster1 != null ? (returnSFTMaster1.returnCode + "," + returnSFTMaster1.errorCode) : string.Empty;
                                returnMaster.err_code_des = returnSFTMaster1 != null ? returnSFTMaster1.returnMsg + "," + returnSFTMaster1.errorCodeDes : string.Empty;
                            }
                        }
                        else
                        {
                            returnMaster.return_code = returnSFTMaster != null ? returnSFTMaster.returnCode + "," + returnSFTMaster.errorCode : string.Empty;
                            returnMaster.err_code_des = returnSFTMaster != null ? returnSFTMaster.returnMsg + "," + returnSFTMaster.errorCodeDes : string.Empty;
                        }

                        return returnMaster;
                    case ePayWay.WYF:
                        WYFBLL.ReturnWYFRefundMaster returnWYFMaster = WYFBLL.WYFPayBLL.WYFrefund(refundApply);
                        if (returnWYFMaster != null)
                        {
                            // WYF result_code WYFReCodesu or WYFReCodeing is polled. Equals called
                            // on a null result_code throws into the outer catch.
                            if (returnWYFMaster.result_code.Equals(WYFBLL.WYFCode.WYFReCodesu) || returnWYFMaster.result_code.Equals(WYFBLL.WYFCode.WYFReCodeing))
                            {
                                WYFBLL.ReturnWYFRefundMaster returnWYFMaster1 = new WYFBLL.ReturnWYFRefundMaster();
                                int _len=0;
                                bool issuccess = false;
                                  for (int _i = 0; _i <= 10; _i++)
                                {
                                    System.Threading.Thread.Sleep(5000);
                                    returnWYFMaster1 = WYFBLL.WYFPayBLL.WYFrefundQuery(refundApply);
                                    // A query succeeds on result_code WYFReCodesu with
                                    // refund_status WYFRSta2.
                                    if (returnWYFMaster1 != null && returnWYFMaster1.result_code.Equals(WYFBLL.WYFCode.WYFReCodesu) && returnWYFMaster1.refund_status.Equals(WYFBLL.WYFCode.WYFRSta2))
                                    {
                                        issuccess = true;
                                        break;
                                    }
                                }

                                  if (issuccess)
                                  {
                                      returnMaster.return_code = PayCode.PaySUCCESS;
                                      returnMaster.result_code = PayCode.PaySUCCESS;
                                  }
                                  else
                                  {
                                      // A timeout reports result_code and refund_status joined by
                                      // a comma; A and B give "A,B".
                                      returnMaster.return_code = returnWYFMaster1 != null ? (returnWYFMaster1.result_code+","+returnWYFMaster1.refund_status) : string.Empty;
                                      returnMaster.err_code_des = returnWYFMaster1 != null ? returnWYFMaster1.error_msg: string.Empty;
                                  }
                            }
                            else
                            {
                                returnMaster.return_code = returnWYFMaster != null ? returnWYFMaster.result_code : string.Empty;
                                returnMaster.err_code_des = returnWYFMaster != null ? returnWYFMaster.error_msg : string.Empty;
                            }
                        }
                        else
                        {
                            returnMaster.return_code = returnWYFMaster != null ? returnWYFMaster.result_code : string.Empty;
                            returnMaster.err_code_des = returnWYFMaster != null ? returnWYFMaster.error_msg : string.Empty;
                        }

                        return returnMaster;
                    case ePayWay.HFTX:
                        HFTXBLL.HFTXRequestPayMaster returnHTXMaster = HFTXBLL.HFTXPayBLL.HFTXRefund(refundApply);
                        // HFTX needs data with a non-empty trans_stat before its value is tested,
                        // so Equals is never called on null here.
                        if (returnHTXMaster != null && returnHTXMaster.data != null && !string.IsNullOrEmpty(returnHTXMaster.data.trans_stat))
                        {
                            if (returnHTXMaster.data.trans_stat.Equals(HFTXBLL.HFTXPayCode.HFTXstatP) || returnHTXMaster.data.trans_stat.Equals(HFTXBLL.HFTXPayCode.HFTXstatS))
                            {
                                HFTXBLL.HFTXRequestPayMaster returnHTXMaster1 = new HFTXBLL.HFTXRequestPayMaster();
                                int _len = 0;
                                bool issuccess = false;
                                for (int _i = 0; _i <= 10; _i++)
                                {
                                    System.Threading.Thread.Sleep(5000);
                                    returnHTXMaster1 = HFTXBLL.HFTXPayBLL.HFTXRefundQuery(refundApply);
                                    // Only trans_stat HFTXstatS on a query ends the loop. There
                                    // are 11 tries 5 s apart.
                                    if (returnHTXMaster1 != null && returnHTXMaster1.data != null && !string.IsNullOrEmpty(returnHTXMaster1.data.trans_stat)
                                        && returnHTXMaster1.data.trans_stat.Equals(HFTXBLL.HFTXPayCode.HFTXstatS))
                                    {
                                        issuccess = true;
                                        break;
                                    }
                                }

                                if (issuccess)
                                {
                                    returnMaster.return_code = PayCode.PaySUCCESS;
                                    returnMaster.result_code = PayCode.PaySUCCESS;
                                }
                                else
                                {
                                    returnMaster.return_code = returnHTXMaster1 != null && returnHTXMaster1.data != null ? returnHTXMaster1.data.resp_code : string.Empty;
                                    returnMaster.err_code_des = returnHTXMaster1 != null && returnHTXMaster1.data != null ? returnHTXMaster1.data.resp_desc : string.Empty;
                                }
                               
                            }
                            else
                            {
                                returnMaster.return_code = returnHTXMaster != null && returnHTXMaster.data != null ? returnHTXMaster.data.resp_code : string.Empty;
                                returnMaster.err_code_des = returnHTXMaster != null && returnHTXMaster.data != null ? returnHTXMaster.data.resp_desc : string.Empty;
                            }
                        }
                        else
                        {
                            returnMaster.return_code = returnHTXMaster != null && returnHTXMaster.data != null ? returnHTXMaster.data.resp_code : string.Empty;
                            returnMaster.err_code_des = returnHTXMaster != null && returnHTXMaster.data != null ? returnHTXMaster.data.resp_desc : string.Empty;
                        }
                        return returnMaster;
                    case ePayWay.XYZF:
                        XYZFBLL.XYZFReturnPayMaster returnXYZFMaster = XYZFBLL.XYZFPayBLL.XYZFRefund(refundApply);
                        // XYZF code must be non-empty. XYZYCode000000 and XYZYCode222222 both
                        // start polling.
                        if (returnXYZFMaster != null && !string.IsNullOrEmpty(returnXYZFMaster.code))
                        {
                            if (returnXYZFMaster.code.Equals(XYZFBLL.XYZFCode.XYZYCode000000) || returnXYZFMaster.code.Equals(XYZFBLL.XYZFCode.XYZYCode222222))
                            {
                                XYZFBLL.XYZFReturnPayMaster returnXYZFMaster1 = new XYZFBLL.XYZFReturnPayMaster();
                                int _len = 0;
                                bool issucces = false;
                                for (int _i = 0; _i <= 10; _i++)
                                {
                                    System.Threading.Thread.Sleep(5000);
                                    returnXYZFMaster1 = XYZFBLL.XYZFPayBLL.XYZFRefundQuery(refundApply);
                                    // A query succeeds on code XYZYCode000000 and orderStatus
                                    // equal to the literal "4". Both strings are checked for
                                    // emptiness before Equals is called.
                                    if (returnXYZFMaster1 != null && returnXYZFMaster1.data != null && !string.IsNullOrEmpty(returnXYZFMaster1.code)
                                        && !string.IsNullOrEmpty(returnXYZFMaster1.data.orderStatus)
                                        && returnXYZFMaster1.code.Equals(XYZFBLL.XYZFCode.XYZYCode000000) && returnXYZFMaster1.data.orderStatus.Equals("4")
                                        )
                                    {
                                        issucces = true;
                                        break;
                                    }
                                }

                                if (issucces)
                                {
                                    returnMaster.return_code = PayCode.PaySUCCESS;
                                    returnMaster.result_code = PayCode.PaySUCCESS;
                                }
                                else
                                {
                                    returnMaster.return_code = returnXYZFMaster1 != null ? returnXYZFMaster1.code : string.Empty;
                                    returnMaster.err_code_des = returnXYZFMaster1 != null ? returnXYZFMaster1.msg : string.Empty;

                                }
                            }
                            else
                            {
                                returnMaster.return_code = returnXYZFMaster != null ? returnXYZFMaster.code : string.Empty;
                                returnMaster.err_code_des = returnXYZFMaster != null ? returnXYZFMaster.msg : string.Empty;
                            }

                        }
                        else
                        {
                            returnMaster.return_code = returnXYZFMaster != null ? returnXYZFMaster.code : string.Empty;
                            returnMaster.err_code_des = returnXYZFMaster != null ? returnXYZFMaster.msg : string.Empty;
                        }

                        return returnMaster;
                    case ePayWay.HNNX:
                        HNNXBLL.HNNXReturnPayMaster retuenHNMaster = HNNXBLL.HNNXPayBLL.HNNXReturntrans(refundApply);
                        if (retuenHNMaster != null && string.Compare(retuenHNMaster.code, HNNXBLL.HNNXCode.HNNXcode000000, true) == 0
)
                        {
                            HNNXBLL.HNNXReturnPayMaster retuenHNMaster1 = new HNNXBLL.HNNXReturnPayMaster();
                            // The HNNX query uses the refund order id and the device number.
                            // Success is code HNNXcode000000 with TransStatus HNNXSta0.
                            QueryPayMaster queryMaster = new QueryPayMaster()
                            {
                                PayOrder = refundApply.RefundOrderID,
                                DeviceNo = refundApply.DeviceNo
                            };
                            int _len = 0;
                            bool issuccess = false;
                            for (int _i = 0; _i <= 10; _i++)
                            {
                                System.Threading.Thread.Sleep(5000);
                                retuenHNMaster1 = HNNXBLL.HNNXPayBLL.HNNXQuery(queryMaster);
                                if (retuenHNMaster1 != null && string.Compare(retuenHNMaster1.code, HNNXBLL.HNNXCode.HNNXcode000000, true) == 0
                                    && string.Compare(retuenHNMaster1.TransStatus, HNNXBLL.HNNXCode.HNNXSta0, true) == 0
                                    )
                                {
                                    issuccess = true;
                                    break;
                                }
                            }
                            if (issuccess)
                            {
                                returnMaster.return_code = PayCode.PaySUCCESS;
                                returnMaster.result_code = PayCode.PaySUCCESS;
                            }
                            else
                            {
                                returnMaster.return_code = retuenHNMaster1 != null ? retuenHNMaster1.code : string.Empty;
                                returnMaster.err_code_des = retuenHNMaster1 != null ? retuenHNMaster1.message : string.Empty;
                            }
                        }
                        else
                        {
                            returnMaster.return_code = retuenHNMaster != null ? retuenHNMaster.code : string.Empty;
                            returnMaster.err_code_des = retuenHNMaster != null ? retuenHNMaster.message : string.Empty;
                        }
                        return returnMaster;
                    case ePayWay.JSNS:

                        JSNSBLL.JSNSRefundMaster returnJSNSMaster = JSNSBLL.JSNSPayBLL.JSNSSORReq(refundApply);
                        // JSNS is read once. The nested Message.SORRes.Head.SysRtnCd must be
                        // JSNSCd000000.
                        if (returnJSNSMaster != null
                            && returnJSNSMaster.Message != null
                            && returnJSNSMaster.Message.SORRes != null
                            && returnJSNSMaster.Message.SORRes.Head != null
                            && string.Compare(returnJSNSMaster.Message.SORRes.Head.SysRtnCd, JSNSBLL.JSNSPayCode.JSNSCd000000, true) == 0
                            )
                        {
                            returnMaster.return_code = PayCode.PaySUCCESS;
                            returnMaster.result_code = PayCode.PaySUCCESS;
                        }
                        else
                        {
                            // Failures are read from Message.ErrorRes.Head, a different part of
                            // the reply from the success path. A missing part gives an empty code,
                            // and err_code_des gets the fixed failure text.
                            returnMaster.return_code = returnJSNSMaster != null && returnJSNSMaster.Message != null && returnJSNSMaster.Message.ErrorRes != null
                                && returnJSNSMaster.Message.ErrorRes.Head != null && returnJSNSMaster.Message.ErrorRes.Head.SysRtnCd != null ? returnJSNSMaster.Message.ErrorRes.Head.SysRtnCd : string.Empty;
                            returnMaster.err_code_des = returnJSNSMaster != null && returnJSNSMaster.Message != null && returnJSNSMaster.Message.ErrorRes != null
                                && returnJSNSMaster.Message.ErrorRes.Head != null && returnJSNSMaster.Message.ErrorRes.Head.SysRtnDesc != null ? returnJSNSMaster.Message.ErrorRes.Head.SysRtnDesc : "退款失败";
                        }
                        return returnMaster;
                    default:
                        // Unsupported pay ways get PayPAYERROR in both codes and a fixed
                        // unsupported-method message.
                        returnMaster.return_code = PayCode.PayPAYERROR;
                        returnMaster.result_code = PayCode.PayPAYERROR;
                        returnMaster.return_msg = "不支持该支付方式";
                        return returnMaster;
                }
            }
            catch (Exception ex)
            {
                // The catch builds a new result instead of reusing returnMaster, so anything a
                // branch wrote before the exception is dropped. For example, an SXF refund whose
                // return_code was already PaySUCCESS and that then fails reading the last query
                // comes back as PayPAYERROR with only the exception text.
                return new ReturnRefundMaster { return_code = PayCode.PayPAYERROR, result_code = PayCode.PayPAYERROR, return_msg = ex.Message };
            }
        }
    }
}
