/*
 * Request wrapper that nests an ActivateInfo under the "activateInfo" key. When ActivateInfo is
 * null the key is dropped and ToJson gives just {}; reading and writing both go through the shared
 * ConverterJSON settings.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace DrasaRia.API
{
    public class ActivateRequest
    {
        /// <summary>
        /// 激活设备信息
        /// </summary>
        [JsonProperty("activateInfo", NullValueHandling = NullValueHandling.Ignore)]
        public ActivateInfo ActivateInfo { get; set; }

        public override string ToString()
        {
            return this.ToJson();
        }

        public virtual string ToJson()
        {
            return JsonConvert.SerializeObject(this, ConverterJSON.Settings);
        }

        public static ActivateRequest FromJson(string jsonStr)
        {
            return JsonConvert.DeserializeObject<ActivateRequest>(jsonStr, ConverterJSON.Settings);
        }
    }
}
