/*
 * Sends a list of PluInfo entries to be matched, written and read as JSON by Newtonsoft.Json with
 * ConverterJSON.Settings. A null PluList drops the "pluList" key entirely, whereas an empty list
 * is sent as [].
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace DrasaRia.API
{
    public class PluMatchRequest
    {
        /// <summary>
        /// 广播推送的PLU数组
        /// </summary>
        [Newtonsoft.Json.JsonProperty("pluList", NullValueHandling = NullValueHandling.Ignore)]
        public System.Collections.Generic.List<PluInfo> PluList { get; set; }

        public override string ToString()
        {
            return ToJson();
        }

        public virtual string ToJson()
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, DrasaRia.API.ConverterJSON.Settings);
        }

        public static PluMatchRequest FromJson(string jsonStr)
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<PluMatchRequest>(jsonStr, DrasaRia.API.ConverterJSON.Settings);
        }
    }
}
