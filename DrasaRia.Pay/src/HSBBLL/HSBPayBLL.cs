/*
 * Sends payment, payment-query, refund and refund-query requests to the HSB gateway as signed JSON
 * POSTs and turns the replies into generic result models. Each HSBPayBLL method starts from the
 * shared fields that HSBCommot builds and then adds its own fields. It signs the whole map through
 * HSBHelper.getParamSrc and getSignMD5 with the configured key. The sign field is added last, so
 * it is never part of the string it signs. HSBHelper.httpPost sends the body and returns the raw
 * reply text, or an empty string when the call fails, and every public call logs its request and
 * reply and returns null for any exception.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.Pay.CommBLL;
using DrasaRia.TLog;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;

namespace DrasaRia.Pay.HSBBLL
{
    /// <summary>
    /// 恒收宝处理类
    /// </summary>
    public class HSBCode
    {
        public HSBCode() { }

        public static readonly string HSBcode0 = "0";
        public static readonly string HSBState1 = "1";
        public static readonly string HSBState2 = "2";
        public static readonly string HSBState0 = "0";
    }

    public class HSBHelper
    {
        private static bool ValidateServerCertificate(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
        {
            return sslPolicyErrors == SslPolicyErrors.None;
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="url"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public static string httpPost(string url, byte[] data)
        {
            // Declared outside the try so the finally block can abort the request whether the call
            // succeeded or threw.
            HttpWebRequest req = null;
            string context = string.Empty;
            try
            {
                // This sets the allowed protocols for the whole process, so it also applies to
                // every later HttpWebRequest in the same process.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
                req = WebRequest.Create(url) as HttpWebRequest;
                // The connection is closed after this single request instead of being kept for
                // reuse.
                req.KeepAlive = false;
                req.Method = "POST";
                req.ContentType = "application/json";
                // ContentLength must equal the number of bytes written below. A null data array
                // throws here and is logged like any other failure.
                req.ContentLength = data.Length;

                System.IO.Stream respone_stream = req.GetRequestStream();
                respone_stream.Write(data, 0, data.Length);
                respone_stream.Flush();

                // GetResponse throws a WebException for HTTP error statuses as well as for network
                // faults, so those cases also reach the catch and leave context empty.
                HttpWebResponse respone = (HttpWebResponse)req.GetResponse();
                Encoding encoding = Encoding.GetEncoding("UTF-8");
                System.IO.StreamReader reader = new System.IO.StreamReader(respone.GetResponseStream(),
                      encoding);
                context = reader.ReadToEnd();
                reader.Close();
                respone_stream.Close();
                respone.Close();
            }
            catch (Exception ex)
            {
                // Failures are only logged, so a failed call and an empty reply both return an
                // empty string to the caller.
                Log.SaveLogOnlinePay(string.Format("恒收宝支付发起POST请求失败,错误码:{0}", ex.ToString()));
            }
            finally
            {
                if (req != null)
                {
                    // Runs on both paths, so the request is torn down even after an exception
                    // while writing or reading.
                    req.Abort();
                }
            }
            return context;
        }

        /// <summary>
        /// 将参数拼接成json
        /// </summary>
        /// <param name="paramsMap"></param>
        /// <returns></returns>
        public static string getParamSrc(Dictionary<string, string> paramsMap)
        {
            try
            {
                // Keys are sorted by ordinal character codes. For example, amount, appId and mchNo
                // come out in that order because 'm' sorts before 'p', and uppercase letters sort
                // before lowercase.
                string[] keys = paramsMap.Keys.ToArray();
                Array.Sort(keys, string.CompareOrdinal);
                StringBuilder paramValueBuilder = new StringBuilder();
                foreach (var key in keys)
                {
                    // Values are trimmed only in the signing string, and the dictionary itself is
                    // left unchanged. A null value throws here, and the method then returns null.
                    var value = paramsMap[key].Trim();
                    paramValueBuilder.Append(key + "=" + value + "&");
                }
                // Trim('&') removes the separator left after the last pair, so {amount=100,
                // appId=A} gives "amount=100&appId=A". An empty map gives an empty string.
                return paramValueBuilder.ToString().Trim('&');
            }
            catch
            {
                // Any exception, such as one caused by a null value, yields null instead of
                // propagating.
                return null;
            }
        }

        /// <summary>
        /// 加密
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string getSignMD5(string value)
        {
            try
            {
                StringBuilder sign = new StringBuilder();
                string signEncode = value;
                MD5 md5 = new MD5CryptoServiceProvider();
                // The input is encoded as UTF-8 before hashing, so the other side must hash the
                // same bytes for the signatures to match.
                byte[] signMd5 = md5.ComputeHash(Encoding.GetEncoding("UTF-8").GetBytes(signEncode));
                for (int i = 0; i < signMd5.Length; i++)
                {
                    // Each of the 16 hash bytes is written as two hex digits, giving 32 characters
                    // that ToUpper then turns into uppercase. For example, the byte 0xab ends up
                    // as "AB".
                    sign.AppendFormat("{0:x2}", signMd5[i]);
                }
                return sign.ToString().ToUpper();
            }
            catch (Exception ex)
            {
                // A null value makes GetBytes throw. The error is logged and null is returned in
                // place of a signature.
                Log.SaveLogOnlinePay(string.Format("恒收宝加密失败,错误码:{0}", ex.ToString()));
                return null;
            }
        }


        /// <summary>
        /// 获取时间戳
        /// </summary>
        /// <returns></returns>
        public static long getTimespan()
        {
            // Converts the time to UTC, subtracts the Unix epoch expressed in .NET ticks, and
            // divides by 10,000 ticks per millisecond, so the result is milliseconds since the
            // epoch.
            DateTime dt = DateTime.Now;
            //转成utc时间
            dt = dt.ToUniversalTime();
            // 返回时间戳
            return (dt.Ticks - 621355968000000000) / 10000;
        }
    }


    /// <summary>
    /// 恒收宝接口
    /// </summary>
    public class HSBPayBLL
    {
        /// <summary>
        /// Read once when the class is first used. A configured drasariaServiceNo replaces the
        /// built-in host, and because endpoint paths are joined with a slash, the configured value
        /// must not end with one.
        /// </summary>
        public static string PostURL = (APICommonData.HSBConfig != null && !string.IsNullOrEmpty(APICommonData.HSBConfig.drasariaServiceNo)
                                      ? APICommonData.HSBConfig.drasariaServiceNo.Trim() : "https://pay.hengfengshuke.com");//恒收宝域名地址
        /// <summary>
        /// 公共信息
        /// </summary>
        /// <returns></returns>
        public static Dictionary<string, string> HSBCommot()
        {
            //实例化 Dictionary<string, string> 集合
            Dictionary<string, string> param = new Dictionary<string, string>
            {
                { "mchNo", APICommonData.HSBConfig.mchId.Trim()},
                { "appId", APICommonData.HSBConfig.appid.Trim()},
                { "reqTime", HSBHelper.getTimespan().ToString() },
                { "version", "1.0" },
                { "signType", "MD5" }
            };

            // A new dictionary is returned on every call, so each request method can add its own
            // fields and gets a fresh reqTime without affecting other calls. If HSBConfig is null,
            // these reads throw and the calling method's catch returns null.
            return param;
        }

        /// <summary>
        /// 统一支付
        /// { mchNo: "商户号",  appId: "平台的appId", mchOrderNo: "商户订单", amount: 金额, signType: "MD5", 
        ///   version: 版本, subject: 标题, wayCode:支付渠道, body: 内容, format: 格式,  currency: 货币 }
        /// </summary>
        /// <param name="payMaster">支付信息</param>
        /// <returns>返回Json字符</returns>
        public static ReturnHSBPayMaster<HSBPayMaster> HSBunifiedOrder(PayMaster payMaster)
        {
            try
            {
                string weixin_url = string.Format("{0}/{1}", HSBPayBLL.PostURL, "api/pay/unifiedOrder");
                // Converts the amount to cents. Convert.ToInt32 rounds to the nearest integer,
                // with ties going to the even value, rather than truncating: 12.34 becomes 1234
                // and 0.125 becomes 12.
                int payamount = Convert.ToInt32(payMaster.PayAmt * 100);

                Dictionary<string, string> param = new Dictionary<string, string>();
                // Replaces the empty dictionary with the shared fields. Add throws
                // ArgumentException if a key repeats one of those fields, and the catch turns that
                // into null.
                param = HSBCommot();
                param.Add("mchOrderNo", payMaster.PayOrdNo);
                param.Add("wayCode", "AUTO_BAR");
                param.Add("amount", payamount.ToString());
                param.Add("currency", "cny");
                param.Add("subject", "购买");
                param.Add("body", "购买商品");
                // The scanned customer code is placed in a compact JSON object that is stored as a
                // string value. It is therefore signed as that text and sent as an escaped string
                // inside the body.
                JObject jObjectBarCode = new JObject(
                    new JProperty("authCode", payMaster.PayAuthNo.Trim()));
                param.Add("channelExtra", jObjectBarCode.ToString(Newtonsoft.Json.Formatting.None));


                string signsource1 = HSBHelper.getParamSrc(param);
                // The key from remark2 is appended after the sorted pairs rather than sorted with
                // them, for example "amount=100&appId=A&key=K".
                string signsource = string.Format("{0}&key={1}", signsource1, APICommonData.HSBConfig.remark2.Trim());
                string sign = HSBHelper.getSignMD5(signsource);

                // Added only after hashing, so the sign field is sent but is not part of its own
                // signing string.
                param.Add("sign", sign);

                string json = JsonConvert.SerializeObject(param);
                // The request JSON is AES-encrypted before it is logged, while the reply below is
                // logged as plain text.
                Log.SaveLogOnlinePay(string.Format("恒收宝被扫支付请求参数:{0},请求地址:{1}", DESHelper.AesEncrypt(json), weixin_url));
                byte[] data = Encoding.UTF8.GetBytes(json);
                string returnmsg = HSBHelper.httpPost(weixin_url, data);
                Log.SaveLogOnlinePay(string.Format("恒收宝被扫支付返回参数:{0}", returnmsg));
                ReturnHSBPayMaster<HSBPayMaster> model = new ReturnHSBPayMaster<HSBPayMaster>();
                JsonFile<ReturnHSBPayMaster<HSBPayMaster>> entity = new JsonFile<ReturnHSBPayMaster<HSBPayMaster>>();

                // The raw reply text, which is empty when the POST failed, is passed to JsonFile
                // to build the typed result.
                return entity.GetInstanceByStr(returnmsg);
            }
            catch (Exception ex)
            {
                // Any exception while building, signing, sending or parsing is logged, and the
                // caller receives null.
                Log.SaveLogOnlinePay(string.Format("恒收宝被扫支付失败,错误描述:{0}", ex.ToString()));
                return null;
            }
        }

        /// <summary>
        /// 订单支付状态查询
        /// {  mchNo: "商户号",   appId: "平台的appId   ", mchOrderNo: "商户订单号",
        ///    version: 版本, payOrderId: "平台订单",     signType: "MD5" }
        /// </summary>
        /// <param name="querypayMaster">查询信息</param>
        /// <returns>返回Json字符</returns>
        public static ReturnHSBPayMaster<HSBQueryMaster> HSBquery(QueryPayMaster querypayMaster)
        {
            try
            {
                string weixin_url = string.Format("{0}/{1}", HSBPayBLL.PostURL, "api/pay/query");

                Dictionary<string, string> param = new Dictionary<string, string>();
                param = HSBCommot();
                // The order is identified only by the merchant order number; no platform order id
                // is sent.
                param.Add("mchOrderNo", querypayMaster.PayOrder);

                string signsource1 = HSBHelper.getParamSrc(param);
                string signsource = string.Format("{0}&key={1}", signsource1, APICommonData.HSBConfig.remark2.Trim());
                string sign = HSBHelper.getSignMD5(signsource);
                param.Add("sign", sign);

                string json = JsonConvert.SerializeObject(param);
                Log.SaveLogOnlinePay(string.Format("恒收宝查询请求参数:{0}", DESHelper.AesEncrypt(json)));
                byte[] data = Encoding.UTF8.GetBytes(json);
                string returnmsg = HSBHelper.httpPost(weixin_url, data);
                Log.SaveLogOnlinePay(string.Format("恒收宝查询返回参数:{0}", returnmsg));

                ReturnHSBPayMaster<HSBQueryMaster> model = new ReturnHSBPayMaster<HSBQueryMaster>();
                JsonFile<ReturnHSBPayMaster<HSBQueryMaster>> entity = new JsonFile<ReturnHSBPayMaster<HSBQueryMaster>>();
                return entity.GetInstanceByStr(returnmsg);
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("恒收宝查询失败,错误描述:{0}", ex.ToString()));
                return null;
            }
        }

        /// <summary>
        /// 退款申请接口
        /// </summary>
        /// <param name="refundApply">退款信息</param>
        /// <returns>返回Json字符</returns>
        public static ReturnHSBPayMaster<HSBQueryMaster> HSBRefund(RefundApplyMaster refundApply)
        {
            try
            {
                string weixin_url = string.Format("{0}/{1}", HSBPayBLL.PostURL, "api/refund/refundOrder");

                // RefundAmt is converted to decimal before it is scaled to cents, so 0.5 becomes
                // 50. A value that cannot be converted throws, and the method returns null.
                int amount = Convert.ToInt32(Convert.ToDecimal(refundApply.RefundAmt) * 100);

                Dictionary<string, string> param = new Dictionary<string, string>();
                param = HSBCommot();
                param.Add("payOrderId", refundApply.ThirdOrderID); //使用第三方返回的订单号
                // This merchant refund id is the same value that HSBRefundQuery later sends to
                // look up the refund.
                param.Add("mchRefundNo", refundApply.RefundOrderID);
                param.Add("refundAmount", amount.ToString());
                param.Add("currency", "cny");
                param.Add("refundReason", "退货");

                string signsource1 = HSBHelper.getParamSrc(param);
                string signsource = String.Format("{0}&key={1}", signsource1, APICommonData.HSBConfig.remark2.Trim());
                string sign = HSBHelper.getSignMD5(signsource);
                param.Add("sign", sign);

                string json = JsonConvert.SerializeObject(param);
                Log.SaveLogOnlinePay(string.Format("恒收宝退款请求参数:{0}", DESHelper.AesEncrypt(json)));
                byte[] data = Encoding.UTF8.GetBytes(json);
                string returnmsg = HSBHelper.httpPost(weixin_url, data);
                Log.SaveLogOnlinePay(string.Format("恒收宝退款返回参数:{0}", returnmsg));

                ReturnHSBPayMaster<HSBQueryMaster> model = new ReturnHSBPayMaster<HSBQueryMaster>();
                JsonFile<ReturnHSBPayMaster<HSBQueryMaster>> entity = new JsonFile<ReturnHSBPayMaster<HSBQueryMaster>>();
                return entity.GetInstanceByStr(returnmsg);
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("恒收宝退款失败,错误描述:{0}", ex.ToString()));
                return null;
            }
        }

        /// <summary>
        /// 退款查询接口
        /// </summary>
        /// <param name="refundApply">退款信息</param>
        /// <returns>返回Json字符</returns>
        public static ReturnHSBPayMaster<HSBQueryMaster> HSBRefundQuery(RefundApplyMaster refundApply)
        {
            try
            {
                string weixin_url = string.Format("{0}/{1}", HSBPayBLL.PostURL, "api/refund/query");

                Dictionary<string, string> param = new Dictionary<string, string>();
                param = HSBCommot();
                // The lookup uses the mchRefundNo that HSBRefund sent, so RefundOrderID must match
                // the id used when the refund was applied.
                param.Add("mchRefundNo", refundApply.RefundOrderID);

                string signsource1 = HSBHelper.getParamSrc(param);
                string signsource = String.Format("{0}&key={1}", signsource1, APICommonData.HSBConfig.remark2.Trim());
                string sign = HSBHelper.getSignMD5(signsource);
                param.Add("sign", sign);

                string json = JsonConvert.SerializeObject(param);
                Log.SaveLogOnlinePay(string.Format("恒收宝退款查询请求参数:{0}", DESHelper.AesEncrypt(json)));
                byte[] data = Encoding.UTF8.GetBytes(json);
                string returnmsg = HSBHelper.httpPost(weixin_url, data);
                Log.SaveLogOnlinePay(string.Format("恒收宝退款查询返回参数:{0}", returnmsg));

                ReturnHSBPayMaster<HSBQueryMaster> model = new ReturnHSBPayMaster<HSBQueryMaster>();
                JsonFile<ReturnHSBPayMaster<HSBQueryMaster>> entity = new JsonFile<ReturnHSBPayMaster<HSBQueryMaster>>();
                return entity.GetInstanceByStr(returnmsg);
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("恒收宝退款查询失败,错误描述:{0}", ex.ToString()));
                return null;
            }
        }

    }


    #region
    /// <summary>
    /// 恒收宝公共返回结果
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class ReturnHSBPayMaster<T>
    {
        /// <summary>
        /// The gateway status code and message are kept as strings. The data property holds the
        /// call-specific payload: HSBPayMaster for payment, HSBQueryMaster for the query and refund
        /// calls.
        /// </summary>
        public string code { get; set; }

        public string msg { get; set; }

        public T data { get; set; }
    }

    /// <summary>
    /// 恒收宝支付返回结果
    /// </summary>
    public class HSBPayMaster
    {
        /// <summary>
        /// The payment reply reports its status as orderState, while the query and refund replies
        /// bind their status to HSBQueryMaster.state.
        /// </summary>
        public string orderState { get; set; }
        public string payOrderId { get; set; }
        public string platformMchOrderNo { get; set; }
        public string errMsg { get; set; }
    }

    /// <summary>
    /// 恒收宝查询返回结果
    /// </summary>
    public class HSBQueryMaster
    {
        public string state { get; set; }
        public string payOrderId { get; set; }
        public string platformMchOrderNo { get; set; }
        public string errMsg { get; set; }
    }
    #endregion
}
