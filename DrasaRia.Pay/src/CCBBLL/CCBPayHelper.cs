/*
 * Helpers for CCBPayBLL: two HTTP senders (a URL-only request and a JSON POST), a packing wrapper
 * over CCB_B2CPay_Util, a key=value joiner, an XML builder and a per-character URL encoder.
 * CCBPayBLL joins parameters with getParamSrc, packs them with makeCCB and sends them with
 * RequestPost or httpPost. Both senders log exceptions and return an empty string, aborting any
 * created request in finally.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;

namespace DrasaRia.Pay.CCBBLL
{
    /// <summary>
    /// 建设银行支付辅助类
    /// </summary>
    public class CCBPayHelper
    {
        /// <summary>
        /// 发起请求
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        public static string RequestPost(string url)
        {
            // Declared outside the try so finally can abort it even when GetResponse throws.
            HttpWebRequest request = null;
            String response = String.Empty;
            try
            {
                // No Method is set, so the request uses HttpWebRequest's default GET and all data
                // travels in the URL.
                request = WebRequest.Create(url) as HttpWebRequest;
                request.KeepAlive = false;
                HttpWebResponse responses = (HttpWebResponse)request.GetResponse();
                StreamReader reader = new StreamReader(responses.GetResponseStream(), System.Text.Encoding.UTF8);
                // The body is read as UTF-8 whatever charset the response declares.
                response = reader.ReadToEnd();
                reader.Close();
                responses.Close();
            }
            catch (Exception ex)
            {
                TLog.Log.SaveLogOnlinePay(string.Format("建设银行龙支付Post请求失败,错误码:{0}", ex.ToString()));
            }
            finally
            {
                if (request != null)
                    request.Abort();
            }
            // String.Empty here means the request failed; the detail is only in the log.
            return response;
        }

        /// <summary>
        /// httpPost请求
        /// </summary>
        /// <param name="url"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public static string httpPost(string url, byte[] data)
        {
            HttpWebRequest request = null;
            String response = String.Empty;
            try
            {
                GC.Collect();
                request = WebRequest.Create(url) as HttpWebRequest;
                request.KeepAlive = false;
                request.Method = "POST";
                request.ContentType = "application/json; charset=UTF-8";
                // The length is the caller's UTF-8 byte count, not the string length; one Chinese
                // character in the JSON counts as 3 bytes.
                request.ContentLength = data.Length;
                Stream stream = request.GetRequestStream();
                stream.Write(data, 0, data.Length);
                stream.Flush();

                HttpWebResponse responses = (HttpWebResponse)request.GetResponse();
                Encoding encoding = Encoding.GetEncoding("UTF-8");
                StreamReader reader = new StreamReader(responses.GetResponseStream(), encoding);
                response = reader.ReadToEnd();
                stream.Close();
                reader.Close();
                responses.Close();
            }
            catch (Exception ex)
            {
                TLog.Log.SaveLogOnlinePay(string.Format("建设银行支付发起POST请求失败,错误码:{0}", ex.ToString()));
            }
            finally
            {
                if (request != null)
                    request.Abort();
            }
            return response;
        }


        /// <summary>
        /// 制作建行xml信息包
        /// </summary>
        /// <param name="srcSignPacket">以&amp;符号分割的KEY=VALUE字符串</param>
        /// <param name="pubKey">加密公钥</param>		
        /// <returns></returns>
        public static string makeCCB(String srcSignPacket, String pubKey)
        {
            // A new CCBPayUtil on each call; the returned text is what callers append as ccbParam.
            CCB_B2CPay_Util.CCBPayUtil test = new CCB_B2CPay_Util.CCBPayUtil();
            return test.makeCCBParam(srcSignPacket, pubKey);
        }

        /// <summary>
        /// 将请求参数拼接为KEY=VALUE字符串
        /// </summary>
        /// <param name="paramsMap"></param>
        /// <returns></returns>
        public static String getParamSrc(Dictionary<String, String> paramsMap)
        {
            try
            {
                // Keys come in dictionary enumeration order with no sorting, and empty values are
                // kept, e.g. {A=1, B=''} gives 'A=1&B='.
                var keyArr = paramsMap.Keys.ToArray();
                StringBuilder requestBuilder = new StringBuilder();
                foreach (var key in keyArr)
                {
                    var value = paramsMap[key].Trim();
                    requestBuilder.Append(key + "=" + value + "&");

                }
                // Trim drops the trailing '&'; an empty map gives '', and a null value throws on
                // Trim, so the method returns null.
                return requestBuilder.ToString().Trim(new[] { '&' });
            }
            catch (Exception ex)
            {
                TLog.Log.SaveLogOnlinePay(string.Format("建设银行龙支付业务请求数据按ASCII码排序失败,错误码:{0}", ex.ToString()));
                return null;
            }
        }


        /// <summary>
        /// 请求转XML
        /// </summary>
        /// <param name="m_valuesOne"></param>
        /// <param name="m_valueTwo"></param>
        /// <returns></returns>
        public static string ToXmlExcend(Dictionary<String, String> m_valuesOne, Dictionary<String, String> m_valueTwo)
        {
            // Plain string concatenation: the header names GB2312, but the method returns a .NET
            // string and does no encoding itself.
            string xmlData = "<?xml version=\"1.0\" encoding=\"GB2312\" standalone=\"yes\"?>";
            //节点 - 第一处$符号
            xmlData += "<TX>";


            //遍历公共参数
            foreach (KeyValuePair<string, string> kv in m_valuesOne)
            {
                // Null values are left out, while empty strings still yield an element such as
                // '<REMARK1></REMARK1>'.
                if (kv.Value != null)
                {
                    xmlData += "<" + kv.Key + ">" + kv.Value + "</" + kv.Key + ">";
                }
            }

            //节点 - 第二处$符号
            xmlData += "<" + "TX_INFO" + ">";
            //遍历key列表 创建请求数据
            foreach (KeyValuePair<string, string> kv in m_valueTwo)
            {
                if (kv.Value != null)
                {
                    xmlData += "<" + kv.Key + ">" + kv.Value + "</" + kv.Key + ">";
                }
            }
            xmlData += "</" + "TX_INFO" + ">";
            // The layout is TX > common fields, then TX_INFO > transaction fields, then empty
            // SIGN_INFO and SIGNCERT.
            xmlData += "<" + "SIGN_INFO" + ">" + "</" + "SIGN_INFO" + ">";
            xmlData += "<" + "SIGNCERT" + ">" + "</" + "SIGNCERT" + ">";
            xmlData += "</" + "TX" + ">";
            return xmlData;
        }


        /// <summary>
        /// 请求url编码
        /// </summary>
        /// <param name="temp"></param>
        /// <param name="encoding"></param>
        /// <returns></returns>
        public static string UrlEncode(string temp, Encoding encoding)
        {
            StringBuilder builder = new StringBuilder();
            for (int i = 0; i < temp.Length; i++)
            {
                string t = temp[i].ToString();
                string k;
                // Each character is encoded alone; unchanged ones pass through, others get
                // uppercase hex, e.g. '/' gives '%2F' and, under UTF-8, '元' gives '%E5%85%83'; a
                // space becomes '+'.
                k = System.Web.HttpUtility.UrlEncode(t, encoding);
                if (t == k)
                {
                    builder.Append(t);
                }
                else
                {
                    builder.Append(k.ToUpper());
                }
            }
            return builder.ToString();
        }



    }
}
