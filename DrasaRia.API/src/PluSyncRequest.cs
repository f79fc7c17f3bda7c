/*
 * Sends a list of PluStatusInfo entries plus a demo flag, serialized with Newtonsoft.Json and
 * ConverterJSON.Settings. IsDemo is always present in the output, false by default, while PluList
 * is dropped when null. A payload lacking "isDemo" reads back as false, which cannot be told apart
 * from an explicit false.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace DrasaRia.API
{
    public class PluSyncRequest
    {
        /// <summary>
        /// PLU状态数组
        /// </summary>
        [Newtonsoft.Json.JsonProperty("pluList", NullValueHandling = NullValueHandling.Ignore)]
        public System.Collections.Generic.List<PluStatusInfo> PluList { get; set; }

        /// <summary>
        /// 演示机标识
        /// </summary>
        [Newtonsoft.Json.JsonProperty("isDemo", NullValueHandling = NullValueHandling.Ignore)]
        public bool IsDemo { get; set; }

        public override string ToString()
        {
            return ToJson();
        }

        public virtual string ToJson()
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, DrasaRia.API.ConverterJSON.Settings);
        }

        public static PluSyncRequest FromJson(string jsonStr)
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<PluSyncRequest>(jsonStr, DrasaRia.API.ConverterJSON.Settings);
        }
    }
}
