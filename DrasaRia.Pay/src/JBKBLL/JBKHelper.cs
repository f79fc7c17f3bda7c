/*
 * Supplies the request plumbing for the payment calls: getParamSrc builds the sorted text that
 * gets signed, MD5Encrypt turns that text plus a key into a hex signature, and HttpPost sends the
 * parameter map as a form body and returns the reply text. No state is kept between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using System.IO;
using System.Security.Cryptography;
using System.Web;
using DrasaRia.Common;
using DrasaRia.TLog;
using System.Net.Http;
using DrasaRia.Pay.CommBLL;
using DrasaRia.API;
using Newtonsoft.Json;

namespace DrasaRia.Pay.JBKBLL
{
    public class JBKHelper
    {
        /// <summary>
        /// 连接参数，排序，key按ASCII升序排序
        /// </summary>
        /// <param name="paramsMap"></param>
        /// <returns></returns>
        public static string getParamSrc(Dictionary<string, string> paramsMap)
        {
            try
            {
                // CompareOrdinal compares UTF-16 code units, so uppercase sorts before lowercase:
                // the keys "payCode", "clientId" and "Zone" come out as "Zone", "clientId",
                // "payCode".
                String[] keys = paramsMap.Keys.ToArray();
                Array.Sort(keys, string.CompareOrdinal);
                StringBuilder str = new StringBuilder();
                foreach (String key in keys)
                {
                    // Values are trimmed but keys are not, so {"b":"2","a":" 1 "} yields
                    // "a=1&b=2"; a null value throws here and the catch returns null.
                    String value = paramsMap[key].Trim();
                    str.Append(key + "=" + value + "&");
                }
                // Trim('&') removes the separator left after the last pair, and also any '&' at
                // either end of the joined text.
                return str.ToString().Trim('&');
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// POST请求
        /// </summary>
        /// <param name="targetURL"></param>
        /// <param name="map"></param>
        /// <returns></returns>
        internal static String HttpPost(String targetURL, Dictionary<String, String> map)
        {
            HttpWebRequest request = null;
            String retValue = string.Empty;
            try
            {
                GC.Collect();
                request = (HttpWebRequest)HttpWebRequest.Create(targetURL);
                WebHeaderCollection whc = new WebHeaderCollection();

                request.Headers = whc;
                request.KeepAlive = false;
                request.Method = "POST";
                request.ContentType = "application/x-www-form-urlencoded;";
                Encoding myEncoding = Encoding.GetEncoding("UTF-8");
                StringBuilder paramStr = new StringBuilder();
                int i = 0;
                // Pairs are written in the dictionary's enumeration order, with no '&' before the
                // first one.
                foreach (KeyValuePair<string, string> item in map)
                {
                    if (i > 0)
                    {
                        paramStr.AppendFormat("&{0}={1}", item.Key, item.Value);
                    }
                    else
                    {
                        paramStr.AppendFormat("{0}={1}", item.Key, item.Value);
                    }
                    i++;
                }
                byte[] buffer = myEncoding.GetBytes(paramStr.ToString());
                Stream rs = request.GetRequestStream();
                rs.Write(buffer, 0, buffer.Length);
                rs.Flush();
                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                StreamReader streamReader = new StreamReader(response.GetResponseStream(), Encoding.GetEncoding("UTF-8"));
                retValue = streamReader.ReadToEnd();

                rs.Close();
                streamReader.Close();
                response.Close();
            }
            catch (Exception ex) {
                // Failures while connecting or writing are logged here, as are non-success
                // statuses, which GetResponse raises as exceptions. The method then returns the
                // empty string set above.
                Log.SaveLogOnlinePay(string.Format("聚宝客支付发起POST请求失败,错误码:{0}", ex.ToString()));
            }
            finally
            {
                if (request != null)
                {
                    // Abort runs on success and on failure alike, once the call has finished.
                    request.Abort();
                }
            }
            return retValue;
        }

        /// <summary>
        /// 进行Md5加密
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static string MD5Encrypt(string str)
        {
            //MD5标准加密
            byte[] buffer = MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(str));

            // Each of the 16 hash bytes becomes two lowercase hex digits, so "abc" gives
            // 900150983cd24fb0d6963f7d28e17f72.
            StringBuilder Md5Str = new StringBuilder();
            for (int i = 0; i < buffer.Length; i++)
                Md5Str.Append(buffer[i].ToString("x2"));
            return Md5Str.ToString();
        }
    }
}
