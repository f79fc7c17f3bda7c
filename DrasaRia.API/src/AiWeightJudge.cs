/*
 * Request that hands a weight change to the AI for judgement: the operation mode, the weight, the
 * scale's stable state and which features to match. Property names are lower case here, but the
 * JSON keys are set by the attributes, so they are the same as elsewhere.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace DrasaRia.API
{
    public class AiWeightJudge
    {
        /// <summary>
        /// 删除商品行操作3;1放入商品，2取出商品
        /// </summary>
        [JsonProperty("mode", NullValueHandling = NullValueHandling.Ignore)]
        public int mode { get; set; }

        /// <summary>
        /// 重量
        /// </summary>
        [JsonProperty("weight", NullValueHandling = NullValueHandling.Ignore)]
        public int weight { get; set; }

        /// <summary>
        /// 称重稳态平台状态 
        /// </summary>
        [JsonProperty("stable", NullValueHandling = NullValueHandling.Ignore)]
        public WeightStatusType stable { get; set; }

        /// <summary>
        /// 匹配类型(1: 匹配所有特征; 2: 匹配图像特征; 3: 匹配音频特征; 4: 匹配光谱特征; 5: 匹配NFC特征; 6: 匹配AI内部特征)
        /// </summary>
        [JsonProperty("matchType", NullValueHandling = NullValueHandling.Ignore)]
        public MatchingType matchType { get; set; }

        public override string ToString()
        {
            return this.ToJson();
        }

        /// <summary>
        /// All four members are value types, so each is always written, even when unset, as 0 or
        /// the enum's default; NullValueHandling.Ignore has no effect on them.
        /// </summary>
        public virtual string ToJson()
        {
            return JsonConvert.SerializeObject(this, ConverterJSON.Settings);
        }

        public static AiMatchingReply FromJson(string jsonStr)
        {
            return JsonConvert.DeserializeObject<AiMatchingReply>(jsonStr, ConverterJSON.Settings);
        }
    }
}
