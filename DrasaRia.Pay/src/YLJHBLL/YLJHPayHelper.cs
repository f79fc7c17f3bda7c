/*
 * Helpers for the gateway calls: build the string to sign from a parameter map, hash it, render
 * the map as XML, POST the XML and turn the XML reply into a JSON object string. YLJHPayBLL calls
 * them in the order getParamSrc, GetMD5, toXml, httpPost, getdict. On failure, httpPost and
 * getParamSrc log and return null, GetMD5 logs and returns an empty string, and getdict returns an
 * empty string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using System.IO;
using System.Xml;
using DrasaRia.TLog;
using Newtonsoft.Json;
using System.Security.Cryptography;

namespace DrasaRia.Pay.YLJHBLL
{
    /// <summary>
    /// 银联聚合支付辅助类
    /// </summary>
    public class YLJHPayHelper
    {
        #region 发起POST请求（第三方支付接口）
        /// <summary>
        /// 发起POST请求（银联聚合支付接口）
        /// </summary>
        /// <param name="url">path url</param>
        /// <param name="data">byte array</param>
        /// <returns>return string</returns>
        public static string httpPost(string url, byte[] data)
        {
            HttpWebRequest httpWebRequest = null;
            try
            {
                // Forces a full garbage collection before each request.
                GC.Collect();
                httpWebRequest = WebRequest.Create(url) as HttpWebRequest;
                httpWebRequest.KeepAlive = false;
                // No content type is set; the body is the raw XML bytes.
                httpWebRequest.Method = "POST";
                httpWebRequest.ContentLength = data.Length;
                Stream stream = httpWebRequest.GetRequestStream();
                stream.Write(data, 0, data.Length);
                stream.Flush();
                // The request stream is closed before the response is requested, which completes
                // the upload.
                stream.Close();
                HttpWebResponse httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse();
                string content = string.Empty;
                Encoding encoding = Encoding.GetEncoding("UTF-8");
                StreamReader streamReader = new StreamReader(httpWebResponse.GetResponseStream(), encoding);
                content = streamReader.ReadToEnd();
                streamReader.Close();
                httpWebResponse.Close();
                return content;
            }
            catch (Exception ex)
            {
                DrasaRia.TLog.Log.SaveLogOnlinePay(string.Format("银联聚合支付发起POST请求失败,错误码:{0}", ex.ToString()));
                return null;
            }
            finally
            {
                if (httpWebRequest != null)
                {
                    // Abort runs after every attempt, successful or not, once the request object
                    // exists.
                    httpWebRequest.Abort();
                }
            }
        }
        #endregion

        #region 根据字典Key值排序生成支付请求原串组件
        /// <summary>
        /// 根据字典Key值排序生成支付请求原串组件
        /// </summary>
        /// <param name="paramsMap">请求原参数值</param>
        /// <returns>支付请求原串组件</returns>
        public static string getParamSrc(Dictionary<string, string> paramsMap)
        {
            try
            {
                // 首先对Dictionary.keyset即属性数组进行字母排序。使用string.CompareOrdinal.
                string[] keysArray = paramsMap.Keys.ToArray();
                // Ordinal comparison sorts by character code, so uppercase keys come before
                // lowercase ones and "mch_create_ip" precedes "mch_id".
                Array.Sort(keysArray, (x, y) => string.CompareOrdinal(x, y));
                // 根据排序后Key值数组. 取对应所有的非空参数值. 并按照key1=value1&key2=value2&...keyn=valuen的格式拼接原串
                StringBuilder builder = new StringBuilder();
                foreach (string key in keysArray)
                {
                    // A null value throws in Trim, and the catch then makes the whole method
                    // return null; values are trimmed before they enter the string.
                    string value = paramsMap[key].Trim();
                    if (value != null && !string.IsNullOrEmpty(value))
                    {
                        // Example: {b:"2", a:"1", c:" "} gives "a=1&b=2", because c is empty after
                        // trimming and is dropped.
                        builder.Append(key + "=" + value + "&");
                    }
                }
                // Trim('&') removes the trailing separator; a map whose values are all empty gives
                // an empty string.
                return builder.ToString().Trim('&');
            }
            catch (Exception ex)
            {
                DrasaRia.TLog.Log.SaveLogOnlinePay(string.Format("银联聚合支付业务请求数据按ASCII码排序失败,错误码:{0}", ex.ToString()));
                return null;
            }
        }
        #endregion

        #region 作MD5加密
        /// <summary>
        /// 作MD5加密
        /// </summary>
        /// <param name="encypStr">用于加密的数据</param>
        /// <returns>加密过的</returns>
        public static string GetMD5(string encypStr)
        {
            string retStr = string.Empty;
            MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
            try
            {
                byte[] inputBye;
                byte[] outputBye;
                // The text is hashed as UTF-8, so non-ASCII values such as the body text are
                // signed by their UTF-8 bytes.
                inputBye = Encoding.GetEncoding("UTF-8").GetBytes(encypStr);
                outputBye = md5.ComputeHash(inputBye);
                retStr = BitConverter.ToString(outputBye);
                // BitConverter separates the bytes with dashes; removing them and uppercasing
                // yields 32 uppercase hex characters.
                retStr = retStr.Replace("-", "").ToUpper();
            }
            catch (Exception ex)
            {
                DrasaRia.TLog.Log.SaveLogOnlinePay(string.Format("银联聚合支付业务请求数据MD5失败,错误码:{0}", ex.ToString()));
            }
            // An empty string is returned if hashing fails.
            return retStr;
        }
        #endregion

        #region Dictionary转Xml
        /// <summary>
        /// Dictionary转Xml
        /// </summary>
        /// <param name="paramsMap">请求参数集合</param>
        /// <returns>转化后Xml</returns>
        public static string toXml(Dictionary<string, string> paramsMap)
        {
            StringBuilder builder = new StringBuilder("<xml>");
            // Elements follow the dictionary's enumeration order, not the sorted signing order,
            // and empty values still produce an element.
            foreach (KeyValuePair<string, string> p in paramsMap)
            {
                string name = p.Key.ToString();
                //xml 对参数值转换为CDATA区,规避xml中元素特殊符号</>
                builder.Append("<").Append(name).Append("><![CDATA[").Append(p.Value.ToString()).Append("]]></").Append(name).Append(">");
            }
            // Example: {a:"1"} gives <xml><a><![CDATA[1]]></a></xml>.
            return builder.Append("</xml>").ToString();
        }
        #endregion

        #region XML转Dictionary
        /// <summary>
        ///  XML转Dictionary
        /// </summary>
        /// <param name="xml">XML格式</param>
        /// <returns>Dictionary</returns>
        public static string getdict(string xml)
        {

            try
            {
                XmlDocument xdoc = new XmlDocument();
                // With XmlResolver set to null, LoadXml does not fetch external resources
                // referenced by the document.
                xdoc.XmlResolver = null;
                xdoc.LoadXml(xml);
                XmlNode xn = xdoc.SelectSingleNode("xml");
                // Only direct children of the root <xml> element are read; a missing root makes
                // this line throw, so the method returns an empty string.
                XmlNodeList xnl = xdoc.SelectSingleNode("xml").ChildNodes;
                Dictionary<string, string> dic = new Dictionary<string, string>();
                foreach (XmlNode item in xnl)
                {
                    XmlElement xe = (XmlElement)item; //XmlElement类 获得某个节点的对象
                    string name = xe.Name;
                    // Each child node of an element, text or CDATA, becomes an entry keyed by the
                    // element name; elements with no content add nothing.
                    foreach (XmlNode childNode in xe.ChildNodes)
                    {
                        XmlNodeType nodeos = childNode.NodeType; //get the type
                        string nodeTypeName = nodeos.ToString();
                        // An element with more than one child node repeats the key, so Add throws
                        // and the whole result becomes an empty string.
                        dic.Add(name, childNode.InnerText);
                    }
                }
                // The result is an indented JSON object string rather than a dictionary, e.g.
                // <xml><a>1</a></xml> gives an object with "a": "1".
                return JsonConvert.SerializeObject(dic, Newtonsoft.Json.Formatting.Indented);
            }
            catch
            {
                // Any parse failure, including null input, yields an empty string.
                return string.Empty;
            }
        }
        #endregion
    }
}
