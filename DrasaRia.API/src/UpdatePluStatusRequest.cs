/*
 * Sends a list of PluStatusInfo entries for a status update, written and read as JSON through
 * Newtonsoft.Json with ConverterJSON.Settings. A null PluStatusList removes the "pluStatusList"
 * key. Each element still writes its IsSale and IsLock flags even when they are false.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace DrasaRia.API
{
    public class UpdatePluStatusRequest
    {
        /// <summary>
        /// 状态信息
        /// </summary>
        [Newtonsoft.Json.JsonProperty("pluStatusList", NullValueHandling = NullValueHandling.Ignore)]
        public System.Collections.Generic.List<PluStatusInfo> PluStatusList { get; set; }

        public override string ToString()
        {
            return ToJson();
        }

        public virtual string ToJson()
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, DrasaRia.API.ConverterJSON.Settings);
        }

        public static UpdatePluStatusRequest FromJson(string jsonStr)
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<UpdatePluStatusRequest>(jsonStr, DrasaRia.API.ConverterJSON.Settings);
        }
    }
}
