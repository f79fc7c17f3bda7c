/*
 * Data contract for device activation: an activation key plus the shop's base info, mapped to
 * camelCase JSON keys. Null members are left out when written, and ToJson and FromJson both use
 * the shared ConverterJSON settings.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace DrasaRia.API
{
    public class ActivateInfo
    {
        /// <summary>
        /// 设备激活码
        /// </summary>
        [JsonProperty("cdKey", NullValueHandling = NullValueHandling.Ignore)]
        public string CdKey { get; set; }

        /// <summary>
        /// 店铺基础信息
        /// </summary>
        [JsonProperty("shopInfo", NullValueHandling = NullValueHandling.Ignore)]
        public ShopBaseInfo ShopInfo { get; set; }

        public override string ToString()
        {
            return this.ToJson();
        }

        public virtual string ToJson()
        {
            return JsonConvert.SerializeObject(this, ConverterJSON.Settings);
        }

        /// <summary>
        /// Returns null for the JSON text "null" and throws a Newtonsoft JsonException subtype on
        /// malformed input; the FromJson methods of the other types here behave the same way.
        /// </summary>
        public static ActivateInfo FromJson(string jsonStr)
        {
            return JsonConvert.DeserializeObject<ActivateInfo>(jsonStr, ConverterJSON.Settings);
        }

    }
}
