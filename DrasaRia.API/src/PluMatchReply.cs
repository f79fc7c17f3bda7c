/*
 * Carries the status and the list of PluMatchInfo results of a PLU match, serialized with
 * Newtonsoft.Json and ConverterJSON.Settings. When the reply JSON has no "resultList" key,
 * ResultList stays null rather than empty. Code that iterates it must check for null first.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace DrasaRia.API
{
    public class PluMatchReply
    {
        /// <summary>
        /// 公共返回值，详情查看 CodeEnum类
        /// </summary>
        [Newtonsoft.Json.JsonProperty("status", NullValueHandling = NullValueHandling.Ignore)]
        public PublicReply Status { get; set; }

        /// <summary>
        /// 结果数组
        /// </summary>
        [Newtonsoft.Json.JsonProperty("resultList", NullValueHandling = NullValueHandling.Ignore)]
        public System.Collections.Generic.List<PluMatchInfo> ResultList { get; set; }

        public override string ToString()
        {
            return ToJson();
        }

        public virtual string ToJson()
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, DrasaRia.API.ConverterJSON.Settings);
        }

        public static PluMatchReply FromJson(string jsonStr)
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<PluMatchReply>(jsonStr, DrasaRia.API.ConverterJSON.Settings);
        }
    }
}
