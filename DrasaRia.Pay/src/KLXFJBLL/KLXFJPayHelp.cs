/*
 * Builds key=value strings joined by "&", hashes them with Md5Helper, posts JSON bodies and
 * deserializes replies. The two builders differ only in ordering.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DrasaRia.Common;
using DrasaRia.Pay.CommBLL;
using DrasaRia.Pay.RSABLL;

namespace DrasaRia.Pay.KLXFJBLL
{
    public class KLXFJPayHelp
    {
        public static string getParamSrc(Dictionary<string, string> paramsMap)
        {
            // Keys are sorted by ordinal order, and empty or null values are kept. For example,
            // {b:"2", a:""} gives "a=&b=2".
            return string.Join("&", paramsMap.OrderBy(p => p.Key, System.StringComparer.Ordinal).Select(p => p.Key + "=" + p.Value));
        }

        public static string getParamSrcNew(Dictionary<string, string> paramsMap)
        {
            // Nothing is sorted, so pairs follow the dictionary's own enumeration order.
            return string.Join("&", paramsMap.Select(p => p.Key + "=" + p.Value));
        }

        public static string MD5Encrypt(string str)
        {
            return Md5Helper.Encrypt(str);
        }

        public static string httpPost(string url, string body, string mcht_id)
        {
            byte[] data = Encoding.UTF8.GetBytes(body);
            // An empty mcht_id uses the plain JSON post. Otherwise the request goes through
            // KLZFHelper with the merchant id.
            return string.IsNullOrEmpty(mcht_id) ? PayHttpHelper.Post(url, data, "application/json;charset=UTF-8") : KLZFBLL.KLZFHelper.httpPost(url, data, mcht_id);
        }

        public static T DecodeDataContent<T>(string content)
        {
            return new JsonFile<T>().GetInstanceByStr(content);
        }
    }
}
