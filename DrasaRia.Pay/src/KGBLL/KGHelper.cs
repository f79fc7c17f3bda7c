/*
 * Supplies the HTTP and signing steps for the card payment calls. getParamSrc flattens a parameter
 * map into one string of its values, and EncryptHMACSHA256 signs that string with a secret.
 * httpPost then sends the JSON request and returns the reply text. A failed post yields an empty
 * string, not null.
 */
using DrasaRia.API;
using DrasaRia.TLog;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;

namespace DrasaRia.Pay.KGBLL
{
    public class KGHelper
    {
        /// <summary>
        /// 发起POST请求
        /// </summary>
        /// <param name="url"></param>
        /// <param name="data"></param>
        /// <returns></returns>

        public static string httpPost(string url, byte[] data)
        {
            HttpWebRequest req = null;
            // Starting as empty, this is what the caller gets when the request or read fails,
            // since the catch block does not return.
            string response = string.Empty;
            try
            {
                req = WebRequest.Create(url) as HttpWebRequest;
                req.KeepAlive = false;
                req.Method = "POST";
                req.ContentType = "application/json";
                req.ContentLength = data.Length;

                //写入数据
                using (var reqStream = req.GetRequestStream())
                {
                    reqStream.Write(data, 0, data.Length);
                    reqStream.Flush();


                    HttpWebResponse res = (HttpWebResponse)req.GetResponse();
                    System.Text.Encoding enc = System.Text.Encoding.GetEncoding("UTF-8");
                    System.IO.StreamReader sr = new System.IO.StreamReader(res.GetResponseStream(), enc);
                    response = sr.ReadToEnd();
                    sr.Close();
                    reqStream.Close();
                    res.Close();

                }
            }
            catch (Exception ex)
            {

                Log.SaveLogOnlinePay(string.Format("卡购支付发起POST请求失败,错误码:{0}", ex.ToString()));

            }
            finally
            {
                if (req != null)
                {
                    // This also runs after a successful read, so the request is aborted before the
                    // method returns.
                    req.Abort();
                }
            }
            return response;


        }

        /// <summary>
        /// HmacSHA256加密
        /// </summary>
        /// <param name="message"></param>
        /// <param name="secret"></param>
        /// <returns></returns>
        public static string EncryptHMACSHA256(string message, string secret)
        {

            // A null secret is turned into an empty key so the HMACSHA256 constructor is not given
            // null.
            secret = secret ?? "";


            UTF8Encoding enc = new UTF8Encoding();
            byte[] keyByte = enc.GetBytes(secret);
            byte[] messageBytes = enc.GetBytes(message);
            using (HMACSHA256 hmacsha256 = new HMACSHA256(keyByte))
            {
                byte[] hashmessage = hmacsha256.ComputeHash(messageBytes);
                StringBuilder sb = new StringBuilder();
                for (int i = 0; i < hashmessage.Length; i++)
                {
                    sb.Append(hashmessage[i].ToString("x2"));
                }
                // The 32-byte HMAC becomes 64 lowercase hex characters.
                return sb.ToString();

            }
        }


        /// <summary>
        /// 组装业务请求数据
        /// </summary>
        /// <param name="paramsMap"></param>
        /// <returns></returns>
        public static string getParamSrc(Dictionary<string, string> paramsMap)
        {
            try
            {
                var vs = paramsMap.Keys.ToArray();

                Array.Sort(vs, string.CompareOrdinal);

                StringBuilder query = new StringBuilder();

                foreach (string k in vs)
                {
                    string v = paramsMap[k].Trim();
                    // Only values go into the result, with no keys or separators, and values that
                    // are empty after trimming are dropped. Example: {terminalID:"T1",
                    // merchantID:"M1", upc:" "} gives M1T1.
                    if (v != null && !string.IsNullOrEmpty(v))
                    {
                        query.Append(v);
                    }


                }
                return query.ToString();
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("卡购支付业务请求数据按ASCII码排序失败,错误码:{0}", ex.ToString()));
                // A null value makes Trim throw, so the whole result becomes null.
                return null;
            }
        }
    }

}
