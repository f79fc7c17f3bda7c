/*
 * Supplies the transport and signing pieces used by LFPayBLL: an HTTP POST that sends a JSON body
 * with Store-Id and Store-Sign headers, a builder for the ordinal-sorted key=value string that
 * gets signed, and an MD5 hex digest in upper or lower case. All three methods are static and keep
 * no state. Failures in the POST and in the sort are logged and turned into a null return rather
 * than thrown.
 */
using DrasaRia.TLog;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;

namespace DrasaRia.Pay.LFBLL
{
    /// <summary>
    /// 乐付帮助类
    /// </summary>
    public class LFPayHelper
    {
        /// <summary>
        /// 发起POST请求
        /// </summary>
        /// <param name="url"></param>
        /// <param name="data"></param>
        /// <param name="storeId"></param>
        /// <param name="storeSign"></param>
        /// <returns></returns>
        public static string httpPost(string url, byte[] data, string storeId, string storeSign)
        {
            HttpWebRequest httpReq = null;
            try
            {
                GC.Collect();
                new UTF8Encoding();
                httpReq = WebRequest.Create(url) as HttpWebRequest;
                // Each call opens a fresh connection and the finally block aborts the request, so
                // no connection is reused between calls.
                httpReq.KeepAlive = false;
                httpReq.Method = "POST";
                httpReq.Headers.Add("Store-Id", storeId);
                httpReq.Headers.Add("Store-Sign", storeSign);
                httpReq.ContentType = "application/json";
                // ContentLength has to be set before GetRequestStream, and the body written
                // afterwards must match it exactly.
                httpReq.ContentLength = data.Length;
                var resStream = httpReq.GetRequestStream();
                resStream.Write(data, 0, data.Length);
                resStream.Flush();
                resStream.Close();
                // GetResponse throws WebException for non-success HTTP statuses, so such replies
                // land in the catch and return null instead of the error body.
                HttpWebResponse httpRes = (HttpWebResponse)httpReq.GetResponse();
                string resData = string.Empty;
                Encoding respEnc = Encoding.GetEncoding("UTF-8");
                StreamReader respSR = new StreamReader(httpRes.GetResponseStream(), respEnc);
                resData = respSR.ReadToEnd();
                respSR.Close();
                httpRes.Close();
                return resData;
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay($"乐付支付发起POST请求失败,错误码:{ex.ToString()}");
                return null;
            }
            finally
            {
                // Abort also runs after a success; by then the response has already been read and
                // closed.
                if (httpReq != null)
                {
                    httpReq.Abort();
                }
            }
        }

        /// <summary>
        /// 将请求参数按ASCII码排序
        /// </summary>
        /// <param name="paramsMap"></param>
        /// <returns></returns>
        public static string getParamSrc(Dictionary<string, string> paramsMap)
        {
            try
            {
                string[] keys = paramsMap.Keys.ToArray<string>();
                // CompareOrdinal sorts by character code, so uppercase keys come before lowercase
                // ones and "oauth_code" precedes "order_no".
                Array.Sort(keys, string.CompareOrdinal);
                StringBuilder stringBuilder = new StringBuilder();
                foreach (string key in keys)
                {
                    // A null value throws here, and the catch turns that into a null return.
                    string value = paramsMap[key].Trim();
                    stringBuilder.Append((key + "=" + value) + "&");
                }
                // Removes the trailing separator; an empty dictionary yields an empty string.
                return stringBuilder.ToString().Trim('&');
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay($"乐付支付业务请求数据按ASCII码排序失败,错误码:{ex.ToString()}");
                return null;
            }
        }


        /// <summary>
        /// MD5 加密
        /// </summary>
        /// <param name="str"></param>
        /// <param name="form">Upper/lower</param>
        /// <returns></returns>
        public static string MD5Encrypt(string str, string form)
        {
            var md5Hash = MD5.Create();
            // Convert the input string to a byte array and compute the hash. 
            byte[] bytes = md5Hash.ComputeHash(Encoding.UTF8.GetBytes(str));
            // Create a new Stringbuilder to collect the bytes 
            // and create a string.
            StringBuilder sBuilder = new StringBuilder();
            // Loop through each byte of the hashed data  
            // and format each one as a hexadecimal string. 
            for (int i = 0; i < bytes.Length; i++)
            {
                sBuilder.Append(bytes[i].ToString("x2"));
            }
            // Return the hexadecimal string. 
            if (string.Compare(form, "upper", true) == 0)
            {
                return sBuilder.ToString().ToUpper();
            }
            else
            {
                return sBuilder.ToString().ToLower();
            }
        }

    }
}
