/*
 * Request for AI matching of a weighed item. It gives how many candidates to return, the measured
 * weight, whether that weight is stable and which features to match on, and it round-trips through
 * JSON with the shared settings.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace DrasaRia.API
{
    /// <summary>
    /// All four members are value types, so each is always written, even when unset. The setters
    /// accept any int, so the documented 0–100 range for MaxNum is not enforced in this class.
    /// </summary>
    public class AiMatchingRequest
    {
        /// <summary>
        /// 最大匹配数，值范围：0～100
        /// </summary>
        [JsonProperty("maxNum", NullValueHandling = NullValueHandling.Ignore)]
        public int MaxNum { get; set; }

        /// <summary>
        /// 称重的重量
        /// </summary>
        [JsonProperty("weight", NullValueHandling = NullValueHandling.Ignore)]
        public int Weight { get; set; }

        /// <summary>
        /// 重量状态
        /// </summary>
        [JsonProperty("stable", NullValueHandling = NullValueHandling.Ignore)]
        public WeightStatusType Stable { get; set; }

        /// <summary>
        /// 匹配类型
        /// </summary>
        [JsonProperty("matchType", NullValueHandling = NullValueHandling.Ignore)]
        public MatchingType MatchType { get; set; }

        public override string ToString()
        {
            return this.ToJson();
        }

        public virtual string ToJson()
        {
            return JsonConvert.SerializeObject(this, ConverterJSON.Settings);
        }

        public static AiMatchingRequest FromJson(string jsonStr)
        {
            return JsonConvert.DeserializeObject<AiMatchingRequest>(jsonStr, ConverterJSON.Settings);
        }

    }
}
