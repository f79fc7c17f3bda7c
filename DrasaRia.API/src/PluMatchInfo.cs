/*
 * Groups one PLU's status with its Base64 icon images and converts to and from JSON with
 * Newtonsoft.Json and ConverterJSON.Settings. It is the element type of PluMatchReply.ResultList.
 * A null IconList is omitted on output, while an empty list is still written as an empty JSON
 * array.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace DrasaRia.API
{
    public class PluMatchInfo
    {
        /// <summary>
        /// Plu状态信息
        /// </summary>
        [Newtonsoft.Json.JsonProperty("pluStatusInfo",
            NullValueHandling = NullValueHandling.Ignore)]
        public PluStatusInfo PluStatusInfo { get; set; }

        /// <summary>
        /// PLU图片Base64数组
        /// </summary>
        [Newtonsoft.Json.JsonProperty("iconList", NullValueHandling = NullValueHandling.Ignore)]
        public System.Collections.Generic.List<string> IconList { get; set; }

        public override string ToString()
        {
            return ToJson();
        }

        public virtual string ToJson()
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, DrasaRia.API.ConverterJSON.Settings);
        }

        public static PluMatchInfo FromJson(string jsonStr)
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<PluMatchInfo>(jsonStr, DrasaRia.API.ConverterJSON.Settings);
        }
    }
}
