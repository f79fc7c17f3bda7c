/*
 * Supplies the three helpers that the HKMQ pay calls chain together. getParamSrc turns a parameter
 * dictionary into an ordinal-sorted key=value string, the caller appends the sign key, and
 * MD5Encrypt hashes that into an uppercase hex signature. httpPost then sends the resulting JSON
 * bytes and returns the reply text. getParamSrc and httpPost log exceptions and hand back null or
 * an empty string instead of throwing, so callers must treat those values as failure.
 */
using DrasaRia.TLog;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;


namespace DrasaRia.Pay.HKMQBLL
{
    /// <summary>
    /// 海科码钱辅助类
    /// </summary>
    public class HKMQHelper
    {
        /// <summary>
        /// 海科码钱Post请求http调用
        /// </summary>
        /// <param name="url"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public static string httpPost(string url, byte[] data)
        {
            HttpWebRequest request = null;
            // returnStr stays empty unless the whole exchange succeeds, so a network failure, an
            // HTTP error status raised by GetResponse or a read failure yields an empty string
            // after logging.
            string returnStr = string.Empty;
            try
            {
                GC.Collect();
                request = WebRequest.Create(url) as HttpWebRequest;
                request.KeepAlive = false;
                request.Method = "POST";
                request.ContentType = "application/json";
                request.ContentLength = data.Length;
                Stream writer = request.GetRequestStream();
                writer.Write(data, 0, data.Length);
                writer.Flush();
                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                Encoding encoding1 = Encoding.GetEncoding("UTF-8");
                StreamReader streamReader = new StreamReader(response.GetResponseStream(), encoding1);
                returnStr = streamReader.ReadToEnd();
                writer.Close();
                streamReader.Close();
                response.Close();
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("海科码钱支付发起POST请求失败,错误码:{0}", ex.ToString()));
            }
            finally
            {
                if (request != null)
                {
                    // Abort runs on success and failure alike, so the connection is released
                    // whether or not the streams above were closed.
                    request.Abort();
                }
            }
            return returnStr;
        }
        /// <summary>
        /// 海科码钱商户请求业务参数按ASCII码排序
        /// </summary>
        /// <param name="paramsMap"></param>
        /// <returns></returns>
        public static string getParamSrc(Dictionary<string, string> paramsMap)
        {
            try
            {
                string[] keys = paramsMap.Keys.ToArray<string>();
                // Ordinal comparison orders keys by character code, so uppercase sorts before
                // underscore and underscore before lowercase; keys out_trade_no, accessid and
                // merch_no come out as accessid, merch_no, out_trade_no.
                Array.Sort(keys, string.CompareOrdinal);

                StringBuilder prestr = new StringBuilder();
                foreach (string key in keys)
                {
                    // Values are trimmed before joining; a null value throws here, and the method
                    // then logs it and returns null.
                    string value = paramsMap[key].Trim();
                    prestr.Append((key + "=" + value + "&"));
                }
                // Trim('&') drops the trailing separator left by the loop; an empty dictionary
                // yields an empty string.
                return prestr.ToString().Trim('&');
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("海科码钱支付业务请求数据按ASCII码排序失败,错误码:{0}", ex.ToString()));
                return null;
            }
        }
        /// <summary>
        /// 海科码签名字段
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static string MD5Encrypt(string str)
        {
            byte[] bytes = MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(str));
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < bytes.Length; i++)
            {
                sb.Append(bytes[i].ToString("x2"));
            }
            // Each of the 16 hash bytes becomes two hex digits, giving a 32-character uppercase
            // signature.
            return sb.ToString().ToUpper();
        }
    }
}
