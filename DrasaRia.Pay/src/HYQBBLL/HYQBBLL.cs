/*
 * Sends member-wallet pay and order-query requests to an HTTP gateway and maps the JSON replies
 * onto small result classes. HYQBPayBLL builds each request as a string dictionary from the order
 * and the HYQBConfig settings. It adds an MD5 sign from HYQBPayHelper.getSignMD5, computed over a
 * separate key=value string that ends in the sign key, then serializes the dictionary to JSON and
 * posts it through HYQBPayHelper.HttpPost. Both calls log the AES-encrypted request and the raw
 * reply; on any exception they log it and return null, so callers must treat null as failure.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.Pay.CommBLL;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;

namespace DrasaRia.Pay.HYQBBLL
{
    /// <summary>
    /// Status values kept as strings so they compare directly with the string status field of
    /// ReturenHYQBPayMaster and its subclass.
    /// </summary>
    public class HYQBCode
    {
        /// <summary>
        /// 请求返回中返回的status200
        /// </summary>
        public static readonly string HYQBStatus200 = "200";

        /// <summary>
        /// 请求返回中返回的status 0
        /// </summary>
        public static readonly string HYQBStatus0 = "0";

        /// <summary>
        /// 请求返回中返回的status1
        /// </summary>
        public static readonly string HYQBStatus1 = "1";
    }

    public class HYQBPayBLL
    {
        /// <summary>
        /// Gateway base, read once when the class is first used, so later changes to the config
        /// object are not picked up; each method appends its path after a slash, so a base B gives
        /// B/wallet/pay.
        /// </summary>
        public static string PostUrl = APICommonData.HYQBConfig.payStoreAuthToken.Trim();


        /// <summary>
        /// 会员钱包支付下单
        /// </summary>
        public static ReturenHYQBPayMaster HYQBPay(PayMaster payMaster)
        {
            try
            {
                string httpUrl = string.Format(@"{0}/{1}", PostUrl, "wallet/pay");
                Dictionary<string, string> reqParams = new Dictionary<string, string>();
                reqParams.Add("custOrderNo", payMaster.PayOrdNo);
                reqParams.Add("orgNo", APICommonData.HYQBConfig.mchId.Trim());
                reqParams.Add("deviceId", APICommonData.HYQBConfig.remark1.Trim());
                // The amount goes out through its default ToString, unscaled, which is the same
                // text placed in the signed string below.
                reqParams.Add("total_fee", payMaster.PayAmt.ToString());
                reqParams.Add("payType", APICommonData.HYQBConfig.sysServiceProviderId.Trim());
                reqParams.Add("notifyUrl", "http://127.0.0.1");
                reqParams.Add("token", payMaster.PayAuthNo);
                // The sign covers only order number, amount, token and key, in this fixed order
                // and with these key names, not the whole body; changing one of these body values
                // without rebuilding this string makes the sign disagree with the body. The key
                // itself is never put in the body.
                string sign = HYQBPayHelper.getSignMD5(String.Format("custOrderNo={0}&payAmt={1}&token={2}&key={3}", payMaster.PayOrdNo, payMaster.PayAmt.ToString(),
                    payMaster.PayAuthNo, APICommonData.HYQBConfig.signKey.Trim()));
                reqParams.Add("sign", sign);
                string postData = JsonConvert.SerializeObject(reqParams);
                // The request, which includes the payment token, is logged only after
                // DESHelper.AesEncrypt; the reply is logged as received.
                DrasaRia.TLog.Log.SaveLogOnlinePay(string.Format(@"会员钱包支付请求参数:{0},请求地址:{1}", DESHelper.AesEncrypt(postData), PostUrl));
                byte[] data = System.Text.Encoding.UTF8.GetBytes(postData);
                // HttpPost catches its own errors and returns an empty string, so a network
                // failure reaches the parse step rather than the catch block here.
                string responseData = HYQBPayHelper.HttpPost(httpUrl, data);
                DrasaRia.TLog.Log.SaveLogOnlinePay(string.Format(@"会员钱包支付返回参数:{0}", responseData));
                ReturenHYQBPayMaster returnData = new ReturenHYQBPayMaster();
                JsonFile<ReturenHYQBPayMaster> json = new JsonFile<ReturenHYQBPayMaster>();
                return json.GetInstanceByStr(responseData);
            }
            catch (Exception ex)
            {
                DrasaRia.TLog.Log.SaveLogOnlinePay(string.Format(@"会员钱包支付失败,错误描述:{0}", ex.ToString()));
                // Null is the only failure signal; the exception detail exists only in the log.
                return null;
            }
        }


        /// <summary>
        /// 订单查询
        /// </summary>
        /// <param name="queryPayMaster"></param>
        public static ReturnHYQBQueryMaster HYQBQuery(CommBLL.QueryPayMaster queryPayMaster)
        {
            try
            {
                string httpUrl = string.Format(@"{0}/{1}", PostUrl, "wallet/query");
                Dictionary<string, string> reqParams = new Dictionary<string, string>{
                    {"custOrderNo",queryPayMaster.PayOrder},
                    {"orgNo",APICommonData.HYQBConfig.mchId.Trim()}
                };
                // The query signs just the order number and key, e.g. custOrderNo=A1&key=K; orgNo
                // is sent but not signed.
                string sign = HYQBPayHelper.getSignMD5(string.Format("custOrderNo={0}&key={1}", queryPayMaster.PayOrder, APICommonData.HYQBConfig.signKey.Trim()));
                reqParams.Add("sign", sign);
                string postData = JsonConvert.SerializeObject(reqParams);
                DrasaRia.TLog.Log.SaveLogOnlinePay(string.Format(@"会员钱包订单查询请求参数:{0}", DESHelper.AesEncrypt(postData)));
                byte[] data = System.Text.Encoding.UTF8.GetBytes(postData);
                string responseData = HYQBPayHelper.HttpPost(httpUrl, data);
                DrasaRia.TLog.Log.SaveLogOnlinePay(string.Format(@"会员钱包订单查询返回参数:{0}", responseData));
                ReturnHYQBQueryMaster returnData = new ReturnHYQBQueryMaster();
                JsonFile<ReturnHYQBQueryMaster> json = new JsonFile<ReturnHYQBQueryMaster>();
                return json.GetInstanceByStr(responseData);
            }
            catch (Exception ex)
            {
                DrasaRia.TLog.Log.SaveLogOnlinePay(string.Format(@"会员钱包订单查询失败,错误描述:{0}", ex.ToString()));
                return null;
            }
        }
    }

    /// <summary>
    /// 会员钱包接口调用工具类
    /// </summary>
    public class HYQBPayHelper
    {
        /// <summary>
        /// Installed as the process-wide certificate callback: it accepts a server certificate only
        /// when TLS reported no policy errors, so name mismatches, untrusted chains and missing
        /// certificates all fail the request.
        /// </summary>
        private static Boolean ValidateServerCertificate(object sender, System.Security.Cryptography.X509Certificates.X509Certificate certificate, System.Security.Cryptography.X509Certificates.X509Chain chain, System.Net.Security.SslPolicyErrors sslPolicyErrors)
        {
            return sslPolicyErrors == System.Net.Security.SslPolicyErrors.None;
        }
        /// 发起POST请求 
        public static string HttpPost(string targetURL, byte[] data)
        {
            HttpWebRequest request = null;
            Stream requestStream = null;
            HttpWebResponse response = null;
            StreamReader reader = null;
            string content = String.Empty;
            try
            {
                System.GC.Collect();
                // ServicePointManager settings are static, so these two lines set certificate
                // checking and allowed TLS versions for every later HttpWebRequest in the process,
                // not only this one.
                ServicePointManager.ServerCertificateValidationCallback = new System.Net.Security.RemoteCertificateValidationCallback(HYQBPayHelper.ValidateServerCertificate);
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
                request = WebRequest.Create(targetURL) as HttpWebRequest;
                request.KeepAlive = false;  //这里必须把 KeepAlive设置成false;   不然命令会出问题 
                request.Method = "POST";
                request.ContentType = "application/json;charset=UTF-8";
                // ContentLength must equal the byte count written below; a mismatch makes the
                // write or the send throw.
                request.ContentLength = data.Length;
                requestStream = request.GetRequestStream();
                requestStream.Write(data, 0, data.Length);
                requestStream.Flush();
                response = (HttpWebResponse)request.GetResponse();
                reader = new StreamReader(response.GetResponseStream(), Encoding.GetEncoding("UTF-8"));
                content = reader.ReadToEnd();
                reader.Close();
                requestStream.Close();
                response.Close();
            }
            catch (Exception ex)
            {
                TLog.Log.SaveLogOnlinePay(string.Format(@"会员钱包支付发起POST请求失败,错误码:{0}", ex.ToString()));
            }
            finally
            {
                if (request != null)
                {
                    request.Abort();
                }
            }
            return content;
        }


        /// <summary>
        /// MD5
        /// </summary>
        public static string getSignMD5(string str)
        {
            // 创建MD5类的默认实例：MD5CryptoServiceProvider
            MD5 md5 = MD5.Create();
            // Hashes the UTF-8 bytes of the input; MD5 yields 16 bytes, so the result is always 32
            // lowercase hex characters.
            byte[] bs = md5.ComputeHash(Encoding.UTF8.GetBytes(str));
            StringBuilder sb = new StringBuilder();
            foreach (byte b in bs)
            {
                sb.Append(b.ToString("x2")); //将二进制数转换为两位的十六进制字符串
            }
            return sb.ToString().ToLower();
        }
    }


    /// <summary>
    /// 会员钱包下单 返回数据
    /// </summary>
    public class ReturenHYQBPayMaster
    {
        /// <summary>
        /// 200成功，0失败，1未知，需用户根据实际返回的错误code进行判断
        /// </summary>
        public string status { get; set; }

        public string msg { get; set; }
    }

    /// <summary>
    /// 查询会员钱包订单状态 返回数据
    /// </summary>
    public class ReturnHYQBQueryMaster : ReturenHYQBPayMaster
    {
        /// <summary>
        /// The query reply adds data.detail on top of the status and msg inherited from the pay
        /// reply.
        /// </summary>
        public QureyData data { get; set; }
    }
    public class QureyData
    {
        public QureyDataDetail detail { get; set; }
    }
    public class QureyDataDetail
    {
        /// <summary>
        /// 按顺序订单号
        /// </summary>
        public string order_no { get; set; }

        /// <summary>
        /// 200成功，0失败，1未知，需用户根据实际返回的错误code进行判断
        /// </summary>
        public string Status { get; set; }

        public string msg { get; set; }
    }
}
