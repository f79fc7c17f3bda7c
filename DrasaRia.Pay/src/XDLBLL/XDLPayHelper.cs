/*
 * Helpers for a payment gateway exchange: httpPost sends a JSON byte body and returns the response
 * text, getParamSrc builds a sign source by joining values in ordinal key order, and MD5Encrypt
 * hashes such a string to lower-case hex. Failures in httpPost and getParamSrc are logged and
 * turned into null returns rather than thrown.
 */
using DrasaRia.Common;
using DrasaRia.Pay.CommBLL;
using DrasaRia.TLog;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;

namespace DrasaRia.Pay.XDLBLL
{
    /// <summary>
    /// 支付相关的方法
    /// 
    /// </summary>
    public class XDLPayHelper
    {
        /// <summary>
        /// post请求的方法
        /// </summary>
        /// <param name="url"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public static string httpPost(string url, byte[] data)
        {
            HttpWebRequest req = null;
            try
            {
                System.GC.Collect();
                req = WebRequest.Create(url) as HttpWebRequest;
                req.KeepAlive = false;
                req.Method = "POST";

                req.ContentType = "application/json";

                // ContentLength is set from the byte count, so data must be the exact encoded
                // body; a null data throws here and is caught, giving null.
                req.ContentLength = data.Length;

                Stream stmReq = req.GetRequestStream();
                stmReq.Write(data, 0, data.Length);
                stmReq.Flush();
                stmReq.Close();

                HttpWebResponse rsp = (HttpWebResponse)req.GetResponse();
                string responseMSG = string.Empty;
                // The response body is decoded as GBK regardless of any charset the server
                // declares.
                Encoding encoding = Encoding.GetEncoding("GBK");
                StreamReader reader = new StreamReader(rsp.GetResponseStream(), encoding);
                responseMSG = reader.ReadToEnd();
                reader.Close();
                rsp.Close();
                return responseMSG;
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(String.Format("新大陆支付发起POST请求失败,错误码:{0}", ex.ToString()));
                return null;
            }
            finally
            {
                // Abort runs on every path, including after a successful read.
                if (req != null)
                {
                    req.Abort();
                }
            }


        }

        /// <summary>
        /// MD5签名，返回小写十六进制字符串
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static string MD5Encrypt(string str)
        {
            byte[] source = MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(str));
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < source.Length; i++)
            {
                // "x2" already gives two lower-case hex digits per byte, so the 16-byte hash
                // becomes 32 characters and ToLower leaves it unchanged.
                sb.Append(source[i].ToString("x2"));
            }
            return sb.ToString().ToLower();
        }


        /// <summary>
        /// 将发送的参数ASC排序后连接成字符串
        /// </summary>
        /// <param name="paramsMap"></param>
        /// <returns></returns>
        public static string getParamSrc(Dictionary<string, string> paramsMap)
        {
            try
            {
                // Only values go into the result, with no keys or separators: {"b":" 2","a":"1"}
                // sorts to a, b and yields "12" after trimming. A null value makes Trim throw,
                // which the catch turns into a null return.
                string[] paramsArray = paramsMap.Keys.ToArray();
                Array.Sort(paramsArray, string.CompareOrdinal);
                StringBuilder paramSrc = new StringBuilder();
                foreach (string param in paramsArray)
                {
                    string value = paramsMap[param].Trim();
                    paramSrc.Append(value);
                }
                return paramSrc.ToString();
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(String.Format("新大陆支付按ASII排序失败,错误码:{0}", ex.ToString()));
                return null;
            }

        }
    }
}
