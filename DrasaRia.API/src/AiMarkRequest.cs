/*
 * Request that marks a PLU item for AI recognition. It carries the item, its sale info, an
 * identify ID and a MarkType that picks where the mark goes, and round-trips through JSON with the
 * shared ConverterJSON settings.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace DrasaRia.API
{
    public class AiMarkRequest
    {
        /// <summary>
        /// PLU商品信息
        /// </summary>
        [JsonProperty("plu", NullValueHandling = NullValueHandling.Ignore)]
        public PluInfo Plu { get; set; }

        /// <summary>
        /// PLU销售信息
        /// </summary>
        [JsonProperty("pluSaleInfo", NullValueHandling = NullValueHandling.Ignore)]
        public PluSaleInfo PluSaleInfo { get; set; }

        /// <summary>
        /// 识别ID ，用于区分标识，当PLU用于识别的标识时使用
        /// </summary>
        [JsonProperty("identifyID", NullValueHandling = NullValueHandling.Ignore)]
        public long IdentifyID { get; set; }

        /// <summary>
        /// 识别插入类型[0:识别库 1:待识别区]
        /// </summary>
        [JsonProperty("markType", NullValueHandling = NullValueHandling.Ignore)]
        public MarkType MarkType { get; set; }

        public override string ToString()
        {
            return this.ToJson();
        }

        /// <summary>
        /// IdentifyID and MarkType are value types, so NullValueHandling.Ignore never drops them:
        /// an unset request still writes identifyID 0 and the enum's default value.
        /// </summary>
        public virtual string ToJson()
        {
            return JsonConvert.SerializeObject(this, ConverterJSON.Settings);
        }

        public static AiMarkRequest FromJson(string jsonStr)
        {
            return JsonConvert.DeserializeObject<AiMarkRequest>(jsonStr, ConverterJSON.Settings);
        }

    }
}
