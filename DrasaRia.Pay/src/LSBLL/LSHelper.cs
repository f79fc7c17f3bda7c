/*
 * Supports a payment channel's message handling: the sorted parameter string, lowercase MD5,
 * form-encoded posts made synchronously, asynchronously or through RestSharp, and conversion of an
 * XML reply into a flat JSON object. Each helper stands alone and holds no state, but
 * httpPostExtend changes the process-wide ServicePointManager protocol setting.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using System.Xml;
using DrasaRia.Pay.CommBLL;
using DrasaRia.Pay.RSABLL;
using Newtonsoft.Json;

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
            return PayHttpHelper.ParamSrc(paramsMap);
        }

        /// <summary>
        /// UTF-8字节的MD5,32位小写十六进制
        /// </summary>
        public static string MD5Encrypt(string str)
        {
            return Md5Helper.Encrypt(str).ToLower();
        }

        /// <summary>
        /// 以表单方式同步提交,失败返回空串
        /// </summary>
        public static string httpPost(string url, byte[] data)
        {
            return PayHttpHelper.Post(url, data, "application/x-www-form-urlencoded;charset=UTF-8");
        }

        /// <summary>
        /// 以表单方式异步提交
        /// </summary>
        public static async Task<string> httpPostExtend(string url, byte[] data)
        {
            // This setting is global to the process and applies to every connection opened
            // afterwards, not just this request.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
            using (HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(45) })
            {
                ByteArrayContent content = new ByteArrayContent(data);
                content.Headers.TryAddWithoutValidation("Content-Type", "application/x-www-form-urlencoded;charset=UTF-8");
                HttpResponseMessage response = await client.PostAsync(url, content).ConfigureAwait(false);
                // The body is read whatever the status code is. Timeouts after 45 s and transport
                // exceptions are not caught, so they reach the caller.
                return await response.Content.ReadAsStringAsync().ConfigureAwait(false);
            }
        }

        /// <summary>
        /// 通过RestSharp以表单字段提交
        /// </summary>
        public static string FYRestSharp(string url, Dictionary<string, string> requestDict)
        {
            return PayHttpHelper.RestSharpPost(url, requestDict);
        }

        /// <summary>
        /// XML应答的根节点下各子节点转为JSON对象
        /// </summary>
        public static string getdict(string xml)
        {
            // With a null XmlResolver, external resources referenced by the document are not
            // fetched while loading.
            XmlDocument doc = new XmlDocument { XmlResolver = null };
            doc.LoadXml(xml);
            Dictionary<string, string> dict = new Dictionary<string, string>();
            // Only direct children of the root element are visited. A nested element contributes
            // its combined InnerText as one value.
            foreach (XmlNode node in doc.DocumentElement.ChildNodes)
            {
                if (node.NodeType == XmlNodeType.Element)
                {
                    // A repeated name overwrites the earlier value. For example,
                    // <xml><a>1</a><a>2</a></xml> gives {"a":"2"}.
                    dict[node.Name] = node.InnerText;
                }
            }
            // Every value in the resulting JSON object is a string.
            return JsonConvert.SerializeObject(dict);
        }
    }
}
