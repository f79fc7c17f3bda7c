/*
 * Wraps four JLJH gateway operations: barcode payment, payment query, refund and refund query.
 * Each one starts from SameParmer with its own service_id ("010", "020", "030", "031") and adds
 * the fields for that operation. It signs the sorted source string plus "&access_token=" and the
 * configured token into key_sign, then posts the JSON to PostUrl plus a path. The reply is turned
 * into ReturnPayMaster through JsonFile. Request JSON is logged in AES-encrypted form and replies
 * are logged as received. Any exception is logged and turns into a null result, while a failed
 * HTTP call passes an empty string to the deserialiser.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.Pay.CommBLL;
using DrasaRia.TLog;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Text;


namespace DrasaRia.Pay.JLJHBLL
{
    /// <summary>
    /// Every member is static. All calls share one PostUrl and read the JLJH configuration from
    /// APICommonData.
    /// </summary>
    public class JLJHPayBLL
    {
        /// <summary>
        /// 同一参数值
        /// </summary>
        public static Dictionary<string, string> SameParmer(string service_id)
        {
            Dictionary<string, string> paramsMap = new Dictionary<string, string>
            {
                {"pay_ver","100" },//接口版本号
                {"pay_type","000" },//默认为000
                {"service_id",service_id.Trim()},//业务渠道编号 条码支付业务设置为010
                {"merchant_no",APICommonData.JLJHConfig.mchId.Trim()},//巨龙公司提供的merchant_no
                {"terminal_id",APICommonData.JLJHConfig.appid.Trim()},//巨龙终端号:商户号+001
                };

            return paramsMap;
        }
        public static ReturnPayMaster JLJHbarcodepay(PayMaster payMaster)
        {
            try
            {
                // PostUrl and the path are joined with no separator, so a PostUrl set through
                // remark2 must end with "/" for the path to resolve.
                string reqUrl = string.Format("{0}{1}", PostUrl, "pay/110/barcodepay");
                // Yuan are converted to integer fen: 12.34 becomes 1234. Convert.ToInt32 rounds
                // rather than truncates, and a value beyond int range throws OverflowException,
                // which the catch turns into null.
                int fen = Convert.ToInt32(payMaster.PayAmt * 100);
                Dictionary<string, string> param = new Dictionary<string, string>();
                // The dictionary comes from SameParmer, which sets service_id "010" for barcode
                // payment.
                param = SameParmer("010");
                //15位流水号(商户订单号):记录上送巨龙的记录的唯一标识，每次上送的流水号必须唯一(通道会判断是否重复，如果重复会拒绝交易)。
                param.Add("terminal_trace", payMaster.PayOrdNo.Trim());
                // A null PayAuthNo throws here, so the request is never sent and the method
                // returns null.
                param.Add("auth_no", payMaster.PayAuthNo.Trim());//授权码
                param.Add("total_fee", fen.ToString()); //单位为:分(金额不能超过30万元)
                param.Add("terminal_time", payMaster.Paytime.Trim());//6位格式:时分秒，即hhmmss(例如 084510 代表08时45分10秒)
                //get sign 
                string paramSrc = JLJHHelper.getParamSrc(param).Trim();
                //终端秘钥 登录密码
                string sign = JLJHHelper.MD5Encrypt(string.Format("{0}&access_token={1}", paramSrc, APICommonData.JLJHConfig.payStoreAuthToken.Trim()));
                // key_sign is added only after the source string is built, so the signature never
                // covers itself.
                param.Add("key_sign", sign);
                string json = JsonConvert.SerializeObject(param);
                // Only the encrypted form of the request is logged, because the JSON carries
                // key_sign and the payment details.
                Log.SaveLogOnlinePay(string.Format("巨龙支付接口,请求参数:{0},请求地址:{1}", DESHelper.AesEncrypt(json), PostUrl));
                byte[] data = Encoding.UTF8.GetBytes(json);
                // An empty string here means the HTTP call failed; the error was already logged by
                // httpPost.
                string postResult = JLJHHelper.httpPost(reqUrl, data);
                Log.SaveLogOnlinePay(string.Format("巨龙支付接口,返回参数:{0}", postResult));
                JsonFile<ReturnPayMaster> obj = new JsonFile<ReturnPayMaster>();
                new ReturnPayMaster();
                return obj.GetInstanceByStr(postResult);

            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("巨龙支付失败,错误码:{0}", ex.ToString()));
                return null;
            }
        }

        /// <summary>
        /// Queries a payment by one of two references. When QueryOrderId is set, pay_trace and
        /// pay_time are sent empty and out_trade_no carries QueryOrderId. When it is null,
        /// pay_trace and pay_time come from PayOrder and PayTime, and out_trade_no is empty.
        /// </summary>
        public static ReturnPayMaster JLJHquery(QueryPayMaster querypayMaster)
        {
            //平台提供的查询不大适用 特别定制
            try
            {
                {  //查询过程
                    // For example, QueryOrderId "A1" gives pay_trace "" and out_trade_no "A1".
                    // QueryOrderId null with PayOrder "P9" gives pay_trace "P9" and out_trade_no
                    // "".
                    string out_trade_no = querypayMaster.QueryOrderId != null ? String.Empty : querypayMaster.PayOrder;
                    string pay_time = querypayMaster.QueryOrderId != null ? String.Empty : querypayMaster.PayTime;
                    string reqUrl = string.Format("{0}{1}", PostUrl, "pay/110/query");
                    Dictionary<string, string> param = new Dictionary<string, string>();
                    param = SameParmer("020");
                    // terminal_trace is always PayOrder, whichever reference is used for the
                    // lookup, so PayOrder must not be null.
                    param.Add("terminal_trace", querypayMaster.PayOrder.Trim());
                    // Unlike barcode payment, where the caller supplies terminal_time, this call
                    // stamps the current local time as 14 digits (yyyyMMddHHmmss).
                    param.Add("terminal_time", DateTime.Now.ToString("yyyyMMddHHmmss"));
                    param.Add("pay_trace", out_trade_no.Trim());
                    // With QueryOrderId null and PayTime null, Trim() throws and the method
                    // returns null.
                    param.Add("pay_time", pay_time.Trim());
                    param.Add("out_trade_no", querypayMaster.QueryOrderId ?? String.Empty);
                    //参加排序的字段
                    string paramSrc = JLJHHelper.getParamSrc(param).Trim();
                    //终端秘钥 登录密码
                    string sign = JLJHHelper.MD5Encrypt(string.Format("{0}&access_token={1}", paramSrc, APICommonData.JLJHConfig.payStoreAuthToken.Trim()));
                    param.Add("key_sign", sign);
                    string json = JsonConvert.SerializeObject(param);
                    Log.SaveLogOnlinePay(string.Format("巨龙支付查询接口,请求参数:{0}", DESHelper.AesEncrypt(json)));
                    byte[] data = Encoding.UTF8.GetBytes(json);
                    string postResult = JLJHHelper.httpPost(reqUrl, data);
                    Log.SaveLogOnlinePay(string.Format("巨龙支付查询接口,返回参数:{0}", postResult));
                    JsonFile<ReturnPayMaster> obj = new JsonFile<ReturnPayMaster>();
                    new ReturnPayMaster();
                    return obj.GetInstanceByStr(postResult);
                }
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("巨龙支付查询失败,错误码:{0}", ex.ToString()));
                return null;
            }
        }

        /// <summary>
        /// Refunds against the gateway order number in ThirdOrderID. RefundOrderID becomes
        /// terminal_trace and must be unique for each request.
        /// </summary>
        public static ReturnPayMaster JLJHrefund(RefundApplyMaster refundApply)
        {
            try
            {
                string reqUrl = string.Format("{0}{1}", PostUrl, "pay/110/refund");
                // RefundAmt is first converted to decimal, so a string such as "5.5" becomes 550
                // fen; text that does not parse throws and the method returns null.
                int fen = Convert.ToInt32(Convert.ToDecimal(refundApply.RefundAmt) * 100);
                Dictionary<string, string> param = new Dictionary<string, string>();
                param = SameParmer("030");
                //15位流水号(商户订单号):记录上送巨龙的记录的唯一标识，每次上送的流水号必须唯一(通道会判断是否重复，如果重复会拒绝交易)。
                param.Add("terminal_trace", refundApply.RefundOrderID.Trim());
                // Stamped with the current local time when the request is built.
                param.Add("terminal_time", DateTime.Now.ToString("yyyyMMddHHmmss"));
                param.Add("refund_fee", fen.ToString());//单位为:分(金额不能超过30万元)
                param.Add("out_trade_no", refundApply.ThirdOrderID.Trim());//微信生成的“微信订单号”
                string paramSrc = JLJHHelper.getParamSrc(param).Trim();
                string sign = JLJHHelper.MD5Encrypt(string.Format("{0}&access_token={1}", paramSrc, APICommonData.JLJHConfig.payStoreAuthToken.Trim()));
                param.Add("key_sign", sign);
                string json = JsonConvert.SerializeObject(param);//微信订单请求参数体
                Log.SaveLogOnlinePay(string.Format("巨龙支付退款接口,请求参数:{0}", DESHelper.AesEncrypt(json)));
                byte[] data = Encoding.UTF8.GetBytes(json);//根据UTF8字符集解码成定长byte数组
                string postResult = JLJHHelper.httpPost(reqUrl, data);
                Log.SaveLogOnlinePay(string.Format("巨龙支付退款接口,返回参数:{0}", postResult));
                JsonFile<ReturnPayMaster> obj = new JsonFile<ReturnPayMaster>();
                new ReturnPayMaster();
                return obj.GetInstanceByStr(postResult);
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("巨龙支付退款失败,错误码:{0}", ex.ToString()));
                return null;
            }
        }

        /// <summary>
        /// Takes the trace and refund number as plain strings; either being null throws on Trim()
        /// and the method returns null.
        /// </summary>
        public static ReturnPayMaster JLJHrefundQuery(string terminal_trace, string out_refund_no)
        {
            try
            {
                string reqUrl = string.Format("{0}{1}", PostUrl, "pay/110/refundQuery");
                Dictionary<string, string> param = new Dictionary<string, string>();
                // Service id "031" marks this request as a refund query, as opposed to "030" for
                // the refund itself.
                param = SameParmer("031");
                param.Add("terminal_trace", terminal_trace.Trim());//15位流水号(商户订单号):记录上送巨龙的记录的唯一标识，每次上送的流水号必须唯一(通道会判断是否重复，如果重复会拒绝交易)。
                param.Add("terminal_time", DateTime.Now.ToString("yyyyMMddHHmmss"));
                param.Add("out_refund_no", out_refund_no.Trim());
                string paramSrc = JLJHHelper.getParamSrc(param).Trim();
                string sign = JLJHHelper.MD5Encrypt(string.Format("{0}&access_token={1}", paramSrc, APICommonData.JLJHConfig.payStoreAuthToken.Trim()));
                param.Add("key_sign", sign);
                string json = JsonConvert.SerializeObject(param);//微信订单请求参数体
                Log.SaveLogOnlinePay(string.Format("巨龙支付退款查询接口,请求参数:{0}", DESHelper.AesEncrypt(json)));
                byte[] data = Encoding.UTF8.GetBytes(json);//根据UTF8字符集解码成定长byte数组
                string postResult = JLJHHelper.httpPost(reqUrl, data);
                Log.SaveLogOnlinePay(string.Format("巨龙支付退款查询接口,返回参数:{0}", postResult));
                JsonFile<ReturnPayMaster> obj = new JsonFile<ReturnPayMaster>();
                new ReturnPayMaster();
                return obj.GetInstanceByStr(postResult);
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("巨龙支付退款查询失败,错误码:{0}", ex.ToString()));
                return null;
            }
        }



        //易商云网关上送地址
        public static string PostUrl = APICommonData.JLJHConfig.remark2 != null && !string.IsNullOrEmpty(APICommonData.JLJHConfig.remark2) ? APICommonData.JLJHConfig.remark2.Trim() : "http://pay.jlonyun.cn/";


    }

    /// <summary>
    /// Maps only these five fields from every JLJH reply; any other fields in the JSON are not kept
    /// here.
    /// </summary>
    public class ReturnPayMaster
    {
        /// <summary>
        /// return_code and result_code are separate fields, so callers check both to judge the
        /// outcome.
        /// </summary>
        public string return_code { get; set; }

        public string return_msg { get; set; }
        public string result_code { get; set; }

        public string out_trade_no { get; set; }
        public string out_refund_no { get; set; }
    }

}
