/*
 * Sends barcode-payment, refund and order-query requests to a payment gateway over HTTP and
 * returns the JSON replies as ReturnPayCode, ReturnRefunding and ReturnTradeQuery. Each public
 * call builds the same kind of dictionary. SameParmer supplies the merchant, channel and project
 * fields, and the call adds its own. SMPayHelper.getParamSrc turns the fields into a sorted
 * key=value string, SMPayHelper.Sign signs it with Keys, and the signature is added as "sign". The
 * whole dictionary is then serialized to JSON and posted to POSTURL plus a method path. A failed
 * or empty reply leaves the returned object with every property null.
 */
using DrasaRia.API;
using DrasaRia.TLog;
using System;
using System.Collections.Generic;

namespace DrasaRia.Pay.SMBLL
{
    public class SMPayBLL
    {
        #region 三明被扫支付接口直连
        /// <summary>
        /// Static initializers run once, on first use of the class, so these three values reflect
        /// APICommonData.SMBMPConfig at that moment and later config changes are not seen. Keys is
        /// passed to SMPayHelper.Sign as a Base64 private key.
        /// </summary>
        public static string Keys = APICommonData.SMBMPConfig.remark2;
        /// <summary>
        /// A configured address is trimmed of surrounding whitespace. A null or empty config value
        /// falls back to the built-in gateway address. Paths such as /micropay, /refund and
        /// /tradeQuery are appended to this value.
        /// </summary>
        public static string POSTURL = !string.IsNullOrEmpty(APICommonData.SMBMPConfig.drasariaServiceNo) ? APICommonData.SMBMPConfig.drasariaServiceNo.Trim() : @"https://gz.echase.cn/gzdev/api/gateway/echasePay";
        public static string MerchantId = APICommonData.SMBMPConfig.mchId;

        /// <summary>
        /// 公共请求参数
        /// </summary>
        /// <param name="id"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public static Dictionary<string, string> SameParmer(string id, string type)
        {
            // Returns a new dictionary on each call, so callers can Add to it freely. Adding a key
            // that is already present, such as mch_id, would throw ArgumentException.
            return new Dictionary<string, string>()
            {
                { "mch_id", id },
                { "channel_no", type },
                { "mch_project_no", APICommonData.SMBMPConfig.appid}
            };
        }

        /// <summary>
        /// 被扫下来微信条码支付接口
        /// </summary>
        /// <returns></returns>
        public static ReturnPayCode SMBMPPay(CommBLL.PayMaster payMaster)
        {
            // If the gateway call fails or returns nothing, this fresh instance is returned with
            // all fields null. Callers must check code before using the result.
            ReturnPayCode code = new ReturnPayCode();
            Dictionary<string, string> map = new Dictionary<string, string>();
            //公共参数
            Dictionary<string, string> parmer = SameParmer(MerchantId, "BMP");
            //商户订单号
            parmer.Add("out_trade_no", payMaster.PayOrdNo);//订单号
            // The amount is sent in the smallest unit, so a PayAmt of 12.34 becomes 1234.
            // Convert.ToInt32 rounds any remaining fraction and throws OverflowException for
            // values beyond the int range.
            parmer.Add("total_fee", Convert.ToInt32(payMaster.PayAmt * 100).ToString());
            parmer.Add("auth_code", payMaster.PayAuthNo);//支付授权码
            parmer.Add("pay_active_time", "1");

            string storeName = payMaster.StoreName;
            // Names longer than 30 characters are cut to their first 29, while a name of exactly
            // 30 is sent unchanged. The full name still goes out as attach below.
            if (storeName.Length > 30)
            {
                storeName = storeName.Substring(0, 29);
            }
            parmer.Add("good_name", storeName);
            // Next(100000, 999999) yields a six-digit value from 100000 to 999998, because the
            // upper bound is exclusive.
            int randomCode = new Random(Environment.TickCount).Next(100000, 999999);
            //随机字符串
            parmer.Add("nonce_str", randomCode.ToString());
            //商户点单系统名称
            parmer.Add("attach", payMaster.StoreName);
            //慧收银网关地址
            parmer.Add("pos_ga", APICommonData.SMBMPConfig.signKey);//终端授权KEY
            //终端号terminalId
            parmer.Add("terminal_id", APICommonData.SMBMPConfig.payStoreAuthToken);
            // 签名数据
            string para = SMPayHelper.getParamSrc(parmer);
            // The signature covers every field added so far. "sign" is excluded because it is
            // added only after signing. If Sign fails it returns an empty string, and that value
            // is still sent.
            string sign = SMPayHelper.Sign(para, Keys, "UTF-8");
            parmer.Add("sign", sign);

            String dataParam = SMPayHelper.getParamSrc(parmer);
            // The posted body is the JSON form of the dictionary, sign included, not the key=value
            // string built just above.
            dataParam = Newtonsoft.Json.JsonConvert.SerializeObject(parmer);
            // The pay request log passes the body and URL through CommBLL.DESHelper.AesEncrypt,
            // whereas the refund and query logs write the JSON as is.
            Log.SaveLogOnlinePay(string.Format($"三明被扫支付请求参数:{CommBLL.DESHelper.AesEncrypt($"{dataParam.ToString()},{POSTURL + "/micropay"}")}"));
            string responseText = SMPayHelper.httpPost($"{ POSTURL + "/micropay"}", dataParam);
            Log.SaveLogOnlinePay(string.Format($"三明被扫支付接口返回参数:{responseText}"));
            if (!string.IsNullOrEmpty(responseText))
            {
                // A null reply, which httpPost returns after any exception, skips decoding in the
                // same way as an empty one.
                code = SMPayHelper.DecodeDataContent<ReturnPayCode>(responseText);
            }
            return code;
        }

        /// <summary>
        /// 退货接口
        /// </summary>
        /// <returns></returns>
        public static ReturnRefunding SMBMPrefund(CommBLL.RefundApplyMaster refund)
        {
            ReturnRefunding refundCode = new ReturnRefunding();
            Dictionary<string, string> map = new Dictionary<string, string>();
            // The refund refers to the original trade by refund.ThirdOrderID. It gets its own
            // out_refund_no from Common.Utils.GuidToStringID on every call, so a repeated call
            // carries a different refund number.
            Dictionary<string, string> parmer = SameParmer(MerchantId, "BMP");
            //原订单交易订单号
            parmer.Add("out_trade_no", refund.ThirdOrderID);
            //退货生成的订单号
            parmer.Add("out_refund_no", Common.Utils.GuidToStringID());
            // RefundAmt is a string parsed with the current culture. Text that is not a number
            // throws FormatException, which is not caught here and reaches the caller. "5.50"
            // becomes 550.
            parmer.Add("refund_fee", Convert.ToInt32(decimal.Parse(refund.RefundAmt) * 100).ToString());//金额
            //随机字符串
            int randomCode = new Random(Environment.TickCount).Next(100000, 999999);
            parmer.Add("nonce_str", randomCode.ToString());
            //商家点单的名称
            parmer.Add("attach", refund.StoreName);
            string para = SMPayHelper.getParamSrc(parmer);
            string sign = SMPayHelper.Sign(para, Keys, "UTF-8");
            parmer.Add("sign", sign);

            String dataParam = SMPayHelper.getParamSrc(parmer);
            dataParam = Newtonsoft.Json.JsonConvert.SerializeObject(parmer);
            Log.SaveLogOnlinePay(string.Format($"三明退款接口调用参数:{dataParam}"));
            string responseText = SMPayHelper.httpPost($"{POSTURL + "/refund"}", dataParam);
            Log.SaveLogOnlinePay(string.Format($"三明退款接口返回参数:{responseText}"));
            if (!string.IsNullOrEmpty(responseText))
            {
                refundCode = SMPayHelper.DecodeDataContent<ReturnRefunding>(responseText);
            }
            return refundCode;
        }

        /// <summary>
        /// 查询接口
        /// </summary>
        /// <param name="query"></param>
        /// <returns></returns>
        public static ReturnTradeQuery tradeQuery(CommBLL.QueryPayMaster query)
        {
            ReturnTradeQuery codeQuery = new ReturnTradeQuery();
            Dictionary<string, string> map = new Dictionary<string, string>();
            Dictionary<string, string> parmer = SameParmer(MerchantId, "BMP");
            // A query sends only the common fields, out_trade_no and sign, with no nonce_str or
            // attach.
            parmer.Add("out_trade_no", query.QueryOrder);
            string para = SMPayHelper.getParamSrc(parmer);
            string sign = SMPayHelper.Sign(para, Keys, "UTF-8");
            parmer.Add("sign", sign);

            String dataParam = SMPayHelper.getParamSrc(parmer);
            dataParam = Newtonsoft.Json.JsonConvert.SerializeObject(parmer);
            Log.SaveLogOnlinePay(string.Format($"三明轮询接口调用参数:{dataParam}"));
            string responseText = SMPayHelper.httpPost($"{POSTURL + "/tradeQuery"}", dataParam);
            Log.SaveLogOnlinePay(string.Format($"三明轮询接口返回参数:{responseText}"));
            if (!string.IsNullOrEmpty(responseText))
            {
                codeQuery = SMPayHelper.DecodeDataContent<ReturnTradeQuery>(responseText);
            }
            return codeQuery;
        }
        #endregion

        #region 三明从支付接口直连
        public static ReturnPayCode SMPOSPay(string PayCode)
        {
            ReturnPayCode code = new ReturnPayCode();
            Dictionary<string, string> map = new Dictionary<string, string>();
            Dictionary<string, string> parmer = SameParmer("YOUR_MCH_ID", "BMP");
            parmer.Add("mch_emp_id", "");
            parmer.Add("mch_store_no", "");
            parmer.Add("device_info", "");
            parmer.Add("out_trade_no", "8a80cb8177667ca60177667ca6d00096");
            parmer.Add("total_fee", "1");
            parmer.Add("trans_id", "");
            parmer.Add("auth_code", PayCode);//微信扫码授权码
            parmer.Add("pay_active_time", "1");
            parmer.Add("good_name", "测试扫码支付");
            parmer.Add("nonce_str", "355233");
            parmer.Add("operator", "");
            parmer.Add("attach", "");
            parmer.Add("remarks", "");
            parmer.Add("cert_type", "");
            parmer.Add("cert_no", "");
            parmer.Add("cert_name", "");
            parmer.Add("sub_appid", "");
            return code;
        }
        #endregion
    }

    /// <summary>
    /// 交易响应提示码
    /// </summary>
    public class SMPayCode
    {
        public static readonly string SMPayCodeSUCCESS = "SUCCESS";   //请求交易成功，交易处理中
        public static readonly string SMPayCodeEDWX = "EDWX";         //无效的微信支付码
        public static readonly string SMPayCodeUNRECON = "EDWX";      //交易已被商户撤销
        public static readonly string SMPayCodeERALI = "ERALI";       //无效的支付宝支付码
        public static readonly string SMPayCodeERSYSTEM = "ERSYSTEM"; //交易业务超时失败
        public static readonly string SMPayCodeNONEX = "NONEX";       //原交易不存在
        public static readonly string SMPayCodeOUTAMT = "OUTAMT";     //退款金额超过原交易金额
        public static readonly string SMPayCodeNextRefund = "NextRefund"; //退款处理中
        public static readonly string SMPayCodeFAIL = "FAIL";         //交易失败
    }

    /// <summary>
    /// 交易返回状态码
    /// </summary>
    public class SMReturnPayTradeState
    {
        public static readonly string SMStateCodeSUCCESS = "SUCCESS";    //支付成功
        public static readonly string SMStateCodePROCESSING = "PROCESSING";   //处理中
        public static readonly string SMStateCodeFAIL = "FAIL";          //支付失败
        public static readonly string SMStateCodeNOPAY = "NOPAY";        //支付失败,用户支付中
    }

    /// <summary>
    /// 被扫支付主动轮询结果
    /// </summary>
    public class ReturnPayCode
    {
        public string code { get; set; } //响应提示码
        public string message { get; set; }//message总是为提示码翻译的提示文字；不随action的改变而改变，未有描述内容的提示码，message也不做改变
        public string trade_state { get; set; }//状态码
        public string mch_id { get; set; }//商户号
        public string total_fee { get; set; } //交易金额，分
        public string pay_fee { get; set; }//实收金额，分
        public string pay_time { get; set; } //交易时间
        public string out_trade_no { get; set; }//商户交易号，当action为RefundApi、RefundQueryApi时，为商户退款交易号
        public string transaction_id { get; set; } //微信交易订单号，支付宝交易订单号
        public string bank_type { get; set; }//实收工具
        public string trade_type { get; set; } //交易类型
        public string sub_openid { get; set; } //微信openid
        public string sign { get; set; } //签名

    }

    /// <summary>
    /// Result of SMBMPrefund. All properties stay null when the gateway gives no reply.
    /// </summary>
    public class ReturnRefunding
    {
        public string code { get; set; }
        public string message { get; set; }
        public string mch_id { get; set; }
        public string out_reefund_no { get; set; }
        public string refund_id { get; set; }
        public string out_refund_id { get; set; }
        public string refund_fee { get; set; }
        public string trade_type { get; set; }
        public string sign { get; set; } //签名
    }

    /// <summary>
    /// Result of tradeQuery. All properties stay null when the gateway gives no reply.
    /// </summary>
    public class ReturnTradeQuery
    {
        public string code { get; set; }
        public string message { get; set; }
        public string mch_id { get; set; }
        public string trade_state { get; set; }
        public string total_fee { get; set; }
        public string pay_fee { get; set; }
        public string pay_time { get; set; }
        public string pay_ment_type { get; set; }
        public string org_rrn { get; set; }
        public string out_trade_no { get; set; }
        public string transaction_id { get; set; }
        public string result { get; set; }
        public string merchant_name { get; set; }
        public string sign { get; set; } //签名
    }
}
