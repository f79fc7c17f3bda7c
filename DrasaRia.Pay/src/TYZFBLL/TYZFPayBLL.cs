/*
 * Runs three gateway transactions, scan payment, query and refund, through one shared pipeline.
 * Each builds an inner map of transaction fields plus an RSA-encrypted macdata value, serializes
 * it to JSON behind a four-character prefix, encodes that as GBK and then Base64, and wraps it
 * with Common into an outer map. getParamSrc turns the outer map into a query string appended to
 * postUrl, and httpRequestExtend posts it. The XML reply is unpacked by reversing the same steps,
 * and the envelope's code fields are copied onto the result. All three read the static TYZFConfig
 * settings and postUrl.
 */
using DrasaRia.Common;
using DrasaRia.CommonTool;
using DrasaRia.CustManage;
using DrasaRia.Pay.CommBLL;
using DrasaRia.SysManage;
using DrasaRia.TLog;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Web;
using DrasaRia.API;

namespace DrasaRia.Pay.TYZFBLL
{
    /// <summary>
    /// 统一支付业务类
    /// </summary>
    public class TYZFPayBLL
    {
        public TYZFPayBLL() { }

        /// <summary>
        /// Set once, when the class is first used, from the trimmed drasariaServiceNo, or from the
        /// built-in gateway address when the config or that value is missing. Later config changes
        /// are not picked up.
        /// </summary>
        public static string postUrl = APICommonData.TYZFConfig != null && !string.IsNullOrEmpty(APICommonData.TYZFConfig.drasariaServiceNo) ? APICommonData.TYZFConfig.drasariaServiceNo.Trim() : "https://uat.gateway.example/gateway/bmpapi/postrans";
       
        /// <summary>
        /// 公共参数
        /// </summary>
        /// <param name="sendPackage"></param>
        /// <returns></returns>
        public static Dictionary<string, string> Common(string sendPackage)
        {
            // Unlike postUrl, this reads TYZFConfig without a null check, so a missing config
            // throws here and the calling method returns null. reqDate and reqTime come from two
            // separate reads of the local clock, formatted as eight and six digits.
            Dictionary<string, string> retMap = new Dictionary<string, string>()
            {
                {"reqDate",DateTime.Now.ToString("yyyyMMdd")},
                {"reqTime",DateTime.Now.ToString("HHmmss")},               
                {"provCode",APICommonData.TYZFConfig.sysServiceProviderId},
                {"srcAreaCode",APICommonData.TYZFConfig.sysServiceProviderId},
                {"accessType","Application/json"}, 
                {"sendPackage",sendPackage}                
            };            
            return retMap;
        }
        /// <summary> 
        /// 被扫付款
        /// </summary>
        /// <param name="payMaster"></param>
        /// <returns></returns>
        public static ReturnTYZFPayMaster TYZFscan_pay(PayMaster payMaster)
        {
            // The result works the same way in all three methods. It is null when any step throws,
            // an object with every field null when the HTTP call returned nothing, and otherwise
            // the decoded reply.
            try
            {
                Dictionary<string, string> paramsMap = new Dictionary<string, string>();
                paramsMap.Add("paymode", "2");//支付方式
                paramsMap.Add("transtype", "1");//交易类型1-付款 3-退货 4-预授权 5-查询
                paramsMap.Add("countno", APICommonData.TYZFConfig.mchId);//创识商户号
                paramsMap.Add("terminal_serialno", payMaster.PayOrdNo);//唯一定单号
                // The "0.00" format rounds to two decimals, so 12.5 becomes "12.50". The signed
                // text below uses the same formatting, so both agree.
                paramsMap.Add("amount", payMaster.PayAmt.ToString("0.00"));//交易金额
                paramsMap.Add("auth_code", payMaster.PayAuthNo);//扫码支付付 授权码
                paramsMap.Add("operid", APICommonData.TYZFConfig.mchId);//操作员
                // The signed text joins transtype, amount and order number: type "1", amount
                // "12.50" and order "A1" give "112.50A1".
                string md5SrcTYZFscan_pay = string.Format("{0}{1}{2}", "1", payMaster.PayAmt.ToString("0.00"), payMaster.PayOrdNo);
                // remark1 holds the Base64 public key. If RSAEncrypt fails it returns null, which
                // JsonConvert writes as a JSON null macdata rather than stopping the request.
                string postPayMD5 = TYZFHelper.RSAEncrypt(Encoding.GetEncoding("UTF-8").GetBytes(md5SrcTYZFscan_pay), APICommonData.TYZFConfig.remark1.Trim());
                paramsMap.Add("macdata", postPayMD5);//RSA签名值
                               
                // This four-character prefix matches the four characters stripped from the decoded
                // reply below.
                string json = "0004" + JsonConvert.SerializeObject(paramsMap);            
                Dictionary<string, string> paramsMapCommon = new Dictionary<string, string>();
                // The inner JSON is encoded as GBK and then as Base64, and becomes sendPackage in
                // the outer envelope built by Common.
                paramsMapCommon = Common(Convert.ToBase64String(Encoding.GetEncoding("GBK").GetBytes(json)));
                                
                // Everything is sent in the query string. If getParamSrc returns null, the URL
                // ends in a bare '?'.
                string postTYZFscan_pay = string.Format("{0}?{1}", postUrl, TYZFHelper.getParamSrc(paramsMapCommon));
                // The full request URL is logged only after passing through DESHelper.AesEncrypt,
                // while the reply below is logged as received.
                Log.SaveLogOnlinePay(string.Format("调创识农行被扫支付请求参数:{0},请求地址:{1}", DESHelper.AesEncrypt(postTYZFscan_pay), postUrl));
               
                #region HTTP请求
                string results = TYZFHelper.httpRequestExtend(postTYZFscan_pay);
                #endregion
                Log.SaveLogOnlinePay(string.Format("调创识农行被扫支付接口返回参数:{0}", results));
                ReturnTYZFPayMaster retMaster = new ReturnTYZFPayMaster();
                // An empty result, from a caught request error or an empty body, skips parsing and
                // returns retMaster with every field null.
                if (!string.IsNullOrEmpty(results))
                {
                    #region XML反序列化为对象
                    ReturnTYZFXMLPayMaster xmlMaster = TYZFHelper.DeserializeXml(results);                
                    if (xmlMaster != null) //POST请求返回为XML
                    {
                        //检索出data节点的Base64进行解码
                        JsonFile<ReturnTYZFPayMaster> JSON = new JsonFile<ReturnTYZFPayMaster>();
                        // Reverses the request encoding: Base64 to GBK text, drop the
                        // four-character prefix, then parse the rest as JSON. A null recvPackage,
                        // decoded text shorter than four characters, or a null from
                        // GetInstanceByStr makes a step throw, which gives a null return.
                        retMaster = JSON.GetInstanceByStr(TYZFHelper.DecodeBase64(xmlMaster.RecvPackage).Substring(4));
                        // Code and respExplain come from the XML envelope and overwrite whatever
                        // the JSON payload held under those names.
                        retMaster.Code = xmlMaster.RespCode;
                        retMaster.respExplain = xmlMaster.RespExplain;
                    }                   
                    #endregion
                }
                return retMaster;
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("调创识农行被扫支付失败,错误码:{0}", ex.ToString()));
                // Callers must check for null before reading any field.
                return null;
            }
        }

        /// <summary>
        /// 交易查询
        /// </summary>
        /// <param name="querypayMaster"></param>
        /// <returns></returns>
        public static ReturnTYZFPayMaster TYZFquery(QueryPayMaster querypayMaster)
        {
            // Uses the same pipeline as TYZFscan_pay with transtype "5". Only the order number is
            // sent, with no amount or operid field.
            try
            {
                Dictionary<string, string> paramsMap = new Dictionary<string, string>();
                paramsMap.Add("paymode", "2");//支付方式
                paramsMap.Add("transtype", "5");//交易类型1-付款 3-退货 4-预授权 5-查询
                paramsMap.Add("countno", APICommonData.TYZFConfig.mchId);//创识商户号
                paramsMap.Add("terminal_serialno", querypayMaster.PayOrder);//唯一定单号
                // The signed text uses a fixed amount of "0.00", so order "A1" gives "50.00A1".
                string md5TYZFquery = string.Format("{0}{1}{2}", "5", "0.00", querypayMaster.PayOrder); 
                string postPayMD5 = TYZFHelper.RSAEncrypt(Encoding.GetEncoding("UTF-8").GetBytes(md5TYZFquery), APICommonData.TYZFConfig.remark1.Trim());
                paramsMap.Add("macdata", postPayMD5);//RSA签名值
                
                string json = "0004" + JsonConvert.SerializeObject(paramsMap);
                Dictionary<string, string> paramsMapCommon = new Dictionary<string, string>();
                paramsMapCommon = Common(Convert.ToBase64String(Encoding.GetEncoding("GBK").GetBytes(json)));
                
                string postTYZFscan_pay = string.Format("{0}?{1}", postUrl, TYZFHelper.getParamSrc(paramsMapCommon));
                Log.SaveLogOnlinePay(string.Format("调创识农行查询请求参数:{0}", DESHelper.AesEncrypt(postTYZFscan_pay)));

                #region HTTP请求
                string results = TYZFHelper.httpRequestExtend(postTYZFscan_pay);
                #endregion
                Log.SaveLogOnlinePay(string.Format("调创识农行查询接口返回参数:{0}", results));
                ReturnTYZFPayMaster retMaster = new ReturnTYZFPayMaster();
                if (!string.IsNullOrEmpty(results))
                {
                    #region XML反序列化为对象
                    ReturnTYZFXMLPayMaster xmlMaster = TYZFHelper.DeserializeXml(results);
                    if (xmlMaster != null) //POST请求返回为XML
                    {
                        //检索出data节点的Base64进行解码                       
                        JsonFile<ReturnTYZFPayMaster> JSON = new JsonFile<ReturnTYZFPayMaster>();
                        // The reply is parsed the same way as in the payment call, so the same bad
                        // inputs lead to a null return.
                        retMaster = JSON.GetInstanceByStr(TYZFHelper.DecodeBase64(xmlMaster.RecvPackage).Substring(4));
                        retMaster.Code = xmlMaster.RespCode;
                        retMaster.respExplain = xmlMaster.RespExplain;                      
                    }                 
                    #endregion
                }
                return retMaster;
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("调创识农行查询失败,错误码:{0}", ex.ToString()));
                return null;
            }
        }

        /// <summary>
        /// 发起退款
        /// </summary>
        /// <param name="refundApply"></param>
        /// <returns></returns>
        public static ReturnTYZFPayMaster TYZFrefund(RefundApplyMaster refundApply)
        {
            // Uses the same pipeline with transtype "3". terminal_serialno carries this refund's
            // own ID, and orderid carries the original transaction's ID.
            try
            {
                Dictionary<string, string> paramsMap = new Dictionary<string, string>();
                paramsMap.Add("paymode", "2");//支付方式
                paramsMap.Add("transtype", "3");//交易类型1-付款 3-退货 4-预授权 5-查询
                paramsMap.Add("countno", APICommonData.TYZFConfig.mchId);//创识商户号
                paramsMap.Add("terminal_serialno", refundApply.RefundOrderID);//唯一定单号
                // Formatted once and reused for both the amount field and the signed text, so the
                // two match. A value that Convert.ToDecimal cannot convert throws, and the method
                // returns null.
                string TYZFrefundamt = Convert.ToDecimal(refundApply.RefundAmt).ToString("0.00");
                paramsMap.Add("amount", TYZFrefundamt);//交易金额
                paramsMap.Add("orderid", refundApply.ThirdOrderID);//原交易流水号
                paramsMap.Add("operid", APICommonData.TYZFConfig.mchId);//操作员
                // Signs with the refund ID, not the original ID: type "3", amount "5.00" and
                // refund ID "R9" give "35.00R9".
                string md5TYZFrefund = string.Format("{0}{1}{2}", "3", TYZFrefundamt, refundApply.RefundOrderID);
                string postPayMD5 = TYZFHelper.RSAEncrypt(Encoding.GetEncoding("UTF-8").GetBytes(md5TYZFrefund), APICommonData.TYZFConfig.remark1.Trim());
                paramsMap.Add("macdata", postPayMD5);//RSA签名值

                string json = "0004" + JsonConvert.SerializeObject(paramsMap);
                Dictionary<string, string> paramsMapCommon = new Dictionary<string, string>();
                paramsMapCommon = Common(Convert.ToBase64String(Encoding.GetEncoding("GBK").GetBytes(json)));
             
                string postTYZFscan_pay = string.Format("{0}?{1}", postUrl, TYZFHelper.getParamSrc(paramsMapCommon));
                Log.SaveLogOnlinePay(string.Format("调创识农行退款请求参数:{0}", DESHelper.AesEncrypt(postTYZFscan_pay)));

                #region HTTP请求
                string results = TYZFHelper.httpRequestExtend(postTYZFscan_pay);
                #endregion
                Log.SaveLogOnlinePay(string.Format("调创识农行退款接口返回参数:{0}", results));
                ReturnTYZFPayMaster retMaster = new ReturnTYZFPayMaster();
                if (!string.IsNullOrEmpty(results))
                {
                    #region XML反序列化为对象
                    ReturnTYZFXMLPayMaster xmlMaster = TYZFHelper.DeserializeXml(results);
                    if (xmlMaster != null) //POST请求返回为XML
                    {
                        //检索出data节点的Base64进行解码                       
                        JsonFile<ReturnTYZFPayMaster> JSON = new JsonFile<ReturnTYZFPayMaster>();
                        // The refund reply goes through the same prefix strip and JSON parse, with
                        // envelope codes copied over afterwards.
                        retMaster = JSON.GetInstanceByStr(TYZFHelper.DecodeBase64(xmlMaster.RecvPackage).Substring(4));
                        retMaster.Code = xmlMaster.RespCode;
                        retMaster.respExplain = xmlMaster.RespExplain;
                    }                   
                    #endregion
                }
                return retMaster;
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("调创识农行退款失败,错误码:{0}", ex.ToString()));
                return null;
            }
        }
    }
}
