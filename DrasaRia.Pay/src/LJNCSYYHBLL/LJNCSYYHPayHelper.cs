/*
 * Static helpers for a bank payment integration that share no state. HttpPost sends a form POST
 * and returns the response body, AesEncrypt and AesDecrypt convert between text and uppercase hex
 * with AES-ECB, and Sha1, Md5 and shaMd5Sgin produce hex digests. getParamSrc joins a dictionary
 * into an ordinally sorted key=value&... string, and getTimestamp gives Unix seconds. HttpPost,
 * the AES pair and getParamSrc log failures and return an empty string or null instead of
 * throwing. ReturnLJNCSYYHPayMaster and its subclass describe response shapes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Net;
using System.IO;
using Newtonsoft.Json;


using DrasaRia.TLog;

using System.Security.Cryptography;

using System.Drawing.Imaging;


namespace DrasaRia.Pay.LJNCSYYHBLL
{
    /// <summary>
    /// 龙井农村商业银行支付助手类
    /// </summary>
    public class LJNCSYYHPayHelper
    {

        /// <summary>
        /// post通讯类
        /// </summary>
        /// <param name="targetURL">请求地址</param>
        /// <param name="data">请求数据</param>
        /// <returns></returns>
        public static string HttpPost(string targetURL, byte[] data)
        {

            // Declared outside the try so the finally block can abort the request whether or not
            // the call succeeded.
            HttpWebRequest mRequest = null;
            // Left empty when any step throws, so an empty result means either an empty body or a
            // logged failure.
            string strResult = string.Empty;


            try
            {
                System.GC.Collect();

                mRequest = (HttpWebRequest)HttpWebRequest.Create(targetURL);

                //请求后关闭连接
                mRequest.KeepAlive = false;

                mRequest.Method = "POST";
                // The header declares a form-encoded body, but data is written as given, so any
                // encoding is up to the caller.
                mRequest.ContentType = "application/x-www-form-urlencoded";
                // ContentLength must match the bytes written below, or the request fails.
                mRequest.ContentLength = data.Length;

                Stream tStream = mRequest.GetRequestStream();

                tStream.Write(data, 0, data.Length);
                tStream.Flush();

                HttpWebResponse response = (HttpWebResponse)mRequest.GetResponse();

                StreamReader loSR = new StreamReader(response.GetResponseStream(), Encoding.GetEncoding("UTF-8"));

                // The body is decoded as UTF-8 whatever charset the response declares.
                strResult = loSR.ReadToEnd();
                loSR.Close();
                tStream.Close();
                response.Close();
            }
            catch (Exception ex)
            {

                Log.SaveLogOnlinePay(string.Format("龙井农村商业银行支付发起POST请求失败,错误码:{0}", ex.ToString()));
            }
            finally
            {
                if (mRequest != null)
                {
                    // Abort runs after success as well as failure, releasing the request in both
                    // cases.
                    mRequest.Abort();
                }
            }
            return strResult;
        }

        /// <summary>
        /// Aes加密算法
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static string AesEncrypt(string str, string key)
        {
            try
            {
                // Null or empty input returns null without using the key.
                if (string.IsNullOrEmpty(str)) return null;
                Byte[] toEncryptArray = Encoding.UTF8.GetBytes(str);

                // The key is the UTF-8 bytes of key, so it must be 16, 24 or 32 bytes; other
                // lengths throw and end as a logged null. ECB mode takes no IV, so encryption and
                // decryption only need the same key.
                RijndaelManaged rm = new RijndaelManaged
                {
                    Key = Encoding.UTF8.GetBytes(key),
                    Mode = CipherMode.ECB,
                    Padding = PaddingMode.PKCS7
                };

                ICryptoTransform cTransform = rm.CreateEncryptor();
                Byte[] resultArray = cTransform.TransformFinalBlock(toEncryptArray, 0, toEncryptArray.Length);

                string result = "";
                // Each byte becomes two uppercase hex digits, e.g. bytes 0x0A 0xFF give "0AFF";
                // with PKCS7 padding the output length is a multiple of 32 characters.
                if (resultArray != null)
                    for (int i = 0; i < resultArray.Length; i++)
                        result += resultArray[i].ToString("X2");

                return result;
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("龙井农村商业银行支付Aes加密失败,失败描述:{0}", ex.ToString()));
                return null;
            }

        }

        /// <summary>
        /// Aes解密算法
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static string AesDecrypt(string str, string key)
        {
            try
            {
                // Reverses AesEncrypt; null or empty input returns null.
                if (string.IsNullOrEmpty(str)) return null;
                // Spaces are removed before the hex pairs are read.
                str = str.Replace(" ", "");
                if (str.Length % 2 != 0) str += " ";

                byte[] toEncryptArray = new byte[str.Length / 2];
                for (int i = 0; i < toEncryptArray.Length; i++)
                {
                    // Each pair of hex characters becomes one byte, in either letter case, e.g.
                    // "0aff" gives 0x0A 0xFF.
                    toEncryptArray[i] = System.Convert.ToByte(str.Substring(i * 2, 2), 16);
                }
                RijndaelManaged rm = new RijndaelManaged
                {
                    Key = Encoding.UTF8.GetBytes(key),
                    Mode = CipherMode.ECB,
                    Padding = PaddingMode.PKCS7
                };
                ICryptoTransform cTransform = rm.CreateDecryptor();
                // A wrong key, corrupt data or bad padding throws here and ends as a logged null.
                byte[] resultArray = cTransform.TransformFinalBlock(toEncryptArray, 0, toEncryptArray.Length);

                return Encoding.UTF8.GetString(resultArray);
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("龙井农村商业银行支付Aes解密失败,失败描述:{0}", ex.ToString()));
                return null;
            }
        }

        /// <summary>
        /// 进行Sha1加密定义
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static string Sha1(string str)
        {
        
            // UTF-8 bytes are hashed and written as 40 uppercase hex characters.
            byte[] strRes = Encoding.UTF8.GetBytes(str);
            byte[] Result = SHA1.Create().ComputeHash(strRes);
            StringBuilder enText = new StringBuilder();
            foreach (byte iByte in Result)
            {
                enText.Append(iByte.ToString("X2"));
                
            }
            return enText.ToString();
        }

        /// <summary>
        /// MD5加密算法
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static string Md5(string str)
        {
            // Encoding.Default depends on the runtime and system, so for non-ASCII input this MD5
            // can differ from one over UTF-8 bytes; output is 32 uppercase hex characters.
            byte[] data = Encoding.Default.GetBytes(str);
            byte[] md5 = System.Security.Cryptography.MD5.Create().ComputeHash(data);
            StringBuilder enText = new StringBuilder();
            foreach (byte iByte in md5)
            {
                enText.Append(iByte.ToString("X2"));
            }
            return enText.ToString();
        }

        /// <summary>
        /// 返回时间戳
        /// </summary>
        /// <returns></returns>
        public static string getTimestamp()
        {
            // Seconds since the Unix epoch in UTC; Convert.ToInt64 rounds the fractional part to
            // the nearest second instead of truncating.
            return Convert.ToInt64((DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, 0)).TotalSeconds).ToString();
        }

        /// <summary>
        /// 业务请求数据按ASCII码进行排序
        /// </summary>
        /// <param name="paramsMap"></param>
        /// <returns></returns>
        public static string getParamSrc(Dictionary<string, string> paramsMap)
        {
            try
            {
                string[] key_arr = paramsMap.Keys.ToArray();
                // Ordinal comparison puts uppercase before lowercase, e.g. keys b, A, a sort as A,
                // a, b.
                Array.Sort(key_arr, (a, b) => string.CompareOrdinal(a, b));

                StringBuilder sb = new StringBuilder();

                foreach (string str in key_arr)
                {
                    // Values are trimmed but not URL-encoded, and a null value throws, making the
                    // method return null.
                    string value = paramsMap[str].Trim();
                    sb.Append(str + "=" + value + "&");
                }
                // Trim drops the final separator, e.g. {b:" 2", a:"1"} gives a=1&b=2; an empty
                // dictionary gives an empty string.
                return sb.ToString().Trim('&');
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("龙井农村商业银行支付业务请求数据按ASCII码排序失败,错误码:{0}", ex.ToString()));
                return null;
            }
           
        }

        /// <summary>
        /// 按要求进行Sha1加密和Md5加密
        /// </summary>
        /// <param name="strSgin"></param>
        /// <returns></returns>
        public static string shaMd5Sgin(string strSgin)
        {
            // Takes the SHA-1 of the input as lowercase hex, then the MD5 of that hex text,
            // lowercased, so the result is always 32 lowercase hex characters.
            return Md5(Sha1(strSgin).ToLower()).ToLower();
            
        }

        



    }


    /// <summary>
    /// 返回参数
    /// </summary>
    public class ReturnLJNCSYYHPayDataMaster : ReturnLJNCSYYHPayMaster
    {
        /// <summary>
        /// 卖家订单号
        /// </summary>
        public string ord_no { get; set; }
        /// <summary>
        /// 支付操作状态
        /// </summary>
        public string status { get; set; }
        /// <summary>
        /// 交易单号
        /// </summary>
        public string trade_no { get; set; }
    }


    /// <summary>
    /// 返回参数
    /// </summary>
    public class ReturnLJNCSYYHPayMaster
    {
        /// <summary>
        /// 错误码
        /// </summary>
        public string errcode { get; set; }
        /// <summary>
        /// Message text returned alongside errcode.
        /// </summary>
        public string msg { get; set; }
        /// <summary>
        /// data stays a raw string, so any content inside it must be parsed separately by the
        /// caller.
        /// </summary>
        public string data { get; set; }
    }
}
