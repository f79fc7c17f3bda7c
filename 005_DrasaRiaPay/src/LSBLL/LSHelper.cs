using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using System.Xml;
using DrasaRia.TLog;
using Newtonsoft.Json;
using RestSharp;

namespace DrasaRia.Pay.LSBLL
{
    /// <summary>
    /// 乐刷报文:参数排序、MD5签名、HTTP提交与XML应答转JSON
    /// </summary>
    public class LSHelper
    {
        /// <summary>
        /// 参数按键名ASCII码排序拼成key=value&amp;...,空值不参与
        /// </summary>
        public static string getParamSrc(Dictionary<string, string> paramsMap)
        {
            return string.Join("&", paramsMap.Where(p => !string.IsNullOrEmpty(p.Value))
                .OrderBy(p => p.Key, StringComparer.Ordinal)
                .Select(p => p.Key + "=" + p.Value));
        }

        /// <summary>
        /// UTF-8字节的MD5,32位小写十六进制
        /// </summary>
        public static string MD5Encrypt(string str)
        {
            using (MD5 md5 = MD5.Create())
            {
                return string.Concat(md5.ComputeHash(Encoding.UTF8.GetBytes(str)).Select(b => b.ToString("x2")));
            }
        }

        /// <summary>
        /// 以表单方式同步提交,失败记日志并返回空串
        /// </summary>
        public static string httpPost(string url, byte[] data)
        {
            try
            {
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                request.Method = "POST";
                request.KeepAlive = false;
                request.Timeout = 45000;
                request.ContentType = "application/x-www-form-urlencoded;charset=UTF-8";
                request.ContentLength = data.Length;
                using (Stream stream = request.GetRequestStream())
                {
                    stream.Write(data, 0, data.Length);
                }
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                {
                    return reader.ReadToEnd();
                }
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("乐刷支付POST请求失败,错误码:{0}", ex.ToString()));
                return string.Empty;
            }
        }

        /// <summary>
        /// 以表单方式异步提交
        /// </summary>
        public static async Task<string> httpPostExtend(string url, byte[] data)
        {
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
            using (HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(45) })
            {
                ByteArrayContent content = new ByteArrayContent(data);
                content.Headers.TryAddWithoutValidation("Content-Type", "application/x-www-form-urlencoded;charset=UTF-8");
                HttpResponseMessage response = await client.PostAsync(url, content).ConfigureAwait(false);
                return await response.Content.ReadAsStringAsync().ConfigureAwait(false);
            }
        }

        /// <summary>
        /// 通过RestSharp以表单字段提交
        /// </summary>
        public static string FYRestSharp(string url, Dictionary<string, string> requestDict)
        {
            try
            {
                var client = new RestClient(url);
                client.Timeout = 50000;
                var request = new RestRequest(Method.POST);
                foreach (var item in requestDict)
                {
                    request.AddParameter(item.Key, item.Value);
                }
                return client.Execute(request).Content;
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("乐刷支付RestSharp请求失败,错误码:{0}", ex.ToString()));
                return string.Empty;
            }
        }

        /// <summary>
        /// XML应答的根节点下各子节点转为JSON对象
        /// </summary>
        public static string getdict(string xml)
        {
            XmlDocument doc = new XmlDocument { XmlResolver = null };
            doc.LoadXml(xml);
            Dictionary<string, string> dict = new Dictionary<string, string>();
            foreach (XmlNode node in doc.DocumentElement.ChildNodes)
            {
                if (node.NodeType == XmlNodeType.Element)
                {
                    dict[node.Name] = node.InnerText;
                }
            }
            return JsonConvert.SerializeObject(dict);
        }
    }
}
