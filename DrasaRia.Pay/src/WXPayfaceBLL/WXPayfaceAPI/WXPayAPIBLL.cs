/*
 * Calls three WeChat Pay face-payment endpoints: SDK auth info, the face-code charge and the order
 * query, all through the WXPayAPIHelper class. Each public method builds a string dictionary from
 * APICommonData.WXConfig, per-call values and a random nonce. It sorts and joins the non-empty
 * entries, appends &key= and the sign key, MD5-signs the result, adds it as sign, writes CDATA XML
 * and POSTs it. The reply XML is flattened to a dictionary and turned into JSON for the typed
 * result, and requests and replies are logged through DESHelper.AesEncrypt. Any exception,
 * including an empty reply that LoadXml rejects, makes the method log and return null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DrasaRia.Pay.WXPayfaceBLL.WXPayfaceSDK;
using Newtonsoft.Json;
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.TLog;
using DrasaRia.TData;
using DrasaRia.Pay.WXBLL;
using DrasaRia.Pay.CommBLL;

namespace DrasaRia.Pay.WXPayfaceBLL.WXPayfaceAPI
{
    /// <summary>
    /// 微信刷脸支付API,由于主要给威富通使用，所以里面部分数据参数来源于威富通相关数据
    /// </summary>
    public class WXPayAPIBLL
    {

        #region 微信刷脸支付API


        #region   微信收银机IP地址
        /// <summary>
        /// 微信收银机IP地址
        /// </summary>
        public const string WinxinPay_AdressIP = "192.168.1.124";
        #endregion

        #region 微信公众平台API

        #region 1、公众账号ID
        /// <summary>
        /// 公众账号ID
        /// </summary>
        public const string WinxinPay_AppID = "YOUR_WX_APPID";
        #endregion
        #region 2、商户号
        /// <summary>
        /// 商户号
        /// </summary>
        public const string WWinxinPay_MCHID = "YOUR_MCH_ID";
        #endregion
        #region 3、子商户号
        /// <summary>
        /// 子商户号,非必须参数
        /// </summary>
        public const string SubWWinxinPay_MCHID = "YOUR_SUB_MCH_ID";
        #endregion
        #region 5、API密钥 和威富通密钥一致，系统统一配置
        /// <summary>
        /// API密钥
        /// </summary>
        public const string SignKey
            = "YOUR_API_KEY";
        #endregion

        #endregion

        #region 刷脸支付获取授权接口
        /// <summary>
        /// 1、刷脸支付获取授权接口
        /// </summary>
        /// <param name="Rawdata">收银机客户端摄像头抓取的用户image base64，长度有限制，可以考虑压缩或缩小成jpg格式</param>
        /// <param name="storeId">门店id</param>
        /// <param name="storeName">门店名称</param>
        public static ReturnWXfaceAuthinfoMaster GetAuthinfo(string Rawdata, string storeId, string storeName, int timeOut = 100)
        {
            // Every failure in here is caught below, from a null Rawdata reaching Trim to a reply
            // that is not XML, so the caller only ever sees a result or null.
            try
            {

                #region 发送HTTP请求
                string url = "https://payapp.weixin.qq.com/face/get_wxpayface_authinfo";
                #endregion

                #region 组装XML
                // Each config value falls back to an empty string when WXConfig or the field is
                // null; getParamSrc then leaves empty entries out of the signed string, while
                // ToXml still sends them as empty CDATA elements.
                string appid = APICommonData.WXConfig != null && APICommonData.WXConfig.appid != null ? APICommonData.WXConfig.appid.Trim() : string.Empty;
                string mch_id = APICommonData.WXConfig != null && APICommonData.WXConfig.mchId != null ? APICommonData.WXConfig.mchId.Trim() : string.Empty;
                string payStoreNo = APICommonData.WXConfig != null && APICommonData.WXConfig.payStoreNo != null ? APICommonData.WXConfig.payStoreNo.Trim() : string.Empty;
                // Keys must be unique, because both the initializer and the later Add calls throw
                // ArgumentException on a duplicate. Values must be non-null, because getParamSrc
                // trims each one, so a null storeId or storeName throws; either way the catch
                // returns null.
                Dictionary<string, string> dicPost = new Dictionary<string, string>
                {
                    { "store_id",  storeId},
                    {"store_name",storeName },
                    {"device_id","88"},
                    {"rawdata",Rawdata.Trim() },
                    {"appid",appid},
                    {"mch_id",mch_id.Trim() },
                    {"sub_mch_id",payStoreNo.Trim() }
                };
                // now and version are added before getParamSrc runs, so the sign covers them; only
                // entries added after it, such as sign itself, are left out of the signed source.
                dicPost.Add("now", WxpayFaceSDKBLL.getTimespan().ToString());
                dicPost.Add("version", "1");

                // Declares MD5 to match the MakeSign("MD5", ...) call that produces the sign
                // below.
                dicPost.Add("sign_type", "MD5");
                // A GUID's 32 hex digits without hyphens serve as the nonce, so two requests with
                // otherwise identical fields still differ in their signed string.
                dicPost.Add("nonce_str", Guid.NewGuid().ToString().Replace("-", "").Trim());

                ////待签名源串
                string strPrestr = WXPayAPIHelper.getParamSrc(dicPost);

                ////待签名串
                string preStr = string.Format("{0}&key={1}", strPrestr, APICommonData.WXConfig.signKey.Trim());

                ////得到签名串
                dicPost.Add("sign", WXPayAPIHelper.MakeSign("MD5", preStr).Trim());

                ////转成xml
                string xml = WXPayAPIHelper.ToXml(dicPost);
                #endregion

                #region 请求xml字符串
                // Request and reply are written to the log only after passing through
                // DESHelper.AesEncrypt.
                Log.SaveLogOnlinePay(string.Format("调微信刷脸支付API,获取微信刷脸支付SDK凭证请求参数XML格式:{0}", DESHelper.AesEncrypt(xml)));
                // Post returns an empty string on any transport error instead of throwing; FromXml
                // then hands that to XmlDocument.LoadXml, which throws, so control lands in the
                // catch below.
                string strResult = WXPayAPIHelper.Post(xml, url, false, timeOut);
                // The reply is flattened to a dictionary and serialized as a JSON object keyed by
                // the XML element names, and the typed result is built from that JSON.
                string strResultJson = JsonConvert.SerializeObject(WXPayAPIHelper.FromXml(strResult));
                Log.SaveLogOnlinePay(string.Format("调微信刷脸支付API,获取微信刷脸支付SDK凭证返回参数Json:{0},XML格式:{1}", DESHelper.AesEncrypt(strResultJson), DESHelper.AesEncrypt(strResult)));
                return new JsonFile<ReturnWXfaceAuthinfoMaster> { }.GetInstanceByStr(strResultJson);
                #endregion
            }
            catch (Exception ex)
            {
                // The full exception text, stack included, is logged before returning null, so
                // callers must null-check before reading any field.
                Log.SaveLogOnlinePay(string.Format("调微信刷脸支付API,获取微信刷脸支付SDK凭证失败,错误码:{0}", ex.ToString()));
                return null;
            }

        }

        #endregion


        #region 刷脸支付接口
        /// <summary>
        /// 2、刷脸支付接口
        /// </summary>
        /// <param name="face_code">前端获取的授权码，必填</param>
        /// <param name="openid">wxuserid 【刷脸支付只支持微信用户】，必填</param>
        /// <param name="out_trade_no">订单流水号，必填</param>
        /// <param name="amt">订单金额，必填</param>
        /// <returns></returns>
        public static ReturnfacePayMaster facepay(string face_code, string openid, string out_trade_no, string amt, int timeOut = 100)
        {
            // amt is sent unchanged as total_fee, which is counted in fen, so it must already be a
            // whole number such as "1250" for 12.50.
            try
            {
                #region 发送HTTP请求
                string url = "https://api.mch.weixin.qq.com/pay/facepay";
                #endregion

                #region 组装参数
                // Unlike GetAuthinfo, these reads assume WXConfig and its appid, mchId and
                // payStoreNo are all non-null; a null throws NullReferenceException here and the
                // method returns null.
                Dictionary<string, string> dicPost = new Dictionary<string, string>
                {
                    ////公众账号ID ,非必须参数
                    {"appid",APICommonData.WXConfig.appid.Trim() },
                    ////商户号 不为空
                    {"mch_id",APICommonData.WXConfig.mchId.Trim() },
                    ////子商户号,非必须参数
                    {"sub_mch_id",APICommonData.WXConfig.payStoreNo.Trim() }
                };

                ////随机字符串，不长度要求32
                dicPost.Add("nonce_str", Guid.NewGuid().ToString().Replace("-", "").Trim());

                ////商品简单描述
                dicPost.Add("body", "商品");

                //终端IP，支持IPV4和IPV6两种格式的IP地址。调用微信支付API的机器IP
                dicPost.Add("spbill_create_ip", "127.0.0.1");

                //用户标识
                dicPost.Add("openid", openid);
                //人脸付款凭证
                dicPost.Add("face_code", face_code);
                //暂时支付一次就是一个订单
                dicPost.Add("out_trade_no", out_trade_no);

                //订单总金额，单位为分
                dicPost.Add("total_fee", amt);
                ////待签名源串
                string strPrestr = WXPayAPIHelper.getParamSrc(dicPost);

                ////待签名串
                string preStr = string.Format("{0}&key={1}", strPrestr, APICommonData.WXConfig.signKey.Trim());

                // The sign covers every earlier non-empty field plus &key=, so it has to be the
                // last entry added; any field added after this line would be sent unsigned.
                dicPost.Add("sign", WXPayAPIHelper.MakeSign("MD5", preStr).Trim());
                #endregion

                #region 请求xml字符串
                ////转成xml
                string xml = WXPayAPIHelper.ToXml(dicPost);
                #endregion

                Log.SaveLogOnlinePay(string.Format("调微信刷脸支付API,微信刷脸支付接口,请求xml:{0}", DESHelper.AesEncrypt(xml)));
                // Wall-clock time around Post is logged in whole milliseconds and includes any
                // timeout wait, which with the default timeOut of 100 can reach about 100000 ms.
                DateTime dtReq = DateTime.Now;
                string strResult = WXPayAPIHelper.Post(xml, url, false, timeOut);
                int totalTimes = (int)(DateTime.Now - dtReq).TotalMilliseconds;
                Log.SaveLogOnlinePay(string.Format("调微信刷脸支付API,微信刷脸支付接口,返回参数:{0},耗时;{1}", DESHelper.AesEncrypt(strResult), totalTimes));

                #region 返回数据
                // An empty or non-XML reply makes FromXml throw at this point, and the catch then
                // returns null.
                return new JsonFile<ReturnfacePayMaster>() { }
                        .GetInstanceByStr(JsonConvert.SerializeObject(WXPayAPIHelper.FromXml(strResult)));
                #endregion
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("调微信刷脸支付API,微信刷脸支付接口失败,错误码:{0}", ex.ToString()));
                return null;
            }
        }

        #endregion

        #region 刷脸支付订单查询
        /// <summary>
        /// 3、刷脸支付订单查询
        /// </summary>
        /// <param name="out_trade_no">C扫B生成的订单编号</param>
        /// <returns></returns>
        public static ReturnqueryMaster facepayquery(string out_trade_no,int timeOut=100)
        {
            // Queries an order by its out_trade_no, using the same config fields, nonce and MD5
            // signing as facepay; only the order number and sign_type differ.
            try
            {
                #region 发送HTTP请求
                string url = "https://api.mch.weixin.qq.com/pay/facepayquery";
                #endregion

                #region 组装参数
                Dictionary<string, string> dicPost = new Dictionary<string, string>
                {
                    ////公众账号ID ,非必须参数
                    {"appid",APICommonData.WXConfig.appid.Trim() },
                    ////商户号 不为空
                    {"mch_id",APICommonData.WXConfig.mchId.Trim() },
                    ////子商户号,非必须参数
                    {"sub_mch_id",APICommonData.WXConfig.payStoreNo.Trim() }
                };

                ////随机字符串，不长度要求32
                dicPost.Add("nonce_str", Guid.NewGuid().ToString().Replace("-", "").Trim());

                // out_trade_no must be non-null: getParamSrc trims every value, so a null throws
                // before any request is sent.
                dicPost.Add("out_trade_no", out_trade_no);

                ////必填
                dicPost.Add("sign_type", "MD5");


                ////待签名源串
                string strPrestr = WXPayAPIHelper.getParamSrc(dicPost);

                ////待签名串
                string preStr = string.Format("{0}&key={1}", strPrestr, APICommonData.WXConfig.signKey.Trim());

                // As in facepay, sign is added only after the source string is built, so it is not
                // part of its own input.
                dicPost.Add("sign", WXPayAPIHelper.MakeSign("MD5", preStr).Trim());
                #endregion

                #region 请求xml字符串
                ////转成xml
                string xml = WXPayAPIHelper.ToXml(dicPost);

                Log.SaveLogOnlinePay(string.Format("调微信刷脸支付API,微信刷脸支付查询接口,请求参数:{0}", DESHelper.AesEncrypt(xml)));
                string strResult = WXPayAPIHelper.Post(xml, url, false, timeOut);
                #endregion
                string strResultJson = JsonConvert.SerializeObject(WXPayAPIHelper.FromXml(strResult));
                Log.SaveLogOnlinePay(string.Format("调微信刷脸支付API,微信刷脸支付查询接口,参数:{0}", DESHelper.AesEncrypt(strResultJson)));
                return new JsonFile<ReturnqueryMaster>() { }
                    .GetInstanceByStr(strResultJson);
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("调微信刷脸支付API,微信刷脸支付查询接口失败,错误码:{0}", ex.ToString()));
                return null;
            }
        }
        #endregion



        #endregion

    }
    /// <summary>
    /// 微信刷脸支付API公共调用函数(微信刷脸支付API数据来源于威富通，因此中间需要大量XML转换)
    /// </summary>
    public class WXPayAPIHelper
    {
        #region 常量定义
        /// <summary>
        /// 可选的签名算法,MD5
        /// </summary>
        public const string SIGN_TYPE_MD5 = "MD5";
        /// <summary>
        /// 可选的签名算法,HMAC-SHA256
        /// </summary>
        public const string SIGN_TYPE_HMAC_SHA256 = "HMAC-SHA256";

        #endregion
        #region HTTP请求
        /// <summary>
        /// Post installs this as the certificate callback. A server certificate is accepted only
        /// when the TLS stack reports no policy errors, so a name mismatch, an untrusted chain or a
        /// missing certificate fails the request.
        /// </summary>
        public static bool CheckValidationResult(object sender,
                                                    System.Security.Cryptography.X509Certificates.X509Certificate certificate,
                                                    System.Security.Cryptography.X509Certificates.X509Chain chain,
                                                    System.Net.Security.SslPolicyErrors errors)
        {
            return errors == System.Net.Security.SslPolicyErrors.None; //仅接受有效证书
        }

        /// <summary>
        /// HTTP POST方式请求数据
        /// </summary>
        public static string Post(string xml, string url, bool isUseCert, int timeout)
        {
            GC.Collect();
            // Stays empty unless a full response body is read, so every failure path returns "".
            string strResult = "";//返回结果
            System.Net.HttpWebRequest request = null;
            System.Net.HttpWebResponse response = null;
            try
            {
                // This connection limit and the certificate callback below are static
                // ServicePointManager settings, so each call changes them for every HttpWebRequest
                // in the process, not just this one.
                System.Net.ServicePointManager.DefaultConnectionLimit = 200;
                //对https的支持  
                if (url.StartsWith("https", StringComparison.OrdinalIgnoreCase))
                {
                    System.Net.ServicePointManager.ServerCertificateValidationCallback = new System.Net.Security.RemoteCertificateValidationCallback(CheckValidationResult);
                }

                request = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(url);
                request.KeepAlive = false;
                request.UserAgent = "";
                request.Method = "POST";
                // timeout is given in seconds and Timeout takes milliseconds, so the default of
                // 100 becomes 100000 ms.
                request.Timeout = timeout * 1000;
                request.ContentType = "text/xml";


                // ContentLength must be the UTF-8 byte count, not xml.Length: the body value 商品 is
                // 2 characters but 6 bytes.
                byte[] data = System.Text.Encoding.UTF8.GetBytes(xml);
                request.ContentLength = data.Length;
                System.IO.Stream newStream = request.GetRequestStream();
                newStream.Write(data, 0, data.Length);
                // The request stream is closed before GetResponse so that the whole body has been
                // written.
                newStream.Close();

                response = (System.Net.HttpWebResponse)request.GetResponse();
                System.IO.StreamReader sr = new System.IO.StreamReader(response.GetResponseStream(), System.Text.Encoding.UTF8);

                strResult = sr.ReadToEnd().Trim();
                sr.Close();

            }
            catch (System.Threading.ThreadAbortException e)
            {
                TLog.Log.SaveLogOnlinePay(string.Format("调微信刷脸支付接口错误,请求URL:{0},错误信息:{1}", url, e.ToString()));
                // Without ResetAbort the abort would be raised again at the end of this catch;
                // with it, the method falls through and returns an empty string.
                System.Threading.Thread.ResetAbort();
            }
            catch (System.Net.WebException e)
            {
                // Timeouts, name-resolution failures and error HTTP statuses arrive as
                // WebException; only the message is logged, and the empty result is returned.
                TLog.Log.SaveLogOnlinePay(string.Format("调微信刷脸支付接口错误,请求URL:{0},错误信息:{1}", url, e.Message));

            }
            catch (Exception e)
            {
                TLog.Log.SaveLogOnlinePay(string.Format("调微信刷脸支付接口错误,请求URL:{0},错误信息:{1}", url, e.ToString()));

            }
            finally
            {
                // Both releases run on every path, so the response and request are closed whether
                // or not the read succeeded.
                if (response != null)
                {
                    response.Close();
                }
                if (request != null)
                {
                    request.Abort();
                }
            }
            return strResult;
        }
        #endregion


        #region 获取待签名数据
        /// <summary>
        /// 获取待签名数据
        /// </summary>
        public static string getParamSrc(Dictionary<string, string> paramsMap)
        {
            // Keys are sorted in ordinal (code-point) order, so store_id, appid and mch_id come
            // out as appid, mch_id, store_id, and uppercase letters sort before lowercase.
            string[] keys = paramsMap.Keys.ToArray();
            Array.Sort(keys, string.CompareOrdinal);
            StringBuilder str = new StringBuilder();
            foreach (string pkey in keys)
            {
                // Values are trimmed and empty ones skipped, so
                // {"appid":"wx1","sub_mch_id":"","body":" x "} yields "appid=wx1&body=x"; a null
                // value throws NullReferenceException.
                string pvalue = paramsMap[pkey].Trim();
                if (pvalue.Length == 0)
                {
                    continue;
                }
                str.Append(pkey + "=" + pvalue + "&");
            }
            // Trimming '&' removes the one trailing separator; a map whose values are all empty
            // gives "".
            return str.ToString().Trim(new char[] { '&' });
        }
        #endregion

        #region 组装xml
        /// <summary>
        /// 将Dictionary类型转化为xml
        /// </summary>
        public static string ToXml(Dictionary<string, string> dictionary)
        {
            // An empty dictionary yields null rather than "<xml></xml>". Null values are skipped,
            // and elements follow the dictionary's enumeration order, not the sorted order used
            // for signing.
            if (dictionary.Count > 0)
            {
                string xml = "<xml>";
                foreach (var pair in dictionary)
                {
                    if (pair.Value == null)
                    {
                        continue;
                    }
                    if (pair.Value.GetType() == typeof(int))
                    {
                        xml += "<" + pair.Key + ">" + pair.Value + "</" + pair.Key + ">";
                    }
                    else if (pair.Value.GetType() == typeof(string))
                    {
                        // The value goes inside CDATA without escaping, e.g. ("appid","wx1")
                        // becomes <appid><![CDATA[wx1]]></appid>, and an empty string gives an
                        // empty CDATA element.
                        xml += "<" + pair.Key + ">" + "<![CDATA[" + pair.Value + "]]></" + pair.Key + ">";
                    }
                    else//除了string和int类型不能含有其他数据类型
                    {
                        TLog.Log.SaveLogOnlinePay("请求微信刷脸支付数据信息转换成XML格式失败字段数据类型错误");

                    }
                }
                xml += "</xml>";
                return xml;
            }
            else
                return null;
        }
        #endregion

        #region 获取签名MD5
        /// <summary>
        /// 获取签名MD5
        /// </summary>
        public static string MakeSign(string signType, string strsign)
        {
            // The comparison ignores case, so "md5" also matches. The digest of the UTF-8 bytes is
            // written as two hex digits per byte and then upper-cased, giving 32 characters in
            // 0-9A-F.
            if (string.Compare(SIGN_TYPE_MD5, signType, true) == 0)//MD5加密   忽略大小写比较
            {
                byte[] result = System.Security.Cryptography.MD5.Create().ComputeHash(System.Text.Encoding.UTF8.GetBytes(strsign));
                StringBuilder md5Str = new StringBuilder();
                foreach (byte t in result)
                {
                    md5Str.Append(t.ToString("x2"));
                }
                string md5Encry = md5Str.ToString().ToUpper();

                return md5Encry;
            }
            else if (string.Compare(SIGN_TYPE_HMAC_SHA256, signType, true) == 0)//忽略大小写比较
            {
                return string.Empty;
            }
            else
            {
                // Any other signType is logged and gets an empty sign.
                TLog.Log.SaveLogOnlinePay("请求微信刷脸支付数据信息签名不合法");
                return string.Empty;
            }
        }
        #endregion

        #region xml字符串转字典
        /// <summary>
        /// XML格式字符串转换为Dictionary
        /// </summary>
        public static Dictionary<string, string> FromXml(string xml)
        {
            Dictionary<string, string> xmlDic = new Dictionary<string, string>();
            // An empty reply is only logged here; LoadXml below then throws, and the API methods'
            // catch turns that into null.
            if (string.IsNullOrEmpty(xml))
            {
                TLog.Log.SaveLogOnlinePay("请求微信刷脸支付数据返回xml数据失败");
            }
            System.Xml.XmlDocument docXml = new System.Xml.XmlDocument();
            // A null XmlResolver keeps LoadXml from fetching external resources, such as DTDs or
            // external entities, that the reply refers to.
            docXml.XmlResolver = null;
            docXml.LoadXml(xml);

            // Only the direct children of the first node are read, so
            // <xml><return_code>SUCCESS</return_code></xml> becomes {"return_code":"SUCCESS"}, and
            // a nested element contributes its concatenated InnerText.
            var xmlNodeArr = docXml.FirstChild.ChildNodes;
            foreach (System.Xml.XmlNode xn in xmlNodeArr)
            {
                // Each child is cast to XmlElement, so a comment or text node among them throws
                // InvalidCastException; when an element name repeats, its last value wins.
                System.Xml.XmlElement xe = (System.Xml.XmlElement)xn;
                xmlDic[xe.Name] = xe.InnerText;
            }
            return xmlDic;
        }
        #endregion
    }
}
