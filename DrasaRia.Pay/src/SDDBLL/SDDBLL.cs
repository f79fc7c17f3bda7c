/*
 * Helpers shared by the SDD payment calls for transport, signing, hashing and reply parsing. Sign
 * wraps the text to be signed and a store id in a JSON object and posts it with httpPostSgin to a
 * signing service whose base address comes from APICommonData. It then reads the signature and
 * certificate from the reply's data object. httpPost sends a parameter dictionary as a
 * form-encoded POST and returns the reply body. getParamSrc builds the text handed to Sign,
 * SHA256Hex hashes a string to lower-case hex, and ParseToDictionary splits a key=value&key=value
 * reply into a dictionary. Failures come back as a null or empty return instead of an exception.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using DrasaRia.API;
using DrasaRia.TLog;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace DrasaRia.Pay.SDDBLL
{
    public class SDDCode
    {
        public static readonly string SDDReCodeMCA00000 = "MCA00000";

        public static readonly string SDDresultA = "A";
        public static readonly string SDDresultS = "S";
        public static readonly string SDDresultF = "F";
    }

    /// <summary>
    /// Carries what Sign returns: signData and merchantCert as read from the signing reply.
    /// </summary>
    public class SginDataMaster
    {
        public string signData { get; set; }
        public string merchantCert { get; set; }
        public string msg { get; set; }
    }

    public class SDDHelper
    {

        /// <summary>
        /// Set once, when SDDHelper is first used, from APICommonData.GetInstance(); later changes
        /// to HttpURLYunExchange are not seen unless this public field is reassigned.
        /// </summary>
        public static string strSginPostUrl = APICommonData.GetInstance().HttpURLYunExchange;
        /// <summary>
        /// Returns null when any step throws, including a reply that is not JSON or lacks
        /// data.signData or data.merchantCert. When httpPostSgin gives back an empty string, which
        /// it also does on a failed post, Sign returns an object with both fields null. Callers
        /// therefore have to check both the object and its signData.
        /// </summary>
        public static SginDataMaster Sign(String textcont, string storeId)
        {
            try
            {
                SginDataMaster st = new SginDataMaster();
                string url = $"{strSginPostUrl}/hpay/sdd/sign";
                // The body is {"signData": text, "storeId": id} without indentation; the signing
                // itself happens on the service, not here.
                JObject obj = new JObject();
                obj.Add("signData", textcont);
                obj.Add("storeId", storeId);
                string postData = obj.ToString(Formatting.None);
                Log.SaveLogOnlinePay($"收多多加签前业务数据:{postData}");
                byte[] payload = Encoding.UTF8.GetBytes(postData);
                string result = httpPostSgin(url, payload);

                Log.SaveLogOnlinePay($"收多多加签后,返回数据:{result}");
                if (!string.IsNullOrEmpty(result))
                {
                    JObject jsonObject = JObject.Parse(result);
                    st.signData = jsonObject["data"]["signData"].ToString();
                    st.merchantCert = jsonObject["data"]["merchantCert"].ToString();
                }

                return st;
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay($"收多多加签数据失败(Sign),错误码:{ex.ToString()}");
                return null;
            }
        }
        #region + Httppost +Method httpPost(textcont=待加签原文) 
        /// <summary>
        ///  Method httpPost(textcont=待加签原文)    发送数据（商户发送至加签服务端）
        /// </summary>
        /// <param name="url">http://*.*.*.*:*/hpay/sdd/sign (例如：http://127.0.0.1:8080/hpay/sdd/sign)</param>
        /// <param name="data">String content = "{\"signData\":\"请求数据\",\"url\":\"DrasaRia/SDDApi/SDDMicropay/MicropayZfb\"}"; </param>
        /// <returns>{"signData":"j9IBy8ICgr6oRRQlBeLRQZYqPTFk92EJGIv4h4gygSLdr9Z1hMiKdLtXEIg1WyLAK8PvlRNKX5LfSwaLn7gfN4MSCsIj/Fk0/86tBxFNRSuD9fYIsxEz6I3BMMQgkIuFKjhs2E4hHCpXx3FlNO4Y8IW3dOT1r/tV3kwL54rxuvzWdDvDRTyp6+KwmO7iV5SwGpVOnym0MA42QRxf3LCqXGYb0oKtnaYSmCcNXCzjAuOr5uVtA2mY1jmICUo/tjZU3SXmCFmYNl/GDGJuD+Xj+nUV6vLSIoJsQDO4QVmyuVw6Tl6wPY2AI/RtahRXIzKjsU70hPSyZI1ssO08k2Gv5uEvawgTO89O6iqaOkQ96waLfrZ2amVVVqgJe5E/AeZz8orjpTgVTr6b8bUvDtyBY2iI5/v9aphf1rSeSa0eNL8dDOmL7ZdBf3Q0p3Cp/pY3TnyiuMxzrGzZ7Q\"}</returns>
        public static string httpPost(string url, Dictionary<String, String> map)
        {
            // Form-encoded POST. Keys and values are URL encoded before they are written.
            HttpWebRequest request = null;
            // Pairs are written in the dictionary's enumeration order, without the sorting that
            // getParamSrc applies.
            try
            {
                request = WebRequest.Create(url) as HttpWebRequest;
                request.KeepAlive = false;
                request.Method = "POST";
                request.ContentType = "application/x-www-form-urlencoded;charset=UTF-8";
                StringBuilder paraUrlCoded = new StringBuilder();
                // pos counts written pairs so only the second and later get a leading '&'. For
                // example, {a:"1", b:"x y"} becomes "a=1&b=x+y", because WebUtility.UrlEncode
                // turns a space into '+'.
                int pos = 0;//用于记录转加是否到达最后一个迭代的值
                foreach (KeyValuePair<String, String> pair in map)
                {
                    //判断是否为第一次
                    if (pos > 0)
                    {
                        paraUrlCoded.AppendFormat("&{0}={1}", WebUtility.UrlEncode(pair.Key), WebUtility.UrlEncode(pair.Value));
                    }
                    else
                    {
                        paraUrlCoded.AppendFormat("{0}={1}", WebUtility.UrlEncode(pair.Key), WebUtility.UrlEncode(pair.Value));
                    }
                    pos++;
                }
                byte[] payload = Encoding.UTF8.GetBytes(paraUrlCoded.ToString());
                Stream writer = request.GetRequestStream();
                writer.Write(payload, 0, payload.Length);
                writer.Flush();
                // GetResponse throws a WebException for error statuses such as 404 or 500, so
                // those end in the catch and return null rather than the error body.
                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                string result = string.Empty;
                Encoding encode = System.Text.Encoding.GetEncoding("UTF-8");
                StreamReader sr = new StreamReader(response.GetResponseStream(), encode);
                result = sr.ReadToEnd();
                sr.Close();
                writer.Close();
                response.Close();
                return result;
            }
            catch (Exception ex)
            {
                // Returns null here, while httpPostSgin returns an empty string; the SDDPayBLL
                // callers test for both.
                Log.SaveLogOnlinePay($"收多多支付发起POST请求失败,错误码:{ex.ToString()}");
                return null;
            }
            finally
            {
                // Abort runs after success and failure alike, so the request object is cancelled
                // even when an exception left its streams open.
                if (request != null)
                {
                    request.Abort();
                }
            }

        }
        #endregion
        #region + httpPostSgin +Method Yunpost(url, data, Charset)  
        /// <summary>
        ///  Method httpPostSgin(url, data)         发送数据（商户发送至加签服务端）
        /// </summary>
        /// <param name="url">http://*.*.*.*:*/hpay/sdd/sign (例如：http://127.0.0.1:8080/hpay/sdd/sign)</param>
        /// <param name="data">商户请求的参数 JSON格式的JSON字符串 1:len(request)<16384</param>
        /// <returns>POST MSG默认返回json字符串</returns>
        public static string httpPostSgin(string url, byte[] data)
        {
            // Sends the bytes as JSON; ContentLength is set from data.Length, which has to happen
            // before GetRequestStream is called.
            HttpWebRequest request = null;
            try
            {
                GC.Collect();//清内存
                request = WebRequest.Create(url) as HttpWebRequest;
                request.KeepAlive = false;
                request.Method = "POST";
                request.ContentType = "application/json;charset=UTF-8";
                request.ContentLength = data.Length;
                Stream writer = request.GetRequestStream();
                writer.Write(data, 0, data.Length);
                writer.Flush();
                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                string result = string.Empty;
                Encoding encode = System.Text.Encoding.GetEncoding("UTF-8");
                StreamReader sr = new StreamReader(response.GetResponseStream(), encode);
                result = sr.ReadToEnd();
                writer.Close();
                sr.Close();
                response.Close();
                return result;
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay($"收多多加签数据失败(httpPostSgin),错误码:{ex.ToString()}");
                // This empty string is what Sign treats as having no reply.
                return string.Empty;
            }
            finally
            {
                if (request != null)
                {
                    request.Abort();
                }
            }
        }
        #endregion
        #region  +  把请求参数按名称排序并拼接
        /// <summary>
        ///  把请求参数按名称排序并拼接
        /// </summary>
        /// <param name="paramsMap">paramsMap：请求的参数</param>
        /// <returns>String content = "{\"signData\":\"j9IBy8ICgr6oRRQlBeLRQZYqPTFk92EJGIv4h4gygSLdr9Z1hMiKdLtXEIg1WyLAK8PvlRNKX5LfSwaLn7gfN4MSCsIj/Fk0/86tBxFNRSuD9fYIsxEz6I3BMMQgkIuFKjhs2E4hHCpXx3FlNO4Y8IW3dOT1r/tV3kwL54rxuvzWdDvDRTyp6+KwmO7iV5SwGpVOnym0MA42QRxf3LCqXGYb0oKtnaYSmCcNXCzjAuOr5uVtA2mY1jmICUo/tjZU3SXmCFmYNl/GDGJuD+Xj+nUV6vLSIoJsQDO4QVmyuVw6Tl6wPY2AI/RtahRXIzKjsU70hPSyZI1ssO08k2Gv5uEvawgTO89O6iqaOkQ96waLfrZ2amVVVqgJe5E/AeZz8orjpTgVTr6b8bUvDtyBY2iI5/v9aphf1rSeSa0eNL8dDOmL7ZdBf3Q0p3Cp/pY3TnyiuMxzrGzZ7Q\"}</returns>
        public static string getParamSrc(Dictionary<string, string> paramsMap)
        {
            // Builds the text to sign. Keys are sorted ordinally, and only the values are
            // concatenated, with no separators; empty values are skipped. For example, {b:"2", a:"
            // 1 ", c:""} gives "12". Null values are skipped as well.
            try
            {
                // Ordinal sorting compares UTF-16 code units, so "Z" sorts before "a". For a
                // QryOrd map the key order is characterSet, merchantId, oOrderId, requestId,
                // service, signType, version, giving "02", the merchant id, the order id, the
                // request id, "QryOrd", "RSA" and "2.0" run together.
                string[] keyArray = paramsMap.Keys.ToArray();
                Array.Sort(keyArray, string.CompareOrdinal);
                StringBuilder sb = new StringBuilder();
                foreach (string k in keyArray)
                {
                    string v = paramsMap[k]?.Trim();

                    if (v != null && !string.IsNullOrEmpty(v))
                        sb.Append(v);
                }
                return sb.ToString();
            }
            catch
            {
                // Any exception, such as a null dictionary, yields null instead of being raised.
                return null;
            }
        }
        #endregion

        #region + SHA256Hex + Method SHA256Hex(string s)        //计算字符串的 SHA-256 哈希值并返回 HEX STRING
        /// <summary>
        ///  计算字符串的 SHA-256 哈希值并返回 HEX STRING
        /// </summary>
        /// <param name="s">s字符串</param>
        /// <returns>加密后的字符串String(256比特转化为固定长度的字符串(64个hex数)类似sha1sum(linux)的返回值)</returns>
        public static string SHA256Hex(string s)
        {
            try
            {
                // The hash object is disposed by the using block after each call.
                using (System.Security.Cryptography.SHA256 sha256 = new System.Security.Cryptography.SHA256Managed())
                {
                    byte[] sha256Bytes = sha256.ComputeHash(Encoding.UTF8.GetBytes(s));
                    StringBuilder sha256Str = new StringBuilder();
                    for (int i = 0; i < sha256Bytes.Length; i++)
                    {
                        // "x2" writes each of the 32 hash bytes as two lower-case hex digits,
                        // giving 64 characters; a null s throws inside GetBytes and comes back as
                        // null.
                        sha256Str.Append(sha256Bytes[i].ToString("x2"));
                    }
                    return sha256Str.ToString();
                }
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay($"收多多SHA256加密失败,错误码:{ex.ToString()}");
                return null;
            }
        }
        #endregion
        /// <summary>
        ///  将参数字符串转换为包含 参数名/参数值的 字典 (将数据转成一个dictionary)
        /// </summary>
        /// <param name="parameter">parameter：扩展信息参数列表</param>
        /// <returns>返回列表键值对列表如 FBizDate=20140722&FIntoAcctPattern=B2B240095</returns>
        public static Dictionary<string, string> ParseToDictionary(string parameter)
        {
            // Splits on every '&' and then at the first '=' of each piece, so "a=1&b=x=y&c&d="
            // gives {a:"1", b:"x=y"}. Here c has no '=' and d has an empty value, so both are
            // dropped; values are not URL-decoded.
            try
            {
                string[] arrs = parameter.Split('&');
                Dictionary<string, string> paraMeterMap = new Dictionary<string, string>();
                for (int i = 0; i <= arrs.Length - 1; i++)
                {
                    string para = arrs[i];
                    int index = para.IndexOf("=");
                    if (index != -1)
                    {
                        string key = para.Substring(0, index); //参数
                        string value = para.Substring(index + 1, para.Length - index - 1); //参数值
                        if (value != null && !string.IsNullOrEmpty(value))
                        {
                            // A key that appears twice makes Add throw, and the catch then returns
                            // null for the whole reply; a null parameter does the same.
                            paraMeterMap.Add(key, value);
                        }
                    }
                }
                return paraMeterMap;
            }
            catch
            {
                return null;
            }
        }


    }
}
